/*
 * Maps the T_OrgApproveOrg table, where each row links an org (OrgID) to an approve-org record
 * (RelationOrgID), and builds SQL text for reading and granting these links. DoCreate registers
 * the field names and table settings. The GetCommandText methods read those names and join to the
 * Org and ApproveOrg tables of SecurityIntf and RegistrationIntf to resolve codes and names.
 * GetCommandText_ByGrant lists what one org already holds, and GetCommandText_UnGrant lists what
 * it may still be given. Insert adds a link as the pair of IDs.
 */
using System;
using Synelix.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.Security.Database
{
    /// <summary>
    /// 表[T_OrgApproveOrg]操作类
    /// </summary>
    public class OrgApproveOrgIntf: TableIntf, IOrgApproveOrg
    {
        /// <summary>
        /// Each private F-field holds the FieldParam that DoCreate registers, and the property
        /// beside it returns that instance; the fields stay null until DoCreate assigns them.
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
        /// The queries fill this as an alias of the code from the Org row joined on OrgID.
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
        /// Holds the ID of a RegistrationIntf.ApproveOrg row, not an Org ID; the queries reach that
        /// approve org's own Org row through ApproveOrg.OrgID.
        /// </summary>
        private FieldParam FRelationOrgID;
        /// <summary>
        /// 审批ID
        /// </summary>
        public FieldParam RelationOrgID
        {
            get { return FRelationOrgID; }
        }
        /// <summary>
        /// The queries fill this with the linked ApproveOrg row's OrgID, so it is an Org ID even
        /// though it is not read from T_OrgApproveOrg.
        /// </summary>
        private FieldParam FGrantOrgID;
        /// <summary>
        /// 授权机构ID
        /// </summary>
        public FieldParam GrantOrgID
        {
            get { return FGrantOrgID; }
        }
        /// <summary>
        /// Alias for the code of the Org row reached through GrantOrgID; GrantOrgName does the same
        /// for that row's name.
        /// </summary>
        private FieldParam FGrantOrgCode;
        /// <summary>
        /// 机构代码
        /// </summary>
        public FieldParam GrantOrgCode
        {
            get { return FGrantOrgCode; }
        }
        private FieldParam FGrantOrgName;
        /// <summary>
        /// 机构名称
        /// </summary>
        public FieldParam GrantOrgName
        {
            get { return FGrantOrgName; }
        }

        protected override void DoCreate()
        {
            // Runs first; the queries use ID.FieldName, which these lines do not register.
            base.DoCreate();
            FOrgID = FieldParams.Add("F_OrgID", typeof(int));
            FOrgCode = FieldParams.Add("F_OrgCode", typeof(string), 0, "操作员代码", 10);
            FOrgName = FieldParams.Add("F_OrgName", typeof(string), 0, "操作员姓名", 20);
            FRelationOrgID = FieldParams.Add("F_RelationOrgID", typeof(int));
            FGrantOrgID = FieldParams.Add("F_GrantOrgID", typeof(int));
            FGrantOrgCode = FieldParams.Add("F_GrantOrgCode", typeof(string), 0, "机构代码", 10);
            FGrantOrgName = FieldParams.Add("F_GrantOrgName", typeof(string), 0, "机构名称", 20);
            // Every FROM clause below is built from TableName, so no query text is usable until
            // this assignment has run.
            TableProps.TableName = "T_OrgApproveOrg";
            TableProps.DisplayName = "审批机构权限";
            TableProps.GrantCode = CYSAVEXSecurityIntf.GrantCode.OrgApproveOrg;
            TableProps.InsertEvent = "OrgApproveOrg_Insert";
            TableProps.DeleteEvent = "OrgApproveOrg_Delete";
        }

        /// <summary>
        /// Joins a to b (Org) on OrgID, to c (ApproveOrg) on RelationOrgID, and from c to d (Org
        /// again) on c's OrgID. The comma joins act as inner joins, so a link drops out when its
        /// org, its approve org or that approve org's Org row is missing. Rows are sorted by the
        /// org's code, then by the granted org's code.
        /// </summary>
        public string GetCommandText()
        {
            return @" select a." + ID.FieldName + @"
      , a." + OrgID.FieldName + @"
      , a." + RelationOrgID.FieldName + @"
      , b." + SecurityIntf.Org.Code.FieldName + " as " + OrgCode.FieldName + @"
      , b." + SecurityIntf.Org.Name.FieldName + " as " + OrgName.FieldName + @"
      , c." + RegistrationIntf.ApproveOrg.OrgID.FieldName + " as " + GrantOrgID.FieldName + @"
      , d." + SecurityIntf.Org.Code.FieldName + " as " + GrantOrgCode.FieldName + @"
      , d." + SecurityIntf.Org.Name.FieldName + " as " + GrantOrgName.FieldName + @"
 from " + TableName + @" a 
    , " + SecurityIntf.Org.TableName + @" b 
    , " + RegistrationIntf.ApproveOrg.TableName + @" c 
    , " + SecurityIntf.Org.TableName + @" d 
 where a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
   and a." + RelationOrgID.FieldName + " = c." + RegistrationIntf.ApproveOrg.ID.FieldName + @"
   and c." + RegistrationIntf.ApproveOrg.OrgID.FieldName + " = d." + SecurityIntf.Org.ID.FieldName + @"
 order by b." + SecurityIntf.Org.Code.FieldName + @"
        , d." + SecurityIntf.Org.Code.FieldName;
        }

        #region GetCommandText_ByGrant(int AOrgID)
        /// <summary>
        /// 授权哪些审批机构
        /// </summary>
        /// <param name="AOrgID"></param>
        /// <returns></returns>
        public string GetCommandText_ByGrant(int AOrgID)
        {
            // Uses the same chain as GetCommandText without the link's own org columns, filtered
            // to AOrgID. The int is concatenated as digits, so 7 gives "= 7".
            return @" select a." + ID.FieldName + @"
      , a." + RelationOrgID.FieldName + @"
      , b." + RegistrationIntf.ApproveOrg.OrgID.FieldName + " as " + GrantOrgID.FieldName + @"
      , c." + SecurityIntf.Org.Code.FieldName + " as " + GrantOrgCode.FieldName + @"
      , c." + SecurityIntf.Org.Name.FieldName + " as " + GrantOrgName.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ApproveOrg.TableName + @" b 
    , " + SecurityIntf.Org.TableName + @" c 
 where a." + RelationOrgID.FieldName + " = b." + RegistrationIntf.ApproveOrg.ID.FieldName + @"
   and b." + RegistrationIntf.ApproveOrg.OrgID.FieldName + " = c." + SecurityIntf.Org.ID.FieldName + @"
   and a." + OrgID.FieldName + " = " + AOrgID + @"
 order by c." + SecurityIntf.Org.Code.FieldName;
        }
        #endregion

        #region GetCommandText_UnGrant(int AOrgID, int AParentOrgID)
        /// <summary>
        /// 未授权哪些审批机构
        /// </summary>
        /// <param name="AOrgID"></param>
        /// <param name="AParentOrgID"></param>
        /// <returns></returns>
        public string GetCommandText_UnGrant(int AOrgID, int AParentOrgID)
        {
            // A parent ID of 0 means no parent limit: the candidates are every approve org whose
            // Org row exists, and the NOT EXISTS subquery drops those already linked to AOrgID.
            if (AParentOrgID == 0)
            {
                return @" select a." + RegistrationIntf.ApproveOrg.ID.FieldName + @"
      , a." + RegistrationIntf.ApproveOrg.OrgID.FieldName + @"
      , b." + SecurityIntf.Org.Code.FieldName + @"
      , b." + SecurityIntf.Org.Name.FieldName + @"
 from     " + RegistrationIntf.ApproveOrg.TableName + @" a 
        , " + SecurityIntf.Org.TableName + @" b 
 where  a." + RegistrationIntf.ApproveOrg.OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + @"
   and not exists ( 
                    select x." + ID.FieldName + @"
                    from " + TableName + @" x 
                    where x." + RelationOrgID.FieldName + " = a." + RegistrationIntf.ApproveOrg.ID.FieldName + @"
                      and x." + OrgID.FieldName + " = " + AOrgID + @"
                  ) 
 order by b." + SecurityIntf.Org.Code.FieldName;
            }
            // With a parent, the candidates are only the approve orgs linked to AParentOrgID, less
            // those AOrgID holds. Example: parent 5 holds approve orgs 10 and 11 and org 7 holds
            // 11, so (7, 5) returns only 10. If the parent holds one approve org twice, it comes
            // back twice, because b is joined rather than tested with EXISTS.
            return @" select a." + RegistrationIntf.ApproveOrg.ID.FieldName + @"
      , a." + RegistrationIntf.ApproveOrg.OrgID.FieldName + @"
      , a1." + SecurityIntf.Org.Code.FieldName + @"
      , a1." + SecurityIntf.Org.Name.FieldName + @"
 from     " + RegistrationIntf.ApproveOrg.TableName + @" a 
        , " + SecurityIntf.Org.TableName + @" a1 
        , " + TableName + @" b 
 where  a." + RegistrationIntf.ApproveOrg.OrgID.FieldName + " = a1." + SecurityIntf.Org.ID.FieldName + @"
   and b." + RelationOrgID.FieldName + " = a." + RegistrationIntf.ApproveOrg.ID.FieldName + @"
   and b." + OrgID.FieldName + " = " + AParentOrgID + @"
   and not exists ( 
                    select x." + ID.FieldName + @"
                    from " + TableName + @" x 
                    where x." + RelationOrgID.FieldName + " = a." + RegistrationIntf.ApproveOrg.ID.FieldName + @"
                      and x." + OrgID.FieldName + " = " + AOrgID + @"
                  ) 
 order by a1." + SecurityIntf.Org.Code.FieldName;
        }
        #endregion

        #region Insert
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AOrgID"></param>
        /// <param name="ARelationOrgID"></param>
        /// <returns></returns>
        public int Insert(WSConnection Connection, int AOrgID, int ARelationOrgID)
        {
            // Only the two IDs are passed, first AOrgID and then ARelationOrgID; the code and name
            // fields are query aliases and receive no value here.
            return base.Insert(Connection, new Object[] { AOrgID, ARelationOrgID });
        } 
        #endregion
    }
}
