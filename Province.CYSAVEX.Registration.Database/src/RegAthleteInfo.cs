/*
 * Holds one registered athlete's record from the RegAthlete table as a struct of public fields.
 * Each constructor resets every field to a default and then calls the matching GetInfo. GetInfo
 * queries by row ID or by ID card number, over one of three connection types, and copies the first
 * returned row in through AssignFrom. StructureFields supplies the column list every query
 * selects. When no row matches and ThrowError is false, the struct keeps its defaults, so ID stays
 * 0.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Registration.Database
{
    // 备案运动员
    public struct RegAthleteInfo
    {
        // 备案运动员ID
        public int ID;
        // 身份证号
        public string Code;
        // 姓名
        public string Name;
        // 性别（0-女，1-男）
        public int Gender;
        // 出生日期
        public DateTime Birthday;
        // 民族ID
        public int NationID;
        // 身高（厘米）
        public int Height;
        // 体重（公斤）
        public int Weight;
        // 所属行政机关ID
        public int CountyID;
        // 颁证机关
        public string GrantDept;
        // 单位或家庭住址
        public string Address;
        // 监护人
        public string Guardian;
        // 联系方式
        public string Link;
        // 省体育局备案标识
        public string RegCode;
        // 骨龄
        public int Bone;
        // 全国技术等级
        public int SportID;
        // 本省技术等级
        public int TechRank;
        // 备案单位ID
        public int RegOrgID;
        // 身份证照片
        public object IDPhoto;
        // 注册照片
        public object Photo;

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="AID">备案运动员ID</param>
        public RegAthleteInfo(WSConnection Connection, int AID, bool ThrowError = true)
        {
            // Every one of the twenty fields gets a value before GetInfo runs, because a struct
            // must be fully assigned before an instance method can be called on it. These are also
            // the values a caller sees when nothing is found and ThrowError is false.
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            // Birthday defaults to the current time, so an unfound record shows the moment of
            // construction rather than DateTime.MinValue.
            Birthday = DateTime.Now;
            NationID = 0;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            RegCode = "";
            Bone = 0;
            SportID = 0;
            TechRank = 0;
            RegOrgID = 0;
            IDPhoto = null;
            Photo = null;
            // Lookup by row ID. With the default ThrowError of true, a missing ID makes the
            // constructor itself throw.
            GetInfo(Connection, AID, ThrowError);
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="AID">备案运动员ID</param>
        public RegAthleteInfo(OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            // Same defaults, then the plain OleDbConnection lookup by ID.
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            RegCode = "";
            Bone = 0;
            SportID = 0;
            TechRank = 0;
            RegOrgID = 0;
            IDPhoto = null;
            Photo = null;
            GetInfo(Connection, AID, ThrowError);
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="AID">备案运动员ID</param>
        public RegAthleteInfo(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            // Same defaults, then the WDOleDbConnection lookup by ID.
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            RegCode = "";
            Bone = 0;
            SportID = 0;
            TechRank = 0;
            RegOrgID = 0;
            IDPhoto = null;
            Photo = null;
            GetInfo(Connection, AID, ThrowError);
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="ACode">身份证号</param>
        public RegAthleteInfo(WSConnection Connection, string ACode, bool ThrowError = true)
        {
            // The constructors taking a string go to the GetInfo overloads that filter on
            // RegAthlete's Code column instead of its ID column.
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            RegCode = "";
            Bone = 0;
            SportID = 0;
            TechRank = 0;
            RegOrgID = 0;
            IDPhoto = null;
            Photo = null;
            GetInfo(Connection, ACode, ThrowError);
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="ACode">身份证号</param>
        public RegAthleteInfo(OleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            // Same defaults, then the OleDbConnection lookup by ID card number.
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            RegCode = "";
            Bone = 0;
            SportID = 0;
            TechRank = 0;
            RegOrgID = 0;
            IDPhoto = null;
            Photo = null;
            GetInfo(Connection, ACode, ThrowError);
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        /// <param name="ACode">身份证号</param>
        public RegAthleteInfo(WDOleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            // Same defaults, then the WDOleDbConnection lookup by ID card number.
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            RegCode = "";
            Bone = 0;
            SportID = 0;
            TechRank = 0;
            RegOrgID = 0;
            IDPhoto = null;
            Photo = null;
            GetInfo(Connection, ACode, ThrowError);
        }

        /// <summary>
        /// Column list shared by every GetInfo query. AssignFrom(DataRow) indexes the row by these
        /// same field names, so a new field has to be added to the struct, here and there, or the
        /// read will fail.
        /// </summary>
        private string[] StructureFields()
        {
            return new String[] { 
                RegistrationIntf.RegAthlete.ID.FieldName, RegistrationIntf.RegAthlete.Code.FieldName,
                RegistrationIntf.RegAthlete.Name.FieldName, RegistrationIntf.RegAthlete.Gender.FieldName,
                RegistrationIntf.RegAthlete.Birthday.FieldName, RegistrationIntf.RegAthlete.NationID.FieldName,
                RegistrationIntf.RegAthlete.Height.FieldName, RegistrationIntf.RegAthlete.Weight.FieldName,
                RegistrationIntf.RegAthlete.CountyID.FieldName, RegistrationIntf.RegAthlete.GrantDept.FieldName,
                RegistrationIntf.RegAthlete.Address.FieldName, RegistrationIntf.RegAthlete.Guardian.FieldName,
                RegistrationIntf.RegAthlete.Link.FieldName, RegistrationIntf.RegAthlete.RegCode.FieldName,
                RegistrationIntf.RegAthlete.Bone.FieldName, RegistrationIntf.RegAthlete.SportID.FieldName,
                RegistrationIntf.RegAthlete.TechRank.FieldName, RegistrationIntf.RegAthlete.RegOrgID.FieldName,
                RegistrationIntf.RegAthlete.IDPhoto.FieldName, RegistrationIntf.RegAthlete.Photo.FieldName
            };
        }

        /// <summary>
        /// 由数据行给信息赋值
        /// </summary>
        /// <param name="Row">数据行</param>
        private void AssignFrom(DataRow Row)
        {
            // Each value passes through ToString before Convert, so the numeric and date columns
            // must hold values. A DBNull renders as an empty string, which Convert.ToInt32 and
            // Convert.ToDateTime reject with FormatException. The date text is parsed with the
            // current culture.
            ID = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.ID.FieldName].ToString());
            Code = Row[RegistrationIntf.RegAthlete.Code.FieldName].ToString();
            Name = Row[RegistrationIntf.RegAthlete.Name.FieldName].ToString();
            Gender = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.Gender.FieldName].ToString());
            Birthday = Convert.ToDateTime(Row[RegistrationIntf.RegAthlete.Birthday.FieldName].ToString());
            NationID = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.NationID.FieldName].ToString());
            Height = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.Height.FieldName].ToString());
            Weight = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.Weight.FieldName].ToString());
            CountyID = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.CountyID.FieldName].ToString());
            GrantDept = Row[RegistrationIntf.RegAthlete.GrantDept.FieldName].ToString();
            Address = Row[RegistrationIntf.RegAthlete.Address.FieldName].ToString();
            Guardian = Row[RegistrationIntf.RegAthlete.Guardian.FieldName].ToString();
            Link = Row[RegistrationIntf.RegAthlete.Link.FieldName].ToString();
            RegCode = Row[RegistrationIntf.RegAthlete.RegCode.FieldName].ToString();
            Bone = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.Bone.FieldName].ToString());
            SportID = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.SportID.FieldName].ToString());
            TechRank = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.TechRank.FieldName].ToString());
            RegOrgID = Convert.ToInt32(Row[RegistrationIntf.RegAthlete.RegOrgID.FieldName].ToString());
            // Photos are taken as the raw cell objects, so a NULL column gives DBNull.Value here,
            // not null.
            IDPhoto = Row[RegistrationIntf.RegAthlete.IDPhoto.FieldName];
            Photo = Row[RegistrationIntf.RegAthlete.Photo.FieldName];
        }

        /// <summary>
        /// Field-by-field copy from another instance. The object photo fields copy references, so
        /// both instances then point at the same photo objects.
        /// </summary>
        private void AssignFrom(RegAthleteInfo Info)
        {
            this.ID = Info.ID;
            this.Code = Info.Code;
            this.Name = Info.Name;
            this.Gender = Info.Gender;
            this.Birthday = Info.Birthday;
            this.NationID = Info.NationID;
            this.Height = Info.Height;
            this.Weight = Info.Weight;
            this.CountyID = Info.CountyID;
            this.GrantDept = Info.GrantDept;
            this.Address = Info.Address;
            this.Guardian = Info.Guardian;
            this.Link = Info.Link;
            this.RegCode = Info.RegCode;
            this.Bone = Info.Bone;
            this.SportID = Info.SportID;
            this.TechRank = Info.TechRank;
            this.RegOrgID = Info.RegOrgID;
            this.IDPhoto = Info.IDPhoto;
            this.Photo = Info.Photo;
        }

        // 获取基本信息
        public void GetInfo(WSConnection Connection, int AID, bool ThrowError = true)
        {
            // Selects the StructureFields columns from RegAthlete where the ID column equals AID,
            // sorted by Code, and copies only the first row. If no row matches, the fields keep
            // whatever they held before the call, which matters when GetInfo is called again on a
            // filled instance.
            DataTable FData = Connection.GetData(RegistrationIntf.RegAthlete.TableName,
                StructureFields(), new String[] { RegistrationIntf.RegAthlete.ID.FieldName }, new Object[] { AID },
                RegistrationIntf.RegAthlete.Code.FieldName);
            if (FData.Rows.Count > 0)
            {
                AssignFrom(FData.Rows[0]);
            }
            else if (ThrowError)
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, RegistrationIntf.RegAthlete.DisplayName));
            }
        }

        // 获取基本信息
        public void GetInfo(OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            // Plain OleDbConnection form of the ID lookup through DatabaseUtils.GetData. A missing
            // row throws only when ThrowError is set.
            DataTable FData = DatabaseUtils.GetData(Connection,
                RegistrationIntf.RegAthlete.TableName, StructureFields(), new String[] { RegistrationIntf.RegAthlete.ID.FieldName }, new Object[] { AID },
                RegistrationIntf.RegAthlete.Code.FieldName);
            if (FData.Rows.Count > 0)
            {
                AssignFrom(FData.Rows[0]);
            }
            else if (ThrowError)
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, RegistrationIntf.RegAthlete.DisplayName));
                }
            }
        }

        // 获取基本信息
        public void GetInfo(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            // WDOleDbConnection form of the ID lookup. It hands the connection to
            // DatabaseUtils.GetData instead of calling a method on the connection.
            DataTable FData = DatabaseUtils.GetData(Connection,
                RegistrationIntf.RegAthlete.TableName, StructureFields(), new String[] { RegistrationIntf.RegAthlete.ID.FieldName }, new Object[] { AID },
                RegistrationIntf.RegAthlete.Code.FieldName);
            if (FData.Rows.Count > 0)
            {
                AssignFrom(FData.Rows[0]);
            }
            else if (ThrowError)
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, RegistrationIntf.RegAthlete.DisplayName));
                }
            }
        }

        // 获取基本信息
        public void GetInfo(WSConnection Connection, string ACode, bool ThrowError = true)
        {
            // Filters on the Code column. If several rows share one code, sorting by that same
            // column does not choose among them, so which row reaches AssignFrom is up to the
            // database.
            DataTable FData = Connection.GetData(RegistrationIntf.RegAthlete.TableName,
                StructureFields(), new String[] { RegistrationIntf.RegAthlete.Code.FieldName }, new Object[] { ACode },
                RegistrationIntf.RegAthlete.Code.FieldName);
            if (FData.Rows.Count > 0)
            {
                AssignFrom(FData.Rows[0]);
            }
            else if (ThrowError)
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, RegistrationIntf.RegAthlete.DisplayName));
            }
        }

        // 获取基本信息
        public void GetInfo(OleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            // OleDbConnection form of the code lookup; not-found behaves as in the WSConnection
            // overload.
            DataTable FData = DatabaseUtils.GetData(Connection,
                RegistrationIntf.RegAthlete.TableName, StructureFields(), new String[] { RegistrationIntf.RegAthlete.Code.FieldName }, new Object[] { ACode },
                RegistrationIntf.RegAthlete.Code.FieldName);
            if (FData.Rows.Count > 0)
            {
                AssignFrom(FData.Rows[0]);
            }
            else if (ThrowError)
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, RegistrationIntf.RegAthlete.DisplayName));
            }
        }

        // 获取基本信息
        public void GetInfo(WDOleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            // WDOleDbConnection form of the code lookup, again through DatabaseUtils.GetData.
            DataTable FData = DatabaseUtils.GetData(Connection,
                RegistrationIntf.RegAthlete.TableName, StructureFields(), new String[] { RegistrationIntf.RegAthlete.Code.FieldName }, new Object[] { ACode },
                RegistrationIntf.RegAthlete.Code.FieldName);
            if (FData.Rows.Count > 0)
            {
                AssignFrom(FData.Rows[0]);
            }
            else if (ThrowError)
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, RegistrationIntf.RegAthlete.DisplayName));
            }
        }
    }
}
