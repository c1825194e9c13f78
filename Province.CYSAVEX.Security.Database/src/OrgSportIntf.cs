/*
 * Maps the T_OrgSport table, where each row grants one sport (SportID) to one org (OrgID), builds
 * SQL text over it, and finds which org holds a given sport. DoCreate must run before any
 * GetCommandText call, because every query reads the field names it registers.
 * GetCommandText_ByGrant and GetCommandText_UnGrant list one org's granted sports and the sports
 * it can still be given. The two BySportID queries feed the GetRegOrgIDBySportID and
 * GetApproveOrgIDBySportID overloads, which run one query over the given connection type and
 * reduce the result to a single org ID.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.Security.Database
{
    /// <summary>
    /// 表[T_OrgSport]操作类
    /// </summary>
    public class OrgSportIntf: TableIntf, IOrgSport
    {
        /// <summary>
        /// The org the grant is for; every query that shows org data joins this to
        /// SecurityIntf.Org.ID.
        /// </summary>
        private FieldParam FOrgID;
        /// <summary>
        /// 单位ID
        /// </summary>
        public FieldParam OrgID
        {
            get { return FOrgID; }
        }
        /// <summary>
        /// The queries do not select this from T_OrgSport itself: they alias the joined Org row's
        /// code under this name, and OrgName works the same way.
        /// </summary>
        private FieldParam FOrgCode;
        /// <summary>
        /// 机构代码
        /// </summary>
        public FieldParam OrgCode
        {
            get { return FOrgCode; }
        }
        private FieldParam FOrgName;
        /// <summary>
        /// 机构名称
        /// </summary>
        public FieldParam OrgName
        {
            get { return FOrgName; }
        }
        /// <summary>
        /// Joined to FoundationIntf.Sport.ID in each query that resolves the sport.
        /// </summary>
        private FieldParam FSportID;
        /// <summary>
        /// 运动项目ID
        /// </summary>
        public FieldParam SportID
        {
            get { return FSportID; }
        }
        /// <summary>
        /// Alias for the joined Sport row's code; SportName carries that row's name the same way.
        /// </summary>
        private FieldParam FSportCode;
        /// <summary>
        /// 项目代码
        /// </summary>
        public FieldParam SportCode
        {
            get { return FSportCode; }
        }
        private FieldParam FSportName;
        /// <summary>
        /// 项目名称
        /// </summary>
        public FieldParam SportName
        {
            get { return FSportName; }
        }

        /// <summary>
        /// Registers the six columns in this order. Insert passes only an org ID and a sport ID,
        /// which OrgSport_Insert stores in the OrgID and SportID fields it names. The code and name
        /// columns are aliases filled from the joined org and sport tables, so they must stay after
        /// the ID columns.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FOrgID = FieldParams.Add("F_OrgID", typeof(int));
            FOrgCode = FieldParams.Add("F_OrgCode", typeof(string), 0, "操作员代码", 10);
            FOrgName = FieldParams.Add("F_OrgName", typeof(string), 0, "操作员姓名", 20);
            FSportID = FieldParams.Add("F_SportID", typeof(int));
            FSportCode = FieldParams.Add("F_SportCode", typeof(string), 0, "项目代码", 10);
            FSportName = FieldParams.Add("F_SportName", typeof(string), 0, "项目名称", 20);
            // The FROM clauses of all queries below read TableName.
            TableProps.TableName = "T_OrgSport";
            TableProps.DisplayName = "运动项目权限";
            TableProps.GrantCode = CYSAVEXSecurityIntf.GrantCode.OrgSport;
            TableProps.InsertEvent = "OrgSport_Insert";
            TableProps.DeleteEvent = "OrgSport_Delete";
        }

        /// <summary>
        /// Lists every grant with its org and sport resolved through inner comma joins, so a grant
        /// whose Org or Sport row is missing is left out. Rows are sorted by org code, then by the
        /// Sport table's Order column rather than by sport code.
        /// </summary>
        public string GetCommandText()
        {
            return @" select a." + ID.FieldName + @"
      , a." + OrgID.FieldName + @"
      , a." + SportID.FieldName + @"
      , b." + SecurityIntf.Org.Code.FieldName + " as " + OrgCode.FieldName + @"
      , b." + SecurityIntf.Org.Name.FieldName + " as " + OrgName.FieldName + @"
      , c." + FoundationIntf.Sport.Code.FieldName + " as " + SportCode.FieldName + @"
      , c." + FoundationIntf.Sport.Name.FieldName + " as " + SportName.FieldName + @"
 from " + TableName + @" a 
    , " + SecurityIntf.Org.TableName + @" b 
    , " + FoundationIntf.Sport.TableName + @" c 
 where a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
   and a." + SportID.FieldName + " = c." + FoundationIntf.Sport.ID.FieldName + @"
 order by b." + SecurityIntf.Org.Code.FieldName + @"
        , c." + FoundationIntf.Sport.Order.FieldName;
        }

        #region GetCommandText_ByGrant(int AOrgID)
        /// <summary>
        /// 授权哪些运动项目
        /// </summary>
        /// <param name="AOrgID"></param>
        /// <returns></returns>
        public string GetCommandText_ByGrant(int AOrgID)
        {
            // Lists only the sports of AOrgID, in the Sport table's Order sequence. The org's own
            // columns are not selected, and a grant whose Sport row is missing is dropped by the
            // join.
            return @" select a." + ID.FieldName + @"
      , a." + SportID.FieldName + @"
      , b." + FoundationIntf.Sport.Code.FieldName + " as " + SportCode.FieldName + @"
      , b." + FoundationIntf.Sport.Name.FieldName + " as " + SportName.FieldName + @"
 from " + TableName + @" a 
    , " + FoundationIntf.Sport.TableName + @" b 
 where a." + SportID.FieldName + " = b." + FoundationIntf.Sport.ID.FieldName + @"
   and a." + OrgID.FieldName + " = " + AOrgID + @"
 order by b." + FoundationIntf.Sport.Order.FieldName;
        }
        #endregion

        #region GetCommandText_UnGrant(int AOrgID, int AParentOrgID)
        /// <summary>
        /// 未授权哪些运动项目
        /// </summary>
        /// <param name="AOrgID"></param>
        /// <param name="AParentOrgID"></param>
        /// <returns></returns>
        public string GetCommandText_UnGrant(int AOrgID, int AParentOrgID)
        {
            // With no parent (0), the candidates are all rows of the Sport table, including sports
            // nobody holds, except those AOrgID already holds.
            if (AParentOrgID == 0)
            {
                return @" select a." + FoundationIntf.Sport.ID.FieldName + @"
      , a." + FoundationIntf.Sport.Order.FieldName + @"
      , a." + FoundationIntf.Sport.Code.FieldName + @"
      , a." + FoundationIntf.Sport.Name.FieldName + @"
 from     " + FoundationIntf.Sport.TableName + @" a 
 where not exists ( 
                    select x." + ID.FieldName + @"
                    from " + TableName + @" x 
                    where x." + OrgID.FieldName + " = " + AOrgID + @"
                      and x." + SportID.FieldName + " = a." + FoundationIntf.Sport.ID.FieldName + @"
                  ) 
 order by a." + FoundationIntf.Sport.Order.FieldName;
            }
            // With a parent, the candidates are limited to the sports AParentOrgID holds, minus
            // those AOrgID holds. Example: parent 5 holds sports 3 and 4 and org 7 holds 4, so (7,
            // 5) gives only sport 3. The join column name comes from
            // CYSAVEXSecurityIntf.OrgSport.SportID rather than this instance, so the two must
            // report the same name. A sport the parent holds twice is listed twice.
            return @" select a." + FoundationIntf.Sport.ID.FieldName + @"
      , a." + FoundationIntf.Sport.Order.FieldName + @"
      , a." + FoundationIntf.Sport.Code.FieldName + @"
      , a." + FoundationIntf.Sport.Name.FieldName + @"
 from     " + FoundationIntf.Sport.TableName + @" a 
        , " + TableName + @" b 
 where  a." + FoundationIntf.Sport.ID.FieldName + " = b." + CYSAVEXSecurityIntf.OrgSport.SportID.FieldName + @"
   and b." + OrgID.FieldName + " = " + AParentOrgID + @"
   and not exists ( 
                    select x." + ID.FieldName + @"
                    from " + TableName + @" x 
                    where x." + OrgID.FieldName + " = " + AOrgID + @"
                      and x." + SportID.FieldName + " = a." + FoundationIntf.Sport.ID.FieldName + @"
                  ) 
 order by a." + FoundationIntf.Sport.Order.FieldName;
        }
        #endregion

        #region GetCommandText_BySportID_ByRegOrg(int ASportID)
        /// <summary>
        /// 按运动项目查授权的注册机构
        /// </summary>
        /// <param name="ASportID"></param>
        /// <returns></returns>
        public string GetCommandText_BySportID_ByRegOrg(int ASportID)
        {
            // Lists the grants of ASportID whose org has at least one RegistrationIntf.RegOrg row.
            // Because it uses EXISTS, several RegOrg rows for one org add no extra rows. The sort
            // by org code decides which org the GetRegOrgIDBySportID overloads pick.
            return @" select a." + ID.FieldName + @"
      , a." + OrgID.FieldName + @"
      , b." + SecurityIntf.Org.Code.FieldName + " as " + OrgCode.FieldName + @"
      , b." + SecurityIntf.Org.Name.FieldName + " as " + OrgName.FieldName + @"
 from " + TableName + @" a 
    , " + SecurityIntf.Org.TableName + @" b 
 where a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
   and a." + SportID.FieldName + " = " + ASportID + @"
   and exists( select x." + RegistrationIntf.RegOrg.ID.FieldName + @"
               from " + RegistrationIntf.RegOrg.TableName + @" x 
               where x." + RegistrationIntf.RegOrg.OrgID.FieldName + " = a." + OrgID.FieldName + @"
             ) 
 order by b." + SecurityIntf.Org.Code.FieldName;
        }
        #endregion

        #region GetCommandText_BySportID_ByApproveOrg(int ASportID)
        /// <summary>
        /// 按运动项目查授权的审批机构
        /// </summary>
        /// <param name="ASportID"></param>
        /// <returns></returns>
        public string GetCommandText_BySportID_ByApproveOrg(int ASportID)
        {
            // The same as GetCommandText_BySportID_ByRegOrg, except the EXISTS test looks in
            // RegistrationIntf.ApproveOrg instead of RegOrg.
            return @" select a." + ID.FieldName + @"
      , a." + OrgID.FieldName + @"
      , b." + SecurityIntf.Org.Code.FieldName + " as " + OrgCode.FieldName + @"
      , b." + SecurityIntf.Org.Name.FieldName + " as " + OrgName.FieldName + @"
 from " + TableName + @" a 
    , " + SecurityIntf.Org.TableName + @" b 
 where a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
   and a." + SportID.FieldName + " = " + ASportID + @"
   and exists( select x." + RegistrationIntf.ApproveOrg.ID.FieldName + @"
               from " + RegistrationIntf.ApproveOrg.TableName + @" x 
               where x." + RegistrationIntf.ApproveOrg.OrgID.FieldName + " = a." + OrgID.FieldName + @"
             ) 
 order by b." + SecurityIntf.Org.Code.FieldName;
        }
        #endregion

        #region Insert
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AOrgID"></param>
        /// <param name="ASportID"></param>
        /// <returns></returns>
        public int Insert(WSConnection Connection, int AOrgID, int ASportID)
        {
            // The value order must follow the field list of OrgSport_Insert: org ID first, then
            // sport ID.
            return base.Insert(Connection, new Object[] { AOrgID, ASportID });
        } 
        #endregion

        /// <summary>
        /// The three overloads differ only in how the query runs: this one and the WSConnection one
        /// call the connection's own GetData, and the OleDbConnection one goes through
        /// DatabaseUtils.GetData. Each returns the OrgID of the first row, which is the first org
        /// in code order when several registration orgs hold the sport.
        /// </summary>
        public int GetRegOrgIDBySportID(WDOleDbConnection Connection, int ASportID, bool ThrowError = false)
        {
            DataTable dt = Connection.GetData(GetCommandText_BySportID_ByRegOrg(ASportID));
            // If no org matches, the method returns 0 by default, which callers must not treat as
            // a real org ID. When ThrowError is set it throws instead.
            if (dt.Rows.Count == 0)
            {
                if (ThrowError)
                {
                    // The sport is looked up only for the message, so the exception names the
                    // sport rather than showing its ID.
                    var  si = new SportInfo(Connection, ASportID, false);
                    throw new Exception(string.Format("未找到有运动项目[{0}]权限的注册机构！", si.Name));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                // The inner join on OrgID rules out a NULL here, so ToString never hands
                // Convert.ToInt32 the empty text of a DBNull.
                return Convert.ToInt32(dt.Rows[0][OrgID.FieldName].ToString());
            }
        }
        /// <summary>
        /// Takes a plain OleDbConnection; it gives the same result as the other overloads, and 0 or
        /// an exception when nothing matches.
        /// </summary>
        public int GetRegOrgIDBySportID(OleDbConnection Connection, int ASportID, bool ThrowError = false)
        {
            DataTable dt = DatabaseUtils.GetData(Connection, GetCommandText_BySportID_ByRegOrg(ASportID));
            if (dt.Rows.Count == 0)
            {
                if (ThrowError)
                {
                    var  si = new SportInfo(Connection, ASportID, false);
                    throw new Exception(string.Format("未找到有运动项目[{0}]权限的注册机构！", si.Name));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(dt.Rows[0][OrgID.FieldName].ToString());
            }
        }
        /// <summary>
        /// Takes a WSConnection and otherwise matches the two overloads above.
        /// </summary>
        public int GetRegOrgIDBySportID(WSConnection Connection, int ASportID, bool ThrowError = false)
        {
            DataTable dt = Connection.GetData(GetCommandText_BySportID_ByRegOrg(ASportID));
            if (dt.Rows.Count == 0)
            {
                if (ThrowError)
                {
                    var  si = new SportInfo(Connection, ASportID, false);
                    throw new Exception(string.Format("未找到有运动项目[{0}]权限的注册机构！", si.Name));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(dt.Rows[0][OrgID.FieldName].ToString());
            }
        }

        // 获取审批机构
        public int GetApproveOrgIDBySportID(WDOleDbConnection Connection, int ASportID, bool ThrowError = false)
        {
            // Follows the same pattern as GetRegOrgIDBySportID, but over the approve-org query.
            // The result is the first org in code order that holds ASportID and has an ApproveOrg
            // record, or 0 when none does and ThrowError is false.
            DataTable dt = Connection.GetData(GetCommandText_BySportID_ByApproveOrg(ASportID));
            if (dt.Rows.Count == 0)
            {
                if (ThrowError)
                {
                    // As in the registration lookups, this fetches the sport only to put its name
                    // into the message.
                    var si = new SportInfo(Connection, ASportID, false);
                    throw new Exception(string.Format("未找到有运动项目[{0}]权限的注册机构！", si.Name));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(dt.Rows[0][OrgID.FieldName].ToString());
            }
        }
        /// <summary>
        /// The OleDbConnection variant runs the query through DatabaseUtils.GetData; it has the
        /// same result, and the same 0 or exception when nothing matches.
        /// </summary>
        public int GetApproveOrgIDBySportID(OleDbConnection Connection, int ASportID, bool ThrowError = false)
        {
            DataTable dt = DatabaseUtils.GetData(Connection, GetCommandText_BySportID_ByApproveOrg(ASportID));
            if (dt.Rows.Count == 0)
            {
                if (ThrowError)
                {
                    var si = new SportInfo(Connection, ASportID, false);
                    throw new Exception(string.Format("未找到有运动项目[{0}]权限的注册机构！", si.Name));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(dt.Rows[0][OrgID.FieldName].ToString());
            }
        }
        /// <summary>
        /// The WSConnection variant is otherwise identical to the two approve-org overloads above.
        /// </summary>
        public int GetApproveOrgIDBySportID(WSConnection Connection, int ASportID, bool ThrowError = false)
        {
            DataTable dt = Connection.GetData(GetCommandText_BySportID_ByApproveOrg(ASportID));
            if (dt.Rows.Count == 0)
            {
                if (ThrowError)
                {
                    var si = new SportInfo(Connection, ASportID, false);
                    throw new Exception(string.Format("未找到有运动项目[{0}]权限的注册机构！", si.Name));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(dt.Rows[0][OrgID.FieldName].ToString());
            }
        }
    }
}
