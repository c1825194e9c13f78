using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using Synelix.Enterprise;
using Synelix.Enterprise.Zip;
using System.IO;

namespace Synelix.Database
{
	/// <summary>
	/// WebService类
	/// </summary>
	[WebService(Namespace = "Game.WebServer", Name = "WebGames")]
	public class CustomWebServer : System.Web.Services.WebService
	{
		WDOleDbConnection FConnection;

		public CustomWebServer()
		{
			//CODEGEN: 该调用是 ASP.NET Web 服务设计器所必需的
			InitializeComponent();
			if( GlobalDatabase.LocalParams.ConnectionString == null || GlobalDatabase.LocalParams.ConnectionString == "" )
				LoadWebConfigFile();
		}

		#region 组件设计器生成的代码 
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            base.Dispose( disposing );

            if (!ReferenceEquals(FConnection, null))
            {
                FConnection.Close();
                FConnection.Dispose();
            }
	
		}
		#endregion

		public void LoadWebConfigFile()
		{
			GlobalDatabase.LoadFromConfig();
		}

		public WDOleDbConnection Connection
		{
			get
			{
				if( ReferenceEquals(FConnection, null) )
				{
					FConnection = new WDOleDbConnection();
					FConnection.ConnectionString = GlobalDatabase.LocalParams.ConnectionString;
				}
				return FConnection;
			}
		}

		#region 基础方法
		/// <summary>
		/// 测试数据库连接是否正常
		/// </summary>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public bool Connect()
		{
			return ServerImpl.Connect( this.Connection );
		}

		/// <summary>
		/// WebService的"心跳"
		/// </summary>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public bool Transaction()
		{
			return ServerImpl.Transaction( this.Connection );
		}

		/// <summary>
		/// 取得数据库连接的连接超时容量
		/// </summary>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int GetConnectionTimeout()
		{
			return this.Connection.ConnectionTimeout;
		}

		/// <summary>
		/// 取得连接的数据库名称
		/// </summary>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public string GetDatabaseName()
		{
			return this.Connection.Database;
		}

		/// <summary>
		/// 取得连接的数据库源名称
		/// </summary>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public string GetDataSourceName()
		{
			return this.Connection.DataSource;
		}

		/// <summary>
		/// 取得数据库连接的提供程序
		/// </summary>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public string GetProvider()
		{
			return this.Connection.Provider;
		}

		/// <summary>
		/// 取得数据库服务版本
		/// </summary>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public string GetServerVersion()
		{
			return this.Connection.ServerVersion;
		}
		#endregion

		#region 数据请求(只读)
		/// <summary>
		/// 数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataSet DataRequest_1( string UserCode, string Password, string CommandText )
		{
			return ServerImpl.DataRequest(this.Connection, UserCode, Password, CommandText);
		}

		/// <summary>
		/// 数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataSet DataRequest_2(string UserCode, string Password, string CommandText, object[] Params)
		{
			return ServerImpl.DataRequest(this.Connection, UserCode, Password, CommandText, Params);
		}
		
		/// <summary>
		/// 数据请求类
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="OrderbyFields"></param>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataSet DataRequest_3(string UserCode, string Password, string TableName, string[] SelectFields, string OrderbyFields)
		{
			return ServerImpl.DataRequest(this.Connection, UserCode, Password, TableName, SelectFields, OrderbyFields);
		}

