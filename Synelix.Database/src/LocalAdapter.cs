/*
 * Serves the IServer calls by running each one against a local OLE DB connection, mostly by
 * handing it to ServerImpl. Nearly every data call also passes the current user's code and
 * password, read from Parent.UserInfo at the moment of the call. The connection is created on
 * first access from Parent.ConfigParams.ConnectionString, so Parent must be set before any member
 * that touches Connection runs. The login checks, GetUserInfo and Execute take the user from their
 * own arguments instead of Parent.UserInfo. The two download methods return null and do no work.
 */
using System.Data.OleDb;
using System;
using Synelix.Enterprise;
using System.Data;

namespace Synelix.Database
{
    /// <summary>
    /// Has no access modifier, so it is internal to this assembly and callers elsewhere reach it
    /// only through IServer.
    /// </summary>
    class LocalAdapter : IServer
    {
        /// <summary>
        /// Null until the first read of Connection. Every ServerImpl call below receives this same
        /// instance, so all requests share one connection.
        /// </summary>
        private WDOleDbConnection FConnection;
        /// <summary>
        /// The public field and the Parent property read and write the same reference, so setting
        /// either one is enough.
        /// </summary>
        public WSConnection FParent;
        /// <summary>
        /// Reading this property is what creates the connection. Assigning null makes the next read
        /// build a new one from the config string. The setter only swaps the reference and never
        /// closes the previous connection, so whoever replaces it is responsible for the old one.
        /// </summary>
        public WDOleDbConnection Connection
        {
            get
            {
                // When Parent is null, the lookup on the next line throws NullReferenceException.
                // That includes the first call to any method in this class.
                if (this.FConnection == null)
                {
                    this.FConnection = new WDOleDbConnection();
                    this.FConnection.ConnectionString = this.Parent.ConfigParams.ConnectionString;
                }
                return FConnection;
            }
            set
            {
                FConnection = value;
            }
        }
        public WSConnection Parent
        {
            get { return this.FParent; }
            set { this.FParent = value; }
        }
        /// <summary>
        /// Closes the connection before opening it, so calling this on an already open connection
        /// reopens it. Returns true once Open succeeds.
        /// </summary>
        public bool Connect(bool RaiseError = false)
        {
            try
            {
                this.Connection.Close();
                this.Connection.Open();
                return true;
            }
            catch (Exception E)
            {
                // With RaiseError set, the failure is rethrown as a plain Exception that carries
                // only the message, so callers cannot catch the original exception type. With the
                // default of false, every failure turns into a false return.
                if (RaiseError)
                    throw new Exception(E.Message);
                else
                    return false;
            }
        }
        /// <summary>
        /// This getter and the four below read a property of the shared connection and create that
        /// connection if it does not exist yet. They do not open it.
        /// </summary>
        public int GetConnectionTimeout()
        {
            return this.Connection.ConnectionTimeout;
        }
        public string GetDatabaseName()
        {
            return this.Connection.Database;
        }
        public string GetDataSourceName()
        {
            return this.Connection.DataSource;
        }
        public string GetProvider()
        {
            return this.Connection.Provider;
        }
        public string GetServerVersion()
        {
            return this.Connection.ServerVersion;
        }
        /// <summary>
        /// Sends raw command text. The user code and password are read from Parent.UserInfo on
        /// every call, so a change to UserInfo affects the very next request.
        /// </summary>
        public DataSet DataRequest(string CommandText)
        {
            return ServerImpl.DataRequest(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText);
        }
        /// <summary>
        /// The same as the raw-text overload, but the command's values travel in Params rather than
        /// being written into CommandText.
        /// </summary>
        public DataSet DataRequest(string CommandText, object[] Params)
        {
            return ServerImpl.DataRequest(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText,
                Params);
        }
        /// <summary>
        /// Builds the query from a table name, a column list and an order-by string instead of
        /// command text.
        /// </summary>
        public DataSet DataRequest(string TableName, string[] SelectFields, string OrderbyFields)
        {
            return ServerImpl.DataRequest(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName, SelectFields, OrderbyFields);
        }
        /// <summary>
        /// KeyFields and KeyValues are parallel arrays. VersionTableInfo, for example, passes a
        /// single field name with a single value.
        /// </summary>
        public DataSet DataRequest(string TableName,
            string[] SelectFields,
            string[] KeyFields,
            object[] KeyValues,
            string OrderbyFields)
        {
            return ServerImpl.DataRequest(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
        }
        /// <summary>
        /// The GetData overloads mirror the DataRequest ones, but ServerImpl.GetData returns a
        /// DataTable instead of a DataSet.
        /// </summary>
        public DataTable GetData(string CommandText)
        {
            return ServerImpl.GetData(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText);
        }
        public DataTable GetData(string CommandText, object[] Params)
        {
            return ServerImpl.GetData(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText, Params);
        }
        public DataTable GetData(string TableName,
            string[] SelectFields,
            string OrderbyFields)
        {
            return ServerImpl.GetData(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName,
                SelectFields,
                OrderbyFields);
        }
        public DataTable GetData(string TableName,
            string[] SelectFields,
            string[] KeyFields,
            object[] KeyValues,
            string OrderbyFields)
        {
            return ServerImpl.GetData(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName,
                SelectFields,
                KeyFields,
                KeyValues,
                OrderbyFields);
        }
        /// <summary>
        /// From this overload through the next seven, an AuthorityCode is inserted after the
        /// credentials. Otherwise the arguments match the overloads above.
        /// </summary>
        public DataSet DataRequest(string AuthorityCode,
            string CommandText)
        {
            return ServerImpl.DataRequest(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                AuthorityCode,
                CommandText);
        }
        public DataSet DataRequest(string AuthorityCode,
            string CommandText,
            object[] Params)
        {
            return ServerImpl.DataRequest(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                AuthorityCode,
                CommandText,
                Params);
        }
        public DataSet DataRequest(string AuthorityCode,
            string TableName,
            string[] SelectFields,
            string OrderbyFields)
        {
            return ServerImpl.DataRequest(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                AuthorityCode,
                TableName,
                SelectFields,
                OrderbyFields);
        }
        public DataSet DataRequest(string AuthorityCode,
            string TableName,
            string[] SelectFields,
            string[] KeyFields,
            object[] KeyValues,
            string OrderbyFields)
        {
            return ServerImpl.DataRequest(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                AuthorityCode,
                TableName,
                SelectFields,
                KeyFields,
                KeyValues,
                OrderbyFields);
        }
        public DataTable GetData(string AuthorityCode,
            string CommandText)
        {
            return ServerImpl.GetData(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                AuthorityCode,
                CommandText);
        }
        public DataTable GetData(string AuthorityCode,
            string CommandText,
            object[] Params)
        {
            return ServerImpl.GetData(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                AuthorityCode,
                CommandText,
                Params);
        }
        public DataTable GetData(string AuthorityCode,
            string TableName,
            string[] SelectFields,
            string OrderbyFields)
        {
            return ServerImpl.GetData(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                AuthorityCode,
                TableName,
                SelectFields,
                OrderbyFields);
        }
        public DataTable GetData(string AuthorityCode,
            string TableName,
            string[] SelectFields,
            string[] KeyFields,
            object[] KeyValues,
            string OrderbyFields)
        {
            return ServerImpl.GetData(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                AuthorityCode,
                TableName,
                SelectFields,
                KeyFields,
                KeyValues,
                OrderbyFields);
        }
        /// <summary>
        /// CheckUser and the Check/Login/ChangePassword methods below pass only the connection and
        /// their own arguments, never Parent.UserInfo, so they can run before a user has been
        /// stored on Parent.
        /// </summary>
        public UserLogin.DataType CheckUser(string UserCode)
        {
            return ServerImpl.CheckUser(Connection, UserCode);
        }
        public UserLogin.DataType CheckPassword(string UserCode, string Password)
        {
            return ServerImpl.CheckPassword(Connection, UserCode, Password);
        }
        public UserLogin.DataType CheckAuthority(string UserCode, string AuthorityCode)
        {
            return ServerImpl.CheckAuthority(Connection, UserCode, AuthorityCode);
        }
        public UserLogin.DataType CheckWriteAuthority(string UserCode, string AuthorityCode)
        {
            return ServerImpl.CheckWriteAuthority(Connection, UserCode, AuthorityCode);
        }
        public UserLogin.DataType CheckVersion(string VersionCode, int VersionNumber)
        {
            return ServerImpl.CheckVersion(Connection, VersionCode, VersionNumber);
        }
        /// <summary>
        /// Takes the user code, password, version code and version number together and returns
        /// whatever result code ServerImpl.Login produces.
        /// </summary>
        public UserLogin.DataType Login(string UserCode, string Password, string VersionCode, int VersionNumber)
        {
            return ServerImpl.Login(Connection, UserCode, Password, VersionCode, VersionNumber);
        }
        public UserLogin.DataType ChangePassword(string UserCode, string OldPassword, string NewPassword)
        {
            return ServerImpl.ChangePassword(Connection, UserCode, OldPassword, NewPassword);
        }
        /// <summary>
        /// Collects the user's fields through out parameters and builds a UserInfo from them. Code
        /// is copied from the UserCode argument rather than read back from the database. The
        /// integer flag is cast straight to OperatorFlag.DataType, which accepts any int value,
        /// including ones that match no named member.
        /// </summary>
        public UserInfo GetUserInfo(string UserCode)
        {
            int id;
            string name;
            int orgId;
            string orgCode;
            string orgName;
            int flag;
            ServerImpl.GetUserInfo(Connection, UserCode, out id, out name, out orgId, out orgCode, out orgName, out flag);
            UserInfo userInfo = new UserInfo();
            userInfo.ID = id;
            userInfo.Code = UserCode;
            userInfo.Name = name;
            userInfo.OrgID = orgId;
            userInfo.OrgCode = orgCode;
            userInfo.OrgName = orgName;
            userInfo.Flag = (OperatorFlag.DataType)flag;
            return userInfo;
        }
        /// <summary>
        /// Read from the parent's configuration without touching the database or the connection.
        /// </summary>
        public LicenceInfo GetLicenceInfo()
        {
            return this.Parent.ConfigParams.LicenceInfo;
        }
        /// <summary>
        /// GetMaxID, GetMivetorNextValue and GetTableNewID all return an int computed by ServerImpl
        /// under the parent's credentials.
        /// </summary>
        public int GetMaxID(string TableName, string IDField)
        {
            return ServerImpl.GetMaxID(Connection, this.Parent.UserInfo.Code, this.Parent.UserInfo.Password, TableName, IDField);
        }
        public int GetMivetorNextValue(string MivetorName)
        {
            return ServerImpl.GetMivetorNextValue(Connection, this.Parent.UserInfo.Code, this.Parent.UserInfo.Password, MivetorName);
        }
        public int GetTableNewID(string TableName, string IDField)
        {
            return ServerImpl.GetTableNewID(Connection, this.Parent.UserInfo.Code, this.Parent.UserInfo.Password, TableName, IDField);
        }
        /// <summary>
        /// This overload takes parallel key arrays. The next one takes a single key field and
        /// value.
        /// </summary>
        public object GetFieldValue(string TableName,
            string SelectField,
            string[] KeyFields,
            object[] KeyValues)
        {
            return ServerImpl.GetFieldValue(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName,
                SelectField,
                KeyFields,
                KeyValues);
        }
        public object GetFieldValue(string TableName,
            string SelectField,
            string KeyField,
            object KeyValue)
        {
            return ServerImpl.GetFieldValue(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName,
                SelectField,
                KeyField,
                KeyValue);
        }
        /// <summary>
        /// These two overloads send command text, with or without Params, instead of a table and
        /// key.
        /// </summary>
        public object GetFieldValue(string CommandText)
        {
            return ServerImpl.GetFieldValue(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText);
        }
        public object GetFieldValue(string CommandText,
            object[] Params)
        {
            return ServerImpl.GetFieldValue(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText,
                Params);
        }
        /// <summary>
        /// The result is typed as object, and ServerImpl decides its shape. Like GetFieldValue,
        /// this method comes in key-array, single-key, command-text and command-with-params
        /// overloads.
        /// </summary>
        public object GetFieldValues(string TableName,
            string[] SelectFields,
            string[] KeyFields,
            object[] KeyValues)
        {
            return ServerImpl.GetFieldValues(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName, SelectFields, KeyFields, KeyValues);
        }
        public object GetFieldValues(string TableName,
            string[] SelectFields,
            string KeyField,
            object KeyValue)
        {
            return ServerImpl.GetFieldValues(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName, SelectFields, KeyField, KeyValue);
        }
        public object GetFieldValues(string CommandText)
        {
            return ServerImpl.GetFieldValues(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText);
        }
        public object GetFieldValues(string CommandText,
            object[] Params)
        {
            return ServerImpl.GetFieldValues(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText,
                Params);
        }
        /// <summary>
        /// Counts rows in TableName that match the key arrays. The two overloads below count by
        /// command text instead.
        /// </summary>
        public int GetRecordCount(string TableName, string[] KeyFields, object[] KeyValues)
        {
            return ServerImpl.GetRecordCount(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName,
                KeyFields,
                KeyValues);
        }
        public int GetRecordCount(string CommandText)
        {
            return ServerImpl.GetRecordCount(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText);
        }
        public int GetRecordCount(string CommandText, object[] Params)
        {
            return ServerImpl.GetRecordCount(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText,
                Params);
        }
        /// <summary>
        /// RecordExists comes in command-text, command-with-params and table-with-keys overloads,
        /// and each returns the bool from ServerImpl.
        /// </summary>
        public bool RecordExists(string CommandText)
        {
            return ServerImpl.RecordExists(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText);
        }
        public bool RecordExists(string CommandText, object[] Params)
        {
            return ServerImpl.RecordExists(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                CommandText,
                Params);
        }
        public bool RecordExists(string TableName, string[] KeyFields, object[] KeyValues)
        {
            return ServerImpl.RecordExists(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName,
                KeyFields,
                KeyValues);
        }
        /// <summary>
        /// ReportTables is passed through unchanged. The overload below also narrows the lookup by
        /// a Schema name.
        /// </summary>
        public object GetTableNames(bool ReportTables)
        {
            return ServerImpl.GetTableNames(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                ReportTables);
        }
        public object GetTableNames(string Schema, bool ReportTables)
        {
            return ServerImpl.GetTableNames(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                Schema,
                ReportTables);
        }
        /// <summary>
        /// Returns the column names for TableName as an untyped object built by ServerImpl.
        /// </summary>
        public object GetFieldNames(string TableName)
        {
            return ServerImpl.GetFieldNames(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password,
                TableName);
        }

        /// <summary>
        /// Returns null without touching the connection, so callers have to handle a null list.
        /// </summary>
        public object GetDownloadFileList(string ProgramName)
        {
            return null;
        }
        /// <summary>
        /// Returns null without touching the connection, whatever the arguments.
        /// </summary>
        public object DownloadFile(string ProgramName, string FileName)
        {
            return null;
        }

        /// <summary>
        /// Sender is ignored. The credentials used are the UserCode and Password arguments, not
        /// Parent.UserInfo, and the call goes to DatabaseServer.WebMethodEvents rather than
        /// ServerImpl.
        /// </summary>
        public object Execute(object Sender,
            string MethodName,
            string UserCode,
            string Password,
            string AuthorityCode,
            object[] InputParams)
        {
            return DatabaseServer.WebMethodEvents.Execute(Connection,
                MethodName,
                UserCode,
                Password,
                AuthorityCode,
                InputParams);
        }

        /// <summary>
        /// Sets the IDF switch under the parent's credentials and returns ServerImpl's result as an
        /// untyped object. GetIDFSwitch below reads it back as a bool.
        /// </summary>
        public object SetIDFSwitch(bool Value)
        {
            return ServerImpl.SetIDFSwitch(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password, Value);
        }
        public bool GetIDFSwitch()
        {
            return ServerImpl.GetIDFSwitch(Connection,
                this.Parent.UserInfo.Code,
                this.Parent.UserInfo.Password);
        }
    }
}
