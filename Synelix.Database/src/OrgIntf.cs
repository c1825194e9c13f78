/*
 * Maps the organization table: DoCreate fills the column descriptors and table settings that the
 * rest of the class reads. The query builders return SQL text rather than running it.
 * GetCommandText(pt) is the full listing with labels, parent code and name, and district data,
 * while GetCommandText() lists only the stored columns. The other builders nest one of these two
 * in "select * from (...)" and add filters on parent, class, level, code prefix or district.
 * Insert and Update pack typed arguments into positional arrays for the base class. The lookup,
 * OrgInfo and DistrictInfo helpers run single-value lookups or the wrapper queries over three
 * connection kinds.
 */
using System;
using System.Data.OleDb;
using System.Data;

using static Synelix.Database.Provider;

namespace Synelix.Database
{
    public class OrgIntf : TableIntf, IOrg
    {
        /// <summary>
        /// These fields are assigned only in DoCreate and stay null until it runs; the query
        /// builders read their FieldName values, so no builder works before that.
        /// </summary>
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FShortName;
        private FieldParam FDistrictID;
        private FieldParam FDistrictCode;
        private FieldParam FDistrictName;
        private FieldParam FLevel;
        private FieldParam FLevelName;
        private FieldParam FClass;
        private FieldParam FClassName;
        /// <summary>
        /// Holds the self-reference to another organization's ID; Insert and Update store null for
        /// a parent of 0, and the parent filters test "is null" when given 0.
        /// </summary>
        private FieldParam FParentID;
        private FieldParam FParentCode;
        private FieldParam FParentName;

