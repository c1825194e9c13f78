/*
 * Describes the yearly game ranking table, which holds each delegation's medal counts, score and
 * three separate rankings within a statistic, and builds the queries around it. DoCreate registers
 * the columns, and the getters expose them to the query builders. GetCommandText_ByStat reads
 * per-source totals for every delegation of a statistic, Calc hands the statistic id to the
 * inherited Execute under the name YearGameRK_Calc, GetCommandText_ByDeleteByYearStatID clears a
 * statistic's rows, and GetCommandText picks one of three read queries by ranking kind. Rows here
 * carry only a YearOrg id, so every query reaches the statistic through the YearOrg table.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Medal.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    public class YearGameRKIntf : TableIntf,
        IYearGameRK
    {
        #region create

        // 机构ID
        private FieldParam FYearOrgID;

        // 代表单位
        private FieldParam FYearOrgName;

        // 金牌排名
        private FieldParam FGoldRank;

        // 金牌名次
        private FieldParam FGoldOrder;

        // 奖牌排名
        private FieldParam FMedalRank;

        // 奖牌名次
        private FieldParam FMedalOrder;

        // 积分排名
        private FieldParam FScoreRank;

        // 积分名次
        private FieldParam FScoreOrder;

        // 金牌数
        private FieldParam FGold;

        // 银牌数
        private FieldParam FSilver;

        // 铜牌数
        private FieldParam FBronze;

        // 奖牌
        private FieldParam FMedal;

        // 积分数
        private FieldParam FScore;

        // 名次
        private FieldParam FRank;

        #endregion

        #region properties

        public FieldParam YearOrgID
        {
            get { return FYearOrgID; }
        }

        public FieldParam YearOrgName
        {
            get { return FYearOrgName; }
        }

        public FieldParam GoldRank
        {
            get { return FGoldRank; }
        }

        public FieldParam GoldOrder
        {
            get { return FGoldOrder; }
        }

        public FieldParam MedalRank
        {
            get { return FMedalRank; }
        }

        public FieldParam MedalOrder
        {
            get { return FMedalOrder; }
        }

        public FieldParam ScoreRank
        {
            get { return FScoreRank; }
        }

        public FieldParam ScoreOrder
        {
            get { return FScoreOrder; }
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

        public FieldParam Medal
        {
            get { return FMedal; }
        }

        public FieldParam Score
        {
            get { return FScore; }
        }

        public FieldParam Rank
        {
            get { return FRank; }
        }

        #endregion

        #region create

        protected override void DoCreate()
        {
            base.DoCreate();

            #region fields

            FYearOrgID = this.FieldParams.Add("F_YearOrgID", typeof(Int32));
            // The YearOrgName descriptor maps to the column F_DelegationName. The read queries
            // fill it through an alias from the organisation's short name, not from a stored value
            // of this table.
            FYearOrgName = this.FieldParams.Add("F_DelegationName", typeof(String), 0, "代表单位", 40);
            // Rank is not read as its own column. Each read query aliases one of the three rank
            // columns to this name, so callers see a single Rank column whichever kind was chosen.
            FRank = this.FieldParams.Add("F_Rank", typeof(Int32), 3, "名次", 3);
            // Each rank column has a matching Order column, used only as the second sort key to
            // settle ties between equal ranks.
            FGoldRank = this.FieldParams.Add("F_GoldRank", typeof(Int32), 3, "金牌名次", 3);
            FGoldOrder = this.FieldParams.Add("F_GoldOrder", typeof(Int32));
            FMedalRank = this.FieldParams.Add("F_MedalRank", typeof(Int32), 3, "奖牌名次", 3);
            FMedalOrder = this.FieldParams.Add("F_MedalOrder", typeof(Int32));
            FScoreRank = this.FieldParams.Add("F_ScoreRank", typeof(Int32), 3, "积分名次", 3);
            FScoreOrder = this.FieldParams.Add("F_ScoreOrder", typeof(Int32));
            // Counts and score are Single with format "0.00", so fractional values can be held and
            // are shown with two decimals.
            FGold = this.FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
            FSilver = this.FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
            FBronze = this.FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
            // The read queries below never select this column; they compute Medal as Gold plus
            // Silver plus Bronze instead.
            FMedal = this.FieldParams.Add("F_Medal", typeof(Single), 0, "奖牌", 4, "0.00");
            FScore = this.FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");

            #endregion

            #region table props

            // Unlike YearGameIntf, no insert, update or delete event names are set for this table.
            TableProps.TableName = "T_YearGameRK";
            TableProps.DisplayName = "赛事排行榜";
            TableProps.GrantCode = GameYearStatIntf.GrantCode.YearGameRK;

            #endregion
        }

        /// <summary>
        /// Chooses the read query by ranking kind. Any mt value other than Medal or Score, Gold
        /// included, falls to the default branch and yields the gold ranking. pt and the statistic
        /// id are passed on unchanged.
        /// </summary>
        public string GetCommandText(
            Synelix.Database.Provider.DataType pt,
            int AYearStatID,
            MedalRKType.DataType mt)
        {
            switch (mt)
            {
                case MedalRKType.DataType.Medal:
                    return GetCommandText_Medal(
                        pt,
                        AYearStatID);

                case MedalRKType.DataType.Score:
                    return GetCommandText_Score(
                        pt,
                        AYearStatID);

                default:
                    return GetCommandText_Gold(
                        pt,
                        AYearStatID);
            }
        }

        /// <summary>
        /// Gold ranking: GoldRank is returned as Rank, and MedalRank and ScoreRank are carried
        /// alongside so all three stay visible. Rows sort by GoldRank, then GoldOrder, so two rows
        /// both ranked 1 appear in the order of their GoldOrder values, for example 1 before 2.
        /// </summary>
        public string GetCommandText_Gold(
            Synelix.Database.Provider.DataType pt,
            int AYearStatID)
        {
            // The joins link a.YearOrgID to YearOrg's id, filter YearOrg by the statistic id, and
            // link YearOrg's OrgID to the organisation for its short name. These are inner joins,
            // so a ranking row whose YearOrg or organisation is missing is left out. Medal is the
            // computed sum: Gold 2, Silver 1 and Bronze 3 give Medal 6.
            return
                " select  a." + YearOrgID.FieldName +
                "\n       , c." + SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                "\n       , a." + GoldRank.FieldName + " as " + Rank.FieldName +
                "\n       , a." + Gold.FieldName +
                "\n       , a." + Silver.FieldName +
                "\n       , a." + Bronze.FieldName +
                "\n       , (a." + Gold.FieldName +
                " + a." + Silver.FieldName +
                " + a." + Bronze.FieldName +
                ") as " + Medal.FieldName +
                "\n       , a." + Score.FieldName +
                "\n       , a." + MedalRank.FieldName +
                "\n       , a." + ScoreRank.FieldName +
                "\n from      " + TableName + " a" +
                "          , " + GameYearStatIntf.YearOrg.TableName + " b " +
                "\n         , " + SecurityIntf.Org.TableName + " c " +
                "\n where   a." + YearOrgID.FieldName +
                " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName +
                "=" + AYearStatID +
                "\n      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName +
                " = c." + SecurityIntf.Org.ID.FieldName +
                "\n order by a." + GoldRank.FieldName +
                "\n        , a." + GoldOrder.FieldName;
        }

        /// <summary>
        /// Same joins, columns and Medal sum as the gold variant, except MedalRank becomes Rank,
        /// GoldRank and ScoreRank are carried alongside, and sorting uses MedalRank, then
        /// MedalOrder.
        /// </summary>
        public string GetCommandText_Medal(
            Synelix.Database.Provider.DataType pt,
            int AYearStatID)
        {
            return
                " select  a." + YearOrgID.FieldName +
                "\n       , c." + SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                "\n       , a." + MedalRank.FieldName + " as " + Rank.FieldName +
                "\n       , a." + Gold.FieldName +
                "\n       , a." + Silver.FieldName +
                "\n       , a." + Bronze.FieldName +
                "\n       , (a." + Gold.FieldName +
                " + a." + Silver.FieldName +
                " + a." + Bronze.FieldName +
                ") as " + Medal.FieldName +
                "\n       , a." + Score.FieldName +
                "\n       , a." + GoldRank.FieldName +
                "\n       , a." + ScoreRank.FieldName +
                "\n from      " + TableName + " a" +
                "          , " + GameYearStatIntf.YearOrg.TableName + " b " +
                "\n         , " + SecurityIntf.Org.TableName + " c " +
                "\n where   a." + YearOrgID.FieldName +
                " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName +
                "=" + AYearStatID +
                "\n      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName +
                " = c." + SecurityIntf.Org.ID.FieldName +
                "\n order by a." + MedalRank.FieldName +
                "\n        , a." + MedalOrder.FieldName;
        }

        /// <summary>
        /// Same joins, columns and Medal sum as the gold variant, except ScoreRank becomes Rank,
        /// GoldRank and MedalRank are carried alongside, and sorting uses ScoreRank, then
        /// ScoreOrder.
        /// </summary>
        public string GetCommandText_Score(
            Synelix.Database.Provider.DataType pt,
            int AYearStatID)
        {
            return
                " select  a." + YearOrgID.FieldName +
                "\n       , c." + SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                "\n       , a." + ScoreRank.FieldName + " as " + Rank.FieldName +
                "\n       , a." + Gold.FieldName +
                "\n       , a." + Silver.FieldName +
                "\n       , a." + Bronze.FieldName +
                "\n       , (a." + Gold.FieldName +
                " + a." + Silver.FieldName +
                " + a." + Bronze.FieldName +
                ") as " + Medal.FieldName +
                "\n       , a." + Score.FieldName +
                "\n       , a." + GoldRank.FieldName +
                "\n       , a." + MedalRank.FieldName +
                "\n from      " + TableName + " a" +
                "          , " + GameYearStatIntf.YearOrg.TableName + " b " +
                "\n         , " + SecurityIntf.Org.TableName + " c " +
                "\n where   a." + YearOrgID.FieldName +
                " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName +
                "=" + AYearStatID +
                "\n      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName +
                " = c." + SecurityIntf.Org.ID.FieldName +
                "\n order by a." + ScoreRank.FieldName +
                "\n        , a." + ScoreOrder.FieldName;
        }

        /// <summary>
        /// Takes no argument. The statistic id appears as a ? placeholder, which the caller must
        /// bind as the single parameter when running the text.
        /// </summary>
        public string GetCommandText_ByDeleteByYearStatID()
        {
            // This table has no statistic column of its own, so the subquery collects the ids of
            // ranking rows whose YearOrg belongs to the statistic, and only those rows are
            // deleted.
            return
                " delete from " + GameYearStatIntf.YearGameRK.TableName +
                " where " + GameYearStatIntf.YearGameRK.ID.FieldName +
                " in       (            select x." + GameYearStatIntf.YearGameRK.ID.FieldName +
                "           from " + GameYearStatIntf.YearGameRK.TableName + " x" +
                "               , " + GameYearStatIntf.YearOrg.TableName + " x1" +
                "            where x." + GameYearStatIntf.YearGameRK.YearOrgID.FieldName +
                " =  x1." + GameYearStatIntf.YearOrg.ID.FieldName +
                "             and x1." + GameYearStatIntf.YearOrg.YearStatID.FieldName +
                " = ?        ) ";
        }

        /// <summary>
        /// Gathers raw totals per delegation of one statistic from three source tables:
        /// YearByRanking, YearByBreaking and YearByGame. Gold, Silver, Bronze and Score each get
        /// one correlated sum per source, named with that field's name plus the suffix 1, 2 or 3
        /// for those sources in that order. That gives twelve total columns besides the YearOrg id,
        /// which comes back under YearOrgID's field name.
        /// </summary>
        public string GetCommandText_ByStat(
            int AYearStatID)
        {
            // Every YearOrg of the statistic appears, even one with no source rows, and rows come
            // in YearOrg order. By standard SQL a sum over no rows is NULL, so a delegation
            // missing from a source gets NULL rather than 0 in that source's columns. For example,
            // a delegation with two YearByGame rows of 1 gold each but no YearByRanking rows gets
            // Gold3 = 2 and Gold1 = NULL.
            return
                " select a." + GameYearStatIntf.YearOrg.ID.FieldName + " as " + YearOrgID.FieldName +
                "\n       , (select sum(x." + GameYearStatIntf.YearByRanking.Gold.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByRanking.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByRanking.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Gold.FieldName + "1" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByBreaking.Gold.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByBreaking.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByBreaking.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Gold.FieldName + "2" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByGame.Gold.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByGame.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByGame.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Gold.FieldName + "3" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByRanking.Silver.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByRanking.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByRanking.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Silver.FieldName + "1" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByBreaking.Silver.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByBreaking.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByBreaking.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Silver.FieldName + "2" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByGame.Silver.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByGame.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByGame.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Silver.FieldName + "3" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByRanking.Bronze.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByRanking.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByRanking.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Bronze.FieldName + "1" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByBreaking.Bronze.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByBreaking.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByBreaking.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Bronze.FieldName + "2" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByGame.Bronze.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByGame.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByGame.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Bronze.FieldName + "3" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByRanking.Score.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByRanking.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByRanking.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Score.FieldName + "1" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByBreaking.Score.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByBreaking.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByBreaking.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Score.FieldName + "2" +
                "\n       , (select sum(x." + GameYearStatIntf.YearByGame.Score.FieldName + ") " +
                "\n          from " + GameYearStatIntf.YearByGame.TableName + " x " +
                "\n          where x." + GameYearStatIntf.YearByGame.YearOrgID.FieldName +
                " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Score.FieldName + "3" +
                "\n from " + GameYearStatIntf.YearOrg.TableName + " a " +
                "\n where a." + GameYearStatIntf.YearOrg.YearStatID.FieldName +
                " = " + AYearStatID +
                "\n order by a." + GameYearStatIntf.YearOrg.Order.FieldName;
        }

        #endregion
        /// <summary>
        /// Passes the statistic id, the name YearGameRK_Calc and this table's GrantCode to the
        /// inherited Execute. The id is the only value in the argument array.
        /// </summary>
        public void Calc(
            WSConnection Connection,
            int AYearStatID)
        {
            Execute(
                Connection,
                "YearGameRK_Calc",
                GrantCode,
                new object[] { AYearStatID });
        }
    }
}
