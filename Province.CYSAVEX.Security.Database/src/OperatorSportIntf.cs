/*
 * Describes the operator-to-sport permission table and builds the SQL text that lists, checks and
 * offers sports for an operator. It also holds a value type that loads one operator approval-point
 * link row. DoCreate registers the six fields, the table name, the grant code and the event names
 * on the base table object. The query methods join this table to the operator table from
 * SecurityIntf and the sport table from FoundationIntf by those field names. The struct loads its
 * row the same way as the other record types: zero the fields, fetch by id, then copy the first
 * row.
 */
using System;
using System.Data;
using Game.Foundation.Database;
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
    /// <summary>
    /// 操作员项目表接口
    /// </summary>
    public class OperatorSportIntf : TableIntf, IOperatorSport
    {
        /// <summary>
        /// These fields stay null until DoCreate assigns them, so the matching properties return
        /// null before then.
        /// </summary>
        private FieldParam FOperatorID;
        private FieldParam FOperatorCode;
        private FieldParam FOperatorName;
        private FieldParam FSportID;
        private FieldParam FSportCode;
        private FieldParam FSportName;

        public FieldParam OperatorID { get { return FOperatorID; } }
        public FieldParam OperatorCode { get { return FOperatorCode; } }
        public FieldParam OperatorName { get { return FOperatorName; } }
        public FieldParam SportID { get { return FSportID; } }
        public FieldParam SportCode { get { return FSportCode; } }
        public FieldParam SportName { get { return FSportName; } }

        /// <summary>
        /// The base setup runs before the fields are added. The two id fields get only a name and a
        /// type, while the code and name fields also carry a caption.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FOperatorID = this.FieldParams.Add(@"F_OperatorID", typeof(Int32));
            FOperatorCode = this.FieldParams.Add(@"F_OperatorCode", typeof(String), 0, @"操作员代码", 10);
            FOperatorName = this.FieldParams.Add(@"F_OperatorName", typeof(String), 0, @"操作员姓名", 20);
            FSportID = this.FieldParams.Add(@"F_SportID", typeof(Int32));
            FSportCode = this.FieldParams.Add(@"F_SportCode", typeof(String), 0, @"项目代码", 10);
            FSportName = this.FieldParams.Add(@"F_SportName", typeof(String), 0, @"项目名称", 20);

            // GrantCode is copied here as a string, so assigning
            // CYSAVEXSecurityIntf.GrantCode.OperatorSport later does not change this object's
            // value.
            this.TableProps.TableName = @"T_OperatorSport";
            this.TableProps.DisplayName = @"运动项目权限";
            this.TableProps.GrantCode = CYSAVEXSecurityIntf.GrantCode.OperatorSport;
            this.TableProps.InsertEvent = CYSAVEXSecurityIntf.Events.OperatorSport_Insert;
            this.TableProps.DeleteEvent = CYSAVEXSecurityIntf.Events.OperatorSport_Delete;
        }

        /// <summary>
        /// 取查询操作员项目表命令语句
        /// </summary>
        public String GetCommandText()
        {
            // The tables are listed with commas and joined by conditions in the where clause,
            // which acts as an inner join, so a link row whose operator or sport has no match is
            // left out. The joined code and name columns are aliased to this table's own field
            // names. Rows are sorted by operator code, then by sport order; an operator holding
            // sports 2 and 7 yields two rows.
            return " select a." + this.ID.FieldName + @"
      , a." + OperatorID.FieldName + @"
      , a." + SportID.FieldName + @"
      , b." + SecurityIntf.Operator.Code.FieldName + @" as " + OperatorCode.FieldName + @"
      , b." + SecurityIntf.Operator.Name.FieldName + @" as " + OperatorName.FieldName + @"
      , c." + FoundationIntf.Sport.Code.FieldName + @" as " + SportCode.FieldName + @"
      , c." + FoundationIntf.Sport.Name.FieldName + @" as " + SportName.FieldName + @"
 from " + TableName + @" a 
    , " + SecurityIntf.Operator.TableName + @" b 
    , " + FoundationIntf.Sport.TableName + @" c 
 where a." + OperatorID.FieldName + @" = b." + SecurityIntf.Operator.ID.FieldName + @"
   and a." + SportID.FieldName + @" = c." + FoundationIntf.Sport.ID.FieldName + @"
 order by b." + SecurityIntf.Operator.Code.FieldName + @"
        , c." + FoundationIntf.Sport.Order.FieldName;
        }

        /// <summary>
        /// 取为指定操作员已授权信息命令语句
        /// </summary>
        public String GetCommandText_ByGrant(Int32 AOperatorID)
        {
            // Returns the sports already linked to one operator. The id is concatenated as decimal
            // text, so an AOperatorID of 12 gives the filter a.F_OperatorID = 12. No operator
            // table is joined here.
            return " select a." + this.ID.FieldName + @"
      , a." + SportID.FieldName + @"
      , b." + FoundationIntf.Sport.Code.FieldName + @" as " + SportCode.FieldName + @"
      , b." + FoundationIntf.Sport.Name.FieldName + @" as " + SportName.FieldName + @"
 from " + TableName + @" a 
    , " + FoundationIntf.Sport.TableName + @" b 
 where a." + SportID.FieldName + @" = b." + FoundationIntf.Sport.ID.FieldName + @"
   and a." + OperatorID.FieldName + @" = " + AOperatorID + @"
 order by b." + FoundationIntf.Sport.Order.FieldName;
        }


        /// <summary>
        /// 取为指定操作员可授权信息命令语句
        /// </summary>
        public String GetCommandText_ByUnGrant(Int32 AOperatorID)
        {
            // Lists the sports offered to the operator's org that the operator does not hold yet.
            // Alias b finds the operator row, c matches its OrgID in the org-sport table, and a
            // supplies the sport. The not exists subquery drops sports already in this table for
            // that operator. If the org has sports 1, 2 and 3 and the operator holds 2, the rows
            // for 1 and 3 come back; an unknown operator id yields no rows.
            return " select a." + FoundationIntf.Sport.ID.FieldName + @"
      , a." + FoundationIntf.Sport.Order.FieldName + @"
      , a." + FoundationIntf.Sport.Code.FieldName + @"
      , a." + FoundationIntf.Sport.Name.FieldName + @"
 from " + FoundationIntf.Sport.TableName + @" a 
    , " + SecurityIntf.Operator.TableName + @" b 
    , " + CYSAVEXSecurityIntf.OrgSport.TableName + @" c 
 where b." + SecurityIntf.Operator.ID.FieldName + @" = " + AOperatorID + @"
   and b." + SecurityIntf.Operator.OrgID.FieldName + @" = c." + CYSAVEXSecurityIntf.OrgSport.OrgID.FieldName + @"
   and c." + CYSAVEXSecurityIntf.OrgSport.SportID.FieldName + @" = a." + FoundationIntf.Sport.ID.FieldName + @"
   and not exists ( 
                    select x." + this.ID.FieldName + @"
                    from " + TableName + @" x 
                    where x." + SportID.FieldName + @" = a." + FoundationIntf.Sport.ID.FieldName + @"
                      and x." + OperatorID.FieldName + @" = " + AOperatorID + @"
                  ) 
 order by a." + FoundationIntf.Sport.Order.FieldName;
        }


        /// <summary>
        /// 按操作员项目查询命令语句
        /// </summary>
        public String GetCommandText_ByOperatorID_BySportID(Int32 AOperatorID, Int32 ASportID)
        {
            // An empty result means the pair is not in the table. Unlike GetCommandText_ByGrant,
            // the sport code and name are not aliased here, so those columns keep the sport
            // table's own field names.
            return " select a." + this.ID.FieldName + @"
      , a." + SportID.FieldName + @"
      , b." + FoundationIntf.Sport.Code.FieldName + @"
      , b." + FoundationIntf.Sport.Name.FieldName + @"
 from " + TableName + @" a 
    , " + FoundationIntf.Sport.TableName + @" b 
 where a." + SportID.FieldName + @" = b." + FoundationIntf.Sport.ID.FieldName + @"
   and a." + OperatorID.FieldName + @" = " + AOperatorID + @"
   and a." + SportID.FieldName + @" = " + ASportID + @"
 order by b." + FoundationIntf.Sport.Order.FieldName;
        }

        /// <summary>
        /// 增加
        /// </summary>
        public Int32 Insert(WSConnection Connection, Int32 AOperatorID, Int32 ASportID)
        {
            // Only the two ids are passed, operator first and then sport. The code and name fields
            // are filled by query aliases and get no values here.
            return base.Insert(Connection, new object[] { AOperatorID, ASportID });
        }
    }


    /// <summary>
    /// 操作员报名点记录
    /// </summary>
    public struct OperatorApproveOrgInfo
    {
        public Int32 ID;
        public Int32 OperatorID;    // 操作员标识
        public Int32 RelationOrgID; // 报名点标识

        /// <summary>
        /// Every field is assigned before GetData because a struct constructor may not call an
        /// instance method until all fields are set. With no matching row, OperatorID and
        /// RelationOrgID stay 0.
        /// </summary>
        public OperatorApproveOrgInfo(WSConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OperatorID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }

        public OperatorApproveOrgInfo(WDOleDbConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OperatorID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }

        public OperatorApproveOrgInfo(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OperatorID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }


        // 返回获得数据的域列表
        private string[] StructureFields()
        {
            return new string[]
            {
                CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName,
		        CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName,
                CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName
            };
        }

        // 根据记录标识返回数据
        private void GetData(WSConnection Connection, Int32 AID)
        {
            // The record id is the only filter, and only the first returned row is copied.
            DataTable dtResult = Connection.GetData(
                            CYSAVEXSecurityIntf.OperatorApproveOrg.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName);

            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 根据记录标识返回数据
        private void GetData(WDOleDbConnection Connection, Int32 AID)
        {
            DataTable dtResult = Connection.GetData(
                            CYSAVEXSecurityIntf.OperatorApproveOrg.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName);

            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 根据记录标识返回数据
        private void GetData(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
        {
            // A plain OleDbConnection has no GetData member, so the same lookup goes through the
            // static DatabaseUtils.GetData, with the connection as its first argument.
            DataTable dtResult = DatabaseUtils.GetData(
                            Connection,
                            CYSAVEXSecurityIntf.OperatorApproveOrg.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName);

            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 利用记录集数据对记录自身赋值
        private void AssignFrom(DataRow Row)
        {
            // Each column is converted to text and parsed with Convert.ToInt32, so a value that
            // does not parse throws.
            this.ID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName].ToString());
            this.RelationOrgID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName].ToString());
            this.OperatorID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName].ToString());
        }
    }
}