        public FieldParam Code
        {
            get { return FCode; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam ShortName
        {
            get { return FShortName; }
        }

        public FieldParam DistrictID
        {
            get { return FDistrictID; }
        }

        public FieldParam DistrictCode
        {
            get { return FDistrictCode; }
        }

        public FieldParam DistrictName
        {
            get { return FDistrictName; }
        }

        public FieldParam Level
        {
            get { return FLevel; }
        }

        public FieldParam LevelName
        {
            get { return FLevelName; }
        }

        public FieldParam Class
        {
            get { return FClass; }
        }

        public FieldParam ClassName
        {
            get { return FClassName; }
        }

        public FieldParam ParentID
        {
            get { return FParentID; }
        }

        public FieldParam ParentCode
        {
            get { return FParentCode; }
        }

        public FieldParam ParentName
        {
            get { return FParentName; }
        }

        /// <summary>
        /// The SQL builders depend on the field descriptors assigned here and on the table name and
        /// display name set below; lookup error messages use the display name.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            // Insert and Update pass their values in the order of the field list of the Org_Insert
            // and Org_Update handlers (code, name, short name, level, class, parent, district),
            // not in the order of these Add calls.
            FCode = this.FieldParams.Add("F_Code", typeof(string), 9, "代码", 9);
            FName = this.FieldParams.Add("F_Name", typeof(string), 40, "名称", 40);
            FShortName = this.FieldParams.Add("F_ShortName", typeof(string), 20, "简称", 20);
            // F_DistrictID, F_Level, F_Class and F_ParentID are the integer columns that Insert
            // and Update fill from their typed arguments.
            FDistrictID = this.FieldParams.Add("F_DistrictID", typeof(Int32), 0, "区划ID", 0);
            // F_DistrictCode, F_DistrictName, F_LevelName, F_ClassName, F_ParentCode and
            // F_ParentName are not written by Insert or Update and are absent from
            // GetCommandText(); they exist only as aliases in GetCommandText(pt), from the
            // district join, the enum label expressions and the parent subqueries.
            FDistrictCode = this.FieldParams.Add("F_DistrictCode", typeof(string), 0, "区划代码", 0);
            FDistrictName = this.FieldParams.Add("F_DistrictName", typeof(string), 0, "所属区划", 20);
            FLevel = this.FieldParams.Add("F_Level", typeof(Int32), 0, "级别值", 0);
            FLevelName = this.FieldParams.Add("F_LevelName", typeof(string), 0, "级别", 10);
            FClass = this.FieldParams.Add("F_Class", typeof(Int32), 0, "属性值", 0);
            FClassName = this.FieldParams.Add("F_ClassName", typeof(string), 0, "属性", 10);
            FParentID = this.FieldParams.Add("F_ParentID", typeof(Int32), 0, "上级ID", 0);
            FParentCode = this.FieldParams.Add("F_ParentCode", typeof(string), 0, "上级代码", 0);
            FParentName = this.FieldParams.Add("F_ParentName", typeof(string), 0, "上级", 40);

            this.TableProps.TableName = "T_Org";
            this.TableProps.DisplayName = "组织机构";
            this.TableProps.GrantCode = SecurityIntf.GrantCode.Org;
            this.TableProps.InsertEvent = SecurityIntf.Events.Org_Insert;
            this.TableProps.UpdateEvent = SecurityIntf.Events.Org_Update;
            this.TableProps.DeleteEvent = SecurityIntf.Events.Org_Delete;
        }

        /// <summary>
        /// Builds the full listing with one row per organization, its level and class turned into
        /// labels by the DistrictLevel and OrgProperty expressions for the given database type. The
        /// district is an inner join, so an organization whose district ID is null or has no match
        /// in the district table is left out. One without a parent still appears, with null parent
        /// code and name from the correlated subqueries.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // Computed columns are aliased to the field names registered in DoCreate, so callers
            // and the wrapping filters can refer to them by those names.
            string Command = " select a." + ID.FieldName +
                "\n      , a." + Code.FieldName +
                "\n      , a." + Name.FieldName +
                "\n      , a." + ShortName.FieldName +
                "\n      , a." + Level.FieldName +
                "\n      ,   " + DistrictLevel.GetEnumCommandText(pt, "a." + Level.FieldName, LevelName.FieldName) +
                "\n      , a." + Class.FieldName +
                "\n      ,   " + OrgProperty.GetEnumCommandText(pt, "a." + Class.FieldName, ClassName.FieldName) +
                "\n      , a." + ParentID.FieldName +
                "\n      ,  (select x." + Code.FieldName + " from " + TableName + " x " + 
                        " where x." + ID.FieldName + " = a." + ParentID.FieldName + ") as " 
                        + ParentCode.FieldName +
                "      ,  (select x." + Name.FieldName + " from " + TableName + " x " +
                        " where x." + ID.FieldName + " = a." + ParentID.FieldName + ") as "
                        + ParentName.FieldName +
                "      , a." + DistrictID.FieldName +
                "\n      , c." + SecurityIntf.District.Code.FieldName +" as "+ DistrictCode.FieldName +
                "\n      , c." + SecurityIntf.District.Name.FieldName +" as "+ DistrictName.FieldName +
                "\n"
            ;

            // Both branches emit the same comma join with its condition in WHERE and differ only
            // in whitespace, so a change to the join has to be made in both.
            switch (pt)
            {
                case DataType.Oracle:
                    Command += " from " + TableName + " a " +
                        "\n    , " + SecurityIntf.District.TableName + " c " +
                        "\n where a." + DistrictID.FieldName + " = c." + SecurityIntf.District.ID.FieldName + "\n";
                    break;
                default:
                    Command += " from " + TableName + " a " +
                        "\n   , " + SecurityIntf.District.TableName + " c " +
                        "\n   where a." + DistrictID.FieldName + " = c." + SecurityIntf.District.ID.FieldName + "\n";
                    break;
            }

            // Rows come out in code order; wrappers that add their own ORDER BY on name reorder
            // them.
            Command += " order by a." + Code.FieldName;
            return Command;
        }


        /// <summary>
        /// Builds the plain listing over the organization table only, with stored values, no labels
        /// and no join. Unlike GetCommandText(pt), it also returns organizations whose district has
        /// no matching district row.
        /// </summary>
        public string GetCommandText()
        {
            string Command = " select a." + ID.FieldName +
                "\n      , a." + Code.FieldName +
                "\n      , a." + Name.FieldName +
                "\n      , a." + ShortName.FieldName +
                "\n      , a." + Level.FieldName +
                "\n      , a." + Class.FieldName +
                "\n      , a." + ParentID.FieldName +
                "\n      , a." + DistrictID.FieldName +
                "\n from " + TableName + " a " +
                "\n order by a." + Code.FieldName;
            return Command;
        }

