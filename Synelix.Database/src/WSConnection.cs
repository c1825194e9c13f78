/*
 * Client-side connection component that exposes the IServer operations and forwards each one to a
 * lazily created LocalAdapter or RemoteAdapter. The adapter is chosen on every call by
 * ConfigParams.ConnectionType. A separate connection type field decides whether configuration is
 * loaded from or saved to GlobalDatabase's local or remote parameter set, so the two choices can
 * differ. Most query, check and write calls first test the connected flag; when it is false they
 * show the modal login dialog, then forward the call whatever the login outcome. Within this
 * class, the connected flag is set only by ShowLogin and the Connected setter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Synelix.Enterprise;
using static Synelix.Database.Provider;
using Synelix.Database;

// 连接池管理类
namespace Synelix.Database
{
    /// <summary>
    /// WSConnection封装了与服务器端的连接，采用了适配器的模式来封装服务器端的登录。
    /// </summary>
    public class WSConnection : System.ComponentModel.Component, IServer
	{
		/// <summary>
		/// Tested by the login gate in most forwarding methods. Connect and Login do not change it
		/// here, so after a successful Connect the next gated call still shows the login dialog
		/// unless Connected or ShowLogin has set it.
		/// </summary>
		private bool FConnected;
		/// <summary>
		/// Holds the connection settings. Its own ConnectionType chooses the adapter and the editor
		/// form, and URL and ProviderType read and write straight through to it.
		/// </summary>
		private ConnectionParams FConfigParams;
		/// <summary>
		/// Stays null until the LocalAdapter property creates it on first use and gives it this
		/// component as Parent.
		/// </summary>
		private LocalAdapter FLocalAdapter;
		private RemoteAdapter FRemoteAdaper;
		private UserInfo FUserInfo;
		private VersionInfo FVersionInfo;
		/// <summary>
		/// Chooses which GlobalDatabase parameter set LoadFromGlobal and SaveConfigFile use. It is
		/// independent of FConfigParams.ConnectionType, which chooses the adapter.
		/// </summary>
		private ConnectionInfo.ConnectionType FConnectionType;

		public WSConnection()
		{
			FConfigParams = new ConnectionParams();
			FUserInfo = new UserInfo();
			FVersionInfo = new VersionInfo();
			FConnected = false;
			FConnectionType = ConnectionInfo.ConnectionType.Local;
		}

		internal LocalAdapter LocalAdapter
		{
			get
			{
				// Each adapter is created once and kept, so switching between local and remote
				// later reuses the same adapter instances and whatever state they hold.
				if(FLocalAdapter == null)
				{
					FLocalAdapter = new LocalAdapter();
					FLocalAdapter.Parent = this;
				}
				return FLocalAdapter;
			}
			}

		internal RemoteAdapter RemoteAdapter
		{
			get
			{
                if (FRemoteAdaper == null)
                {
                    FRemoteAdaper = new RemoteAdapter();
                    FRemoteAdaper.Parent = this;
                }
                return FRemoteAdaper;
			}
			}

		/// <summary>
		/// Evaluated on every forwarded call, so a change to ConfigParams.ConnectionType takes
		/// effect on the next call; any type other than Local selects the remote adapter.
		/// </summary>
		protected IServer ServerIntf
		{
			get
			{
                if (FConfigParams.ConnectionType == ConnectionInfo.ConnectionType.Local)
                {
					return this.LocalAdapter;
                }
                else
                {
					return this.RemoteAdapter;
                }
			}
			}

		/// <summary>
		/// 为连接池指定连接参数
		/// </summary>
		public ConnectionParams ConfigParams
		{
			get
			{
				return FConfigParams;
			}
			set
			{
				FConfigParams = value;
			}
		}

		/// <summary>
		/// 获取连接池的URL属性
		/// </summary>
		public string URL
		{
			get
			{
				return FConfigParams.URL;
			}
		}

		/// <summary>
		/// 获取连接池的连接状态属性
		/// </summary>
		public bool Connected
		{
			get
			{
				return FConnected;
			}
			set
			{
				FConnected = value;
			}
		}
		/// <summary>
		/// 用户信息
		/// </summary>
		[Description("用户信息"), Category("数据")]
		public UserInfo UserInfo
		{
			get
			{
				// The setter accepts null, so the getter recreates an empty UserInfo rather than
				// returning null; VersionInfo below does the same.
				if (FUserInfo == null)
					FUserInfo = new UserInfo();
				return FUserInfo;
			}
			set
			{
				FUserInfo = value;
			}
		}
		/// <summary>
		/// 版本信息，包括版本的版本号和版本编号。
		/// </summary>
		[Description("版本信息"), Category("数据")]
		public VersionInfo VersionInfo
		{
			get
			{
				if (FVersionInfo == null)
					FVersionInfo = new VersionInfo();
				return FVersionInfo;
			}
			set
			{
				FVersionInfo = value;
			}
		}
        /// <summary>
        /// 连接池类型
        /// </summary>
        [Category("数据"), Description("连接池类型")]
        public ConnectionInfo.ConnectionType ConnectionType
        {
            get
            {
                return FConnectionType;
            }
            set
            {
                FConnectionType = value;
            }
        }

        /// <summary>
        /// 获取或设置连接库类型
        /// </summary>
        public Provider.DataType ProviderType
        {
            get
            {
                return FConfigParams.ProviderType;
            }
            set
            {
                FConfigParams.ProviderType = value;
            }
        }
		/// <summary>
		/// Copies the settings, user info, version info and the config-file connection type from
		/// Source; the connected flag, the adapters and the OnLogin handler are not copied.
		/// Source.UserInfo is read through its getter, so a null source value becomes a new
		/// UserInfo before copying, while the version info is read from the field.
		/// </summary>
		public void Assign(WSConnection Source)
		{
            FConfigParams.Assign(Source.FConfigParams);
            FUserInfo.Assign(Source.UserInfo, true);
            FVersionInfo.Assign(Source.FVersionInfo);
            FConnectionType = Source.FConnectionType;
		}

		public void LoadConfigFile()
		{
			// Uses the default file name reported by GlobalDatabase.
			LoadConfigFile(GlobalDatabase.GetConfigFileName());
		}

		public void LoadConfigFile(string fileName)
		{
			// GlobalDatabase must be loaded first; LoadFromGlobal then copies one of its parameter
			// sets into this component's settings.
			GlobalDatabase.LoadFromConfig(fileName);
			LoadFromGlobal();
		}

		/// <summary>
		/// 从GlobalDatabase配置文件中载入数据连接池的参数。
		/// </summary>
		public void LoadFromGlobal()
		{
			// The choice uses FConnectionType, set through the ConnectionType property, rather
			// than the connection type held inside ConfigParams.
			if (FConnectionType == ConnectionInfo.ConnectionType.Local)
				FConfigParams.Assign(GlobalDatabase.LocalParams);
			else
				FConfigParams.Assign(GlobalDatabase.RemoteParams);
		}

		public void SaveConfigFile()
		{
			// This component's settings go into the matching GlobalDatabase slot before saving, so
			// the other slot is saved as GlobalDatabase currently holds it.
			if (FConnectionType == ConnectionInfo.ConnectionType.Local)
				GlobalDatabase.LocalParams.Assign(FConfigParams);
			else
				GlobalDatabase.RemoteParams.Assign(FConfigParams);
			GlobalDatabase.SaveToConfig();
		}

		/// <summary>
		/// Same as SaveConfigFile() but writes the GlobalDatabase configuration to the named file.
		/// </summary>
		public void SaveConfigFile(string fileName)
		{
			if (FConnectionType == ConnectionInfo.ConnectionType.Local)
				GlobalDatabase.LocalParams.Assign(FConfigParams);
			else
				GlobalDatabase.RemoteParams.Assign(FConfigParams);
			GlobalDatabase.SaveToConfig(fileName);
		}

		#region 数据连接池的设计界面

		/// <summary>
		/// The editor is chosen by ConfigParams.ConnectionType, matching the adapter choice in
		/// ServerIntf, and each editor form receives this component.
		/// </summary>
		public virtual void ShowDesign(string Title)
		{
			if (ConfigParams.ConnectionType == ConnectionInfo.ConnectionType.Local)
				ShowLocalDesign(Title);
			else
				ShowRemoteDesign(Title);
		}
		public virtual void ShowLocalDesign(string Title)
		{
			LocalConnectionEditorForm form = new LocalConnectionEditorForm(this);
			form.ShowDesign(Title);
		}

		public virtual void ShowRemoteDesign(string Title)
		{
			RemoteConnectionEditorForm form = new RemoteConnectionEditorForm(this);
			form.ShowDesign(Title);
		}

		#endregion

		#region 发生于登录后的事件类型。
		/// <summary>
		/// 发生于登录后的事件类型。
		/// </summary>
		[Description("登录后发生")]
		public ConnectionLoginEventHandler OnLogin { get; set; }
		#endregion

		#region 用于用户登录的函数
		/// <summary>
		/// 用户Login,最后采用的方式，显示通用登录窗口，具有写操作的权限代码.
		/// </summary>
		public virtual void ShowLogin(Form ParentForm = null, string Title = "")
		{
			LoginForm frm = new LoginForm();
			// LoginForm.ShowLogin returns the outcome for this connection. An OK result sets the
			// connected flag to true, and any other result sets it to false.
			UserLogin.DataType logged = frm.ShowLogin(this, ParentForm, Title);
			if (logged == UserLogin.DataType.OK)
			{
				FConnected = true;

				// Parent notification is skipped when no ParentForm is given. The outcome, cast to
				// int, travels as the message's first parameter, and success and failure send
				// different message numbers.
				if (!object.ReferenceEquals(ParentForm, null))
					MessageUtils.SendMessage(ParentForm.Handle, 1526, (IntPtr)(int)logged, IntPtr.Zero);

				// The message boxes are modal, so OnLogin and the final parent message run only
				// after the user dismisses them.
				MessageBox.Show("登录成功!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				FConnected = false;
				if (!object.ReferenceEquals(ParentForm, null))
					MessageUtils.SendMessage(ParentForm.Handle, 1527, (IntPtr)(int)logged, IntPtr.Zero);
				MessageBox.Show("登录失败!\n原因是：" + UserLogin.ToLocal(logged), "错误信息", MessageBoxButtons.OK,
						MessageBoxIcon.Information);
			}
			// OnLogin is a delegate property, not an event, so assigning it replaces any earlier
			// handler. It is invoked only when set, with the outcome wrapped in
			// ConnectionLoginEventArgs.
			if (OnLogin != null)
			{
				ConnectionLoginEventArgs e = new ConnectionLoginEventArgs(logged);
				OnLogin(this, e);
			}
			// This message goes to the parent after OnLogin for every outcome. The parent
			// therefore receives two messages per attempt: first the success or failure one, then
			// this one.
			if (!object.ReferenceEquals(ParentForm, null))
				MessageUtils.SendMessage(ParentForm.Handle, 1525, (IntPtr)(int)logged, IntPtr.Zero);
		}
		#endregion

		/// <summary>
		/// 建立数据库连接
		/// </summary>
		/// <param name="RaiseError">连接不成功时是否显示发生异常</param>
		public bool Connect(bool RaiseError = false)
		{
			// RaiseError is passed to the adapter, which decides whether a failed connection
			// throws; the result is returned but not stored in the connected flag.
			return this.ServerIntf.Connect(RaiseError);
		}

		/// <summary>
		/// 获取数据库连接超时参数
		/// </summary>
		public int GetConnectionTimeout()
		{
			// The connection-detail getters from here through GetServerVersion forward without the
			// login gate, so they can be queried while disconnected.
			return this.ServerIntf.GetConnectionTimeout();
		}

		/// <summary>
		/// 获取数据库名称
		/// </summary>
		public string GetDatabaseName()
		{
			return this.ServerIntf.GetDatabaseName();
		}

		/// <summary>
		/// 获取数据源地址
		/// </summary>
		public string GetDataSourceName()
		{
			return this.ServerIntf.GetDataSourceName();
		}

		/// <summary>
		/// 获取数据源提供者
		/// </summary>
		public string GetProvider()
		{
			return this.ServerIntf.GetProvider();
		}

		/// <summary>
		/// 获取数据库服务器版本
		/// </summary>
		public string GetServerVersion()
		{
			return this.ServerIntf.GetServerVersion();
		}

		public DataSet DataRequest(string CommandText)
		{
			// Login gate: when not connected, the login dialog is shown first, and the request is
			// forwarded afterwards even if that login failed. The other DataRequest and GetData
			// overloads below follow the same pattern.
			if (!FConnected) ShowLogin();
			return this.ServerIntf.DataRequest(CommandText);
		}

		public DataSet DataRequest(string CommandText, object[] Params)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.DataRequest(CommandText, Params);
		}

		public DataSet DataRequest(string TableName, string[] SelectFields, string OrderbyFields)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.DataRequest(TableName, SelectFields, OrderbyFields);
		}

		public DataSet DataRequest(string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.DataRequest(TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		public DataTable GetData(string CommandText)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetData(CommandText);
		}

		public DataTable GetData(string CommandText, object[] Params)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetData(CommandText, Params);
		}

		public DataTable GetData(string TableName, string[] SelectFields, string OrderbyFields)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetData(TableName, SelectFields, OrderbyFields);
		}

		public DataTable GetData(string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetData(TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		/// <summary>
		/// A call with two string arguments resolves to this overload, so the first string is taken
		/// as the authority code, not as command text. GetData with two strings behaves the same
		/// way.
		/// </summary>
		public DataSet DataRequest(string AuthorityCode, string CommandText)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.DataRequest(AuthorityCode, CommandText);
		}

		public DataSet DataRequest(string AuthorityCode, string CommandText, object[] Params)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.DataRequest(AuthorityCode, CommandText, Params);
		}

		public DataSet DataRequest(string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.DataRequest(AuthorityCode, TableName, SelectFields, OrderbyFields);
		}

		public DataSet DataRequest(string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.DataRequest(AuthorityCode, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		public DataTable GetData(string AuthorityCode, string CommandText)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetData(AuthorityCode, CommandText);
		}

		public DataTable GetData(string AuthorityCode, string CommandText, object[] Params)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetData(AuthorityCode, CommandText, Params);
		}

		public DataTable GetData(string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetData(AuthorityCode, TableName, SelectFields, OrderbyFields);
		}

		public DataTable GetData(string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetData(AuthorityCode, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		/// <summary>
		/// 验证用户在服务器端是否有效
		/// </summary>
		public UserLogin.DataType CheckUser(string UserCode)
		{
			// The user, password, authority and version checks go through the login gate, so
			// checking a user while disconnected first shows the login dialog.
			if (!FConnected) ShowLogin();
			return this.ServerIntf.CheckUser(UserCode);
		}

		/// <summary>
		/// 验证用户的口令是否有效
		/// </summary>
		public UserLogin.DataType CheckPassword(string UserCode, string Password)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.CheckPassword(UserCode, Password);
		}

		/// <summary>
		/// 验证用户拥有指定的权限
		/// </summary>
		public UserLogin.DataType CheckAuthority(string UserCode, string AuthorityCode)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.CheckAuthority(UserCode, AuthorityCode);
		}

		public UserLogin.DataType CheckWriteAuthority(string UserCode, string AuthorityCode)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.CheckWriteAuthority(UserCode, AuthorityCode);
		}

		/// <summary>
		/// 验证版本是否有效
		/// </summary>
		public UserLogin.DataType CheckVersion(string VersionCode, int VersionNumber)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.CheckVersion(VersionCode, VersionNumber);
		}
		/// <summary>
		/// 汇总登录的几种模式
		/// </summary>
		public virtual UserLogin.DataType Login(string UserCode, string Password, string VersionCode, int VersionNumber)
		{
			// Login, ChangePassword and GetUserInfo forward without the login gate and can run
			// while disconnected. Login's result is returned to the caller and does not set the
			// connected flag here.
			return this.ServerIntf.Login(UserCode, Password, VersionCode, VersionNumber);
		}
		/// <summary>
		/// 修改用户的口令
		/// </summary>
		public UserLogin.DataType ChangePassword(string UserCode, string OldPassword, string NewPassword)
		{
			return this.ServerIntf.ChangePassword(UserCode, OldPassword, NewPassword);
		}
		/// <summary>
		/// 获取用户的信息
		/// </summary>
		public UserInfo GetUserInfo(string UserCode)
		{
			return this.ServerIntf.GetUserInfo(UserCode);
		}
		/// <summary>
		/// 读取软件的使用授权信息
		/// </summary>
		public LicenceInfo GetLicenceInfo()
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetLicenceInfo();
		}
		/// <summary>
		/// 从某一数据表中求记录表中当前ID的最大值，并加1
		/// </summary>
		public int GetMaxID(string TableName, string IDField)
		{
			// The ID and sequence helpers only apply the login gate and forward; how the next
			// value is produced is left to the adapter.
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetMaxID(TableName, IDField);
		}
		/// <summary>
		/// 从指定的序列中获取下一序列数
		/// </summary>
		public int GetMivetorNextValue(string MivetorName)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetMivetorNextValue(MivetorName);
		}
		/// <summary>
		/// 在指定的数据表中获取ID的下一序数
		/// </summary>
		public int GetTableNewID(string TableName, string IDField)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetTableNewID(TableName, IDField);
		}
		/// <summary>
		/// 从一个业务表中查找某一记录的某一字段值
		/// </summary>
		public object GetFieldValue(string TableName, string SelectField, string[] KeyFields,
								 object[] KeyValues)
		{
			// KeyFields and KeyValues are forwarded as given, while the overload below passes a
			// single field and value instead of arrays.
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetFieldValue(TableName, SelectField, KeyFields, KeyValues);
		}

		public object GetFieldValue(string TableName, string SelectField, string KeyField,
								 object KeyValue)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetFieldValue(TableName, SelectField, KeyField, KeyValue);
		}
		/// <summary>
		/// 从数据连接池中获取某一字段（第一个字段）的值
		/// </summary>
		public object GetFieldValue(string CommandText)
		{
			if (!FConnected) ShowLogin();
			// The command-text overloads pass the text, and Params when present, to the adapter
			// unchanged.
			return this.ServerIntf.GetFieldValue(CommandText);
		}

		public object GetFieldValue(string CommandText, object[] Params)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetFieldValue(CommandText, Params);
		}
		/// <summary>
		/// 从一个数据表中查询某一记录的相关字段值
		/// </summary>
		/// <returns>返回一顺序集合</returns>
		public object GetFieldValues(string TableName, string[] SelectFields,
			string[] KeyFields,
			object[] KeyValues)
		{
			if (!FConnected) ShowLogin();
			// The adapter's result is returned as object without inspection here.
			return this.ServerIntf.GetFieldValues(TableName, SelectFields, KeyFields, KeyValues);
		}

		public object GetFieldValues(string TableName, string[] SelectFields,
			string KeyField,
			object KeyValue)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetFieldValues(TableName, SelectFields, KeyField, KeyValue);
		}

		public object GetFieldValues(string CommandText)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetFieldValues(CommandText);
		}

		public object GetFieldValues(string CommandText, object[] Params)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetFieldValues(CommandText, Params);
		}
		/// <summary>
		/// 统计符合条件的记录个数
		/// </summary>
		public int GetRecordCount(string TableName, string[] KeyFields, object[] KeyValues)
		{
			// Counting and existence tests take either a table with key arrays or command text
			// with optional parameters, all behind the login gate.
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetRecordCount(TableName, KeyFields, KeyValues);
		}

		public int GetRecordCount(string CommandText)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetRecordCount(CommandText);
		}

		public int GetRecordCount(string CommandText, object[] Params)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetRecordCount(CommandText, Params);
		}
		/// <summary>
		/// 某一记录是否存在
		/// </summary>
		public bool RecordExists(string CommandText)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.RecordExists(CommandText);
		}

		public bool RecordExists(string CommandText, object[] Params)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.RecordExists(CommandText, Params);
		}

		public bool RecordExists(string TableName, string[] KeyFields, object[] KeyValues)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.RecordExists(TableName, KeyFields, KeyValues);
		}

		/// <summary>
		/// 获取数据库中的表名列表
		/// </summary>
		public object GetTableNames(bool ReportTables)
		{
			if (!FConnected) ShowLogin();
			// ReportTables, and Schema in the overload below, are forwarded unchanged.
			return this.ServerIntf.GetTableNames(ReportTables);
		}

		public object GetTableNames(string Schema, bool ReportTables)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetTableNames(Schema, ReportTables);
		}

		/// <summary>
		/// 获取表中的字段列表
		/// </summary>
		public object GetFieldNames(string TableName)
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetFieldNames(TableName);
		}

		/// <summary>
		/// 获取服务器端可以下载的系统升级文件名
		/// </summary>
		public object GetDownloadFileList(string ProgramName)
		{
			// The download calls skip the login gate and can run while disconnected.
			return this.ServerIntf.GetDownloadFileList(ProgramName);
		}

		/// <summary>
		/// 向服务器请求下载文件或文件夹
		/// </summary>
		public object DownloadFile(string ProgramName, string FileName)
		{
			return this.ServerIntf.DownloadFile(ProgramName, FileName);
		}

		public object Execute(object Sender, string MethodName, string UserCode, string Password,
			string AuthorityCode, object[] InputParams)
		{
			// The method name, credentials and input parameters are forwarded together with
			// Sender.
			if (!FConnected) ShowLogin();
			return this.ServerIntf.Execute(Sender, MethodName, UserCode, Password, AuthorityCode, InputParams);
		}

		/// <summary>
		/// 置IDF（数据库中对重复数据的预防机制）开关
		/// </summary>
		public object SetIDFSwitch(bool Value)
		{
			// SetIDFSwitch and GetIDFSwitch both apply the login gate before forwarding.
			if (!FConnected) ShowLogin();
			return this.ServerIntf.SetIDFSwitch(Value);
		}

		/// <summary>
		/// 获取IDF开关
		/// </summary>
		public bool GetIDFSwitch()
		{
			if (!FConnected) ShowLogin();
			return this.ServerIntf.GetIDFSwitch();
		}
	}
}
