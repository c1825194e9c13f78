/*
 * Defines a table access class for per-unit record-breaking medal points in a yearly statistic,
 * and the interface it implements. DoCreate registers each column as a FieldParam and sets the
 * table name, display name and grant code; the read-only properties expose those FieldParams, and
 * the SQL builders read their FieldName values. So DoCreate must run before any property or
 * command builder is used. GetCommandText builds a joined listing query for one statistic.
 * ClearByYearGameID and Induct hand work to the base class's named-command Execute, under the same
 * grant code that DoCreate sets.
 */
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.YearStat.Database
{
    #region IYearByBreaking
    /// <summary>
    /// 领域对象YearByBreaking的访问接口
    /// </summary>
    public interface IYearByBreaking
    {
        #region Induct
        /// <summary>
        /// 根据破纪录扣分更新年度奖牌统计中的破纪录牌分
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AYearStatID">年度统计ID</param>
        /// <param name="AScoreByBreakingID">破纪录牌分ID</param>
        void Induct(WSConnection Connection, int AYearStatID, int AScoreByBreakingID);
        #endregion

        #region ClearByYearGameID
        /// <summary>
        /// 清除年度赛事下的所有破纪录牌分
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AYearGameID">年度赛事ID</param>
        void ClearByYearGameID(WSConnection Connection, int AYearGameID);
        #endregion
    }
    #endregion

    #region YearByBreaking
    /// <summary>
    /// 单位在年度奖牌统计中的破纪录扣分
    /// </summary>
    public class YearByBreakingIntf : TableIntf, IYearByBreaking
    {
        /// <summary>
        /// Holds the yearly game row's ID. The table has no such column: GetCommandText takes it
        /// from the joined YearGame row (d1) and names it after this field.
        /// </summary>
        private FieldParam FYearGameID;

        private FieldParam FGameID;

        private FieldParam FGameName;

        private FieldParam FEventID;

        private FieldParam FEventName;

        private FieldParam FAgeGroupID;

        private FieldParam FAgeGroupName;

        private FieldParam FEventItemID;

        private FieldParam FEventItemName;

        /// <summary>
        /// Links a row to a YearOrg entry. GetCommandText joins through it to reach the unit and
        /// its short name, and it keeps only units whose YearOrg belongs to the requested
        /// statistic.
        /// </summary>
        private FieldParam FYearOrgID;

        private FieldParam FOrgID;

        private FieldParam FOrgName;

        private FieldParam FName;

        private FieldParam FRecordTypeID;

        private FieldParam FRecordTypeName;

        /// <summary>
        /// Integer code for the kind of record break. Its readable text comes out as the
        /// BreakingTypeName column, built in SQL by RecordBreakingType.GetEnumCommandText.
        /// </summary>
        private FieldParam FBreakingType;

        private FieldParam FBreakingTypeName;

        private FieldParam FRecordName;

        /// <summary>
        /// Integer code whose readable text comes out as PropertyName through
        /// ScoreSourceType.GetEnumCommandText. The listing also sorts on this raw value.
        /// </summary>
        private FieldParam FProperty;

        private FieldParam FPropertyName;

        private FieldParam FDate;
        
        /// <summary>
        /// The gold, silver, bronze and score columns are registered as float, matching the float
        /// medal parameters used elsewhere in this namespace.
        /// </summary>
        private FieldParam FGold;

        private FieldParam FSilver;

        private FieldParam FBronze;

        private FieldParam FScore;

        /// <summary>
        /// Taken straight from the table in the listing query; it is not used in any join condition
        /// here.
        /// </summary>
        private FieldParam FBreakingID;

        /// <summary>
        /// Like every property below, this returns the FieldParam that DoCreate assigned. It is
        /// null until DoCreate has run.
        /// </summary>
        public FieldParam YearGameID
        {
            get { return this.FYearGameID; }
        }

        public FieldParam GameID
        {
            get { return this.FGameID; }
        }

        public FieldParam GameName
        {
            get { return this.FGameName; }
        }

        public FieldParam EventID
        {
            get { return this.FEventID; }
        }

        public FieldParam EventName
        {
            get { return this.FEventName; }
        }

        public FieldParam AgeGroupID
        {
            get { return this.FAgeGroupID; }
        }

        public FieldParam AgeGroupName
        {
            get { return this.FAgeGroupName; }
        }
        public FieldParam EventItemID
        {
            get { return this.FEventItemID; }
        }

        public FieldParam EventItemName
        {
            get { return this.FEventItemName; }
        }

        public FieldParam YearOrgID
        {
            get { return this.FYearOrgID; }
        }
        
        public FieldParam OrgID
        {
            get { return this.FOrgID; }
        }

        public FieldParam OrgName
        {
            get { return this.FOrgName; }
        }        

        public FieldParam Name
        {
            get { return this.FName; }
        }

        public FieldParam RecordTypeID
        {
            get { return this.FRecordTypeID; }
        }

        public FieldParam RecordTypeName
        {
            get { return this.FRecordTypeName; }
        }

        public FieldParam BreakingType
        {
            get { return this.FBreakingType; }
        }

        public FieldParam BreakingTypeName
        {
            get { return this.FBreakingTypeName; }
        }

        public FieldParam RecordName
        {
            get { return this.FRecordName; }
        }

        public FieldParam Property
        {
            get { return this.FProperty; }
        }

        public FieldParam PropertyName
        {
            get { return this.FPropertyName; }
        }

        public FieldParam Date
        {
            get { return this.FDate; }
        }

        public FieldParam Gold
        {
            get { return this.FGold; }
        }

        public FieldParam Silver
        {
            get { return this.FSilver; }
        }

        public FieldParam Bronze
        {
            get { return this.FBronze; }
        }

        public FieldParam Score
        {
            get { return this.FScore; }
        }

        public FieldParam BreakingID
        {
            get { return this.FBreakingID; }
        }

        /// <summary>
        /// Registers every column of the table in FieldParams and sets the table metadata. The
        /// FieldParam fields and properties depend on this for their values, and both SQL builders
        /// need them, so nothing that reads a FieldName can run before it.
        /// </summary>
        protected override void DoCreate()
        {
            // The base setup runs first. The registrations below add to the FieldParams collection
            // owned by the base class.
            base.DoCreate();

            // ID and foreign key columns are registered with only a name and a type. Name, code
            // and value columns also get a label text and a number.
            this.FYearGameID = this.FieldParams.Add("F_YearGameID", typeof(int));
            this.FGameID = this.FieldParams.Add("F_GameID", typeof(int));
            this.FGameName = this.FieldParams.Add("F_GameName", typeof(string), 0, "赛事", 20);
            this.FEventID = this.FieldParams.Add("F_EventID", typeof(int));
            this.FEventName = this.FieldParams.Add("F_EventName", typeof(string), 0, "项目", 8);
            this.FAgeGroupID = this.FieldParams.Add("F_AgeGroupID", typeof(int));
            this.FAgeGroupName = this.FieldParams.Add("F_AgeGroupName", typeof(string), 0, "年龄组", 8);
            this.FEventItemID = this.FieldParams.Add("F_EventItemID", typeof(int));
            this.FEventItemName = this.FieldParams.Add("F_EventItemName", typeof(string), 0, "小项", 40);
            this.FYearOrgID = this.FieldParams.Add("F_YearOrgID", typeof(int));
            this.FOrgID = this.FieldParams.Add("F_OrgID", typeof(int));
            this.FOrgName = this.FieldParams.Add("F_OrgName", typeof(string), 0, "代表单位", 6);
            this.FName = this.FieldParams.Add("F_Name", typeof(string), 0, "参赛者", 6);
            this.FRecordTypeID = this.FieldParams.Add("F_RecordTypeID", typeof(int));
            this.FRecordTypeName = this.FieldParams.Add("F_RecordTypeName", typeof(string), 0, "纪录", 4);
            this.FBreakingType = this.FieldParams.Add("F_BreakingType", typeof(int));
            this.FBreakingTypeName = this.FieldParams.Add("F_BreakingTypeName", typeof(string), 0, "类型", 4);
            // RecordName is the only column registered with 20 rather than 0 as its third
            // argument.
            this.FRecordName = this.FieldParams.Add("F_RecordName", typeof(string), 20, "纪录名称", 4);
            this.FProperty = this.FieldParams.Add("F_Property", typeof(int));
            this.FPropertyName = this.FieldParams.Add("F_PropertyName", typeof(string), 0, "来源", 4);
            this.FDate = this.FieldParams.Add("F_Date", typeof(System.DateTime), 0, "日期", 4);
            // The four float columns also pass the "0.00" pattern, the form of a two-decimal .NET
            // number format.
            this.FGold = this.FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            this.FSilver = this.FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            this.FBronze = this.FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            this.FScore = this.FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            this.FBreakingID = this.FieldParams.Add("F_BreakingID", typeof(int));


            // GetCommandText reads this table name as alias a, so it must be set before that query
            // is built.
            this.TableProps.TableName = "T_YearByBreaking";
            this.TableProps.DisplayName = "破纪录牌分";
            // This grant code is also passed to each base.Execute call below, so both named
            // commands run under this table's grant.
            this.TableProps.GrantCode = GameYearStatIntf.GrantCode.YearByBreaking;
        }

        /// <summary>
        /// Builds the listing query for one statistic. pt is passed only to the two enum helpers,
        /// which turn the integer columns into text columns. AYearStatID is written into the SQL as
        /// its decimal text, for example 12 becomes "= 12", not bound as a parameter.
        /// </summary>
        public string GetCommandText(DataType pt, int AYearStatID)
        {
            // Joins are written as a comma list in from, with the conditions in where, so they act
            // as inner joins. A row is dropped if its YearOrg, unit, event item, age group, event,
            // game or record type is missing. The same rule applies if its game has no YearGame
            // row in this statistic. A row appears once for each YearGame row of the statistic
            // that points at its game. GameID is read from the event row c2. Sorting goes by game
            // code, event, age group and event item order, then record type order, the source
            // code, and the unit's order.
            return @" select a." + this.ID.FieldName + @"
      , d1." + GameYearStatIntf.YearGame.ID.FieldName + @" as " + this.YearGameID.FieldName + @"
      , c2." + this.GameID.FieldName + @"
      , d." + GameManageIntf.Game.Name.FieldName + @" as " + this.GameName.FieldName + @"
      , a." + this.BreakingID.FieldName + @"
      , c." + GameManageIntf.EventItem.AgeGroupID.FieldName + @"
      , c1." + GameManageIntf.AgeGroup.EventID.FieldName + @"
      , a." + this.EventItemID.FieldName + @"
      , c2." + GameManageIntf.Event.Name.FieldName + @" as  " + this.EventName.FieldName + @"
      , c1." + GameManageIntf.AgeGroup.Name.FieldName + @" as  " + this.AgeGroupName.FieldName + @"
      , c." + GameManageIntf.EventItem.Name.FieldName + @" as  " + this.EventItemName.FieldName + @"
      , a." + this.YearOrgID.FieldName + @"
      , b." + this.OrgID.FieldName + @"
      , b1." + SecurityIntf.Org.ShortName.FieldName + @" as  " + this.OrgName.FieldName + @"
      , a." + this.Name.FieldName + @"
      , a." + this.RecordTypeID.FieldName + @"
      , e." + Game.Foundation.Database.FoundationIntf.RecordType.Name.FieldName + @" as " + this.RecordTypeName.FieldName + @"
      , a." + this.BreakingType.FieldName + @"
      ,   " + Game.Foundation.Database.RecordBreakingType.GetEnumCommandText(pt, "a." + this.BreakingType.FieldName, this.BreakingTypeName.FieldName) +
@"      , a." + this.RecordName.FieldName + @"
      , a." + this.Gold.FieldName + @"
      , a." + this.Silver.FieldName + @"
      , a." + this.Bronze.FieldName + @"
      , a." + this.Score.FieldName + @"
      , a." + this.Property.FieldName + @"
      ,   " + Game.Foundation.Database.ScoreSourceType.GetEnumCommandText(pt, "a." + this.Property.FieldName, this.PropertyName.FieldName) + @"
      , a." + this.Date.FieldName +
@" from " + this.TableProps.TableName + @" a 
    , " + GameYearStatIntf.YearOrg.TableProps.TableName + @" b 
    , " + SecurityIntf.Org.TableProps.TableName + @" b1 
    , " + GameManageIntf.EventItem.TableProps.TableName + @" c 
    , " + GameManageIntf.AgeGroup.TableProps.TableName + @" c1 
    , " + GameManageIntf.Event.TableProps.TableName + @" c2 
    , " + GameManageIntf.Game.TableProps.TableName + @" d 
    , " + GameYearStatIntf.YearGame.TableName + @" d1 
    , " + Game.Foundation.Database.FoundationIntf.RecordType.TableName + @" e 
 where a." + this.YearOrgID.FieldName + @" = b." + GameYearStatIntf.YearOrg.ID.FieldName + @"
   and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + @" = b1." + SecurityIntf.Org.ID.FieldName + @"
   and a." + this.EventItemID.FieldName + @" = c." + GameManageIntf.EventItem.ID.FieldName + @"
   and c." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = c1." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and c1." + GameManageIntf.AgeGroup.EventID.FieldName + @" = c2." + GameManageIntf.Event.ID.FieldName + @"
   and c2." + GameManageIntf.Event.GameID.FieldName + @" = d." + GameManageIntf.Game.ID.FieldName + @"
   and d1." + GameYearStatIntf.YearGame.GameID.FieldName + @" = d." + GameManageIntf.Game.ID.FieldName + @"
   and d1." + GameYearStatIntf.YearGame.YearStatID.FieldName + @" = " + AYearStatID + @"
   and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + @" = " + AYearStatID + @"
   and a." + this.RecordTypeID.FieldName + @" = e." + Game.Foundation.Database.FoundationIntf.RecordType.ID.FieldName + @"
 order by d." + GameManageIntf.Game.Code.FieldName + @"
        , c2." + GameManageIntf.Event.Order.FieldName + @"
        , c1." + GameManageIntf.AgeGroup.Order.FieldName + @"
        , c." + GameManageIntf.EventItem.Order.FieldName + @"
        , e." + Game.Foundation.Database.FoundationIntf.RecordType.Order.FieldName + @"
        , a." + this.Property.FieldName + @"
        , b." + GameYearStatIntf.YearOrg.Order.FieldName;
        }

        #region GetCommandText_ByDeleteByYearGameID
        /// <summary>
        /// 创建删除赛事下的破纪录成绩SQL命令
        /// </summary>
        /// <returns></returns>
        public string GetCommandText_ByDeleteByYearGameID()
        {
            // Deletes every YearByBreaking row whose event item, through age group and event,
            // belongs to the game of the YearGame row bound to the single ? placeholder. The
            // subquery filters only on that game, not on YearOrg or statistic. So a caller must
            // supply the yearly game ID as the one positional argument.
            return @" delete from " + GameYearStatIntf.YearByBreaking.TableName + @" where " + GameYearStatIntf.YearByBreaking.ID.FieldName + @" in " +
@" (select x." + GameYearStatIntf.YearByBreaking.ID.FieldName +
@"  from " + GameYearStatIntf.YearByBreaking.TableName + @" x" +
@"      , " + GameManageIntf.EventItem.TableName + @" x1" +
@"      , " + GameManageIntf.AgeGroup.TableName + @" x2" +
@"      , " + GameManageIntf.Event.TableName + @" x3" +
@"      , " + GameYearStatIntf.YearGame.TableName + @" x4" +
@"   where x." + GameYearStatIntf.YearByBreaking.EventItemID.FieldName + @" = x1." + GameManageIntf.EventItem.ID.FieldName +
@"    and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = x2." + GameManageIntf.AgeGroup.ID.FieldName +
@"    and x2." + GameManageIntf.AgeGroup.EventID.FieldName + @" = x3." + GameManageIntf.Event.ID.FieldName +
@"    and x3." + GameManageIntf.Event.GameID.FieldName + @" = x4." + GameYearStatIntf.YearGame.GameID.FieldName +
@"    and x4." + GameYearStatIntf.YearGame.ID.FieldName + @" = ? " +
@" ) ";
        }
        #endregion

        #region ClearByYearGameID
        /// <summary>
        /// 清除年度赛事下的所有破纪录牌分
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AYearGameID">年度赛事ID</param>
        public void ClearByYearGameID(WSConnection Connection, int AYearGameID)
        {
            // Runs the command named "YearByBreaking_ClearByYearGameID" through the base Execute,
            // with AYearGameID as its only argument.
            base.Execute(Connection, "YearByBreaking_ClearByYearGameID", GameYearStatIntf.GrantCode.YearByBreaking, AYearGameID);
        }
        #endregion

        #region Induct
        /// <summary>
        /// 根据破纪录扣分更新年度奖牌统计中的破纪录牌分
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AYearStatID">年度统计ID</param>
        /// <param name="AScoreByBreakingID">破纪录牌分ID</param>
        public void Induct(WSConnection Connection, int AYearStatID, int AScoreByBreakingID)
        {
            // Runs the command named "YearByBreaking_Induct" with two positional arguments,
            // AYearStatID first and AScoreByBreakingID second. Swapping them would pass each ID in
            // the other's slot.
            base.Execute(Connection, "YearByBreaking_Induct", GameYearStatIntf.GrantCode.YearByBreaking, AYearStatID, AScoreByBreakingID);
        }
        #endregion
    }
    #endregion
}
