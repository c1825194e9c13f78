/*
 * Rebuilds the medal and score ranking tables for counties and delegations at several scopes, and
 * clears them: a schedule day, an event, a game, an overall total, and a separate set of Before
 * tables. Register exposes each operation as a handler under its own name. A calc handler
 * typically checks the game switch for its scope and reads a stat query into a DataTable. It sums
 * each row's split medal and score columns, feeds three SortRankTool lists with text keys from
 * GetGoldSortResult, GetMedalSortResult and GetScoreSortResult, sorts them, then replaces the
 * stored rows with one row per county or delegation holding rank, 1-based order and totals.
 * FrameworkGlobal.BusinessType picks the scope: for BusinessType2 the switch is checked with 0 and
 * game-level queries and county deletes carry no game filter; otherwise a game ID from the input,
 * schedule or event limits them. The class keeps no fields, and every handler works only through
 * the connection passed as Sender and returns null.
 */
namespace Province.CYSAVEX.Stat.Database
{
    using Synelix.Database;
    using Synelix.Enterprise;
    using Synelix.Enterprise.Tools;
    using Synelix.Framework;
    using System;
    using System.Data;
    using Province.CYSAVEX;
    using Province.CYSAVEX.Medal.Database;
    using Province.CYSAVEX.GameManage.Database;
    using Province.CYSAVEX.Schedule.Database;

    /// <summary>
    ///  服务内部执行的类
    /// </summary>
    public static class GameStatImpl
    {
        /// <summary>
        /// Handler that recomputes county day rankings for every schedule found on a given date.
        /// InputParams[0] holds the date as text. The schedule query picks the schedules, and each
        /// one goes in turn to DoCountyDayRK_CalcByScheduleID, the same worker that
        /// CountyDayRK_CalcByScheduleID uses. Returns null whether or not any schedule matched.
        /// </summary>
        private static object CountyDayRK_CalcByDate(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Convert.ToDateTime parses the text form of InputParams[0]. An empty array throws
            // IndexOutOfRangeException, a null element throws on ToString, and text that is not a
            // date throws FormatException, all before any query runs. The parsed value is passed
            // on as it is, including any time of day.
            DateTime LDate = Convert.ToDateTime(InputParams[0].ToString());

            // The schedule rows for the date come from the command text that
            // GameScheduleIntf.Schedule builds for the configured provider type, read through the
            // connection's own GetData.
            DataTable LDataTable = ((WDOleDbConnection)Sender).GetData(GameScheduleIntf.Schedule.GetCommandText_ByDate(GlobalDatabase.LocalParams.ProviderType, LDate));
            // With no schedule on that date the loop does not run, so no ranking rows are deleted
            // or written.
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                // The schedule ID is read by the field name of GameScheduleIntf.Schedule.ID and
                // converted to int through its text form.
                int LScheduleID = Convert.ToInt32(LDataTable.Rows[i][GameScheduleIntf.Schedule.ID.FieldName].ToString());
                // Schedules are handled one after another on the same connection, and nothing is
                // caught here. If one throws, the schedules before it have already been rewritten
                // and the later ones are left as they were.
                DoCountyDayRK_CalcByScheduleID((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, LScheduleID);
            }

            return null;
        }

        /// <summary>
        /// Handler for one schedule, with InputParams[0] as the schedule ID. The order is
        /// write-authority check, then game-switch check, then the shared worker, so both checks
        /// run before DoCountyDayRK_CalcByScheduleID deletes or inserts anything.
        /// </summary>
        private static object CountyDayRK_CalcByScheduleID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            //检查权限
            ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);

            // Parsed from the text of InputParams[0]. A missing or non-numeric value throws after
            // the authority check but before any data is touched.
            int LScheduleID = Convert.ToInt32(InputParams[0].ToString());

            //检查当前赛会是否被锁定
            int LGameID = 0;
            // Under BusinessType2 the switch is checked with game ID 0 and the schedule's game is
            // never looked up. In every other business type the game comes from the schedule row.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // GetGameIDByID maps the schedule to its game, so the switch checked is the one
                // for that specific game.
                LGameID = GameScheduleIntf.Schedule.GetGameIDByID((WDOleDbConnection)Sender, LScheduleID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            // Runs after both checks. The worker makes no permission or switch check of its own,
            // so anything else that calls it gets none.
            DoCountyDayRK_CalcByScheduleID((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, LScheduleID);

            return null;
        }

        /// <summary>
        /// Shared worker that rebuilds the county day ranking rows of one schedule in two passes
        /// over one DataTable. The first pass sums each county's medals and score and adds sort
        /// keys to three lists. After sorting, the old rows for the schedule are deleted, and the
        /// second pass inserts one row per county with ranks, orders and totals. Two passes are
        /// needed because a county's position depends on every other county's totals, which are
        /// known only once all rows are read.
        /// </summary>
        private static void DoCountyDayRK_CalcByScheduleID(WDOleDbConnection Connection, string UserCode, string Password, string AuthorityCode, int AScheduleID)
        {
            // Each stat row carries a county, and each medal and score value arrives split over
            // two columns. Their names are the GameMedalIntf.CountyGame field name followed by 1
            // or 2.
            DataTable LDataTable = DatabaseUtils.GetData(Connection,
                GameStatIntf.CountyDayRK.GetCommandText_ByStat(GlobalDatabase.LocalParams.ProviderType, AScheduleID));

            // Three independent rankings keyed by county ID: LGoldRank orders by gold, then
            // silver, then bronze; LMadelRank by the medal total; LScoreRank by score. Each row
            // adds its county to all three lists, so they hold the same keys.
            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LCountyID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                // The county ID is the key that ties the list entries back to this row in the
                // second pass.
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyDayRK.CountyID.FieldName].ToString());

                // Each part is read with TryToSingle with 0F as its default, then added. For
                // example, Gold1 = 2 and Gold2 = 1 give LGold = 3. Silver, bronze and score follow
                // the same pattern.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "2"], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "2"], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "2"], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "2"], 0F);

