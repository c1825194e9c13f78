/*
 * Describes the table of per-ranking medal and score rows for a yearly statistic and builds the
 * SQL used to read and delete them. DoCreate registers every column and the table properties, and
 * the property getters hand those column handles to callers and to the SQL builders.
 * GetCommandText joins each ranking row to its year organisation, organisation, event item, age
 * group, event, game and year game, filtered by one year-stat ID.
 * GetCommandText_ByDeleteByYearGameID produces a delete with one positional parameter, while
 * ClearByYearGameID and Induct run named commands through Execute under this table's grant code.
 */
using System;

using Synelix;
using Synelix.Database;
using static Synelix.Database.Provider;

using Game.Foundation.Database;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.YearStat.Database;
            
namespace Province.CYSAVEX.YearStat.Database
{
    public class YearByRankingIntf : TableIntf, IYearByRanking
    {
        #region 字段类
        /// <summary>
        /// Each handle is assigned only in DoCreate, so the matching properties below are
        /// meaningful only after DoCreate has run.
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
        private FieldParam FYearOrgID;
        private FieldParam FOrgID;
        private FieldParam FOrgName;
        private FieldParam FName;
        private FieldParam FRank;
        private FieldParam FProperty;
        private FieldParam FPropertyName;
        private FieldParam FDate;
        private FieldParam FGold;
        private FieldParam FSilver;
        private FieldParam FBronze;
        private FieldParam FScore;
        private FieldParam FRankingID;

        public FieldParam YearGameID
        {
            get { return FYearGameID; }
        }

        public FieldParam GameID
        {
            get { return FGameID; }
        }

        public FieldParam GameName
        {
            get { return FGameName; }
        }

        public FieldParam EventID
        {
            get { return FEventID; }
        }

        public FieldParam EventName
        {
            get { return FEventName; }
        }

        public FieldParam AgeGroupID
        {
            get { return FAgeGroupID; }
        }

        public FieldParam AgeGroupName
        {
            get { return FAgeGroupName; }
        }

        public FieldParam EventItemID
        {
            get { return FEventItemID; }
        }

        public FieldParam EventItemName
        {
            get { return FEventItemName; }
        }

        public FieldParam YearOrgID
        {
            get { return FYearOrgID; }
        }

        public FieldParam OrgID
        {
            get { return FOrgID; }
        }

