/*
 * Defines the ranking table that holds, for each delegation, gold, silver and bronze counts, a
 * score, and a rank plus a tie-break order for gold, medal and score, with labels and a grant
 * code. The column objects are created in DoCreate, and every query builder reads their FieldName
 * values, so DoCreate has to run before any query text is built. Three query pairs produce a
 * leaderboard sorted by gold, medal or score, with and without a game filter, and the two
 * GetCommandText overloads choose among them. GetCommandText_ByStat builds a separate summary that
 * sums each delegation's figures from three medal tables. Calc and Clear only forward a command
 * name to the inherited Execute.
 */
using System;

using Synelix.Database;
using static Synelix.Database.Provider;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Medal.Database;

#region T_DelegationGameRK

namespace Province.CYSAVEX.Stat.Database
{
    /// <summary>
    /// Describes the table named in DoCreate and builds SQL text against it. Each method returns a
    /// string or forwards a call, and none of them keeps state beyond the FieldParam objects set up
    /// in DoCreate.
    /// </summary>
    public class DelegationGameRKIntf : TableIntf, IDelegationGameRK
    {
        #region Fields
        // 代表团编号
        private FieldParam FDelegationID;
        // 代表团名称
        private FieldParam FDelegationName;
        // 金牌名次
        private FieldParam FGoldRank;
        // 金牌次序
        private FieldParam FGoldOrder;
        // 奖牌名次
        private FieldParam FMedalRank;
        // 奖牌次序
        private FieldParam FMedalOrder;
        // 积分名次
        private FieldParam FScoreRank;
        // 积分次序
        private FieldParam FScoreOrder;
                
        // 金牌
        private FieldParam FGold;
        // 银牌
        private FieldParam FSilver;
        // 铜牌
        private FieldParam FBronze;
        // 奖牌
        private FieldParam FMedal;
        // 积分
        private FieldParam FScore;
        // 名次
        private FieldParam FRank;
        #endregion
        #region Accessors
        /// <summary>
        /// These read-only accessors return the FieldParam objects that DoCreate assigns. Before
        /// DoCreate runs they return null, so any query builder that reads .FieldName from them
        /// would fail.
        /// </summary>
        public FieldParam DelegationID
        {
            get { return FDelegationID; }
        }

        public FieldParam DelegationName
        {
            get { return FDelegationName; }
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
        #region Constructor
        /// <summary>
        /// Adds this table's columns to FieldParams and then sets its table properties. The base
        /// DoCreate is called first, so the base setup comes before these Add calls.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            // The delegation ID is registered with only a name and a type. The queries use it to
            // join to the delegation table's ID column.
            FDelegationID = FieldParams.Add("F_DelegationID", typeof(Int32));
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(String), 0, "代表团", 40);
            // Rank is registered as a column, but the leaderboard queries also reuse its FieldName
            // as an output alias. Whichever rank a query sorts by is reported under this one name.
            FRank = FieldParams.Add("F_Rank", typeof(Int32), 3, "名次", 3);
            FGoldRank = FieldParams.Add("F_GoldRank", typeof(Int32), 3, "金牌名次", 3);
            // The three Order columns, registered here and below with only a name and a type, are
            // the second sort key. They separate delegations that share the same rank number.
            FGoldOrder = FieldParams.Add("F_GoldOrder", typeof(Int32));
            FMedalRank = FieldParams.Add("F_MedalRank", typeof(Int32), 3, "奖牌名次", 3);
            FMedalOrder = FieldParams.Add("F_MedalOrder", typeof(Int32));
            FScoreRank = FieldParams.Add("F_ScoreRank", typeof(Int32), 3, "积分名次", 3);
            FScoreOrder = FieldParams.Add("F_ScoreOrder", typeof(Int32));
            // The medal counts and the score are registered as Single, not Int32, and each gets a
            // label plus extra settings through this Add overload.
            FGold = FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
            // The leaderboard queries do not select this stored column. They compute Gold + Silver
            // + Bronze and return the sum under this column's FieldName.
            FMedal = FieldParams.Add("F_Medal", typeof(Single), 0, "奖牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");
            
