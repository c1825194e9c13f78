/*
 * Loads one role-to-authority link row by ID into a three-integer struct through any of three
 * connection kinds. Each constructor zeroes the fields and calls GetInfo. GetInfo requests the
 * columns from StructureFields with a single ID condition and passes the first row to AssignFrom.
 * AssignFrom reads by position, so the column order set in StructureFields decides which value
 * fills which field.
 */
using System;
using System.Data;
using System.Data.OleDb;


using static Synelix.Database.SecurityIntf;

namespace Synelix.Database
{
    /// <summary>
    /// RoleAuthorityInfo
    /// 角色权限信息
    /// </summary>
    public struct RoleAuthorityInfo
    {
        #region 数据结构

        /// <summary>
        /// ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 权限ID
        /// </summary>
        public int AuthorityID;
        /// <summary>
        /// 角色ID
        /// </summary>
        public int RoleID;
        #endregion

        #region 构造函数
        /// <summary>
        /// The zero defaults satisfy the struct rule that every field is assigned before GetInfo
        /// runs; a missing row throws out of the constructor.
        /// </summary>
        public RoleAuthorityInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            AuthorityID = 0;
            RoleID = 0;

            GetInfo(Connection, AID);
        }
        public RoleAuthorityInfo(global::System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            ID = 0;
            AuthorityID = 0;
            RoleID = 0;

            GetInfo(Connection, AID);
        }
        public RoleAuthorityInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            AuthorityID = 0;
            RoleID = 0;

            GetInfo(Connection, AID);
        }
        #endregion

        #region 获得数据结构

        /// <summary>
        /// Order matters: AssignFrom takes position 0 as ID, 1 as AuthorityID and 2 as RoleID, so
        /// swapping entries here swaps those values.
        /// </summary>
        private string[] StructureFields()
        {
            string[] result = new string[3] { SecurityIntf.RoleAuthority.ID.FieldName,
                                              SecurityIntf.RoleAuthority.AuthorityID.FieldName,
                                              SecurityIntf.RoleAuthority.RoleID.FieldName        };

            return result;
        }
        #endregion

        #region 获得信息代码
        private void AssignFrom(DataRow Row)
        {
            // Each column goes through ToString and Convert.ToInt32, e.g. 12 becomes "12" and then
            // 12; a DBNull turns into an empty string and throws FormatException.
            ID = Convert.ToInt32(Row[0].ToString());
            AuthorityID = Convert.ToInt32(Row[1].ToString());
            RoleID = Convert.ToInt32(Row[2].ToString());
        }
        /// <summary>
        /// 根据ID获得信息
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            // The names and values arrays are parallel and hold only the ID condition; the ID
            // field name also fills the last argument.
            DataTable dt = Connection.GetData(SecurityIntf.RoleAuthority.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.RoleAuthority.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.RoleAuthority.ID.FieldName);
            // Zero rows throws with the ID and the RoleAuthority display name; only the first of
            // several rows is used.
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.RoleAuthority.DisplayName)));
        }
        public void GetInfo(global::System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            // Same request, run through DatabaseUtils on a raw OleDbConnection.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.RoleAuthority.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.RoleAuthority.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.RoleAuthority.ID.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.RoleAuthority.DisplayName)));
        }
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            // The WDOleDbConnection is passed to DatabaseUtils.GetData instead of being queried
            // through its own method.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.RoleAuthority.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.RoleAuthority.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.RoleAuthority.ID.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.RoleAuthority.DisplayName)));
        }
        #endregion
    }
}
