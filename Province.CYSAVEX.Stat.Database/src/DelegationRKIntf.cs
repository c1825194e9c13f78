/*
 * Builds and manages a per-delegation ranking table holding gold, silver, bronze and score totals,
 * with a rank and a separate tie-break order for each of three rankings. DoCreate registers the
 * table's columns, name and grant code. The query builders then read those FieldParam objects to
 * splice column and table names into SQL text. GetCommandText picks among gold, medal and score
 * queries, each joining this table to the delegation table and returning the same column set, with
 * the chosen rank renamed to a common rank column. GetCommandText_ByStat instead totals raw
 * figures per delegation from four medal-source tables, and Calc and Clear hand named operations
 * to the inherited Execute, each with an optional game id.
 */
using Synelix.Database;
using static Synelix.Database.Provider;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Medal.Database;
using MedalRKType = Game.Foundation.Database.MedalRKType;

namespace Province.CYSAVEX.Stat.Database
{
    /// <summary>
    /// 金牌排名是重要领域，
    /// 所以单独建表。
    /// </summary>
    public class DelegationRKIntf : TableIntf, IDelegationRK
    {
        /// <summary>
        /// Backing fields for the column descriptors. They stay null until DoCreate assigns them,
        /// so any query builder below throws a NullReferenceException when it reads FieldName if it
        /// is called before DoCreate has run.
        /// </summary>
        private FieldParam FDelegationID;
        private FieldParam FDelegationName;
        /// <summary>
        /// Each ranking has a rank column and a separate order column. The queries sort by the rank
        /// first and then by the matching order column, so two delegations that share a rank still
        /// come back in a fixed sequence.
        /// </summary>
        private FieldParam FGoldRank;
        private FieldParam FGoldOrder;
        private FieldParam FMedalRank;
        private FieldParam FMedalOrder;
        private FieldParam FScoreRank;
        private FieldParam FScoreOrder;
        /// <summary>
        /// The medal counts and the score are registered as float rather than int, so a value such
        /// as 2.5 can be held. The queries below return these columns as stored, without rounding.
        /// </summary>
        private FieldParam FGold;
        private FieldParam FSilver;
        private FieldParam FBronze;
        private FieldParam FMedal;
        private FieldParam FScore;
        /// <summary>
        /// In the queries below, FRank appears only as an output alias. Whichever of gold, medal or
        /// score rank drives a query is returned under this column's name, so a reader of any of
        /// the three results finds the active rank in the same column.
        /// </summary>
        private FieldParam FRank;

        /// <summary>
        /// Read-only accessors that return whatever DoCreate stored in the backing fields, so they
        /// are null before DoCreate runs. The query builders go through these accessors, and
        /// through FieldName, for every column name they splice into the SQL.
        /// </summary>
        public FieldParam DelegationID { get { return this.FDelegationID; } }
        public FieldParam DelegationName { get { return this.FDelegationName; } }
        public FieldParam GoldRank { get { return this.FGoldRank; } }
        public FieldParam GoldOrder { get { return this.FGoldOrder; } }
        public FieldParam MedalRank { get { return this.FMedalRank; } }
        public FieldParam MedalOrder { get { return this.FMedalOrder; } }
        public FieldParam ScoreRank { get { return this.FScoreRank; } }
        public FieldParam ScoreOrder { get { return this.FScoreOrder; } }
        public FieldParam Gold { get { return this.FGold; } }
        public FieldParam Silver { get { return this.FSilver; } }
        public FieldParam Bronze { get { return this.FBronze; } }
        public FieldParam Medal { get { return this.FMedal; } }
        public FieldParam Score { get { return this.FScore; } }
        public FieldParam Rank { get { return this.FRank; } }