            // TableName set here is the TableName that every leaderboard query below reads as its
            // "a" side. GrantCode is taken from GameStatIntf's grant code list.
            TableProps.TableName = "T_DelegationGameRK";
            TableProps.DisplayName = "代表团赛事排行榜";
            TableProps.GrantCode = GameStatIntf.GrantCode.DelegationGameRK;
        }
        #endregion

        /// <summary>
        /// Picks a leaderboard query by ranking type. Medal and Score get their own builders, and
        /// every other value, Gold included, falls to the gold query. For example, mt = Score
        /// returns GetCommandText_Score(pt), whose Rank column comes from ScoreRank.
        /// </summary>
        public string GetCommandText(DataType pt, Game.Foundation.Database.MedalRKType.DataType mt)
        {
            switch (mt)
            {
                case Game.Foundation.Database.MedalRKType.DataType.Medal:
                    return GetCommandText_Medal(pt);
                case Game.Foundation.Database.MedalRKType.DataType.Score:
                    return GetCommandText_Score(pt);
                default:
                    return GetCommandText_Gold(pt);
            }
        }

        /// <summary>
        /// Works the same way as the overload above but passes AGameID on, so the chosen query
        /// keeps only delegations whose GameID equals that value.
        /// </summary>
        public string GetCommandText(DataType pt, Game.Foundation.Database.MedalRKType.DataType mt, int AGameID)
        {
            switch (mt)
            {
                case Game.Foundation.Database.MedalRKType.DataType.Medal:
                    return GetCommandText_Medal(pt, AGameID);
                case Game.Foundation.Database.MedalRKType.DataType.Score:
                    return GetCommandText_Score(pt, AGameID);
                default:
                    return GetCommandText_Gold(pt, AGameID);
            }
        }

        /// <summary>
        /// Builds the gold leaderboard over all games. It inner-joins this table (a) to the
        /// delegation table (b) on the delegation ID, so a row with no matching delegation is
        /// dropped. It returns the delegation's short name as DelegationName and GoldRank as Rank.
        /// Medal is computed as the sum of the three counts, so 3 gold, 2 silver and 1 bronze give
        /// 6. If any count is NULL, the SQL sum is NULL as well. Rows sort by GoldRank, and
        /// GoldOrder decides between equal ranks.
        /// </summary>
        public string GetCommandText_Gold(DataType pt)
        {
            return @" select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
       , a." + GoldRank.FieldName + @" as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " 
       + Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + MedalRank.FieldName + @"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
 order by a." + GoldRank.FieldName + @"
        , a." + GoldOrder.FieldName;
        }

        /// <summary>
        /// This is the same gold leaderboard plus one condition on the delegation's GameID. AGameID
        /// is an Int32, so it is written into the SQL as its decimal text: AGameID = 5 adds "and
        /// b.&lt;GameID column&gt; = 5". Rows for delegations of other games are filtered out in
        /// the join.
        /// </summary>
        public string GetCommandText_Gold(DataType pt, Int32 AGameID)
        {
            return @" select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
       , a." + GoldRank.FieldName + @" as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as "
       + Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + MedalRank.FieldName + @"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
     and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + @"
 order by a." + GoldRank.FieldName + @"
        , a." + GoldOrder.FieldName;
        }

        /// <summary>
        /// Builds the medal leaderboard. The select list and the join match the gold query, except
        /// that MedalRank is returned as Rank and GoldRank takes its place among the extra rank
        /// columns. Rows sort by MedalRank and then MedalOrder. The order therefore follows the
        /// stored rank columns, not the Medal sum computed in this same select.
        /// </summary>
        public string GetCommandText_Medal(DataType pt)
        {
            return @" select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
       , a." + MedalRank.FieldName + @" as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " 
       + Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + GoldRank.FieldName + @"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
 order by a." + MedalRank.FieldName + @"
        , a." + MedalOrder.FieldName;
        }

        /// <summary>
        /// This is the medal leaderboard limited to one game through the delegation table's GameID.
        /// The columns and the MedalRank, MedalOrder sort stay the same as the unfiltered version.
        /// </summary>
        public string GetCommandText_Medal(DataType pt, Int32 AGameID)
        {
            return @" select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
       , a." + MedalRank.FieldName + @" as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as "
       + Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + GoldRank.FieldName + @"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
     and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + @"
 order by a." + MedalRank.FieldName + @"
        , a." + MedalOrder.FieldName;
        }