        /// <summary>
        /// Narrows the full listing to the direct children of AParentID. A value of 0 selects
        /// top-level organizations, matching the null that Insert and Update store for parent 0;
        /// for example AParentID 12 appends "= 12" on the parent column.
        /// </summary>
        public string GetCommandText(DataType pt, Int32 AParentID)
        {
            // The filter applies on top of the full listing, so organizations dropped by its
            // district join never reach it.
            string Command = GetCommandText(pt);

            if (AParentID == 0)
            {
                return " select * from ( \n" + Command + "\n ) \n where " + ParentID.FieldName + " is null";
            }

            return " select * from (\n " + Command + " \n ) \nwhere " + ParentID.FieldName + " = " + AParentID;
        }

        /// <summary>
        /// Applies the same parent filter as the typed overload, but over the plain listing, so
        /// there are no labels or district columns and organizations outside the district join are
        /// kept.
        /// </summary>
        public string GetCommandText_ByParentID(Int32 AParentID)
        {
            string Command = GetCommandText();

            if (AParentID == 0)
            {
                return " select * from ( \n" + Command + "\n ) \n where " + ParentID.FieldName + " is null";
            }

            return " select * from (\n " + Command + " \n ) \nwhere " + ParentID.FieldName + " = " + AParentID;
        }

        /// <summary>
        /// Adds a class condition to the parent filter. The enum is cast to Int32 so the SQL
        /// compares the class column with its numeric value, the same number Insert and Update
        /// store.
        /// </summary>
        public string GetCommandText(DataType pt, Int32 AParentID, OrgProperty.DataType OrgProp)
        {
            string Command = GetCommandText(pt);

            if (AParentID == 0)
            {
                return " select * from ( \n" + Command + "\n ) \n where " + ParentID.FieldName + 
                    " is null\n   and " +
                    Class.FieldName + " = " + (Int32)(OrgProp);
            }

            return " select * from ( \n" + Command + "\n ) \n where " + ParentID.FieldName + " = " + AParentID +
                "\n   and " + Class.FieldName + " = " + (Int32)(OrgProp);
        }

        /// <summary>
        /// Lists organizations whose code starts with the first ParentLevel*2 characters of
        /// ParentCode; a negative ParentLevel returns the full listing with no filter.
        /// </summary>
        public string GetCommandText(DataType pt, string ParentCode, Int32 ParentLevel)
        {
            string Command = GetCommandText(pt);

            if (ParentLevel < 0)
                return Command;

            // Substring runs before the empty check below, so ParentCode must be non-null and at
            // least ParentLevel*2 characters long or this throws. For example, "330100000" at
            // level 2 gives the prefix "3301". Quotes are doubled because the prefix goes inside a
            // SQL string literal.
            string CodeStr = ParentCode.Substring(0, ParentLevel * 2).Replace("'", "''");

            // An empty ParentCode can only pass the Substring with level 0, and its empty prefix
            // matches every code. Otherwise the parent row itself is excluded: "330100000" at
            // level 2 returns codes like '3301%' other than "330100000".
            if (ParentCode == "" || ParentCode == null || ParentCode == string.Empty)
            {
                return " select * from ( \n" + Command + "\n ) \n where " + Code.FieldName + " like '" + CodeStr + "%'";
            }
            else
            {
                return " select * from ( \n" + Command + "\n ) \n where " + Code.FieldName + " like '" + CodeStr + "%'\n" +
                    "  and " + Code.FieldName + " <> '" + ParentCode.Replace("'", "''") + "'";
            }
        }


        /// <summary>
        /// Lists class-0 organizations whose parent organization lies in a district with flag 1.
        /// The full listing is joined again to the organization table as the parent b, and b is
        /// joined to the district table. Organizations without a parent drop out of these inner
        /// joins, and SELECT * returns the columns of all three sources.
        /// </summary>
        public string GetCommandText_ByDelegation(DataType pt)
        {
            string TmpCommand = GetCommandText(pt);
            string Command = " select * from ( " + TmpCommand + ") a "
                + "   , " + TableName + " b "
                + "   , " + SecurityIntf.District.TableName + " c "
                + " where a." + ParentID.FieldName + " = b." + ID.FieldName
                + "   and a." + Class.FieldName + " = " + 0.ToString()
                + "   and b." + DistrictID.FieldName + " = c." + SecurityIntf.District.ID.FieldName
                + "   and c." + SecurityIntf.District.Flag.FieldName + " = " + 1;
            return Command;
        }

