/*
 * Defines the per-event delegation ranking table: it registers the table's columns and metadata,
 * builds SQL text that reads or aggregates ranking data for one event, and starts recalculation or
 * clearing through named commands. DoCreate must run before anything else, because every
 * FieldParam that the SQL builders read is assigned there. GetCommandText picks one of three
 * listing queries. Each joins this table to the delegation table for one event, and they differ
 * only in which rank fills the Rank column and drives the sort. GetCommandText_ByStat sums medal
 * and score totals per delegation from the medal module's ranking and breaking tables.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.Stat.Database
{
    /// <summary>
    /// Implements IDelegationEventRK on top of TableIntf, and inherits the FieldParams, TableProps,
    /// TableName, GrantCode and Execute members it uses.
    /// </summary>
    public class DelegationEventRKIntf : TableIntf, IDelegationEventRK
    {
        #region Field
        /// <summary>
        /// Each F-field holds the column handle created in DoCreate and stays null until DoCreate
        /// has run. The read-only property beside it is how the query builders reach the column's
        /// FieldName.
        /// </summary>
        private FieldParam FEventID;
        public FieldParam EventID { get { return this.FEventID; } }

        private FieldParam FEventName;
        public FieldParam EventName { get { return this.FEventName; } }

        private FieldParam FDelegationID;
        public FieldParam DelegationID { get { return this.FDelegationID; } }

        private FieldParam FDelegationName;
        public FieldParam DelegationName { get { return this.FDelegationName; } }

        private FieldParam FGoldRank;
        public FieldParam GoldRank { get { return this.FGoldRank; } }

        /// <summary>
        /// GoldOrder is never selected. GetCommandText_Gold sorts by it after GoldRank, so it
        /// decides the row order among delegations that share a gold rank.
        /// </summary>
        private FieldParam FGoldOrder;
        public FieldParam GoldOrder { get { return this.FGoldOrder; } }

        private FieldParam FMedalRank;
        public FieldParam MedalRank { get { return this.FMedalRank; } }

        /// <summary>
        /// Used only as the second sort key after MedalRank in GetCommandText_Medal.
        /// </summary>
        private FieldParam FMedalOrder;
        public FieldParam MedalOrder { get { return this.FMedalOrder; } }

        private FieldParam FScoreRank;
        public FieldParam ScoreRank { get { return this.FScoreRank; } }

        /// <summary>
        /// Used only as the second sort key after ScoreRank in GetCommandText_Score.
        /// </summary>
        private FieldParam FScoreOrder;
        public FieldParam ScoreOrder { get { return this.FScoreOrder; } }

        private FieldParam FGold;
        public FieldParam Gold { get { return this.FGold; } }

        private FieldParam FSilver;
        public FieldParam Silver { get { return this.FSilver; } }

        private FieldParam FBronze;
        public FieldParam Bronze { get { return this.FBronze; } }

        /// <summary>
        /// The listing queries do not read a stored medal column. They compute Gold + Silver +
        /// Bronze per row and return the sum under this field's name.
        /// </summary>
        private FieldParam FMedal;
        public FieldParam Medal { get { return this.FMedal; } }

        private FieldParam FScore;
        public FieldParam Score { get { return this.FScore; } }

        /// <summary>
        /// Each listing query fills this column by aliasing GoldRank, MedalRank or ScoreRank to it,
        /// so readers take the chosen ranking's position from one column name.
        /// </summary>
        private FieldParam FRank;
        public FieldParam Rank { get { return this.FRank; } }
        #endregion

        #region Constructor & Deconstructor
        protected override void DoCreate()
        {
            // Base creation steps run ahead of this table's own column registrations.
            base.DoCreate();

            // The SQL builders read column names back through each FieldParam's FieldName, so any
            // change to a name or type here flows into every generated query.
            this.FEventID = this.FieldParams.Add("F_EventID", typeof(int));
            this.FEventName = this.FieldParams.Add("F_EventName", typeof(string), 0, "项目", 40);
            this.FDelegationID = this.FieldParams.Add("F_DelegationID", typeof(int));
            this.FDelegationName = this.FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 40);
            this.FRank = this.FieldParams.Add("F_Rank", typeof(int), 3, "名次", 3);
            this.FGoldRank = this.FieldParams.Add("F_GoldRank", typeof(int), 3, "金牌名次", 3);
            this.FGoldOrder = this.FieldParams.Add("F_GoldOrder", typeof(int));
            this.FMedalRank = this.FieldParams.Add("F_MedalRank", typeof(int), 3, "奖牌名次", 3);
            this.FMedalOrder = this.FieldParams.Add("F_MedalOrder", typeof(int));
            this.FScoreRank = this.FieldParams.Add("F_ScoreRank", typeof(int), 3, "积分名次", 3);
            this.FScoreOrder = this.FieldParams.Add("F_ScoreOrder", typeof(int));
            // Medal counts and score are registered as float, so fractional values can be stored,
            // added together in the listing queries and summed in GetCommandText_ByStat.
            this.FGold = this.FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            this.FSilver = this.FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            this.FBronze = this.FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            this.FMedal = this.FieldParams.Add("F_Medal", typeof(float), 0, "奖牌", 4, "0.00");
            this.FScore = this.FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");

            // Sets the table name, display caption and grant code for this ranking. Calc and Clear
            // pass this.GrantCode to Execute along with their commands.
            this.TableProps.TableName = "T_DelegationEventRK";
            this.TableProps.DisplayName = "代表团单项排行榜";
            this.TableProps.GrantCode = GameStatIntf.GrantCode.DelegationEventRK;
        }
        #endregion

        #region CommandText
        /// <summary>
        /// Medal and Score go to their own builders. Any other value, including Gold, falls back to
        /// the gold ranking. All three builders return the same column set, so callers can switch
        /// ranking type without changing how they read rows.
        /// </summary>
        public string GetCommandText(DataType pt, int AEventID, MedalRKType.DataType mt)
        {
            switch (mt)
            {
                case MedalRKType.DataType.Medal: return this.GetCommandText_Medal(pt, AEventID);
                case MedalRKType.DataType.Score: return this.GetCommandText_Score(pt, AEventID);
                default: return this.GetCommandText_Gold(pt, AEventID);
            }
        }

        /// <summary>
        /// Lists one event's delegations in gold-rank order, with GoldOrder breaking ties. The
        /// comma join of this table (a) and the delegation table (b) on delegation ID drops any
        /// ranking row that has no matching delegation. GoldRank is returned as Rank and the
        /// delegation's short name as DelegationName. The two other ranks keep their own names.
        /// Medal is computed: for example, gold 2, silver 1 and bronze 3 give 6. AEventID is
        /// written into the text as a number literal, so 7 becomes "= 7".
        /// </summary>
        public string GetCommandText_Gold(DataType pt, int AEventID)
        {
            String Result = 
                  " select  a." + this.DelegationID.FieldName +
                "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                "\n       , a." + this.GoldRank.FieldName + " as " + this.Rank.FieldName +
                "\n       , a." + this.Gold.FieldName +
                "\n       , a." + this.Silver.FieldName +
                "\n       , a." + this.Bronze.FieldName +
                "\n       , (a." + this.Gold.FieldName +
                " + a." + this.Silver.FieldName +
                " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                "\n       , a." + this.Score.FieldName +
                "\n       , a." + this.MedalRank.FieldName +
                "\n       , a." + this.ScoreRank.FieldName +
                "\n from      " + this.TableName + " a" +
                "          , " + GameManageIntf.Delegation.TableName + " b " +
                "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                "\n      and a." + this.EventID.FieldName + " = " + AEventID +
                "\n order by a." + this.GoldRank.FieldName +
                "\n        , a." + this.GoldOrder.FieldName;

            return Result;
        }

        /// <summary>
        /// Has the same shape as the gold query, but MedalRank fills Rank and drives the sort, with
        /// MedalOrder as the tie-breaker. GoldRank takes the slot that MedalRank has in the gold
        /// query, so the returned column set stays the same.
        /// </summary>
        public string GetCommandText_Medal(DataType pt, int AEventID)
        {
            String Result =
                  " select  a." + this.DelegationID.FieldName +
                "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                "\n       , a." + this.MedalRank.FieldName + " as " + this.Rank.FieldName +
                "\n       , a." + this.Gold.FieldName +
                "\n       , a." + this.Silver.FieldName +
                "\n       , a." + this.Bronze.FieldName +
                "\n       , (a." + this.Gold.FieldName +
                " + a." + this.Silver.FieldName +
                " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                "\n       , a." + this.Score.FieldName +
                "\n       , a." + this.GoldRank.FieldName +
                "\n       , a." + this.ScoreRank.FieldName +
                "\n from      " + this.TableName + " a" +
                "          , " + GameManageIntf.Delegation.TableName + " b " +
                "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                "\n      and a." + this.EventID.FieldName + " = " + AEventID +
                "\n order by a." + this.MedalRank.FieldName +
                "\n        , a." + this.MedalOrder.FieldName;

            return Result;
        }

        /// <summary>
        /// Has the same shape as the gold query, but ScoreRank fills Rank and drives the sort, with
        /// ScoreOrder as the tie-breaker. GoldRank and MedalRank fill the two remaining rank slots,
        /// so the returned column set stays the same.
        /// </summary>
        public string GetCommandText_Score(DataType pt, int AEventID)
        {
            String Result =
                  " select  a." + this.DelegationID.FieldName +
                "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                "\n       , a." + this.ScoreRank.FieldName + " as " + this.Rank.FieldName +
                "\n       , a." + this.Gold.FieldName +
                "\n       , a." + this.Silver.FieldName +
                "\n       , a." + this.Bronze.FieldName +
                "\n       , (a." + this.Gold.FieldName +
                " + a." + this.Silver.FieldName +
                " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                "\n       , a." + this.Score.FieldName +
                "\n       , a." + this.GoldRank.FieldName +
                "\n       , a." + this.MedalRank.FieldName +
                "\n from      " + this.TableName + " a" +
                "          , " + GameManageIntf.Delegation.TableName + " b " +
                "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                "\n      and a." + this.EventID.FieldName + " = " + AEventID +
                "\n order by a." + this.ScoreRank.FieldName +
                "\n        , a." + this.ScoreOrder.FieldName;

            return Result;
        }
        #endregion

        #region Calc
        /// <summary>
        /// Recalculates this table's rows for one event by running the named command
        /// DelegationEventRK_CalcByEventID through the inherited Execute, with the grant code and
        /// event ID as arguments. The listing queries show only what the last run stored, so call
        /// this before reading fresh rankings.
        /// </summary>
        public void Calc(WSConnection Connection, int AEventID)
        {
            this.Execute(Connection, "DelegationEventRK_CalcByEventID", this.GrantCode, AEventID);
        }

        /// <summary>
        /// Counterpart of Calc with the same arguments. It runs DelegationEventRK_ClearByEventID
        /// instead.
        /// </summary>
        public void Clear(WSConnection Connection, int AEventID)
        {
            this.Execute(Connection, "DelegationEventRK_ClearByEventID", this.GrantCode, AEventID);
        }
        #endregion

        /// <summary>
        /// Builds per-delegation totals for one event. Every row of the delegation table appears
        /// once, ordered by its Order column, whether or not it has results. Six correlated
        /// subqueries sum gold, silver, bronze and score, taken from DelegationRanking (columns
        /// named with suffix 1) and from DelegationBreaking (suffix 2). For example, the two gold
        /// sums are named Gold.FieldName + "1" and Gold.FieldName + "2". SQL SUM over no rows
        /// returns NULL, so a delegation with no matching results gets NULL rather than 0 in those
        /// columns.
        /// </summary>
        public string GetCommandText_ByStat(int AEventID)
        {
            // Each subquery reaches the event through the same chain: result row to EventItem,
            // EventItem to AgeGroup, then AgeGroup.EventID equal to AEventID. A change to how
            // items link to an event must be repeated in all six subqueries.
            String Result =
                  " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + this.DelegationID.FieldName +
                "\n       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Gold.FieldName + ") " +
                "\n          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.TableName + " x " +
                "\n             , " + GameManageIntf.EventItem.TableName + " x1 " +
                "\n             , " + GameManageIntf.AgeGroup.TableName + " x2 " +
                "\n          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.EventItemID.FieldName + " = x1." + GameManageIntf.EventItem.ID.FieldName +
                "\n            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "\n            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID.ToString() +
                "\n          ) as " + this.Gold.FieldName + "1" +
                "\n       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Gold.FieldName + ") " +
                "\n          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.TableName + " x " +
                "\n             , " + GameManageIntf.EventItem.TableName + " x1 " +
                "\n             , " + GameManageIntf.AgeGroup.TableName + " x2 " +
                "\n          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.EventItemID.FieldName + " = x1." + GameManageIntf.EventItem.ID.FieldName +
                "\n            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "\n            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID.ToString() +
                "\n          ) as " + this.Gold.FieldName + "2" +
                "\n       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Silver.FieldName + ") " +
                "\n          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.TableName + " x " +
                "\n             , " + GameManageIntf.EventItem.TableName + " x1 " +
                "\n             , " + GameManageIntf.AgeGroup.TableName + " x2 " +
                "\n          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.EventItemID.FieldName + " = x1." + GameManageIntf.EventItem.ID.FieldName +
                "\n            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "\n            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID.ToString() +
                "\n          ) as " + this.Silver.FieldName + "1" +
                "\n       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Silver.FieldName + ") " +
                "\n          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.TableName + " x " +
                "\n             , " + GameManageIntf.EventItem.TableName + " x1 " +
                "\n             , " + GameManageIntf.AgeGroup.TableName + " x2 " +
                "\n          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.EventItemID.FieldName + " = x1." + GameManageIntf.EventItem.ID.FieldName +
                "\n            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "\n            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID.ToString() +
                "\n          ) as " + this.Silver.FieldName + "2" +
                "\n       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Bronze.FieldName + ") " +
                "\n          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.TableName + " x " +
                "\n             , " + GameManageIntf.EventItem.TableName + " x1 " +
                "\n             , " + GameManageIntf.AgeGroup.TableName + " x2 " +
                "\n          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.EventItemID.FieldName + " = x1." + GameManageIntf.EventItem.ID.FieldName +
                "\n            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "\n            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID.ToString() +
                "\n          ) as " + this.Bronze.FieldName + "1" +
                "\n       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Bronze.FieldName + ") " +
                "\n          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.TableName + " x " +
                "\n             , " + GameManageIntf.EventItem.TableName + " x1 " +
                "\n             , " + GameManageIntf.AgeGroup.TableName + " x2 " +
                "\n          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.EventItemID.FieldName + " = x1." + GameManageIntf.EventItem.ID.FieldName +
                "\n            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "\n            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID.ToString() +
                "\n          ) as " + this.Bronze.FieldName + "2" +
                "\n       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Score.FieldName + ") " +
                "\n          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.TableName + " x " +
                "\n             , " + GameManageIntf.EventItem.TableName + " x1 " +
                "\n             , " + GameManageIntf.AgeGroup.TableName + " x2 " +
                "\n          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.EventItemID.FieldName + " = x1." + GameManageIntf.EventItem.ID.FieldName +
                "\n            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "\n            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID.ToString() +
                "\n          ) as " + this.Score.FieldName + "1" +
                "\n       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Score.FieldName + ") " +
                "\n          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.TableName + " x " +
                "\n             , " + GameManageIntf.EventItem.TableName + " x1 " +
                "\n             , " + GameManageIntf.AgeGroup.TableName + " x2 " +
                "\n          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.EventItemID.FieldName + " = x1." + GameManageIntf.EventItem.ID.FieldName +
                "\n            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + GameManageIntf.AgeGroup.ID.FieldName +
                "\n            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID.ToString() +
                "\n          ) as " + this.Score.FieldName + "2" +
                "\n from " + GameManageIntf.Delegation.TableName + " a " +
                "\n order by a." + GameManageIntf.Delegation.Order.FieldName;

            return Result;
        }
    }
}