		/// <summary>
		/// 数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="KeyFields"></param>
		/// <param name="KeyValues"></param>
		/// <param name="OrderbyFields"></param>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataSet DataRequest_4(string UserCode, string Password, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, 
			string OrderbyFields)
		{
			return ServerImpl.DataRequest(this.Connection, UserCode, Password, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		/// <summary>
		/// 数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataTable GetData_1(string UserCode, string Password, string CommandText)
		{
			return ServerImpl.GetData(this.Connection, UserCode, Password, CommandText);
		}

		/// <summary>
		/// 数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataTable GetData_2(string UserCode, string Password, string CommandText, object[] Params)
		{
			return ServerImpl.GetData(this.Connection, UserCode, Password, CommandText, Params);
		}

		/// <summary>
		/// 数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="OrderbyFields"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataTable GetData_3(string UserCode, string Password, string TableName, string[] SelectFields, string OrderbyFields)
		{
			return ServerImpl.GetData(this.Connection, UserCode, Password,TableName, SelectFields, OrderbyFields);
		}

		/// <summary>
		/// 数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="KeyFields"></param>
		/// <param name="KeyValues"></param>
		/// <param name="OrderbyFields"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataTable GetData_4(string UserCode, string Password, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			return ServerImpl.GetData(this.Connection, UserCode, Password, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}
		#endregion

		#region 权限控制的数据请求(只读)
		/// <summary>
		/// 权限控制的数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="CommandText"></param>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataSet DataRequest_5(string UserCode, string Password, string AuthorityCode, string CommandText)
		{
			return ServerImpl.DataRequest(this.Connection,UserCode, Password, AuthorityCode, CommandText);
		}

		/// <summary>
		/// 权限控制的数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="CommandText"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		[WebMethod]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataSet DataRequest_6(string UserCode, string Password, string AuthorityCode, string CommandText, object[] Params)
		{
			return ServerImpl.DataRequest(this.Connection, UserCode, Password, AuthorityCode, CommandText, Params);
		}

		/// <summary>
		/// 权限控制的数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="OrderbyFields"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataSet DataRequest_7(string UserCode, string Password, string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields)
		{
			return ServerImpl.DataRequest(this.Connection, UserCode, Password, AuthorityCode, TableName, SelectFields, OrderbyFields);
		}

		/// <summary>
		/// 权限控制的数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="KeyFields"></param>
		/// <param name="KeyValues"></param>
		/// <param name="OrderbyFields"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataSet DataRequest_8(string UserCode, string Password, string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			return ServerImpl.DataRequest(this.Connection, UserCode, Password, AuthorityCode, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}

		/// <summary>
		/// 权限控制的数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="CommandText"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataTable GetData_5(string UserCode, string Password, string AuthorityCode, string CommandText)
		{
			return ServerImpl.GetData(this.Connection, UserCode, Password, AuthorityCode, CommandText);
		}

		/// <summary>
		/// 权限控制的数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="CommandText"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataTable GetData_6(string UserCode, string Password, string AuthorityCode, string CommandText, object[] Params)
		{
			return ServerImpl.GetData(this.Connection, UserCode, Password, AuthorityCode, CommandText, Params);
		}

		/// <summary>
		/// 权限控制的数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="OrderbyFields"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataTable GetData_7(string UserCode, string Password,string AuthorityCode,  string TableName, string[] SelectFields, string OrderbyFields)
		{
			return ServerImpl.GetData(this.Connection, UserCode, Password, AuthorityCode, TableName, SelectFields, OrderbyFields);
		}

		/// <summary>
		/// 权限控制的数据请求
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="KeyFields"></param>
		/// <param name="KeyValues"></param>
		/// <param name="OrderbyFields"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public DataTable GetData_8(string UserCode, string Password, string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
		{
			return ServerImpl.GetData(this.Connection, UserCode, Password, AuthorityCode, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
		}
		#endregion

		#region 系统相关
		/// <summary>
		/// 登录系统用户校验
		/// </summary>
		/// <param name="UserCode"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int CheckUser(string UserCode)
		{
			return (int)ServerImpl.CheckUser(this.Connection, UserCode);
		}

		/// <summary>
		/// 登录系统用户密码校验
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int CheckPassword(string UserCode, string Password)
		{
			return (int)ServerImpl.CheckPassword(this.Connection, UserCode, Password);
		}

		/// <summary>
		/// 登录系统权限校验
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="AuthorityCode"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int CheckAuthority(string UserCode, string AuthorityCode)
		{
			return (int)ServerImpl.CheckAuthority(this.Connection, UserCode, AuthorityCode);
		}

		/// <summary>
		/// 登录系统写权限校验
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="AuthorityCode"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int CheckWriteAuthority(string UserCode, string AuthorityCode)
		{
			return (int)ServerImpl.CheckWriteAuthority(this.Connection, UserCode, AuthorityCode);
		}

		/// <summary>
		/// 登录系统版本校验
		/// </summary>
		/// <param name="VersionCode"></param>
		/// <param name="VersionNumber"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int CheckVersion(string UserCode, string Password, string VersionCode, int VersionNumber)
		{
			return (int)ServerImpl.CheckVersion(this.Connection, VersionCode, VersionNumber);
		}

		/// <summary>
		/// 登录系统
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="VersionCode"></param>
		/// <param name="VersionNumber"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int Login( string UserCode, string Password, string VersionCode, int VersionNumber )
		{
			return (int)ServerImpl.Login( this.Connection,UserCode, Password, VersionCode, VersionNumber );
		}

		/// <summary>
		/// 修改系统登录密码
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="OldPassword"></param>
		/// <param name="NewPassword"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int ChangePassword(string UserCode, string OldPassword, string NewPassword)
		{
			return (int)ServerImpl.ChangePassword(this.Connection, UserCode, OldPassword, NewPassword);
		}

		/// <summary>
		/// 取得用户信息
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="UserID"></param>
		/// <param name="UserName"></param>
		/// <param name="OrgID"></param>
		/// <param name="OrgCode"></param>
		/// <param name="OrgName"></param>
		/// <param name="PasswordFlag"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetUserInfo(string UserCode, out int UserID, out string UserName, out int OrgID, out string OrgCode, out string OrgName, out int PasswordFlag)
		{
			return ServerImpl.GetUserInfo(this.Connection, UserCode, out UserID, out UserName, out OrgID, out OrgCode, out OrgName, out PasswordFlag);
		}

		/// <summary>
		/// 取得Web服务器注册信息
		/// </summary>
		/// <param name="LicenceID"></param>
		/// <param name="LicenceUserCode"></param>
		/// <param name="LicenceUserName"></param>
		/// <param name="LicenceDataType"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetLicenceInfo(out string LicenceID, out string LicenceUserCode, out string LicenceUserName, out int LicenceDataType)
		{
			LicenceID = GlobalDatabase.LocalParams.LicenceInfo.ID;
			LicenceUserCode = GlobalDatabase.LocalParams.LicenceInfo.Code;
			LicenceUserName = GlobalDatabase.LocalParams.LicenceInfo.Name;
			LicenceDataType = (int)GlobalDatabase.LocalParams.LicenceInfo.LicenceDataType;
			return null;
		}
		#endregion

		#region 其他
		/// <summary>
		/// 取得最大ID
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="IDField"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int GetMaxID(string UserCode, string Password, string TableName, string IDField)
		{
			return ServerImpl.GetMaxID(this.Connection, UserCode, Password, TableName, IDField);
		}

		/// <summary>
		/// 取得序列下一个值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="MivetorName"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int GetMivetorNextValue(string UserCode, string Password, string MivetorName)
		{
			return ServerImpl.GetMivetorNextValue(this.Connection, UserCode, Password, MivetorName);
		}

		/// <summary>
		/// 取得表格流水ID
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="IDField"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int GetTableNewID(string UserCode, string Password, string TableName, string IDField)
		{
			return ServerImpl.GetTableNewID(this.Connection, UserCode, Password, TableName, IDField);
		}

		/// <summary>
		/// 取得数据字段值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectField"></param>
		/// <param name="KeyFields"></param>
		/// <param name="KeyValues"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldValue_1(string UserCode, string Password, string TableName, string SelectField, string[] KeyFields, object[] KeyValues)
		{
			return ServerImpl.GetFieldValue(this.Connection, UserCode, Password, TableName, SelectField, KeyFields, KeyValues);
		}

		/// <summary>
		/// 取得数据字段值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectField"></param>
		/// <param name="KeyField"></param>
		/// <param name="KeyValue"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldValue_2(string UserCode, string Password, string TableName, string SelectField, string KeyField, object KeyValue)
		{
			return ServerImpl.GetFieldValue(this.Connection,UserCode, Password,TableName, SelectField, KeyField, KeyValue);
		}
		#endregion

		#region 通用方法
		/// <summary>
		/// 取得数据字段值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <returns>数据值</returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldValue_3(string UserCode, string Password, string CommandText)
		{
			return ServerImpl.GetFieldValue(this.Connection,UserCode, Password, CommandText);
		}

		/// <summary>
		/// 取得数据字段值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldValue_4(string UserCode, string Password, string CommandText, object[] Params)
		{
			return ServerImpl.GetFieldValue(this.Connection, UserCode, Password, CommandText, Params);
		}

		/// <summary>
		/// 取得多个数据字段值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="KeyFields"></param>
		/// <param name="KeyValues"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldValues_1(string UserCode, string Password, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues)
		{
			return ServerImpl.GetFieldValues(this.Connection, UserCode, Password, TableName, SelectFields, KeyFields, KeyValues);
		}

		/// <summary>
		/// 取得多个数据字段值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="SelectFields"></param>
		/// <param name="KeyField"></param>
		/// <param name="KeyValue"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldValues_2(string UserCode, string Password, string TableName, string[] SelectFields, string KeyField, object KeyValue)
		{
			return ServerImpl.GetFieldValues(this.Connection, UserCode, Password, TableName, SelectFields, KeyField, KeyValue);
		}

		/// <summary>
		/// 取得多个数据字段值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <returns>结果集(DataRow)</returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldValues_3(string UserCode, string Password, string CommandText)
		{
			return ServerImpl.GetFieldValues(this.Connection, UserCode, Password, CommandText);
		}

		/// <summary>
		/// 取得多个数据字段值
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <param name="Params"></param>
		/// <returns>结果集(DataRow)</returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldValues_4(string UserCode, string Password, string CommandText, object[] Params)
		{
			return ServerImpl.GetFieldValues(this.Connection, UserCode, Password, CommandText, Params);
		}

		/// <summary>
		/// 取得记录条数
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="KeyFields"></param>
		/// <param name="KeyValues"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int GetRecordCount_1(string UserCode, string Password, string TableName, string[] KeyFields, object[] KeyValues)
		{
			return ServerImpl.GetRecordCount(this.Connection, UserCode, Password, TableName, KeyFields, KeyValues);
		}

		/// <summary>
		/// 取得记录条数
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int GetRecordCount_2(string UserCode, string Password, string CommandText)
		{
			return ServerImpl.GetRecordCount(this.Connection, UserCode, Password, CommandText);
		}

		/// <summary>
		/// 取得记录条数
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public int GetRecordCount_3(string UserCode, string Password, string CommandText, object[] Params)
		{
			return ServerImpl.GetRecordCount(this.Connection, UserCode, Password, CommandText, Params);
		}

		/// <summary>
		/// 取得记录是否存在
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public bool RecordExists_1(string UserCode, string Password, string CommandText)
		{
			return ServerImpl.RecordExists(this.Connection, UserCode, Password, CommandText);
		}

		/// <summary>
		/// 取得记录是否存在
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="CommandText"></param>
		/// <param name="Params"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public bool RecordExists_2(string UserCode, string Password, string CommandText, object[] Params)
		{
			return ServerImpl.RecordExists(this.Connection, UserCode, Password, CommandText, Params);
		}

		/// <summary>
		/// 取得记录是否存在
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <param name="KeyFields"></param>
		/// <param name="KeyValues"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public bool RecordExists_3(string UserCode, string Password, string TableName, string[] KeyFields, object[] KeyValues)
		{
			return ServerImpl.RecordExists(this.Connection, UserCode, Password, TableName, KeyFields, KeyValues);
		}

		/// <summary>
		/// 取的数据库表格名称列表
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="ReportTables"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetTableNames_1(string UserCode, string Password, bool ReportTables)
		{
			return ServerImpl.GetTableNames(this.Connection, UserCode, Password, ReportTables);
		}

		/// <summary>
		/// 取的数据库表格名称列表
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="Schema"></param>
		/// <param name="ReportTables"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetTableNames_2(string UserCode, string Password, string Schema, bool ReportTables)
		{
			return ServerImpl.GetTableNames(this.Connection, UserCode, Password, Schema, ReportTables);
		}

		/// <summary>
		/// 取得字段名称
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="TableName"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetFieldNames(string UserCode, string Password, string TableName)
		{
			return ServerImpl.GetFieldNames(this.Connection, UserCode, Password, TableName);
		}
		#endregion
		
		#region 自义方法
		/// <summary>
		/// 自义服务扩展接口
		/// </summary>
		/// <param name="MethodName"></param>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="AuthorityCode"></param>
		/// <param name="InputParams"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object Execute(string MethodName, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			return DatabaseServer.WebMethodEvents.Execute( this.Connection, MethodName, UserCode,Password, AuthorityCode, InputParams );
		}
		#endregion

		#region 文件方法
		/// <summary>
		/// 取得下载目录
		/// </summary>
		/// <param name="ProgramName"></param>
		/// <returns></returns>
		protected virtual string GetDownloadDirectory( string ProgramName )
		{
			if( ProgramName != null )
			{
				Directory.SetCurrentDirectory( AppDomain.CurrentDomain.BaseDirectory );
				string strDir = Path.GetFullPath(ProgramName);
				if( IsInsideFolder( AppDomain.CurrentDomain.BaseDirectory, strDir ) )
					return strDir;
			}
			return "";
		}

		/// <summary>
		/// 判断路径是否位于指定目录之内
		/// </summary>
		/// <param name="BaseFolder"></param>
		/// <param name="PathName"></param>
		/// <returns></returns>
		private static bool IsInsideFolder( string BaseFolder, string PathName )
		{
			string strBase = Path.GetFullPath(BaseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string strPath = Path.GetFullPath(PathName);
			return strPath.StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// 取得下载文件列表
		/// </summary>
		/// <param name="ProgramName"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object GetDownloadFileList( string ProgramName )
		{
			string strDir = GetDownloadDirectory(ProgramName);
			if(strDir != null && strDir.Length > 0 && Directory.Exists(strDir))
			{
				XmlDocument xd = XmlUtils.CreateXMLDocument();
				DirectoryInfo dirInfo = new DirectoryInfo(strDir);
				FileInfo[] files = dirInfo.GetFiles();
				for(int i=0;i<files.Length;i++)
				{
					XmlElement xeItem = xd.CreateElement("Item");
					xeItem.SetAttribute("FileName",files[i].Name);
					xeItem.SetAttribute("Length",files[i].Length.ToString());

					FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(files[i].FullName);
					xeItem.SetAttribute("Version",fvi.FileVersion);

					xeItem.SetAttribute("DateTime",files[i].LastWriteTime.ToString());
					xd.DocumentElement.AppendChild(xeItem);
				}
				return xd.InnerXml;
			}
			return null;
		}

		/// <summary>
		/// 下载文件
		/// </summary>
		/// <param name="ProgramName"></param>
		/// <param name="FileName"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object DownloadFile( string ProgramName, string FileName )
		{
			string strDir = GetDownloadDirectory(ProgramName);
			if(string.IsNullOrEmpty(strDir) || string.IsNullOrEmpty(FileName))
				return null;
			string strFileName = Path.Combine( strDir,FileName);
			if(!IsInsideFolder(strDir, strFileName))
				return null;
			if(File.Exists(strFileName))
			{
				using(FileStream fs = new FileStream(strFileName,FileMode.Open,FileAccess.Read))
				{
					byte[] fileBytes = new byte[fs.Length];
					fs.Read(fileBytes,0,fileBytes.Length);
					fs.Close();

					return ZipTool.DeflateBytes(fileBytes);	//压缩后的下载文件
				}
			}
			else return null;
		}
		#endregion

		#region IDF方法
		/// <summary>
		/// 设置交互式开发框架开关状态
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public object SetIDFSwitch( string UserCode, string Password, bool Value)
		{
			return ServerImpl.SetIDFSwitch( this.Connection, UserCode, Password, Value );
		}

		/// <summary>
		/// 取得交互式开发框架开关状态
		/// </summary>
		/// <param name="UserCode"></param>
		/// <param name="Password"></param>
		/// <returns></returns>
		[WebMethod()]
		[XmlInclude(typeof(DBNull))]
		[SoapInclude(typeof(DBNull))]
		public bool GetIDFSwitch( string UserCode, string Password )
		{
			return ServerImpl.GetIDFSwitch( this.Connection, UserCode, Password );
		}
		#endregion
	}
}