        protected override void DoCreate()
        {
            // Runs the inherited setup before this class adds its own columns and table
            // properties. Every call that follows uses FieldParams or TableProps.
            base.DoCreate();
            // The first argument to Add names the column. The query builders take column names
            // from these descriptors through FieldName, so renaming a column here changes every
            // query built from it.
            this.FDelegationID = this.FieldParams.Add("F_DelegationID", typeof(int));
            // None of the shown queries read this column from this table. They fill the delegation
            // name column from the delegation table's short name, aliased to this column's name.
            this.FDelegationName = this.FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 40);
            this.FRank = this.FieldParams.Add("F_Rank", typeof(int), 3, "名次", 3);
            this.FGoldRank = this.FieldParams.Add("F_GoldRank", typeof(int), 3, "金牌名次", 3);
            // Order columns are added with only a name and a type, unlike the rank columns. In the
            // queries they appear only in order by clauses, never in the select list.
            this.FGoldOrder = this.FieldParams.Add("F_GoldOrder", typeof(int));
            this.FMedalRank = this.FieldParams.Add("F_MedalRank", typeof(int), 3, "奖牌名次", 3);
            this.FMedalOrder = this.FieldParams.Add("F_MedalOrder", typeof(int));
            this.FScoreRank = this.FieldParams.Add("F_ScoreRank", typeof(int), 3, "积分名次", 3);
            this.FScoreOrder = this.FieldParams.Add("F_ScoreOrder", typeof(int));
            // The four count columns and the score share the same extra arguments, including the
            // format string "0.00". Under that standard .NET format, a whole count such as 3 is
            // rendered as 3.00 wherever the format is applied.
            this.FGold = this.FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            this.FSilver = this.FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            this.FBronze = this.FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            this.FMedal = this.FieldParams.Add("F_Medal", typeof(float), 0, "奖牌", 4, "0.00");
            this.FScore = this.FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            // The ranking queries select from this.TableName, so they and this table registration
            // must name the same table for the queries to find their rows.
            this.TableProps.TableName = "T_DelegationRK";
            this.TableProps.DisplayName = "代表团综合排行榜";
            this.TableProps.GrantCode = GameStatIntf.GrantCode.DelegationRK;
        }

        /// <summary>
        /// Dispatches on the ranking kind. Medal and Score get their own builders; every other
        /// value, Gold included, falls through to the gold query. pt is passed on unchanged.
        /// </summary>
        public string GetCommandText(DataType pt, MedalRKType.DataType mt)
        {
            switch (mt)
            {
                case MedalRKType.DataType.Medal: return this.GetCommandText_Medal(pt);
                case MedalRKType.DataType.Score: return this.GetCommandText_Score(pt);
                default: return this.GetCommandText_Gold(pt);
            }
        }

        /// <summary>
        /// Builds the gold ranking query with no game filter, so rows for delegations of every game
        /// in the delegation table come back together.
        /// </summary>
        public string GetCommandText_Gold(DataType pt)
        {
            // The comma join with the id match acts as an inner join: a ranking row whose
            // delegation id has no delegation row is left out. GoldRank is returned as the common
            // rank column, with MedalRank and ScoreRank after it, and rows sort by GoldRank then
            // GoldOrder. The medal column is computed, not read: gold 3, silver 2 and bronze 1
            // give 6. Under SQL rules, that sum is null when any of the three is null.
            return " select  a." + this.DelegationID.FieldName +
                        "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                        "\n       , a." + this.GoldRank.FieldName + " as " + this.Rank.FieldName +
                        "\n       , a." + this.Gold.FieldName +
                        "\n       , a." + this.Silver.FieldName +
                        "\n       , a." + this.Bronze.FieldName +
                        "\n       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                        "\n       , a." + this.Score.FieldName +
                        "\n       , a." + this.MedalRank.FieldName +
                        "\n       , a." + this.ScoreRank.FieldName +
                        "\n from      " + this.TableName + " a " +
                        "          , " + GameManageIntf.Delegation.TableName + " b " +
                        "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                        "\n order by a." + this.GoldRank.FieldName +
                        "\n        , a." + this.GoldOrder.FieldName;
        }