        /// <summary>
        /// Lists class-1 organizations at level ALevel whose code begins with ALikeCode, ordered by
        /// name. A null ALikeCode is treated as empty, which matches every code. ALevel is
        /// concatenated as a number, while ALikeCode has its single quotes doubled for the literal;
        /// for example, ALevel 3 with "3301" keeps level-3, class-1 rows whose codes start with
        /// 3301.
        /// </summary>
        public string GetCommandTextByBaseOrg(DataType pt, Int32 ALevel, string ALikeCode)
        {
            string Command = GetCommandText(pt);

           Command = " select * from ( " + Command
                + ") a"
                + "  where a." + Class.FieldName + " = " + 1.ToString()
                + "   and a." + Level.FieldName + " = " + ALevel
                + "   and a." + Code.FieldName + " like '" + (ALikeCode ?? "").Replace("'", "''") + "%'"
                + "   order by a." + Name.FieldName;
            return Command;
        }

        /// <summary>
        /// Lists class-0 organizations at level ALevel, ordered by name; unlike
        /// GetCommandTextByBaseOrg it has no code prefix.
        /// </summary>
        public string GetCommandText_ByAdministration_ByLevel(DataType pt, Int32 ALevel)
        {
            string Command = GetCommandText(pt);

            Command = " select * from ( " + Command
                + ") a"
                + "  where a." + Class.FieldName + " = " + 0.ToString()
                + "   and a." + Level.FieldName + " = " + ALevel
                + "   order by a." + Name.FieldName;
            return Command;
        }

        /// <summary>
        /// Builds the query that GetAdministrationInfo runs: the plain listing joined to the
        /// district table, keeping organizations whose district has flag 1, with no class filter.
        /// The district's columns come back next to the organization's through SELECT *.
        /// </summary>
        public string GetCommandText_ByAdministration()
        {
            string Command = GetCommandText();
            string NewCommand = " select * from ( " + Command + ") a "
                + "   , " + SecurityIntf.District.TableName + " b "
                + " where a." + DistrictID.FieldName + " = b." + SecurityIntf.District.ID.FieldName
                + "   and b." + SecurityIntf.District.Flag.FieldName + " = " + 1;
            return NewCommand;
        }

        /// <summary>
        /// Keeps organizations whose district has a null parent, which puts that district at the
        /// top of the district tree; GetRootInfo runs this query.
        /// </summary>
        public string GetCommandText_ByRoot()
        {
            string Command = GetCommandText();
            string NewCommand = " select * from ( " + Command + ") a "
                + "   , " + SecurityIntf.District.TableName + " b "
                + " where a." + DistrictID.FieldName + " = b." + SecurityIntf.District.ID.FieldName
                + "   and b." + SecurityIntf.District.ParentID.FieldName + " is null ";
            return NewCommand;
        }


        /// <summary>
        /// Returns whatever the base Insert returns for the seven positional values.
        /// </summary>
        public Int32 Insert(WSConnection Connection
            , string ACode
            , string AName
            , string AShortName
            , Int32 ALevel
            , Int32 AClass
            , Int32 AParentID
            , Int32 ADistrictID
            )
        {
            // A parent of 0 is stored as null, so the new row is found by the "is null" branch of
            // the parent filters rather than by "= 0".
            object tmpParentID = (AParentID == 0) ? null : (object)AParentID;

            return Insert(Connection, new object[7] { ACode, AName, AShortName, ALevel, AClass, tmpParentID, ADistrictID });
        }

        /// <summary>
        /// KeyValue selects the row and leads the array, followed by the same seven values in the
        /// same order as Insert.
        /// </summary>
        public void Update(WSConnection Connection
            , object KeyValue
            , string ACode
            , string AName
            , string AShortName
            , Int32 ALevel
            , Int32 AClass
            , Int32 AParentID
            , Int32 ADistrictID
            )
        {
            // As in Insert, passing 0 stores a null parent, which moves the organization to the
            // top level.
            object tmpParentID = (AParentID == 0) ? null : (object)AParentID;

            Update(Connection, new object[8] { KeyValue, ACode, AName, AShortName, ALevel, AClass, tmpParentID, ADistrictID });
        }

        /// <summary>
        /// Reads the district ID of organization AID through a single-value lookup that takes the
        /// result column, key column and key value. Only a null result counts as not found: with
        /// ThrowError the message names the ID and the display name, otherwise 0 is returned. Any
        /// other value goes through ToString and Convert.ToInt32, which throw FormatException on
        /// empty or non-integer text.
        /// </summary>
        public Int32 GetDistrictIDByID(WSConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, DistrictID.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return 0;
            }
            else
                return System.Convert.ToInt32(KeyObj.ToString());
        }

