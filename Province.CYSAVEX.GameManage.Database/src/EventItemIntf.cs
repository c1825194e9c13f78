/*
 * Describes the event item table to the shared TableIntf machinery and builds the SQL text and
 * single-value lookups used to read it. DoCreate registers the column descriptors and table
 * properties. The properties expose those descriptors, so every query builder and lookup takes its
 * column names from them rather than from literals. The query builders join event items to the
 * SportItem table from FoundationIntf and the age group table from GameManageIntf, and the
 * filtered variants wrap the base join as a derived table. Each lookup comes in three overloads,
 * one per connection type, and every overload treats a null field value as "not found".
 */
using System;
using static Synelix.Database.Provider;
using Synelix.Database;
using System.Data.OleDb;
namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// Columns stored on the event item row come from the private descriptors below. Gender,
    /// MatchType and the six head-count limits instead hand back SportItem's own descriptors,
    /// because those values live only on the sport item row and reach query results through the
    /// join.
    /// </summary>
    public class EventItemIntf : TableIntf,IEventItem
    {
        /// <summary>
        /// Each descriptor field stays null until DoCreate assigns it, so the properties, query
        /// builders and lookups all depend on DoCreate having run first.
        /// </summary>
        private FieldParam FGameID;
        private FieldParam FOrder;
        private FieldParam FCode;
        private FieldParam FName;
        /// <summary>
        /// GetCommandText selects this column name from the age group alias c, not from alias a, so
        /// query results carry the event of the item's age group.
        /// </summary>
        private FieldParam FEventID;
        private FieldParam FAgeGroupID;
        private FieldParam FAgeGroupName;
        private FieldParam FSportItemID;
        /// <summary>
        /// The base query fills this column by renaming the sport item's code to this field name.
        /// </summary>
        private FieldParam FSportItemCode;
        protected override void DoCreate()
        {
            // The base call runs first so that FieldParams and TableProps are ready before columns
            // are added and properties are set.
            base.DoCreate();
            // Points this table at the same SportItem interface that the queries below join as
            // alias b.
            base.UnionTableInf = Game.Foundation.Database.FoundationIntf.SportItem;
            this.FGameID = this.FieldParams.Add("F_GameID", typeof(int), 0, "赛事ID", 0);
            this.FOrder = this.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            this.FCode = this.FieldParams.Add("F_Code", typeof(string), 7, "代码", 7);
            this.FName = this.FieldParams.Add("F_Name", typeof(string), 60, "名称", 40);
            this.FEventID= this.FieldParams.Add("F_EventID", typeof(int), 0, "项目ID", 0);
            this.FAgeGroupID = this.FieldParams.Add("F_AgeGroupID", typeof(int), 0, "年龄组ID", 0);
            this.FAgeGroupName = this.FieldParams.Add("F_AgeGroupName", typeof(string), 0, "年龄组", 10);
            this.FSportItemID = this.FieldParams.Add("F_SportItemID", typeof(int), 0, "运动小项ID", 0);
            this.FSportItemCode = this.FieldParams.Add("F_SportItemCode", typeof(string), 0,"运动小项代码", 0);
            base.TableProps.TableName = "T_EventItem";
            base.TableProps.DisplayName = "比赛小项";
            base.TableProps.GrantCode = GameManageIntf.GrantCode.EventItem;
            base.TableProps.InsertEvent = "EventItem_Insert";
            base.TableProps.UpdateEvent = "EventItem_Update";
            base.TableProps.DeleteEvent = "EventItem_Delete";
        }
        /// <summary>
        /// Base query with one row per event item that has both a matching sport item and a
        /// matching age group row, because the comma joins are filtered in the where clause. The
        /// result holds the item's own columns, the age group's event ID, the sport item code
        /// renamed to SportItemCode's field name, gender, match type and the six min/max limits,
        /// sorted by item order.
        /// </summary>
        public string GetCommandText()
        {
            // Each fragment starts with spaces, so the concatenated tokens stay separated. Alias a
            // is this table, b is the sport item table and c is the age group table.
            return @" select a." + this.ID.FieldName +
      @"      , a." + this.Order.FieldName +
      @"      , a." + this.Code.FieldName +
      @"      , a." + this.Name.FieldName +
      @"      , c." + this.EventID.FieldName +
      @"      , a." + this.AgeGroupID.FieldName +
      @"      , a." + this.SportItemID.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.Code.FieldName + " as " + this.SportItemCode.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MaxNum.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MinNum.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MaxMale.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MinMale.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MaxFemale.FieldName +
      @"      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MinFemale.FieldName +
      @" from " + this.TableName +
      @" a     , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName +
      @" b     , " + GameManageIntf.AgeGroup.TableName +
      @" c  where a." + this.SportItemID.FieldName + @" = b." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName +
      @"   and a." + this.AgeGroupID.FieldName + @" = c." + GameManageIntf.AgeGroup.ID.FieldName +
      @" order by a." + this.Order.FieldName;
        }
        /// <summary>
        /// Wraps the base query as a derived table and filters on the unaliased event ID column,
        /// which resolves to the c column the inner query exposes. For example, AEventID 3 yields "
        /// select * from ( &lt;base query&gt; )  where F_EventID = 3".
        /// </summary>
        public string GetCommandText_ByEventID(int AEventID)
        {
            return @" select * from ( " + this.GetCommandText() +
              @" )  where " + this.EventID.FieldName + @" = " + AEventID.ToString();
        }
        /// <summary>
        /// Same wrapping as the event filter, but this one resolves the unaliased column to the
        /// inner a.AgeGroupID. AAgeGroupID 5 appends " where F_AgeGroupID = 5" to the wrapped base
        /// query.
        /// </summary>
        public string GetCommandText(int AAgeGroupID)
        {
            return @" select * from ( " + this.GetCommandText() +
              @" )  where " + this.AgeGroupID.FieldName + @" = " + AAgeGroupID.ToString();
        }
        /// <summary>
        /// Returns only the six head-count limits for a single event item, using the same
        /// three-table join. If the item's sport item or age group row is missing, the query gives
        /// no row. The "\n" breaks only lay out the SQL text.
        /// </summary>
        public string GetCommandText_ByID(int AEventItemID)
        {
            return
" select b." + Game.Foundation.Database.FoundationIntf.SportItem.MaxNum.FieldName +
"\n      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MinNum.FieldName +
"\n      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MaxMale.FieldName +
"\n      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MinMale.FieldName +
"\n      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MaxFemale.FieldName +
"\n      , b." + Game.Foundation.Database.FoundationIntf.SportItem.MinFemale.FieldName +
"\n from " + this.TableName +
" a \n    , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName +
" b \n    , " + GameManageIntf.AgeGroup.TableName +
" c \n where a." + this.SportItemID.FieldName + @" = b." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName +
"\n   and a." + this.AgeGroupID.FieldName + @" = c." + GameManageIntf.AgeGroup.ID.FieldName +
"\n   and a." + this.ID.FieldName + @" = " + AEventItemID.ToString() +
"\n order by a." + this.Order.FieldName;
        }
        /// <summary>
        /// Lists the sport items that can still be added to an age group. These are rows of
        /// SportItem.GetCommandText(pt) whose sport matches the sport of the event owning that age
        /// group, minus those already used by an event item in the same age group. pt is passed
        /// through unchanged.
        /// </summary>
        public string GetCommandText_UnConfig(DataType pt, int AAgeGroupID)
        {
            // Here alias a is the sport item derived table, b the event and c the age group. The
            // not exists subquery excludes rows of a that already appear as SportItemID in this
            // table for the same age group. For example, if the sport has items 11, 12 and 13 and
            // age group 7 already holds 12, only 11 and 13 come back.
            return @" select a." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName +
      @"      , a." + Game.Foundation.Database.FoundationIntf.SportItem.Order.FieldName +
      @"      , a." + Game.Foundation.Database.FoundationIntf.SportItem.Code.FieldName +
      @"      , a." + Game.Foundation.Database.FoundationIntf.SportItem.Name.FieldName +
      @"      , a." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName +
      @"      , a." + Game.Foundation.Database.FoundationIntf.SportItem.GenderName.FieldName +
      @"      , a." + Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName +
      @"      , a." + Game.Foundation.Database.FoundationIntf.SportItem.MatchTypeName.FieldName +
      @" from ( " + Game.Foundation.Database.FoundationIntf.SportItem.GetCommandText(pt) +
      @") a       , " + GameManageIntf.Event.TableName +
      @" b       , " + GameManageIntf.AgeGroup.TableName +
      @" c  where a." + Game.Foundation.Database.FoundationIntf.SportItem.SportID.FieldName +
      @" = b." + GameManageIntf.Event.SportID.FieldName +
      @"   and c." + GameManageIntf.AgeGroup.EventID.FieldName +
      @" = b." + GameManageIntf.Event.ID.FieldName +
      @"   and c." + GameManageIntf.AgeGroup.ID.FieldName +
      @" = " + AAgeGroupID.ToString() +
      @"   and not exists (                      select x." + this.ID.FieldName +
      @"                     from " + this.TableName +
      @" x                      where x." + this.AgeGroupID.FieldName + @" = " + AAgeGroupID.ToString() +
      @"                       and x." + this.SportItemID.FieldName +
      @" = a." + this.ID.FieldName +
      @" ) ";
        }
        /// <summary>
        /// Plain accessors for the descriptors registered in DoCreate; the query builders read
        /// FieldName through them.
        /// </summary>
        public FieldParam GameID { get { return this.FGameID; } }
        public FieldParam Order { get { return this.FOrder; } }
        public FieldParam Code { get { return this.FCode; } }
        public FieldParam Name { get { return this.FName; } }
        public FieldParam EventID { get { return this.FEventID; } }
        public FieldParam AgeGroupID { get { return this.FAgeGroupID; } }
        public FieldParam AgeGroupName { get { return this.FAgeGroupName; } }
        public FieldParam SportItemID { get { return this.FSportItemID; } }
        public FieldParam SportItemCode { get { return this.FSportItemCode; } }
        /// <summary>
        /// These return SportItem's descriptors, so their FieldName matches the b columns that
        /// GetCommandText selects without renaming.
        /// </summary>
        public FieldParam Gender { get { return Game.Foundation.Database.FoundationIntf.SportItem.Gender; } }
        public FieldParam MaxNum { get { return Game.Foundation.Database.FoundationIntf.SportItem.MaxNum; } }
        public FieldParam MinNum { get { return Game.Foundation.Database.FoundationIntf.SportItem.MinNum; } }
        public FieldParam MaxMale { get { return Game.Foundation.Database.FoundationIntf.SportItem.MaxMale; } }
        public FieldParam MinMale { get { return Game.Foundation.Database.FoundationIntf.SportItem.MinMale; } }
        public FieldParam MaxFemale { get { return Game.Foundation.Database.FoundationIntf.SportItem.MaxFemale; } }
        public FieldParam MinFemale { get { return Game.Foundation.Database.FoundationIntf.SportItem.MinFemale; } }
        public FieldParam MatchType { get { return Game.Foundation.Database.FoundationIntf.SportItem.MatchType; } }
        /// <summary>
        /// The values go to base.Insert as one array in the order Order, Code, Name, AgeGroupID,
        /// SportItemID. GameID, EventID, AgeGroupName and SportItemCode are not passed here. The
        /// int that base.Insert returns is passed back unchanged.
        /// </summary>
        public int Insert (WSConnection Connection, int AOrder, string ACode, string AName, int AAgeGroupID, int ASportItemID)
        {
            return base.Insert(Connection, new object[] { AOrder, ACode, AName, AAgeGroupID, ASportItemID });
        }
        /// <summary>
        /// The key comes first, followed by the three editable values. Age group and sport item
        /// cannot be changed through this method.
        /// </summary>
        public void Update (WSConnection Connection, Object KeyValue, int AOrder, string ACode, string AName)
        {
            base.Update(Connection, new object[] { KeyValue, AOrder, ACode, AName });
        }
        /// <summary>
        /// Reads the code column of the row whose ID equals AID. Only a null reference counts as
        /// missing and returns Default; any other value is turned into text with ToString.
        /// </summary>
        public string GetCodeByID(WSConnection Connection, int AID, string Default)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                return Default;
            }
            return VObject.ToString();

        }
        /// <summary>
        /// Same lookup as the WSConnection overload, but the value is fetched through DatabaseUtils
        /// with an OleDbConnection.
        /// </summary>
        public string GetCodeByID(OleDbConnection Connection, int AID, string Default)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                return Default;
            }
            return VObject.ToString();
        }
        /// <summary>
        /// Same lookup again, fetched through DatabaseUtils for a WDOleDbConnection.
        /// </summary>
        public string GetCodeByID(WDOleDbConnection Connection, int AID, string Default)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                return Default;
            }
            return VObject.ToString();
        }
        /// <summary>
        /// Strict variant: a missing row throws, and the message carries AID and the table's
        /// display name from TableProps.
        /// </summary>
        public string GetCodeByID(WSConnection Connection, int AID)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            return VObject.ToString();
        }
        /// <summary>
        /// Strict variant for an OleDbConnection, going through DatabaseUtils.
        /// </summary>
        public string GetCodeByID(OleDbConnection Connection, int AID)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            return VObject.ToString();
        }
        /// <summary>
        /// Strict variant for a WDOleDbConnection, going through DatabaseUtils.
        /// </summary>
        public string GetCodeByID(WDOleDbConnection Connection, int AID)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            return VObject.ToString();
        }
        /// <summary>
        /// Reverse lookup that finds the ID of the row whose code equals ACode. With ThrowError
        /// false a missing code returns 0, so callers must treat 0 as "not found".
        /// </summary>
        public int GetIDByCode(WSConnection Connection, string ACode, bool ThrowError = true)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            // The value is converted through its string form, so a stored 12 becomes "12" and then
            // 12. Text that is not numeric throws FormatException, and a number outside the int
            // range throws OverflowException.
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// OleDbConnection version of the code-to-ID lookup, with the same 0 or exception on a
        /// miss.
        /// </summary>
        public int GetIDByCode(OleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// WDOleDbConnection version of the code-to-ID lookup, with the same 0 or exception on a
        /// miss.
        /// </summary>
        public int GetIDByCode(WDOleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// Reads the name column by ID. With ThrowError false a missing row returns "", the same
        /// result an empty stored name would give.
        /// </summary>
        public string GetNameByID(WSConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.Name.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            return VObject.ToString();
        }
        /// <summary>
        /// OleDbConnection version of the name lookup, going through DatabaseUtils.
        /// </summary>
        public string GetNameByID(OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.Name.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            return VObject.ToString();
        }
        /// <summary>
        /// WDOleDbConnection version of the name lookup, going through DatabaseUtils.
        /// </summary>
        public string GetNameByID(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.Name.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            return VObject.ToString();
        }
        /// <summary>
        /// Reads the age group ID stored on the item. With ThrowError false a missing row returns
        /// 0.
        /// </summary>
        public int GetAgeGroupIDByID(WSConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.AgeGroupID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            // Same string-based conversion as GetIDByCode, so non-numeric text throws.
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// OleDbConnection version of the age group lookup.
        /// </summary>
        public int GetAgeGroupIDByID(OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.AgeGroupID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// WDOleDbConnection version of the age group lookup.
        /// </summary>
        public int GetAgeGroupIDByID(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.AgeGroupID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }

        /// <summary>
        /// Finds the event in two steps and does not read the item's own event ID column. First it
        /// gets the item's age group, passing true, so a missing item throws whatever ThrowError
        /// says. Then it asks AgeGroup.GetEventIDByID on the same connection, which handles a
        /// missing age group by its own rules.
        /// </summary>
        public int GetEventIDByID(WSConnection Connection, int AID, bool ThrowError = true)
        {
            int ageGroupID = this.GetAgeGroupIDByID(Connection, AID, true);
            return GameManageIntf.AgeGroup.GetEventIDByID(Connection, ageGroupID);
        }
        /// <summary>
        /// OleDbConnection version of the same two-step lookup.
        /// </summary>
        public int GetEventIDByID(OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            int ageGroupID = this.GetAgeGroupIDByID(Connection, AID, true);
            return GameManageIntf.AgeGroup.GetEventIDByID(Connection, ageGroupID);
        }
        /// <summary>
        /// WDOleDbConnection version of the same two-step lookup.
        /// </summary>
        public int GetEventIDByID(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            int ageGroupID = this.GetAgeGroupIDByID(Connection, AID, true);
            return GameManageIntf.AgeGroup.GetEventIDByID(Connection, ageGroupID);
        }
        /// <summary>
        /// Matches the age group ID and the name together, so the same name can exist under
        /// different age groups and is resolved within one. With ThrowError false a miss returns 0.
        /// The error message lists the age group ID, the name column's display name, AName and the
        /// table's display name.
        /// </summary>
        public int GetIDByName(WSConnection Connection, int AAgeGroupID, string AName, bool ThrowError = true)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.ID.FieldName, new string[2] { this.AgeGroupID.FieldName, this.Name.FieldName }, new object[2] { AAgeGroupID, AName });
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("未找到年龄组ID为{0},名称为{1}为{2}的{3}!", AAgeGroupID, this.Name.DisplayName, AName, this.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        public int GetIDByName(WDOleDbConnection Connection, int AAgeGroupID, string AName, bool ThrowError = true)
        {
            // Unlike the other WDOleDbConnection lookups, this one calls GetFieldValue on the
            // connection itself instead of going through DatabaseUtils.
            Object VObject = Connection.GetFieldValue(this.TableName, this.ID.FieldName, new string[2] { this.AgeGroupID.FieldName, this.Name.FieldName }, new object[2] { AAgeGroupID, AName });
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("未找到年龄组ID为{0},名称为{1}为{2}的{3}!", AAgeGroupID, this.Name.DisplayName, AName, this.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// OleDbConnection version of the name-to-ID lookup, passing the two-column filter through
        /// DatabaseUtils.
        /// </summary>
        public int GetIDByName(OleDbConnection Connection, int AAgeGroupID, string AName, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.ID.FieldName, new string[2] { this.AgeGroupID.FieldName, this.Name.FieldName }, new object[2] { AAgeGroupID, AName });
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("未找到年龄组ID为{0},名称为{1}为{2}的{3}!", AAgeGroupID, this.Name.DisplayName, AName, this.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// Reads the sport item ID stored on the item. With ThrowError false a missing row returns
        /// 0, and the value is converted through its string form.
        /// </summary>
        public int GetSportItemIDByID(WSConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.SportItemID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// OleDbConnection version of the sport item lookup.
        /// </summary>
        public int GetSportItemIDByID(OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.SportItemID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// WDOleDbConnection version of the sport item lookup.
        /// </summary>
        public int GetSportItemIDByID(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.SportItemID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// Reads the game ID column by item ID, returning 0 for a missing row when ThrowError is
        /// false. Insert does not supply this column, so its value depends on how the row was
        /// written.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.GameID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// OleDbConnection version of the game ID lookup.
        /// </summary>
        public int GetGameIDByID(OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.GameID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
        /// <summary>
        /// WDOleDbConnection version of the game ID lookup.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.GameID.FieldName, this.ID.FieldName, AID);
            if (object.ReferenceEquals(VObject, null))
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }
    }
}
