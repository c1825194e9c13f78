namespace Synelix.Database
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="WebGamesSoap", Namespace="Game.WebServer")]
    [XmlInclude(typeof(object[]))]
    [XmlInclude(typeof(DataTable))]
    [XmlInclude(typeof(DBNull))]
    public class WebClient : SoapHttpClientProtocol {

        public WebClient() {
        }
        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            System.Net.HttpWebRequest httpRequest = (System.Net.HttpWebRequest)base.GetWebRequest(uri);
            httpRequest.KeepAlive = false;
            return httpRequest;
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                try
                {
                    base.Url = value;
                }
                catch
                {
                    throw new Exception(string.Format("无效的URL地址[{0}]", value));
                }
            }
        }

        [SoapDocumentMethodAttribute("Game.WebServer/Connect", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool Connect() {
            object[] results = this.Invoke("Connect", new object[0]);
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetConnectionTimeout", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int GetConnectionTimeout() {
            object[] results = this.Invoke("GetConnectionTimeout", new object[0]);
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetDatabaseName", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetDatabaseName() {
            object[] results = this.Invoke("GetDatabaseName", new object[0]);
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetDataSourceName", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetDataSourceName() {
            object[] results = this.Invoke("GetDataSourceName", new object[0]);
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetProvider", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetProvider() {
            object[] results = this.Invoke("GetProvider", new object[0]);
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetServerVersion", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public string GetServerVersion() {
            object[] results = this.Invoke("GetServerVersion", new object[0]);
            return ((string)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/DataRequest_1", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet DataRequest_1(string UserCode, string Password, string CommandText) {
            object[] results = this.Invoke("DataRequest_1", new object[] {
                        UserCode,
                        Password,
                        CommandText});
            return ((DataSet)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/DataRequest_2", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet DataRequest_2(string UserCode, string Password, string CommandText, object[] Params) {
            object[] results = this.Invoke("DataRequest_2", new object[] {
                        UserCode,
                        Password,
                        CommandText,
                        Params});
            return ((DataSet)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/DataRequest_3", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet DataRequest_3(string UserCode, string Password, string TableName, string[] SelectFields, string OrderbyFields) {
            object[] results = this.Invoke("DataRequest_3", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        SelectFields,
                        OrderbyFields});
            return ((DataSet)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/DataRequest_4", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet DataRequest_4(string UserCode, string Password, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields) {
            object[] results = this.Invoke("DataRequest_4", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        SelectFields,
                        KeyFields,
                        KeyValues,
                        OrderbyFields});
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetData_1", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetData_1(string UserCode, string Password, string CommandText) {
            object[] results = this.Invoke("GetData_1", new object[] {
                        UserCode,
                        Password,
                        CommandText});
            return ((DataTable)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetData_2", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetData_2(string UserCode, string Password, string CommandText, object[] Params) {
            object[] results = this.Invoke("GetData_2", new object[] {
                        UserCode,
                        Password,
                        CommandText,
                        Params});
            return ((DataTable)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetData_3", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetData_3(string UserCode, string Password, string TableName, string[] SelectFields, string OrderbyFields) {
            object[] results = this.Invoke("GetData_3", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        SelectFields,
                        OrderbyFields});
            return ((DataTable)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetData_4", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetData_4(string UserCode, string Password, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields) {
            object[] results = this.Invoke("GetData_4", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        SelectFields,
                        KeyFields,
                        KeyValues,
                        OrderbyFields});
            return ((DataTable)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/DataRequest_5", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet DataRequest_5(string UserCode, string Password, string AuthorityCode, string CommandText) {
            object[] results = this.Invoke("DataRequest_5", new object[] {
                        UserCode,
                        Password,
                        AuthorityCode,
                        CommandText});
            return ((DataSet)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/DataRequest_6", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet DataRequest_6(string UserCode, string Password, string AuthorityCode, string CommandText, object[] Params) {
            object[] results = this.Invoke("DataRequest_6", new object[] {
                        UserCode,
                        Password,
                        AuthorityCode,
                        CommandText,
                        Params});
            return ((DataSet)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/DataRequest_7", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet DataRequest_7(string UserCode, string Password, string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields) {
            object[] results = this.Invoke("DataRequest_7", new object[] {
                        UserCode,
                        Password,
                        AuthorityCode,
                        TableName,
                        SelectFields,
                        OrderbyFields});
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/DataRequest_8", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataSet DataRequest_8(string UserCode, string Password, string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields) {
            object[] results = this.Invoke("DataRequest_8", new object[] {
                        UserCode,
                        Password,
                        AuthorityCode,
                        TableName,
                        SelectFields,
                        KeyFields,
                        KeyValues,
                        OrderbyFields});
            return ((DataSet)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetData_5", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetData_5(string UserCode, string Password, string AuthorityCode, string CommandText) {
            object[] results = this.Invoke("GetData_5", new object[] {
                        UserCode,
                        Password,
                        AuthorityCode,
                        CommandText});
            return ((DataTable)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetData_6", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetData_6(string UserCode, string Password, string AuthorityCode, string CommandText, object[] Params) {
            object[] results = this.Invoke("GetData_6", new object[] {
                        UserCode,
                        Password,
                        AuthorityCode,
                        CommandText,
                        Params});
            return ((DataTable)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetData_7", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetData_7(string UserCode, string Password, string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields) {
            object[] results = this.Invoke("GetData_7", new object[] {
                        UserCode,
                        Password,
                        AuthorityCode,
                        TableName,
                        SelectFields,
                        OrderbyFields});
            return ((DataTable)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetData_8", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DataTable GetData_8(string UserCode, string Password, string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields) {
            object[] results = this.Invoke("GetData_8", new object[] {
                        UserCode,
                        Password,
                        AuthorityCode,
                        TableName,
                        SelectFields,
                        KeyFields,
                        KeyValues,
                        OrderbyFields});
            return ((DataTable)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/CheckUser", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CheckUser(string UserCode) {
            object[] results = this.Invoke("CheckUser", new object[] {
                        UserCode});
            return ((int)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/CheckPassword", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CheckPassword(string UserCode, string Password) {
            object[] results = this.Invoke("CheckPassword", new object[] {
                        UserCode,
                        Password});
            return ((int)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/CheckAuthority", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CheckAuthority(string UserCode, string AuthorityCode) {
            object[] results = this.Invoke("CheckAuthority", new object[] {
                        UserCode,
                        AuthorityCode});
            return ((int)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/CheckWriteAuthority", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CheckWriteAuthority(string UserCode, string AuthorityCode) {
            object[] results = this.Invoke("CheckWriteAuthority", new object[] {
                        UserCode,
                        AuthorityCode});
            return ((int)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/CheckVersion", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int CheckVersion(string UserCode, string Password, string VersionCode, int VersionNumber) {
            object[] results = this.Invoke("CheckVersion", new object[] {
                        UserCode,
                        Password,
                        VersionCode,
                        VersionNumber});
            return ((int)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/Login", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int Login(string UserCode, string Password, string VersionCode, int VersionNumber) {
            object[] results = this.Invoke("Login", new object[] {
                        UserCode,
                        Password,
                        VersionCode,
                        VersionNumber});
            return ((int)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/ChangePassword", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int ChangePassword(string UserCode, string OldPassword, string NewPassword) {
            object[] results = this.Invoke("ChangePassword", new object[] {
                        UserCode,
                        OldPassword,
                        NewPassword});
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetUserInfo", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetUserInfo(string UserCode, out int UserID, out string UserName, out int OrgID, out string OrgCode, out string OrgName, out int PasswordFlag) {
            object[] results = this.Invoke("GetUserInfo", new object[] {
                        UserCode});
            UserID = ((int)(results[1]));
            UserName = ((string)(results[2]));
            OrgID = ((int)(results[3]));
            OrgCode = ((string)(results[4]));
            OrgName = ((string)(results[5]));
            PasswordFlag = ((int)(results[6]));
            return ((object)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/GetLicenceInfo", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetLicenceInfo(out string LicenceID, out string LicenceUserCode, out string LicenceUserName, out int LicenceDataType) {
            object[] results = this.Invoke("GetLicenceInfo", new object[0]);
            LicenceID = ((string)(results[1]));
            LicenceUserCode = ((string)(results[2]));
            LicenceUserName = ((string)(results[3]));
            LicenceDataType = ((int)(results[4]));
            return ((object)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/GetMaxID", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int GetMaxID(string UserCode, string Password, string TableName, string IDField) {
            object[] results = this.Invoke("GetMaxID", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        IDField});
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetMivetorNextValue", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int GetMivetorNextValue(string UserCode, string Password, string MivetorName) {
            object[] results = this.Invoke("GetMivetorNextValue", new object[] {
                        UserCode,
                        Password,
                        MivetorName});
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetTableNewID", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int GetTableNewID(string UserCode, string Password, string TableName, string IDField) {
            object[] results = this.Invoke("GetTableNewID", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        IDField});
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldValue_1", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldValue_1(string UserCode, string Password, string TableName, string SelectField, string[] KeyFields, object[] KeyValues) {
            object[] results = this.Invoke("GetFieldValue_1", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        SelectField,
                        KeyFields,
                        KeyValues});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldValue_2", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldValue_2(string UserCode, string Password, string TableName, string SelectField, string KeyField, object KeyValue) {
            object[] results = this.Invoke("GetFieldValue_2", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        SelectField,
                        KeyField,
                        KeyValue});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldValue_3", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldValue_3(string UserCode, string Password, string CommandText) {
            object[] results = this.Invoke("GetFieldValue_3", new object[] {
                        UserCode,
                        Password,
                        CommandText});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldValue_4", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldValue_4(string UserCode, string Password, string CommandText, object[] Params) {
            object[] results = this.Invoke("GetFieldValue_4", new object[] {
                        UserCode,
                        Password,
                        CommandText,
                        Params});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldValues_1", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldValues_1(string UserCode, string Password, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues) {
            object[] results = this.Invoke("GetFieldValues_1", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        SelectFields,
                        KeyFields,
                        KeyValues});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldValues_2", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldValues_2(string UserCode, string Password, string TableName, string[] SelectFields, string KeyField, object KeyValue) {
            object[] results = this.Invoke("GetFieldValues_2", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        SelectFields,
                        KeyField,
                        KeyValue});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldValues_3", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldValues_3(string UserCode, string Password, string CommandText) {
            object[] results = this.Invoke("GetFieldValues_3", new object[] {
                        UserCode,
                        Password,
                        CommandText});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldValues_4", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldValues_4(string UserCode, string Password, string CommandText, object[] Params) {
            object[] results = this.Invoke("GetFieldValues_4", new object[] {
                        UserCode,
                        Password,
                        CommandText,
                        Params});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetRecordCount_1", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int GetRecordCount_1(string UserCode, string Password, string TableName, string[] KeyFields, object[] KeyValues) {
            object[] results = this.Invoke("GetRecordCount_1", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        KeyFields,
                        KeyValues});
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetRecordCount_2", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int GetRecordCount_2(string UserCode, string Password, string CommandText) {
            object[] results = this.Invoke("GetRecordCount_2", new object[] {
                        UserCode,
                        Password,
                        CommandText});
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetRecordCount_3", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public int GetRecordCount_3(string UserCode, string Password, string CommandText, object[] Params) {
            object[] results = this.Invoke("GetRecordCount_3", new object[] {
                        UserCode,
                        Password,
                        CommandText,
                        Params});
            return ((int)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/RecordExists_1", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool RecordExists_1(string UserCode, string Password, string CommandText) {
            object[] results = this.Invoke("RecordExists_1", new object[] {
                        UserCode,
                        Password,
                        CommandText});
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/RecordExists_2", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool RecordExists_2(string UserCode, string Password, string CommandText, object[] Params) {
            object[] results = this.Invoke("RecordExists_2", new object[] {
                        UserCode,
                        Password,
                        CommandText,
                        Params});
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/RecordExists_3", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool RecordExists_3(string UserCode, string Password, string TableName, string[] KeyFields, object[] KeyValues) {
            object[] results = this.Invoke("RecordExists_3", new object[] {
                        UserCode,
                        Password,
                        TableName,
                        KeyFields,
                        KeyValues});
            return ((bool)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetTableNames_1", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetTableNames_1(string UserCode, string Password, bool ReportTables) {
            object[] results = this.Invoke("GetTableNames_1", new object[] {
                        UserCode,
                        Password,
                        ReportTables});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetTableNames_2", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetTableNames_2(string UserCode, string Password, string Schema, bool ReportTables) {
            object[] results = this.Invoke("GetTableNames_2", new object[] {
                        UserCode,
                        Password,
                        Schema,
                        ReportTables});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/GetFieldNames", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetFieldNames(string UserCode, string Password, string TableName) {
            object[] results = this.Invoke("GetFieldNames", new object[] {
                        UserCode,
                        Password,
                        TableName});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/Execute", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object Execute(string MethodName, string UserCode, string Password, string AuthorityCode, object[] InputParams) {
            object[] results = this.Invoke("Execute", new object[] {
                        MethodName,
                        UserCode,
                        Password,
                        AuthorityCode,
                        InputParams});
            return ((object)(results[0]));
        }

        [SoapDocumentMethodAttribute("Game.WebServer/ExecuteComamnd", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object ExecuteComamnd(string UserCode, string Password, string ComamndText, object[] Params) {
            object[] results = this.Invoke("ExecuteComamnd", new object[] {
                        UserCode,
                        Password,
                        ComamndText,
                        Params});
            return ((object)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/GetDownloadFileList", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object GetDownloadFileList(string ProgramName) {
            object[] results = this.Invoke("GetDownloadFileList", new object[] {
                        ProgramName});
            return ((object)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/DownloadFile", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object DownloadFile(string ProgramName, string FileName) {
            object[] results = this.Invoke("DownloadFile", new object[] {
                        ProgramName,
                        FileName});
            return ((object)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/SetIDFSwitch", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public object SetIDFSwitch(string UserCode, string Password, bool Value) {
            object[] results = this.Invoke("SetIDFSwitch", new object[] {
                        UserCode,
                        Password,
                        Value});
            return ((object)(results[0]));
        }
        
        [SoapDocumentMethodAttribute("Game.WebServer/GetIDFSwitch", RequestNamespace="Game.WebServer", ResponseNamespace="Game.WebServer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool GetIDFSwitch(string UserCode, string Password) {
            object[] results = this.Invoke("GetIDFSwitch", new object[] {
                        UserCode,
                        Password});
            return ((bool)(results[0]));
        }
    }
}