        /// <summary>
        /// Same columns and join as the gold query, with three changes. MedalRank becomes the
        /// common rank column, GoldRank takes the slot MedalRank holds in the gold query, and rows
        /// sort by MedalRank then MedalOrder. Callers reading columns by position therefore see the
        /// same layout in all three variants apart from which rank fills each rank slot.
        /// </summary>
        public string GetCommandText_Medal(DataType pt)
        {
            return " select  a." + this.DelegationID.FieldName +
                            "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                            "\n       , a." + this.MedalRank.FieldName + " as " + this.Rank.FieldName +
                            "\n       , a." + this.Gold.FieldName +
                            "\n       , a." + this.Silver.FieldName +
                            "\n       , a." + this.Bronze.FieldName +
                            "\n       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                            "\n       , a." + this.Score.FieldName +
                            "\n       , a." + this.GoldRank.FieldName +
                            "\n       , a." + this.ScoreRank.FieldName +
                            "\n from      " + this.TableName + " a " +
                            "          , " + GameManageIntf.Delegation.TableName + " b " +
                            "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                            "\n order by a." + this.MedalRank.FieldName +
                            "\n        , a." + this.MedalOrder.FieldName;
        }

        /// <summary>
        /// Score variant of the same query. ScoreRank becomes the common rank column and GoldRank
        /// and MedalRank fill the last two columns. Rows sort by ScoreRank then ScoreOrder, so ties
        /// in score rank are settled by the stored order value.
        /// </summary>
        public string GetCommandText_Score(DataType pt)
        {
            return " select  a." + this.DelegationID.FieldName +
                            "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                            "\n       , a." + this.ScoreRank.FieldName + " as " + this.Rank.FieldName +
                            "\n       , a." + this.Gold.FieldName +
                            "\n       , a." + this.Silver.FieldName +
                            "\n       , a." + this.Bronze.FieldName +
                            "\n       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                            "\n       , a." + this.Score.FieldName +
                            "\n       , a." + this.GoldRank.FieldName +
                            "\n       , a." + this.MedalRank.FieldName +
                            "\n from      " + this.TableName + " a " +
                            "          , " + GameManageIntf.Delegation.TableName + " b " +
                            "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                            "\n order by a." + this.ScoreRank.FieldName +
                            "\n        , a." + this.ScoreOrder.FieldName;
        }

        /// <summary>
        /// Builds a per-delegation summary straight from four medal-source tables rather than from
        /// this table. It returns one row per row of the delegation table, ordered by that table's
        /// order column rather than by any rank.
        /// </summary>
        public string GetCommandText_ByStat()
        {
            // Each of the 16 correlated subqueries sums one figure (gold, silver, bronze or score)
            // from one source, matched by delegation id. Its alias is this table's column name
            // plus a digit: 1 for DelegationRanking, 2 for DelegationBreaking, 3 for
            // DelegationGame and 4 for DelegationBefore. With F_Gold, for example, the aliases run
            // F_Gold1 to F_Gold4, and each row has 17 columns. A delegation with no rows in a
            // source gets null there, not zero, because SQL's sum over no rows is null.
            return " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationRanking.Gold.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationRanking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Gold.FieldName + "1" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBreaking.Gold.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBreaking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Gold.FieldName + "2" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationGame.Gold.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationGame.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Gold.FieldName + "3" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBefore.Gold.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBefore.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBefore.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Gold.FieldName + "4" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationRanking.Silver.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationRanking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Silver.FieldName + "1" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBreaking.Silver.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBreaking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Silver.FieldName + "2" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationGame.Silver.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationGame.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Silver.FieldName + "3" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBefore.Silver.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBefore.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBefore.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Silver.FieldName + "4" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationRanking.Bronze.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationRanking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Bronze.FieldName + "1" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBreaking.Bronze.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBreaking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Bronze.FieldName + "2" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationGame.Bronze.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationGame.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Bronze.FieldName + "3" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBefore.Bronze.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBefore.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBefore.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Bronze.FieldName + "4" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationRanking.Score.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationRanking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Score.FieldName + "1" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBreaking.Score.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBreaking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Score.FieldName + "2" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationGame.Score.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationGame.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Score.FieldName + "3" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBefore.Score.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBefore.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBefore.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Score.FieldName + "4" +
                "\n from " + GameManageIntf.Delegation.TableName + " a " +
                "\n order by a." + GameManageIntf.Delegation.Order.FieldName;
        }

