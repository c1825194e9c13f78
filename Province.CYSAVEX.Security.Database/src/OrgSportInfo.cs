/*
 * Loads one org-to-sport link row by record id into a value type with the record id, the org id
 * and the sport id. The constructors zero the fields and pick the GetData overload that matches
 * the connection type. That overload fetches the columns from StructureFields, filtered on the id
 * column, and hands the first row to AssignFrom. Names come from the lazily created
 * CYSAVEXSecurityIntf.OrgSport object, which OperatorSportIntf also reads when it builds its
 * ungranted-sport query.
 */
using System;
using System.Data;
using Game.Foundation.Database;
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
    /// <summary>
    /// 项目
    /// </summary>
    public struct OrgSportInfo
    {
        public Int32 ID;
        public Int32 OrgID;    // 机构标识
        public Int32 SportID;  // 项目标识

        /// <summary>
        /// All fields are set before GetData because a struct constructor cannot call an instance
        /// method earlier. A missing row leaves OrgID and SportID at 0 and ID at AID.
        /// </summary>
        public OrgSportInfo(WSConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OrgID = 0;
            this.SportID = 0;

            GetData(Connection, AID);
        }

        public OrgSportInfo(WDOleDbConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OrgID = 0;
            this.SportID = 0;

            GetData(Connection, AID);
        }

        /// <summary>
        /// OleDbConnection has no GetData member, so its overload routes the lookup through
        /// DatabaseUtils.GetData.
        /// </summary>
        public OrgSportInfo(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
        {
            this.ID = AID;

            this.OrgID = 0;
            this.SportID = 0;

            GetData(Connection, AID);
        }


        // 返回获得数据的域列表
        private string[] StructureFields()
        {
            // AssignFrom reads exactly these three names, so a column added here also needs a line
            // there.
            return new string[]
            {
                CYSAVEXSecurityIntf.OrgSport.ID.FieldName,
		        CYSAVEXSecurityIntf.OrgSport.SportID.FieldName,
                CYSAVEXSecurityIntf.OrgSport.OrgID.FieldName
            };
        }

        // 根据记录标识返回数据
        private void GetData(WSConnection Connection, Int32 AID)
        {
            DataTable dtResult = Connection.GetData(
                            CYSAVEXSecurityIntf.OrgSport.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OrgSport.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OrgSport.ID.FieldName);

            // Only the first row is used; an empty table keeps the defaults.
            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 根据记录标识返回数据
        private void GetData(WDOleDbConnection Connection, Int32 AID)
        {
            DataTable dtResult = Connection.GetData(
                            CYSAVEXSecurityIntf.OrgSport.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OrgSport.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OrgSport.ID.FieldName);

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
                            CYSAVEXSecurityIntf.OrgSport.TableName,
                            StructureFields(),
                            new string[] { CYSAVEXSecurityIntf.OrgSport.ID.FieldName },
                            new object[] { AID },
                            CYSAVEXSecurityIntf.OrgSport.ID.FieldName);

            if (dtResult.Rows.Count > 0)
            {
                AssignFrom(dtResult.Rows[0]);
            }
        }

        // 利用记录集数据对记录自身赋值
        private void AssignFrom(DataRow Row)
        {
            // The stored ID replaces AID. Each column is converted with ToString and
            // Convert.ToInt32, so a value that does not parse as an Int32 throws.
            this.ID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgSport.ID.FieldName].ToString());
            this.SportID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgSport.SportID.FieldName].ToString());
            this.OrgID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgSport.OrgID.FieldName].ToString());
        }
    }
}
