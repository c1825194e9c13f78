/*
 * Loads one row of the org-to-approval-point link table by record id into a value type holding the
 * record id, the org id and the related org id. Each of the three constructors zeroes the fields
 * and calls the GetData overload for its connection type. That overload queries the columns named
 * by StructureFields, filtered on the id column, and copies the first row through AssignFrom. All
 * names come from the lazily created CYSAVEXSecurityIntf.OrgApproveOrg object.
 */
using System;
using System.Data;
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
    /// <summary>
    /// 报名点记录
    /// </summary>
    public struct OrgApproveOrgInfo
    {
        public Int32 ID;
        public Int32 OrgID;     // 机构标识
        public Int32 RelationOrgID; // 报名点标识

        /// <summary>
        /// The struct rules require every field to be assigned before GetData is called. If no row
        /// matches AID, OrgID and RelationOrgID remain 0 while ID keeps AID.
        /// </summary>
        public OrgApproveOrgInfo(WSConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OrgID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }

        public OrgApproveOrgInfo(WDOleDbConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OrgID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }

        /// <summary>
        /// This overload exists because OleDbConnection itself has no GetData, so its lookup goes
        /// through DatabaseUtils.GetData.
        /// </summary>
        public OrgApproveOrgInfo(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OrgID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }


        // 返回获得数据的域列表
        private string[] StructureFields()
        {
            // The first read of CYSAVEXSecurityIntf.OrgApproveOrg creates the shared table object.
            // AssignFrom indexes the row by these same three names, so the two lists must stay in
            // step.
            return new string[]
            {
                CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName,
		        CYSAVEXSecurityIntf.OrgApproveOrg.RelationOrgID.FieldName,
                CYSAVEXSecurityIntf.OrgApproveOrg.OrgID.FieldName
            };
        }

        // 根据记录标识返回数据
        private void GetData(WSConnection Connection, Int32 AID)
        {
            DataTable dtResult = Connection.GetData(
                            CYSAVEXSecurityIntf.OrgApproveOrg.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName);

            // Only the first row is copied; an empty result leaves the zeros set by the
            // constructor.
            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 根据记录标识返回数据
        private void GetData(WDOleDbConnection Connection, Int32 AID)
        {
            DataTable dtResult = Connection.GetData(
                            CYSAVEXSecurityIntf.OrgApproveOrg.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName);

            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 根据记录标识返回数据
        private void GetData(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
        {
            DataTable dtResult = DatabaseUtils.GetData(
                            Connection,
                            CYSAVEXSecurityIntf.OrgApproveOrg.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName);

            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 利用记录集数据对记录自身赋值
        private void AssignFrom(DataRow Row)
        {
            // ID is overwritten from the row. Each value passes through ToString and
            // Convert.ToInt32, so any value that fails to parse as an Int32 throws.
            this.ID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName].ToString());
            this.RelationOrgID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgApproveOrg.RelationOrgID.FieldName].ToString());
            this.OrgID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgApproveOrg.OrgID.FieldName].ToString());
        }
    }
}
