/*
 * Defines the columns of the T_YearRK ranking table and builds the SQL that reads, rebuilds and
 * clears its rows for one year-statistics run. DoCreate registers every column with FieldParams
 * and sets the table name, display name and grant code. The read-only properties expose those
 * FieldParam objects, so the queries use FieldName instead of literal column names. GetCommandText
 * chooses one of three select statements by ranking kind, and GetCommandText_ByStat sums medals
 * and score per organisation from four source tables. Calc hands the named command YearRK_Calc to
 * the base Execute for a statistics ID.
 */
using System;
using Synelix.Database;
using System.Data.Common;
using static Synelix.Database.Provider;
using Province.CYSAVEX.YearStat;
using Game.Foundation.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    /// <summary>
    /// The FieldParam fields below stay null until DoCreate assigns them, so every property and
    /// query builder in this class needs DoCreate to have run first.
    /// </summary>
    public class YearRKIntf : TableIntf, IYearRK
    {
        /// <summary>
        /// Each ranking row points at a YearOrg row through this column, and all three ranking
        /// selects join on a.YearOrgID = b.ID to reach the statistics run and the organisation.
        /// </summary>
        FieldParam FYearOrgID;
        FieldParam FYearOrgName; //冗余字段，不是数据库表里的字段

        /// <summary>
        /// Each Rank and Order pair belongs to one ranking kind. The Rank value is the position
        /// that is shown, and the Order value is the second sort key in the matching query, so rows
        /// with equal rank keep a fixed sequence.
        /// </summary>
        FieldParam FGoldRank;
        FieldParam FGoldOrder;
        FieldParam FMedalRank;
        FieldParam FMedalOrder;
        FieldParam FScoreRank;
        FieldParam FScoreOrder;

        /// <summary>
        /// Medal counts and score are Single with a "0.00" format, so fractional values can be
        /// stored and shown.
        /// </summary>
        FieldParam FGold;
        FieldParam FSilver;
        FieldParam FBronze;
        FieldParam FMedal;
        FieldParam FScore;
        /// <summary>
        /// No query reads F_Rank from the table; each ranking select puts its chosen rank column
        /// under this alias, so consumers read one rank column whatever the kind.
        /// </summary>
        FieldParam FRank;

        public FieldParam YearOrgID { get { return FYearOrgID; } }
        public FieldParam YearOrgName { get { return FYearOrgName; } }

        public FieldParam GoldRank { get { return FGoldRank; } }
        public FieldParam GoldOrder { get { return FGoldOrder; } }
        public FieldParam MedalRank { get { return FMedalRank; } }
        public FieldParam MedalOrder { get { return FMedalOrder; } }
        public FieldParam ScoreRank { get { return FScoreRank; } }
        public FieldParam ScoreOrder { get { return FScoreOrder; } }

        public FieldParam Gold { get { return FGold; } }
        public FieldParam Silver { get { return FSilver; } }
        public FieldParam Bronze { get { return FBronze; } }
        public FieldParam Medal { get { return FMedal; } }
        public FieldParam Score { get { return FScore; } }
        public FieldParam Rank { get { return FRank; } }

        /// <summary>
        /// 创建对象，为了创建字段定义的副本
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FYearOrgID = FieldParams.Add("F_YearOrgID", typeof(Int32));
            // This column is filled only by the ranking selects, which alias the organisation's
            // ShortName to it.
            FYearOrgName = FieldParams.Add("F_YearOrgName", typeof(string),
                0, "代表团", 40);

            FRank = this.FieldParams.Add("F_Rank", typeof(Int32),
                3, "名次", 3);
            FGoldRank = FieldParams.Add("F_GoldRank", typeof(Int32),
                3, "金牌名次", 3);
            FGoldOrder = FieldParams.Add("F_GoldOrder", typeof(Int32));
            FMedalRank = FieldParams.Add("F_MedalRank", typeof(Int32),
                3, "奖牌名次", 3);
            FMedalOrder = FieldParams.Add("F_MedalOrder", typeof(Int32));
            FScoreRank = FieldParams.Add("F_ScoreRank", typeof(Int32),
                3, "积分名次", 3);
            FScoreOrder = FieldParams.Add("F_ScoreOrder", typeof(Int32));

            // F_Medal is registered as a column, but the ranking selects compute the medal total
            // themselves from gold, silver and bronze.
            FGold = FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
            FMedal = FieldParams.Add("F_Medal", typeof(Single), 0, "奖牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");

            // TableName feeds the from clause of the ranking selects, and GrantCode is the value
            // Calc passes to Execute.
            TableProps.TableName = "T_YearRK";
            TableProps.DisplayName = "综合排行榜";
            TableProps.GrantCode = GameYearStatIntf.GrantCode.YearRK;
        }

        public string GetCommandText(DataType pt, int AYearStatID, MedalRKType.DataType mt)
        {
            // Only Medal and Score get their own queries; Gold and any other value of mt fall
            // through to the gold query.
            switch (mt)
            {
                case MedalRKType.DataType.Medal: return GetCommandText_Medal(pt, AYearStatID);
                case MedalRKType.DataType.Score: return GetCommandText_Score(pt, AYearStatID);
                default: return GetCommandText_Gold(pt, AYearStatID);
            }
        }

        /// <summary>
        /// 返回所有字段、包括OrgName的命令文本
        /// </summary>
        public string GetCommandText_Gold(DataType pt, int AYearStatID)
        {
            // Table a is the ranking table, b is YearOrg filtered to the run, and c is Org, which
            // supplies the short name. GoldRank comes back as F_Rank, and rows are sorted by
            // GoldRank and then GoldOrder. The medal column is computed on the spot, for example
            // gold 3, silver 2 and bronze 1 give 6, whatever is stored in F_Medal. The other two
            // rank columns are returned as well. AYearStatID is an int, so it is written into the
            // text as plain digits.
            return
                " select  a." + YearOrgID.FieldName + "\n" +
                "       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName + "\n" +
                "       , a." + GoldRank.FieldName + " as " + Rank.FieldName + "\n" +
                "       , a." + Gold.FieldName + "\n" +
                "       , a." + Silver.FieldName + "\n" +
                "       , a." + Bronze.FieldName + "\n" +
                "       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
                "       , a." + Score.FieldName + "\n" +
                "       , a." + MedalRank.FieldName + "\n" +
                "       , a." + ScoreRank.FieldName + "\n" +
                " from      " + TableName + " a          , " + GameYearStatIntf.YearOrg.TableName + " b \n" +
                "         , " + SecurityIntf.Org.TableName + " c \n" +
                " where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + "=" + AYearStatID + "\n" +
                "      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + SecurityIntf.Org.ID.FieldName + "\n" +
                " order by a." + GoldRank.FieldName + "\n" +
                "        , a." + GoldOrder.FieldName;
        }

        public string GetCommandText_Medal(DataType pt, int AYearStatID)
        {
            // Same joins and columns as the gold query, but MedalRank becomes F_Rank, GoldRank and
            // ScoreRank are returned as extra columns, and the sort uses MedalRank and then
            // MedalOrder.
            return
                " select  a." + YearOrgID.FieldName + "\n" +
                "       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName + "\n" +
                "       , a." + MedalRank.FieldName + " as " + Rank.FieldName + "\n" +
                "       , a." + Gold.FieldName + "\n" +
                "       , a." + Silver.FieldName + "\n" +
                "       , a." + Bronze.FieldName + "\n" +
                "       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
                "       , a." + Score.FieldName + "\n" +
                "       , a." + GoldRank.FieldName + "\n" +
                "       , a." + ScoreRank.FieldName + "\n" +
                " from      " + TableName + " a          , " + GameYearStatIntf.YearOrg.TableName + " b \n" +
                "         , " + SecurityIntf.Org.TableName + " c \n" +
                " where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + "=" + AYearStatID + "\n" +
                "      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + SecurityIntf.Org.ID.FieldName + "\n" +
                " order by a." + MedalRank.FieldName + "\n" +
                "        , a." + MedalOrder.FieldName;
        }

        public string GetCommandText_Score(DataType pt, int AYearStatID)
        {
            // Same joins and columns as the gold query, but ScoreRank becomes F_Rank, GoldRank and
            // MedalRank are the extra columns, and the sort uses ScoreRank and then ScoreOrder.
            return
                " select  a." + YearOrgID.FieldName + "\n" +
                "       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName + "\n" +
                "       , a." + ScoreRank.FieldName + " as " + Rank.FieldName + "\n" +
                "       , a." + Gold.FieldName + "\n" +
                "       , a." + Silver.FieldName + "\n" +
                "       , a." + Bronze.FieldName + "\n" +
                "       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
                "       , a." + Score.FieldName + "\n" +
                "       , a." + GoldRank.FieldName + "\n" +
                "       , a." + MedalRank.FieldName + "\n" +
                " from      " + TableName + " a          , " + GameYearStatIntf.YearOrg.TableName + " b \n" +
                "         , " + SecurityIntf.Org.TableName + " c \n" +
                " where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "      and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + "=" + AYearStatID + "\n" +
                "      and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + SecurityIntf.Org.ID.FieldName + "\n" +
                " order by a." + ScoreRank.FieldName + "\n" +
                "        , a." + ScoreOrder.FieldName;
        }

        /// <summary>
        /// 返回按年度统计ID删除的命令文本
        /// </summary>      
        public string GetCommandText_ByDeleteByYearStatID()
        {
            // A ranking row reaches its statistics run only through YearOrg, so the subquery
            // collects the IDs of ranking rows whose YearOrg belongs to the run, and the outer
            // delete removes those rows. Unlike the selects, the run ID is a single positional ?
            // placeholder, so the caller must bind exactly one parameter.
            return
                " delete from " + GameYearStatIntf.YearRK.TableName + " where " + GameYearStatIntf.YearRK.ID.FieldName + " in " +
                "       ( " +
                "           select x." + GameYearStatIntf.YearRK.ID.FieldName +
                "           from " + GameYearStatIntf.YearRK.TableName + " x " +
                "               , " + GameYearStatIntf.YearOrg.TableName + " x1 " +
                "           where x." + GameYearStatIntf.YearRK.YearOrgID.FieldName + " =  x1." + GameYearStatIntf.YearOrg.ID.FieldName +
                "             and x1." + GameYearStatIntf.YearOrg.YearStatID.FieldName + " = ?" +
                "        ) ";
        }

        /// <summary>
        /// 按年度统计ID返回命令文本
        /// </summary>
        public string GetCommandText_ByStat(int AYearStatID)
        {
            // Returns one row per YearOrg of the run, in YearOrg Order. For each of gold, silver,
            // bronze and score there are four correlated sums, one per source table, named by
            // suffix in this order: 1 YearByRanking, 2 YearByBreaking, 3 YearByGame, 4
            // YearByBefore. For example, Gold.FieldName followed by 4 is the gold total from
            // YearByBefore. An organisation with no rows in a source table gets NULL from sum, not
            // 0. The query does not add the four parts together.
            return
                " select a." + GameYearStatIntf.YearOrg.ID.FieldName + " as " + YearOrgID.FieldName + "\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByRanking.Gold.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByRanking.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByRanking.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Gold.FieldName + "1\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByBreaking.Gold.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByBreaking.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByBreaking.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Gold.FieldName + "2\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByGame.Gold.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByGame.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByGame.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Gold.FieldName + "3\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByBefore.Gold.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByBefore.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByBefore.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Gold.FieldName + "4\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByRanking.Silver.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByRanking.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByRanking.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Silver.FieldName + "1\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByBreaking.Silver.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByBreaking.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByBreaking.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Silver.FieldName + "2\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByGame.Silver.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByGame.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByGame.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Silver.FieldName + "3\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByBefore.Silver.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByBefore.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByBefore.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Silver.FieldName + "4\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByRanking.Bronze.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByRanking.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByRanking.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Bronze.FieldName + "1\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByBreaking.Bronze.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByBreaking.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByBreaking.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Bronze.FieldName + "2\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByGame.Bronze.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByGame.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByGame.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Bronze.FieldName + "3\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByBefore.Bronze.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByBefore.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByBefore.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Bronze.FieldName + "4\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByRanking.Score.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByRanking.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByRanking.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Score.FieldName + "1\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByBreaking.Score.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByBreaking.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByBreaking.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Score.FieldName + "2\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByGame.Score.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByGame.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByGame.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Score.FieldName + "3\n" +
                "       , (select sum(x." + GameYearStatIntf.YearByBefore.Score.FieldName + ") \n" +
                "          from " + GameYearStatIntf.YearByBefore.TableName + " x \n" +
                "          where x." + GameYearStatIntf.YearByBefore.YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName + "\n" +
                "          ) as " + Score.FieldName + "4\n" +
                " from " + GameYearStatIntf.YearOrg.TableName + " a \n" +
                " where a." + GameYearStatIntf.YearOrg.YearStatID.FieldName + " = " + AYearStatID + "\n" +
                " order by a." + GameYearStatIntf.YearOrg.Order.FieldName;
        }

        /// <summary>
        /// 计算
        /// </summary>
        public void Calc(WSConnection Connection, int AYearStatID)
        {
            // No SQL is built here. The command name, this table's grant code and the statistics
            // ID go to the base Execute, which runs the ranking computation.
            base.Execute(Connection, "YearRK_Calc", GrantCode, AYearStatID);
        }
    }
}
