/*
 * Server-side handlers for ranking rows and record-breaking rows. Register binds each handler to
 * the name that callers execute. Every write first resolves the game of the row's event item and
 * runs that game's switch check. Insert, update and delete then go through CommonImpl with the
 * field names from RankingFields or BreakingFields, and the optional trailing member table is
 * rewritten through SaveMembers. CalcRanking fills in medals and points for all rankings of one
 * event item, handling tied ranks. Ranking_InduceFromScheduleItemID rebuilds those rankings from a
 * schedule item's competitors and recalculates them inside one transaction.
 */
using System;
using System.Data;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Schedule.Database;

namespace Province.CYSAVEX.GameResult.Database
{
    /// <summary>
    /// 赛事成绩(名次、破纪录)模块功能数据访问实现. Register binds the server-side names that
    /// RankingIntf and BreakingIntf execute.
    /// </summary>
    public static class GameResultImpl
    {
        //**************************** 名次(GameResult.Ranking) ****************************
        /// <summary>
        /// Value names in the order RankingIntf.Insert sends them (after the key, for Update);
        /// the members come last and are written to T_RankingMember.
        /// </summary>
        private static string[] RankingFields()
        {
            // The positions here fix the parameter layout: EventItemID is third, so Insert reads
            // it at InputParams[2], and Update reads it at [3] because the key comes first.
            // Reordering these names moves those indexes.
            return new string[] {
                GameResultIntf.Ranking.DelegationID.FieldName,
                GameResultIntf.Ranking.Name.FieldName,
                GameResultIntf.Ranking.EventItemID.FieldName,
                GameResultIntf.Ranking.Date.FieldName,
                GameResultIntf.Ranking.Result.FieldName,
                GameResultIntf.Ranking.Remark.FieldName,
                GameResultIntf.Ranking.Order.FieldName,
                GameResultIntf.Ranking.Rank.FieldName };
        }

        /// <summary>
        /// Every write handler calls this before changing any row, so the switch check for the
        /// event item's game comes first.
        /// </summary>
        private static void CheckSwitch(WDOleDbConnection Connection, int AEventItemID)
        {
            int gameid = GameManageIntf.EventItem.GetGameIDByID(Connection, AEventItemID, true);
            GameConfigGlobal.Check_Game_Switch(Connection, gameid);
        }

        /// <summary>
        /// Copies ACount items starting at AStart. For example, Update copies InputParams[1] to [8]
        /// for the eight ranking fields. An input shorter than AStart + ACount throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static object[] CopyValues(object[] InputParams, int AStart, int ACount)
        {
            object[] Values = new object[ACount];
            for (int i = 0; i < ACount; i++)
                Values[i] = InputParams[AStart + i];
            return Values;
        }

        /// <summary>
        /// Writes the members of one ranking or breaking row: AMembers is a DataTable with an
        /// athlete id column (F_AthleteID); the row order is the member order. Any earlier
        /// members of the row are removed first.
        /// </summary>
        private static void SaveMembers(WDOleDbConnection Connection, TableIntf AMemberIntf, string AOwnerField,
            string AOrderField, string AAthleteField, int AOwnerID, object AMembers)
        {
            // The delete runs before the type check. If AMembers is not a DataTable, or lacks the
            // athlete column, the owner ends up with no members at all.
            DatabaseUtils.DeleteRecord(Connection, AMemberIntf.TableName, new string[] { AOwnerField }, new object[] { AOwnerID }, true);
            DataTable Members = AMembers as DataTable;
            if (Members == null || !Members.Columns.Contains(AAthleteField))
                return;
            for (int i = 0; i < Members.Rows.Count; i++)
            {
                // Order is numbered from 1 by row position, so a three-row table is stored with
                // orders 1, 2 and 3.
                DatabaseUtils.InsertRecord(Connection, AMemberIntf.TableName, AMemberIntf.ID.FieldName,
                    new string[] { AOwnerField, AOrderField, AAthleteField },
                    new object[] { AOwnerID, i + 1, Members.Rows[i][AAthleteField] }, true);
            }
        }