        /// <summary>
        /// Builds the score leaderboard, with ScoreRank returned as Rank and with GoldRank and
        /// MedalRank as the extra rank columns. Rows sort by ScoreRank and then ScoreOrder. Score
        /// is read from this table as it is stored, while Medal is still computed from the three
        /// counts.
        /// </summary>
        public string GetCommandText_Score(DataType pt)
        {
            return @" select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
       , a." + ScoreRank.FieldName + @" as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " 
       + Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + GoldRank.FieldName + @"
       , a." + MedalRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
 order by a." + ScoreRank.FieldName + @"
        , a." + ScoreOrder.FieldName;
        }

        /// <summary>
        /// This is the score leaderboard limited to delegations whose GameID equals AGameID. The
        /// int is placed into the text in the same way as in the gold and medal variants.
        /// </summary>
        public string GetCommandText_Score(DataType pt, Int32 AGameID)
        {
            return @" select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
       , a." + ScoreRank.FieldName + @" as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as "
       + Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + GoldRank.FieldName + @"
       , a." + MedalRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
     and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + @"
 order by a." + ScoreRank.FieldName + @"
        , a." + ScoreOrder.FieldName;
        }

        /// <summary>
        /// Builds a per-delegation summary straight from the delegation table, with no join, so
        /// every delegation row appears once. Each of Gold, Silver, Bronze and Score gets three
        /// correlated sum subqueries. Suffix 1 sums DelegationRanking, 2 sums DelegationBreaking
        /// and 3 sums DelegationGame, so the output names are this table's field names with a digit
        /// added, such as F_Gold1, F_Gold2 and F_Gold3. A delegation with no rows in a source gets
        /// NULL for that column, because SQL sum over no rows is NULL.
        /// </summary>
        public string GetCommandText_ByStat()
        {
            // The "\n" pieces sit in ordinary string literals between verbatim ones and only break
            // the generated text into lines. Each subquery is matched to the outer row through
            // a.ID of the delegation table.
            String SQL = @" select a." + GameManageIntf.Delegation.ID.FieldName + @" as " + DelegationID.FieldName + @"
       , (select sum(x." + GameMedalIntf.DelegationRanking.Gold.FieldName
            + ") \n          from " + GameMedalIntf.DelegationRanking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Gold.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Gold.FieldName
            + ") \n          from " + GameMedalIntf.DelegationBreaking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Gold.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationGame.Gold.FieldName
            + ") \n          from " + GameMedalIntf.DelegationGame.TableName
            + " x \n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Gold.FieldName + @"3
       , (select sum(x." + GameMedalIntf.DelegationRanking.Silver.FieldName
            + ") \n          from " + GameMedalIntf.DelegationRanking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Silver.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Silver.FieldName
            + ") \n          from " + GameMedalIntf.DelegationBreaking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Silver.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationGame.Silver.FieldName
            + ") \n          from " + GameMedalIntf.DelegationGame.TableName
            + " x \n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Silver.FieldName + @"3
       , (select sum(x." + GameMedalIntf.DelegationRanking.Bronze.FieldName
            + ") \n          from " + GameMedalIntf.DelegationRanking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Bronze.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Bronze.FieldName
            + ") \n          from " + GameMedalIntf.DelegationBreaking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Bronze.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationGame.Bronze.FieldName
            + ") \n          from " + GameMedalIntf.DelegationGame.TableName
            + " x \n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Bronze.FieldName + @"3
       , (select sum(x." + GameMedalIntf.DelegationRanking.Score.FieldName
            + ") \n          from " + GameMedalIntf.DelegationRanking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Score.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Score.FieldName
            + ") \n          from " + GameMedalIntf.DelegationBreaking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Score.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationGame.Score.FieldName
            + ") \n          from " + GameMedalIntf.DelegationGame.TableName
            + " x \n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Score.FieldName + @"3
 from " + GameManageIntf.Delegation.TableName + @" a 
 order by a." + GameManageIntf.Delegation.Order.FieldName;
            // The SQL is only returned, not run, and the caller decides how to execute it.
            return SQL;
        }

        /// <summary>
        /// Produces the same twelve summed columns, but the outer where keeps only delegations
        /// whose GameID equals AGameID. The subqueries themselves have no game condition, so each
        /// sum covers every row in the source table that carries that delegation's ID.
        /// </summary>
        public string GetCommandText_ByStat(Int32 AGameID)
        {
            String SQL = @" select a." + GameManageIntf.Delegation.ID.FieldName + @" as " + DelegationID.FieldName + @"
       , (select sum(x." + GameMedalIntf.DelegationRanking.Gold.FieldName
            + ") \n          from " + GameMedalIntf.DelegationRanking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Gold.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Gold.FieldName
            + ") \n          from " + GameMedalIntf.DelegationBreaking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Gold.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationGame.Gold.FieldName
            + ") \n          from " + GameMedalIntf.DelegationGame.TableName
            + " x \n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Gold.FieldName + @"3
       , (select sum(x." + GameMedalIntf.DelegationRanking.Silver.FieldName
            + ") \n          from " + GameMedalIntf.DelegationRanking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Silver.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Silver.FieldName
            + ") \n          from " + GameMedalIntf.DelegationBreaking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Silver.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationGame.Silver.FieldName
            + ") \n          from " + GameMedalIntf.DelegationGame.TableName
            + " x \n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Silver.FieldName + @"3
       , (select sum(x." + GameMedalIntf.DelegationRanking.Bronze.FieldName
            + ") \n          from " + GameMedalIntf.DelegationRanking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Bronze.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Bronze.FieldName
            + ") \n          from " + GameMedalIntf.DelegationBreaking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Bronze.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationGame.Bronze.FieldName
            + ") \n          from " + GameMedalIntf.DelegationGame.TableName
            + " x \n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Bronze.FieldName + @"3
       , (select sum(x." + GameMedalIntf.DelegationRanking.Score.FieldName
            + ") \n          from " + GameMedalIntf.DelegationRanking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Score.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Score.FieldName
            + ") \n          from " + GameMedalIntf.DelegationBreaking.TableName
            + " x \n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Score.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationGame.Score.FieldName
            + ") \n          from " + GameMedalIntf.DelegationGame.TableName
            + " x \n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName
            + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + @"
          ) as " + Score.FieldName + @"3
 from " + GameManageIntf.Delegation.TableName + @" a 
 where a." + GameManageIntf.Delegation.GameID.FieldName + @" = " + AGameID + @"
 order by a." + GameManageIntf.Delegation.Order.FieldName;
            // Rows come back ordered by the delegation table's Order column, not by any medal
            // count or score.
            return SQL;
        }
        #region 排序
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="Connection">数据连接</param>
        public void Calc(WSConnection Connection)
        {
            // Forwards the command name "DelegationGameRK_Calc" and GrantCode to the inherited
            // Execute, with no game argument. The work of filling the rank and order columns is
            // done by whatever that name runs on the connection, since this method adds no logic
            // of its own.
            Execute(Connection, "DelegationGameRK_Calc", GrantCode);
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="Connection">数据连接</param>
        /// <param name="AGameID">赛事</param>
        public void Calc(WSConnection Connection, int AGameID)
        {
            // Forwards the same command name and GrantCode, with AGameID added as one more
            // argument. How that argument narrows the work depends on the command that receives
            // it.
            Execute(Connection, "DelegationGameRK_Calc", GrantCode, AGameID);
        }
        #endregion
        public void Clear(WSConnection Connection)
        {
            // Forwards "DelegationGameRK_Clear" and GrantCode to Execute with no game argument.
            // Like Calc, it returns nothing and performs no checks here.
            Execute(Connection, "DelegationGameRK_Clear", GrantCode);
        }
        public void Clear(WSConnection Connection, int AGameID)
        {
            // This is the Clear call with AGameID added as an extra argument, following the same
            // pattern as the per-game Calc overload.
            Execute(Connection, "DelegationGameRK_Clear", GrantCode, AGameID);
        }
    }
}

#endregion
