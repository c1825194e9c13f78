/*
 * Describes the operator table to the shared table framework and turns that description into SQL
 * text and sign-in checks. DoCreate registers the columns and table properties, and the FieldParam
 * properties then feed every GetCommandText builder. Those builders splice column names, table
 * names, quote-doubled string values and integer keys into select statements. The Check, Login and
 * ChangePassword methods run these statements either through an OleDbConnection with a local
 * adapter or through a WDOleDbConnection's GetData, then map the rows to a UserLogin.DataType
 * code. Every hash is made with the method selected by
 * GlobalDatabase.LocalParams.Delphi_PasswordVerify, so stored and checked values agree only while
 * that setting stays the same.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using static Synelix.Database.Provider;

namespace Synelix.Database
{
	/// <summary>
	/// System.User
	/// 人员表
	/// </summary>
    public class OperatorIntf : TableIntf,IOperator
    {
        /// <summary>
        /// Registers the columns and table metadata that the rest of the class reads; base.DoCreate
        /// runs first so the inherited setup is in place before these fields are added.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            // Each Add returns a FieldParam kept in a private field; the public properties hand
            // out these objects, and every query builder splices in their FieldName.
            FCode = this.FieldParams.Add("F_Code",
                typeof(System.String), 12, "代码", 12);
            FName = this.FieldParams.Add("F_Name",
                typeof(System.String), 40, "姓名", 40);
            FPassword = this.FieldParams.Add("F_Password",
                typeof(System.String), 32, "密码", 0);
            FState = this.FieldParams.Add("F_State",
                typeof(int), 0, "状态值", 0);
            FStateName = this.FieldParams.Add("F_StateName",
                typeof(String), 0, "状态", 4);
            FOrgID = this.FieldParams.Add("F_OrgID",
                typeof(int), 0, "机构ID", 0);
            FOrgCode = this.FieldParams.Add("F_OrgCode",
                typeof(String), 0, "机构代码", 0);
            FOrgName = this.FieldParams.Add("F_OrgName",
                typeof(String), 40, "所属机构", 40);

            // F_Flag is added with the two-argument Add; ChangePassword resets it to 0, and
            // GetUserInfo returns it as PasswordFlag.
            FFlag = this.FieldParams.Add("F_Flag", typeof(int));

            // Query builders read this value back as TableProps.TableName for the from clause of
            // operator selects.
            this.TableProps.TableName = "T_Operator";

            this.TableProps.DisplayName = "操作人员";
            // Links this table to the SecurityIntf grant code and to the event codes for inserts,
            // updates and deletes of operators.
            this.TableProps.GrantCode = SecurityIntf.GrantCode.Operator;

            this.TableProps.InsertEvent = SecurityIntf.Events.Operator_Insert;
            this.TableProps.UpdateEvent = SecurityIntf.Events.Operator_Update;
            this.TableProps.DeleteEvent = SecurityIntf.Events.Operator_Delete;
        }

        /// <summary>
        /// These properties return null until DoCreate has assigned the backing fields, so the
        /// query builders and the checks depend on DoCreate having run.
        /// </summary>
        public FieldParam Code { get { return FCode; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam Password { get { return FPassword; } }
        public FieldParam OrgID { get { return FOrgID; } }
        public FieldParam OrgCode { get { return FOrgCode; } }
        public FieldParam OrgName { get { return FOrgName; } }
        public FieldParam State { get { return FState; } }
        public FieldParam StateName { get { return FStateName; } }
        public FieldParam Flag { get { return FFlag; } }

        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FPassword;
        private FieldParam FOrgID;
        private FieldParam FOrgCode;
        private FieldParam FOrgName;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FFlag;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. A null input returns null, and concatenating null in C# yields an empty
        /// string, so the literal becomes ''.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Lists operators from the bare table with no join, so an operator appears even when its
        /// org ID has no matching org row; rows are sorted by code.
        /// </summary>
        public virtual string GetCommandText()
        {
            return
                " select   a." + ID.FieldName + @"
        , a." + Code.FieldName + @"
        , a." + Name.FieldName + @"
        , a." + Password.FieldName + @"
        , a." + OrgID.FieldName + @"
        , a." + State.FieldName + @"
 from     " + this.TableProps.TableName + @" a 
 order by a." + Code.FieldName + "";
        }

        /// <summary>
        /// Provider-aware list: inner-joins the org table to add the org name under OrgName's
        /// column name, and asks OperatorState.GetEnumCommandText for a provider-specific
        /// expression that labels the state under StateName's column. The join leaves out operators
        /// whose org ID has no org row.
        /// </summary>
        public virtual string GetCommandText(Synelix.Database.Provider.DataType pt)
        {
            return
                " select   a." + ID.FieldName + @"
        , a." + Code.FieldName + @"
        , a." + Name.FieldName + @"
        , a." + Password.FieldName + @"
        , a." + OrgID.FieldName + @"
        , b." + SecurityIntf.Org.Name.FieldName + " as " + OrgName.FieldName + @"
        , a." + State.FieldName + @"
        ,   " + OperatorState.GetEnumCommandText(pt,
                "a." + State.FieldName, StateName.FieldName) + @"
 from     " + this.TableProps.TableName + @" a 
        , " + SecurityIntf.Org.TableName + @" b 
 where  a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
 order by a." + Code.FieldName + "";
        }

        /// <summary>
        /// Same columns as the parameterless list, filtered to one org; AOrgID is an int written in
        /// with ToString, so it needs no quoting.
        /// </summary>
        public virtual string GetCommandText_ByOrgID(int AOrgID)
        {
            return
                " select   a." + ID.FieldName + @"
        , a." + Code.FieldName + @"
        , a." + Name.FieldName + @"
        , a." + Password.FieldName + @"
        , a." + OrgID.FieldName + @"
        , a." + State.FieldName + @"
 from      " + this.TableProps.TableName + " a " + @"
 where   a." + OrgID.FieldName + @" = " + AOrgID.ToString() + @"
 order by a." + Code.FieldName + "";
        }

        /// <summary>
        /// Joined form of the org filter; the org condition sits beside the join condition, so an
        /// org ID with no org row returns nothing.
        /// </summary>
        public virtual string GetCommandText_ByOrgID(Synelix.Database.Provider.DataType pt, int AOrgID)
        {
            return
                " select   a." + ID.FieldName + @"
        , a." + Code.FieldName + @"
        , a." + Name.FieldName + @"
        , a." + Password.FieldName + @"
        , a." + OrgID.FieldName + @"
        , b." + SecurityIntf.Org.Name.FieldName + " as " + OrgName.FieldName + @"
        , a." + State.FieldName + @"
        ,   " + OperatorState.GetEnumCommandText(pt,
                "a." + State.FieldName, StateName.FieldName) + @"
 from     " + this.TableProps.TableName + @" a 
        , " + SecurityIntf.Org.TableName + @" b 
 where  a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
    and a." + OrgID.FieldName + " = " + AOrgID.ToString() + @"
 order by a." + Code.FieldName + "";
        }

        /// <summary>
        /// 所有权限所属个人,主要为了区分获得菜单和列权限权限用
        /// </summary>
        /// <param name="UserCode"></param>
        /// <param name="AuthrityCode"></param>
        /// <returns>SELECT a.F_State FROM T_RoleAuthority a, T_OperatorRole b, T_Operator c, T_Authority d
        ///where  a.F_RoleID = b.F_RoleID and b.F_OperatorID =c.Fid and a.F_AuthorityID = d.F_ID
        /// and   c.F_Code = '101' and d.F_Code = 're_stock_nums'
        /// order by F_State desc </returns>
        
        public virtual string GetCommandText(string UserCode, string AuthrityCode)
        {
            // Joins role-authority, operator-role, operator and authority rows and returns the
            // role-authority state for each role of the given operator that links to the given
            // authority. An operator with several such roles yields several rows, which are sorted
            // descending by the state column name.
            return @" select a."+SecurityIntf.RoleAuthority.State.FieldName+ @"
 from     " + SecurityIntf.RoleAuthority.TableName + @" a 
        , " + SecurityIntf.OperatorRole.TableName + @" b 
        , " + this.TableName + @" c 
        , " + SecurityIntf.Authority.TableName + @" d 
 where  a." + SecurityIntf.RoleAuthority.RoleID.FieldName + " = b." + SecurityIntf.OperatorRole.RoleID.FieldName + @"
    and b." + SecurityIntf.OperatorRole.OperatorID.FieldName + " = c." + ID.FieldName + @"
    and a." + SecurityIntf.RoleAuthority.AuthorityID.FieldName + " = d." + SecurityIntf.Authority.ID.FieldName + @"
    and c." + Code.FieldName + " = '" + EscapeSqlString(UserCode) + @"'
    and d." + SecurityIntf.Authority.Code.FieldName + " = '" + EscapeSqlString(AuthrityCode) + @"'
 order by " + State.FieldName + @" desc ";
        }

        /// <summary>
        /// 所有权限所属个人,主要为了区分获得菜单和列权限权限用
        /// </summary>
        /// <param name="UserCode"></param>
        /// <param name="AuthrityCode"></param>
        /// <returns>
        /// " select a.F_State from T_RoleAuthority a,T_OperatorRole b,T_Operator c,T_Authority d
        ///where a.F_RoleID = b.F_RoleID and b.F_OperatorID=c.FID and a.F_AuthorityID = d.F_ID
        /// and c.F_Code = '" + NewCode + "' and d.F_Code = 're_stock_nums'
        /// and a.F_State = " + ((int)Synelix.Database.AuthorityState.DataType.Write).ToString() + @"
        ///order by F_State desc 
        /// </returns>
        public virtual string GetCommandText_WriteAuthrity(string UserCode, string AuthrityCode)
        {
            // Differs from GetCommandText(string, string) only by requiring the role-authority
            // state to equal AuthorityState Write, so any returned row means the operator holds
            // write on that authority through at least one role.
            return @" select a." + SecurityIntf.RoleAuthority.State.FieldName + @"
 from     " + SecurityIntf.RoleAuthority.TableName + @" a 
        , " + SecurityIntf.OperatorRole.TableName + @" b 
        , " + this.TableName + @" c         , " + SecurityIntf.Authority.TableName + @" d 
 where  a." + SecurityIntf.RoleAuthority.RoleID.FieldName + " = b." + SecurityIntf.OperatorRole.RoleID.FieldName + @"
    and b." + SecurityIntf.OperatorRole.OperatorID.FieldName + " = c." + ID.FieldName + @"
    and a." + SecurityIntf.RoleAuthority.AuthorityID.FieldName + " = d." + SecurityIntf.Authority.ID.FieldName + @"
    and c." + Code.FieldName + " = '" + EscapeSqlString(UserCode) + @"'
    and d." + SecurityIntf.Authority.Code.FieldName + " = '" + EscapeSqlString(AuthrityCode) + @"'
    and a." + SecurityIntf.RoleAuthority.State.FieldName + " = " + ((int)AuthorityState.DataType.Write).ToString() + @"
 order by " + State.FieldName + @" desc ";
        }

        /// <summary>
        /// Same join as GetCommandText(string, string), with no state filter. CheckWriteAuthority
        /// reads only the first row, so the descending order decides which role's state it sees.
        /// </summary>
        public virtual string GetCommandText_ByCheck_WriteAuthrity(string UserCode, string AuthrityCode)
        {
            return @" select a." + SecurityIntf.RoleAuthority.State.FieldName + @"
 from     " + SecurityIntf.RoleAuthority.TableName + @" a 
        , " + SecurityIntf.OperatorRole.TableName + @" b 
        , " + this.TableName + @" c         , " + SecurityIntf.Authority.TableName + @" d 
 where  a." + SecurityIntf.RoleAuthority.RoleID.FieldName + " = b." + SecurityIntf.OperatorRole.RoleID.FieldName + @"
    and b." + SecurityIntf.OperatorRole.OperatorID.FieldName + " = c." + ID.FieldName + @"
    and a." + SecurityIntf.RoleAuthority.AuthorityID.FieldName + " = d." + SecurityIntf.Authority.ID.FieldName + @"
    and c." + Code.FieldName + " = '" + EscapeSqlString(UserCode) + @"'
    and d." + SecurityIntf.Authority.Code.FieldName + " = '" + EscapeSqlString(AuthrityCode) + @"'
 order by " + State.FieldName + @" desc ";
        }

        /// <summary>
        /// Lists operators in the Incumbency state that have at least one role whose link to the
        /// authority is in Write state. Because the EXISTS subquery ties x1's operator ID back to
        /// the outer row, each operator appears once however many roles qualify; x2's code column
        /// is matched against AAuthorityCode.
        /// </summary>
        public virtual string GetCommandText_Operator_Write(string AAuthorityCode)
        {
            return @" select   a." + ID.FieldName + @"
        , a." + Name.FieldName + @"
 from     " + this.TableProps.TableName + @" a 
 where  a." + State.FieldName + " = " + ((int)OperatorState.DataType.Incumbency).ToString() + @"
    and exists( 
       select x." + SecurityIntf.RoleAuthority.ID.FieldName + @"
       from " + SecurityIntf.RoleAuthority.TableName + @" x 
          , " + SecurityIntf.OperatorRole.TableName + @" x1 
          , " + SecurityIntf.Authority.TableName + @" x2 
       where x." + SecurityIntf.RoleAuthority.RoleID.FieldName + " = x1." + SecurityIntf.OperatorRole.RoleID.FieldName + @"
         and x." + SecurityIntf.RoleAuthority.AuthorityID.FieldName + " = x2." + SecurityIntf.Authority.ID.FieldName + @"
         and x." + SecurityIntf.RoleAuthority.State.FieldName + " = " + ((int)AuthorityState.DataType.Write).ToString() + @"         and x2." + Code.FieldName + " = '" + EscapeSqlString(AAuthorityCode) + @"'
         and x1." + SecurityIntf.OperatorRole.OperatorID.FieldName + " = a." + ID.FieldName + @"
    )  order by a." + Code.FieldName + "";
        }

        /// <summary>
        /// Same as GetCommandText_Operator_Write without the Write condition, so a role link to the
        /// authority in any state qualifies.
        /// </summary>
        public virtual string GetCommandText_Operator(string AAuthorityCode)
        {
            return @" select   a." + ID.FieldName + @"
        , a." + Name.FieldName + @"
 from     " + this.TableProps.TableName + @" a 
 where  a." + State.FieldName + " = " + ((int)OperatorState.DataType.Incumbency).ToString() + @"
    and exists( 
       select x." + SecurityIntf.RoleAuthority.ID.FieldName + @"
       from " + SecurityIntf.RoleAuthority.TableName + @" x 
          , " + SecurityIntf.OperatorRole.TableName + @" x1 
          , " + SecurityIntf.Authority.TableName + @" x2 
       where x." + SecurityIntf.RoleAuthority.RoleID.FieldName + " = x1." + SecurityIntf.OperatorRole.RoleID.FieldName + @"
         and x." + SecurityIntf.RoleAuthority.AuthorityID.FieldName + " = x2." + SecurityIntf.Authority.ID.FieldName + @"
         and x2." + Code.FieldName + " = '" + EscapeSqlString(AAuthorityCode) + @"'
         and x1." + SecurityIntf.OperatorRole.OperatorID.FieldName + " = a." + ID.FieldName + @"
    )  order by a." + Code.FieldName + "";
        }

        /// <summary>
        /// Fetches one operator by code together with flag, state and the joined org code and name.
        /// Every Check, Login and ChangePassword path that works by code starts from this query, so
        /// an operator whose org ID has no org row is treated as not existing.
        /// </summary>
        public virtual string GetCommandText_ByCode(string ACode)
        {
            return
                " select   a." + ID.FieldName + @"
        , a." + Code.FieldName + @"
        , a." + Name.FieldName + @"
        , a." + Password.FieldName + @"
        , a." + OrgID.FieldName + @"
        , a." + Flag.FieldName + @"
        , a." + State.FieldName + @"
        , b." + SecurityIntf.Org.Code.FieldName + " as " + OrgCode.FieldName + @"
        , b." + SecurityIntf.Org.Name.FieldName + " as " + OrgName.FieldName + @"
 from     " + this.TableProps.TableName + @" a 
        , " + SecurityIntf.Org.TableName + @" b 
  where  a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
    and a." + Code.FieldName + " = '" + EscapeSqlString(ACode) + "'";
        }

        /// <summary>
        /// ID counterpart of GetCommandText_ByCode; AID is an int appended directly, so it needs no
        /// quoting.
        /// </summary>
        public virtual string GetCommandText_ByID(int AID)
        {
            return
                " select   a." + ID.FieldName + @"
        , a." + Code.FieldName + @"
        , a." + Name.FieldName + @"
        , a." + Password.FieldName + @"
        , a." + OrgID.FieldName + @"
        , a." + Flag.FieldName + @"
        , a." + State.FieldName + @"
        , b." + SecurityIntf.Org.Code.FieldName + " as " + OrgCode.FieldName + @"
        , b." + SecurityIntf.Org.Name.FieldName + " as " + OrgName.FieldName + @"
 from     " + this.TableProps.TableName + @" a 
        , " + SecurityIntf.Org.TableName + @" b 
 where  a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
    and a." + ID.FieldName + " = " + AID + "";
        }

        /// <summary>
        /// Opens the connection if it is closed and leaves it open afterwards, so the caller keeps
        /// ownership of the connection.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckOperator(OleDbConnection Connection, string OpeartorCode)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }

            // A fresh adapter, command and table are built for this one lookup and bound to the
            // caller's connection.
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            DataTable st = new DataTable();
            adapter.SelectCommand = new OleDbCommand();
            adapter.SelectCommand.Connection = Connection;

            adapter.SelectCommand.CommandText = GetCommandText_ByCode(OpeartorCode);
            adapter.Fill(st);

            UserLogin.DataType Result = Synelix.Database.UserLogin.DataType.UserNotExists;
            // Only the first row is read. A state equal to Incumbency gives OK, any other state
            // gives UserDimission, and no row at all leaves UserNotExists.
            if (st.Rows.Count > 0)
            {
                // A null state turns into an empty string through ToString, and Convert.ToInt32
                // rejects that with a FormatException.
                OperatorState.DataType dt = OperatorState.ToDataType(
                    Convert.ToInt32(st.Rows[0][State.FieldName].ToString()));
                if (dt == OperatorState.DataType.Incumbency)
                {
                    Result = Synelix.Database.UserLogin.DataType.OK;
                }
                else
                {
                    Result = Synelix.Database.UserLogin.DataType.UserDimission;
                }
            }
            // Disposes the command, adapter and table but not the connection, then forces a full
            // garbage collection before returning.
            adapter.SelectCommand.Dispose();
            adapter.Dispose();
            st.Dispose();
            adapter.SelectCommand = null;
            adapter = null;
            st = null;
            System.GC.Collect();

            return Result;
        }

        /// <summary>
        /// Makes the same decision as the OleDbConnection overload, but runs the query through
        /// GetData; this overload does no opening or disposal itself.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckOperator(WDOleDbConnection Connection, string OpeartorCode)
        {
            DataTable st =
                Connection.GetData(GetCommandText_ByCode(OpeartorCode));

            UserLogin.DataType Result = Synelix.Database.UserLogin.DataType.UserNotExists;
            if (st.Rows.Count > 0)
            {
                OperatorState.DataType dt = OperatorState.ToDataType(
                    Convert.ToInt32(st.Rows[0][State.FieldName].ToString()));
                if (dt == OperatorState.DataType.Incumbency)
                {
                    Result = Synelix.Database.UserLogin.DataType.OK;
                }
                else
                {
                    Result = Synelix.Database.UserLogin.DataType.UserDimission;
                }
            }

            return Result;
        }

        /// <summary>
        /// Stored values are hashes, so the given password is hashed and compared with the stored
        /// string using ordinal, case-sensitive ==. A stored hash whose letter case differs from
        /// the hasher's output does not match.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckPassword(OleDbConnection Connection, string OperatorCode, string Passwd)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }

            OleDbDataAdapter adapter = new OleDbDataAdapter();
            DataTable st = new DataTable();
            adapter.SelectCommand = new OleDbCommand();
            adapter.SelectCommand.Connection = Connection;

            adapter.SelectCommand.CommandText = GetCommandText_ByCode(OperatorCode);
            adapter.Fill(st);

            UserLogin.DataType Result;
            // When no row matches, UserNotExists is returned without hashing anything.
            if (st.Rows.Count == 0)
            {
                Result = UserLogin.DataType.UserNotExists;
            }
            else
            {
                string psw = st.Rows[0][Password.FieldName].ToString();
                string Newpsw = "";
                // Must pick the same hash as Insert, Update and ChangePassword did when the value
                // was stored; flipping this switch makes existing hashes stop matching.
                if (GlobalDatabase.LocalParams.Delphi_PasswordVerify)
                {
                    Newpsw = Synelix.Enterprise.DelphiMD5.Get_Delphi_MD5_32(Passwd);
                }
                else
                {
                    Newpsw = Synelix.Enterprise.MD5Cryptography.GetMD5_32(Passwd);
                }
                if (psw == Newpsw)
                {
                    Result = UserLogin.DataType.OK;
                }
                else
                {
                    Result = UserLogin.DataType.PasswordVerifyError;
                }
            }

            adapter.SelectCommand.Dispose();
            adapter.Dispose();
            st.Dispose();
            adapter.SelectCommand = null;
            adapter = null;
            st = null;
            System.GC.Collect();

            return Result;
        }

        /// <summary>
        /// Same logic as the OleDbConnection code overload, with the row fetched through GetData.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckPassword(WDOleDbConnection Connection, string OperatorCode, string Passwd)
        {
            DataTable st =
                Connection.GetData(GetCommandText_ByCode(OperatorCode));

            UserLogin.DataType Result;
            if (st.Rows.Count == 0)
            {
                Result = UserLogin.DataType.UserNotExists;
            }
            else
            {
                string psw = st.Rows[0][Password.FieldName].ToString();
                string Newpsw = "";
                if (GlobalDatabase.LocalParams.Delphi_PasswordVerify)
                {
                    Newpsw = Synelix.Enterprise.DelphiMD5.Get_Delphi_MD5_32(Passwd);
                }
                else
                {
                    Newpsw = Synelix.Enterprise.MD5Cryptography.GetMD5_32(Passwd);
                }
                if (psw == Newpsw)
                {
                    Result = UserLogin.DataType.OK;
                }
                else
                {
                    Result = UserLogin.DataType.PasswordVerifyError;
                }
            }

            return Result;
        }

        /// <summary>
        /// Looks the operator up by ID instead of by code; the hashing and the comparison match the
        /// code overload.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckPassword(OleDbConnection Connection, int OperatorID, string Passwd)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }

            OleDbDataAdapter adapter = new OleDbDataAdapter();
            DataTable st = new DataTable();
            adapter.SelectCommand = new OleDbCommand();
            adapter.SelectCommand.Connection = Connection;

            adapter.SelectCommand.CommandText = GetCommandText_ByID(OperatorID);
            adapter.Fill(st);

            UserLogin.DataType Result;
            if (st.Rows.Count == 0)
            {
                Result =  UserLogin.DataType.UserNotExists;
            }
            else
            {
                string psw = st.Rows[0][Password.FieldName].ToString();
                string Newpsw = "";
                if (GlobalDatabase.LocalParams.Delphi_PasswordVerify)
                {
                    Newpsw = Synelix.Enterprise.DelphiMD5.Get_Delphi_MD5_32(Passwd);
                }
                else
                {
                    Newpsw = Synelix.Enterprise.MD5Cryptography.GetMD5_32(Passwd);
                }
                if (psw == Newpsw)
                {
                    Result = UserLogin.DataType.OK;
                }
                else
                {
                    Result =  UserLogin.DataType.PasswordVerifyError;
                }
            }

            adapter.SelectCommand.Dispose();
            adapter.Dispose();
            st.Dispose();
            adapter.SelectCommand = null;
            adapter = null;
            st = null;
            System.GC.Collect();

            return Result;
        }

        /// <summary>
        /// ID lookup through GetData; the outcomes are UserNotExists, OK or PasswordVerifyError, as
        /// in the other CheckPassword overloads.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckPassword(WDOleDbConnection Connection, int OperatorID, string Passwd)
        {
            DataTable st =
                Connection.GetData(GetCommandText_ByID(OperatorID));

            UserLogin.DataType Result;
            if (st.Rows.Count == 0)
            {
                Result = UserLogin.DataType.UserNotExists;
            }
            else
            {
                string psw = st.Rows[0][Password.FieldName].ToString();
                string Newpsw = "";
                if (GlobalDatabase.LocalParams.Delphi_PasswordVerify)
                {
                    Newpsw = Synelix.Enterprise.DelphiMD5.Get_Delphi_MD5_32(Passwd);
                }
                else
                {
                    Newpsw = Synelix.Enterprise.MD5Cryptography.GetMD5_32(Passwd);
                }
                if (psw == Newpsw)
                {
                    Result = UserLogin.DataType.OK;
                }
                else
                {
                    Result = UserLogin.DataType.PasswordVerifyError;
                }
            }

            return Result;
        }

        /// <summary>
        /// Reuses one adapter and one table for three queries in order: the operator by code, the
        /// authority by code, then the role-authority join for both.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckAuthority(OleDbConnection Connection, string OperatorCode, string AuthorityCode)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }

            OleDbDataAdapter adapter = new OleDbDataAdapter();
            DataTable st = new DataTable();
            adapter.SelectCommand = new OleDbCommand();
            adapter.SelectCommand.Connection = Connection;

            adapter.SelectCommand.CommandText = GetCommandText_ByCode(OperatorCode);
            adapter.Fill(st);

            UserLogin.DataType Result;
            if (st.Rows.Count > 0)
            {
                Result = UserLogin.DataType.UserNotExists;
            }

            adapter.SelectCommand.CommandText =
                SecurityIntf.Authority.GetCommandTextByCode(AuthorityCode);
            // Clear removes the rows kept from the previous Fill, so Rows.Count afterwards counts
            // only the new query's result.
            st.Clear();
            adapter.Fill(st);

            if (st.Rows.Count == 0)
            {
                Result = UserLogin.DataType.AuthorityNotExists;
            }

            // Joins through GetCommandText(string, string) on SecurityIntf.Operator, so every role
            // state counts, read-only included.
            adapter.SelectCommand.CommandText =
                SecurityIntf.Operator.GetCommandText(OperatorCode, AuthorityCode);
            st.Clear();
            adapter.Fill(st);

            // The join query sets the returned value: any linked role-authority row gives OK, and
            // none gives AuthorityNotAllow.
            if (st.Rows.Count == 0)
            {
                Result =  UserLogin.DataType.AuthorityNotAllow;
            }
            else
            {
                Result = UserLogin.DataType.OK;
            }

            adapter.SelectCommand.Dispose();
            adapter.Dispose();
            st.Dispose();
            adapter.SelectCommand = null;
            adapter = null;
            st = null;
            System.GC.Collect();

            return Result;
        }

        /// <summary>
        /// st is reassigned to each GetData result in turn; each Clear runs on the table that is
        /// about to be replaced.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckAuthority(WDOleDbConnection Connection, string OperatorCode, string AuthorityCode)
        {
            DataTable st =
                Connection.GetData(GetCommandText_ByCode(OperatorCode));
            UserLogin.DataType Result;
            if (st.Rows.Count > 0)
            {
                Result = UserLogin.DataType.UserNotExists;
            }
            st.Clear();

            st =
                Connection.GetData(SecurityIntf.Authority.GetCommandTextByCode(AuthorityCode));
            if (st.Rows.Count == 0)
            {
                Result = UserLogin.DataType.AuthorityNotExists;
            }
            st.Clear();

            st =
                Connection.GetData(SecurityIntf.Operator.GetCommandText(OperatorCode, AuthorityCode));
            if (st.Rows.Count == 0)
            {
                Result = UserLogin.DataType.AuthorityNotAllow;
            }
            else
            {
                Result = UserLogin.DataType.OK;
            }

            return Result;
        }

        /// <summary>
        /// Stops at UserNotExists when the operator code finds no row; otherwise it goes on to the
        /// authority lookup and the role join.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckWriteAuthority(OleDbConnection Connection, string OperatorCode, string AuthorityCode)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }

            OleDbDataAdapter adapter = new OleDbDataAdapter();
            DataTable st = new DataTable();
            adapter.SelectCommand = new OleDbCommand();
            adapter.SelectCommand.Connection = Connection;

            // Same open-if-closed and single-adapter pattern as CheckAuthority; the connection is
            // left open when the method returns.
            adapter.SelectCommand.CommandText = GetCommandText_ByCode(OperatorCode);
            adapter.Fill(st);

            UserLogin.DataType Result;
            if (st.Rows.Count == 0)
            {
                Result = UserLogin.DataType.UserNotExists;
            }
            else
            {
                // Emptied before the refill so the authority query's row count is not inflated by
                // the operator row.
                st.Clear();

                adapter.SelectCommand.CommandText = Synelix.Database.SecurityIntf.Authority.GetCommandTextByCode(AuthorityCode);
                adapter.Fill(st);

                if (st.Rows.Count == 0)
                {
                    Result = UserLogin.DataType.AuthorityNotExists;
                }

                st.Clear();

                adapter.SelectCommand.CommandText = Synelix.Database.SecurityIntf.Operator.GetCommandText_ByCheck_WriteAuthrity(OperatorCode, AuthorityCode);
                adapter.Fill(st);

                // Only the first joined row is examined. Its state equal to Write gives OK, and
                // any other state gives AuthorityReadonly. For example, with two roles linked to
                // the authority, two rows come back and the one sorted first decides.
                if (st.Rows.Count == 0)
                {
                    Result = UserLogin.DataType.AuthorityNotAllow;
                }
                else
                {
                    // A null state turns into an empty string, which Convert.ToInt32 rejects with
                    // a FormatException.
                    AuthorityState.DataType df =
                        (AuthorityState.DataType)Convert.ToInt32(st.Rows[0][SecurityIntf.RoleAuthority.State.FieldName].ToString());
                    if (df == AuthorityState.DataType.Write)
                        Result = UserLogin.DataType.OK;
                    else
                    {
                        Result = UserLogin.DataType.AuthorityReadonly;
                    }
                }
            }

            adapter.SelectCommand.Dispose();
            adapter.Dispose();
            st.Dispose();

            adapter.SelectCommand = null;
            adapter = null;
            st = null;
            System.GC.Collect();

            return Result;
        }

        /// <summary>
        /// GetData form of CheckWriteAuthority, with the same nesting and outcomes and no adapter
        /// disposal.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType CheckWriteAuthority(WDOleDbConnection Connection, string OperatorCode, string AuthorityCode)
        {
            DataTable st =
                Connection.GetData(GetCommandText_ByCode(OperatorCode));
            UserLogin.DataType Result;
            if (st.Rows.Count == 0)
            {
                Result = UserLogin.DataType.UserNotExists;
            }
            else
            {
                st.Clear();
                st =
                    Connection.GetData(Synelix.Database.SecurityIntf.Authority.GetCommandTextByCode(AuthorityCode));
                if (st.Rows.Count == 0)
                {
                    Result = UserLogin.DataType.AuthorityNotExists;
                }

                st.Clear();

                st =
                    Connection.GetData(Synelix.Database.SecurityIntf.Operator.GetCommandText_ByCheck_WriteAuthrity(OperatorCode, AuthorityCode));
                if (st.Rows.Count == 0)
                {
                    Result = UserLogin.DataType.AuthorityNotAllow;
                }
                else
                {
                    AuthorityState.DataType df =
                        (AuthorityState.DataType)Convert.ToInt32(st.Rows[0][SecurityIntf.RoleAuthority.State.FieldName].ToString());
                    if (df == AuthorityState.DataType.Write)
                        Result = UserLogin.DataType.OK;
                    else
                    {
                        Result = UserLogin.DataType.AuthorityReadonly;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Each stage runs only when its LocalParams switch is on, in the order operator, password,
        /// version, and the first non-OK result is returned unchanged. With all three switches off,
        /// no query runs and OK comes back. Example: with VerifyUser on and an operator whose state
        /// is not Incumbency, UserDimission is returned before the password is looked at.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType Login(OleDbConnection Connection, string OperatorCode,
            string Password, string VersionCode, int VersionNumber)
        {
            // Opened here so the checks below share one open connection; it is not closed on
            // return.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            UserLogin.DataType Result;
            if (GlobalDatabase.LocalParams.VerifyUser)
            {
                Result = this.CheckOperator(Connection, OperatorCode);
                if (Result != Synelix.Database.UserLogin.DataType.OK)
                {
                    return Result;
                }
            }

            if (GlobalDatabase.LocalParams.VerifyPassword)
            {
                Result = this.CheckPassword(Connection, OperatorCode, Password);
                if (Result != Synelix.Database.UserLogin.DataType.OK)
                {
                    return Result;
                }
            }

            if (GlobalDatabase.LocalParams.VerifyVersion)
            {
                // The version check goes to SecurityIntf.Version.CheckVersion on the same
                // connection.
                Result = Synelix.Database.SecurityIntf.Version.CheckVersion(Connection, VersionCode, VersionNumber);
                if (Result != Synelix.Database.UserLogin.DataType.OK)
                {
                    return Result;
                }
            }

            return Synelix.Database.UserLogin.DataType.OK;
        }

        /// <summary>
        /// WDOleDbConnection form of Login, with the same switch order and early returns.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType Login(WDOleDbConnection Connection, string OperatorCode,
                                      string Password, string VersionCode, int VersionNumber)
        {
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }

            UserLogin.DataType Result;
            if (GlobalDatabase.LocalParams.VerifyUser)
            {
                Result = this.CheckOperator(Connection, OperatorCode);
                if (Result != Synelix.Database.UserLogin.DataType.OK)
                {
                    return Result;
                }
            }

            if (GlobalDatabase.LocalParams.VerifyPassword)
            {
                Result = this.CheckPassword(Connection, OperatorCode, Password);
                if (Result != Synelix.Database.UserLogin.DataType.OK)
                {
                    return Result;
                }
            }

            if (GlobalDatabase.LocalParams.VerifyVersion)
            {
                Result =
                    Synelix.Database.SecurityIntf.Version.CheckVersion(Connection, VersionCode, VersionNumber);
                if (Result != Synelix.Database.UserLogin.DataType.OK)
                {
                    return Result;
                }
            }

            return UserLogin.DataType.OK;
        }

        /// <summary>
        /// The old password must verify first. Any non-OK result from CheckPassword, such as
        /// UserNotExists or PasswordVerifyError, is returned and nothing is written.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType ChangePassword(OleDbConnection Connection,
            string OperatorCode, string OldPassword, string NewPassword)
        {
            // CheckPassword opens the connection if it is closed, so UpdateRecord below receives
            // an open connection.
            UserLogin.DataType Result =
                CheckPassword(Connection, OperatorCode, OldPassword);
            if (Result != Synelix.Database.UserLogin.DataType.OK)
            {
                return Result;
            }
            string psw = "";
            if (GlobalDatabase.LocalParams.Delphi_PasswordVerify)
            {
                psw = Synelix.Enterprise.DelphiMD5.Get_Delphi_MD5_32(NewPassword);
            }
            else
            {
                psw = Synelix.Enterprise.MD5Cryptography.GetMD5_32(NewPassword);
            }

            // Writes the new hash and sets Flag to 0 on the rows whose Code equals OperatorCode.
            // The hash uses the same Delphi_PasswordVerify switch as CheckPassword, so a later
            // login compares like with like.
            Synelix.Database.DatabaseUtils.UpdateRecord(Connection,
                TableName,
                new string[] { Password.FieldName, Flag.FieldName },
                new object[] { psw, 0 },
                 new string[] { Code.FieldName }, new object[] { OperatorCode }, true);

            return UserLogin.DataType.OK;
        }

        /// <summary>
        /// Same verify-then-update sequence on a WDOleDbConnection.
        /// </summary>
        public virtual Synelix.Database.UserLogin.DataType ChangePassword(WDOleDbConnection Connection,
            string OperatorCode, string OldPassword, string NewPassword)
        {
            UserLogin.DataType Result =
                CheckPassword(Connection, OperatorCode, OldPassword);
            if (Result != Synelix.Database.UserLogin.DataType.OK)
            {
                return Result;
            }
            string psw = "";
            if (GlobalDatabase.LocalParams.Delphi_PasswordVerify)
            {
                psw = Synelix.Enterprise.DelphiMD5.Get_Delphi_MD5_32(NewPassword);
            }
            else
            {
                psw = Synelix.Enterprise.MD5Cryptography.GetMD5_32(NewPassword);
            }
            Synelix.Database.DatabaseUtils.UpdateRecord(Connection,
                TableName,
                new string[] { Password.FieldName, Flag.FieldName },
                new object[] { psw, 0 },
                new string[] { Code.FieldName }, new object[] { OperatorCode }, true);

            return UserLogin.DataType.OK;
        }

        /// <summary>
        /// Loads the operator through OperatorInfo, copies its values into the out parameters and
        /// logs the flag; the return value is always null.
        /// </summary>
        public virtual object GetUserInfo(OleDbConnection Connection, string OperatorCode,
            out int OperatorID, out string OperatorName,
            out int OperOrgID, out string OperOrgCode, out string OperOrgName,
            out int PasswordFlag)
        {
            OperatorInfo info = new OperatorInfo(Connection, OperatorCode);
            OperatorID = info.ID;
            OperatorName = info.Name;
            OperOrgID = info.OrgID;
            OperOrgCode = info.OrgCode;
            OperOrgName = info.OrgName;
            PasswordFlag = info.Flag;
            // The last log argument, "1" to "4", tells the four GetUserInfo overloads apart in the
            // server log.
            DatabaseServer.ServerLog.WriteLog("GetUserInfo",
                    ServerOperate.OperateType.Get, "Operator", PasswordFlag.ToString(), "1");
            return null;
        }

        /// <summary>
        /// ID form: OperatorInfo is built from the ID, and the code comes back as an out value.
        /// </summary>
        public virtual object GetUserInfo(OleDbConnection Connection, int OperatorID,
            out string OperatorCode, out string OperatorName, out int OperOrgID,
            out string OperOrgCode, out string OperOrgName, out int PasswordFlag)
        {

            OperatorInfo info = new OperatorInfo(Connection, OperatorID);
            OperatorCode = info.Code;
            OperatorName = info.Name;
            OperOrgID = info.OrgID;
            OperOrgCode = info.OrgCode;
            OperOrgName = info.OrgName;
            PasswordFlag = info.Flag;
            DatabaseServer.ServerLog.WriteLog("GetUserInfo",
                  ServerOperate.OperateType.Get, "Operator", PasswordFlag.ToString(), "2");

            return null;
        }

        /// <summary>
        /// WDOleDbConnection form of the code lookup, logged with "3".
        /// </summary>
        public virtual object GetUserInfo(WDOleDbConnection Connection, string OperatorCode,
            out int OperatorID, out string OperatorName,
            out int OperOrgID, out string OperOrgCode, out string OperOrgName,
            out int PasswordFlag)
        {

            OperatorInfo info = new OperatorInfo(Connection, OperatorCode);
            OperatorID = info.ID;
            OperatorName = info.Name;
            OperOrgID = info.OrgID;
            OperOrgCode = info.OrgCode;
            OperOrgName = info.OrgName;
            PasswordFlag = info.Flag;
            DatabaseServer.ServerLog.WriteLog("GetUserInfo",
                 ServerOperate.OperateType.Get, "Operator", PasswordFlag.ToString(), "3");
            return null;
        }

        /// <summary>
        /// WDOleDbConnection form of the ID lookup, logged with "4".
        /// </summary>
        public virtual object GetUserInfo(WDOleDbConnection Connection, int OperatorID,
            out string OperatorCode, out string OperatorName, out int OperOrgID,
            out string OperOrgCode, out string OperOrgName, out int PasswordFlag)
        {

            OperatorInfo info = new OperatorInfo(Connection, OperatorID);
            OperatorCode = info.Code;
            OperatorName = info.Name;
            OperOrgID = info.OrgID;
            OperOrgCode = info.OrgCode;
            OperOrgName = info.OrgName;
            PasswordFlag = info.Flag;
            DatabaseServer.ServerLog.WriteLog("GetUserInfo",
               ServerOperate.OperateType.Get, "Operator", PasswordFlag.ToString(), "4");
            return null;
        }

        /// <summary>
        /// Hashes APassword before storing it, so the stored value is what CheckPassword compares
        /// against. The values go to the base Insert in the order code, name, hash, org ID, state,
        /// and its int result is returned.
        /// </summary>
        public int Insert(WSConnection Connection,
                   string ACode, string AName, string APassword, int AOrgID,
                   OperatorState.DataType AState)
        {
            string psw = "";
            if (GlobalDatabase.LocalParams.Delphi_PasswordVerify)
            {
                psw = Synelix.Enterprise.DelphiMD5.Get_Delphi_MD5_32(APassword);
            }
            else
            {
                psw = Synelix.Enterprise.MD5Cryptography.GetMD5_32(APassword);
            }

            return Insert(Connection, new object[] { ACode,
                AName, psw, AOrgID, AState });
        }

        /// <summary>
        /// Uses the same hashing as Insert; KeyValue comes first in the array, ahead of the column
        /// values.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue,
                   string ACode, string AName, string APassword, int AOrgID,
                   OperatorState.DataType AState)
        {
            string psw = "";
            if (GlobalDatabase.LocalParams.Delphi_PasswordVerify)
            {
                psw = Synelix.Enterprise.DelphiMD5.Get_Delphi_MD5_32(APassword);
            }
            else
            {
                psw = Synelix.Enterprise.MD5Cryptography.GetMD5_32(APassword);
            }

            Update(Connection, new object[] { KeyValue,
                ACode, AName, psw, AOrgID, AState });
        }

        /// <summary>
        /// Overload without a password: the array omits it, so the values passed are key, code,
        /// name, org ID and state.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue,
                   string ACode, string AName, int AOrgID,
                   OperatorState.DataType AState)
        {
            Update(Connection, new object[] { KeyValue,
                ACode, AName, AOrgID, AState });
        }
    }
}
