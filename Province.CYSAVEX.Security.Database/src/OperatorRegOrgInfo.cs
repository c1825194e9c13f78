/*
 * Loads one row of the operator-to-registration-point link table by its record id into a small
 * value type holding the record id, the operator id and the related org id. Each constructor
 * zeroes the fields, then calls the GetData overload for its connection type. That overload
 * fetches the columns from StructureFields, filtered on the id column, and copies the first row,
 * if any, through AssignFrom. All table and column names come from the lazily created
 * CYSAVEXSecurityIntf.OperatorRegOrg object.
 */
using System;
using System.Data;
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
    /// <summary>
    /// 操作员报名点记录
    /// </summary>
    public struct OperatorRegOrgInfo
    {
        public Int32 ID;
        public Int32 OperatorID;    // 操作员标识
        public Int32 RelationOrgID; // 报名点标识

        /// <summary>
        /// A struct constructor must assign every field before it calls an instance method, so
        /// OperatorID and RelationOrgID are set to 0 ahead of GetData. When no row matches AID,
        /// they stay 0 and ID keeps AID.
        /// </summary>
        public OperatorRegOrgInfo(WSConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OperatorID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }

        public OperatorRegOrgInfo(WDOleDbConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OperatorID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }

        /// <summary>
        /// A plain OleDbConnection has no GetData of its own, so this path goes through the static
        /// DatabaseUtils.GetData.
        /// </summary>
        public OperatorRegOrgInfo(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OperatorID = 0;
            this.RelationOrgID = 0;

            GetData(Connection, AID);
        }


        // 返回获得数据的域列表
        private string[] StructureFields()
        {
            // Reading CYSAVEXSecurityIntf.OperatorRegOrg creates the shared table object on first
            // use. AssignFrom reads these same three names, so a column added here must also be
            // read there.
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
            DataTable dtResult = Connection.GetData(
                            CYSAVEXSecurityIntf.OperatorRegOrg.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName);

            // Only the first row is used. An empty result leaves the constructor defaults in
            // place.
            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 根据记录标识返回数据
        private void GetData(WDOleDbConnection Connection, Int32 AID)
        {
            DataTable dtResult = Connection.GetData(
                            CYSAVEXSecurityIntf.OperatorRegOrg.TableName,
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
            DataTable dtResult = DatabaseUtils.GetData(
                            Connection,
                            CYSAVEXSecurityIntf.OperatorRegOrg.TableName,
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
            // ID is replaced by the stored value. Each column goes through ToString and
            // Convert.ToInt32, so a value that does not parse as an Int32 throws.
            this.ID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName].ToString());
            this.RelationOrgID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName].ToString());
            this.OperatorID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName].ToString());
        }
    }
}