        public FieldParam OrgName
        {
            get { return FOrgName; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam Rank
        {
            get { return FRank; }
        }

        public FieldParam Property
        {
            get { return FProperty; }
        }

        public FieldParam PropertyName
        {
            get { return FPropertyName; }
        }

        public FieldParam Date
        {
            get { return FDate; }
        }

        public FieldParam Gold
        {
            get { return FGold; }
        }

        public FieldParam Silver
        {
            get { return FSilver; }
        }

        public FieldParam Bronze
        {
            get { return FBronze; }
        }

        public FieldParam Score
        {
            get { return FScore; }
        }

        public FieldParam RankingID
        {
            get { return FRankingID; }
        }
        #endregion

        protected override void DoCreate()
        {
            // The base setup runs first so that FieldParams and TableProps are ready before the
            // columns are added and the table is named.
            base.DoCreate();

            // Columns added with only a name and a type (the IDs and Property) get no caption.
            // Captioned columns pass a caption and a number after the 0, and the four float
            // columns also pass the pattern "0.00".
            FYearGameID = FieldParams.Add("F_YearGameID", typeof(int));
            FGameID = FieldParams.Add("F_GameID", typeof(int));
            FGameName = FieldParams.Add("F_GameName", typeof(string), 0, "赛事", 20);
            FEventID = FieldParams.Add("F_EventID", typeof(int));
            FEventName = FieldParams.Add("F_EventName", typeof(string), 0, "项目", 8);
            FAgeGroupID = FieldParams.Add("F_AgeGroupID", typeof(int));
            FAgeGroupName = FieldParams.Add("F_AgeGroupName", typeof(string), 0, "年龄组", 8);
            FEventItemID = FieldParams.Add("F_EventItemID", typeof(int));
            FEventItemName = FieldParams.Add("F_EventItemName", typeof(string), 0, "小项", 40);
            FYearOrgID = FieldParams.Add("F_YearOrgID", typeof(int));
            FOrgID = FieldParams.Add("F_OrgID", typeof(int));
            FOrgName = FieldParams.Add("F_OrgName", typeof(string), 0, "代表单位", 6);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "参赛者", 6);
            FRank = FieldParams.Add("F_Rank", typeof(int), 0, "名次", 4);
            // Property holds the raw score-source value; PropertyName is not filled from the table
            // itself but computed in GetCommandText from this value.
            FProperty = FieldParams.Add("F_Property", typeof(int));
            FPropertyName = FieldParams.Add("F_PropertyName", typeof(string), 0, "来源", 4);
            FDate = FieldParams.Add("F_Date", typeof(DateTime), 0, "日期", 4);
            FGold = FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            FRankingID = FieldParams.Add("F_RankingID", typeof(int));
            
            // GetCommandText reads this name as its main table under alias a, so renaming it
            // changes the query's FROM target.
            TableProps.TableName = "T_YearByRanking";
            TableProps.DisplayName = "名次牌分";
            // The same grant code is passed to both Execute calls below.
            TableProps.GrantCode = GameYearStatIntf.GrantCode.YearByRanking;
        }

        /// <summary>
        /// Builds a SELECT over eight tables joined by comma syntax and WHERE equalities, so every
        /// join is inner: a ranking row with no matching year organisation, organisation, event
        /// item, age group, event, game or year game drops out. The pt argument only reaches
        /// ScoreSourceType.GetEnumCommandText, which turns a.F_Property into the F_PropertyName
        /// column for that data type.
        /// </summary>
        public string GetCommandText(DataType pt, int AYearStatID)
        {
            // AYearStatID is concatenated as an integer, so for 5 the query ends its filters with
            // "YearStatID = 5" on both d1 and b. Both the year game and the year organisation must
            // belong to that same year stat. d1 is matched to the game by GameID, not by ID.
            // Results sort by game code, then event, age group and item order, then rank, then
            // year-organisation order. Rows with equal rank within one item are therefore ordered
            // by organisation.
            return @" select a." + ID.FieldName + @"
      , d1." + GameYearStatIntf.YearGame.ID.FieldName + @" as " + YearGameID.FieldName + @"
      , c2." + GameID.FieldName + @"
      , d." + GameManageIntf.Game.Name.FieldName + @" as " + GameName.FieldName + @"
      , a." + RankingID.FieldName + @"
      , c." + GameManageIntf.EventItem.AgeGroupID.FieldName + @"
      , c1." + GameManageIntf.AgeGroup.EventID.FieldName + @"
      , a." + EventItemID.FieldName + @"
      , c2." + GameManageIntf.Event.Name.FieldName + @" as  " + EventName.FieldName + @"
      , c1." + GameManageIntf.AgeGroup.Name.FieldName + @" as  " + AgeGroupName.FieldName + @"
      , c." + GameManageIntf.EventItem.Name.FieldName + @" as  " + EventItemName.FieldName + @"
      , a." + Rank.FieldName + @"
      , a." + YearOrgID.FieldName + @"
      , b." + OrgID.FieldName + @"
      , b1." + SecurityIntf.Org.ShortName.FieldName + @" as  " + OrgName.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + Gold.FieldName + @"
      , a." + Silver.FieldName + @"
      , a." + Bronze.FieldName + @"
      , a." + Score.FieldName + @"
      , a." + Property.FieldName + @"
      ,   " + ScoreSourceType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) + @"
      , a." + Date.FieldName + @" from " + TableProps.TableName + @" a 
    , " + GameYearStatIntf.YearOrg.TableProps.TableName + @" b 
    , " + SecurityIntf.Org.TableProps.TableName + @" b1 
    , " + GameManageIntf.EventItem.TableProps.TableName + @" c 
    , " + GameManageIntf.AgeGroup.TableProps.TableName + @" c1 
    , " + GameManageIntf.Event.TableProps.TableName + @" c2 
    , " + GameManageIntf.Game.TableProps.TableName + @" d 
    , " + GameYearStatIntf.YearGame.TableName + @" d1 
 where a." + YearOrgID.FieldName + @" = b." + GameYearStatIntf.YearOrg.ID.FieldName + @"
   and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + @" = b1." + SecurityIntf.Org.ID.FieldName + @"
   and a." + EventItemID.FieldName + @" = c." + GameManageIntf.EventItem.ID.FieldName + @"
   and c." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = c1." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and c1." + GameManageIntf.AgeGroup.EventID.FieldName + @" = c2." + GameManageIntf.Event.ID.FieldName + @"
   and c2." + GameManageIntf.Event.GameID.FieldName + @" = d." + GameManageIntf.Game.ID.FieldName + @"
   and d1." + GameYearStatIntf.YearGame.GameID.FieldName + @" = d." + GameManageIntf.Game.ID.FieldName + @"
   and d1." + GameYearStatIntf.YearGame.YearStatID.FieldName + @" = " + AYearStatID + @"
   and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + @" = " + AYearStatID + @"
 order by d." + GameManageIntf.Game.Code.FieldName + @"
        , c2." + GameManageIntf.Event.Order.FieldName + @"
        , c1." + GameManageIntf.AgeGroup.Order.FieldName + @"
        , c." + GameManageIntf.EventItem.Order.FieldName + @"
        , a." + Rank.FieldName + @"
        , b." + GameYearStatIntf.YearOrg.Order.FieldName;
        }

        /// <summary>
        /// The subquery walks ranking row to event item, age group, event and year game, linking
        /// event to year game through GameID. The single "?" is bound to a year-game ID, and every
        /// ranking row whose item belongs to that year game's game is removed. The match is on the
        /// game; the subquery itself has no year-stat condition.
        /// </summary>
        public string GetCommandText_ByDeleteByYearGameID()
        {
            return @" delete from " + GameYearStatIntf.YearByRanking.TableName + @" where " + GameYearStatIntf.YearByRanking.ID.FieldName + @" in " +
                @" (select x." + GameYearStatIntf.YearByRanking.ID.FieldName + @" " +
                "  from " + GameYearStatIntf.YearByRanking.TableName + @" x " +
                "      , " + GameManageIntf.EventItem.TableName + @" x1 " +
                "      , " + GameManageIntf.AgeGroup.TableName + @" x2 " +
                "      , " + GameManageIntf.Event.TableName + @" x3 " +
                "      , " + GameYearStatIntf.YearGame.TableName + @" x4 " +
                "   where x." + GameYearStatIntf.YearByRanking.EventItemID.FieldName + @" = x1." + GameManageIntf.EventItem.ID.FieldName +
                "    and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "    and x2." + GameManageIntf.AgeGroup.EventID.FieldName + @" = x3." + GameManageIntf.Event.ID.FieldName +
                "    and x3." + GameManageIntf.Event.GameID.FieldName + @" = x4." + GameYearStatIntf.YearGame.GameID.FieldName +
                "    and x4." + GameYearStatIntf.YearGame.ID.FieldName + @" = ?  ) ";
        }

        /// <summary>
        /// Passes the year-game ID as the only element of the argument array to the named command
        /// "YearByRanking_ClearByYearGameID", checked against this table's grant code.
        /// </summary>
        public void ClearByYearGameID(WSConnection Connection, int AYearGameID)
        {
            Execute(Connection, "YearByRanking_ClearByYearGameID", GameYearStatIntf.GrantCode.YearByRanking, 
                    new object[]{AYearGameID});
        }

        /// <summary>
        /// Passes two arguments to the named command "YearByRanking_Induct" in the order year-stat
        /// ID, then delegation-ranking ID. Swapping them would send each value into the other's
        /// position.
        /// </summary>
        public void Induct(WSConnection Connection, int AYearStatID, int ADelegationRankingID)
        {
            Execute(Connection, "YearByRanking_Induct", GameYearStatIntf.GrantCode.YearByRanking,
                    new object[]{AYearStatID, ADelegationRankingID});
        }
    }
}
