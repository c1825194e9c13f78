/*
 * Defines IServer, the client-side contract for querying the database, checking users and
 * licences, generating IDs and calling server methods. RemoteAdapter implements it by forwarding
 * each call to a WebClient proxy whose Url is re-read from the parent WSConnection on every
 * access. Most forwarded calls also send the parent's stored UserInfo.Code and Password. The user,
 * password, authority, login and password-change checks, the download calls and the
 * connection-info getters send only their own arguments. Parent must be assigned before any member
 * is used. The rest are paired maintenance interfaces, window-message constants, a flag enum and
 * the IIDF interface.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;

using Synelix;

namespace Synelix.Database
{
	#region IServer ====================================================================

	/// <summary>
	/// Implementations decide where credentials come from. In RemoteAdapter the query, ID and
	/// metadata members take none from the caller and send the parent connection's stored user code
	/// and password instead.
	/// </summary>
	public interface IServer
	{
		/// <summary>
		/// RaiseError defaults to false, so in RemoteAdapter a plain Connect() reports failure as a
		/// false result instead of an exception.
		/// </summary>
		bool Connect(bool RaiseError=false);
		int GetConnectionTimeout();
        string GetDatabaseName();
        string GetDataSourceName();
		string GetProvider();
		string GetServerVersion();

		#region 用数据库动态管理和控制客户端
		/// <summary>
		/// The four DataRequest shapes each return a whole DataSet: a raw command, a command with
		/// Params, a table with select fields and an order-by string, and that same table form plus
		/// key fields and values.
		/// </summary>
		DataSet DataRequest(string CommandText);
		DataSet DataRequest(string CommandText, object[] Params);
		DataSet DataRequest(string TableName, string[] SelectFields, string OrderbyFields);
		DataSet DataRequest(string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields);

		/// <summary>
		/// GetData accepts the same four shapes as DataRequest but returns a single DataTable.
		/// </summary>
		DataTable GetData(string CommandText);
		DataTable GetData(string CommandText, object[] Params);
		DataTable GetData(string TableName, string[] SelectFields, string OrderbyFields);
		DataTable GetData(string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields);

		/// <summary>
		/// These overloads take a leading AuthorityCode and otherwise mirror the ones above. A call
		/// with two strings, such as DataRequest(code, sql), always binds to this AuthorityCode
		/// form, since the one-string overload cannot take a second argument.
		/// </summary>
		DataSet DataRequest(string AuthorityCode, string CommandText);
		DataSet DataRequest(string AuthorityCode, string CommandText, object[] Params);
		DataSet DataRequest(string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields);
		DataSet DataRequest(string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields);

		DataTable GetData(string AuthorityCode, string CommandText);
		DataTable GetData(string AuthorityCode, string CommandText, object[] Params);
		DataTable GetData(string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields);
		DataTable GetData(string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields);
			
		/// <summary>
		/// Each check reports its outcome as a UserLogin.DataType value. CheckVersion is the only
		/// one here that takes no user code, and Login takes user, password and version arguments
		/// in one call.
		/// </summary>
		UserLogin.DataType CheckUser(string UserCode);
		UserLogin.DataType CheckPassword(string UserCode, string Password);
		UserLogin.DataType CheckAuthority(string UserCode, string AuthorityCode);
		UserLogin.DataType CheckWriteAuthority(string UserCode, string AuthorityCode);
		UserLogin.DataType CheckVersion(string VersionCode, int VersionNumber);
		UserLogin.DataType Login(string UserCode, string Password, string VersionCode, int VersionNumber);
		UserLogin.DataType ChangePassword(string UserCode, string OldPassword, string NewPassword);

		UserInfo GetUserInfo(string UserCode);
		LicenceInfo GetLicenceInfo();

		/// <summary>
		/// GetMivetorNextValue takes only a name, while the other two take a table and its ID
		/// field.
		/// </summary>
		int GetMaxID(string TableName, string IDField);
		int GetMivetorNextValue(string MivetorName);
		int GetTableNewID(string TableName, string IDField);

		/// <summary>
		/// GetFieldValue selects one field and GetFieldValues several. Both return a plain object,
		/// so the caller has to cast the result.
		/// </summary>
		object GetFieldValue(string TableName, string SelectField, string[] KeyFields, object[] KeyValues);
		object GetFieldValue(string TableName, string SelectField, string KeyField, object KeyValue);
		object GetFieldValue(string CommandText);
		object GetFieldValue(string CommandText, object[] Params);

		object GetFieldValues(string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues);
		object GetFieldValues(string TableName, string[] SelectFields, string KeyField, object KeyValue);
		object GetFieldValues(string CommandText);
		object GetFieldValues(string CommandText, object[] Params);

		/// <summary>
		/// Counts and existence tests accept the same three inputs: a table with key fields and
		/// values, a command, or a command with Params.
		/// </summary>
		int GetRecordCount(string TableName, string[] KeyFields, object[] KeyValues);
		int GetRecordCount(string CommandText);
		int GetRecordCount(string CommandText, object[] Params);

		bool RecordExists(string CommandText);
		bool RecordExists(string CommandText, object[] Params);
		bool RecordExists(string TableName, string[] KeyFields, object[] KeyValues);

		/// <summary>
		/// ReportTables is passed straight through, and the Schema overload adds a schema name. All
		/// three metadata calls return an untyped object.
		/// </summary>
		object GetTableNames(bool ReportTables);
		object GetTableNames(string Schema, bool ReportTables);
		object GetFieldNames(string TableName);

		object GetDownloadFileList(string ProgramName);
		object DownloadFile(string ProgramName, string FileName);

		/// <summary>
		/// Execute calls a server method by name. See RemoteAdapter.Execute for which arguments
		/// actually reach the server.
		/// </summary>
		object Execute(object Sender, string MethodName, 
			string UserCode, string Password, string AuthorityCode, object[] InputParams);
		#endregion

		#region 传染病数据传播
		/// <summary>
		/// SetIDFSwitch returns an untyped object, while GetIDFSwitch returns bool.
		/// </summary>
		object SetIDFSwitch(bool Value);
		bool GetIDFSwitch();
		#endregion
	}

	#endregion

	#region RemoteAdapter ==============================================================

	/// <summary>
	/// Holds nothing beyond a parent connection and a cached proxy. Each IServer member forwards to
	/// a WebClient method, numbered _1, _2 and so on where the proxy needs distinct names for the
	/// overloads.
	/// </summary>
	public class RemoteAdapter : IServer
	{
		#region Member Fields
		/// <summary>
		/// Supplies the URL and the UserInfo whose Code and Password most calls send. It is null
		/// until assigned, and any member called while it is null ends in a NullReferenceException
		/// from the WebClient getter.
		/// </summary>
		private WSConnection FParent = null;
		/// <summary>
		/// Created on first use by the WebClient property and then reused for the adapter's
		/// lifetime.
		/// </summary>
		private WebClient FWebClient = null;
		#endregion

		#region Property
		/// <summary>
		/// The setter does no checking. Reassigning Parent redirects both the URL and the
		/// credentials used, starting with the next call.
		/// </summary>
		public WSConnection Parent
		{
			get {return FParent;}
			set {FParent=value;}
		}

		/// <summary>
		/// Returns the cached proxy after copying Parent.URL into its Url. A URL change on the
		/// parent therefore takes effect on the next call without recreating the proxy.
		/// </summary>
		public WebClient WebClient
		{
			get
			{
				if (FWebClient==null) 
				{
					FWebClient = new Database.WebClient();
				}
				// The Url is assigned on every get, not only at creation. Without this, the proxy
				// would stay on whatever URL the parent had at first use.
				FWebClient.Url = this.Parent.URL;
				return FWebClient;
			}
		}
		#endregion

		#region Method
		/// <summary>
		/// Makes one proxy Connect call and returns its result.
		/// </summary>
		public bool Connect(bool RaiseError=false)
		{
			try
			{
				return this.WebClient.Connect();
			}
			catch (Exception ex)
			{
				// Only the message is carried into the new Exception, so the caller loses the
				// original exception type and stack trace. With RaiseError false, every failure
				// becomes a false return.
				if (RaiseError) throw new Exception(ex.Message);
				else return false;
			}			
		}

		/// <summary>
		/// The connection-info getters send no credentials and return whatever the proxy reports.
		/// </summary>
		public int GetConnectionTimeout()
		{
			return this.WebClient.GetConnectionTimeout();
		}
		public string GetDatabaseName()
		{
			return this.WebClient.GetDatabaseName();
		}
		public string GetDataSourceName()
		{
			return this.WebClient.GetDataSourceName();
		}
		public string GetProvider()
		{
			return this.WebClient.GetProvider();
		}

		public string GetServerVersion()
		{
			return this.WebClient.GetServerVersion();
		}

		#region 用数据库动态管理和控制客户端
		/// <summary>
		/// Overloads map to proxy methods by position. The four plain DataRequest forms go to
		/// DataRequest_1 to _4 and the AuthorityCode forms to _5 to _8; for example,
		/// DataRequest(code, sql) calls DataRequest_5. GetData uses the same numbering.
		/// </summary>
		public DataSet DataRequest(string CommandText)
		{
			return this.WebClient.DataRequest_1(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText);

		}

		public DataSet DataRequest(string CommandText, object[] Params)
		{
			return this.WebClient.DataRequest_2(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText, Params);

		}

		public DataSet DataRequest(string TableName, string[] SelectFields, string OrderbyFields)
		{
			return this.WebClient.DataRequest_3(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, SelectFields, OrderbyFields);

		}

		public DataSet DataRequest(string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			return this.WebClient.DataRequest_4(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		public DataTable GetData(string CommandText)
		{
			return this.WebClient.GetData_1(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText);

		}

		public DataTable GetData(string CommandText, object[] Params)
		{
			return this.WebClient.GetData_2(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText, Params);

		}

		public DataTable GetData(string TableName, string[] SelectFields, string OrderbyFields)
		{
			return this.WebClient.GetData_3(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, SelectFields, OrderbyFields);

		}

		public DataTable GetData(string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			return this.WebClient.GetData_4(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		public DataSet DataRequest(string AuthorityCode, string CommandText)
		{
			return this.WebClient.DataRequest_5(Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, CommandText);
		}

		public DataSet DataRequest(string AuthorityCode, string CommandText, object[] Params)
		{
			return this.WebClient.DataRequest_6(Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, CommandText, Params);
		}

		public DataSet DataRequest(string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields)
		{
			return this.WebClient.DataRequest_7(Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, TableName, SelectFields, OrderbyFields);
		}

		public DataSet DataRequest(string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			return this.WebClient.DataRequest_8(Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		public DataTable GetData(string AuthorityCode, string CommandText)
		{
			return this.WebClient.GetData_5(Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, CommandText);
		}

		public DataTable GetData(string AuthorityCode, string CommandText, object[] Params)
		{
			return this.WebClient.GetData_6(Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, CommandText, Params);
		}

		public DataTable GetData(string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields)
		{
			return this.WebClient.GetData_7(Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, TableName, SelectFields, OrderbyFields);
		}

		public DataTable GetData(string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			return this.WebClient.GetData_8(Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}
		#endregion

		/// <summary>
		/// CheckUser through ChangePassword, except CheckVersion, send only the caller's arguments
		/// and not the stored credentials. Each casts the proxy's reply to UserLogin.DataType.
		/// </summary>
		public UserLogin.DataType CheckUser(string UserCode)
		{
			return (UserLogin.DataType)this.WebClient.CheckUser(UserCode);
		}

		public UserLogin.DataType CheckPassword(string UserCode, string Password)
		{
			return (UserLogin.DataType)this.WebClient.CheckPassword(UserCode, Password);
		}

		public UserLogin.DataType CheckAuthority(string UserCode, string AuthorityCode)
		{
			return (UserLogin.DataType)this.WebClient.CheckAuthority(UserCode, AuthorityCode);
		}

		public UserLogin.DataType CheckWriteAuthority(string UserCode, string AuthorityCode)
		{
			return (UserLogin.DataType)this.WebClient.CheckWriteAuthority(UserCode, AuthorityCode);
		}

		/// <summary>
		/// Unlike the other checks, the version check is sent with the parent's stored user code
		/// and password.
		/// </summary>
		public UserLogin.DataType CheckVersion(string VersionCode, int VersionNumber)
		{
			return (UserLogin.DataType)this.WebClient.CheckVersion(Parent.UserInfo.Code, Parent.UserInfo.Password, VersionCode, VersionNumber);
		}

		public UserLogin.DataType Login(string UserCode, string Password, string VersionCode, int VersionNumber)
		{
			return (UserLogin.DataType)this.WebClient.Login(UserCode, Password, VersionCode, VersionNumber);
		}

		public UserLogin.DataType ChangePassword(string UserCode, string OldPassword, string NewPassword)
		{
			return (UserLogin.DataType)this.WebClient.ChangePassword(UserCode, OldPassword, NewPassword);
		}

		/// <summary>
		/// Gathers the six out values from one proxy call into a new UserInfo.
		/// </summary>
		public UserInfo GetUserInfo(string UserCode)
		{
			int ID;
			string Name;
			int OrgID;
			string OrgCode;
			string OrgName;
			int Flag;
			UserInfo info = new UserInfo();
			this.WebClient.GetUserInfo(UserCode, out ID,  out Name, 
				out OrgID, out OrgCode, out OrgName, out Flag);

			info.ID = ID;
			// Code is taken from the argument, not from the server, and the Password field of the
			// result is left unset here.
			info.Code = UserCode;
			info.Name = Name;
			info.OrgID = OrgID;
			info.OrgCode = OrgCode;
			info.OrgName = OrgName;
			// Casting an int to an enum is not range-checked. A value of 0 gives No, 1 gives Yes,
			// and any other value gives an unnamed OperatorFlag.DataType.
			info.Flag = (OperatorFlag.DataType)Flag;
			return info;
		}

		/// <summary>
		/// Takes no user arguments and sends no stored credentials. The four out values fill a new
		/// LicenceInfo.
		/// </summary>
		public LicenceInfo GetLicenceInfo()
		{
			string ID;
			string Code;
			string Name;
			int LicenceDataType;
			this.WebClient.GetLicenceInfo(out ID, out Code, out Name, out LicenceDataType);
			LicenceInfo info = new LicenceInfo();
			info.ID = ID;
			info.Code = Code;
			info.Name = Name;
			// As with Flag in GetUserInfo, the integer is cast without checking that
			// LicenceType.DataType has a member for it.
			info.LicenceDataType = (LicenceType.DataType)LicenceDataType;
			return info;
		}

		/// <summary>
		/// GetMaxID, GetMivetorNextValue and GetTableNewID are separate server calls. Whether they hand
		/// out unique keys under concurrent use depends on the server.
		/// </summary>
		public int GetMaxID(string TableName, string IDField)
		{
			return this.WebClient.GetMaxID(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, IDField);
		}

		public int GetMivetorNextValue(string MivetorName)
		{
			return this.WebClient.GetMivetorNextValue(Parent.UserInfo.Code, Parent.UserInfo.Password, MivetorName);
		}

		public int GetTableNewID(string TableName, string IDField)
		{
			return this.WebClient.GetTableNewID(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, IDField);
		}

		/// <summary>
		/// GetFieldValue_1 to _4 follow the interface overload order: key arrays, single key,
		/// command, and command with Params.
		/// </summary>
		public object GetFieldValue(string TableName, string SelectField, string[] KeyFields, object[] KeyValues)
		{
			return this.WebClient.GetFieldValue_1(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, SelectField, KeyFields, KeyValues);
		}

		public object GetFieldValue(string TableName, string SelectField, string KeyField, object KeyValue)
		{
			return this.WebClient.GetFieldValue_2(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, SelectField, KeyField, KeyValue);
		}

		public object GetFieldValue(string CommandText)
		{
			return this.WebClient.GetFieldValue_3(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText);
		}

		public object GetFieldValue(string CommandText, object[] Params)
		{
			return this.WebClient.GetFieldValue_4(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText, Params);
		}

		/// <summary>
		/// GetFieldValues uses the same four-way numbering as GetFieldValue.
		/// </summary>
		public object GetFieldValues(string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues)
		{
			return this.WebClient.GetFieldValues_1(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, SelectFields, KeyFields, KeyValues);
		}

		public object GetFieldValues(string TableName, string[] SelectFields, string KeyField, object KeyValue)
		{
			return this.WebClient.GetFieldValues_2(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, SelectFields, KeyField, KeyValue);
		}

		public object GetFieldValues(string CommandText)
		{
			return this.WebClient.GetFieldValues_3(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText);
		}

		public object GetFieldValues(string CommandText, object[] Params)
		{
			return this.WebClient.GetFieldValues_4(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText, Params);
		}

		/// <summary>
		/// GetRecordCount_1 takes the table form, _2 the command and _3 the command with Params.
		/// RecordExists numbers its overloads in the order they appear below, so its table form is
		/// _3.
		/// </summary>
		public int GetRecordCount(string TableName, string[] KeyFields, object[] KeyValues)
		{
			return this.WebClient.GetRecordCount_1(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, KeyFields, KeyValues);
		}

		public int GetRecordCount(string CommandText)
		{
			return this.WebClient.GetRecordCount_2(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText);
		}

		public int GetRecordCount(string CommandText, object[] Params)
		{
			return this.WebClient.GetRecordCount_3(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText, Params);
		}

		public bool RecordExists(string CommandText)
		{
			return this.WebClient.RecordExists_1(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText);
		}

		public bool RecordExists(string CommandText, object[] Params)
		{
			return this.WebClient.RecordExists_2(Parent.UserInfo.Code, Parent.UserInfo.Password, CommandText, Params);
		}

		public bool RecordExists(string TableName, string[] KeyFields, object[] KeyValues)
		{
			return this.WebClient.RecordExists_3(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName, KeyFields, KeyValues);
		}

		/// <summary>
		/// Both table-name calls pass ReportTables unchanged, and the Schema overload maps to
		/// GetTableNames_2.
		/// </summary>
		public object GetTableNames(bool ReportTables)
		{
			return this.WebClient.GetTableNames_1(Parent.UserInfo.Code, Parent.UserInfo.Password, ReportTables);
		}

		public object GetTableNames(string Schema, bool ReportTables)
		{
			return this.WebClient.GetTableNames_2(Parent.UserInfo.Code, Parent.UserInfo.Password, Schema, ReportTables);
		}

		public object GetFieldNames(string TableName)
		{
			return this.WebClient.GetFieldNames(Parent.UserInfo.Code, Parent.UserInfo.Password, TableName);
		}

		/// <summary>
		/// The file-list and download calls send no user credentials, only the program and file
		/// names.
		/// </summary>
		public object GetDownloadFileList(string ProgramName)
		{
			return this.WebClient.GetDownloadFileList(ProgramName);
		}

		public object DownloadFile(string ProgramName, string FileName)
		{
			return this.WebClient.DownloadFile(ProgramName, FileName);
		}

		/// <summary>
		/// Sender, UserCode and Password are not forwarded. The server receives the parent's stored
		/// code and password together with MethodName, AuthorityCode and InputParams.
		/// </summary>
		public object Execute(object Sender, string MethodName,
			string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			return this.WebClient.Execute(MethodName, 
				Parent.UserInfo.Code, Parent.UserInfo.Password, AuthorityCode, InputParams);
		}

		#region 传染病数据传播
		/// <summary>
		/// Both switch calls carry the stored credentials, and the setter's untyped reply is
		/// returned unchanged.
		/// </summary>
		public object SetIDFSwitch(bool Value)
		{
			return this.WebClient.SetIDFSwitch(Parent.UserInfo.Code, Parent.UserInfo.Password, Value);
		}

		public bool GetIDFSwitch()
		{
			return this.WebClient.GetIDFSwitch(Parent.UserInfo.Code, Parent.UserInfo.Password);
		}
		#endregion
		#endregion
	}

	#endregion

	/// <summary>
	/// The enum is wrapped in a struct, so its values are written OperatorFlag.DataType.No and
	/// OperatorFlag.DataType.Yes.
	/// </summary>
	public struct OperatorFlag
	{
		/// <summary>
		/// No is 0 and Yes is 1, which is how the integer Flag in GetUserInfo is read.
		/// </summary>
		public enum DataType {No, Yes};
	}

	#region ISysConfig =================================================================

	/// <summary>
	/// Most record kinds below come in two interfaces. One takes a WSConnection and returns an int
	/// from Insert; the Local form has no connection and a void Insert.
	/// </summary>
	public interface ISysConfig
	{
		int Insert(WSConnection Connection, int AOrder, string AName, string AValue, string ADescription);
		/// <summary>
		/// Update takes an untyped KeyValue plus the same values that Insert takes.
		/// </summary>
		void Update(WSConnection Connection, object KeyValue, 
			int AOrder, string AName, string AValue, string ADescription);
	}
	public interface ISysConfigLocal
	{
		void Insert(int AOrder, string AName, string AValue, string ADescription);
		void Update(object KeyValue, int AOrder, string AName, string AValue, string ADescription);
	}
	#endregion

	#region IDistrict ==================================================================

	/// <summary>
	/// The connected form takes AParentID and ALevel, which IDistrictLocal's methods do not.
	/// </summary>
	public interface IDistrict
	{
		int Insert(WSConnection Connection,
			string ACode, string AName, string AShortName, string AShortCode, int AParentID, int ALevel, int AFlag);
		void Update(WSConnection Connection, object KeyValue,
			string ACode, string AName, string AShortName, string AShortCode, int AParentID, int ALevel, int AFlag);
	}
	public interface IDistrictLocal
	{
		void Insert(string ACode, string AName, string AShortName, string AShortCode, int AFlag);
		void Update(object KeyValue, string ACode, string AName, string AShortName, string AShortCode, int AFlag);
	}
	#endregion

	#region IOrg =======================================================================

	/// <summary>
	/// The GetCommandText overloads return a command string for a given Provider.DataType. They are
	/// narrowed by parent ID, by parent ID with an OrgProperty, or by parent code and level.
	/// </summary>
	public interface IOrg
	{
		string GetCommandText(Provider.DataType pt);
		string GetCommandText(Provider.DataType pt, int AParentID);
		string GetCommandText(Provider.DataType pt, int AParentID, OrgProperty.DataType OrgProp);
		string GetCommandText(Provider.DataType pt, string ParentCode, int ParentLevel);

		/// <summary>
		/// The _ByDelegation variant takes only the provider type.
		/// </summary>
		string GetCommandText_ByDelegation(Provider.DataType pt);

		int Insert(WSConnection Connection, 
			string ACode, string AName, string AShortName, 
			int ADistrictID, int ALevel, int AClass, int AParentID);
		void Update(WSConnection Connection, object KeyValue, 
			string ACode, string AName, string AShortName, int ADistrictID,
			int ALevel, int AClass, int AParentID);
	}
	/// <summary>
	/// The Local form drops level, class and parent, and adds the district code and name next to
	/// the district ID.
	/// </summary>
	public interface IOrgLocal
	{
		void Insert(string ACode, string AName, string AShortName, 
			int ADistrictID, string ADistrictCode, string ADistrictName);
		void Update(object KeyValue, 
			string ACode, string AName, string AShortName, 
			int ADistrictID, string ADistrictCode, string ADistrictName);

	}
	#endregion

	#region IVersion ===================================================================

	/// <summary>
	/// Both forms take the same order, code, name and integer version values.
	/// </summary>
	public interface IVersion
	{
		int Insert(WSConnection Connection, int AOrder, string ACode, string AName, int AVersion);
		void Update(WSConnection Connection, object KeyValue, 
			int AOrder, string ACode, string AName, int AVersion);
	}
	public interface IVersionLocal
	{
		void Insert(int AOrder, string ACode, string AName, int AVersion);
		void Update(object KeyValue, 
			int AOrder, string ACode, string AName, int AVersion);
	}
	#endregion

	#region IAuthority =================================================================

	public interface IAuthority
	{
		int Insert(WSConnection Connection, string ACode, string AName, int AAuthorityTypeID);
		void Update(WSConnection Connection, object KeyValue, 
			string ACode, string AName, int AAuthorityTypeID);
	}
	/// <summary>
	/// The Local form adds AAuthorityName alongside the type ID.
	/// </summary>
	public interface IAuthorityLocal
	{
		void Insert(string ACode, string AName, int AAuthorityTypeID, string AAuthorityName);
		void Update(object KeyValue, 
			string ACode, string AName, int AAuthorityTypeID, string AAuthorityName);
	}
	#endregion

	#region IAuthorityType =============================================================

	/// <summary>
	/// Code and name are the only values, in both forms.
	/// </summary>
	public interface IAuthorityType
	{
		int Insert(WSConnection Connection, string ACode, string AName);
		void Update(WSConnection Connection, object KeyValue, string ACode, string AName);
	}
	public interface IAuthorityTypeLocal
	{
		void Insert(string ACode, string AName);
		void Update(object KeyValue, string ACode, string AName);
	}
	#endregion

	#region IRole ======================================================================

	/// <summary>
	/// Same code-and-name shape as IAuthorityType.
	/// </summary>
	public interface IRole
	{
		int Insert(WSConnection Connection, string ACode, string AName);
		void Update(WSConnection Connection, object KeyValue, string ACode, string AName);
	}
	public interface IRoleLocal
	{
		void Insert(string ACode, string AName);
		void Update(object KeyValue, string ACode, string AName);
	}
	#endregion

	#region IRoleAuthority =============================================================

	/// <summary>
	/// Update changes only AState, identified by KeyValue; the role and authority IDs are given
	/// only to Insert.
	/// </summary>
	public interface IRoleAuthority
	{
		int Insert(WSConnection Connection, int ARoleID, int AAuthorityID, AuthorityState.DataType AState);
		void Update(WSConnection Connection, object KeyValue, AuthorityState.DataType AState);
	}
	/// <summary>
	/// The Local form has no Insert at all.
	/// </summary>
	public interface IRoleAuthorityLocal
	{
		void Update(object KeyValue, AuthorityState.DataType AState);
	}
	#endregion

	#region IOperator ==================================================================

	/// <summary>
	/// The two Update overloads differ only in APassword, so an update can be made without
	/// supplying a password.
	/// </summary>
	public interface IOperator
	{
		int Insert(WSConnection Connection, string ACode, string AName, 
			string APassword, int AOrgID, OperatorState.DataType AState);
		void Update(WSConnection Connection, object KeyValue,
			string ACode, string AName, string APassword, int AOrgID, OperatorState.DataType AState);
		void Update(WSConnection Connection, object KeyValue,
			string ACode, string AName, int AOrgID, OperatorState.DataType AState);
	}
	/// <summary>
	/// The Local form adds AOrgName next to AOrgID.
	/// </summary>
	public interface IOperatorLocal
	{
		void Insert(string ACode, string AName, string APassword, 
			int AOrgID, string AOrgName, OperatorState.DataType AState);
		void Update(object KeyValue, string ACode, string AName, string APassword, 
			int AOrgID, string AOrgName, OperatorState.DataType AState);
	}
	#endregion

	#region IOperatorRole ==============================================================

	/// <summary>
	/// IOperatorRole and IOrgRole declare only Insert and have no Local counterpart.
	/// </summary>
	public interface IOperatorRole
	{
		int Insert(WSConnection Connection, int AOperatorID, int ARoleID);
	}
	#endregion

	#region IOrgRole ===================================================================

	public interface IOrgRole
	{
		int Insert(WSConnection Connection, int AOrgID, int ARoleID);
	}
	#endregion

	#region DatabaseMessages ===========================================================
	
	/// <summary>
	/// Message numbers are built from one base. WM_Database is 1524, the reserved range runs from
	/// 1525 to 2024, and the three connection messages are 1525, 1526 and 1527.
	/// </summary>
	public static class DatabaseMessages
	{
		public const int WM_Database					= 1524;

		public const int WM_Database_MinValue			= WM_Database + 1;
		/// <summary>
		/// New messages must stay at or below WM_Database_MaxValue, which means offsets 0 to 499
		/// from WM_Database_MinValue.
		/// </summary>
		public const int WM_Database_MaxValue			= WM_Database + 500;
		
		public const int WM_Database_Connection_Login		= WM_Database_MinValue + 0;
		public const int WM_Database_Connection_Connect		= WM_Database_MinValue + 1;
		public const int WM_Database_Connection_Disconnect	= WM_Database_MinValue + 2;
	}

	#endregion

	#region IIDF =======================================================================

	/// <summary>
	/// The two overloads take the same arguments and differ only in connection type,
	/// WDOleDbConnection or OleDbConnection.
	/// </summary>
	public interface IIDF
	{
		void CreateRealTimeDiffusionData(WDOleDbConnection Connection, ServerOperate.OperateType OperType,
			string TableName, string[] UpdateFields, string[] KeyFields, object[] KeyValues);
		void CreateRealTimeDiffusionData(OleDbConnection Connection, ServerOperate.OperateType OperType,
			string TableName, string[] UpdateFields, string[] KeyFields, object[] KeyValues);
	}

	#endregion
}
