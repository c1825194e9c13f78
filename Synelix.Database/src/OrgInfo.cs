/*
 * Loads one organization record, found by ID or by code, into a value struct through a
 * WSConnection, a plain OleDbConnection or a WDOleDbConnection. Each constructor assigns every
 * field a default and calls the matching GetInfo. GetInfo requests the eight columns listed by
 * StructureFields from the Org table with a single condition, takes the first row and hands it to
 * AssignFrom. AssignFrom reads the row by column name, so the order in StructureFields does not
 * decide which value lands where. A missing record throws an Exception naming the requested ID or
 * code.
 */
using System;
using System.Data;
using System.Data.OleDb;


using static Synelix.Database.SecurityIntf;

namespace Synelix.Database
{
    /// <summary>
    /// OrgInfo
    /// 机构信息
    /// </summary>
    public struct OrgInfo
    {
        #region 数据结构

        /// <summary>
        /// ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 代码
        /// </summary>
        public string Code;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 短名称
        /// </summary>
        public string ShortName;
        /// <summary>
        /// 行政区域ID
        /// </summary>
        public int DistrictID;
        /// <summary>
        /// 层次
        /// </summary>
        public int Level;
        /// <summary>
        /// 父ID
        /// </summary>
        public int ParentID;
        /// <summary>
        /// 机构类型
        /// </summary>
        public int OrgClass;
        #endregion

        #region 构造函数
        /// <summary>
        /// Every field must be assigned before a struct constructor may call an instance method, so
        /// the defaults precede GetInfo; they are all overwritten on success.
        /// </summary>
        public OrgInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            DistrictID = 0;
            Level = 0;
            ParentID = 0;
            OrgClass = 0;

            GetInfo(Connection, AID);
        }
        /// <summary>
        /// This OleDbConnection overload sets the same defaults, and DatabaseUtils.GetData runs its
        /// query.
        /// </summary>
        public OrgInfo(global::System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            DistrictID = 0;
            Level = 0;
            ParentID = 0;
            OrgClass = 0;

            GetInfo(Connection, AID);
        }
        public OrgInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            DistrictID = 0;
            Level = 0;
            ParentID = 0;
            OrgClass = 0;

            GetInfo(Connection, AID);
        }
        /// <summary>
        /// Code-keyed constructor; the record is looked up by its code string rather than its ID.
        /// </summary>
        public OrgInfo(WSConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            DistrictID = 0;
            Level = 0;
            ParentID = 0;
            OrgClass = 0;

            GetInfo(Connection, ACode);
        }
        public OrgInfo(global::System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            DistrictID = 0;
            Level = 0;
            ParentID = 0;
            OrgClass = 0;

            GetInfo(Connection, ACode);
        }
        public OrgInfo(WDOleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            DistrictID = 0;
            Level = 0;
            ParentID = 0;
            OrgClass = 0;

            GetInfo(Connection, ACode);
        }
        #endregion

        #region 获得数据结构

        /// <summary>
        /// Lists the eight columns to select. Class comes before ParentID here, unlike the field
        /// order of the struct, and this does not matter because AssignFrom looks columns up by
        /// name. Each name must still be present, or the lookup throws ArgumentException.
        /// </summary>
        private string[] StructureFields()
        {
            string[] result = new string[8] { SecurityIntf.Org.ID.FieldName,
                                              SecurityIntf.Org.Code.FieldName,
                                              SecurityIntf.Org.Name.FieldName,
                                              SecurityIntf.Org.ShortName.FieldName,
                                              SecurityIntf.Org.DistrictID.FieldName,
                                              SecurityIntf.Org.Level.FieldName,
                                              SecurityIntf.Org.Class.FieldName,
                                              SecurityIntf.Org.ParentID.FieldName        };

            return result;
        }
        #endregion

        #region 获得信息代码
        /// <summary>
        /// Integer columns are read as text and converted, e.g. a stored Level of 3 becomes "3" and
        /// then 3. A DBNull in ID, DistrictID, Level or Class becomes an empty string and makes
        /// Convert.ToInt32 throw FormatException, while text columns turn DBNull into an empty
        /// string.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            ID = Convert.ToInt32(Row[SecurityIntf.Org.ID.FieldName].ToString());
            Code = Row[SecurityIntf.Org.Code.FieldName].ToString();
            Name = Row[SecurityIntf.Org.Name.FieldName].ToString();
            ShortName = Row[SecurityIntf.Org.ShortName.FieldName].ToString();
            DistrictID = Convert.ToInt32(Row[SecurityIntf.Org.DistrictID.FieldName].ToString());
            Level = Convert.ToInt32(Row[SecurityIntf.Org.Level.FieldName].ToString());
            // The Class column fills the OrgClass field, the one place where the column and field
            // names differ.
            OrgClass = Convert.ToInt32(Row[SecurityIntf.Org.Class.FieldName].ToString());
            // ParentID alone tolerates a missing value: DBNull or null gives 0 and a stored 7
            // gives 7, so a caller cannot tell an empty ParentID from a stored 0.
            if (Row[SecurityIntf.Org.ParentID.FieldName] != null
                && !(Row[SecurityIntf.Org.ParentID.FieldName] is DBNull))
            {
                ParentID = Convert.ToInt32(Row[SecurityIntf.Org.ParentID.FieldName].ToString());
            }
            else
                ParentID = 0;
        }
        /// <summary>
        /// 根据ID获得信息
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            // One condition, ID equal to AID, goes in the parallel names and values arrays; the
            // Code field name is passed as the last argument.
            DataTable dt = Connection.GetData(SecurityIntf.Org.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.Org.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.Org.Code.FieldName);
            // Zero rows throws with the ID and the Org display name; rows beyond the first are
            // ignored.
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.Org.DisplayName)));
        }
        public void GetInfo(global::System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            // Same request, run through DatabaseUtils on a raw OleDbConnection.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Org.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.Org.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.Org.Code.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.Org.DisplayName)));
        }
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            // The WDOleDbConnection goes to DatabaseUtils.GetData, not to a method of its own as
            // in OperatorInfo.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Org.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.Org.ID.FieldName },
                                              new object[] { AID },
                                              SecurityIntf.Org.Code.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.Org.DisplayName)));
        }
        /// <summary>
        /// 根据代码获得信息
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            // Filters on the Code column with ACode as its value; a code shared by several rows
            // yields whichever row comes back first.
            DataTable dt = Connection.GetData(SecurityIntf.Org.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.Org.Code.FieldName },
                                              new object[] { ACode },
                                              SecurityIntf.Org.Code.FieldName);
            // Zero rows throws with the code and the Org display name.
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("代码为[{0}]的{1}不存在!",
                                                    ACode,
                                                    SecurityIntf.Org.DisplayName)));
        }
        public void GetInfo(global::System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
            // Code lookup through DatabaseUtils on a raw OleDbConnection.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Org.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.Org.Code.FieldName },
                                              new object[] { ACode },
                                              SecurityIntf.Org.Code.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("代码为[{0}]的{1}不存在!",
                                                    ACode,
                                                    SecurityIntf.Org.DisplayName)));
        }
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            // Code lookup with the WDOleDbConnection handed to DatabaseUtils.GetData.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Org.TableName,
                                              StructureFields(),
                                              new string[] { SecurityIntf.Org.Code.FieldName },
                                              new object[] { ACode },
                                              SecurityIntf.Org.Code.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("代码为[{0}]的{1}不存在!",
                                                    ACode,
                                                    SecurityIntf.Org.DisplayName)));
        }
        #endregion
    }
}