        /// <summary>
        /// Game-scoped counterpart of the dispatcher above, with the same fallback to the gold
        /// query for any kind other than Medal and Score. AGameID is forwarded to the chosen
        /// builder.
        /// </summary>
        public string GetCommandText(DataType pt, MedalRKType.DataType mt, int AGameID)
        {
            switch (mt)
            {
                case MedalRKType.DataType.Medal: return this.GetCommandText_Medal(pt, AGameID);
                case MedalRKType.DataType.Score: return this.GetCommandText_Score(pt, AGameID);
                default: return this.GetCommandText_Gold(pt, AGameID);
            }
        }

        /// <summary>
        /// Same as the unscoped gold query plus one condition limiting the delegation table's
        /// GameID to AGameID, so ranking rows whose delegation belongs to another game drop out.
        /// The ranks returned are those stored in the table; this query does not renumber them
        /// within the game.
        /// </summary>
        public string GetCommandText_Gold(DataType pt, int AGameID)
        {
            // AGameID is written into the text as a decimal integer by string concatenation, so
            // for AGameID 7 the extra condition ends in "= 7". The condition is on alias b, so the
            // filter follows the delegation table's GameID rather than any column of this table.
            return " select  a." + this.DelegationID.FieldName +
                        "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                        "\n       , a." + this.GoldRank.FieldName + " as " + this.Rank.FieldName +
                        "\n       , a." + this.Gold.FieldName +
                        "\n       , a." + this.Silver.FieldName +
                        "\n       , a." + this.Bronze.FieldName +
                        "\n       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                        "\n       , a." + this.Score.FieldName +
                        "\n       , a." + this.MedalRank.FieldName +
                        "\n       , a." + this.ScoreRank.FieldName +
                        "\n from      " + this.TableName + " a " +
                        "          , " + GameManageIntf.Delegation.TableName + " b " +
                        "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                        "\n     and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +
                        "\n order by a." + this.GoldRank.FieldName +
                        "\n        , a." + this.GoldOrder.FieldName;
        }

        /// <summary>
        /// Medal variant with the game filter. Apart from the GameID condition it matches the
        /// unscoped medal query, sorting by MedalRank then MedalOrder.
        /// </summary>
        public string GetCommandText_Medal(DataType pt, int AGameID)
        {
            return " select  a." + this.DelegationID.FieldName +
                            "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                            "\n       , a." + this.MedalRank.FieldName + " as " + this.Rank.FieldName +
                            "\n       , a." + this.Gold.FieldName +
                            "\n       , a." + this.Silver.FieldName +
                            "\n       , a." + this.Bronze.FieldName +
                            "\n       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                            "\n       , a." + this.Score.FieldName +
                            "\n       , a." + this.GoldRank.FieldName +
                            "\n       , a." + this.ScoreRank.FieldName +
                            "\n from      " + this.TableName + " a " +
                            "          , " + GameManageIntf.Delegation.TableName + " b " +
                            "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                            "\n     and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +
                            "\n order by a." + this.MedalRank.FieldName +
                            "\n        , a." + this.MedalOrder.FieldName;
        }

