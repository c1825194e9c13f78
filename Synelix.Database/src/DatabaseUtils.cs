/*
 * Static helpers that run SQL through OLE DB. Each operation has an OleDbConnection overload: it
 * opens the connection if closed, builds SQL by joining table and field names with positional ?
 * markers, and binds values in that same order. It then fills a DataTable or DataSet or executes
 * the command, disposes its adapter and command, and calls GC.Collect. A twin overload taking
 * WDOleDbConnection passes the same arguments to that connection's method of the same name. The
 * Combin helpers produce the select list, where clause, marker list and set clause that the other
 * methods splice together, so the order of names in KeyFields or Fields fixes the order in which
 * values must be added. New IDs come from a sequence or from MAX + 1, chosen by
 * GlobalDatabase.LocalParams.ProviderType; insert, update and delete can also notify an IDFImpl
 * instance built from DatabaseServer.IDFImplType, and security checks go straight to SecurityIntf.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Synelix.Enterprise;

namespace Synelix.Database
{
    /// <summary>
    ///数据库操作类
    /// </summary>
    public static class DatabaseUtils
    {
        #region combin string

        /// <summary>
        /// 组装Select Fields
        /// </summary>
        public static string CombinSelectSQLCommandText(string[] SelectFields)
        {
            // Joins the names with " , ": {"A","B","C"} gives "A , B , C", a single name comes
            // back unchanged, and an empty array gives an empty string. A null array throws at
            // Length.
            string CommandText = string.Empty;
            for (int i = 0; i < SelectFields.Length; i++)
            {
                // The first name is taken alone so the list never starts with a separator.
                if (i == 0)
                {
                    CommandText = SelectFields[i];
                }
                else
                {
                    CommandText = CommandText + " , " + SelectFields[i];
                }
            }
            return CommandText;
        }

        /// <summary>
        /// 组装Where
        /// </summary>
        public static string CombinWhereSQLCommandText(string[] KeyFields)
        {
            // Starts from the always-true " 1 = 1 " so every key can be appended with " and ".
            // {"A","B"} gives " 1 = 1  and A = ? and B = ?". An empty array leaves " 1 = 1 ",
            // which matches every row. Values must later be added in KeyFields order because OLE
            // DB binds ? markers by position, not by name.
            string CommandText = " 1 = 1 ";
            for (int i = 0; i < KeyFields.Length; i++)
            {
                CommandText = CommandText + " and " + KeyFields[i] + " = ?";
            }
            return CommandText;
        }

        /// <summary>
        /// 组装参数
        /// </summary>
        public static string CombinParamsSQLCommandText(int ParamCount)
        {
            // Builds ParamCount comma-separated markers: 3 gives "? , ? , ?". Zero or a negative
            // count gives an empty string. InsertRecord uses it to supply one marker per field
            // after the ID marker.
            string CommandText = string.Empty;
            for (int i = 0; i < ParamCount; i++)
            {
                if (i == 0)
                {
                    CommandText = "?";
                }
                else
                {
                    CommandText += " , ?";
                }
            }
            return CommandText;
        }

        /// <summary>
        /// 组装Update
        /// </summary>
        public static string CombinUpdateSQLCommandText(string[] Fields)
        {
            // Produces the set clause: {"A","B"} gives "A = ? , B = ?". An empty array gives an
            // empty string, so UpdateRecord needs at least one field to form a set clause.
            string CommandText = string.Empty;
            for (int i = 0; i < Fields.Length; i++)
            {
                if (i == 0)
                {
                    CommandText = Fields[i] + " = ?";
                }
                else
                {
                    CommandText = CommandText + " , " + Fields[i] + " = ?";
                }
            }
            return CommandText;
        }

        # endregion


        /// <summary>
        /// 取数据表结构
        /// </summary>
        /// <param name="Connection">连接</param>
        /// <param name="TableName">表名</param>
        /// <param name="Field">字段名称</param>
        public static DataTable GetTableStructure(OleDbConnection Connection, string TableName, string Field)
        {
            // Only a Closed connection is opened. None of the methods in this class closes it
            // again, so the connection stays open after the call and closing it remains the
            // caller's job. Every OleDbConnection overload below starts with this same check.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // The adapter only carries the select command; Fill opens nothing extra because the
            // connection is already open.
            OleDbDataAdapter a = new OleDbDataAdapter();
            //取表结构
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // The condition 1 = 2 never holds, so Fill returns no rows but still creates the
            // columns named by Field (for example "*" or "A , B") with their .NET types. The
            // result is an empty table that describes the layout.
            a.SelectCommand.CommandText = " select " + Field + " from " + TableName + " where 1 = 2";
            DataTable dtb = new DataTable();
            a.Fill(dtb);
            // The command and adapter are disposed here, but the returned table is left for the
            // caller to own.
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            // Forces a full garbage collection on every call; every query helper in this class
            // ends the same way.
            GC.Collect();
            return dtb;
        }
        
        /// <summary>
        /// .NET类型转换为
        /// DbType
        /// </summary>
        public static DbType DataType2DbType(System.Type ADataType)
        {
            // Maps a .NET type to a DbType by exact Type equality, tested in order. A string maps
            // to AnsiString rather than String. Any type not listed, including bool, byte, Guid
            // and nullable forms such as int?, falls through to DbType.Object.
            if (ADataType == typeof(string))
            {
                return DbType.AnsiString;
            }
            else 
                if (ADataType == typeof(int))
                {
                    return DbType.Int32;
                }
                else 
                    if (ADataType == typeof(Int16))
                    {
                        return DbType.Int16;
                    }
                    else
                        if (ADataType == typeof(Int64))
                        {
                            return DbType.Int64;
                        }
                        else
                            if (ADataType == typeof(DateTime))
                            {
                                return DbType.DateTime;
                            }
                            else
                                if (ADataType == typeof(byte[]) || ADataType == typeof(Byte[]))
                                {
                                    // byte[] and Byte[] are the same type, as are double/Double
                                    // and decimal/Decimal, so each such pair amounts to a single
                                    // test.
                                    return DbType.Binary;
                                }
                                else
                                    if (ADataType == typeof(float))
                                    {
                                        return DbType.Single;
                                    }
                                    else
                                        if (ADataType == typeof(double) || ADataType == typeof(Double))
                                        {
                                            return DbType.Double;
                                        }
                                        else
                                            if (ADataType == typeof(decimal) || ADataType == typeof(Decimal))
                                            {
                                                return DbType.Decimal;
                                            }
                                            else
                                            {
                                                // Fallback for every type not matched above.
                                                return DbType.Object;
                                            }
        }

        #region DataRequest

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataSet DataRequest(OleDbConnection Connection, string CommandText)
        {
            // Runs CommandText exactly as given and fills a new DataSet. The adapter names the
            // first result table "Table", and any further result sets become further tables.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // A new DataSet is created per call, so results from separate calls never share a
            // container.
            DataSet dst = new DataSet();
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            a.SelectCommand.CommandText = CommandText;
            a.Fill(dst);
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            GC.Collect();
            return dst;
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataSet DataRequest(WDOleDbConnection Connection, string CommandText)
        {
            // The WDOleDbConnection overloads in this class do no SQL work of their own. They pass
            // the same arguments to the method of the same name on the connection object, so their
            // behaviour is whatever that class implements.
            return Connection.DataRequest(CommandText);
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataSet DataRequest(OleDbConnection Connection,
            string CommandText, object[] Params)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            DataSet dst = new DataSet();
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            a.SelectCommand.CommandText = CommandText;
            //参数
            a.SelectCommand.Parameters.Clear();
            // Each value becomes a parameter named Param0, Param1 and so on. OLE DB ignores these
            // names and binds by position, so Params[i] fills the i-th ? in CommandText. A null
            // Params throws at Length.
            for (int i = 0; i < Params.Length; i++)
            {
                a.SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }
            
            a.SelectCommand.CommandText = CommandText;
            a.Fill(dst);
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            GC.Collect();
            return dst;
        }
        /// <summary>
        /// 取查询
        /// </summary>
        public static DataSet DataRequest(WDOleDbConnection Connection, string CommandText,
            object[] Params)
        {
            return Connection.DataRequest(CommandText, Params);
        }
        /// <summary>
        /// 取查询
        /// </summary>
        public static DataSet DataRequest(OleDbConnection Connection,
            string TableName, string[] SelectFields, string OrderbyFields)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            DataSet dst = new DataSet();
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Builds text such as " select A , B from   T order by N". " order by " is always
            // appended, so OrderbyFields must hold at least one sort expression.
            a.SelectCommand.CommandText = " select " + CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " order by " + OrderbyFields;
            a.Fill(dst);
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            GC.Collect();
            return dst;
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataSet DataRequest(WDOleDbConnection Connection,
            string TableName, string[] SelectFields, string OrderbyFields)
        {
            return Connection.DataRequest(TableName, SelectFields, OrderbyFields);
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataSet DataRequest(OleDbConnection Connection,
            string TableName, string[] SelectFields,
            string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            DataSet dst = new DataSet();
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // With SelectFields {"A"}, KeyFields {"K1","K2"} and OrderbyFields "A", the text is "
            // select A from   T where   1 = 1  and K1 = ? and K2 = ? order by A".
            a.SelectCommand.CommandText = " select " + CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " where  " + CombinWhereSQLCommandText(KeyFields) +
                " order by " + OrderbyFields;
            //参数
            a.SelectCommand.Parameters.Clear();
            // Values are added in KeyFields order to line up with the ? markers. KeyValues needs
            // at least KeyFields.Length entries; extra entries are ignored. An empty KeyFields
            // adds no parameters and the where clause matches every row.
            for (int i = 0; i < KeyFields.Length; i++)
            {
                // Using the field name as the parameter name is only a label; the position in the
                // collection decides which marker it fills.
                a.SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }
            a.Fill(dst);
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            GC.Collect();
            return dst;
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataSet DataRequest(WDOleDbConnection Connection,
            string TableName, string[] SelectFields,
            string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            return Connection.DataRequest(TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
        }

    #endregion


        #region GetData

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataTable GetData(OleDbConnection Connection, string CommandText)
        {
            // GetData mirrors DataRequest overload for overload but returns a single DataTable
            // instead of a DataSet.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            a.SelectCommand.CommandText = CommandText;
            DataTable dtb = new DataTable();
            // Every table returned by GetData carries the same name, "NewDataTable", whatever
            // query produced it.
            dtb.TableName = "NewDataTable";
            a.Fill(dtb);
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            GC.Collect();
            return dtb;
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataTable GetData(WDOleDbConnection Connection, string CommandText)
        {
            return Connection.GetData(CommandText);
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataTable GetData(OleDbConnection Connection,
            string CommandText, object[] Params)
        {
            // Opens the connection only if closed, as in the other overloads.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            a.SelectCommand.CommandText = CommandText;
            //参数
            a.SelectCommand.Parameters.Clear();
            // Same positional binding as the DataRequest overload: Params[0] fills the first ?,
            // Params[1] the second, and so on.
            for (int i = 0; i < Params.Length; i++)
            {
                a.SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }
            DataTable dtb = new DataTable();
            dtb.TableName = "NewDataTable";
            a.Fill(dtb);
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            GC.Collect();
            return dtb;
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataTable GetData(WDOleDbConnection Connection,
            string CommandText, object[] Params)
        {
            return Connection.GetData(CommandText, Params);
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataTable GetData(OleDbConnection Connection,
            string TableName, string[] SelectFields, string OrderbyFields)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Same select/from/order-by text as the matching DataRequest overload, so
            // OrderbyFields must again be non-empty.
            a.SelectCommand.CommandText = " select " + CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " order by " + OrderbyFields;
            DataTable dtb = new DataTable();
            dtb.TableName = "NewDataTable";
            a.Fill(dtb);
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            GC.Collect();
            return dtb;
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataTable GetData(WDOleDbConnection Connection,
            string TableName, string[] SelectFields, string OrderbyFields)
        {
            return Connection.GetData(TableName, SelectFields, OrderbyFields);
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataTable GetData(OleDbConnection Connection,
            string TableName, string[] SelectFields,
            string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Same text as the keyed DataRequest overload: select list, then " 1 = 1 " plus one "
            // and Key = ?" per key, then the sort.
            a.SelectCommand.CommandText = " select " + CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " where  " + CombinWhereSQLCommandText(KeyFields) +
                " order by " + OrderbyFields;
            //参数
            a.SelectCommand.Parameters.Clear();
            // Key values are bound in KeyFields order; KeyValues must be at least as long as
            // KeyFields.
            for (int i = 0; i < KeyFields.Length; i++)
            {
                a.SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }
            DataTable dtb = new DataTable();
            dtb.TableName = "NewDataTable";
            a.Fill(dtb);
            a.SelectCommand.Dispose();
            a.Dispose();
            a.SelectCommand = null;
            a = null;
            GC.Collect();
            return dtb;
        }

        /// <summary>
        /// 取查询
        /// </summary>
        public static DataTable GetData(WDOleDbConnection Connection,
            string TableName, string[] SelectFields,
            string[] KeyFields, object[] KeyValues, string OrderbyFields)
        {
            return Connection.GetData(TableName, SelectFields, KeyFields, KeyValues, OrderbyFields);
        }

        #endregion

        #region Security

        #region Version
        /// <summary>
        /// 检查软件是否有效
        /// </summary>
        public static UserLogin.DataType CheckVersion(OleDbConnection Connection, string VersionCode, Int32 VersionNumber)
        {
            // The version check itself is done by SecurityIntf.Version. This wrapper forwards the
            // connection, code and number and returns the UserLogin.DataType result unchanged.
            return SecurityIntf.Version.CheckVersion(Connection, VersionCode, VersionNumber);
        }
        /// <summary>
        /// 检查软件是否有效
        /// </summary>
        public static UserLogin.DataType CheckVersion(WDOleDbConnection Connection, string VersionCode, Int32 VersionNumber)
        {
            // Same forwarding, passing the WDOleDbConnection itself rather than an
            // OleDbConnection.
            return SecurityIntf.Version.CheckVersion(Connection, VersionCode, VersionNumber);
        }

        #endregion

        #region Operator

        /// <summary>
        /// 检查操作员是否有效
        /// </summary>
        public static UserLogin.DataType CheckOperator(OleDbConnection Connection, string OperatorCode)
        {
            // The operator, password, authority, login, password-change and user-info methods in
            // this region all forward unchanged to SecurityIntf.Operator; no SQL is built here.
            return SecurityIntf.Operator.CheckOperator(Connection, OperatorCode);
        }
        /// <summary>
        /// 检查操作员是否有效
        /// </summary>
        public static UserLogin.DataType CheckUser(WDOleDbConnection Connection, string OperatorCode)
        {
            // This overload is named CheckUser rather than CheckOperator. Code that moves between
            // the two connection types must switch names, although both reach
            // SecurityIntf.Operator.CheckOperator.
            return SecurityIntf.Operator.CheckOperator(Connection, OperatorCode);
        }

        /// <summary>
        /// 检查密码是否有效
        /// </summary>
        public static UserLogin.DataType CheckPassword(OleDbConnection Connection, string OperatorCode, string Password)
        {
            // Checks a password for an operator identified by code.
            return SecurityIntf.Operator.CheckPassword(Connection, OperatorCode, Password);
        }

        /// <summary>
        /// 检查密码是否有效
        /// </summary>
        public static UserLogin.DataType CheckPassword(WDOleDbConnection Connection, string OperatorCode, string Password)
        {
            return SecurityIntf.Operator.CheckPassword(Connection, OperatorCode, Password);
        }

        /// <summary>
        /// 检查密码是否有效
        /// </summary>
        public static UserLogin.DataType CheckPassword(OleDbConnection Connection, Int32 OperatorID, string Password)
        {
            // This overload identifies the operator by numeric ID instead of by code.
            return SecurityIntf.Operator.CheckPassword(Connection, OperatorID, Password);
        }

        /// <summary>
        /// 检查密码是否有效
        /// </summary>
        public static UserLogin.DataType CheckPassword(WDOleDbConnection Connection, Int32 OperatorID, string Password)
        {
            return SecurityIntf.Operator.CheckPassword(Connection, OperatorID, Password);
        }

        /// <summary>
        /// 检查是否有权限
        /// </summary>
        public static UserLogin.DataType CheckAuthority(OleDbConnection Connection, string OperatorCode, string AuthorityCode)
        {
            // Authority is checked by operator code and authority code.
            return SecurityIntf.Operator.CheckAuthority(Connection, OperatorCode, AuthorityCode);
        }

        /// <summary>
        /// 检查是否有权限
        /// </summary>
        public static UserLogin.DataType CheckAuthority(WDOleDbConnection Connection, string OperatorCode, string AuthorityCode)
        {
            return SecurityIntf.Operator.CheckAuthority(Connection, OperatorCode, AuthorityCode);
        }

        /// <summary>
        /// 检查是否有写权限
        /// </summary>
        public static UserLogin.DataType CheckWriteAuthority(OleDbConnection Connection, string OperatorCode, string AuthorityCode)
        {
            // Write authority is a separate call from CheckAuthority, also decided inside
            // SecurityIntf.Operator.
            return SecurityIntf.Operator.CheckWriteAuthority(Connection, OperatorCode, AuthorityCode);
        }
        /// <summary>
        /// 检查是否有写权限
        /// </summary>
        public static UserLogin.DataType CheckWriteAuthority(WDOleDbConnection Connection, string OperatorCode, string AuthorityCode)
        {
            return SecurityIntf.Operator.CheckWriteAuthority(Connection, OperatorCode, AuthorityCode);
        }

        /// <summary>
        /// 登录
        /// </summary>
        public static UserLogin.DataType Login(OleDbConnection Connection,
            string OperatorCode, string Password, string VersionCode, Int32 VersionNumber)
        {
            // Login passes the credentials together with the version code and number to
            // SecurityIntf.Operator.Login in a single call.
            return SecurityIntf.Operator.Login(Connection, OperatorCode, Password, VersionCode, VersionNumber);
        }
        /// <summary>
        /// 登录
        /// </summary>
        public static UserLogin.DataType Login(WDOleDbConnection Connection,
            string OperatorCode, string Password, string VersionCode, Int32 VersionNumber)
        {
            return SecurityIntf.Operator.Login(Connection, OperatorCode, Password, VersionCode, VersionNumber);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public static UserLogin.DataType ChangePassword(OleDbConnection Connection,
            string OperatorCode, string OldPassword, string NewPassword)
        {
            // Old and new passwords are forwarded as given; any comparison or storage rule belongs
            // to SecurityIntf.Operator.
            return SecurityIntf.Operator.ChangePassword(Connection, OperatorCode,
                OldPassword, NewPassword);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public static UserLogin.DataType ChangePassword(WDOleDbConnection Connection,
            string OperatorCode, string OldPassword, string NewPassword)
        {
            return SecurityIntf.Operator.ChangePassword(Connection, OperatorCode,
                OldPassword, NewPassword);
        }

        /// <summary>
        /// 取UserInfo
        /// </summary>
        public static object GetUserInfo(OleDbConnection Connection, string OperatorCode,
            out Int32 OperatorID, out string OperatorName,
            out Int32 OrgID, out string OrgCode, out string OrgName,
            out int PasswordState)
        {
            // The six out parameters are assigned by SecurityIntf.Operator.GetUserInfo, and its
            // object return value is passed back as is.
            return SecurityIntf.Operator.GetUserInfo(Connection, OperatorCode,
                out OperatorID, out OperatorName, out OrgID, out OrgCode, out OrgName, out PasswordState);
        }

        /// <summary>
        /// 取UserInfo
        /// </summary>
        public static object GetUserInfo(WDOleDbConnection Connection, string OperatorCode,
            out Int32 OperatorID, out string OperatorName,
            out Int32 OrgID, out string OrgCode, out string OrgName,
            out int PasswordState)
        {
            // Same forwarding for WDOleDbConnection; the out values come from the same
            // SecurityIntf call.
            return SecurityIntf.Operator.GetUserInfo(Connection, OperatorCode,
                out OperatorID, out OperatorName, out OrgID, out OrgCode, out OrgName, out PasswordState);
        }

        #endregion
        #endregion Security

        #region GetMaxID

        /// <summary>
        /// ID取值
        /// </summary>
        public static Int32 GetMaxID(OleDbConnection Connection, string TableName, string IDField)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Produces text such as "select Max(ID) as F_MaxID from T"; IDField and TableName are
            // inserted verbatim.
            a.SelectCommand.CommandText = string.Format("select Max({0}) as F_MaxID from {1}", IDField, TableName);
            a.Fill(dtb);
            // ret defaults to 1. On an empty table Max returns one row holding NULL, which leaves
            // ret at 1. A largest ID of 41 yields 42.
            Int32 ret = 1;
            if (dtb.Rows.Count > 0)
            {
                object F_MaxID = dtb.Rows[0][0];
                if (!(F_MaxID is DBNull) && !object.ReferenceEquals(F_MaxID, null))
                {
                    // The maximum is converted through its string form, so it must read as a whole
                    // number that fits in Int32.
                    ret = Convert.ToInt32(F_MaxID.ToString()) + 1;
                }
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// ID取值
        /// </summary>
        public static Int32 GetMaxID(WDOleDbConnection Connection, string TableName, string IDField)
        {
            // MAX + 1 for this connection type is computed inside WDOleDbConnection.GetMaxID.
            return Connection.GetMaxID(TableName, IDField);
        }

        /// <summary>
        /// ID取值，用于Oracle数据库
        /// </summary>
        public static Int32 GetMivetorNextValue(OleDbConnection Connection, string MivetorName)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            //找ID
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Reads the next value of the sequence named MivetorName using the NextVal-from-dual
            // form. Each call advances the sequence, so a value fetched and then not used is
            // skipped.
            a.SelectCommand.CommandText = "select " + MivetorName + ".NextVal from dual";
            a.Fill(dtb);
            // ret stays 0 when no row comes back, and a sequence that really yields 0 is treated
            // the same way; both cases end in the exception below.
            Int32 ret = 0;
            if (dtb.Rows.Count > 0)
            {
                // Convert.ToInt32 is applied to the raw value here, not to its string form as in
                // GetMaxID.
                ret = Convert.ToInt32(dtb.Rows[0][0]);
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            // The check runs after cleanup, so the adapter and table are already disposed when the
            // exception is thrown.
            if (ret == 0)
            {
                throw new Exception(string.Format("序列号{0}不存在或取值错误", MivetorName));
            }
            return ret;
        }

        /// <summary>
        /// ID取值，用于Oracle数据库
        /// </summary>
        public static Int32 GetMivetorNextValue(WDOleDbConnection Connection, string MivetorName)
        {
            return Connection.GetMivetorNextValue(MivetorName);
        }

        /// <summary>
        /// 取新ID
        /// </summary>
        public static Int32 GetTableNewID(OleDbConnection Connection, string TableName, string IDField)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // The provider comes from global settings, not from this connection, so a connection
            // to a different database type still follows the configured branch. Oracle reads the
            // sequence named TableName + "_Mivetor" and ignores IDField; any other provider returns 0.
            switch (GlobalDatabase.LocalParams.ProviderType)
            {
                case Provider.DataType.Oracle:
                    return DatabaseUtils.GetMivetorNextValue(Connection, TableName + "_Mivetor");
                // SQL Server and Access both take MAX(IDField) + 1 through GetMaxID. That value is
                // read at call time and is not reserved in the table.
                case Provider.DataType.SQLServer:
                    return DatabaseUtils.GetMaxID(Connection, TableName, IDField);
                case Provider.DataType.Access:
                    return DatabaseUtils.GetMaxID(Connection, TableName, IDField);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 取新ID
        /// </summary>
        public static Int32 GetTableNewID(WDOleDbConnection Connection, string TableName, string IDField)
        {
            // For this connection type the provider choice is made inside
            // WDOleDbConnection.GetTableNewID, not by the switch above.
            return Connection.GetTableNewID(TableName, IDField);
        }

        # endregion

        #region GetFieldValue

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetFieldValue(OleDbConnection Connection, string TableName,
            string SelectField, string[] KeyFields, object[] KeyValues)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Builds text such as " select S from T where  1 = 1  and K = ?". With an empty
            // KeyFields only " 1 = 1 " remains, and the first row of the whole table is read.
            string comm = " select " + SelectField +
                " from " + TableName +
                " where " + CombinWhereSQLCommandText(KeyFields);
            a.SelectCommand.CommandText = comm;
            a.SelectCommand.Parameters.Clear();
            for (int i = 0; i < KeyFields.Length; i++)
            {
                a.SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }
            a.Fill(dtb);
            // ret separates two empty cases: null means no row matched, while a matching row whose
            // first column is NULL gives DBNull.Value. Only the first column of the first row is
            // read, whatever else the query returns.
            object ret = null;
            if (dtb.Rows.Count > 0)
            {
                ret = dtb.Rows[0][0];
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetFieldValue(WDOleDbConnection Connection, string TableName,
            string SelectField, string[] KeyFields, object[] KeyValues)
        {
            return Connection.GetFieldValue(TableName, SelectField, KeyFields, KeyValues);
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetFieldValue(OleDbConnection Connection, string TableName,
            string SelectField, string KeyField, object KeyValue)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Single-key form: the text is " select S from T where K = ? " with one parameter.
            string comm = " select " + SelectField +
                " from " + TableName +
                " where " + KeyField + " = ? ";
            a.SelectCommand.CommandText = comm;
            a.SelectCommand.Parameters.Clear();
            // The lone parameter fills the lone marker; KeyValue is passed to AddWithValue as
            // supplied.
            a.SelectCommand.Parameters.AddWithValue(KeyField, KeyValue);
            a.Fill(dtb);
            object ret = null;
            if (dtb.Rows.Count > 0)
            {
                ret = dtb.Rows[0][0];
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetFieldValue(WDOleDbConnection Connection, string TableName,
            string SelectField, string KeyField, object KeyValue)
        {
            return Connection.GetFieldValue(TableName, SelectField, KeyField, KeyValue);
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetFieldValue(OleDbConnection Connection,
            string CommandText)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // CommandText runs with no parameters bound; the result is again the first column of
            // the first row, or null when there are no rows.
            a.SelectCommand.CommandText = CommandText;
            a.Fill(dtb);
            object ret = null;
            if (dtb.Rows.Count > 0)
            {
                ret = dtb.Rows[0][0];
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetFieldValue(WDOleDbConnection Connection,
            string CommandText)
        {
            return Connection.GetFieldValue(CommandText);
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetFieldValue(OleDbConnection Connection,
            string CommandText, object[] Params)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            a.SelectCommand.CommandText = CommandText;
            //参数
            a.SelectCommand.Parameters.Clear();
            for (int i = 0; i < Params.Length; i++)
            {
                // Positional binding as elsewhere: Params[i] fills the i-th ? of CommandText.
                a.SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }

            a.Fill(dtb);
            object ret = null;
            if (dtb.Rows.Count > 0)
            {
                // The query may return many rows; only Rows[0][0] is kept.
                ret = dtb.Rows[0][0];
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取值
        /// </summary>
        public static object GetFieldValue(WDOleDbConnection Connection,
            string CommandText, object[] Params)
        {
            return Connection.GetFieldValue(CommandText, Params);
        }

        /// <summary>
        /// 取值s
        /// </summary>
        public static object[] GetFieldValues(OleDbConnection Connection, string TableName,
            string[] SelectFields, string[] KeyFields, object[] KeyValues)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Builds the select list from SelectFields and the keyed where clause, for example "
            // select A , B from   T where   1 = 1  and K = ?".
            string comm = " select " + CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " where  " + CombinWhereSQLCommandText(KeyFields);
            a.SelectCommand.CommandText = comm;
            a.SelectCommand.Parameters.Clear();
            for (int i = 0; i < KeyFields.Length; i++)
            {
                a.SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }
            a.Fill(dtb);
            // An empty array means no row matched. Otherwise the array has one slot per result
            // column, in column order, taken from the first row only. For SelectFields {"A","B"} a
            // match gives the values of A and B, with DBNull.Value for NULL columns.
            object[] ret;
            if (dtb.Rows.Count == 0)
            {
                ret = new object[0];
            }
            else
            {
                // The array length follows the columns the query actually returned, so it equals
                // SelectFields.Length only when each entry yields one column.
                ret = new object[dtb.Columns.Count];
                for (int i = 0; i < dtb.Columns.Count; i++)
                {
                    ret[i] = dtb.Rows[0][i];
                }
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取值s
        /// </summary>
        public static object[] GetFieldValues(WDOleDbConnection Connection, string TableName,
            string[] SelectFields, string[] KeyFields, object[] KeyValues)
        {
            return Connection.GetFieldValues(TableName, SelectFields, KeyFields, KeyValues);
        }

        /// <summary>
        /// 取值s
        /// </summary>
        public static object[] GetFieldValues(OleDbConnection Connection, string TableName,
            string[] SelectFields, string KeyField, object KeyValue)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Single-key form of the text above: " select A , B from   T where  K = ? ".
            string comm = " select " + CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " where  " + KeyField + " = ? ";
            a.SelectCommand.CommandText = comm;
            a.SelectCommand.Parameters.Clear();
            // One parameter for the single ? marker.
            a.SelectCommand.Parameters.AddWithValue(KeyField, KeyValue);
            a.Fill(dtb);
            object[] ret;
            if (dtb.Rows.Count == 0)
            {
                ret = new object[0];
            }
            else
            {
                ret = new object[dtb.Columns.Count];
                for (int i = 0; i < dtb.Columns.Count; i++)
                {
                    ret[i] = dtb.Rows[0][i];
                }
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取值s
        /// </summary>
        public static object[] GetFieldValues(WDOleDbConnection Connection, string TableName,
            string[] SelectFields, string KeyField, object KeyValue)
        {
            return Connection.GetFieldValues(TableName, SelectFields, KeyField, KeyValue);
        }

        /// <summary>
        /// 取值s
        /// </summary>
        public static object[] GetFieldValues(OleDbConnection Connection,
            string CommandText)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // CommandText runs unparameterised, and the array again holds the first row's columns
            // or is empty.
            a.SelectCommand.CommandText = CommandText;
            a.Fill(dtb);
            object[] ret;
            if (dtb.Rows.Count == 0)
            {
                ret = new object[0];
            }
            else
            {
                ret = new object[dtb.Columns.Count];
                for (int i = 0; i < dtb.Columns.Count; i++)
                {
                    ret[i] = dtb.Rows[0][i];
                }
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取值s
        /// </summary>
        public static object[] GetFieldValues(WDOleDbConnection Connection,
            string CommandText)
        {
            return Connection.GetFieldValues(CommandText);
        }

        /// <summary>
        /// 取值s
        /// </summary>
        public static object[] GetFieldValues(OleDbConnection Connection,
            string CommandText, object[] Params)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            a.SelectCommand.CommandText = CommandText;
            //参数
            a.SelectCommand.Parameters.Clear();
            for (int i = 0; i < Params.Length; i++)
            {
                // Params are bound by position, named Param0, Param1 and so on.
                a.SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }

            a.Fill(dtb);
            object[] ret;
            if (dtb.Rows.Count == 0)
            {
                ret = new object[0];
            }
            else
            {
                ret = new object[dtb.Columns.Count];
                for (int i = 0; i < dtb.Columns.Count; i++)
                {
                    // Rows after the first are read into the table but not returned.
                    ret[i] = dtb.Rows[0][i];
                }
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取值s
        /// </summary>
        public static object[] GetFieldValues(WDOleDbConnection Connection,
            string CommandText, object[] Params)
        {
            return Connection.GetFieldValues(CommandText, Params);
        }

        #endregion
        #region Get Record Count

        /// <summary>
        /// 取记录数
        /// </summary>
        public static Int32 GetRecordCount(OleDbConnection Connection,
                                           string TableName, string[] KeyFields,
                                           object[] KeyValues)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            //取记录数
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // The text is " select Count(*) as F_Count  from T where  1 = 1  and K = ?". With no
            // key fields it counts the whole table.
            a.SelectCommand.CommandText = " select Count(*) as F_Count " +
                " from " + TableName +
                " where " + CombinWhereSQLCommandText(KeyFields);
            a.SelectCommand.Parameters.Clear();
            for (int i = 0; i < KeyFields.Length; i++)
            {
                // Key values follow KeyFields order to match the markers.
                a.SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }
            a.Fill(dtb);
            Int32 ret = 0;
            // Count(*) without GROUP BY yields exactly one row, which is what makes reading
            // Rows[0] valid here. A NULL in that cell would leave ret at 0.
            if (dtb.Rows.Count >= 0 && !(dtb.Rows[0][0] is DBNull) &&
                !object.ReferenceEquals(dtb.Rows[0][0], null))
            {
                // The count is parsed from its string form into Int32.
                ret = Convert.ToInt32(dtb.Rows[0][0].ToString());
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取记录数
        /// </summary>
        public static Int32 GetRecordCount(WDOleDbConnection Connection,
                                           string TableName, string[] KeyFields,
                                           object[] KeyValues)
        {
            return Connection.GetRecordCount(TableName, KeyFields, KeyValues);
        }

        /// <summary>
        /// 取记录数
        /// </summary>
        public static Int32 GetRecordCount(OleDbConnection Connection,
                                           string CommandText)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            //取记录数
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Counts the rows of any query by wrapping it as a derived table: "select * from T
            // where A = 1" becomes " select Count(*) as F_Count from ( select * from T where A = 1
            // )". CommandText must therefore be a single select that can stand inside parentheses.
            a.SelectCommand.CommandText = " select Count(*) as F_Count from ( " + CommandText + " )";
            a.Fill(dtb);
            Int32 ret = 0;
            if (dtb.Rows.Count >= 0 && !(dtb.Rows[0][0] is DBNull) &&
                !object.ReferenceEquals(dtb.Rows[0][0], null))
            {
                // The counted value is read from the single result row, as in the keyed overload.
                ret = Convert.ToInt32(dtb.Rows[0][0].ToString());
            }
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取记录数
        /// </summary>
        public static Int32 GetRecordCount(WDOleDbConnection Connection,
                                           string CommandText)
        {
            return Connection.GetRecordCount(CommandText);
        }

        /// <summary>
        /// 取记录数
        /// </summary>
        public static Int32 GetRecordCount(OleDbConnection Connection,
                                           string CommandText, object[] Params)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            DataTable dtb = new DataTable();
            //取记录数
            a.SelectCommand = new OleDbCommand();
            a.SelectCommand.Connection = Connection;
            // Unlike the two overloads above, this one does not wrap the query in Count(*);
            // CommandText runs as given.
            a.SelectCommand.CommandText = CommandText;
            //参数
            a.SelectCommand.Parameters.Clear();
            for (int i = 0; i < Params.Length; i++)
            {
                a.SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }

            a.Fill(dtb);
            // The result is the number of rows fetched into memory. Passing a Count(*) query
            // therefore returns 1, not the count it computes.
            Int32 ret = dtb.Rows.Count;
            a.SelectCommand.Dispose();
            a.Dispose();
            dtb.Dispose();
            a.SelectCommand = null;
            a = null;
            dtb = null;
            GC.Collect();
            return ret;
        }

        /// <summary>
        /// 取记录数
        /// </summary>
        public static Int32 GetRecordCount(WDOleDbConnection Connection,
                                           string CommandText, object[] Params)
        {
            return Connection.GetRecordCount(CommandText, Params);
        }

        /// <summary>
        /// 记录存在
        /// </summary>
        public static bool RecordExists(OleDbConnection Connection,
            string CommandText)
        {
            // Goes through the derived-table count, so existence costs one Count(*) over
            // CommandText.
            return DatabaseUtils.GetRecordCount(Connection, CommandText) > 0;
        }

        /// <summary>
        /// 记录存在
        /// </summary>
        public static bool RecordExists(WDOleDbConnection Connection,
            string CommandText)
        {
            // Existence for this connection type is decided by WDOleDbConnection.RecordExists.
            return Connection.RecordExists(CommandText);
        }

        /// <summary>
        /// 记录存在
        /// </summary>
        public static bool RecordExists(OleDbConnection Connection,
            string CommandText, object[] Params)
        {
            // Goes through the row-fetching overload, so every matching row is loaded before the
            // comparison with zero.
            return DatabaseUtils.GetRecordCount(Connection, CommandText, Params) > 0;
        }

        /// <summary>
        /// 记录存在
        /// </summary>
        public static bool RecordExists(WDOleDbConnection Connection,
            string CommandText, object[] Params)
        {
            return Connection.RecordExists(CommandText, Params);
        }

        /// <summary>
        /// 记录存在
        /// </summary>
        public static bool RecordExists(OleDbConnection Connection,
            string TableName, string[] KeyFields, object[] KeyValues)
        {
            // Uses the keyed count; an empty KeyFields asks whether the table has any row at all.
            return DatabaseUtils.GetRecordCount(Connection, TableName, KeyFields, KeyValues) > 0;
        }

        /// <summary>
        /// 记录存在
        /// </summary>
        public static bool RecordExists(WDOleDbConnection Connection,
            string TableName, string[] KeyFields, object[] KeyValues)
        {
            return Connection.RecordExists(TableName, KeyFields, KeyValues);
        }

        #endregion

        #region Table & Column

        /// <summary>
        /// 取表名称s
        /// </summary>
        public static object GetTableNames(OleDbConnection Connection, bool ReportTables)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // The restriction array follows the OLE DB Tables order: catalog, schema, table name,
            // table type. Only entries of type TABLE are requested, from every schema.
            DataTable SchemaTable = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            DataRow[] drs;
            // Without ReportTables the rows are filtered to non-system tables whose names begin
            // with T_. In a DataTable filter % is a wildcard and _ is a literal, so T_Item passes
            // and Total does not. With ReportTables every returned row is kept.
            if (!ReportTables)
            {
                drs = SchemaTable.Select("TABLE_TYPE <> 'SYSTEM TABLE' and TABLE_NAME like 'T_%'");
            }
            else
            {
                drs = SchemaTable.Select();
            }
            // The array is sized to the filtered rows, so an empty match gives an empty array
            // rather than null.
            string[] TableNames = new string[drs.Length];
            for (int i = 0; i < drs.Length; i++)
            {
                TableNames[i] = drs[i]["TABLE_NAME"].ToString();
            }
            SchemaTable.Dispose();
            SchemaTable = null;
            GC.Collect();
            // A string[] is returned behind the object type, so callers must cast it back.
            return TableNames;
        }

        /// <summary>
        /// 取表名称s
        /// </summary>
        public static object GetTableNames(WDOleDbConnection Connection, bool ReportTables)
        {
            return Connection.GetTableNames(ReportTables);
        }

        /// <summary>
        /// 取表名称s
        /// </summary>
        public static object GetTableNames(OleDbConnection Connection, string Schema, bool ReportTables)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // Schema is upper-cased before use, so "sales" restricts to SALES. A null Schema
            // throws at ToUpper.
            DataTable SchemaTable = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, Schema.ToUpper(), null, "TABLE" });
            DataRow[] drs;
            if (!ReportTables)
            {
                // Same T_ prefix and non-system filter as the overload without a schema.
                drs = SchemaTable.Select("TABLE_TYPE <> 'SYSTEM TABLE' and TABLE_NAME like 'T_%'");
            }
            else
            {
                drs = SchemaTable.Select();
            }
            string[] TableNames = new string[drs.Length];
            for (int i = 0; i < drs.Length; i++)
            {
                TableNames[i] = drs[i]["TABLE_NAME"].ToString();
            }
            SchemaTable.Dispose();
            SchemaTable = null;
            GC.Collect();
            return TableNames;
        }

        /// <summary>
        /// 取表名称s
        /// </summary>
        public static object GetTableNames(WDOleDbConnection Connection, string Schema, bool ReportTables)
        {
            return Connection.GetTableNames(Schema, ReportTables);
        }

        /// <summary>
        /// 取表列s
        /// </summary>
        public static object GetFieldNames(OleDbConnection Connection, string TableName)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // The restriction uses the upper-case table name, so "t_item" is looked up as
            // "T_ITEM". The names come back in schema-table row order as a string[] behind object,
            // and an empty array when nothing matches.
            DataTable SchemaTable = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, TableName.ToUpper(), null });
            string[] ColNames = new string[SchemaTable.Rows.Count];
            for (int i = 0; i < SchemaTable.Rows.Count; i++)
            {
                ColNames[i] = SchemaTable.Rows[i]["COLUMN_NAME"].ToString();
            }
            SchemaTable.Dispose();
            SchemaTable = null;
            GC.Collect();
            return ColNames;
        }

        /// <summary>
        /// 取表列s
        /// </summary>
        public static object GetFieldNames(WDOleDbConnection Connection, string TableName)
        {
            return Connection.GetFieldNames(TableName);
        }

        #endregion

        #region XXX

        /// <summary>
        /// 增加数据
        /// </summary>
        public static Int32 InsertRecord(OleDbConnection Connection, string TableName,
            string IDField, string[] Fields, object[] Values, bool CheckTrigger = true)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.InsertCommand = new OleDbCommand();
            a.InsertCommand.Connection = Connection;
            // For IDField "ID" and Fields {"A","B"} the text is " insert into T (ID, A , B)
            // Values( ?, ? , ?)". The ID marker comes first, so the ID parameter must be added
            // before the field values.
            a.InsertCommand.CommandText = " insert into " + TableName +
                " (" + IDField + ", " + DatabaseUtils.CombinSelectSQLCommandText(Fields) +
                ") Values( ?, " + DatabaseUtils.CombinParamsSQLCommandText(Fields.Length) + ")";
            //参数
            a.InsertCommand.Parameters.Clear();
            // The new ID is obtained on the same connection before the insert runs. Under Oracle
            // this advances the sequence even if the insert then fails, and for a provider outside
            // the switch the row is written with ID 0.
            Int32 NewID = DatabaseUtils.GetTableNewID(Connection, TableName, IDField);
            a.InsertCommand.Parameters.AddWithValue(IDField, NewID);
            for (int i = 0; i < Fields.Length; i++)
            {
                // A DBNull value is bound as a plain null under Oracle and as DBNull.Value for
                // every other provider. The choice follows
                // GlobalDatabase.LocalParams.ProviderType, not the connection.
                if (Values[i] is DBNull)
                {
                    switch (GlobalDatabase.LocalParams.ProviderType)
                    {
                        case Provider.DataType.Oracle:
                            a.InsertCommand.Parameters.AddWithValue(Fields[i], null);
                            break;
                        default:
                            a.InsertCommand.Parameters.AddWithValue(Fields[i], DBNull.Value);
                            break;
                    }
                }
                else
                {
                    a.InsertCommand.Parameters.AddWithValue(Fields[i], Values[i]);
                }
                // Byte arrays get DbType.Binary on the parameter just added (index Count - 1),
                // replacing the type AddWithValue inferred.
                if (Values[i] is byte[])
                {
                    a.InsertCommand.Parameters[a.InsertCommand.Parameters.Count - 1].DbType = DbType.Binary;
                }
            }
            // Executes directly on the command; the adapter only holds InsertCommand and its
            // Update method is never called.
            a.InsertCommand.ExecuteNonQuery();
            a.InsertCommand.Dispose();
            a.Dispose();
            a.InsertCommand = null;
            a = null;
            GC.Collect();
            //触发器
            if (CheckTrigger && !object.ReferenceEquals(DatabaseServer.IDFImplType, null) && DatabaseServer.IDFActive)
            {
                // The notification runs after the insert, and only when CheckTrigger is true,
                // DatabaseServer.IDFImplType is set and DatabaseServer.IDFActive is on. A fresh
                // instance is created by reflection on each call, so the type needs a public
                // parameterless constructor and must implement IDFImpl; otherwise the as cast
                // yields null and the next line throws.
                IDFImpl IDFImpl = DatabaseServer.IDFImplType.Assembly.CreateInstance(DatabaseServer.IDFImplType.FullName) as IDFImpl;
                // The key handed over is the generated ID, and Fields lists the columns written;
                // the values themselves are not passed.
                IDFImpl.CreateRealTimeDiffusionData(Connection, ServerOperate.OperateType.Insert, TableName, Fields, new string[] { IDField }, new object[] { NewID });
            }
            // The caller gets the generated ID whether or not a notification was sent.
            return NewID;
        }

        /// <summary>
        /// 增加数据
        /// </summary>
        public static Int32 InsertRecord(WDOleDbConnection Connection, string TableName,
            string IDField, string[] Fields, object[] Values, bool CheckTrigger = true)
        {
            // The insert, including ID generation, is done by WDOleDbConnection.InsertRecord.
            // CheckTrigger is not forwarded, so here it only controls the notification that
            // follows.
            Int32 NewID = Connection.InsertRecord(TableName, IDField, Fields, Values);
            //触发器
            if (CheckTrigger && !object.ReferenceEquals(DatabaseServer.IDFImplType, null) && DatabaseServer.IDFActive)
            {
                IDFImpl IDFImpl = DatabaseServer.IDFImplType.Assembly.CreateInstance(DatabaseServer.IDFImplType.FullName) as IDFImpl;
                IDFImpl.CreateRealTimeDiffusionData(Connection, ServerOperate.OperateType.Insert, TableName, Fields, new string[] { IDField }, new object[] { NewID });
            }
            return NewID;
        }

        /// <summary>
        /// 更改数据
        /// </summary>
        public static void UpdateRecord(OleDbConnection Connection, string TableName,
            string[] Fields, object[] Values, string[] KeyFields, object[] KeyValues, bool CheckTrigger = true)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.UpdateCommand = new OleDbCommand();
            a.UpdateCommand.Connection = Connection;
            // For Fields {"A","B"} and KeyFields {"K"} the text becomes " update T set A = ? , B =
            // ? where  1 = 1  and K = ?".
            a.UpdateCommand.CommandText = " update " + TableName + " set " +
                CombinUpdateSQLCommandText(Fields);
            // An empty KeyFields adds no where clause, so every row in the table is updated; a
            // null KeyFields throws here.
            if (KeyFields.Length > 0)
            {
                a.UpdateCommand.CommandText = a.UpdateCommand.CommandText +
                    " where " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields);
            }
            //参数
            a.UpdateCommand.Parameters.Clear();
            for (int i = 0; i < Fields.Length; i++)
            {
                // DBNull values follow the same provider-dependent binding as in InsertRecord.
                if (Values[i] is DBNull)
                {
                    switch (GlobalDatabase.LocalParams.ProviderType)
                    {
                        case Provider.DataType.Oracle:
                            a.UpdateCommand.Parameters.AddWithValue(Fields[i], null);
                            break;
                        default:
                            a.UpdateCommand.Parameters.AddWithValue(Fields[i], DBNull.Value);
                            break;
                    }
                }
                else
                {
                    a.UpdateCommand.Parameters.AddWithValue(Fields[i], Values[i]);
                }
                // Byte arrays are forced to DbType.Binary on the parameter just added.
                if (Values[i] is byte[])
                {
                    a.UpdateCommand.Parameters[a.UpdateCommand.Parameters.Count - 1].DbType = DbType.Binary;
                }
            }
            // Key values are added after all set values, matching the order of the ? markers. The
            // "_" prefix only makes their names differ from a set parameter on the same column,
            // since binding is positional.
            for (int i = 0; i < KeyFields.Length; i++)
            {
                a.UpdateCommand.Parameters.AddWithValue("_" + KeyFields[i], KeyValues[i]);
            }
            // No row count is returned, so an update that matches nothing looks the same to the
            // caller as one that succeeds.
            a.UpdateCommand.ExecuteNonQuery();
            a.UpdateCommand.Dispose();
            a.Dispose();
            a.UpdateCommand = null;
            a = null;
            GC.Collect();
            //触发器
            if (CheckTrigger && !object.ReferenceEquals(DatabaseServer.IDFImplType, null) && DatabaseServer.IDFActive)
            {
                // The notification after the update receives the field names and the key, not the
                // new values.
                IDFImpl IDFImpl = DatabaseServer.IDFImplType.Assembly.CreateInstance(DatabaseServer.IDFImplType.FullName) as IDFImpl;
                IDFImpl.CreateRealTimeDiffusionData(Connection, ServerOperate.OperateType.Update, TableName, Fields, KeyFields, KeyValues);
            }
        }

        /// <summary>
        /// 更改数据
        /// </summary>
        public static void UpdateRecord(WDOleDbConnection Connection, string TableName,
            string[] Fields, object[] Values, string[] KeyFields, object[] KeyValues, bool CheckTrigger = true)
        {
            // CheckTrigger is not passed on. The update runs first and the notification, if
            // enabled, follows.
            Connection.UpdateRecord(TableName, Fields, Values, KeyFields, KeyValues);
            //触发器
            if (CheckTrigger && !object.ReferenceEquals(DatabaseServer.IDFImplType, null) && DatabaseServer.IDFActive)
            {
                IDFImpl IDFImpl = DatabaseServer.IDFImplType.Assembly.CreateInstance(DatabaseServer.IDFImplType.FullName) as IDFImpl;
                IDFImpl.CreateRealTimeDiffusionData(Connection, ServerOperate.OperateType.Update, TableName, Fields, KeyFields, KeyValues);
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public static void DeleteRecord(OleDbConnection Connection, string TableName,
            string[] KeyFields, object[] KeyValues, bool CheckTrigger = true)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            //触发器
            if (CheckTrigger && !object.ReferenceEquals(DatabaseServer.IDFImplType, null) && DatabaseServer.IDFActive)
            {
                // Delete notifies before the statement runs, while the rows to be removed are
                // still in the table. Fields is passed as null because a delete writes no columns.
                IDFImpl IDFImpl = DatabaseServer.IDFImplType.Assembly.CreateInstance(DatabaseServer.IDFImplType.FullName) as IDFImpl;
                IDFImpl.CreateRealTimeDiffusionData(Connection, ServerOperate.OperateType.Delete, TableName, null, KeyFields, KeyValues);
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.DeleteCommand = new OleDbCommand();
            a.DeleteCommand.Connection = Connection;
            a.DeleteCommand.CommandText = " delete from " + TableName;
            // Null or empty KeyFields leaves the statement as " delete from T", which removes
            // every row in the table.
            if (!object.ReferenceEquals(KeyFields, null) && KeyFields.Length > 0)
            {
                a.DeleteCommand.CommandText = a.DeleteCommand.CommandText +
                    " where " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields);
            }
            //参数
            a.DeleteCommand.Parameters.Clear();
            // Values are bound in KeyFields order to match the where clause.
            if (!object.ReferenceEquals(KeyFields, null) && KeyFields.Length > 0)
            {
                for (int i = 0; i < KeyFields.Length; i++)
                {
                    a.DeleteCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
                }
            }
            // Runs directly on the delete command; the adapter is only its holder.
            a.DeleteCommand.ExecuteNonQuery();
            a.DeleteCommand.Dispose();
            a.Dispose();
            a.DeleteCommand = null;
            a = null;
            GC.Collect();
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public static void DeleteRecord(WDOleDbConnection Connection, string TableName,
            string[] KeyFields, object[] KeyValues, bool CheckTrigger = true)
        {
            //触发器
            if (CheckTrigger && !object.ReferenceEquals(DatabaseServer.IDFImplType, null) && DatabaseServer.IDFActive)
            {
                // As in the OleDbConnection overload, the notification comes before the delete,
                // which WDOleDbConnection.DeleteRecord then performs.
                IDFImpl IDFImpl = DatabaseServer.IDFImplType.Assembly.CreateInstance(DatabaseServer.IDFImplType.FullName) as IDFImpl;
                IDFImpl.CreateRealTimeDiffusionData(Connection, ServerOperate.OperateType.Delete, TableName, null, KeyFields, KeyValues);
            }
            Connection.DeleteRecord(TableName, KeyFields, KeyValues);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public static void DeleteRecord(OleDbConnection Connection, string TableName,
            string KeyField, object KeyValue, bool CheckTrigger = true)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            //触发器
            if (CheckTrigger && !object.ReferenceEquals(DatabaseServer.IDFImplType, null) && DatabaseServer.IDFActive)
            {
                IDFImpl IDFImpl = DatabaseServer.IDFImplType.Assembly.CreateInstance(DatabaseServer.IDFImplType.FullName) as IDFImpl;
                // The single key is wrapped into one-element arrays so the notification receives
                // the same shape as the multi-key overload.
                IDFImpl.CreateRealTimeDiffusionData(Connection, ServerOperate.OperateType.Delete, TableName, null, new string[] { KeyField }, new object[] { KeyValue });
            }
            OleDbDataAdapter a = new OleDbDataAdapter();
            a.DeleteCommand = new OleDbCommand();
            a.DeleteCommand.Connection = Connection;
            // Single-key form: " delete from T where K = ?", with KeyValue as its only parameter.
            a.DeleteCommand.CommandText = " delete from " + TableName + " where " + KeyField + " = ?";
            a.DeleteCommand.Parameters.Clear();
            a.DeleteCommand.Parameters.AddWithValue(KeyField, KeyValue);
            a.DeleteCommand.ExecuteNonQuery();
            a.DeleteCommand.Dispose();
            a.Dispose();
            a.DeleteCommand = null;
            a = null;
            GC.Collect();
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public static void DeleteRecord(WDOleDbConnection Connection, string TableName,
            string KeyField, object KeyValue, bool CheckTrigger = true)
        {
            //触发器
            if (CheckTrigger && !object.ReferenceEquals(DatabaseServer.IDFImplType, null) && DatabaseServer.IDFActive)
            {
                IDFImpl IDFImpl = DatabaseServer.IDFImplType.Assembly.CreateInstance(DatabaseServer.IDFImplType.FullName) as IDFImpl;
                IDFImpl.CreateRealTimeDiffusionData(Connection, ServerOperate.OperateType.Delete, TableName, null, new string[] { KeyField }, new object[] { KeyValue });
            }
            Connection.DeleteRecord(TableName, KeyField, KeyValue);
        }

        /// <summary>
        /// 运行命令
        /// </summary>
        public static void ExecuteCommand(OleDbConnection Connection,
            string CommandText, object[] Params)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // Runs a command with a plain OleDbCommand and no adapter, for statements whose result
            // set is not read.
            OleDbCommand a = new OleDbCommand();
            a.Connection = Connection;
            a.CommandText = CommandText;
            // A null or empty Params runs CommandText with no parameters. Otherwise the values are
            // named Param0, Param1 and so on and bound by position to the ? markers.
            if (!object.ReferenceEquals(Params, null) && Params.Length > 0)
            {
                //参数
                a.Parameters.Clear();
                for (int i = 0; i < Params.Length; i++)
                {
                    a.Parameters.AddWithValue("Param" + i, Params[i]);
                }
            }
            // No trigger notification is raised here, whatever rows the command changes.
            a.ExecuteNonQuery();
            a.Dispose();
            a = null;
            GC.Collect();
        }

        /// <summary>
        /// 运行命令
        /// </summary>
        public static void ExecuteCommand(WDOleDbConnection Connection,
            string CommandText, object[] Params)
        {
            // Forwarded to WDOleDbConnection.ExecuteCommand, again without any trigger
            // notification.
            Connection.ExecuteCommand(CommandText, Params);
        }

        #endregion
    }
}
