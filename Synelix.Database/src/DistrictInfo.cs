/*
 * Loads one administrative-district record into a value-type holder, looking it up by numeric ID
 * or by code through any of three connection kinds. Each constructor resets all eight fields and
 * then calls the matching GetInfo overload. GetInfo asks for the columns listed by
 * StructureFields, filters on a single key column, and copies the first returned row into the
 * fields through AssignFrom. A missing record raises an exception, so a constructed instance
 * always holds values read from the table. Because the type is a struct, calling GetInfo on a copy
 * refreshes only that copy.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Enterprise;

namespace Synelix.Database
{
    /// <summary>
    /// 指定字段组行政区域信息
    /// </summary>
    public struct DistrictInfo
    {
        /// <summary>
        /// 行政区域ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 行政区域代码
        /// </summary>
        public string Code;
        /// <summary>
        /// 行政区域名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 行政区域简称
        /// </summary>
        public string ShortName;
        /// <summary>
        /// 行政区域简码
        /// </summary>
        public string ShortCode;
        /// <summary>
        /// 行政区域父ID
        /// </summary>
        public int ParentID;
        /// <summary>
        /// 级别
        /// </summary>
        public int Level;
        /// <summary>
        /// 标志
        /// </summary>
        public int Flag;

        /// <summary>
        /// DistrictInfo构造函数
        /// </summary>
        /// <param name="Connection">数据库连接对象</param>
        /// <param name="AID">行政区域ID</param>
        public DistrictInfo(WSConnection Connection, int AID)
        {
            // Every field gets a default before GetInfo runs, so the struct is fully assigned when
            // the instance method uses it. If GetInfo throws, construction fails and no partly
            // filled instance reaches the caller.
            ID = 0;
            Code = "";
            Name = "";
            ShortCode = "";
            ShortName = "";
            ParentID = 0;
            Level = 0;
            Flag = 0;

            GetInfo(Connection, AID);
        }
        /// <summary>
        /// DistrictInfo构造函数
        /// </summary>
        /// <param name="Connection">数据库连接对象</param>
        /// <param name="AID">行政区域ID</param>
        public DistrictInfo(OleDbConnection Connection, int AID)
        {
            // This is the same reset-then-load sequence as the WSConnection overload, but the
            // lookup runs through DatabaseUtils.GetData instead of a method on the connection.
            ID = 0;
            Code = "";
            Name = "";
            ShortCode = "";
            ShortName = "";
            ParentID = 0;
            Level = 0;
            Flag = 0;

            GetInfo(Connection, AID);
        }

        /// <summary>
        /// This is the same reset-then-load sequence for the WDOleDbConnection kind, again routed
        /// through DatabaseUtils.GetData.
        /// </summary>
        public DistrictInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortCode = "";
            ShortName = "";
            ParentID = 0;
            Level = 0;
            Flag = 0;

            GetInfo(Connection, AID);
        }

        /// <summary>
        /// The code-based constructors mirror the ID-based ones, except that ACode is matched
        /// against the Code column. An unknown code throws just as an unknown ID does.
        /// </summary>
        public DistrictInfo(WSConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortCode = "";
            ShortName = "";
            ParentID = 0;
            Level = 0;
            Flag = 0;
            GetInfo(Connection, ACode);
        }

        public DistrictInfo(OleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortCode = "";
            ShortName = "";
            ParentID = 0;
            Level = 0;
            Flag = 0;
            GetInfo(Connection, ACode);
        }

        public DistrictInfo(WDOleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortCode = "";
            ShortName = "";
            ParentID = 0;
            Level = 0;
            Flag = 0;
            GetInfo(Connection, ACode);
        }

        /// <summary>
        /// 构造字段列名数组
        /// </summary>
        /// <returns></returns>
        private string[] StructureFields()
        {
            // Builds the select list of eight column names from the SecurityIntf.District
            // definitions. AssignFrom reads columns by name, not position, so the order here only
            // shapes the query. Every column AssignFrom reads must appear in this list, or the
            // DataRow indexer throws for the missing column.
            string[] rs = new string[8];

            rs[0] = SecurityIntf.District.ID.FieldName;
            rs[1] = SecurityIntf.District.Code.FieldName;
            rs[2] = SecurityIntf.District.Name.FieldName;
            rs[3] = SecurityIntf.District.ShortCode.FieldName;
            rs[4] = SecurityIntf.District.ShortName.FieldName;
            rs[5] = SecurityIntf.District.ParentID.FieldName;
            rs[6] = SecurityIntf.District.Level.FieldName;
            rs[7] = SecurityIntf.District.Flag.FieldName;

            return rs;
        }

        /// <summary>
        /// 实例到取数模型数据表对象
        /// </summary>
        /// <param name="Row"></param>
        private void AssignFrom(DataRow Row)
        {
            // Integer columns are converted through their string form. A DBNull becomes an empty
            // string, and Convert.ToInt32 then throws FormatException; any fields assigned before
            // the failing column keep their new values. String columns simply turn DBNull into an
            // empty string.
            this.ID = Convert.ToInt32(Row[SecurityIntf.District.ID.FieldName].ToString());
            this.Code = Row[SecurityIntf.District.Code.FieldName].ToString();
            this.Name = Row[SecurityIntf.District.Name.FieldName].ToString();
            this.ShortCode = Row[SecurityIntf.District.ShortCode.FieldName].ToString();
            this.ShortName = Row[SecurityIntf.District.ShortName.FieldName].ToString();
            this.ParentID = Convert.ToInt32(Row[SecurityIntf.District.ParentID.FieldName].ToString());
            this.Level = Convert.ToInt32(Row[SecurityIntf.District.Level.FieldName].ToString());
            this.Flag = Convert.ToInt32(Row[SecurityIntf.District.Flag.FieldName].ToString());
        }

        /// <summary>
        /// 获得指定行政区域信息
        /// </summary>
        /// <param name="Connection">数据库连接对象</param>
        /// <param name="AID">行政区域ID</param>
        public void GetInfo(WSConnection Connection, int AID)
        {
            // Requests the eight columns where the ID column equals AID, passing the Code field
            // name as the final argument. Here the result table comes from the connection object
            // itself.
            System.Data.DataTable info = Connection.GetData(SecurityIntf.District.TableName,
                                                             StructureFields(),
                                                             new string[] { SecurityIntf.District.ID.FieldName },
                                                             new object[] { AID },
                                                             SecurityIntf.District.Code.FieldName);

            // Only the first row is copied, so extra matching rows are ignored. With no row, the
            // fields keep whatever they held before the call, and an exception naming AID and the
            // district display name is thrown.
            if (info.Rows.Count > 0)
            {
                this.AssignFrom(info.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.District.DisplayName));
            }
        }
        /// <summary>
        /// 获得指定行政区域信息
        /// </summary>
        /// <param name="Connection">数据库连接对象</param>
        /// <param name="AID">行政区域ID</param>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            // Same lookup as the WSConnection overload, except that the connection is handed to
            // DatabaseUtils.GetData.
            System.Data.DataTable info = DatabaseUtils.GetData(Connection,
                                                             SecurityIntf.District.TableName,
                                                             StructureFields(),
                                                             new string[] { SecurityIntf.District.ID.FieldName },
                                                             new object[] { AID },
                                                             SecurityIntf.District.Code.FieldName);

            if (info.Rows.Count > 0)
            {
                this.AssignFrom(info.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.District.DisplayName));
            }
        }

        /// <summary>
        /// Same ID lookup for a WDOleDbConnection, also through DatabaseUtils.GetData.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            System.Data.DataTable info = DatabaseUtils.GetData(Connection,
                                                             SecurityIntf.District.TableName,
                                                             StructureFields(),
                                                             new string[] { SecurityIntf.District.ID.FieldName },
                                                             new object[] { AID },
                                                             SecurityIntf.District.Code.FieldName);

            if (info.Rows.Count > 0)
            {
                this.AssignFrom(info.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.District.DisplayName));
            }
        }

        public void GetInfo(WSConnection Connection, string ACode)
        {
            // Filters on the Code column instead of ID. The rest of the query and the first-row
            // copy match the ID overloads.
            System.Data.DataTable info = Connection.GetData(SecurityIntf.District.TableName,
                                                             StructureFields(),
                                                             new string[] { SecurityIntf.District.Code.FieldName },
                                                             new object[] { ACode },
                                                             SecurityIntf.District.Code.FieldName);

            if (info.Rows.Count > 0)
            {
                this.AssignFrom(info.Rows[0]);
            }
            else
            {
                // The message reports the code that was looked up. For example, a lookup for "ABC"
                // with no match throws an exception whose text contains [ABC].
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.District.DisplayName));
            }
        }

        public void GetInfo(OleDbConnection Connection, string ACode)
        {
            // Code lookup routed through DatabaseUtils.GetData for a plain OleDbConnection.
            System.Data.DataTable info = DatabaseUtils.GetData(Connection,
                                                             SecurityIntf.District.TableName,
                                                             StructureFields(),
                                                             new string[] { SecurityIntf.District.Code.FieldName },
                                                             new object[] { ACode },
                                                             SecurityIntf.District.Code.FieldName);

            if (info.Rows.Count > 0)
            {
                this.AssignFrom(info.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.District.DisplayName));
            }
        }

        /// <summary>
        /// Code lookup routed through DatabaseUtils.GetData for a WDOleDbConnection. When no row
        /// matches, it throws the same code-worded message as the other code overloads.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            System.Data.DataTable info = DatabaseUtils.GetData(Connection,
                                                             SecurityIntf.District.TableName,
                                                             StructureFields(),
                                                             new string[] { SecurityIntf.District.Code.FieldName },
                                                             new object[] { ACode },
                                                             SecurityIntf.District.Code.FieldName);

            if (info.Rows.Count > 0)
            {
                this.AssignFrom(info.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.District.DisplayName));
            }
        }
    }
}