        /// <summary>
        /// Score variant with the game filter. Among the delegations whose GameID equals AGameID,
        /// rows sort by ScoreRank then ScoreOrder.
        /// </summary>
        public string GetCommandText_Score(DataType pt, int AGameID)
        {
            return " select  a." + this.DelegationID.FieldName +
                            "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + this.DelegationName.FieldName +
                            "\n       , a." + this.ScoreRank.FieldName + " as " + this.Rank.FieldName +
                            "\n       , a." + this.Gold.FieldName +
                            "\n       , a." + this.Silver.FieldName +
                            "\n       , a." + this.Bronze.FieldName +
                            "\n       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName +
                            "\n       , a." + this.Score.FieldName +
                            "\n       , a." + this.GoldRank.FieldName +
                            "\n       , a." + this.MedalRank.FieldName +
                            "\n from      " + this.TableName + " a " +
                            "          , " + GameManageIntf.Delegation.TableName + " b " +
                            "\n where   a." + this.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                            "\n     and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +
                            "\n order by a." + this.ScoreRank.FieldName +
                            "\n        , a." + this.ScoreOrder.FieldName;
        }

        /// <summary>
        /// Game-scoped summary: only delegation rows whose GameID equals AGameID produce output
        /// rows, still ordered by the delegation table's order column.
        /// </summary>
        public string GetCommandText_ByStat(int AGameID)
        {
            // The game condition applies to the outer delegation table only. Each subquery still
            // matches the source tables by delegation id alone, so a delegation's sums include
            // every source row that carries its id.
            return " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationRanking.Gold.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationRanking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Gold.FieldName + "1" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBreaking.Gold.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBreaking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Gold.FieldName + "2" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationGame.Gold.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationGame.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Gold.FieldName + "3" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBefore.Gold.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBefore.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBefore.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Gold.FieldName + "4" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationRanking.Silver.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationRanking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Silver.FieldName + "1" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBreaking.Silver.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBreaking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Silver.FieldName + "2" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationGame.Silver.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationGame.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Silver.FieldName + "3" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBefore.Silver.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBefore.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBefore.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Silver.FieldName + "4" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationRanking.Bronze.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationRanking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Bronze.FieldName + "1" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBreaking.Bronze.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBreaking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Bronze.FieldName + "2" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationGame.Bronze.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationGame.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Bronze.FieldName + "3" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBefore.Bronze.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBefore.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBefore.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Bronze.FieldName + "4" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationRanking.Score.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationRanking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Score.FieldName + "1" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBreaking.Score.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBreaking.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Score.FieldName + "2" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationGame.Score.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationGame.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationGame.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Score.FieldName + "3" +
                        "\n       , (select sum(x." + GameMedalIntf.DelegationBefore.Score.FieldName + ") " +
                                    "\n          from " + GameMedalIntf.DelegationBefore.TableName + " x " +
                                    "\n          where x." + GameMedalIntf.DelegationBefore.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                                    "\n          ) as " + Score.FieldName + "4" +
                "\n from " + GameManageIntf.Delegation.TableName + " a " +
                "\n where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +
                "\n order by a." + GameManageIntf.Delegation.Order.FieldName;
        }

        /// <summary>
        /// Hands the operation name "DelegationRK_Calc" and this.GrantCode to the inherited Execute
        /// on the given connection. The work itself is done by Execute, not here; this class builds
        /// no SQL for it.
        /// </summary>
        public void Calc(WSConnection Connection)
        {
            this.Execute(Connection, "DelegationRK_Calc", this.GrantCode);
        }

        /// <summary>
        /// Same operation, with AGameID passed as an extra argument after the grant code.
        /// </summary>
        public void Calc(WSConnection Connection, int AGameID)
        {
            this.Execute(Connection, "DelegationRK_Calc", this.GrantCode, AGameID);
        }

        /// <summary>
        /// Hands "DelegationRK_Clear" and the grant code to Execute on the given connection. Like
        /// Calc, it builds no SQL here.
        /// </summary>
        public void Clear(WSConnection Connection)
        {
            this.Execute(Connection, "DelegationRK_Clear", this.GrantCode);
        }

        /// <summary>
        /// Game-scoped clear, passing AGameID after the grant code in the same position as the
        /// game-scoped Calc.
        /// </summary>
        public void Clear(WSConnection Connection, int AGameID)
        {
            this.Execute(Connection, "DelegationRK_Clear", this.GrantCode, AGameID);
        }
    }
}