        private static object Ranking_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            // InputParams[2] is the EventItemID.
            CheckSwitch(Connection, Convert.ToInt32(InputParams[2].ToString()));
            string[] InputParamNames = RankingFields();
            // InputParams[0] to [7] carry the eight ranking values. An optional ninth item, [8],
            // holds the member table.
            object ID = CommonImpl.Insert(Connection, UserCode, Password, AuthorityCode, GameResultIntf.Ranking,
                InputParamNames, CopyValues(InputParams, 0, InputParamNames.Length), true);
            // Without the trailing member table, no member rows are written for the new ranking.
            if (InputParams.Length > InputParamNames.Length)
                SaveMembers(Connection, GameResultIntf.RankingMember, GameResultIntf.RankingMember.RankingID.FieldName,
                    GameResultIntf.RankingMember.Order.FieldName, GameResultIntf.RankingMember.AthleteID.FieldName,
                    Convert.ToInt32(ID.ToString()), InputParams[InputParamNames.Length]);
            return ID;
        }

        private static object Ranking_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            // The layout is: key at [0], the eight values at [1] to [8], and the optional member
            // table at [9].
            object PrimaryParam = InputParams[0];
            CheckSwitch(Connection, Convert.ToInt32(InputParams[3].ToString()));
            string[] InputParamNames = RankingFields();
            object Result = CommonImpl.Update(Connection, UserCode, Password, AuthorityCode, GameResultIntf.Ranking,
                InputParamNames, CopyValues(InputParams, 1, InputParamNames.Length), PrimaryParam, true);
            // When the member table is left out, the ranking's existing members are kept
            // unchanged. Passing it, even with no rows, replaces all of them.
            if (InputParams.Length > InputParamNames.Length + 1)
                SaveMembers(Connection, GameResultIntf.RankingMember, GameResultIntf.RankingMember.RankingID.FieldName,
                    GameResultIntf.RankingMember.Order.FieldName, GameResultIntf.RankingMember.AthleteID.FieldName,
                    Convert.ToInt32(PrimaryParam.ToString()), InputParams[InputParamNames.Length + 1]);
            return Result;
        }

        private static object Ranking_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            object PrimaryParam = InputParams[0];
            // The row is read before anything is deleted, because its EventItemID is needed for
            // the switch check.
            RankingInfo Info = new RankingInfo(Connection, Convert.ToInt32(PrimaryParam.ToString()));
            CheckSwitch(Connection, Info.EventItemID);
            // Member rows for this ranking are removed before the ranking row itself.
            DatabaseUtils.DeleteRecord(Connection, GameResultIntf.RankingMember.TableName,
                new string[] { GameResultIntf.RankingMember.RankingID.FieldName }, new object[] { PrimaryParam }, true);
            return CommonImpl.Delete(Connection, UserCode, Password, AuthorityCode, GameResultIntf.Ranking, PrimaryParam, true);
        }

        /// <summary>
        /// 取名次的配分参数(按名次记录ID)
        /// </summary>
        public static RankingScoreParam GetRankScoreParamsByRankingID(WDOleDbConnection Connection, int ARankingID)
        {
            // Looks up the ranking's event item and rank, then reads the configured medals and
            // points for that pair.
            RankingInfo Info = new RankingInfo(Connection, ARankingID);
            return new RankingScoreParam(Connection, Info.EventItemID, Info.Rank);
        }

        /// <summary>
        /// Sets the medals and points of every ranking row of one event item from the rank
        /// configuration. Rows that share a rank get, by the game's setting 100302, either the
        /// average of the configured values of the places they take together (平均) or each the
        /// value configured for that rank (按配置).
        /// </summary>
        private static void CalcRanking(WDOleDbConnection Connection, int AEventItemID)
        {
            // The same-rank mode is a per-game setting, so it is read through the event item's
            // game.
            int gameid = GameManageIntf.EventItem.GetGameIDByID(Connection, AEventItemID, true);
            int SameRankMode = GameConfigGlobal.Get_Switch_GameGather_Input_SameRanking_Value(Connection, gameid);
            // Rows come back sorted by Rank, so tied rows sit next to each other and the grouping
            // loop below can find them by scanning forward.
            DataTable ADataTable = Connection.GetData(GameResultIntf.Ranking.TableName,
                new string[] { GameResultIntf.Ranking.ID.FieldName, GameResultIntf.Ranking.Rank.FieldName },
                new string[] { GameResultIntf.Ranking.EventItemID.FieldName }, new object[] { AEventItemID },
                GameResultIntf.Ranking.Rank.FieldName);
            int Index = 0;
            while (Index < ADataTable.Rows.Count)
            {
                // The rank is read through ToString, so every ranking row of the item needs a
                // numeric rank; an empty value fails to convert.
                int Rank = Convert.ToInt32(ADataTable.Rows[Index][GameResultIntf.Ranking.Rank.FieldName].ToString());
                // 并列名次的记录数
                int Count = 1;
                // Extends the group while the following rows have the same rank. For ranks 1, 2,
                // 2, 4, the group starting at index 1 has Rank 2 and Count 2.
                while (Index + Count < ADataTable.Rows.Count
                    && Convert.ToInt32(ADataTable.Rows[Index + Count][GameResultIntf.Ranking.Rank.FieldName].ToString()) == Rank)
                    Count++;
                float Gold = 0, Silver = 0, Bronze = 0, Score = 0;
                // In average mode, the tie of two at rank 2 sums the configured values for ranks 2
                // and 3 and halves them, so both rows get the mean of the places they share. Count
                // is at least 1, so the division is never by zero.
                if (SameRankMode == GameConfigGlobal.Switch_GameGather_Input_SameRanking_Average)
                {
                    for (int i = 0; i < Count; i++)
                    {
                        RankingScoreParam Param = new RankingScoreParam(Connection, AEventItemID, Rank + i);
                        Gold += Param.Gold;
                        Silver += Param.Silver;
                        Bronze += Param.Bronze;
                        Score += Param.Score;
                    }
                    Gold /= Count;
                    Silver /= Count;
                    Bronze /= Count;
                    Score /= Count;
                }
                else
                {
                    // In the other mode, every tied row gets the value configured for the shared
                    // rank itself; in the example, both rows get rank 2's values.
                    RankingScoreParam Param = new RankingScoreParam(Connection, AEventItemID, Rank);
                    Gold = Param.Gold;
                    Silver = Param.Silver;
                    Bronze = Param.Bronze;
                    Score = Param.Score;
                }
                for (int i = 0; i < Count; i++)
                {
                    DatabaseUtils.UpdateRecord(Connection, GameResultIntf.Ranking.TableName,
                        new string[] { GameResultIntf.Ranking.Gold.FieldName, GameResultIntf.Ranking.Silver.FieldName,
                            GameResultIntf.Ranking.Bronze.FieldName, GameResultIntf.Ranking.Score.FieldName },
                        new object[] { Gold, Silver, Bronze, Score },
                        new string[] { GameResultIntf.Ranking.ID.FieldName },
                        new object[] { ADataTable.Rows[Index + i][GameResultIntf.Ranking.ID.FieldName] }, true);
                }
                // Skips past the whole group. In the example, Index moves from 1 to 3, the row
                // with rank 4.
                Index += Count;
            }
        }

        private static object Ranking_CalcByEventItemID(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            // Checks write authority itself, because this path does not go through CommonImpl.
            ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
            int EventItemID = Convert.ToInt32(InputParams[0].ToString());
            CheckSwitch(Connection, EventItemID);
            // All rows of the event item are updated together: any failure rolls back every update
            // and rethrows.
            Connection.BeginTransaction();
            try
            {
                CalcRanking(Connection, EventItemID);
                Connection.CommitTransaction();
            }
            catch
            {
                Connection.RollbackTransaction();
                throw;
            }
            return null;
        }

        /// <summary>
        /// Replaces the rankings of the schedule item's event item with the competitors of the
        /// schedule item placed 1 to AMaxRanking (with their members), then sets their medals and
        /// points.
        /// </summary>
        private static object Ranking_InduceFromScheduleItemID(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
            // InputParams[0] is the schedule item ID and [1] is the highest rank to copy.
            int ScheduleItemID = Convert.ToInt32(InputParams[0].ToString());
            int MaxRanking = Convert.ToInt32(InputParams[1].ToString());
            ScheduleItemInfo ItemInfo = new ScheduleItemInfo(Connection, ScheduleItemID);
            CheckSwitch(Connection, ItemInfo.EventItemID);

            // Competitors are read before the transaction starts, ordered by RankOrder.
            DataTable Competitors = Connection.GetData(GameGatherIntf.Competitor.TableName,
                new string[] { GameGatherIntf.Competitor.ID.FieldName, GameGatherIntf.Competitor.DelegationID.FieldName,
                    GameGatherIntf.Competitor.Name.FieldName, GameGatherIntf.Competitor.Result.FieldName,
                    GameGatherIntf.Competitor.Rank.FieldName, GameGatherIntf.Competitor.RankOrder.FieldName },
                new string[] { GameGatherIntf.Competitor.ScheduleItemID.FieldName }, new object[] { ScheduleItemID },
                GameGatherIntf.Competitor.RankOrder.FieldName);

            Connection.BeginTransaction();
            try
            {
                // 清除原有名次
                DataTable OldRankings = Connection.GetData(GameResultIntf.Ranking.TableName,
                    new string[] { GameResultIntf.Ranking.ID.FieldName },
                    new string[] { GameResultIntf.Ranking.EventItemID.FieldName }, new object[] { ItemInfo.EventItemID },
                    GameResultIntf.Ranking.ID.FieldName);
                for (int i = 0; i < OldRankings.Rows.Count; i++)
                {
                    object OldID = OldRankings.Rows[i][GameResultIntf.Ranking.ID.FieldName];
                    DatabaseUtils.DeleteRecord(Connection, GameResultIntf.RankingMember.TableName,
                        new string[] { GameResultIntf.RankingMember.RankingID.FieldName }, new object[] { OldID }, true);
                    DatabaseUtils.DeleteRecord(Connection, GameResultIntf.Ranking.TableName,
                        new string[] { GameResultIntf.Ranking.ID.FieldName }, new object[] { OldID }, true);
                }

                for (int i = 0; i < Competitors.Rows.Count; i++)
                {
                    DataRow Row = Competitors.Rows[i];
                    int Rank = 0;
                    if (!(Row[GameGatherIntf.Competitor.Rank.FieldName] is DBNull))
                        Rank = Convert.ToInt32(Row[GameGatherIntf.Competitor.Rank.FieldName].ToString());
                    // A missing rank counts as 0. Only ranks 1 to MaxRanking are copied, so with
                    // MaxRanking 8 a competitor ranked 9 is skipped.
                    if (Rank <= 0 || Rank > MaxRanking)
                        continue;
                    object Order = Row[GameGatherIntf.Competitor.RankOrder.FieldName];
                    // When RankOrder is empty, the rank is used as the display order.
                    if (Order is DBNull) Order = Rank;
                    // The values follow RankingFields order: delegation, name, event item, the
                    // schedule item's start time as the date, result, an empty remark, order and
                    // rank.
                    int RankingID = DatabaseUtils.InsertRecord(Connection, GameResultIntf.Ranking.TableName, GameResultIntf.Ranking.ID.FieldName,
                        RankingFields(),
                        new object[] { Row[GameGatherIntf.Competitor.DelegationID.FieldName], Row[GameGatherIntf.Competitor.Name.FieldName],
                            ItemInfo.EventItemID, ItemInfo.StartTime, Row[GameGatherIntf.Competitor.Result.FieldName], "", Order, Rank }, true);

                    // Members are copied in the competitor's member order and renumbered from 1.
                    DataTable Members = Connection.GetData(GameGatherIntf.CompetitorMember.TableName,
                        new string[] { GameGatherIntf.CompetitorMember.AthleteID.FieldName },
                        new string[] { GameGatherIntf.CompetitorMember.CompetitorID.FieldName },
                        new object[] { Row[GameGatherIntf.Competitor.ID.FieldName] },
                        GameGatherIntf.CompetitorMember.Order.FieldName);
                    for (int j = 0; j < Members.Rows.Count; j++)
                    {
                        DatabaseUtils.InsertRecord(Connection, GameResultIntf.RankingMember.TableName, GameResultIntf.RankingMember.ID.FieldName,
                            new string[] { GameResultIntf.RankingMember.RankingID.FieldName, GameResultIntf.RankingMember.Order.FieldName,
                                GameResultIntf.RankingMember.AthleteID.FieldName },
                            new object[] { RankingID, j + 1, Members.Rows[j][GameGatherIntf.CompetitorMember.AthleteID.FieldName] }, true);
                    }
                }
                // Runs inside the same transaction, so the new rows and their medals and points
                // are committed together or not at all.
                CalcRanking(Connection, ItemInfo.EventItemID);
                Connection.CommitTransaction();
            }
            catch
            {
                Connection.RollbackTransaction();
                throw;
            }
            return null;
        }

        //**************************** 破纪录(GameResult.Breaking) ****************************
        /// <summary>
        /// Value names in the order BreakingIntf.Insert sends them (after the key, for Update);
        /// the members come last and are written to T_BreakingMember.
        /// </summary>
        private static string[] BreakingFields()
        {
            // EventItemID comes first here, so Breaking_Insert reads it at InputParams[0] and
            // Breaking_Update at [1]. With 17 values, the optional member table sits at [17] for
            // Insert and at [18] for Update.
            return new string[] {
                GameResultIntf.Breaking.EventItemID.FieldName,
                GameResultIntf.Breaking.DelegationID.FieldName,
                GameResultIntf.Breaking.Name.FieldName,
                GameResultIntf.Breaking.Date.FieldName,
                GameResultIntf.Breaking.Result.FieldName,
                GameResultIntf.Breaking.Order.FieldName,
                GameResultIntf.Breaking.RecordTypeID.FieldName,
                GameResultIntf.Breaking.RecordName.FieldName,
                GameResultIntf.Breaking.Property.FieldName,
                GameResultIntf.Breaking.OldResult.FieldName,
                GameResultIntf.Breaking.Keeper.FieldName,
                GameResultIntf.Breaking.Score.FieldName,
                GameResultIntf.Breaking.Gold.FieldName,
                GameResultIntf.Breaking.Silver.FieldName,
                GameResultIntf.Breaking.Bronze.FieldName,
                GameResultIntf.Breaking.Flag.FieldName,
                GameResultIntf.Breaking.Remark.FieldName };
        }

        private static object Breaking_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            // InputParams[0] is the EventItemID.
            CheckSwitch(Connection, Convert.ToInt32(InputParams[0].ToString()));
            string[] InputParamNames = BreakingFields();
            object ID = CommonImpl.Insert(Connection, UserCode, Password, AuthorityCode, GameResultIntf.Breaking,
                InputParamNames, CopyValues(InputParams, 0, InputParamNames.Length), true);
            // Without the trailing member table, no member rows are written for the new breaking
            // row.
            if (InputParams.Length > InputParamNames.Length)
                SaveMembers(Connection, GameResultIntf.BreakingMember, GameResultIntf.BreakingMember.BreakingID.FieldName,
                    GameResultIntf.BreakingMember.Order.FieldName, GameResultIntf.BreakingMember.AthleteID.FieldName,
                    Convert.ToInt32(ID.ToString()), InputParams[InputParamNames.Length]);
            return ID;
        }

        private static object Breaking_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            object PrimaryParam = InputParams[0];
            CheckSwitch(Connection, Convert.ToInt32(InputParams[1].ToString()));
            string[] InputParamNames = BreakingFields();
            object Result = CommonImpl.Update(Connection, UserCode, Password, AuthorityCode, GameResultIntf.Breaking,
                InputParamNames, CopyValues(InputParams, 1, InputParamNames.Length), PrimaryParam, true);
            // As with rankings, leaving out the member table keeps the existing members, while
            // passing it replaces them.
            if (InputParams.Length > InputParamNames.Length + 1)
                SaveMembers(Connection, GameResultIntf.BreakingMember, GameResultIntf.BreakingMember.BreakingID.FieldName,
                    GameResultIntf.BreakingMember.Order.FieldName, GameResultIntf.BreakingMember.AthleteID.FieldName,
                    Convert.ToInt32(PrimaryParam.ToString()), InputParams[InputParamNames.Length + 1]);
            return Result;
        }

        private static object Breaking_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            object PrimaryParam = InputParams[0];
            // The row is read before deletion, because its EventItemID is needed for the switch
            // check; its members are removed before the row itself.
            BreakingInfo Info = new BreakingInfo(Connection, Convert.ToInt32(PrimaryParam.ToString()));
            CheckSwitch(Connection, Info.EventItemID);
            DatabaseUtils.DeleteRecord(Connection, GameResultIntf.BreakingMember.TableName,
                new string[] { GameResultIntf.BreakingMember.BreakingID.FieldName }, new object[] { PrimaryParam }, true);
            return CommonImpl.Delete(Connection, UserCode, Password, AuthorityCode, GameResultIntf.Breaking, PrimaryParam, true);
        }

        /// <summary>
        /// Sets the medals and points of one record-breaking row from the breaking configuration
        /// of its event item, record type and property.
        /// </summary>
        private static object Breaking_CalcByBreakingID(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            WDOleDbConnection Connection = (WDOleDbConnection)Sender;
            ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
            BreakingInfo Info = new BreakingInfo(Connection, Convert.ToInt32(InputParams[0].ToString()));
            CheckSwitch(Connection, Info.EventItemID);
            // The configuration is chosen by the row's event item, record type and property, and
            // its four values overwrite the row's medals and points in one update.
            BreakingScoreParam Param = new BreakingScoreParam(Connection, Info.EventItemID, Info.RecordTypeID, Info.Property);
            DatabaseUtils.UpdateRecord(Connection, GameResultIntf.Breaking.TableName,
                new string[] { GameResultIntf.Breaking.Gold.FieldName, GameResultIntf.Breaking.Silver.FieldName,
                    GameResultIntf.Breaking.Bronze.FieldName, GameResultIntf.Breaking.Score.FieldName },
                new object[] { Param.Gold, Param.Silver, Param.Bronze, Param.Score },
                new string[] { GameResultIntf.Breaking.ID.FieldName }, new object[] { Info.ID }, true);
            return null;
        }

        /// <summary>
        /// Binds each server-side name that RankingIntf and BreakingIntf execute to its handler.
        /// </summary>
        public static void Register()
        {
            // Callers reach a handler only through the string given here, so it must match the
            // name they execute; renaming the C# method alone changes nothing for them.
            DatabaseServer.WebMethodEvents.RegisterMethod("Ranking_Insert", new WebMethodExecuteEventHandler(Ranking_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Ranking_Update", new WebMethodExecuteEventHandler(Ranking_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Ranking_Delete", new WebMethodExecuteEventHandler(Ranking_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("Ranking_CalcByEventItemID", new WebMethodExecuteEventHandler(Ranking_CalcByEventItemID));
            DatabaseServer.WebMethodEvents.RegisterMethod("Ranking_InduceFromScheduleItemID", new WebMethodExecuteEventHandler(Ranking_InduceFromScheduleItemID));

            DatabaseServer.WebMethodEvents.RegisterMethod("Breaking_Insert", new WebMethodExecuteEventHandler(Breaking_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Breaking_Update", new WebMethodExecuteEventHandler(Breaking_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Breaking_Delete", new WebMethodExecuteEventHandler(Breaking_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("Breaking_CalcByBreakingID", new WebMethodExecuteEventHandler(Breaking_CalcByBreakingID));
        }
    }
}