                // Gold key: three fixed-width fields with gold first, so any difference in gold
                // decides the order before silver is looked at. See GetGoldSortResult for the
                // layout.
                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LCountyID, LCompareValue);
                // Medal key: only the sum of gold, silver and bronze. So 1 gold plus 2 bronze (3
                // medals) ties with 3 silver.
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LCountyID, LCompareValue);
                // Score key: the summed score alone, padded to a fixed width by
                // GetScoreSortResult.
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LCountyID, LCompareValue);
            }
            // The lists are sorted with SortMode.DESC, so the largest key comes first and adding 1
            // to a list index gives a 1-based order. Sorting has to finish before any IndexOfKey
            // lookup, which is why it sits between the two passes.
            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LGoldRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);

            // The schedule's old rows are removed only after all ranks are worked out in memory,
            // and before the inserts, so old and new rows of this schedule are never present
            // together. If the stat query returned no rows, this still runs and leaves the
            // schedule with no ranking rows.
            DatabaseUtils.DeleteRecord(Connection,
                GameStatIntf.CountyDayRK.TableName,
                new string[] { GameStatIntf.CountyDayRK.ScheduleID.FieldName },
                new object[] { AScheduleID }, false);

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                // The second pass walks the same rows in the same order, reading the county ID
                // again to find its entry in each sorted list.
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyDayRK.CountyID.FieldName].ToString());
                // IndexOfKey gives the county's position after sorting. Position 0 is stored as
                // order 1, position 1 as order 2, and so on.
                int LGoldIndex = LGoldRank.IndexOfKey(LCountyID);
                // Rank is the value SortRankTool set on the entry during Sort, stored separately
                // from the position-based order. Entries with equal keys still get different
                // orders because their positions differ.
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LCountyID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LCountyID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                // The totals are summed again from the same two columns, so the stored gold,
                // silver, bronze and score match the values that were ranked.
                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "2"], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "2"], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "2"], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "2"], 0F);

                // Field names and values are matched by position. The layout is gold rank and
                // order, medal rank and order, score rank and order, county ID, schedule ID, then
                // the four totals. Adding or moving a column means changing both arrays at the
                // same place.
                CommonImpl.Insert(Connection, UserCode, Password, AuthorityCode, GameStatIntf.CountyDayRK,
                    new string[] { GameStatIntf.CountyDayRK.GoldRank.FieldName,
                        GameStatIntf.CountyDayRK.GoldOrder.FieldName,
                        GameStatIntf.CountyDayRK.MedalRank.FieldName,
                        GameStatIntf.CountyDayRK.MedalOrder.FieldName,
                        GameStatIntf.CountyDayRK.ScoreRank.FieldName,
                        GameStatIntf.CountyDayRK.ScoreOrder.FieldName,
                        GameStatIntf.CountyDayRK.CountyID.FieldName,
                        GameStatIntf.CountyDayRK.ScheduleID.FieldName,
                        GameStatIntf.CountyDayRK.Gold.FieldName,
                        GameStatIntf.CountyDayRK.Silver.FieldName,
                        GameStatIntf.CountyDayRK.Bronze.FieldName,
                        GameStatIntf.CountyDayRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LCountyID, AScheduleID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
            }
        }

        /// <summary>
        /// Handler that removes the county day ranking rows of one schedule without recalculating.
        /// Before deleting, it makes the same write-authority and game-switch checks as
        /// CountyDayRK_CalcByScheduleID.
        /// </summary>
        private static object CountyDayRK_ClearByScheduleID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            //检查权限
            ServerImpl.InnerCheckUserWriteAuthority(((WDOleDbConnection)Sender), UserCode, Password, AuthorityCode);

            // InputParams[0] is the schedule ID. It is needed even under BusinessType2, because
            // the delete below filters by it.
            int LScheduleID = Convert.ToInt32(InputParams[0].ToString());

            //检查当前赛会是否被锁定
            int LGameID = 0;
            // Same switch logic as the calc handler, so clearing is checked against the same game
            // switch as recalculating.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                LGameID = GameScheduleIntf.Schedule.GetGameIDByID((WDOleDbConnection)Sender, LScheduleID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            // Deletes every CountyDayRK row whose ScheduleID equals the parsed ID. Rows of other
            // schedules are untouched.
            DatabaseUtils.DeleteRecord(((WDOleDbConnection)Sender),
                GameStatIntf.CountyDayRK.TableName,
                new string[] { GameStatIntf.CountyDayRK.ScheduleID.FieldName },
                new object[] { LScheduleID }, false);

            return null;
        }

        /// <summary>
        /// Handler that rebuilds the overall county ranking. Under BusinessType2 the stat query and
        /// the delete carry no game filter and InputParams is never read, so it may be empty.
        /// Otherwise InputParams[0] is the game ID, and both the query and the delete are limited
        /// to that game.
        /// </summary>
        private static object CountyRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            DataTable LDataTable;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // The parameterless GetCommandText_ByStat overload is used here, so the rows are
                // not narrowed by game.
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.CountyRK.GetCommandText_ByStat());
            }
            else
            {
                // The game ID comes straight from the input, not from a schedule or event lookup.
                // That game's switch is checked before the query runs.
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.CountyRK.GetCommandText_ByStat(LGameID));
            }

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LCountyID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyRK.CountyID.FieldName].ToString());
                // Overall totals arrive split over four columns named after the CountyRK field
                // with suffixes 1 to 4. For example, Gold1..Gold4 of 2, 0, 1, 1 add up to LGold =
                // 4.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Gold.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Gold.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Gold.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Gold.FieldName + "4"], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Silver.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Silver.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Silver.FieldName + "4"], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Bronze.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Bronze.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Bronze.FieldName + "4"], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Score.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Score.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Score.FieldName + "4"], 0F);

                // The keys are built exactly as in the day and event calculations, so a county's
                // relative place follows the same rules at every scope.
                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LCountyID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LCountyID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LCountyID, LCompareValue);
            }

            // Sorting happens before the delete below, so a failure while building or sorting the
            // keys leaves the stored rows unchanged.
            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LGoldRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);
            // Under BusinessType2 the delete is called with null field and value arrays, so no
            // game condition is given. Otherwise it is limited to rows whose GameID equals
            // LGameID.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyRK, null, null, false);
            }
            else
            {
                CommonImpl.Delete(((WDOleDbConnection)Sender), UserCode, Password, AuthorityCode, GameStatIntf.CountyRK,
                    new string[] { GameStatIntf.CountyRK.GameID.FieldName }, new object[] { LGameID }, false);
            }

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                // The second pass reads the same rows in the same order, and its lookups and
                // totals mirror the first pass.
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyRK.CountyID.FieldName].ToString());
                int LGoldIndex = LGoldRank.IndexOfKey(LCountyID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LCountyID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LCountyID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Gold.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Gold.FieldName + "2"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Gold.FieldName + "3"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Gold.FieldName + "4"], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Silver.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Silver.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Silver.FieldName + "4"], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Bronze.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Bronze.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Bronze.FieldName + "4"], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Score.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Score.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyRK.Score.FieldName + "4"], 0F);

                // The inserted row layout depends on the business type: under BusinessType2 no
                // GameID column is written, otherwise GameID comes first. Each branch has its own
                // field and value arrays, which must be kept aligned separately.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyRK,
                            new string[] { GameStatIntf.CountyRK.GoldRank.FieldName,
                        GameStatIntf.CountyRK.GoldOrder.FieldName,
                        GameStatIntf.CountyRK.MedalRank.FieldName,
                        GameStatIntf.CountyRK.MedalOrder.FieldName,
                        GameStatIntf.CountyRK.ScoreRank.FieldName,
                        GameStatIntf.CountyRK.ScoreOrder.FieldName,
                        GameStatIntf.CountyRK.CountyID.FieldName,
                        GameStatIntf.CountyRK.Gold.FieldName,
                        GameStatIntf.CountyRK.Silver.FieldName,
                        GameStatIntf.CountyRK.Bronze.FieldName,
                        GameStatIntf.CountyRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LCountyID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
                }
                else
                {
                    // LGameID leads both arrays here, matching the game filter of the delete
                    // above, so a later recalculation or clear of the same game removes these
                    // rows.
                    CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyRK,
                            new string[] { GameStatIntf.CountyRK.GameID.FieldName,
                        GameStatIntf.CountyRK.GoldRank.FieldName,
                        GameStatIntf.CountyRK.GoldOrder.FieldName,
                        GameStatIntf.CountyRK.MedalRank.FieldName,
                        GameStatIntf.CountyRK.MedalOrder.FieldName,
                        GameStatIntf.CountyRK.ScoreRank.FieldName,
                        GameStatIntf.CountyRK.ScoreOrder.FieldName,
                        GameStatIntf.CountyRK.CountyID.FieldName,
                        GameStatIntf.CountyRK.Gold.FieldName,
                        GameStatIntf.CountyRK.Silver.FieldName,
                        GameStatIntf.CountyRK.Bronze.FieldName,
                        GameStatIntf.CountyRK.Score.FieldName }, new object[] { LGameID,
                         LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LCountyID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
                }
            }

            return null;
        }

        /// <summary>
        /// Handler that empties the overall county ranking without recalculating. After the
        /// game-switch check it deletes with no game condition under BusinessType2, or by the
        /// GameID taken from InputParams[0] otherwise. Under BusinessType2 InputParams is not read.
        /// </summary>
        private static object CountyRK_Clear(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            // The delete form mirrors CountyRK_Calc, so a clear removes the same set of rows that
            // the calc would replace.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyRK, null, null, false);
            }
            else
            {
                CommonImpl.Delete(((WDOleDbConnection)Sender), UserCode, Password, AuthorityCode, GameStatIntf.CountyRK,
                    new string[] { GameStatIntf.CountyRK.GameID.FieldName }, new object[] { LGameID }, false);
            }

            return null;
        }

        /// <summary>
        /// Handler that takes an event item ID and rebuilds the county ranking of the event it
        /// belongs to. The item is mapped to its age group, and the age group to its event. The
        /// work is then handed to CountyEventRK_CalcByEventID.
        /// </summary>
        private static object CountyEventRK_CalcByEventItemID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LEventItemID = Convert.ToInt32(InputParams[0].ToString());
            // Two lookups are needed because the event is reached only through the age group.
            int LAgeGroupID = GameManageIntf.EventItem.GetAgeGroupIDByID((WDOleDbConnection)Sender, LEventItemID, true);

            int LEventID = GameManageIntf.AgeGroup.GetEventIDByID((WDOleDbConnection)Sender, LAgeGroupID);
            // A fresh array holding only the event ID is built, because
            // CountyEventRK_CalcByEventID reads its ID from InputParams[0] and would otherwise
            // take the event item ID as an event ID.
            return CountyEventRK_CalcByEventID(Sender, UserCode, Password, AuthorityCode,
                new object[] { LEventID });
        }

        /// <summary>
        /// Handler that rebuilds the county ranking of one event, with InputParams[0] as the event
        /// ID. In every business type, both the stat query and the delete are filtered by event ID;
        /// the game is used only for the switch check.
        /// </summary>
        private static object CountyEventRK_CalcByEventID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            int LEventID = Convert.ToInt32(InputParams[0].ToString());

            // Under BusinessType2 the event's game is not looked up and the switch is checked with
            // 0.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                LGameID = GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, LEventID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            // Only the event ID goes into the query, so the rows depend on the event alone and not
            // on the business type.
            DataTable LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                GameStatIntf.CountyEventRK.GetCommandText_ByStat(LEventID));

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LCountyID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyEventRK.CountyID.FieldName].ToString());
                // Event totals come in two parts per value, named after the
                // GameMedalIntf.CountyGame fields with suffixes 1 and 2, as in the day
                // calculation.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "2"], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "2"], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "2"], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "2"], 0F);

                // Keys go into the three lists exactly as in the day worker, keyed by county ID.
                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LCountyID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LCountyID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LCountyID, LCompareValue);
            }

            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LGoldRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);

            // All rows of this event are removed after sorting and before the inserts. Rows of
            // other events stay.
            CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyEventRK,
                new string[] { GameStatIntf.CountyEventRK.EventID.FieldName }, new object[] { LEventID }, false);

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyEventRK.CountyID.FieldName].ToString());
                int LGoldIndex = LGoldRank.IndexOfKey(LCountyID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LCountyID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LCountyID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "2"], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "2"], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "2"], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "2"], 0F);

                // Same field and value layout as the day ranking, with EventID in place of
                // ScheduleID. Both arrays must stay aligned by position.
                CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyEventRK,
                    new string[] { GameStatIntf.CountyEventRK.GoldRank.FieldName,
                        GameStatIntf.CountyEventRK.GoldOrder.FieldName,
                        GameStatIntf.CountyEventRK.MedalRank.FieldName,
                        GameStatIntf.CountyEventRK.MedalOrder.FieldName,
                        GameStatIntf.CountyEventRK.ScoreRank.FieldName,
                        GameStatIntf.CountyEventRK.ScoreOrder.FieldName,
                        GameStatIntf.CountyEventRK.CountyID.FieldName,
                        GameStatIntf.CountyEventRK.EventID.FieldName,
                        GameStatIntf.CountyEventRK.Gold.FieldName,
                        GameStatIntf.CountyEventRK.Silver.FieldName,
                        GameStatIntf.CountyEventRK.Bronze.FieldName,
                        GameStatIntf.CountyEventRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LCountyID, LEventID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
            }

            return null;
        }

        /// <summary>
        /// Handler that removes the county event ranking of one event after the game-switch check.
        /// InputParams[0] is the event ID in every business type, because the delete is filtered by
        /// it.
        /// </summary>
        private static object CountyEventRK_ClearByEventID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            int LEventID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                LGameID = GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, LEventID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyEventRK,
                new string[] { GameStatIntf.CountyEventRK.EventID.FieldName }, new object[] { LEventID }, false);

            return null;
        }

        /// <summary>
        /// Handler that rebuilds the county game ranking. Its scope handling matches CountyRK_Calc,
        /// but the totals are summed from three columns named after the GameMedalIntf.CountyGame
        /// fields rather than four CountyRK columns.
        /// </summary>
        private static object CountyGameRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            DataTable LDataTable;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.CountyGameRK.GetCommandText_ByStat());
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.CountyGameRK.GetCommandText_ByStat(LGameID));
            }

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LCountyID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyGameRK.CountyID.FieldName].ToString());
                // Three-part sum: Gold1 = 1, Gold2 = 0 and Gold3 = 2 give LGold = 3. Silver,
                // bronze and score follow the same pattern.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "3"], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "3"], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "3"], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "3"], 0F);

                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LCountyID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LCountyID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LCountyID, LCompareValue);
            }

            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LGoldRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);
            // The rows are replaced as a whole set per scope: null filter arrays under
            // BusinessType2, otherwise the rows of LGameID.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyGameRK, null, null, false);
            }
            else
            {
                CommonImpl.Delete(((WDOleDbConnection)Sender), UserCode, Password, AuthorityCode, GameStatIntf.CountyGameRK,
                    new string[] { GameStatIntf.CountyGameRK.GameID.FieldName }, new object[] { LGameID }, false);
            }

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyGameRK.CountyID.FieldName].ToString());
                int LGoldIndex = LGoldRank.IndexOfKey(LCountyID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LCountyID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LCountyID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "2"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Gold.FieldName + "3"], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Silver.FieldName + "3"], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Bronze.FieldName + "3"], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.CountyGame.Score.FieldName + "3"], 0F);

                // As in CountyRK_Calc, GameID is written only outside BusinessType2, and it comes
                // first in both arrays.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyGameRK,
                            new string[] { GameStatIntf.CountyGameRK.GoldRank.FieldName,
                        GameStatIntf.CountyGameRK.GoldOrder.FieldName,
                        GameStatIntf.CountyGameRK.MedalRank.FieldName,
                        GameStatIntf.CountyGameRK.MedalOrder.FieldName,
                        GameStatIntf.CountyGameRK.ScoreRank.FieldName,
                        GameStatIntf.CountyGameRK.ScoreOrder.FieldName,
                        GameStatIntf.CountyGameRK.CountyID.FieldName,
                        GameStatIntf.CountyGameRK.Gold.FieldName,
                        GameStatIntf.CountyGameRK.Silver.FieldName,
                        GameStatIntf.CountyGameRK.Bronze.FieldName,
                        GameStatIntf.CountyGameRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LCountyID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
                }
                else
                {
                    CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyGameRK,
                            new string[] { GameStatIntf.CountyGameRK.GameID.FieldName,
                        GameStatIntf.CountyGameRK.GoldRank.FieldName,
                        GameStatIntf.CountyGameRK.GoldOrder.FieldName,
                        GameStatIntf.CountyGameRK.MedalRank.FieldName,
                        GameStatIntf.CountyGameRK.MedalOrder.FieldName,
                        GameStatIntf.CountyGameRK.ScoreRank.FieldName,
                        GameStatIntf.CountyGameRK.ScoreOrder.FieldName,
                        GameStatIntf.CountyGameRK.CountyID.FieldName,
                        GameStatIntf.CountyGameRK.Gold.FieldName,
                        GameStatIntf.CountyGameRK.Silver.FieldName,
                        GameStatIntf.CountyGameRK.Bronze.FieldName,
                        GameStatIntf.CountyGameRK.Score.FieldName }, new object[] { LGameID,
                         LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LCountyID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
                }
            }

            return null;
        }

        /// <summary>
        /// Handler that clears the county game ranking without recalculating, using the same scope
        /// rules as CountyGameRK_Calc. InputParams is read only outside BusinessType2.
        /// </summary>
        private static object CountyGameRK_Clear(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyGameRK, null, null, false);
            }
            else
            {
                CommonImpl.Delete(((WDOleDbConnection)Sender), UserCode, Password, AuthorityCode, GameStatIntf.CountyGameRK,
                    new string[] { GameStatIntf.CountyGameRK.GameID.FieldName }, new object[] { LGameID }, false);
            }

            return null;
        }

        /// <summary>
        /// Shared worker for the delegation day rankings of one schedule, the delegation
        /// counterpart of DoCountyDayRK_CalcByScheduleID. It uses the same two passes and keys, but
        /// is keyed by delegation ID, reads the GameMedalIntf.DelegationGame column names and
        /// writes to DelegationDayRK. It makes no authority or switch check of its own.
        /// </summary>
        private static void DoDelegationDayRK_Calc(WDOleDbConnection Connection, string UserCode, string Password, string AuthorityCode, int AScheduleID)
        {
            DataTable LDataTable = DatabaseUtils.GetData(Connection,
                GameStatIntf.DelegationDayRK.GetCommandText_ByStat(GlobalDatabase.LocalParams.ProviderType, AScheduleID));

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LDelegationID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                // The delegation ID links each row to its entries in the three sorted lists.
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationDayRK.DelegationID.FieldName].ToString());
                // Two-part sums: for example, Gold1 = 0 and Gold2 = 4 give LGold = 4.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "2"], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "2"], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "2"], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "2"], 0F);

                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LDelegationID, LCompareValue);
            }

            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LGoldRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);


            // The schedule's old rows are removed through CommonImpl.Delete with the caller's
            // credentials, after the in-memory ranking is complete. An empty stat result leaves
            // the schedule with no rows.
            CommonImpl.Delete(Connection, UserCode, Password, AuthorityCode, GameStatIntf.DelegationDayRK,
                new string[] { GameStatIntf.DelegationDayRK.ScheduleID.FieldName },
                new object[] { AScheduleID }, false);

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationDayRK.DelegationID.FieldName].ToString());
                int LGoldIndex = LGoldRank.IndexOfKey(LDelegationID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LDelegationID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LDelegationID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "2"], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "2"], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "2"], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "2"], 0F);

                // Layout: three rank and order pairs, DelegationID, ScheduleID, then the four
                // totals. Both arrays must stay aligned by position.
                CommonImpl.Insert(Connection, UserCode, Password, AuthorityCode, GameStatIntf.DelegationDayRK,
                    new string[] { GameStatIntf.DelegationDayRK.GoldRank.FieldName,
                        GameStatIntf.DelegationDayRK.GoldOrder.FieldName,
                        GameStatIntf.DelegationDayRK.MedalRank.FieldName,
                        GameStatIntf.DelegationDayRK.MedalOrder.FieldName,
                        GameStatIntf.DelegationDayRK.ScoreRank.FieldName,
                        GameStatIntf.DelegationDayRK.ScoreOrder.FieldName,
                        GameStatIntf.DelegationDayRK.DelegationID.FieldName,
                        GameStatIntf.DelegationDayRK.ScheduleID.FieldName,
                        GameStatIntf.DelegationDayRK.Gold.FieldName,
                        GameStatIntf.DelegationDayRK.Silver.FieldName,
                        GameStatIntf.DelegationDayRK.Bronze.FieldName,
                        GameStatIntf.DelegationDayRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LDelegationID, AScheduleID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
            }
        }

        /// <summary>
        /// Handler that recomputes the delegation day rankings for each schedule on a given date.
        /// It calls DoDelegationDayRK_Calc once per schedule ID from the date query.
        /// </summary>
        private static object DelegationDayRK_CalcByDate(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // .Date sets the time part to midnight before the value goes into the schedule query.
            DateTime LDate = Convert.ToDateTime(InputParams[0].ToString()).Date;

            DataTable LDataTable = ((WDOleDbConnection)Sender).GetData(GameScheduleIntf.Schedule.GetCommandText_ByDate(GlobalDatabase.LocalParams.ProviderType, LDate));
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                int LScheduleID = Convert.ToInt32(LDataTable.Rows[i][GameScheduleIntf.Schedule.ID.FieldName].ToString());
                // Each schedule is processed in turn with no error handling here, so a failure
                // stops the loop with the earlier schedules already rewritten.
                DoDelegationDayRK_Calc((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, LScheduleID);
            }

            return null;
        }

        /// <summary>
        /// Handler for one schedule's delegation day ranking. It runs the write-authority check,
        /// then the switch check for the schedule's game (0 under BusinessType2), then
        /// DoDelegationDayRK_Calc.
        /// </summary>
        private static object DelegationDayRK_CalcByScheduleID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            //检查权限
            ServerImpl.InnerCheckUserWriteAuthority(((WDOleDbConnection)Sender), UserCode, Password, AuthorityCode);

            int LScheduleID = Convert.ToInt32(InputParams[0].ToString());

            //检查当前赛会是否被锁定
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                int LGameID = GameScheduleIntf.Schedule.GetGameIDByID((WDOleDbConnection)Sender, LScheduleID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            DoDelegationDayRK_Calc((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, LScheduleID);

            return null;
        }

        /// <summary>
        /// Handler that deletes the delegation day rows of the schedule in InputParams[0], after
        /// checking the switch of the schedule's game (0 under BusinessType2).
        /// </summary>
        private static object DelegationDayRK_ClearByScheduleID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LScheduleID = Convert.ToInt32(InputParams[0].ToString());

            //检查当前赛会是否被锁定
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                int LGameID = GameScheduleIntf.Schedule.GetGameIDByID((WDOleDbConnection)Sender, LScheduleID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationDayRK,
                new string[] { GameStatIntf.DelegationDayRK.ScheduleID.FieldName }, new object[] { LScheduleID }, false);

            return null;
        }

        /// <summary>
        /// Handler that rebuilds the delegation game ranking. Old rows are not removed by one
        /// delete for the scope; instead each delegation's rows are deleted just before its new row
        /// is inserted. Delegations missing from the stat result therefore keep whatever rows they
        /// had.
        /// </summary>
        private static object DelegationGameRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            DataTable LDataTable;
            int LGameID;
            // Under BusinessType2 the unfiltered query is used and InputParams is not read.
            // Otherwise InputParams[0] is the game ID for both the switch check and the query.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.DelegationGameRK.GetCommandText_ByStat());
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.DelegationGameRK.GetCommandText_ByStat(LGameID));
            }

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LDelegationID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationGameRK.DelegationID.FieldName].ToString());
                // Three-part sums named after the GameMedalIntf.DelegationGame fields. For
                // example, Score1 = 10.5, Score2 = 0 and Score3 = 4 give LScore = 14.5.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "3"], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "3"], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "3"], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "3"], 0F);

                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LDelegationID, LCompareValue);

            }

            // All three lists are sorted once, before the second pass starts looking up positions.
            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);


            // The second pass reads the same rows in the same order and handles one delegation
            // completely (lookups, delete, insert) before moving on.
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationGameRK.DelegationID.FieldName].ToString());
                int LGoldIndex = LGoldRank.IndexOfKey(LDelegationID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LDelegationID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LDelegationID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "2"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "3"], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "3"], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "3"], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "3"], 0F);
                // The delete runs inside the loop, once this delegation's ranks and totals are
                // known and right before its insert. It is by delegation ID only, with no game
                // condition.
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationGameRK,
                    new string[] { GameStatIntf.DelegationGameRK.DelegationID.FieldName }, new object[] { LDelegationID }, false);

                // No GameID column is written in either business type; the row is identified by
                // DelegationID.
                CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationGameRK,
                    new string[] { GameStatIntf.DelegationGameRK.GoldRank.FieldName,
                        GameStatIntf.DelegationGameRK.GoldOrder.FieldName,
                        GameStatIntf.DelegationGameRK.MedalRank.FieldName,
                        GameStatIntf.DelegationGameRK.MedalOrder.FieldName,
                        GameStatIntf.DelegationGameRK.ScoreRank.FieldName,
                        GameStatIntf.DelegationGameRK.ScoreOrder.FieldName,
                        GameStatIntf.DelegationGameRK.DelegationID.FieldName,
                        GameStatIntf.DelegationGameRK.Gold.FieldName,
                        GameStatIntf.DelegationGameRK.Silver.FieldName,
                        GameStatIntf.DelegationGameRK.Bronze.FieldName,
                        GameStatIntf.DelegationGameRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LDelegationID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
            }

            return null;
        }

        /// <summary>
        /// Handler that clears the delegation game ranking. It lists the delegations in scope and
        /// deletes the rows of each one.
        /// </summary>
        private static object DelegationGameRK_Clear(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            DataTable LDataTable;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // Under BusinessType2 every delegation from GameManageIntf.Delegation is listed
                // and InputParams is not read.
                LDataTable = DatabaseUtils.GetData(((WDOleDbConnection)Sender),
                    GameManageIntf.Delegation.GetCommandText());
            }
            else
            {
                int LGameID = Convert.ToInt32(InputParams[0].ToString());

                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                // Otherwise only the delegations of the game in InputParams[0] are listed, after
                // that game's switch is checked.
                LDataTable = DatabaseUtils.GetData(((WDOleDbConnection)Sender),
                    GameManageIntf.Delegation.GetCommandText_ByGameID(LGameID));
            }

            // One delete per listed delegation. With no delegations in scope, nothing is removed.
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                int LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString());
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationGameRK,
                    new string[] { GameStatIntf.DelegationGameRK.DelegationID.FieldName }, new object[] { LDelegationID }, false);
            }

            return null;
        }

        /// <summary>
        /// Delegation counterpart of CountyEventRK_CalcByEventItemID. It maps the event item to its
        /// age group and then to its event, and calls DelegationEventRK_CalcByEventID with a new
        /// array holding only the event ID.
        /// </summary>
        private static object DelegationEventRK_CalcByEventItemID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LEventItemID = Convert.ToInt32(InputParams[0].ToString());
            int LAgeGroupID = GameManageIntf.EventItem.GetAgeGroupIDByID((WDOleDbConnection)Sender, LEventItemID, true);

            int LEventID = GameManageIntf.AgeGroup.GetEventIDByID((WDOleDbConnection)Sender, LAgeGroupID);
            return DelegationEventRK_CalcByEventID(Sender, UserCode, Password, AuthorityCode,
                new object[] { LEventID });
        }

        /// <summary>
        /// Handler that rebuilds the delegation ranking of one event. It runs the game-switch check
        /// and the event-filtered stat query, then two passes with the same keys as the other
        /// calculations. One delete of the event's rows sits between the passes, and each
        /// delegation then gets one insert.
        /// </summary>
        private static object DelegationEventRK_CalcByEventID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LEventID = Convert.ToInt32(InputParams[0].ToString());

            int LGameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                LGameID = GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, LEventID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            DataTable LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                GameStatIntf.DelegationEventRK.GetCommandText_ByStat(LEventID));

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LDelegationID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationEventRK.DelegationID.FieldName].ToString());
                // Two-part sums from the GameMedalIntf.DelegationGame column names, added the same
                // way as in the day worker.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "2"], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "2"], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "2"], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "2"], 0F);

                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LDelegationID, LCompareValue);
            }

            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LGoldRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);

            // Removes the event's old rows once, after sorting. An event whose query returns no
            // rows ends up with none.
            CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationEventRK,
                new string[] { GameStatIntf.DelegationEventRK.EventID.FieldName }, new object[] { LEventID }, false);

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationEventRK.DelegationID.FieldName].ToString());
                int LGoldIndex = LGoldRank.IndexOfKey(LDelegationID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LDelegationID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LDelegationID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Gold.FieldName + "2"], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Silver.FieldName + "2"], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Bronze.FieldName + "2"], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameMedalIntf.DelegationGame.Score.FieldName + "2"], 0F);

                // Layout: three rank and order pairs, DelegationID, EventID, then the four totals.
                CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationEventRK,
                    new string[] { GameStatIntf.DelegationEventRK.GoldRank.FieldName,
                        GameStatIntf.DelegationEventRK.GoldOrder.FieldName,
                        GameStatIntf.DelegationEventRK.MedalRank.FieldName,
                        GameStatIntf.DelegationEventRK.MedalOrder.FieldName,
                        GameStatIntf.DelegationEventRK.ScoreRank.FieldName,
                        GameStatIntf.DelegationEventRK.ScoreOrder.FieldName,
                        GameStatIntf.DelegationEventRK.DelegationID.FieldName,
                        GameStatIntf.DelegationEventRK.EventID.FieldName,
                        GameStatIntf.DelegationEventRK.Gold.FieldName,
                        GameStatIntf.DelegationEventRK.Silver.FieldName,
                        GameStatIntf.DelegationEventRK.Bronze.FieldName,
                        GameStatIntf.DelegationEventRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LDelegationID,LEventID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
            }

            return null;
        }

        /// <summary>
        /// Handler that deletes the delegation event ranking of the event in InputParams[0], after
        /// checking the switch of its game (0 under BusinessType2).
        /// </summary>
        private static object DelegationEventRK_ClearByEventID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LEventID = Convert.ToInt32(InputParams[0].ToString());

            int LGameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                LGameID = GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, LEventID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
            }

            CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationEventRK,
                new string[] { GameStatIntf.DelegationEventRK.EventID.FieldName }, new object[] { LEventID }, false);

            return null;
        }

        /// <summary>
        /// Handler that rebuilds the overall delegation ranking from four-part totals. Old rows are
        /// removed one delegation at a time inside the second pass, so delegations absent from the
        /// stat result keep their previous rows. The query's scope handling matches the other
        /// game-level calculations.
        /// </summary>
        private static object DelegationRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            DataTable LDataTable;
            int LGameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.DelegationRK.GetCommandText_ByStat());
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.DelegationRK.GetCommandText_ByStat(LGameID));
            }

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LDelegationID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationRK.DelegationID.FieldName].ToString());
                // Four-part sums named after the DelegationRK fields. For example,
                // Bronze1..Bronze4 of 1, 1, 0, 2 give LBronze = 4.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Gold.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Gold.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Gold.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Gold.FieldName + "4"], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Silver.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Silver.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Silver.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Silver.FieldName + "4"], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Bronze.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Bronze.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Bronze.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Bronze.FieldName + "4"], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Score.FieldName + "1"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Score.FieldName + "2"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Score.FieldName + "3"], 0F)
                            + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Score.FieldName + "4"], 0F);

                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LDelegationID, LCompareValue);
            }

            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationRK.DelegationID.FieldName].ToString());
                // This delegation's old rows are removed at the start of its step, before the
                // lookups and the insert. If a later step throws, the delegations already handled
                // hold new rows and the rest still hold old ones.
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationRK,
                    new string[] { GameStatIntf.DelegationRK.DelegationID.FieldName }, new object[] { LDelegationID }, false);

                int LGoldIndex = LGoldRank.IndexOfKey(LDelegationID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LDelegationID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LDelegationID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Gold.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Gold.FieldName + "2"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Gold.FieldName + "3"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Gold.FieldName + "4"], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Silver.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Silver.FieldName + "2"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Silver.FieldName + "3"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Silver.FieldName + "4"], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Bronze.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Bronze.FieldName + "2"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Bronze.FieldName + "3"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Bronze.FieldName + "4"], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Score.FieldName + "1"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Score.FieldName + "2"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Score.FieldName + "3"], 0F)
                           + ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationRK.Score.FieldName + "4"], 0F);

                // Layout: three rank and order pairs, DelegationID, then the four totals. No
                // GameID is written.
                CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationRK,
                    new string[] { GameStatIntf.DelegationRK.GoldRank.FieldName,
                        GameStatIntf.DelegationRK.GoldOrder.FieldName,
                        GameStatIntf.DelegationRK.MedalRank.FieldName,
                        GameStatIntf.DelegationRK.MedalOrder.FieldName,
                        GameStatIntf.DelegationRK.ScoreRank.FieldName,
                        GameStatIntf.DelegationRK.ScoreOrder.FieldName,
                        GameStatIntf.DelegationRK.DelegationID.FieldName,
                        GameStatIntf.DelegationRK.Gold.FieldName,
                        GameStatIntf.DelegationRK.Silver.FieldName,
                        GameStatIntf.DelegationRK.Bronze.FieldName,
                        GameStatIntf.DelegationRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LDelegationID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, true);
            }

            return null;
        }

        /// <summary>
        /// Handler that clears the overall delegation ranking. It lists the delegations in scope,
        /// reads each row's ID by the field name of GameStatIntf.DelegationRK.ID, and deletes the
        /// DelegationRK rows whose DelegationID equals it.
        /// </summary>
        private static object DelegationRK_Clear(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            DataTable LDataTable;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                LDataTable = DatabaseUtils.GetData(((WDOleDbConnection)Sender),
                    GameManageIntf.Delegation.GetCommandText());
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                LDataTable = DatabaseUtils.GetData(((WDOleDbConnection)Sender),
                    GameManageIntf.Delegation.GetCommandText_ByGameID(LGameID));
            }

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                int LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationRK.ID.FieldName].ToString());
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationRK,
                    new string[] { GameStatIntf.DelegationRK.DelegationID.FieldName }, new object[] { LDelegationID }, false);
            }

            return null;
        }

        /// <summary>
        /// Handler that rebuilds the delegation Before ranking. Its totals are single columns named
        /// after the DelegationBeforeRK fields rather than split parts. As in DelegationRK_Calc,
        /// old rows are replaced per delegation inside the second pass.
        /// </summary>
        private static object DelegationBeforeRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            DataTable LDataTable;
            int LGameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.DelegationBeforeRK.GetCommandText_ByStat());
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                // Game-filtered Before statistics. The game ID is used for the query and switch
                // only and is not written to DelegationBeforeRK rows.
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.DelegationBeforeRK.GetCommandText_ByStat(LGameID));
            }

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LDelegationID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.DelegationID.FieldName].ToString());
                // Each value is one column read with a 0F default; nothing is added to it.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.Gold.FieldName], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.Silver.FieldName], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.Bronze.FieldName], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.Score.FieldName], 0F);

                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LDelegationID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LDelegationID, LCompareValue);
            }

            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LGoldRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.DelegationID.FieldName].ToString());
                // Deleted by delegation ID before this delegation's new row is inserted.
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationBeforeRK,
                    new string[] { GameStatIntf.DelegationBeforeRK.DelegationID.FieldName }, new object[] { LDelegationID }, false);

                int LGoldIndex = LGoldRank.IndexOfKey(LDelegationID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LDelegationID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LDelegationID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                // The stored totals are read from the same single columns that built the keys.
                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.Gold.FieldName], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.Silver.FieldName], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.Bronze.FieldName], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.DelegationBeforeRK.Score.FieldName], 0F);

                // Same layout as DelegationRK. The closing argument is false here, as in
                // CountyBeforeRK_Calc, while the other inserts in the class pass true.
                CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationBeforeRK,
                    new string[] { GameStatIntf.DelegationBeforeRK.GoldRank.FieldName,
                        GameStatIntf.DelegationBeforeRK.GoldOrder.FieldName,
                        GameStatIntf.DelegationBeforeRK.MedalRank.FieldName,
                        GameStatIntf.DelegationBeforeRK.MedalOrder.FieldName,
                        GameStatIntf.DelegationBeforeRK.ScoreRank.FieldName,
                        GameStatIntf.DelegationBeforeRK.ScoreOrder.FieldName,
                        GameStatIntf.DelegationBeforeRK.DelegationID.FieldName,
                        GameStatIntf.DelegationBeforeRK.Gold.FieldName,
                        GameStatIntf.DelegationBeforeRK.Silver.FieldName,
                        GameStatIntf.DelegationBeforeRK.Bronze.FieldName,
                        GameStatIntf.DelegationBeforeRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LDelegationID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, false);
            }

            return null;
        }

        /// <summary>
        /// Handler that clears the delegation Before ranking. It lists the delegations in scope and
        /// deletes each one's rows by the delegation ID read from GameManageIntf.Delegation.ID.
        /// </summary>
        private static object DelegationBeforeRK_Clear(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            DataTable LDataTable;
            int LGameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                LDataTable = DatabaseUtils.GetData(((WDOleDbConnection)Sender),
                    GameManageIntf.Delegation.GetCommandText());
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                LDataTable = DatabaseUtils.GetData(((WDOleDbConnection)Sender),
                    GameManageIntf.Delegation.GetCommandText_ByGameID(LGameID));
            }

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                int LDelegationID = Convert.ToInt32(LDataTable.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString());
                CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.DelegationBeforeRK,
                    new string[] { GameStatIntf.DelegationBeforeRK.DelegationID.FieldName }, new object[] { LDelegationID }, false);
            }

            return null;
        }

        /// <summary>
        /// Handler that rebuilds the county Before ranking from single-column totals. It deletes
        /// through DatabaseUtils.DeleteRecord with the table name, then inserts one row per county,
        /// with GameID only outside BusinessType2.
        /// </summary>
        private static object CountyBeforeRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            DataTable LDataTable;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // Unfiltered Before statistics under BusinessType2; InputParams is not touched in
                // that case.
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.CountyBeforeRK.GetCommandText_ByStat());
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                LDataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.CountyBeforeRK.GetCommandText_ByStat(LGameID));
            }

            SortRankTool LGoldRank = new SortRankTool();
            SortRankTool LMadelRank = new SortRankTool();
            SortRankTool LScoreRank = new SortRankTool();
            int LCountyID = 0;
            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.CountyID.FieldName].ToString());
                // Single columns, no summing. For example, Gold = 2, Silver = 3 and Bronze = 0
                // give a medal total key of 5.
                float LGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.Gold.FieldName], 0F);
                float LSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.Silver.FieldName], 0F);
                float LBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.Bronze.FieldName], 0F);
                float LScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.Score.FieldName], 0F);

                object LCompareValue = GetGoldSortResult(LGold, LSilver, LBronze);
                LGoldRank.Add(LCountyID, LCompareValue);
                LCompareValue = GetMedalSortResult(LGold, LSilver, LBronze);
                LMadelRank.Add(LCountyID, LCompareValue);
                LCompareValue = GetScoreSortResult(LScore);
                LScoreRank.Add(LCountyID, LCompareValue);
            }

            LGoldRank.Sort(SortMode.DESC, true);
            LMadelRank.Sort(SortMode.DESC, true);
            LGoldRank.Sort(SortMode.DESC, true);
            LScoreRank.Sort(SortMode.DESC, true);

            // Deleted after all keys are sorted. Under BusinessType2 no field condition is given,
            // otherwise the delete is limited to the rows of LGameID.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                DatabaseUtils.DeleteRecord((WDOleDbConnection)Sender, GameStatIntf.CountyBeforeRK.TableName, null, null, false);
            }
            else
            {
                DatabaseUtils.DeleteRecord((WDOleDbConnection)Sender, GameStatIntf.CountyBeforeRK.TableName,
                   new string[] { GameStatIntf.CountyBeforeRK.GameID.FieldName }, new object[] { LGameID }, false);
            }

            for (int i = 0; i < LDataTable.Rows.Count; i++)
            {
                LCountyID = Convert.ToInt32(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.CountyID.FieldName].ToString());
                // The position after sorting gives the order value, and the entry's Rank gives the
                // rank value.
                int LGoldIndex = LGoldRank.IndexOfKey(LCountyID);
                int LGoldRankValue = LGoldRank[LGoldIndex].Rank;

                int LMedalIndex = LMadelRank.IndexOfKey(LCountyID);
                int LMedalRankValue = LMadelRank[LMedalIndex].Rank;

                int LScoreIndex = LScoreRank.IndexOfKey(LCountyID);
                int LScoreRankValue = LScoreRank[LScoreIndex].Rank;

                float LSqlGold = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.Gold.FieldName], 0F);
                float LSqlSilver = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.Silver.FieldName], 0F);
                float LSqlBronze = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.Bronze.FieldName], 0F);
                float LSqlScore = ConvertTool.TryToSingle(LDataTable.Rows[i][GameStatIntf.CountyBeforeRK.Score.FieldName], 0F);

                // The layout choice mirrors CountyRK_Calc: GameID leads both arrays only outside
                // BusinessType2.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyBeforeRK,
                        new string[] { GameStatIntf.CountyBeforeRK.GoldRank.FieldName,
                        GameStatIntf.CountyBeforeRK.GoldOrder.FieldName,
                        GameStatIntf.CountyBeforeRK.MedalRank.FieldName,
                        GameStatIntf.CountyBeforeRK.MedalOrder.FieldName,
                        GameStatIntf.CountyBeforeRK.ScoreRank.FieldName,
                        GameStatIntf.CountyBeforeRK.ScoreOrder.FieldName,
                        GameStatIntf.CountyBeforeRK.CountyID.FieldName,
                        GameStatIntf.CountyBeforeRK.Gold.FieldName,
                        GameStatIntf.CountyBeforeRK.Silver.FieldName,
                        GameStatIntf.CountyBeforeRK.Bronze.FieldName,
                        GameStatIntf.CountyBeforeRK.Score.FieldName }, new object[] { LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LCountyID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, false);
                }
                else
                {
                    CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameStatIntf.CountyBeforeRK,
                        new string[] { GameStatIntf.CountyBeforeRK.GameID.FieldName,
                        GameStatIntf.CountyBeforeRK.GoldRank.FieldName,
                        GameStatIntf.CountyBeforeRK.GoldOrder.FieldName,
                        GameStatIntf.CountyBeforeRK.MedalRank.FieldName,
                        GameStatIntf.CountyBeforeRK.MedalOrder.FieldName,
                        GameStatIntf.CountyBeforeRK.ScoreRank.FieldName,
                        GameStatIntf.CountyBeforeRK.ScoreOrder.FieldName,
                        GameStatIntf.CountyBeforeRK.CountyID.FieldName,
                        GameStatIntf.CountyBeforeRK.Gold.FieldName,
                        GameStatIntf.CountyBeforeRK.Silver.FieldName,
                        GameStatIntf.CountyBeforeRK.Bronze.FieldName,
                        GameStatIntf.CountyBeforeRK.Score.FieldName }, new object[] { LGameID,
                         LGoldRankValue, LGoldIndex + 1,
                         LMedalRankValue, LMedalIndex + 1,
                         LScoreRankValue, LScoreIndex + 1,
                         LCountyID,
                         LSqlGold, LSqlSilver,LSqlBronze,LSqlScore }, false);
                }
            }

            return null;
        }

        /// <summary>
        /// Handler that clears the county Before ranking after the game-switch check. It deletes
        /// through DatabaseUtils.DeleteRecord with no condition under BusinessType2, or by the
        /// GameID in InputParams[0] otherwise.
        /// </summary>
        private static object CountyBeforeRK_Clear(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int LGameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.CountyBeforeRK.GetCommandText_ByStat());
            }
            else
            {
                LGameID = Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, LGameID);
                DatabaseUtils.GetData((WDOleDbConnection)Sender,
                    GameStatIntf.CountyBeforeRK.GetCommandText_ByStat(LGameID));
            }

            // The delete scope matches CountyBeforeRK_Calc, so a clear removes the rows that calc
            // writes for the same game.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                DatabaseUtils.DeleteRecord((WDOleDbConnection)Sender, GameStatIntf.CountyBeforeRK.TableName, null, null, false);
            }
            else
            {
                DatabaseUtils.DeleteRecord((WDOleDbConnection)Sender, GameStatIntf.CountyBeforeRK.TableName,
                   new string[] { GameStatIntf.CountyBeforeRK.GameID.FieldName }, new object[] { LGameID }, false);
            }

            return null;
        }

        /// <summary>
        /// 注册实现方法
        /// </summary>
        public static void Register()
        {
            // Calc handlers are registered first, each under a string equal to its method name.
            // Each method group converts to the delegate type RegisterMethod takes, so every
            // handler keeps the shape (object, string, string, string, object[]) returning object.
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationBeforeRK_Calc", DelegationBeforeRK_Calc);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationGameRK_Calc", DelegationGameRK_Calc);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationRK_Calc", DelegationRK_Calc);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationDayRK_CalcByScheduleID", DelegationDayRK_CalcByScheduleID);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationDayRK_CalcByDate", DelegationDayRK_CalcByDate);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationEventRK_CalcByEventID", DelegationEventRK_CalcByEventID);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationEventRK_CalcByEventItemID", DelegationEventRK_CalcByEventItemID);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyBeforeRK_Calc", CountyBeforeRK_Calc);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyGameRK_Calc", CountyGameRK_Calc);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyRK_Calc", CountyRK_Calc);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyEventRK_CalcByEventID", CountyEventRK_CalcByEventID);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyEventRK_CalcByEventItemID", CountyEventRK_CalcByEventItemID);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyDayRK_CalcByScheduleID", CountyDayRK_CalcByScheduleID);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyDayRK_CalcByDate", CountyDayRK_CalcByDate);

            // Clear handlers follow, one for each calc family. DoCountyDayRK_CalcByScheduleID and
            // DoDelegationDayRK_Calc are not registered; they are reached only through the date
            // and schedule handlers.
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationBeforeRK_Clear", DelegationBeforeRK_Clear);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationGameRK_Clear", DelegationGameRK_Clear);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationRK_Clear", DelegationRK_Clear);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationDayRK_ClearByScheduleID", DelegationDayRK_ClearByScheduleID);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationEventRK_ClearByEventID", DelegationEventRK_ClearByEventID);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyBeforeRK_Clear", CountyBeforeRK_Clear);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyGameRK_Clear", CountyGameRK_Clear);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyRK_Clear", CountyRK_Clear);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyEventRK_ClearByEventID", CountyEventRK_ClearByEventID);
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyDayRK_ClearByScheduleID", CountyDayRK_ClearByScheduleID);
        }

        /// <summary>
        /// Builds the score sort key: the score as text with four decimals, left-padded with '0' to
        /// 20 characters. A null argument counts as 0. While the text fits in 20 characters, the
        /// fixed width keeps the text order of two non-negative keys the same as their numeric
        /// order.
        /// </summary>
        private static object GetScoreSortResult(object AScore)
        {
            float LScore = 0;
            if (!object.ReferenceEquals(AScore, null))
            {
                LScore = ConvertTool.TryToSingle(AScore, 0F);
            }
            // Example: 12.5 becomes "12.5000" and gets 13 zeros, giving "000000000000012.5000"; 9
            // gives "000000000000009.0000", which is lower as text. Rounding to four decimals
            // makes values that differ only beyond the fourth decimal produce equal keys.
            return LScore.ToString("0.0000").PadLeft(20, '0');
        }

        /// <summary>
        /// Builds the medal total key. Gold, silver and bronze are each taken as 0 when null,
        /// summed, and formatted like the score key. Only the total matters, so the mix of medals
        /// has no effect on this ranking.
        /// </summary>
        private static string GetMedalSortResult(object AGold, object ASilver, object ABronze)
        {
            float LGold = 0;
            float LSilver = 0;
            float LBronze = 0;
            if (!object.ReferenceEquals(AGold, null))
            {
                LGold = ConvertTool.TryToSingle(AGold, 0F);
            }
            if (!object.ReferenceEquals(ASilver, null))
            {
                LSilver = ConvertTool.TryToSingle(ASilver, 0F);
            }
            if (!object.ReferenceEquals(ABronze, null))
            {
                LBronze = ConvertTool.TryToSingle(ABronze, 0F);
            }
            // Example: 3, 1 and 2 sum to 6, giving "000000000000006.0000".
            return (LGold + LSilver + LBronze).ToString("0.0000").PadLeft(20, '0');
        }

        /// <summary>
        /// Builds the gold-first key. Each count is formatted to four decimals and padded to 20
        /// characters, and the three parts are joined gold, silver, bronze into 60 characters.
        /// Comparing two such keys as text settles on gold first, then silver, then bronze.
        /// </summary>
        private static string GetGoldSortResult(object AGold, object ASilver, object ABronze)
        {
            float LGold = 0;
            float LSilver = 0;
            float LBronze = 0;
            if (!object.ReferenceEquals(AGold, null))
            {
                LGold = ConvertTool.TryToSingle(AGold, 0F);
            }
            if (!object.ReferenceEquals(ASilver, null))
            {
                LSilver = ConvertTool.TryToSingle(ASilver, 0F);
            }
            if (!object.ReferenceEquals(ABronze, null))
            {
                LBronze = ConvertTool.TryToSingle(ABronze, 0F);
            }
            // Padding every part to the same width keeps the parts aligned, so the first
            // difference between two keys falls inside the highest-priority part that differs.
            string l_Gold = LGold.ToString("0.0000").PadLeft(20, '0');
            string l_Silver = LSilver.ToString("0.0000").PadLeft(20, '0');
            string l_Bronze = LBronze.ToString("0.0000").PadLeft(20, '0');

            // Example: gold 1 with silver 0 and bronze 0 gives a key starting
            // "000000000000001.0000", while gold 0 with silver 5 starts "000000000000000.0000".
            // The first key is larger at the 15th character, so one gold outranks five silvers.
            return l_Gold + l_Silver + l_Bronze;
        }
    }
}
