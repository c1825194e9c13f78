/*
 * Builds the record-breaking score settings for one event item, record type and breaking type,
 * using item-level settings when they exist and event-level settings otherwise. Each constructor
 * first gives every field a default and then calls the GetInfo overload that matches its
 * connection type. All three overloads follow the same path. They look up a BreakingConfigItemInfo
 * row, and if its ID is not positive they go from the event item to its age group, then to its
 * event, and look up a BreakingConfigInfo row there. The row that is found is copied into the
 * struct, and if neither row exists an exception naming the event item is thrown.
 */
using System;
using System.Data.OleDb;
using Game.Foundation.Database;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// Mutable value type: assigning it or passing it to a method makes a separate copy, so Assign
    /// and GetInfo change only the instance they run on.
    /// </summary>
    public struct BreakingScoreParam
    {
        /// <summary>
        /// ID of whichever configuration row was used, either item-level or event-level. This value
        /// alone does not show which kind it was; EventID and EventItemID do.
        /// </summary>
        public int ID;
        /// <summary>
        /// The lookup never sets this, so it stays Single from the constructor unless Assign copies
        /// a different value in.
        /// </summary>
        public AthleteProtocolType.DataType ProtocolType;
        /// <summary>
        /// Set only on the event-level path. It is reset to 0 when the item-level row was used.
        /// </summary>
        public int EventID;
        /// <summary>
        /// Counterpart of EventID: it holds the row's item ID only on the item-level path and is 0
        /// on the event-level path. Each path zeroes one of the two.
        /// </summary>
        public int EventItemID;
        public int RecordTypeID;
        public RecordBreakingType.DataType BreakingType;
        /// <summary>
        /// Base Gold, Silver, Bronze and Score values, copied from the same-named columns of
        /// whichever row was used. All four default to 0.0f.
        /// </summary>
        public Single Gold;
        public Single Silver;
        public Single Bronze;
        public Single Score;

        /// <summary>
        /// First of three parallel groups with suffixes 1, 2 and 3. Each group has one
        /// ScoreMemberType, four Single values and one ScoreLimitType, filled from the config
        /// columns with the same suffix.
        /// </summary>
        public ScoreMemberType.DataType Prop1;
        public Single Gold1;
        public Single Silver1;
        public Single Bronze1;
        public Single Score1;
        public ScoreLimitType.DataType Multi1;

        public ScoreMemberType.DataType Prop2;
        public Single Gold2;
        public Single Silver2;
        public Single Bronze2;
        public Single Score2;
        public ScoreLimitType.DataType Multi2;

        public ScoreMemberType.DataType Prop3;
        public Single Gold3;
        public Single Silver3;
        public Single Bronze3;
        public Single Score3;
        public ScoreLimitType.DataType Multi3;
        /// <summary>
        /// AEventItemID drives the lookup but is never stored as given; EventItemID starts at 0 and
        /// takes the found row's value. RecordTypeID and BreakingType start from the arguments and
        /// are then overwritten from the row.
        /// </summary>
        public BreakingScoreParam(WSConnection Connection, 
            int AEventItemID, int ARecordTypeID, int ABreakingType)
        { 
            // Every field gets a default before GetInfo is called on this. Both success branches
            // of GetInfo then replace 27 of the 28 fields; ProtocolType is the only one left as
            // set here.
            ID = 0;
            ProtocolType = AthleteProtocolType.DataType.Single;
            EventID = 0;
            EventItemID = 0;
            RecordTypeID = ARecordTypeID;
            // The cast accepts any int, even one with no named enum member. The value is only a
            // starting point, because GetInfo overwrites it from the row's Property.
            BreakingType = (RecordBreakingType.DataType)ABreakingType;
            Gold = 0.0f;
            Silver = 0.0f;
            Bronze = 0.0f;
            Score = 0.0f;
            Prop1 = ScoreMemberType.DataType.Average;
            Gold1 = 0.0f;
            Silver1 = 0.0f;
            Bronze1 = 0.0f;
            Score1 = 0.0f;
            Multi1 = ScoreLimitType.DataType.None;
            Prop2 = ScoreMemberType.DataType.Average;
            Gold2 = 0.0f;
            Silver2 = 0.0f;
            Bronze2 = 0.0f;
            Score2 = 0.0f;
            Multi2 = ScoreLimitType.DataType.None;
            Prop3 = ScoreMemberType.DataType.Average;
            Gold3 = 0.0f;
            Silver3 = 0.0f;
            Bronze3 = 0.0f;
            Score3 = 0.0f;
            Multi3 = ScoreLimitType.DataType.None;
            
            // If neither configuration exists, GetInfo throws and the constructor does not
            // complete, so the caller gets the exception rather than a partly filled value.
            GetInfo(Connection, AEventItemID, ARecordTypeID, ABreakingType); 
        }

        /// <summary>
        /// Same defaults and the same lookup as the WSConnection constructor, routed to the
        /// OleDbConnection overload of GetInfo.
        /// </summary>
        public BreakingScoreParam(System.Data.OleDb.OleDbConnection Connection,
            int AEventItemID, int ARecordTypeID, int ABreakingType)
        {
            ID = 0;
            ProtocolType = AthleteProtocolType.DataType.Single;
            EventID = 0;
            EventItemID = 0;
            RecordTypeID = ARecordTypeID;
            BreakingType = (RecordBreakingType.DataType)ABreakingType;
            Gold = 0.0f;
            Silver = 0.0f;
            Bronze = 0.0f;
            Score = 0.0f;
            Prop1 = ScoreMemberType.DataType.Average;
            Gold1 = 0.0f;
            Silver1 = 0.0f;
            Bronze1 = 0.0f;
            Score1 = 0.0f;
            Multi1 = ScoreLimitType.DataType.None;
            Prop2 = ScoreMemberType.DataType.Average;
            Gold2 = 0.0f;
            Silver2 = 0.0f;
            Bronze2 = 0.0f;
            Score2 = 0.0f;
            Multi2 = ScoreLimitType.DataType.None;
            Prop3 = ScoreMemberType.DataType.Average;
            Gold3 = 0.0f;
            Silver3 = 0.0f;
            Bronze3 = 0.0f;
            Score3 = 0.0f;
            Multi3 = ScoreLimitType.DataType.None;
            
            GetInfo(Connection, AEventItemID, ARecordTypeID, ABreakingType); 
        }

        /// <summary>
        /// Same again for WDOleDbConnection. The three constructors differ only in which GetInfo
        /// overload the connection's static type selects.
        /// </summary>
        public BreakingScoreParam(WDOleDbConnection Connection,
            int AEventItemID, int ARecordTypeID, int ABreakingType)
        {
            ID = 0;
            ProtocolType = AthleteProtocolType.DataType.Single;
            EventID = 0;
            EventItemID = 0;
            RecordTypeID = ARecordTypeID;
            BreakingType = (RecordBreakingType.DataType)ABreakingType;
            Gold = 0.0f;
            Silver = 0.0f;
            Bronze = 0.0f;
            Score = 0.0f;
            Prop1 = ScoreMemberType.DataType.Average;
            Gold1 = 0.0f;
            Silver1 = 0.0f;
            Bronze1 = 0.0f;
            Score1 = 0.0f;
            Multi1 = ScoreLimitType.DataType.None;
            Prop2 = ScoreMemberType.DataType.Average;
            Gold2 = 0.0f;
            Silver2 = 0.0f;
            Bronze2 = 0.0f;
            Score2 = 0.0f;
            Multi2 = ScoreLimitType.DataType.None;
            Prop3 = ScoreMemberType.DataType.Average;
            Gold3 = 0.0f;
            Silver3 = 0.0f;
            Bronze3 = 0.0f;
            Score3 = 0.0f;
            Multi3 = ScoreLimitType.DataType.None;
            GetInfo(Connection, AEventItemID, ARecordTypeID, ABreakingType);
        }

        /// <summary>
        /// Two-level lookup. It first asks for a row keyed by event item, record type and breaking
        /// type, and treats a positive ID as found. Otherwise it resolves the item's event through
        /// its age group and asks for an event-level row with the same record and breaking type.
        /// Example: item 12 has no item row (ID 0), its age group is 5, and that group belongs to
        /// event 3. If event 3 has row 40 for the same types, the result is ID 40, EventID 3,
        /// EventItemID 0.
        /// </summary>
        private void GetInfo(WSConnection Connection, int AEventItemID, int ARecordTypeID, int ABreakingType)
        {
            // 查找小项
            BreakingConfigItemInfo configItem = new BreakingConfigItemInfo(Connection, 
                AEventItemID, ARecordTypeID, ABreakingType);

            // Item-level settings take priority: when this row exists, the event-level row is
            // never queried.
            if (configItem.ID > 0)
            {
                ID = configItem.ID;
                // Cleared so that an item-level match shows as EventID 0 with EventItemID set.
                EventID = 0;
                EventItemID = configItem.EventItemID;
                RecordTypeID = configItem.RecordTypeID;
                // BreakingType is replaced by the row's Property, with the same unchecked cast
                // used in the constructor.
                BreakingType = (RecordBreakingType.DataType)configItem.Property;
                Gold = configItem.Gold;
                Silver = configItem.Silver;
                Bronze = configItem.Bronze;
                Score = configItem.Score;
                // The cast goes through int, so the stored value maps to the enum by number. For
                // example, a stored 2 becomes whichever ScoreMemberType member has value 2, and
                // nothing checks that such a member exists.
                Prop1 = (ScoreMemberType.DataType)(int)configItem.Prop1;
                Gold1 = configItem.Gold1;
                Silver1 = configItem.Silver1;
                Bronze1 = configItem.Bronze1;
                Score1 = configItem.Score1;
                Multi1 = (ScoreLimitType.DataType)(int)configItem.Multi1;
                Prop2 = (ScoreMemberType.DataType)(int)configItem.Prop2;
                Gold2 = configItem.Gold2;
                Silver2 = configItem.Silver2;
                Bronze2 = configItem.Bronze2; 
                Score2 = configItem.Score2;
                Multi2 = (ScoreLimitType.DataType)(int)configItem.Multi2;
                Prop3 = (ScoreMemberType.DataType)(int)configItem.Prop3;
                Gold3 = configItem.Gold3;
                Silver3 = configItem.Silver3;
                Bronze3 = configItem.Bronze3;
                Score3 = configItem.Score3;
                Multi3 = (ScoreLimitType.DataType)(int)configItem.Multi3;
            }
            else
            {
                // 查找年龄组，找所属项目
                int ageGroupID = GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
                // The event is reached in two steps, from item to age group and from age group to
                // event, both on the same connection.
                int eventID = GameManageIntf.AgeGroup.GetEventIDByID(Connection, ageGroupID);

                BreakingConfigInfo config = new BreakingConfigInfo(Connection, 
                    eventID, ARecordTypeID, ABreakingType);
                
                // 破纪录配置信息存在
                if (config.ID > 0)
                {
                    ID = config.ID;
                    EventID = config.EventID;
                    // Set to 0 so an event-level match can be recognised and the argument's item
                    // ID is not kept.
                    EventItemID = 0;
                    RecordTypeID = config.RecordTypeID;
                    BreakingType = (RecordBreakingType.DataType)config.Property;
                    Gold = config.Gold;
                    Silver = config.Silver;
                    Bronze = config.Bronze;
                    Score = config.Score;
                    Prop1 = (ScoreMemberType.DataType)(int)config.Prop1;
                    Gold1 = config.Gold1;
                    Silver1 = config.Silver1;
                    Bronze1 = config.Bronze1;
                    Score1 = config.Score1;
                    Multi1 = (ScoreLimitType.DataType)(int)config.Multi1;
                    Prop2 = (ScoreMemberType.DataType)(int)config.Prop2;
                    Gold2 = config.Gold2;
                    Silver2 = config.Silver2;
                    Bronze2 = config.Bronze2;
                    Score2 = config.Score2;
                    Multi2 = (ScoreLimitType.DataType)(int)config.Multi2;
                    Prop3 = (ScoreMemberType.DataType)(int)config.Prop3;
                    Gold3 = config.Gold3;
                    Silver3 = config.Silver3;
                    Bronze3 = config.Bronze3;
                    Score3 = config.Score3;
                    Multi3 = (ScoreLimitType.DataType)(int)config.Multi3;
                }
                else
                {
                    // The item's name is queried only to build the failure message. If that query
                    // throws, its exception reaches the caller instead of the one below.
                    string eventItemName = GameManageIntf.EventItem.GetNameByID(Connection, AEventItemID, true);
                    // A plain Exception whose message names the event item; callers cannot tell it
                    // apart from other failures by its type.
                    throw new Exception(string.Format("小项[{0}]的破纪录配置不存在!", eventItemName));
                }
            }
        }

        /// <summary>
        /// OleDbConnection form of the same two-level lookup. Its branches and assignments match
        /// the WSConnection overload step for step, so a change to one belongs in all three.
        /// </summary>
        private void GetInfo(OleDbConnection Connection, int AEventItemID, int ARecordTypeID, int ABreakingType)
        {
            // 查找小项
            BreakingConfigItemInfo configItem = new BreakingConfigItemInfo(Connection, 
                AEventItemID, ARecordTypeID, ABreakingType);

            // Item-level row found: copy it and clear EventID.
            if (configItem.ID > 0)
            {
                ID = configItem.ID;
                EventID = 0;
                EventItemID = configItem.EventItemID;
                RecordTypeID = configItem.RecordTypeID;
                BreakingType = (RecordBreakingType.DataType)configItem.Property;
                Gold = configItem.Gold;
                Silver = configItem.Silver;
                Bronze = configItem.Bronze;
                Score = configItem.Score;
                Prop1 = (ScoreMemberType.DataType)(int)configItem.Prop1;
                Gold1 = configItem.Gold1;
                Silver1 = configItem.Silver1;
                Bronze1 = configItem.Bronze1;
                Score1 = configItem.Score1;
                Multi1 = (ScoreLimitType.DataType)(int)configItem.Multi1;
                Prop2 = (ScoreMemberType.DataType)(int)configItem.Prop2;
                Gold2 = configItem.Gold2;
                Silver2 = configItem.Silver2;
                Bronze2 = configItem.Bronze2;
                Score2 = configItem.Score2;
                Multi2 = (ScoreLimitType.DataType)(int)configItem.Multi2;
                Prop3 = (ScoreMemberType.DataType)(int)configItem.Prop3;
                Gold3 = configItem.Gold3;
                Silver3 = configItem.Silver3;
                Bronze3 = configItem.Bronze3;
                Score3 = configItem.Score3;
                Multi3 = (ScoreLimitType.DataType)(int)configItem.Multi3;
            }
            else
            {
                // 查找年龄组，找所属项目
                int ageGroupID = GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
                int eventID = GameManageIntf.AgeGroup.GetEventIDByID(Connection, ageGroupID);

                BreakingConfigInfo config = new BreakingConfigInfo(Connection,
                    eventID, ARecordTypeID, ABreakingType);

                // 破纪录配置信息存在
                if (config.ID > 0)
                {
                    // Event-level row found: copy it and clear EventItemID.
                    ID = config.ID;
                    EventID = config.EventID;
                    EventItemID = 0;
                    RecordTypeID = config.RecordTypeID;
                    BreakingType = (RecordBreakingType.DataType)config.Property;
                    Gold = config.Gold;
                    Silver = config.Silver;
                    Bronze = config.Bronze;
                    Score = config.Score;
                    Prop1 = (ScoreMemberType.DataType)(int)config.Prop1;
                    Gold1 = config.Gold1;
                    Silver1 = config.Silver1;
                    Bronze1 = config.Bronze1;
                    Score1 = config.Score1;
                    Multi1 = (ScoreLimitType.DataType)(int)config.Multi1;
                    Prop2 = (ScoreMemberType.DataType)(int)config.Prop2;
                    Gold2 = config.Gold2;
                    Silver2 = config.Silver2;
                    Bronze2 = config.Bronze2;
                    Score2 = config.Score2;
                    Multi2 = (ScoreLimitType.DataType)(int)config.Multi2;
                    Prop3 = (ScoreMemberType.DataType)(int)config.Prop3;
                    Gold3 = config.Gold3;
                    Silver3 = config.Silver3;
                    Bronze3 = config.Bronze3;
                    Score3 = config.Score3;
                    Multi3 = (ScoreLimitType.DataType)(int)config.Multi3;
                }
                else
                {
                    string eventItemName = GameManageIntf.EventItem.GetNameByID(Connection, AEventItemID, true);
                    throw new Exception(string.Format("小项[{0}]的破纪录配置不存在!", eventItemName));
                }
            }
        }

        /// <summary>
        /// WDOleDbConnection form of the same lookup, with identical branches.
        /// </summary>
        private void GetInfo(WDOleDbConnection Connection, int AEventItemID, int ARecordTypeID, int ABreakingType)
        {
            // 查找小项
            BreakingConfigItemInfo configItem = new BreakingConfigItemInfo(Connection,
                AEventItemID, ARecordTypeID, ABreakingType);

            // A positive ID marks an existing item-level row, as in the other two overloads.
            if (configItem.ID > 0)
            {
                ID = configItem.ID;
                EventID = 0;
                EventItemID = configItem.EventItemID;
                RecordTypeID = configItem.RecordTypeID;
                BreakingType = (RecordBreakingType.DataType)configItem.Property;
                Gold = configItem.Gold;
                Silver = configItem.Silver;
                Bronze = configItem.Bronze;
                Score = configItem.Score;
                Prop1 = (ScoreMemberType.DataType)(int)configItem.Prop1;
                Gold1 = configItem.Gold1;
                Silver1 = configItem.Silver1;
                Bronze1 = configItem.Bronze1;
                Score1 = configItem.Score1;
                Multi1 = (ScoreLimitType.DataType)(int)configItem.Multi1;
                Prop2 = (ScoreMemberType.DataType)(int)configItem.Prop2;
                Gold2 = configItem.Gold2;
                Silver2 = configItem.Silver2;
                Bronze2 = configItem.Bronze2;
                Score2 = configItem.Score2;
                Multi2 = (ScoreLimitType.DataType)(int)configItem.Multi2;
                Prop3 = (ScoreMemberType.DataType)(int)configItem.Prop3;
                Gold3 = configItem.Gold3;
                Silver3 = configItem.Silver3;
                Bronze3 = configItem.Bronze3;
                Score3 = configItem.Score3;
                Multi3 = (ScoreLimitType.DataType)(int)configItem.Multi3;
            }
            else
            {
                // 查找年龄组，找所属项目
                int ageGroupID = GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
                int eventID = GameManageIntf.AgeGroup.GetEventIDByID(Connection, ageGroupID);

                BreakingConfigInfo config = new BreakingConfigInfo(Connection,
                    eventID, ARecordTypeID, ABreakingType);

                // 破纪录配置信息存在
                if (config.ID > 0)
                {
                    ID = config.ID;
                    EventID = config.EventID;
                    EventItemID = 0;
                    RecordTypeID = config.RecordTypeID;
                    BreakingType = (RecordBreakingType.DataType)config.Property;
                    Gold = config.Gold;
                    Silver = config.Silver;
                    Bronze = config.Bronze;
                    Score = config.Score;
                    Prop1 = (ScoreMemberType.DataType)(int)config.Prop1;
                    Gold1 = config.Gold1;
                    Silver1 = config.Silver1;
                    Bronze1 = config.Bronze1;
                    Score1 = config.Score1;
                    Multi1 = (ScoreLimitType.DataType)(int)config.Multi1;
                    Prop2 = (ScoreMemberType.DataType)(int)config.Prop2;
                    Gold2 = config.Gold2;
                    Silver2 = config.Silver2;
                    Bronze2 = config.Bronze2;
                    Score2 = config.Score2;
                    Multi2 = (ScoreLimitType.DataType)(int)config.Multi2;
                    Prop3 = (ScoreMemberType.DataType)(int)config.Prop3;
                    Gold3 = config.Gold3;
                    Silver3 = config.Silver3;
                    Bronze3 = config.Bronze3;
                    Score3 = config.Score3;
                    Multi3 = (ScoreLimitType.DataType)(int)config.Multi3;
                }
                else
                {
                    string eventItemName = GameManageIntf.EventItem.GetNameByID(Connection, AEventItemID, true);
                    throw new Exception(string.Format("小项[{0}]的破纪录配置不存在!", eventItemName));
                }
            }
        }

        /// <summary>
        /// Copies all 28 fields from Source, including ProtocolType, which GetInfo never sets.
        /// Source is passed by value, so later changes to the caller's variable do not reach this
        /// copy. A new field must also be added here, or Assign will leave it with its old value.
        /// </summary>
        public void Assign(BreakingScoreParam Source)
        {
            ID = Source.ID;
            ProtocolType = Source.ProtocolType;
            EventID = Source.EventID;
            EventItemID = Source.EventItemID;
            RecordTypeID = Source.RecordTypeID;
            BreakingType = Source.BreakingType;
            Gold = Source.Gold;
            Silver = Source.Silver;
            Bronze = Source.Bronze;
            Score = Source.Score;
            Prop1 = Source.Prop1;
            Gold1 = Source.Gold1;
            Silver1 = Source.Silver1;
            Bronze1 = Source.Bronze1;
            Score1 = Source.Score1;
            Multi1 = Source.Multi1;

            Prop2 = Source.Prop2;
            Gold2 = Source.Gold2;
            Silver2 = Source.Silver2;
            Bronze2 = Source.Bronze2;
            Score2 = Source.Score2;
            Multi2 = Source.Multi2;

            Prop3 = Source.Prop3;
            Gold3 = Source.Gold3;
            Silver3 = Source.Silver3;
            Bronze3 = Source.Bronze3;
            Score3 = Source.Score3;
            Multi3 = Source.Multi3;
        }
    }
}
