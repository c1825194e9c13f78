/*
 * Describes the T_AthleteData table to the database layer and builds SQL text and lookups over it.
 * DoCreate registers each column as a FieldParam kept in a private field. The read-only properties
 * expose those FieldParams, so the query builders and callers use FieldName instead of literal
 * column names. The GetCommandText variants join this table to the Nation table for the nation
 * name, and two of them also add caption columns for gender and property. Each lookup method comes
 * in three overloads, one per connection type: one resolves an ID card number to a row ID here,
 * and the others resolve a data ID to the per-year row in the ARSAthlete table.
 */
using System;
using Game.Foundation.Database;
using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.Registration.Database
{
    /// <summary>
    /// 运动员数据表
    /// </summary>
    public class ARSAthleteDataIntf : TableIntf
    {
        // 身份证号
        private FieldParam FCode;
        // 姓名
        private FieldParam FName;
        // 性别（0-女；1-男）
        private FieldParam FGender;
        // 性别名
        private FieldParam FGenderName;
        // 生日
        private FieldParam FBirthday;
        // 民族
        private FieldParam FNationID;
        // 民族名
        private FieldParam FNationName;
        // 属性（包括：一般、优秀、增补和选拔）
        private FieldParam FProperty;
        // 属性名
        private FieldParam FPropertyName;
        // 身份证照片
        private FieldParam FIDPhoto;
        // 注册照片
        private FieldParam FPhoto;
        // 首注年度
        private FieldParam FFirstYear;
        // 重注年度
        private FieldParam FLastYear;

        /// <summary>
        /// 身份证号
        /// </summary>
        public FieldParam Code
        {
            get { return FCode; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public FieldParam Name
        {
            get { return FName; }
        }

        /// <summary>
        /// 性别（0-女；1-男）
        /// </summary>
        public FieldParam Gender
        {
            get { return FGender; }
        }

        /// <summary>
        /// 性别名
        /// </summary>
        public FieldParam GenderName
        {
            get { return FGenderName; }
        }

        /// <summary>
        /// 生日
        /// </summary>
        public FieldParam Birthday
        {
            get { return FBirthday; }
        }

        /// <summary>
        /// 民族
        /// </summary>
        public FieldParam NationID
        {
            get { return FNationID; }
        }

        /// <summary>
        /// 民族名
        /// </summary>
        public FieldParam NationName
        {
            get { return FNationName; }
        }

        /// <summary>
        /// 属性（包括：一般、优秀、增补和选拔）
        /// </summary>
        public FieldParam Property
        {
            get { return FProperty; }
        }

        /// <summary>
        /// 属性名
        /// </summary>
        public FieldParam PropertyName
        {
            get { return FPropertyName; }
        }

        /// <summary>
        /// 身份证照片
        /// </summary>
        public FieldParam IDPhoto
        {
            get { return FIDPhoto; }
        }

        /// <summary>
        /// 注册照片
        /// </summary>
        public FieldParam Photo
        {
            get { return FPhoto; }
        }

        /// <summary>
        /// 首注年度
        /// </summary>
        public FieldParam FirstYear
        {
            get { return FFirstYear; }
        }

        /// <summary>
        /// 重注年度
        /// </summary>
        public FieldParam LastYear
        {
            get { return FLastYear; }
        }

        /// <summary>
        /// Builds the column list once. base.DoCreate runs first, and the ID column used by every
        /// query below is not added here, so it comes from the base class. The Add arguments are
        /// column name, .NET type, two numbers and a display caption. The two photo columns take
        /// typeof(object), so their cell values reach callers untyped.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            // The caption given here is what users see for the column; the field name F_Code is
            // what every query and lookup in this class filters and sorts on.
            FCode = FieldParams.Add("F_Code", typeof(string), 18, "身份证号", 18);
            FName = FieldParams.Add("F_Name", typeof(string), 20, "姓名", 8);
            FGender = FieldParams.Add("F_Gender", typeof(int), 0, "性别值", 0);
            FGenderName = FieldParams.Add("F_GenderName", typeof(string), 0, "性别", 2);
            FBirthday = FieldParams.Add("F_Birthday", typeof(System.DateTime), 0, "出生日期", 10);
            FNationID = FieldParams.Add("F_NationID", typeof(int), 0, "民族ID", 0);
            FNationName = FieldParams.Add("F_NationName", typeof(string), 0, "民族", 4);
            FProperty = FieldParams.Add("F_Property", typeof(int), 0, "属性值", 0);
            FPropertyName = FieldParams.Add("F_PropertyName", typeof(string), 0, "属性", 4);
            FIDPhoto = FieldParams.Add("F_IDPhoto", typeof(object), 0, "身份证照片", 0);
            FPhoto = FieldParams.Add("F_Photo", typeof(object), 0, "注册照片", 0);
            FFirstYear = FieldParams.Add("F_FirstYear", typeof(int), 0, "首注年度", 4);
            FLastYear = FieldParams.Add("F_LastYear", typeof(int), 0, "重注年度", 4);
            // TableProps carries the physical table name and the display caption for the whole
            // table; the queries below read TableName to build their from clause.
            TableProps.TableName = "T_AthleteData";
            TableProps.DisplayName = "运动员数据";
        }

        /// <summary>
        /// 取由字段名表达的标准查询指令文本
        /// </summary>
        /// <returns>指令文本字符串</returns>
        public string GetCommandText()
        {
            // Plain list query that returns only the numeric gender and property codes, with no
            // caption columns. The comma join with the where on NationID works as an inner join,
            // so an athlete whose NationID has no matching Nation row is left out. The nation name
            // from b is aliased to F_NationName so the result columns line up with this table's
            // field names. Rows are sorted by ID card number.
            return " select a." + ID.FieldName +
                "\n    , a." + Code.FieldName +
                "\n    , a." + Name.FieldName +
                "\n    , a." + Gender.FieldName +
                "\n    , a." + Birthday.FieldName +
                "\n    , a." + NationID.FieldName +
                "\n    , b." + FoundationIntf.Nation.Name.FieldName + " as " + NationName.FieldName +
                "\n    , a." + Property.FieldName +
                "\n    , a." + FirstYear.FieldName +
                "\n    , a." + LastYear.FieldName +
                "\n from " + TableName + " a \n    , " + FoundationIntf.Nation.TableName + " b " +
                "\n where a." + NationID.FieldName + " = b." + FoundationIntf.Nation.ID.FieldName +
                "\n order by a." + Code.FieldName;
        }

        /// <summary>
        /// 取由字段名表达的标准查询指令文本
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // Same query plus two computed caption columns. GenderType and PersonType each take
            // pt, an expression over a.F_Gender or a.F_Property, and an alias (F_GenderName or
            // F_PropertyName), and return a select-list item. The result therefore carries both
            // the stored number and its text. pt is only passed through to those two builders.
            return " select a." + ID.FieldName +
                "\n    , a." + Code.FieldName +
                "\n    , a." + Name.FieldName +
                "\n    , a." + Gender.FieldName + 
                "\n    ,   " + GenderType.GetEnumCommandText(pt, "a." + Gender.FieldName, GenderName.FieldName) + 
                "\n    , a." + Birthday.FieldName +
                "\n    , a." + NationID.FieldName +
                "\n    , b." + FoundationIntf.Nation.Name.FieldName + " as " + NationName.FieldName +
                "\n    , a." + Property.FieldName +
                "\n    ,   " + PersonType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) + 
                "\n    , a." + FirstYear.FieldName +
                "\n    , a." + LastYear.FieldName +
                "\n from " + TableName + " a \n    , " + FoundationIntf.Nation.TableName + " b " +
                "\n where a." + NationID.FieldName + " = b." + FoundationIntf.Nation.ID.FieldName +
                "\n order by a." + Code.FieldName;
        }

        /// <summary>
        /// 取由字段名表达的标准查询指令文本
        /// </summary>
        public string GetCommandText_ByCode(DataType pt, string ACode)
        {
            // Same columns as the pt overload, narrowed to one ID card number and without an order
            // by. The code is written as a quoted literal: null becomes an empty string and each
            // single quote is doubled, so 12'3 is emitted as '12''3'. The nation inner join still
            // applies, so an athlete whose NationID has no match is not returned even when the
            // code exists.
            return " select a." + ID.FieldName +
                "\n    , a." + Code.FieldName +
                "\n    , a." + Name.FieldName +
                "\n    , a." + Gender.FieldName +
                "\n    ,   " + GenderType.GetEnumCommandText(pt, "a." + Gender.FieldName, GenderName.FieldName) +
                "\n    , a." + Birthday.FieldName +
                "\n    , a." + NationID.FieldName +
                "\n    , b." + FoundationIntf.Nation.Name.FieldName + " as " + NationName.FieldName +
                "\n    , a." + Property.FieldName +
                "\n    ,   " + PersonType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) +
                "\n    , a." + FirstYear.FieldName +
                "\n    , a." + LastYear.FieldName +
                "\n from " + TableName + " a \n    , " + FoundationIntf.Nation.TableName + " b " +
                "\n where a." + NationID.FieldName + " = b." + FoundationIntf.Nation.ID.FieldName +
                "\n   and a." + Code.FieldName + " ='" + (ACode ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// 由身份证号查ID
        /// </summary>
        public int GetIDByCode(WDOleDbConnection Connection, string ACode, bool ThrowError = false)
        {
            // Asks the connection for the ID column of the row whose F_Code equals ACode; a null
            // result means no match. With ThrowError false a missing code returns 0, so callers
            // must read 0 as not found.
            object FieldValue = Connection.GetFieldValue(TableName, ID.FieldName, Code.FieldName, ACode);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("未找到身份证号为[{0}]的运动员数据！", ACode));
                }
                return 0;
            }
            else
            {
                // The value is rendered as text and then parsed, so this accepts whatever integer
                // type the provider hands back.
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// 由身份证号查ID
        /// </summary>
        public int GetIDByCode(System.Data.OleDb.OleDbConnection Connection, string ACode, bool ThrowError = false)
        {
            // Same lookup as the WDOleDbConnection overload, but done through DatabaseUtils on a
            // plain OleDbConnection.
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("未找到身份证号为[{0}]的运动员数据！", ACode));
                }
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// 由身份证号查ID
        /// </summary>
        public int GetIDByCode(WSConnection Connection, string ACode, bool ThrowError = false)
        {
            // Same lookup over a WSConnection, which offers GetFieldValue itself.
            object FieldValue = Connection.GetFieldValue(TableName, ID.FieldName, Code.FieldName, ACode);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("未找到身份证号为[{0}]的运动员数据！", ACode));
                }
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// 通过身份证号查运动员ID
        /// </summary>
        public int GetAthleteIDByCode(WDOleDbConnection Connection, string ACode, int AYearID, bool ThrowError = false)
        {
            // Two-step lookup. The code is first resolved to a T_AthleteData ID with ThrowError
            // forced false. An unknown code therefore yields 0 here, and the second query then
            // searches ARSAthlete for AthleteDataID 0 in that year.
            int AID = GetIDByCode(Connection, ACode, false);
            // Matches ARSAthlete rows on both AthleteDataID and YearID and returns that row's own
            // ID.
            object FieldValue = Connection.GetFieldValue(RegistrationIntf.ARSAthlete.TableName,
                RegistrationIntf.ARSAthlete.ID.FieldName,
                new string[] { RegistrationIntf.ARSAthlete.AthleteDataID.FieldName, RegistrationIntf.ARSAthlete.YearID.FieldName },
                new object[] { AID, AYearID });
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    // The year record is loaded only on this error path, so the message can show
                    // the year itself instead of AYearID. That load runs one more query on the
                    // same connection before the exception is thrown.
                    ARSYearInfo AYear = new ARSYearInfo(Connection, AYearID);
                    throw new Exception(string.Format("未找到年度为[{0}], 身份证号为[{1}]的运动员数据！", AYear.Year, ACode));
                }
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// 通过身份证号查运动员ID
        /// </summary>
        public int GetAthleteIDByCode(System.Data.OleDb.OleDbConnection Connection, string ACode, int AYearID, bool ThrowError = false)
        {
            // OleDbConnection form of the two-step lookup; both steps go through DatabaseUtils.
            int AID = GetIDByCode(Connection, ACode, false);
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, RegistrationIntf.ARSAthlete.TableName,
                RegistrationIntf.ARSAthlete.ID.FieldName,
                new string[] { RegistrationIntf.ARSAthlete.AthleteDataID.FieldName, RegistrationIntf.ARSAthlete.YearID.FieldName },
                new object[] { AID, AYearID });
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    ARSYearInfo AYear = new ARSYearInfo(Connection, AYearID);
                    throw new Exception(string.Format("未找到年度为[{0}], 身份证号为[{1}]的运动员数据！", AYear.Year, ACode));
                }
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// 通过身份证号查运动员ID
        /// </summary>
        public int GetAthleteIDByCode(WSConnection Connection, string ACode, int AYearID, bool ThrowError = false)
        {
            // WSConnection form of the two-step lookup; both steps call the connection directly.
            int AID = GetIDByCode(Connection, ACode, false);
            object FieldValue = Connection.GetFieldValue(RegistrationIntf.ARSAthlete.TableName,
                RegistrationIntf.ARSAthlete.ID.FieldName,
                new string[] { RegistrationIntf.ARSAthlete.AthleteDataID.FieldName, RegistrationIntf.ARSAthlete.YearID.FieldName },
                new object[] { AID, AYearID });
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    ARSYearInfo AYear = new ARSYearInfo(Connection, AYearID);
                    throw new Exception(string.Format("未找到年度为[{0}], 身份证号为[{1}]的运动员数据！", AYear.Year, ACode));
                }
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// 通过运动员数据ID查运动员ID
        /// </summary>
        public int GetAthleteIDByID(WDOleDbConnection Connection, int AID, int AYearID, bool ThrowError = false)
        {
            // Like GetAthleteIDByCode, but it starts from a known T_AthleteData ID. It skips the
            // code lookup and goes straight to the ARSAthlete match on AthleteDataID and YearID. A
            // missing pair returns 0 unless ThrowError is set.
            object FieldValue = Connection.GetFieldValue(RegistrationIntf.ARSAthlete.TableName,
                RegistrationIntf.ARSAthlete.ID.FieldName,
                new string[] { RegistrationIntf.ARSAthlete.AthleteDataID.FieldName, RegistrationIntf.ARSAthlete.YearID.FieldName },
                new object[] { AID, AYearID });
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    ARSYearInfo AYear = new ARSYearInfo(Connection, AYearID);
                    // This message names the registration year and the data ID, not an ID card
                    // number.
                    throw new Exception(string.Format("未找到注册年度为[{0}], 运动员数据ID为[{1}]的运动员数据！", AYear.Year, AID));
                }
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// 通过运动员数据ID查运动员ID
        /// </summary>
        public int GetAthleteIDByID(System.Data.OleDb.OleDbConnection Connection, int AID, int AYearID, bool ThrowError = false)
        {
            // OleDbConnection form, through DatabaseUtils.GetFieldValue with the same two filter
            // columns.
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, RegistrationIntf.ARSAthlete.TableName,
                RegistrationIntf.ARSAthlete.ID.FieldName,
                new string[] { RegistrationIntf.ARSAthlete.AthleteDataID.FieldName, RegistrationIntf.ARSAthlete.YearID.FieldName },
                new object[] { AID, AYearID });
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    ARSYearInfo AYear = new ARSYearInfo(Connection, AYearID);
                    throw new Exception(string.Format("未找到注册年度为[{0}], 运动员数据ID为[{1}]的运动员数据！", AYear.Year, AID));
                }
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// 通过运动员数据ID查运动员ID
        /// </summary>
        public int GetAthleteIDByID(WSConnection Connection, int AID, int AYearID, bool ThrowError = false)
        {
            // WSConnection form, calling GetFieldValue on the connection.
            object FieldValue = Connection.GetFieldValue(RegistrationIntf.ARSAthlete.TableName,
                RegistrationIntf.ARSAthlete.ID.FieldName,
                new string[] { RegistrationIntf.ARSAthlete.AthleteDataID.FieldName, RegistrationIntf.ARSAthlete.YearID.FieldName },
                new object[] { AID, AYearID });
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    ARSYearInfo AYear = new ARSYearInfo(Connection, AYearID);
                    throw new Exception(string.Format("未找到注册年度为[{0}], 运动员数据ID为[{1}]的运动员数据！", AYear.Year, AID));
                }
                return 0;
            }
            else
            {
                return System.Convert.ToInt32(FieldValue.ToString());
            }
        }
    }
}
