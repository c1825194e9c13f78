/*
 * Loads one operator-to-role link row, by ID only, into a three-integer struct through any of
 * three connection kinds. Each constructor zeroes the fields and calls GetInfo. GetInfo passes the
 * table name, the column list from StructureFields and a single ID condition to a GetData call,
 * then copies the first row. AssignFrom reads by position, so StructureFields fixes which value
 * lands in which field.
 */
using System;
using System.Data;
using System.Data.OleDb;


using static Synelix.Database.SecurityIntf;

namespace Synelix.Database
{
    /// <summary>
    /// OperatorRoleInfo
    /// 操作员角色关系信息
    /// </summary>
    public struct OperatorRoleInfo
    {
        #region 数据结构

        /// <summary>
        /// ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int OperatorID;
        /// <summary>
        /// 角色ID
        /// </summary>
        public int RoleID;
        #endregion

        #region 构造函数
        /// <summary>
        /// Fields are zeroed first because a struct constructor must assign them all before calling
        /// GetInfo; a missing row throws out of the constructor.
        /// </summary>
        public OperatorRoleInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            OperatorID = 0;
            RoleID = 0;

            GetInfo(Connection, AID);
        }
        public OperatorRoleInfo(global::System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            ID = 0;
            OperatorID = 0;
            RoleID = 0;

            GetInfo(Connection, AID);
        }
        public OperatorRoleInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            OperatorID = 0;
            RoleID = 0;

            GetInfo(Connection, AID);
        }
        #endregion

        #region 获得数据结构

        /// <summary>
        /// The order here is the contract with AssignFrom: position 0 is ID, 1 is OperatorID and 2
        /// is RoleID, so reordering this array swaps the values read.
        /// </summary>
        private string[] StructureFields()
        {
            string[] result = new string[3] { SecurityIntf.OperatorRole.ID.FieldName,
                                              SecurityIntf.OperatorRole.OperatorID.FieldName,
                                              SecurityIntf.OperatorRole.RoleID.FieldName        };

            return result;
        }
        #endregion

        #region 获得信息代码
        private void AssignFrom(DataRow Row)
        {
            // A DBNull in any column becomes an empty string and makes Convert.ToInt32 throw
            // FormatException.
            ID = Convert.ToInt32(Row[0].ToString());
            OperatorID = Convert.ToInt32(Row[1].ToString());
            RoleID = Convert.ToInt32(Row[2].ToString());
        }
        /// <summary>
        /// 根据ID获得信息
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            // The condition names and values arrays are parallel: one field, ID, is paired with
            // one value, AID, and the ID field name is passed again as the last argument.
            DataTable dt = Connection.GetData(SecurityIntf.OperatorRole.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.OperatorRole.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.OperatorRole.ID.FieldName);
            // Zero rows throws with the ID and the OperatorRole display name; when several rows
            // come back, only the first is used.
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.OperatorRole.DisplayName)));
        }
        public void GetInfo(global::System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            // Same query, run through DatabaseUtils on a raw OleDbConnection.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.OperatorRole.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.OperatorRole.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.OperatorRole.ID.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.OperatorRole.DisplayName)));
        }
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            // The WDOleDbConnection is handed to DatabaseUtils.GetData rather than queried through
            // its own method.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.OperatorRole.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.OperatorRole.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.OperatorRole.ID.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.OperatorRole.DisplayName)));
        }
        #endregion
    }
}