        /// <summary>
        /// Does the same lookup through DatabaseUtils on a raw OleDbConnection, with the same
        /// results and errors as the WSConnection overload.
        /// </summary>
        public Int32 GetDistrictIDByID(OleDbConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = DatabaseUtils.GetFieldValue(Connection, TableName, DistrictID.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return 0;
            }
            else
                return System.Convert.ToInt32(KeyObj.ToString());
        }

        /// <summary>
        /// Does the same lookup on a WDOleDbConnection, with the same results and errors as the
        /// WSConnection overload.
        /// </summary>
        public Int32 GetDistrictIDByID(WDOleDbConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, DistrictID.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return 0;
            }
            else
                return System.Convert.ToInt32(KeyObj.ToString());
        }

        /// <summary>
        /// Looks up the name for a code. With ThrowError false, a missing code returns an empty
        /// string, which callers cannot tell apart from a stored empty name.
        /// </summary>
        public string GetNameByCode(WSConnection Connection, string ACode, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, Name.FieldName, Code.FieldName, ACode);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }

        /// <summary>
        /// Behaves like the WSConnection overload, but over a raw OleDbConnection through
        /// DatabaseUtils.
        /// </summary>
        public string GetNameByCode(OleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            object KeyObj = DatabaseUtils.GetFieldValue(Connection, TableName, Name.FieldName, Code.FieldName, ACode);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }


        /// <summary>
        /// Behaves like the WSConnection overload, but on a WDOleDbConnection.
        /// </summary>
        public string GetNameByCode(WDOleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, Name.FieldName, Code.FieldName, ACode);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }

        /// <summary>
        /// Handles a missing row like GetNameByCode, but the key is the ID and the error message
        /// reports the ID.
        /// </summary>
        public string GetNameByID(WSConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, Name.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }

        /// <summary>
        /// Behaves like the WSConnection overload, but over a raw OleDbConnection through
        /// DatabaseUtils.
        /// </summary>
        public string GetNameByID(OleDbConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = DatabaseUtils.GetFieldValue(Connection, TableName, Name.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }

        public string GetNameByID(WDOleDbConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, Name.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }

        /// <summary>
        /// Looks up the code for an ID; a missing ID throws or returns an empty string.
        /// </summary>
        public string GetCodeByID(WSConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, Code.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }

        public string GetCodeByID(OleDbConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = DatabaseUtils.GetFieldValue(Connection, TableName, Code.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }

        public string GetCodeByID(WDOleDbConnection Connection, Int32 AID, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, Code.FieldName, ID.FieldName, AID);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return "";
            }
            else
                return KeyObj.ToString();
        }


        /// <summary>
        /// With ThrowError false, a missing code returns 0, the same value Insert and the parent
        /// filters treat as "no organization".
        /// </summary>
        public Int32 GetIDByCode(WSConnection Connection, string ACode, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, ID.FieldName, Code.FieldName, ACode);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return 0;
            }
            else
                return System.Convert.ToInt32(KeyObj.ToString());
        }

        public Int32 GetIDByCode(OleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            object KeyObj = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return 0;
            }
            else
                return System.Convert.ToInt32(KeyObj.ToString());
        }

        public Int32 GetIDByCode(WDOleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            object KeyObj = Connection.GetFieldValue(TableName, ID.FieldName, Code.FieldName, ACode);

            if (ReferenceEquals(KeyObj, null))
            {
                if (ThrowError)
                {
                    string ErrMessage = string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName);
                    throw new Exception(ErrMessage);
                }
                else
                    return 0;
            }
            else
                return System.Convert.ToInt32(KeyObj.ToString());
        }

        /// <summary>
        /// Decides from the codes alone, without a query, whether AChildCode falls under
        /// AParentCode. Both codes must have length Code.FieldWidth (both width arguments in
        /// DoCreate are 9) or the answer is false. A null argument throws at the Length check.
        /// </summary>
        public bool HasChild(string AParentCode, string AChildCode)
        {
            if (AParentCode.Length != Code.FieldWidth || AChildCode.Length != Code.FieldWidth)
                return false;

            // Only a code whose characters at positions 6 to 8 are "000" can be a parent.
            if (AParentCode.Substring(6, 3) != "000")
                return false;

            // 本级
            string DistrictCode = AParentCode.Substring(0, SecurityIntf.District.Code.FieldWidth);
            // An all-zero district prefix covers every child code. The checks below read up to
            // position 5 of the prefix, so they need a district code of at least six characters.
            if (DistrictCode == "000000")
                return true;

            // For example, parent "330000000" gives district "330000", whose last four characters
            // are zero, so any child starting with "33" matches. Parent "330100000" gives "330100"
            // and is matched on "3301". The rest of the child is not checked, so a child equal to
            // the parent also returns true.
            if (DistrictCode.Substring(2, 4) == "0000")
                return AChildCode.Substring(0, 2) == DistrictCode.Substring(0, 2);
            else if (DistrictCode.Substring(4, 2) == "00")
                return AChildCode.Substring(0, 4) == DistrictCode.Substring(0, 4);

            // A district prefix whose final pair is not "00", such as "330102", never has children
            // under this rule.
            return false;
        }

        /// <summary>
        /// Runs GetCommandText_ByAdministration, built on SecurityIntf.Org rather than on this
        /// instance, and wraps the first row's ID in an OrgInfo; no row throws. The outer query has
        /// no ORDER BY, so when several organizations match, the one taken is whichever the
        /// database returns first.
        /// </summary>
        public OrgInfo GetAdministrationInfo(WSConnection Connection)
        {
            DataTable Data = Connection.GetData(SecurityIntf.Org.GetCommandText_ByAdministration());

            if (Data.Rows.Count > 0)
                return new OrgInfo(Connection, System.Convert.ToInt32(Data.Rows[0][ID.FieldName].ToString()));
            else
                throw new Exception("未设置主管机构！");
        }

        /// <summary>
        /// Behaves like the WSConnection overload, but over a raw OleDbConnection through
        /// DatabaseUtils.
        /// </summary>
        public OrgInfo GetAdministrationInfo(OleDbConnection Connection)
        {
            DataTable Data = DatabaseUtils.GetData(Connection, SecurityIntf.Org.GetCommandText_ByAdministration());

            if (Data.Rows.Count > 0)
                return new OrgInfo(Connection, System.Convert.ToInt32(Data.Rows[0][ID.FieldName].ToString()));
            else
                throw new Exception("未设置主管机构！");
        }

        /// <summary>
        /// Behaves like the WSConnection overload, but on a WDOleDbConnection.
        /// </summary>
        public OrgInfo GetAdministrationInfo(WDOleDbConnection Connection)
        {
            DataTable Data = Connection.GetData(SecurityIntf.Org.GetCommandText_ByAdministration());

            if (Data.Rows.Count > 0)
                return new OrgInfo(Connection, System.Convert.ToInt32(Data.Rows[0][ID.FieldName].ToString()));
            else
                throw new Exception("未设置主管机构！");
        }

        /// <summary>
        /// Runs GetCommandText_ByRoot and passes the first row's ID column to DistrictInfo; if no
        /// organization sits in a top-level district, it throws.
        /// </summary>
        public DistrictInfo GetRootInfo(WSConnection Connection)
        {
            DataTable Data = Connection.GetData(GetCommandText_ByRoot());

            if (Data.Rows.Count > 0)
                return new DistrictInfo(Connection, System.Convert.ToInt32(Data.Rows[0][ID.FieldName].ToString()));
            else
                throw new Exception("无任何机构数据！");
        }

        /// <summary>
        /// Behaves like the WSConnection overload, but over a raw OleDbConnection through
        /// DatabaseUtils.
        /// </summary>
        public DistrictInfo GetRootInfo(OleDbConnection Connection)
        {
            DataTable Data = DatabaseUtils.GetData(Connection, GetCommandText_ByRoot());

            if (Data.Rows.Count > 0)
                return new DistrictInfo(Connection, System.Convert.ToInt32(Data.Rows[0][ID.FieldName].ToString()));
            else
                throw new Exception("无任何机构数据！");
        }

        /// <summary>
        /// Behaves like the WSConnection overload, but on a WDOleDbConnection.
        /// </summary>
        public DistrictInfo GetRootInfo(WDOleDbConnection Connection)
        {
            DataTable Data = Connection.GetData(GetCommandText_ByRoot());

            if (Data.Rows.Count > 0)
                return new DistrictInfo(Connection, System.Convert.ToInt32(Data.Rows[0][ID.FieldName].ToString()));
            else
                throw new Exception("无任何机构数据！");
        }
    }
}
