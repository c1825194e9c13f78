/*
 * Defines the pre-competition ranking table T_YearBeforeRK and builds the SQL text used to read,
 * rebuild and clear its rows. DoCreate registers every column as a FieldParam and sets the table
 * name, display name and grant code; the property getters and all query builders read those
 * FieldParams, so DoCreate must run before any of them is used. The three ranked selects join each
 * ranking row to its year-organisation row and then to the organisation row for a short name,
 * keeping only rows of one year statistic. GetCommandText picks one of them by ranking type, and
 * Calc hands the year statistic ID to a named server-side procedure.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Medal.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    ///<summary>
    ///赛前排行榜
    ///<summary>
    public class YearBeforeRKIntf : TableIntf, IYearBeforeRK
    {
        /// <summary>
        /// Each private F-prefixed field holds the FieldParam that DoCreate assigns, and its public
        /// getter returns it unchanged; every one stays null until DoCreate has run.
        /// </summary>
        private FieldParam FYearOrgID;
        public FieldParam YearOrgID
        {
            get
            {
                return FYearOrgID;
            }
        }
        private FieldParam FYearOrgName;
        public FieldParam YearOrgName
        {
            get
            {
                return FYearOrgName;
            }
        }
        private FieldParam FGoldRank;
        public FieldParam GoldRank
        {
            get
            {
                return FGoldRank;
            }
        }
        /// <summary>
        /// The three Order columns are registered without captions and appear only as second sort
        /// keys, so rows with the same rank keep a fixed order.
        /// </summary>
        private FieldParam FGoldOrder;
        public FieldParam GoldOrder
        {
            get
            {
                return FGoldOrder;
            }
        }
        private FieldParam FMedalRank;
        public FieldParam MedalRank
        {
            get
            {
                return FMedalRank;
            }
        }
        private FieldParam FMedalOrder;
        public FieldParam MedalOrder
        {
            get
            {
                return FMedalOrder;
            }
        }
        private FieldParam FScoreRank;
        public FieldParam ScoreRank
        {
            get
            {
                return FScoreRank;
            }
        }
        private FieldParam FScoreOrder;
        public FieldParam ScoreOrder
        {
            get
            {
                return FScoreOrder;
            }
        }
        private FieldParam FGold;
        public FieldParam Gold
        {
            get
            {
                return FGold;
            }
        }
        private FieldParam FSilver;
        public FieldParam Silver
        {
            get
            {
                return FSilver;
            }
        }
        private FieldParam FBronze;
        public FieldParam Bronze
        {
            get
            {
                return FBronze;
            }
        }
        private FieldParam FMedal;
        public FieldParam Medal
        {
            get
            {
                return FMedal;
            }
        }
        private FieldParam FScore;
        public FieldParam Score
        {
            get
            {
                return FScore;
            }
        }
        /// <summary>
        /// F_Rank is never read from the table by the selects here; its field name serves as the
        /// column alias for whichever of GoldRank, MedalRank or ScoreRank the chosen query ranks
        /// by.
        /// </summary>
        private FieldParam FRank;
        public FieldParam Rank
        {
            get
            {
                return FRank;
            }
        }

        protected override void DoCreate()
        {
            // The base setup runs first, before any column of this table is added.
            base.DoCreate();

            // YearOrgID and the three Order columns get only a name and type, while the other
            // columns also get a Chinese caption and further arguments. YearOrgName is stored
            // under the column name F_DelegationName, so SQL must use YearOrgName.FieldName rather
            // than a name built from the property.
            FYearOrgID = this.FieldParams.Add("F_YearOrgID", typeof(Int32));
            FYearOrgName = this.FieldParams.Add("F_DelegationName", typeof(String), 0, "代表单位", 40);
            FRank = this.FieldParams.Add("F_Rank", typeof(Int32), 3, "名次", 3);
            FGoldRank = this.FieldParams.Add("F_GoldRank", typeof(Int32), 3, "金牌名次", 3);
            FGoldOrder = this.FieldParams.Add("F_GoldOrder", typeof(Int32));
            FMedalRank = this.FieldParams.Add("F_MedalRank", typeof(Int32), 3, "奖牌名次", 3);
            FMedalOrder = this.FieldParams.Add("F_MedalOrder", typeof(Int32));
            FScoreRank = this.FieldParams.Add("F_ScoreRank", typeof(Int32), 3, "积分名次", 3);
            FScoreOrder = this.FieldParams.Add("F_ScoreOrder", typeof(Int32));
            // The medal and score counts are Single with a "0.00" format.
            FGold = this.FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
            FSilver = this.FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
            FBronze = this.FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
            FMedal = this.FieldParams.Add("F_Medal", typeof(Single), 0, "奖牌", 4, "0.00");
            FScore = this.FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");
            // The queries below read this name through this.TableName, so renaming the table here
            // changes all the generated SQL.
            this.TableProps.TableName = "T_YearBeforeRK";
            this.TableProps.DisplayName = "赛前排行榜";
            // Calc passes this grant code on through this.GrantCode.
            this.TableProps.GrantCode = GameYearStatIntf.GrantCode.YearBeforeRK;
        }
        public string GetCommandText(DataType pt, Int32 AYearStatID, MedalRKType.DataType mt)
        {
            // Only Medal and Score are matched explicitly; every other MedalRKType value,
            // including any added later, falls through to the gold ranking.
            switch (mt)
            {
                case MedalRKType.DataType.Medal:
                    return GetCommandText_Medal(pt, AYearStatID);
                case MedalRKType.DataType.Score:
                    return GetCommandText_Score(pt, AYearStatID);
                default:
                    return GetCommandText_Gold(pt, AYearStatID);
            }
        }
        /// <summary>
        /// Builds the gold-ranking select. GoldRank is aliased as the Rank column and the other two
        /// rank columns are returned as they are. Medal is computed in the query as the sum of the
        /// three medal columns, not read from F_Medal, so Gold 3, Silver 2, Bronze 1 yields Medal
        /// 6. The year statistic ID is joined into the text as an integer literal: AYearStatID 7
        /// gives "=7". Rows sort by GoldRank and then GoldOrder.
        /// </summary>
        public string GetCommandText_Gold(DataType pt, Int32 AYearStatID)
        {
            return " select  a." + YearOrgID.FieldName +
                   "\n       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                   "\n       , a." + GoldRank.FieldName + " as " + Rank.FieldName +
                   "\n       , a." + Gold.FieldName +
                   "\n       , a." + Silver.FieldName +
                   "\n       , a." + Bronze.FieldName +
                   "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + Medal.FieldName +
                   "\n       , a." + Score.FieldName +
                   "\n       , a." + MedalRank.FieldName +
                   "\n       , a." + ScoreRank.FieldName +
                   "\n from      " + this.TableName + " a          , " + GameYearStatIntf.YearOrg.TableName + " b " +
                   "\n         , " + Synelix.Database.SecurityIntf.Org.TableName + " c " +
                   "\n where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                   "\n      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + "=" + AYearStatID +
                   "\n      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + Synelix.Database.SecurityIntf.Org.ID.FieldName +
                   "\n order by a." + GoldRank.FieldName +
                   "\n        , a." + GoldOrder.FieldName;
        }
        /// <summary>
        /// Has the same shape as the gold query, but MedalRank becomes Rank, GoldRank and ScoreRank
        /// are returned as extra columns, and rows sort by MedalRank and then MedalOrder.
        /// </summary>
        public string GetCommandText_Medal(DataType pt, Int32 AYearStatID)
        {
            return " select  a." + YearOrgID.FieldName +
                   "\n       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                   "\n       , a." + MedalRank.FieldName + " as " + Rank.FieldName +
                   "\n       , a." + Gold.FieldName +
                   "\n       , a." + Silver.FieldName +
                   "\n       , a." + Bronze.FieldName +
                   "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + Medal.FieldName +
                   "\n       , a." + Score.FieldName +
                   "\n       , a." + GoldRank.FieldName +
                   "\n       , a." + ScoreRank.FieldName +
                   "\n from      " + this.TableName + " a          , " + GameYearStatIntf.YearOrg.TableName + " b " +
                   "\n         , " + Synelix.Database.SecurityIntf.Org.TableName + " c " +
                   "\n where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                   "\n      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + "=" + AYearStatID +
                   "\n      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + Synelix.Database.SecurityIntf.Org.ID.FieldName +
                   "\n order by a." + MedalRank.FieldName +
                   "\n        , a." + MedalOrder.FieldName;
        }
        /// <summary>
        /// Has the same shape as the gold query, but ScoreRank becomes Rank, GoldRank and MedalRank
        /// are returned as extra columns, and rows sort by ScoreRank and then ScoreOrder.
        /// </summary>
        public string GetCommandText_Score(DataType pt, Int32 AYearStatID)
        {
            return " select  a." + YearOrgID.FieldName +
                   "\n       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                   "\n       , a." + ScoreRank.FieldName + " as " + Rank.FieldName +
                   "\n       , a." + Gold.FieldName +
                   "\n       , a." + Silver.FieldName +
                   "\n       , a." + Bronze.FieldName +
                   "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + Medal.FieldName +
                   "\n       , a." + Score.FieldName +
                   "\n       , a." + GoldRank.FieldName +
                   "\n       , a." + MedalRank.FieldName +
                   "\n from      " + this.TableName + " a          , " + GameYearStatIntf.YearOrg.TableName + " b " +
                   "\n         , " + Synelix.Database.SecurityIntf.Org.TableName + " c " +
                   "\n where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                   "\n      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + "=" + AYearStatID +
                   "\n      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + Synelix.Database.SecurityIntf.Org.ID.FieldName +
                   "\n order by a." + ScoreRank.FieldName +
                   "\n        , a." + ScoreOrder.FieldName;
        }
        /// <summary>
        /// Builds a delete that removes every ranking row whose year-organisation belongs to one
        /// year statistic. The subquery finds those row IDs through the YearOrg join. The year
        /// statistic ID is a "?" placeholder, unlike the selects, so the caller must bind it as the
        /// single parameter when running the command.
        /// </summary>
        public string GetCommandText_ByDeleteByYearStatID()
        {
            return " delete from " + GameYearStatIntf.YearBeforeRK.TableName +
                   " where " + GameYearStatIntf.YearBeforeRK.ID.FieldName + " in " +
                   "       (" +
                   "            select x." + GameYearStatIntf.YearBeforeRK.ID.FieldName +
                   "           from " + GameYearStatIntf.YearBeforeRK.TableName + " x " +
                   "               , " + GameYearStatIntf.YearOrg.TableName + " x1" +
                   "            where x." + GameYearStatIntf.YearBeforeRK.YearOrgID.FieldName + " =  x1." + GameYearStatIntf.YearOrg.ID.FieldName +
                   "             and x1." + GameYearStatIntf.YearOrg.YearStatID.FieldName + " = ?" +
                   "        ) ";
        }
        /// <summary>
        /// Builds a per-organisation totals query. There is one row for each YearOrg row of the
        /// given year statistic, in YearOrg order. Four correlated subqueries sum Gold, Silver,
        /// Bronze and Score from the YearByBefore table for that row. Under standard SQL, an
        /// organisation with no matching YearByBefore rows gets NULL rather than 0 in these
        /// columns.
        /// </summary>
        public string GetCommandText_ByStat(Int32 AYearStatID)
        {
            return " select a." + GameYearStatIntf.YearOrg.ID.FieldName + " as " + YearOrgID.FieldName + "" +
                   "\n       , (select sum(x." + GameYearStatIntf.YearByBefore.Gold.FieldName + ") " +
                   "\n          from " + GameYearStatIntf.YearByBefore.TableName + " x " +
                   "\n          where x." + GameYearStatIntf.YearByBefore.YearOrgID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Gold.FieldName + "" +
            "\n       , (select sum(x." + GameYearStatIntf.YearByBefore.Silver.FieldName + ") " +
                   "\n          from " + GameYearStatIntf.YearByBefore.TableName + " x " +
                   "\n          where x." + GameYearStatIntf.YearByBefore.YearOrgID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Silver.FieldName +
                   "\n       , (select sum(x." + GameYearStatIntf.YearByBefore.Bronze.FieldName + ") " +
                   "\n          from " + GameYearStatIntf.YearByBefore.TableName + " x " +
                   "\n          where x." + GameYearStatIntf.YearByBefore.YearOrgID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Bronze.FieldName +
            "\n       , (select sum(x." + GameYearStatIntf.YearByBefore.Score.FieldName + ") " +
                   "\n          from " + GameYearStatIntf.YearByBefore.TableName + " x " +
                   "\n          where x." + GameYearStatIntf.YearByBefore.YearOrgID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Score.FieldName +
                   "\n from " + GameYearStatIntf.YearOrg.TableName + " a " +
                   "\n where a." + GameYearStatIntf.YearOrg.YearStatID.FieldName + " = " + AYearStatID +
                   "\n order by a." + GameYearStatIntf.YearOrg.Order.FieldName + "";
        }
        public void Calc(WSConnection Connection, Int32 AYearStatID)
        {
            // The procedure name "YearBeforeRK_Calc", this table's grant code and the year
            // statistic ID go straight to base.Execute, and nothing is returned to the caller.
            base.Execute(Connection, "YearBeforeRK_Calc", this.GrantCode, AYearStatID);
        }
    }
}
