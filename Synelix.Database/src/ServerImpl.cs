/*
 * Exposes the server's database operations as static wrappers that first gate the caller and then
 * pass the work to DatabaseUtils. Most public methods come in pairs, one for OleDbConnection and
 * one for WDOleDbConnection, with matching bodies. A typical call runs an InnerCheckUser variant,
 * whose checks depend on the process-wide GlobalDatabase.LocalParams flags, and then the
 * DatabaseUtils call. Any exception from either step is written to DatabaseServer.ServerLog and
 * rethrown. Register must run first so the middleware can reach ExecuteCommand by name, and the
 * switch methods share the static DatabaseServer.IDFActive value.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Synelix.Database
{
    /// <summary>
    /// DatabaseServer.WebMethodEvents.RegisterMethod 注册的本地接口
    /// </summary>
    public static class ServerImpl
    {
        /// <summary>
        /// Name under which Register publishes ExecuteCommand, and also the label ExecuteCommand
        /// writes to the server log when it fails. Changing the string changes the name that
        /// middleware callers must use to reach the method.
        /// </summary>
        public const string ExecuteCommand_MethodName = "ExecuteCommand";

        /// <summary>
        /// 进程入口处调用，注册相关函数，中间件会调用这些函数
        /// </summary>
        public static void Register()
        {
            // Wraps ExecuteCommand in a WebMethodExecuteEventHandler, so ExecuteCommand's
            // parameter list and object return type must stay compatible with that delegate or
            // this line stops compiling. Calling Register a second time passes the same name to
            // RegisterMethod again; how a repeated name is treated is decided by RegisterMethod,
            // not here.
            DatabaseServer.WebMethodEvents.RegisterMethod(
                ExecuteCommand_MethodName, 
                new WebMethodExecuteEventHandler(ExecuteCommand));
        }

        #region 内部调用函数
        /// <summary>
        /// 内部函数-检验操作员代码和密码是否有权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">密码</param>
        public static void InnerCheckUser(OleDbConnection Connection, string UserCode, string Password)
        {
            // Holds the result of whichever check ran most recently; it is read only right after
            // each assignment, so it carries no state between the steps.
            UserLogin.DataType AResult;

            // The checks run in a fixed order, user first and then password, and the first non-OK
            // result throws, so the password step never runs for a rejected user code. With
            // VerifyUser off, this step is skipped and makes no database call.
            if (GlobalDatabase.LocalParams.VerifyUser) {
                // This OleDbConnection overload validates the code through
                // DatabaseUtils.CheckOperator, whereas the WDOleDbConnection overload uses
                // DatabaseUtils.CheckUser for the same step.
                AResult = DatabaseUtils.CheckOperator(Connection, UserCode);
                // Failure is reported only as a plain Exception whose message is the localized
                // text from UserLogin.ToLocal. Callers that need the DataType value itself must
                // use the public CheckUser and CheckPassword methods, which return it instead of
                // throwing.
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            // This step does not depend on VerifyUser: with VerifyUser off and VerifyPassword on,
            // the password is still checked against UserCode even though the code was never
            // validated.
            if (GlobalDatabase.LocalParams.VerifyPassword) {
                AResult = DatabaseUtils.CheckPassword(Connection, UserCode, Password);
                // When both flags are off the method returns without touching Connection at all,
                // and every wrapper that relies on it goes straight on to its DatabaseUtils call.
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }
        }

        /// <summary>
        /// 内部函数-检验操作员代码和密码是否有权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">密码</param>
        public static void InnerCheckUser(WDOleDbConnection Connection, string UserCode, string Password)
        {
            UserLogin.DataType AResult;

            // Same user-then-password order as the OleDbConnection overload; only the
            // DatabaseUtils entry point chosen for each step depends on the connection type.
            if (GlobalDatabase.LocalParams.VerifyUser) {
                // Uses DatabaseUtils.CheckUser for the user step here, not CheckOperator as the
                // OleDbConnection overload does.
                AResult = DatabaseUtils.CheckUser(Connection, UserCode);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            if (GlobalDatabase.LocalParams.VerifyPassword) {
                AResult = DatabaseUtils.CheckPassword(Connection, UserCode, Password);
                // A non-OK password result throws with the localized text, which the calling
                // wrapper writes to the server log and rethrows.
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }
        }

        /// <summary>
        /// 内部函数-检验操作员代码和密码是否有权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">密码</param>
        /// <param name="AuthorityCode">用户权限代码</param>
        public static void InnerCheckUser(OleDbConnection Connection, string UserCode, string Password, string AuthorityCode)
        {
            // Adds a third gate to the two-step check: AuthorityCode is tested only after the user
            // and password steps have passed or been switched off.
            UserLogin.DataType AResult;

            // The user and password steps here are identical to those in the three-argument
            // OleDbConnection overload, including the use of CheckOperator.
            if (GlobalDatabase.LocalParams.VerifyUser) {
                AResult = DatabaseUtils.CheckOperator(Connection, UserCode);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            if (GlobalDatabase.LocalParams.VerifyPassword) {
                AResult = DatabaseUtils.CheckPassword(Connection, UserCode, Password);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            // The permission step runs only when VerifyAuthority is on. AuthorityCode is passed to
            // DatabaseUtils.CheckAuthority as given, so a null or empty code is judged there, not
            // here.
            if (GlobalDatabase.LocalParams.VerifyAuthority) {
                AResult = DatabaseUtils.CheckAuthority(Connection, UserCode, AuthorityCode);
                if (AResult != UserLogin.DataType.OK) {
                    // The AuthorityInfo lookup happens only on the failure path, to put a readable
                    // authority name into the message; it makes one more use of Connection just
                    // before the throw.
                    AuthorityInfo AAuthorityInfo = new AuthorityInfo(Connection, AuthorityCode);
                    // Message layout: with AAuthorityInfo.Name "Sales", AuthorityCode "0101" and
                    // localized text T, the message is 权限[Sales-0101]T. If the AuthorityInfo
                    // constructor itself throws, that exception propagates in place of this one.
                    throw new Exception(string.Format("权限[{0}-{1}]{2}", AAuthorityInfo.Name, AuthorityCode, UserLogin.ToLocal(AResult)));
                }
            }
        }

        /// <summary>
        /// 内部函数-检验操作员代码和密码是否有权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">密码</param>
        /// <param name="AuthorityCode">用户权限代码</param>
        public static void InnerCheckUser(WDOleDbConnection Connection, string UserCode, string Password, string AuthorityCode)
        {
            // WDOleDbConnection form of the three-step gate; it reaches the same DatabaseUtils
            // checks through the overloads for this connection type.
            UserLogin.DataType AResult;

            if (GlobalDatabase.LocalParams.VerifyUser) {
                // The user step goes through DatabaseUtils.CheckUser, matching the other
                // WDOleDbConnection overloads.
                AResult = DatabaseUtils.CheckUser(Connection, UserCode);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            if (GlobalDatabase.LocalParams.VerifyPassword) {
                AResult = DatabaseUtils.CheckPassword(Connection, UserCode, Password);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            // An authority failure builds the same 权限[name-code]text message as the
            // OleDbConnection overload, using an AuthorityInfo constructed on this connection
            // type.
            if (GlobalDatabase.LocalParams.VerifyAuthority) {
                AResult = DatabaseUtils.CheckAuthority(Connection, UserCode, AuthorityCode);
                if (AResult != UserLogin.DataType.OK) {
                    AuthorityInfo AAuthorityInfo = new AuthorityInfo(Connection, AuthorityCode);
                    throw new Exception(string.Format("权限[{0}-{1}]{2}", AAuthorityInfo.Name, AuthorityCode, UserLogin.ToLocal(AResult)));
                }
            }
        }

        /// <summary>
        /// 内部函数-检验操作员代码和密码是否有权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">密码</param>
        /// <param name="AuthorityCode">用户权限代码</param>
        public static void InnerCheckUserWriteAuthority(OleDbConnection Connection, string UserCode, string Password, string AuthorityCode)
        {
            // Identical to the four-argument InnerCheckUser for OleDbConnection except that the
            // last step calls CheckWriteAuthority instead of CheckAuthority.
            UserLogin.DataType AResult;

            if (GlobalDatabase.LocalParams.VerifyUser) {
                AResult = DatabaseUtils.CheckOperator(Connection, UserCode);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            if (GlobalDatabase.LocalParams.VerifyPassword) {
                AResult = DatabaseUtils.CheckPassword(Connection, UserCode, Password);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            if (GlobalDatabase.LocalParams.VerifyAuthority) {
                // Write permission is gated by the same VerifyAuthority flag as the ordinary
                // authority check; there is no separate switch for it, so turning VerifyAuthority
                // off disables both.
                AResult = DatabaseUtils.CheckWriteAuthority(Connection, UserCode, AuthorityCode);
                if (AResult != UserLogin.DataType.OK) {
                    AuthorityInfo AAuthorityInfo = new AuthorityInfo(Connection, AuthorityCode);
                    // Same 权限[name-code]text layout as InnerCheckUser; this OleDbConnection
                    // overload does not include the operator's name in the message.
                    throw new Exception(string.Format("权限[{0}-{1}]{2}", AAuthorityInfo.Name, AuthorityCode, UserLogin.ToLocal(AResult)));
                }
            }
        }

        /// <summary>
        /// 内部函数-检验操作员代码和密码是否有权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">密码</param>
        /// <param name="AuthorityCode">用户权限代码</param>
        public static void InnerCheckUserWriteAuthority(WDOleDbConnection Connection, string UserCode, string Password, string AuthorityCode)
        {
            // WDOleDbConnection form of the write-permission gate; the user and password steps
            // match the other WDOleDbConnection overloads.
            UserLogin.DataType AResult;

            if (GlobalDatabase.LocalParams.VerifyUser) {
                // The user step goes through DatabaseUtils.CheckUser because this is the
                // WDOleDbConnection overload.
                AResult = DatabaseUtils.CheckUser(Connection, UserCode);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            if (GlobalDatabase.LocalParams.VerifyPassword) {
                AResult = DatabaseUtils.CheckPassword(Connection, UserCode, Password);
                if (AResult != UserLogin.DataType.OK) throw new Exception(UserLogin.ToLocal(AResult));
            }

            if (GlobalDatabase.LocalParams.VerifyAuthority) {
                AResult = DatabaseUtils.CheckWriteAuthority(Connection, UserCode, AuthorityCode);
                if (AResult != UserLogin.DataType.OK) {
                    // On failure this overload also loads an OperatorInfo for UserCode, so the
                    // message names both the operator and the authority; both lookups run on
                    // Connection before the throw.
                    OperatorInfo AOperatorInfo = new OperatorInfo(Connection, UserCode);
                    AuthorityInfo AAuthorityInfo = new AuthorityInfo(Connection, AuthorityCode);
                    // Example: operator name "Op1", authority name "Sales", AuthorityCode "0101"
                    // and localized text T give the message 操作员[Op1]权限[Sales-0101]T.
                    throw new Exception(string.Format("操作员[{0}]权限[{1}-{2}]{3}", AOperatorInfo.Name, AAuthorityInfo.Name, AuthorityCode, UserLogin.ToLocal(AResult)));
                }
            }
        }
        #endregion

        /// <summary>
        /// 修改操作员登陆密码
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="OldPassword">操作员原密码</param>
        /// <param name="NewPassword">操作员新密码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType ChangePassword(
            OleDbConnection Connection, string UserCode, string OldPassword, string NewPassword)
        {
            // Unlike the query wrappers, this neither runs InnerCheckUser nor writes to the server
            // log. The DataType from DatabaseUtils.ChangePassword is returned unchanged, and any
            // exception it raises reaches the caller directly.
            return DatabaseUtils.ChangePassword(Connection, UserCode, OldPassword, NewPassword);
        }

        /// <summary>
        /// 修改操作员登陆密码
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="OldPassword">操作员原密码</param>
        /// <param name="NewPassword">操作员新密码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType ChangePassword(
            WDOleDbConnection Connection, string UserCode, string OldPassword, string NewPassword)
        {                                                                       
            // Same pass-through for WDOleDbConnection: no gate and no log entry, with the result
            // and any exception coming straight from DatabaseUtils.ChangePassword.
            return DatabaseUtils.ChangePassword(Connection, UserCode, OldPassword, NewPassword);
        }

        #region Connect & Transaction
        /// <summary>
        /// Reopens the connection from scratch, so anything tied to the current session, such as an
        /// open transaction or reader, ends with the Close. The result is always true; a failure to
        /// open surfaces as an exception, not as false, and nothing here logs it.
        /// </summary>
        public static bool Connect(OleDbConnection Connection)
        {
            // Close on an OleDbConnection that is already closed does nothing, and calling it
            // first keeps Open from throwing InvalidOperationException when the connection is
            // already open.
            Connection.Close();
            Connection.Open();
            return true;
        }

        /// <summary>
        /// Same close-then-open sequence for WDOleDbConnection; true is the only value it can
        /// return, and failures come out as exceptions.
        /// </summary>
        public static bool Connect(WDOleDbConnection Connection)
        {
            Connection.Close();
            Connection.Open();
            return true;
        }

        /// <summary>
        /// Begins a transaction and commits it at once with no work in between, returning true when
        /// both calls succeed. If CommitTransaction throws, RollbackTransaction runs and false is
        /// returned.
        /// </summary>
        public static bool Transaction(WDOleDbConnection Connection)
        {
            // Kept outside the try, so an exception from BeginTransaction is not turned into a
            // false result but reaches the caller.
            Connection.BeginTransaction();
            try {
                Connection.CommitTransaction();
                return true;
            }
            catch {
                // The commit exception is swallowed here, so its message is neither logged nor
                // returned; an exception thrown by the rollback itself is not caught and
                // propagates.
                Connection.RollbackTransaction();
                return false;
            }
        } 
        #endregion

        #region DataRequest
        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataSet DataRequest(
            OleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // Every DataRequest overload has this shape: gate with InnerCheckUser, then hand the
            // request to DatabaseUtils. Because the gate sits inside the try, a rejected user or
            // password is logged under "DataRequest" just like a query error.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                // CommandText is passed through unchanged; this layer adds nothing to the
                // statement, so what the caller sends is what DatabaseUtils.DataRequest receives.
                return DatabaseUtils.DataRequest(Connection, CommandText);
            }
            catch (Exception E) {
                // The log entry records the method label, the Query operation type, the fixed
                // target "Database" and only E.Message; the stack trace is not written here.
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so callers see the InnerCheckUser or DatabaseUtils error rather than a wrapper.
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataSet DataRequest(
            WDOleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // WDOleDbConnection counterpart of the method above; the static type of Connection
            // selects the WDOleDbConnection variants of both InnerCheckUser and
            // DatabaseUtils.DataRequest.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.DataRequest(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                // Same logging and rethrow as the OleDbConnection overload.
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataSet DataRequest(
            OleDbConnection Connection, string UserCode, string Password, string CommandText, object[] Params)
        {
            // Params is forwarded untouched to DatabaseUtils.DataRequest, which decides how its
            // values bind to CommandText; a null array is passed on as null.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.DataRequest(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataSet DataRequest(
            WDOleDbConnection Connection, string UserCode, string Password, string CommandText, object[] Params)
        {
            // Parameterized query path for WDOleDbConnection, gated the same way before Params
            // reaches DatabaseUtils.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.DataRequest(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataSet DataRequest(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string OrderbyFields)
        {
            // Table form: the statement is built inside DatabaseUtils from TableName, SelectFields
            // and OrderbyFields instead of being supplied by the caller.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.DataRequest(Connection, TableName, SelectFields, OrderbyFields);
            }
            catch (Exception E) {
                // Although a table is named, the log target stays "Database" here, unlike GetMaxID
                // and the table-based GetFieldValue overloads, which log TableName.
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataSet DataRequest(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string OrderbyFields)
        {
            // WDOleDbConnection version of the table form, with the same gate and log target.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.DataRequest(Connection, TableName, SelectFields, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataSet DataRequest(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            // KeyFields and KeyValues are forwarded as parallel arrays; pairing them by index, and
            // what happens if their lengths differ, is left to DatabaseUtils.DataRequest.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.DataRequest(Connection, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataSet DataRequest(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            // WDOleDbConnection version of the keyed table form, with KeyFields and KeyValues
            // passed through as given.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.DataRequest(Connection, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }
        #endregion

        #region 带权限的DataRequest
        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataSet DataRequest(
            OleDbConnection Connection, string UserCode, string Password, string AuthorityCode,
            string CommandText)
        {
            // The authority overloads differ from the plain ones only in calling the four-argument
            // InnerCheckUser, so with VerifyAuthority on a user lacking AuthorityCode is stopped
            // before CommandText runs.
            try {
                // AuthorityCode sits before CommandText; a call with null as the fifth argument
                // matches both this overload and the Params overload, which the compiler rejects
                // as ambiguous, so callers must cast such a null.
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.DataRequest(Connection, CommandText);
            }
            catch (Exception E) {
                // An authority failure carries the 权限[name-code] message built in InnerCheckUser,
                // and that text is what the log entry records.
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataSet DataRequest(
            WDOleDbConnection Connection, string UserCode, string Password, string AuthorityCode,
            string CommandText)
        {
            try {
                // WDOleDbConnection version; the authority step uses the WDOleDbConnection
                // overload of DatabaseUtils.CheckAuthority through InnerCheckUser.
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.DataRequest(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataSet DataRequest(
            OleDbConnection Connection, string UserCode, string Password, string AuthorityCode,
            string CommandText, object[] Params)
        {
            try {
                // Parameterized query behind the authority gate; Params reaches DatabaseUtils only
                // after all three checks pass.
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.DataRequest(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataSet DataRequest(
            WDOleDbConnection Connection, string UserCode, string Password, string AuthorityCode,
            string CommandText, object[] Params)
        {
            try {
                // WDOleDbConnection version of the parameterized query behind the authority gate.
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.DataRequest(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataSet DataRequest(OleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string TableName, string[] SelectFields, 
            string OrderbyFields)
        {
            try {
                // Table form behind the authority gate; AuthorityCode is the fourth argument,
                // ahead of TableName.
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.DataRequest(Connection, TableName, SelectFields, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataSet DataRequest(WDOleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string TableName, string[] SelectFields, 
            string OrderbyFields)
        {
            try {
                // WDOleDbConnection version of the table form behind the authority gate.
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.DataRequest(Connection, TableName, SelectFields, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataSet DataRequest(OleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string TableName, 
            string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            try {
                // Keyed table form behind the authority gate; the key arrays are forwarded only
                // after the authority check passes.
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.DataRequest(Connection, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataSet DataRequest(WDOleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string TableName,
            string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            try {
                // WDOleDbConnection version of the keyed table form behind the authority gate.
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.DataRequest(Connection, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("DataRequest", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }
        #endregion

        #region GetData
        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataTable GetData(
            OleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // GetData mirrors DataRequest step for step but returns a DataTable from
            // DatabaseUtils.GetData instead of a DataSet, and logs under the label "GetData".
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetData(Connection, CommandText);
            }
            catch (Exception E) {
                // Failures here, including a rejected user or password, are logged with the Query
                // operation type and the target "Database".
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataTable GetData(
            WDOleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // WDOleDbConnection version of the plain GetData query.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetData(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataTable GetData(
            OleDbConnection Connection, string UserCode, string Password, string CommandText, object[] Params)
        {
            // Params goes to DatabaseUtils.GetData exactly as received; binding it to CommandText
            // happens there.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetData(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataTable GetData(
            WDOleDbConnection Connection, string UserCode, string Password, string CommandText, object[] Params)
        {
            // WDOleDbConnection version of the parameterized GetData query.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetData(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataTable GetData(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string OrderbyFields)
        {
            // Table form returning a DataTable; the statement is assembled by
            // DatabaseUtils.GetData from TableName, SelectFields and OrderbyFields.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetData(Connection, TableName, SelectFields, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataTable GetData(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string OrderbyFields)
        {
            // WDOleDbConnection version of the table form.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetData(Connection, TableName, SelectFields, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataTable GetData(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            // Keyed table form returning a DataTable, with KeyFields and KeyValues passed through
            // as parallel arrays.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetData(Connection, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataTable GetData(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            // WDOleDbConnection version of the keyed table form.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetData(Connection, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }
        #endregion

        #region 带权限GetData
        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataTable GetData(
            OleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string CommandText)
        {
            // GetData behind the authority gate: the four-argument InnerCheckUser must pass before
            // CommandText runs.
            try {
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.GetData(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataTable GetData(
            WDOleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string CommandText)
        {
            // WDOleDbConnection version of GetData behind the authority gate.
            try {
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.GetData(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataTable GetData(
            OleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string CommandText, object[] Params)
        {
            // Parameterized GetData behind the authority gate.
            try {
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.GetData(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询SQL，返回结果集
        /// </summary>
        public static DataTable GetData(
            WDOleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string CommandText, object[] Params)
        {
            // WDOleDbConnection version of the parameterized GetData behind the authority gate.
            try {
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.GetData(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataTable GetData(OleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields)
        {
            // Table form of GetData behind the authority gate, with AuthorityCode ahead of
            // TableName.
            try {
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.GetData(Connection, TableName, SelectFields, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataTable GetData(WDOleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string TableName, string[] SelectFields, string OrderbyFields)
        {
            // WDOleDbConnection version of the table form behind the authority gate.
            try {
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.GetData(Connection, TableName, SelectFields, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataTable GetData(OleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            // Keyed table form of GetData behind the authority gate.
            try {
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.GetData(Connection, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表的记录的某些字段值并对其排序，返回结果集
        /// </summary>
        public static DataTable GetData(WDOleDbConnection Connection, string UserCode, string Password,
            string AuthorityCode, string TableName,
            string[] SelectFields, string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            // WDOleDbConnection version of the keyed table form behind the authority gate.
            try {
                InnerCheckUser(Connection, UserCode, Password, AuthorityCode);
                return DatabaseUtils.GetData(Connection, TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetData", ServerOperate.OperateType.Query, "Database", E.Message);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// 1)用户在直接输入软件密码登录时 ：
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        /// CheckVersion（检查软件版本是否有效）
        /// 2)用户在第三方认证设置中，选择Windows身份认证时 ：
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        ///</summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckUser(OleDbConnection Connection, string UserCode)
        {
            // Unlike InnerCheckUser, the public checks return the DataType result instead of
            // throwing, so a caller can tell which condition failed. Exceptions raised while
            // checking are logged with the Check type and rethrown.
            try {
                if (GlobalDatabase.LocalParams.VerifyUser) {
                    // With VerifyUser on, the result of DatabaseUtils.CheckOperator is returned as
                    // is, OK or otherwise.
                    return DatabaseUtils.CheckOperator(Connection, UserCode);
                }
                else {
                    // With VerifyUser off, OK is returned without any database access, so any user
                    // code passes this check.
                    return UserLogin.DataType.OK;
                }
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckUser", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 1)用户在直接输入软件密码登录时 ：
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        /// CheckVersion（检查软件版本是否有效）
        /// 2)用户在第三方认证设置中，选择Windows身份认证时 ：
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        ///</summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckUser(WDOleDbConnection Connection, string UserCode)
        {
            // WDOleDbConnection version with the same flag handling and logging as the
            // OleDbConnection overload.
            try {
                if (GlobalDatabase.LocalParams.VerifyUser) {
                    // This overload uses DatabaseUtils.CheckUser rather than CheckOperator.
                    return DatabaseUtils.CheckUser(Connection, UserCode);
                }
                else {
                    return UserLogin.DataType.OK;
                }
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckUser", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 1)用户在直接输入软件密码登录时 ：
        /// 调用CheckUser（判断用户代码是否有效）、 
        /// CheckPassword（判断登录密码是否有效）、 
        /// CheckVersion（检查软件版本是否有效）
        /// 2)用户在第三方认证设置中，选择Windows身份认证时 ： 
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        ///</summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckPassword(OleDbConnection Connection, string UserCode, string Password)
        {
            // Checks the password on its own; it does not first confirm that UserCode exists, so
            // callers wanting both results call CheckUser before it.
            try {
                if (GlobalDatabase.LocalParams.VerifyPassword) {
                    return DatabaseUtils.CheckPassword(Connection, UserCode, Password);
                }
                else {
                    // With VerifyPassword off, any password is accepted and OK is returned without
                    // a database call.
                    return UserLogin.DataType.OK;
                }
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckPassword", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 1)用户在直接输入软件密码登录时 ：
        /// 调用CheckUser（判断用户代码是否有效）、 
        /// CheckPassword（判断登录密码是否有效）、 
        /// CheckVersion（检查软件版本是否有效）
        /// 2)用户在第三方认证设置中，选择Windows身份认证时 ： 
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        ///</summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckPassword(WDOleDbConnection Connection, string UserCode, string Password)
        {
            // WDOleDbConnection version of the password check with the same flag handling.
            try {
                if (GlobalDatabase.LocalParams.VerifyPassword) {
                    return DatabaseUtils.CheckPassword(Connection, UserCode, Password);
                }
                else {
                    // VerifyPassword off yields OK without a lookup, as in the OleDbConnection
                    // overload.
                    return UserLogin.DataType.OK;
                }
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckPassword", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检验操作员代码是否有权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="AuthorityCode">用户权限代码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckAuthority(OleDbConnection Connection, string UserCode, string AuthorityCode)
        {
            // Returns OK without a lookup when VerifyAuthority is off. Unlike InnerCheckUser, it
            // neither checks user and password first nor builds the 权限 message; the raw DataType
            // is returned.
            try {
                if (GlobalDatabase.LocalParams.VerifyAuthority) {
                    return DatabaseUtils.CheckAuthority(Connection, UserCode, AuthorityCode);
                }
                return UserLogin.DataType.OK;
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckAuthority", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检验操作员代码是否有权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="AuthorityCode">用户权限代码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckAuthority(WDOleDbConnection Connection, string UserCode, string AuthorityCode)
        {
            // WDOleDbConnection version of the authority check, gated by the same VerifyAuthority
            // flag.
            try {
                if (GlobalDatabase.LocalParams.VerifyAuthority) {
                    return DatabaseUtils.CheckAuthority(Connection, UserCode, AuthorityCode);
                }
                return UserLogin.DataType.OK;
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckAuthority", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检验操作员代码是否有写权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="AuthorityCode">用户权限代码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckWriteAuthority(OleDbConnection Connection, string UserCode, string AuthorityCode)
        {
            // Write-permission check gated by the same VerifyAuthority flag as CheckAuthority; OK
            // is returned without a lookup when it is off.
            try {
                if (GlobalDatabase.LocalParams.VerifyAuthority) {
                    return DatabaseUtils.CheckWriteAuthority(Connection, UserCode, AuthorityCode);
                }
                return UserLogin.DataType.OK;
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckWriteAuthority", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检验操作员代码是否有写权限
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="AuthorityCode">用户权限代码</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckWriteAuthority(WDOleDbConnection Connection, string UserCode, string AuthorityCode)
        {
            // WDOleDbConnection version of the write-permission check.
            try {
                if (GlobalDatabase.LocalParams.VerifyAuthority) {
                    return DatabaseUtils.CheckWriteAuthority(Connection, UserCode, AuthorityCode);
                }
                return UserLogin.DataType.OK;
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckWriteAuthority", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检验产品代码和产品版本号是否授权
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="VersionCode">产品代码</param>
        /// <param name="VersionNumber">产品版本号</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckVersion(OleDbConnection Connection, string VersionCode, int VersionNumber)
        {
            // The version gate uses its own VerifyVersion flag, which none of the InnerCheckUser
            // variants consult, so the version is checked only when a caller asks for it.
            try {
                if (GlobalDatabase.LocalParams.VerifyVersion) {
                    // VersionNumber is passed as an int to DatabaseUtils.CheckVersion; this layer
                    // applies no range checks to it.
                    return DatabaseUtils.CheckVersion(Connection, VersionCode, VersionNumber);
                }
                return UserLogin.DataType.OK;
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckVersion", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检验产品代码和产品版本号是否授权
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="VersionCode">产品代码</param>
        /// <param name="VersionNumber">产品版本号</param>
        /// <returns>UserLogin.DataType</returns>
        public static UserLogin.DataType CheckVersion(WDOleDbConnection Connection, string VersionCode, int VersionNumber)
        {
            // WDOleDbConnection version of the version check with the same flag handling.
            try {
                if (GlobalDatabase.LocalParams.VerifyVersion) {
                    return DatabaseUtils.CheckVersion(Connection, VersionCode, VersionNumber);
                }
                return UserLogin.DataType.OK;
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("CheckVersion", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 1)用户在直接输入软件密码登录时 ：
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        /// CheckVersion（检查软件版本是否有效）
        /// 2)用户在第三方认证设置中，选择Windows身份认证时 ：
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        /// </summary>
        public static UserLogin.DataType Login(
            WDOleDbConnection Connection, string UserCode, string Password, string VersionCode, int VersionNumber)
        {
            // Login reads none of the LocalParams flags here; whether the Verify switches apply is
            // decided inside DatabaseUtils.Login, whose DataType is returned unchanged.
            try {
                return DatabaseUtils.Login(Connection, UserCode, Password, VersionCode, VersionNumber);
            }
            catch (Exception E) {
                // Login failures are logged with the Check operation type, the same as the
                // individual check methods.
                DatabaseServer.ServerLog.WriteLog("Login", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 1)用户在直接输入软件密码登录时 ：
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        /// CheckVersion（检查软件版本是否有效）
        /// 2)用户在第三方认证设置中，选择Windows身份认证时 ：
        /// 调用CheckUser（判断用户代码是否有效）、
        /// CheckPassword（判断登录密码是否有效）、
        /// </summary>
        public static UserLogin.DataType Login(
            OleDbConnection Connection, string UserCode, string Password, string VersionCode, int VersionNumber)
        {
            // OleDbConnection version of Login, passing the same five values to
            // DatabaseUtils.Login.
            try {
                return DatabaseUtils.Login(Connection, UserCode, Password, VersionCode, VersionNumber);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("Login", ServerOperate.OperateType.Check, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 获取操作员的OperatorID、OperatorName、OrgID、OrgCode、OrgName、PasswordState
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="UserID">操作员ID</param>
        /// <param name="UserName">操作员名称</param>
        /// <param name="OrgID">机构ID</param>
        /// <param name="OrgCode">机构代码</param>
        /// <param name="OrgName">机构名称</param>
        /// <param name="PasswordState">密码状态</param>
        /// <return>object</return>
        public static object GetUserInfo(OleDbConnection Connection, string UserCode, out int UserID,
            out string UserName, out int OrgID, out string OrgCode, out string OrgName, out int PasswordState)
        {
            // No InnerCheckUser gate: only UserCode is needed to read the details. The out values
            // are whatever DatabaseUtils.GetUserInfo assigns; if it throws, the caller should not
            // rely on them.
            try {
                return DatabaseUtils.GetUserInfo(Connection, UserCode, out UserID, out UserName,
                        out OrgID, out OrgCode, out OrgName, out PasswordState);
            }
            catch (Exception E) {
                // Logged with the Get operation type and the fixed target "Database".
                DatabaseServer.ServerLog.WriteLog("GetUserInfo", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 获取操作员的OperatorID、OperatorName、OrgID、OrgCode、OrgName、PasswordState
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="UserID">操作员ID</param>
        /// <param name="UserName">操作员名称</param>
        /// <param name="OrgID">机构ID</param>
        /// <param name="OrgCode">机构代码</param>
        /// <param name="OrgName">机构名称</param>
        /// <param name="PasswordState">密码状态</param>
        /// <return>object</return>
        public static object GetUserInfo(WDOleDbConnection Connection, string UserCode, out int UserID,
            out string UserName, out int OrgID, out string OrgCode, out string OrgName, out int PasswordState)
        {
            // WDOleDbConnection version of the user-details lookup, also without a gate.
            try {
                return DatabaseUtils.GetUserInfo(Connection, UserCode, out UserID, out UserName,
                        out OrgID, out OrgCode, out OrgName, out PasswordState);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetUserInfo", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        #region 名称没有日志的
        /// <summary>
        /// 返回数据库中某张表记录的某字段的最大值
        /// </summary>
        public static int GetMaxID(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string IDField)
        {
            // From here on the log target is the named table or sequence where one is given, so
            // the object involved in a failure appears in the log.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                // The int comes straight from DatabaseUtils.GetMaxID; what it returns for an empty
                // table is decided there.
                return DatabaseUtils.GetMaxID(Connection, TableName, IDField);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetMaxID", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某张表记录的某字段的最大值
        /// </summary>
        public static int GetMaxID(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string IDField)
        {
            // WDOleDbConnection version of GetMaxID with the same gate and TableName log target.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetMaxID(Connection, TableName, IDField);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetMaxID", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某Seq的最大值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <param name="MivetorName">数据库Seq名称</param>
        /// <returns>新ID</returns>
        public static int GetMivetorNextValue(OleDbConnection Connection, string UserCode, string Password,
            string MivetorName)
        {
            // Gated like the queries, then asks DatabaseUtils.GetMivetorNextValue for the value
            // tied to MivetorName.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetMivetorNextValue(Connection, MivetorName);
            }
            catch (Exception E) {
                // Logs MivetorName as the target of the failed operation.
                DatabaseServer.ServerLog.WriteLog("GetMivetorNextValue", ServerOperate.OperateType.Get, MivetorName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中某Seq的最大值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <param name="MivetorName">数据库Seq名称</param>
        /// <returns>新ID</returns>
        public static int GetMivetorNextValue(WDOleDbConnection Connection, string UserCode, string Password,
            string MivetorName)
        {
            // WDOleDbConnection version of GetMivetorNextValue.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetMivetorNextValue(Connection, MivetorName);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetMivetorNextValue", ServerOperate.OperateType.Get, MivetorName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库表格中某些字段序列(主键)的最大值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <param name="TableName">数据库表格名</param>
        /// <param name="IDField">ID字段名</param>
        /// <returns>新ID</returns>
        public static int GetTableNewID(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string IDField)
        {
            // The value comes from DatabaseUtils.GetTableNewID for TableName and IDField; nothing
            // in this layer records or reserves it.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetTableNewID(Connection, TableName, IDField);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetTableNewID", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库表格中某些字段序列(主键)的最大值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <param name="TableName">数据库表格名</param>
        /// <param name="IDField">ID字段名</param>
        /// <returns>新ID</returns>
        public static int GetTableNewID(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string IDField)
        {
            // WDOleDbConnection version of GetTableNewID with TableName as the log target.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetTableNewID(Connection, TableName, IDField);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetTableNewID", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }
        #endregion

        #region GetFieldValue
        /// <summary>
        /// 返回某张表中符合编码条件的记录的某字段值
        /// </summary>
        public static object GetFieldValue(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string SelectField, string[] KeyFields, object[] KeyValues)
        {
            // Returns a single value typed as object, so the caller casts it; what comes back when
            // no row matches is decided by DatabaseUtils.GetFieldValue.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValue(Connection, TableName, SelectField, KeyFields, KeyValues);
            }
            catch (Exception E) {
                // Logged with the Get operation type and TableName as the target.
                DatabaseServer.ServerLog.WriteLog("GetFieldValue", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的某字段值
        /// </summary>
        public static object GetFieldValue(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string SelectField, string[] KeyFields, object[] KeyValues)
        {
            // WDOleDbConnection version of the keyed single-value lookup.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValue(Connection, TableName, SelectField, KeyFields, KeyValues);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValue", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的某字段值
        /// </summary>
        public static object GetFieldValue(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string SelectField, string KeyField, object KeyValue)
        {
            // Single-key form: one KeyField and one KeyValue instead of parallel arrays.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValue(Connection, TableName, SelectField, KeyField, KeyValue);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValue", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的某字段值
        /// </summary>
        public static object GetFieldValue(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string SelectField, string KeyField, object KeyValue)
        {
            // WDOleDbConnection version of the single-key lookup.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValue(Connection, TableName, SelectField, KeyField, KeyValue);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValue", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据SQL语句，返回查询得到的第一行第一列的值
        /// </summary>
        public static object GetFieldValue(OleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // Free-SQL form, logged under the fixed target "Database" because no table name is
            // available.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValue(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValue", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据SQL语句，返回查询得到的第一行第一列的值
        /// </summary>
        public static object GetFieldValue(WDOleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // WDOleDbConnection version of the free-SQL single-value lookup.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValue(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValue", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据SQL语句，返回查询得到的第一行第一列的值
        /// </summary>
        public static object GetFieldValue(OleDbConnection Connection, string UserCode, string Password, string CommandText,
            object[] Params)
        {
            // Free-SQL form with Params forwarded untouched to DatabaseUtils.GetFieldValue.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValue(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValue", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 根据SQL语句，返回查询得到的第一行第一列的值
        /// </summary>
        public static object GetFieldValue(WDOleDbConnection Connection, string UserCode, string Password, string CommandText,
            object[] Params)
        {
            // WDOleDbConnection version of the parameterized single-value lookup.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValue(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValue", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }
        #endregion

        #region GetFieldValues
        /// <summary>
        /// 返回某张表中符合编码条件的记录的若干字段值，以数组的形式返回
        /// </summary>
        public static object GetFieldValues(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues)
        {
            // The return type is object, so callers must cast the result
            // DatabaseUtils.GetFieldValues builds before using it as an array.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValues(Connection, TableName, SelectFields, KeyFields, KeyValues);
            }
            catch (Exception E) {
                // Logged with the Get operation type and TableName as the target.
                DatabaseServer.ServerLog.WriteLog("GetFieldValues", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的若干字段值，以数组的形式返回
        /// </summary>
        public static object GetFieldValues(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string[] KeyFields, object[] KeyValues)
        {
            // WDOleDbConnection version of the keyed multi-value lookup.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValues(Connection, TableName, SelectFields, KeyFields, KeyValues);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValues", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的若干字段值，以数组的形式返回
        /// </summary>
        public static object GetFieldValues(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string KeyField, object KeyValue)
        {
            // Single-key form of GetFieldValues: one KeyField and one KeyValue with several
            // SelectFields.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValues(Connection, TableName, SelectFields, KeyField, KeyValue);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValues", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的若干字段值，以数组的形式返回
        /// </summary>
        public static object GetFieldValues(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] SelectFields, string KeyField, object KeyValue)
        {
            // WDOleDbConnection version of the single-key multi-value lookup.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValues(Connection, TableName, SelectFields, KeyField, KeyValue);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValues", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的若干字段值，以数组的形式返回
        /// </summary>
        public static object GetFieldValues(OleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // Free-SQL form of GetFieldValues, logged under the fixed target "Database".
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValues(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValues", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的若干字段值，以数组的形式返回
        /// </summary>
        public static object GetFieldValues(WDOleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // WDOleDbConnection version of the free-SQL multi-value lookup.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValues(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValues", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的若干字段值，以数组的形式返回
        /// </summary>
        public static object GetFieldValues(OleDbConnection Connection, string UserCode, string Password, 
            string CommandText, object[] Params)
        {
            // Parameterized free-SQL form; Params is forwarded unchanged.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValues(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValues", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回某张表中符合编码条件的记录的若干字段值，以数组的形式返回
        /// </summary>
        public static object GetFieldValues(WDOleDbConnection Connection, string UserCode, string Password,
            string CommandText, object[] Params)
        {
            // WDOleDbConnection version of the parameterized multi-value lookup.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldValues(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetFieldValues", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }
        #endregion

        #region GetRecordCount
        /// <summary>
        /// 返回了某张表中符合编码条件的记录条数
        /// </summary>
        public static int GetRecordCount(OleDbConnection Connection, string UserCode, string Password, 
            string TableName, string[] KeyFields, object[] KeyValues)
        {
            // The count comes back as an int from DatabaseUtils.GetRecordCount; how empty or
            // mismatched key arrays are treated is decided there.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetRecordCount(Connection, TableName, KeyFields, KeyValues);
            }
            catch (Exception E) {
                // Keyed form logs TableName as the target.
                DatabaseServer.ServerLog.WriteLog("GetRecordCount", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回了某张表中符合编码条件的记录条数
        /// </summary>
        public static int GetRecordCount(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] KeyFields, object[] KeyValues)
        {
            // WDOleDbConnection version of the keyed count.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetRecordCount(Connection, TableName, KeyFields, KeyValues);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetRecordCount", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回了某张表中符合编码条件的记录条数
        /// </summary>
        public static int GetRecordCount(OleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // Free-SQL count, logged under the fixed target "Database".
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetRecordCount(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetRecordCount", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回了某张表中符合编码条件的记录条数
        /// </summary>
        public static int GetRecordCount(WDOleDbConnection Connection, string UserCode, string Password, string CommandText)
        {
            // WDOleDbConnection version of the free-SQL count.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetRecordCount(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetRecordCount", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回了某张表中符合编码条件的记录条数
        /// </summary>
        public static int GetRecordCount(OleDbConnection Connection, string UserCode, string Password, string CommandText, 
            object[] Params)
        {
            // Parameterized count; Params is passed through unchanged.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetRecordCount(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetRecordCount", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回了某张表中符合编码条件的记录条数
        /// </summary>
        public static int GetRecordCount(WDOleDbConnection Connection, string UserCode, string Password, 
            string CommandText, object[] Params)
        {
            // WDOleDbConnection version of the parameterized count.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetRecordCount(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetRecordCount", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检查SQL语句是否存在记录
        /// </summary>
        public static bool RecordExists(OleDbConnection Connection, string UserCode, string Password,
            string CommandText)
        {
            // Existence check over a caller-supplied statement; a gate failure surfaces as an
            // exception, never as false.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.RecordExists(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("RecordExists", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检查SQL语句是否存在记录
        /// </summary>
        public static bool RecordExists(WDOleDbConnection Connection, string UserCode, string Password,
            string CommandText)
        {
            // WDOleDbConnection version of the free-SQL existence check.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.RecordExists(Connection, CommandText);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("RecordExists", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检查SQL语句是否存在记录
        /// </summary>
        public static bool RecordExists(OleDbConnection Connection, string UserCode, string Password,
            string CommandText, object[] Params)
        {
            // Parameterized existence check with Params forwarded unchanged.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.RecordExists(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("RecordExists", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检查SQL语句是否存在记录
        /// </summary>
        public static bool RecordExists(WDOleDbConnection Connection, string UserCode, string Password,
            string CommandText, object[] Params)
        {
            // WDOleDbConnection version of the parameterized existence check.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.RecordExists(Connection, CommandText, Params);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("RecordExists", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检查某张表中是否存在符合编码条件的记录
        /// </summary>
        public static bool RecordExists(OleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] KeyFields, object[] KeyValues)
        {
            // Keyed table form; unlike the keyed GetRecordCount, the log target stays "Database"
            // rather than TableName.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.RecordExists(Connection, TableName, KeyFields, KeyValues);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("RecordExists", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 检查某张表中是否存在符合编码条件的记录
        /// </summary>
        public static bool RecordExists(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName, string[] KeyFields, object[] KeyValues)
        {
            // WDOleDbConnection version of the keyed existence check.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.RecordExists(Connection, TableName, KeyFields, KeyValues);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("RecordExists", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }
        #endregion

        #region GetTableNames
        /// <summary>
        /// 返回数据库中表格名称表
        /// </summary>
        public static object GetTableNames(OleDbConnection Connection, string UserCode, string Password, 
            bool ReportTables)
        {
            // ReportTables is forwarded to DatabaseUtils.GetTableNames, which decides which tables
            // are listed; the list comes back as object.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetTableNames(Connection, ReportTables);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetTableNames", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中表格名称表
        /// </summary>
        public static object GetTableNames(WDOleDbConnection Connection, string UserCode, string Password,
            bool ReportTables)
        {
            // WDOleDbConnection version of the table listing.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetTableNames(Connection, ReportTables);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetTableNames", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中表格名称表
        /// </summary>
        public static object GetTableNames(OleDbConnection Connection, string UserCode, string Password,
            string Schema, bool ReportTables)
        {
            // Passes Schema along with ReportTables to DatabaseUtils.GetTableNames; its effect on
            // the listing is decided there.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetTableNames(Connection, Schema, ReportTables);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetTableNames", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库中表格名称表
        /// </summary>
        public static object GetTableNames(WDOleDbConnection Connection, string UserCode, string Password,
            string Schema, bool ReportTables)
        {
            // WDOleDbConnection version of the schema-qualified table listing.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetTableNames(Connection, Schema, ReportTables);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetTableNames", ServerOperate.OperateType.Get, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库表格中字段名称表
        /// </summary>
        public static object GetFieldNames(OleDbConnection Connection, string UserCode, string Password, 
            string TableName)
        {
            // Returns DatabaseUtils.GetFieldNames for TableName as object; a failure log entry
            // uses TableName as its target.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldNames(Connection, TableName);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetTableNames", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }

        /// <summary>
        /// 返回数据库表格中字段名称表
        /// </summary>
        public static object GetFieldNames(WDOleDbConnection Connection, string UserCode, string Password,
            string TableName)
        {
            // WDOleDbConnection version of the field-name listing.
            try {
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseUtils.GetFieldNames(Connection, TableName);
            }
            catch (Exception E) {
                DatabaseServer.ServerLog.WriteLog("GetTableNames", ServerOperate.OperateType.Get, TableName, E.Message);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// 执行SQL语句，返回执行是否成功
        /// </summary>
        public static object ExecuteCommand(
            object Sender, string UserCode, string Password, string CommandText, object[] InputParams)
        {
            // Dispatches on the runtime type of Sender, which arrives as object through the
            // delegate Register installs; only OleDbConnection and WDOleDbConnection are handled.
            try
            {
                // After the is test the cast cannot fail, so each branch runs the gate and the
                // command on the same typed connection.
                if (Sender is OleDbConnection)
                {
                    InnerCheckUser((OleDbConnection)Sender, UserCode, Password);
                    // Nothing from the execution is returned; success is signalled only by the
                    // absence of an exception.
                    DatabaseUtils.ExecuteCommand((OleDbConnection)Sender, CommandText, InputParams);
                }
                else if (Sender is WDOleDbConnection)
                {
                    InnerCheckUser((WDOleDbConnection)Sender, UserCode, Password);
                    // WDOleDbConnection branch, gated and executed the same way through the
                    // overloads for this type.
                    DatabaseUtils.ExecuteCommand((WDOleDbConnection)Sender, CommandText, InputParams);
                }
            }
            catch (Exception E)
            {
                // Unlike the query wrappers, the log target is CommandText itself, so the failing
                // statement appears in the log entry.
                DatabaseServer.ServerLog.WriteLog(ExecuteCommand_MethodName, ServerOperate.OperateType.Execute, CommandText, E.Message);
                throw;
            }
            // Reached on success and also when Sender matches neither type, in which case no check
            // and no command run.
            return null;
        }

        /// <summary>
        /// 版本开关 SetIDFSwitch无日志
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <returns>开关状态</returns>
        public static object SetIDFSwitch(WDOleDbConnection Connection, string UserCode, string Password, bool Value)
        {
            try
            {
                // The gate runs before the write, so a rejected caller leaves
                // DatabaseServer.IDFActive unchanged.
                InnerCheckUser(Connection, UserCode, Password);
                // IDFActive is a static on DatabaseServer, so this write changes the value that
                // every later GetIDFSwitch call in the process sees, on either connection type.
                DatabaseServer.IDFActive = Value;
                // Returns the value read back after the write, boxed as object; passing true
                // yields a boxed true.
                return DatabaseServer.IDFActive;
            }
            catch (Exception E)
            {
                // Logged with the Other operation type and the fixed target "Database".
                DatabaseServer.ServerLog.WriteLog("SetIDFSwitch", ServerOperate.OperateType.Other, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 版本开关 SetIDFSwitch无日志
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <returns>开关状态</returns>
        public static object SetIDFSwitch(OleDbConnection Connection, string UserCode, string Password, bool Value)
        {
            try
            {
                // OleDbConnection version: the same gate, shared write and read-back as the
                // WDOleDbConnection overload.
                InnerCheckUser(Connection, UserCode, Password);
                DatabaseServer.IDFActive = Value;
                return DatabaseServer.IDFActive;
            }
            catch (Exception E)
            {
                DatabaseServer.ServerLog.WriteLog("SetIDFSwitch", ServerOperate.OperateType.Other, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 取值开关 GetIDFSwitch无日志
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <returns>开关状态</returns>
        public static bool GetIDFSwitch(WDOleDbConnection Connection, string UserCode, string Password)
        {
            try 
            {
                // Reads the shared switch once the gate passes; there is no database access beyond
                // what InnerCheckUser performs.
                InnerCheckUser(Connection, UserCode, Password);        
                return DatabaseServer.IDFActive;
            }
            catch (Exception E) 
            {
                DatabaseServer.ServerLog.WriteLog("GetIDFSwitch", ServerOperate.OperateType.Other, "Database", E.Message);
                throw;
            }
        }

        /// <summary>
        /// 取值开关 GetIDFSwitch无日志
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="UserCode">操作员代码</param>
        /// <param name="Password">操作员密码</param>
        /// <returns>开关状态</returns>
        public static bool GetIDFSwitch(OleDbConnection Connection, string UserCode, string Password, bool Value)
        {
            try
            {
                // Same gated read of DatabaseServer.IDFActive as the WDOleDbConnection overload.
                InnerCheckUser(Connection, UserCode, Password);
                return DatabaseServer.IDFActive;
            }
            catch (Exception E)
            {
                DatabaseServer.ServerLog.WriteLog("GetIDFSwitch", ServerOperate.OperateType.Other, "Database", E.Message);
                throw;
            }
        }
    }
}
