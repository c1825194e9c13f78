/*
 * Keeps the competitors of one schedule item in a data-set frame and runs the result pipeline that
 * turns entered results into scores, totals, differences and ranks. Each calculation step reads
 * the loaded table, writes per-competitor values to the database through the Competitor table
 * interface, and needs a FillDataSet reload before the next step reads those values. Schedule,
 * event, round and sport settings come from a chain of lazily cached info properties that all
 * start from the schedule item ID. A four-verb menu with sub-verbs calls virtual Show methods that
 * sport-specific subclasses override. Report helpers load the print tables and create reports from
 * sport templates, and nested frames list entrable athletes, a competitor's members, match groups
 * and import sources.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Enterprise.Tools;
using Synelix.Database;
using Synelix.Report;
using Province.CYSAVEX;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.Schedule.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Gather.Business
{
    /// <summary>
    /// 参赛者
    /// </summary>
    public class CompetitorFrame : BSDataSetFrame, ICompetitorLocal
    {
        /// <summary>
        /// Cached schedule item ID. A value of 0 means not yet known; the ScheduleItemID getter
        /// then fills it from a CompetitorModule owner, and a nonzero value assigned through the
        /// setter pins it.
        /// </summary>
        private int FScheduleItemID;
        /// <summary>
        /// Cached schedule item settings. The getter treats an ID of 0 as not loaded. None of these
        /// info caches is cleared when ScheduleItemID changes, so set the ID before the first info
        /// property is read.
        /// </summary>
        private ScheduleItemInfo FScheduleItemInfo;
        private EventItemInfo FEventItemInfo;
        /// <summary>
        /// Sport settings of the event item: match type, sort direction, result format and
        /// decimals. Every calculation step and the sub-verb visibility rules branch on these.
        /// </summary>
        private SportItemInfo FSportItemInfo;
        private EventSubInfo FEventSubInfo;
        /// <summary>
        /// Sport settings of the current round, reached through EventSubInfo. The score lookup uses
        /// its ID, and the DIFF and rank steps use its sort direction and format for round results
        /// in ladder-style matches.
        /// </summary>
        private SportItemInfo FSportSubInfo;
        /// <summary>
        /// Child frames created on first access by the matching properties, each bound to this
        /// frame's connection at the moment it is created.
        /// </summary>
        private Competitor_Athlete FAthleteList;
        private Competitor_Member FMemberList;
        private Competitor_MatchGroup FMatchGroup;
        /// <summary>
        /// Picks the query that GetCommandText builds. The constructor starts it at Start, and the
        /// ListViewType setter changes it.
        /// </summary>
        private MatchReportType.DataType FListViewType;

        /// <summary>
        /// 创建实例
        /// </summary>
        public CompetitorFrame()
        {
            // The frame works on the Competitor table interface, and its caption and frame name
            // come from that interface's display and table names.
            this.TableIntf = GameGatherIntf.Competitor;
            this.Caption = GameGatherIntf.Competitor.DisplayName;
            this.FrameName = GameGatherIntf.Competitor.TableName;
            // Zero defers the schedule item ID to the first read of ScheduleItemID, which can take
            // it from the owning module.
            FScheduleItemID = 0;
            FListViewType = MatchReportType.DataType.Start;
        }

        /// <summary>
        /// For each loaded row, looks up the score for the entered result and writes it straight to
        /// the database with UpdateScore. The local table is not touched, so the Score column stays
        /// stale until FillDataSet reloads it. ShowCalcScore and ShowCalcData do that reload before
        /// anything reads Score.
        /// </summary>
        private void DoCalcScore()
        {
            // Scores are computed only for Competition, Ladder and DoubleTrackLadder matches; for
            // any other match type this method writes nothing.
            if (SportItemInfo.MatchType != GameMatchType.DataType.Competition &&
                SportItemInfo.MatchType != GameMatchType.DataType.Ladder &&
                SportItemInfo.MatchType != GameMatchType.DataType.DoubleTrackLadder) return;
            // One pass per loaded competitor row; an empty table writes nothing.
            for (int LocalCount = 0; LocalCount < LocalDataSet.Tables[0].Rows.Count; LocalCount++)
            {
                // The score stays 0 unless the lookup finds one, and 0 is later stored as an empty
                // string rather than as "0".
                float SValue = 0;
                if ((SportItemInfo.MatchType == GameMatchType.DataType.Competition) ||
                    (SportItemInfo.MatchType == GameMatchType.DataType.Ladder) ||
                    (SportItemInfo.MatchType == GameMatchType.DataType.DoubleTrackLadder))
                {
                    // The result is read as text from the loaded row, so an empty or DBNull result
                    // is passed to the lookup as an empty string.
                    string SResult = LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.Result.FieldName].ToString();
                    // The score table is keyed by the round's sport item (SportSubInfo.ID), not
                    // the event's, so each round can map results to scores differently.
                    SValue = FoundationIntf.SportScore.GetScoreByResult(Connection, SportSubInfo.ID, SResult);
                }
                string SScore = "";
                if (SValue != 0)
                {
                    // The decimals come from the event sport item. For example, with ResultDec 2 a
                    // score of 9.5 becomes "9.50", and with ResultDec 0 it becomes "10" through
                    // standard rounding of the F format.
                    SScore = SValue.ToString("F" + SportItemInfo.ResultDec);
                }
                // Keyed by the row's ID value; the empty string clears any earlier score for a
                // competitor whose result scored nothing.
                GameGatherIntf.Competitor.UpdateScore(Connection, LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.ID.FieldName], SScore);
            }
        }
        /// <summary>
        /// Adds a competitor's current score to their scores from prior rounds, plus the Return
        /// value in DoubleTrackLadder, and writes the sum as Total to the database. Only
        /// Competition and DoubleTrackLadder get totals; Ladder is not in this check. It reads the
        /// Score column of the loaded table, so it must run after DoCalcScore and a reload, which
        /// is the order ShowCalcData uses.
        /// </summary>
        private void DoCalcTotal()
        {
            if (SportItemInfo.MatchType != GameMatchType.DataType.Competition &&
                SportItemInfo.MatchType != GameMatchType.DataType.DoubleTrackLadder) return;
            for (int LocalCount = 0; LocalCount < LocalDataSet.Tables[0].Rows.Count; LocalCount++)
            {
                // TryToFloat with default 0 turns an empty or unparsable score into 0, so missing
                // scores add nothing rather than failing.
                float SValue = ConvertTool.TryToFloat(LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.Score.FieldName].ToString(), 0);
                // One query per competitor returns the score rows of the same competitor in
                // earlier rounds. The ID is parsed with Convert.ToInt32, so a non-numeric ID
                // throws.
                System.Data.DataTable LocalTable = Connection.GetData(
                    GameGatherIntf.Competitor.GetCommandText_BySumScore_ByPriorRound(Convert.ToInt32(LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.ID.FieldName].ToString())));
                for (int LocalCount1 = 0; LocalCount1 < LocalTable.Rows.Count; LocalCount1++)
                {
                    float PriorScore = ConvertTool.TryToFloat(LocalTable.Rows[LocalCount1][GameGatherIntf.Competitor.Score.FieldName].ToString(), 0);
                    // For example, a current score of 8.5 with prior rounds of 7.0 and 9.0 gives
                    // 24.5.
                    SValue += PriorScore;
                }
                if (SportItemInfo.MatchType == GameMatchType.DataType.DoubleTrackLadder)
                {
                    // Only double-track ladders add the Return column. With the numbers above and
                    // Return 1.5, the total becomes 26.0.
                    float ReturnScore = ConvertTool.TryToFloat(LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.Return.FieldName].ToString(), 0);
                    SValue += ReturnScore;
                }
                string SScore = "";
                // A total of exactly 0 is written as an empty string. Otherwise it uses the event
                // decimals, so 26 with ResultDec 1 is stored as "26.0".
                if (SValue != 0)
                {
                    SScore = SValue.ToString("F" + SportItemInfo.ResultDec);
                }
                GameGatherIntf.Competitor.UpdateTotal(Connection, LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.ID.FieldName], SScore);
            }
        }
        /// <summary>
        /// Computes differences of Result, Score and Total twice: once across all competitors of
        /// the schedule item and once within each match group. It then writes all six values per
        /// competitor with Competitor.DIFF. It reads Result, Score and Total from the loaded table,
        /// so it belongs after the score and total steps and their reloads.
        /// </summary>
        private void DoCalcDIFF()
        {
            int ResultDec;
            // Time results always use 2 decimals, whatever ResultDec says. Value results use the
            // event sport item's ResultDec.
            if (SportItemInfo.ResultFormat == GameResultFormat.DataType.Time)
                ResultDec = 2;
            else
                ResultDec = SportItemInfo.ResultDec;
            SortMode CompetitionSortMode;
            // An ascending sport item, where smaller is better, maps to SortMode.ASC; any other
            // setting falls through to DESC.
            if (SportItemInfo.Sort == DataSortMode.DataType.Ascending)
                CompetitionSortMode = SortMode.ASC;
            else
                CompetitionSortMode = SortMode.DESC;
            ResultFormat CompetitionResultFormat;
            if (SportItemInfo.ResultFormat == GameResultFormat.DataType.Time)
                CompetitionResultFormat = ResultFormat.Time;
            else
                CompetitionResultFormat = ResultFormat.Value;
            int LadderResultDec;
            SortMode LadderSortMode;
            ResultFormat LadderResultFormat;
            // In the three ladder-style match types, the Result column holds a round result, so
            // its decimals, sort direction and format come from the round's sport item. Other
            // match types reuse the event settings for results too.
            if (SportItemInfo.MatchType == GameMatchType.DataType.Competition ||
                SportItemInfo.MatchType == GameMatchType.DataType.Ladder ||
                SportItemInfo.MatchType == GameMatchType.DataType.DoubleTrackLadder)
            {
                if (SportSubInfo.ResultFormat == GameResultFormat.DataType.Time)
                    LadderResultDec = 2;
                else
                    LadderResultDec = SportSubInfo.ResultDec;
                if (SportSubInfo.Sort == DataSortMode.DataType.Ascending)
                    LadderSortMode = SortMode.ASC;
                else
                    LadderSortMode = SortMode.DESC;
                if (SportSubInfo.ResultFormat == GameResultFormat.DataType.Time)
                    LadderResultFormat = ResultFormat.Time;
                else
                    LadderResultFormat = ResultFormat.Value;
            }
            else
            {
                // In non-ladder match types, results are compared with exactly the same settings
                // as scores and totals.
                LadderResultDec = ResultDec;
                LadderSortMode = CompetitionSortMode;
                LadderResultFormat = CompetitionResultFormat;
            }
            // Three separate tools, because each column is compared with its own settings. Result
            // uses the round settings from above, while Score and Total use the event settings.
            CalcDIFFTool CompetitorResultDIFF = new CalcDIFFTool();
            CalcDIFFTool CompetitorScoreDIFF = new CalcDIFFTool();
            CalcDIFFTool CompetitorTotalDIFF = new CalcDIFFTool();
            // Every loaded row is added keyed by its ID, including rows with empty values; empty
            // ones are blanked after the calculation.
            for (int LocalIndex = 0; LocalIndex < LocalDataSet.Tables[0].Rows.Count; LocalIndex++)
            {
                CompetitorResultDIFF.Add(LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.ID.FieldName],
                    LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.Result.FieldName]);
                CompetitorScoreDIFF.Add(LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.ID.FieldName],
                    LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.Score.FieldName]);
                CompetitorTotalDIFF.Add(LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.ID.FieldName],
                    LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.Total.FieldName]);
            }
            CompetitorResultDIFF.CalcDIFF(LadderResultDec, true, LadderSortMode, LadderResultFormat);
            CompetitorScoreDIFF.CalcDIFF(ResultDec, true, CompetitionSortMode, CompetitionResultFormat);
            CompetitorTotalDIFF.CalcDIFF(ResultDec, true, CompetitionSortMode, CompetitionResultFormat);

            // Lists the match groups that exist for this schedule item. Each one gets its own set
            // of three tools, so group differences are measured only against members of the same
            // group.
            System.Data.DataTable LocalGroupTable = Connection.GetData(GameGatherIntf.Competitor.GetCommandText_ByGroup(ScheduleItemID));
            CalcDIFFTool GroupResultDIFF = new CalcDIFFTool();
            CalcDIFFTool GroupScoreDIFF = new CalcDIFFTool();
            CalcDIFFTool GroupTotalDIFF = new CalcDIFFTool();
            CalcDIFFTool[] LocalResultDIFFList = new CalcDIFFTool[LocalGroupTable.Rows.Count];
            CalcDIFFTool[] LocalScoreDIFFList = new CalcDIFFTool[LocalGroupTable.Rows.Count];
            CalcDIFFTool[] LocalTotalDIFFList = new CalcDIFFTool[LocalGroupTable.Rows.Count];
            for (int LocalIndex2 = 0; LocalIndex2 < LocalGroupTable.Rows.Count; LocalIndex2++)
            {
                // The group number is parsed with Convert.ToInt32, so a group value that is not an
                // integer throws a FormatException. The same parse is applied to each competitor
                // row's Group below.
                int SGroup = Convert.ToInt32(LocalGroupTable.Rows[LocalIndex2][GameGatherIntf.Competitor.Group.FieldName].ToString());
                LocalResultDIFFList[LocalIndex2] = new CalcDIFFTool();
                LocalScoreDIFFList[LocalIndex2] = new CalcDIFFTool();
                LocalTotalDIFFList[LocalIndex2] = new CalcDIFFTool();
                // Rows are matched to the group by scanning the whole loaded table for each group,
                // so the work grows with groups times competitors.
                for (int x = 0; x < LocalDataSet.Tables[0].Rows.Count; x++)
                {
                    if (Convert.ToInt32(LocalDataSet.Tables[0].Rows[x][GameGatherIntf.Competitor.Group.FieldName].ToString()) == SGroup)
                    {
                        LocalResultDIFFList[LocalIndex2].Add(LocalDataSet.Tables[0].Rows[x][GameGatherIntf.Competitor.ID.FieldName],
                            LocalDataSet.Tables[0].Rows[x][GameGatherIntf.Competitor.Result.FieldName]);
                        LocalScoreDIFFList[LocalIndex2].Add(LocalDataSet.Tables[0].Rows[x][GameGatherIntf.Competitor.ID.FieldName],
                            LocalDataSet.Tables[0].Rows[x][GameGatherIntf.Competitor.Score.FieldName]);
                        LocalTotalDIFFList[LocalIndex2].Add(LocalDataSet.Tables[0].Rows[x][GameGatherIntf.Competitor.ID.FieldName],
                            LocalDataSet.Tables[0].Rows[x][GameGatherIntf.Competitor.Total.FieldName]);
                    }
                }
                // Each group is calculated with the same settings as the overall tools, but only
                // over its own members.
                LocalResultDIFFList[LocalIndex2].CalcDIFF(LadderResultDec, true, LadderSortMode, LadderResultFormat);
                LocalScoreDIFFList[LocalIndex2].CalcDIFF(ResultDec, true, CompetitionSortMode, CompetitionResultFormat);
                LocalTotalDIFFList[LocalIndex2].CalcDIFF(ResultDec, true, CompetitionSortMode, CompetitionResultFormat);
                // After a group's calculation, its items are cloned into combined tools. That way
                // one ItemOfKey lookup by competitor ID finds the group-level difference no matter
                // which group the competitor is in.
                for (int x = 0; x < LocalResultDIFFList[LocalIndex2].Count; x++)
                {
                    GroupResultDIFF.Add(LocalResultDIFFList[LocalIndex2][x].Clone());
                    GroupScoreDIFF.Add(LocalScoreDIFFList[LocalIndex2][x].Clone());
                    GroupTotalDIFF.Add(LocalTotalDIFFList[LocalIndex2][x].Clone());
                }
            }
            for (int LocalIndex = 0; LocalIndex < LocalDataSet.Tables[0].Rows.Count; LocalIndex++)
            {
                object SKeyValue = LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.ID.FieldName];
                // Each competitor's six differences are fetched by ID from the overall and the
                // combined group tools, and converted to text.
                string SPeopleResultDIFF = CompetitorResultDIFF.ItemOfKey(SKeyValue).DIFF.ToString();
                string SPeopleScoreDIFF = CompetitorScoreDIFF.ItemOfKey(SKeyValue).DIFF.ToString();
                string SPeopleTotalDIFF = CompetitorTotalDIFF.ItemOfKey(SKeyValue).DIFF.ToString();
                string SGroupResultDIFF = GroupResultDIFF.ItemOfKey(SKeyValue).DIFF.ToString();
                string SGroupScoreDIFF = GroupScoreDIFF.ItemOfKey(SKeyValue).DIFF.ToString();
                string SGroupTotalDIFF = GroupTotalDIFF.ItemOfKey(SKeyValue).DIFF.ToString();
                // A blank or whitespace result clears only the overall result difference; the
                // group result difference is kept.
                if (LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.Result.FieldName].ToString().Trim().Length == 0)
                    SPeopleResultDIFF = "";
                // A score that is empty, unparsable or zero clears both the overall and the group
                // score difference. The same rule is then applied to Total.
                if (ConvertTool.TryToFloat(
                    LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.Score.FieldName].ToString(), 0) == 0)
                {
                    SPeopleScoreDIFF = "";
                    SGroupScoreDIFF = "";
                }
                if (ConvertTool.TryToFloat(
                    LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.Total.FieldName].ToString(), 0) == 0)
                {
                    SPeopleTotalDIFF = "";
                    SGroupTotalDIFF = "";
                }
                // Writes the six values to the database only; the local table is refreshed by the
                // caller's FillDataSet.
                GameGatherIntf.Competitor.DIFF(Connection, SKeyValue,
                    SPeopleResultDIFF, SPeopleScoreDIFF, SPeopleTotalDIFF, SGroupResultDIFF, SGroupScoreDIFF, SGroupTotalDIFF);
            }
        }
        /// <summary>
        /// Ranks all competitors of the schedule item, and separately ranks them within each match
        /// group. It writes Rank, RankOrder, GroupRank and GroupRankOrder per competitor to the
        /// database. The overall ranking key depends on the match type, while group ranking always
        /// uses the Result column.
        /// </summary>
        private void DoCalcRank()
        {
            SortRankTool CompetitorRank = new SortRankTool();
            for (int LocalCount = 0; LocalCount < LocalDataSet.Tables[0].Rows.Count; LocalCount++)
            {
                // Competition and Ladder rank on Total as text. DoubleTrackLadder in a gold-point
                // round ranks on the raw Total value. Every other case, including
                // DoubleTrackLadder in a round that is not a gold-point round, ranks on Result.
                object SSortValue;
                if ((SportItemInfo.MatchType == GameMatchType.DataType.Competition) ||
                    (SportItemInfo.MatchType == GameMatchType.DataType.Ladder))
                    SSortValue = LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.Total.FieldName].ToString();
                else if ((SportItemInfo.MatchType == GameMatchType.DataType.DoubleTrackLadder) && ScheduleItemInfo.GoldPoint)
                    SSortValue = LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.Total.FieldName];
                else
                    SSortValue = LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.Result.FieldName];
                    // Each loaded row gets one entry keyed by its raw ID value, whichever sort
                    // value was chosen above.
                    CompetitorRank.Add(
                    LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.ID.FieldName],
                    SSortValue);
            }
            // A DoubleTrackLadder round that is not a gold-point round sorts by the round sport
            // item's direction, because the ranking key there is the round Result. All other cases
            // sort by the event sport item's direction.
            if ((SportItemInfo.MatchType == GameMatchType.DataType.DoubleTrackLadder) && !ScheduleItemInfo.GoldPoint)
            {
                if (SportSubInfo.Sort == DataSortMode.DataType.Ascending)
                    CompetitorRank.Sort(SortMode.ASC, true);
                else
                    CompetitorRank.Sort(SortMode.DESC, true);
            }
            else
            {
                if (SportItemInfo.Sort == DataSortMode.DataType.Ascending)
                    CompetitorRank.Sort(SortMode.ASC, true);
                else
                    CompetitorRank.Sort(SortMode.DESC, true);
            }
            // Group ranking repeats the group split used by DoCalcDIFF. It uses the
            // DataTable.Select filter "Group = n", so each group's rows are found without scanning
            // the table by hand.
            System.Data.DataTable LocalGroupTable = Connection.GetData(GameGatherIntf.Competitor.GetCommandText_ByGroup(ScheduleItemInfo.ID));
            SortRankTool[] LocalGroupRankList = new SortRankTool[LocalGroupTable.Rows.Count];
            for (int i = 0; i < LocalGroupTable.Rows.Count; i++)
            {
                LocalGroupRankList[i] = new SortRankTool();
                int SGroup = Convert.ToInt32(LocalGroupTable.Rows[i][GameGatherIntf.Competitor.Group.FieldName].ToString());
                System.Data.DataRow[] Rows = LocalDataSet.Tables[0].Select(GameGatherIntf.Competitor.Group.FieldName + " = " + SGroup);
                for (int x = 0; x < Rows.Length; x++)
                {
                    // Group ranks are keyed by the raw ID and always sorted on Result, even in
                    // match types whose overall rank uses Total.
                    LocalGroupRankList[i].Add(Rows[x][GameGatherIntf.Competitor.ID.FieldName], Rows[x][GameGatherIntf.Competitor.Result.FieldName]);
                }
                // The direction for group sorting follows Result's meaning. For ladder types other
                // than a gold-point DoubleTrackLadder it is the round's direction; a gold-point
                // DoubleTrackLadder, Integral and any other type use the event's direction.
                switch (SportItemInfo.MatchType)
                {
                    case GameMatchType.DataType.DoubleTrackLadder:
                        if (!ScheduleItemInfo.GoldPoint)
                        {
                            if (SportSubInfo.Sort == DataSortMode.DataType.Ascending)
                                LocalGroupRankList[i].Sort(SortMode.ASC, true);
                            else
                                LocalGroupRankList[i].Sort(SortMode.DESC, true);
                        }
                        else
                        {
                            if (SportItemInfo.Sort == DataSortMode.DataType.Ascending)
                                LocalGroupRankList[i].Sort(SortMode.ASC, true);
                            else
                                LocalGroupRankList[i].Sort(SortMode.DESC, true);
                        }
                        break;
                    case GameMatchType.DataType.Competition:
                    case GameMatchType.DataType.Ladder:
                        if (SportSubInfo.Sort == DataSortMode.DataType.Ascending)
                            LocalGroupRankList[i].Sort(SortMode.ASC, true);
                        else
                            LocalGroupRankList[i].Sort(SortMode.DESC, true);
                        break;
                    case GameMatchType.DataType.Integral:
                    default:
                        if (SportItemInfo.Sort == DataSortMode.DataType.Ascending)
                            LocalGroupRankList[i].Sort(SortMode.ASC, true);
                        else
                            LocalGroupRankList[i].Sort(SortMode.DESC, true);
                        break;
                }
            }
            for (int LocalIndex = 0; LocalIndex < LocalDataSet.Tables[0].Rows.Count; LocalIndex++)
            {
                // The ID as text is used as the group lookup key. The overall lookup below uses
                // the raw column value instead.
                object SKeyValue = LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.ID.FieldName].ToString();
                object SRank = null;
                int SRankOrder = 0;
                object SGroupRank = null;
                int SGroupRankOrder = 0;
                // IndexOfKey returns the position in the sorted list, or a negative value when the
                // key is absent, in which case Rank stays null and RankOrder stays 0.
                int i = CompetitorRank.IndexOfKey(LocalDataSet.Tables[0].Rows[LocalIndex][GameGatherIntf.Competitor.ID.FieldName]);
                if (i >= 0)
                {
                    // Only a positive rank from the tool is stored; otherwise the Rank written is
                    // null while RankOrder still records the position.
                    if (CompetitorRank[i].Rank > 0)
                        SRank = CompetitorRank[i].Rank;
                    // RankOrder is the 1-based sorted position, so the third entry gets 3 whatever
                    // Rank the tool assigned it.
                    SRankOrder = i + 1;
                }
                // Each competitor belongs to one group, so the scan stops at the first group list
                // containing the key. The group position is derived as in the overall case.
                for (int x = 0; x < LocalGroupTable.Rows.Count; x++)
                {
                    i = LocalGroupRankList[x].IndexOfKey(SKeyValue);
                    if (i >= 0)
                    {
                        if (LocalGroupRankList[x][i].Rank > 0)
                            SGroupRank = LocalGroupRankList[x][i].Rank;
                        SGroupRankOrder = i + 1;
                        break;
                    }
                }
                // Writes the four rank values to the database; the caller reloads the local table
                // afterwards.
                GameGatherIntf.Competitor.Ranking(Connection, SKeyValue, SRank, SRankOrder, SGroupRank, SGroupRankOrder);
            }
        }

        /// <summary>
        /// Clears the calculated data of every loaded competitor in the database, one call per row
        /// ID. ShowClearResultData reloads afterwards.
        /// </summary>
        private void DoClearResultData()
        {
            for (int LocalCount = 0; LocalCount < LocalDataSet.Tables[0].Rows.Count; LocalCount++)
            {
                GameGatherIntf.Competitor.ClearCalcData(Connection, LocalDataSet.Tables[0].Rows[LocalCount][GameGatherIntf.Competitor.ID.FieldName]);
            }
        }

        /// <summary>
        /// 返回 SQL 查询语句
        /// </summary>
        public override string GetCommandText()
        {
            // Stays empty for a ListViewType not handled below.
            string CommandText = "";
            // Start, Result and GroupRanking use the same base query for the schedule item. Only
            // Ranking wraps it with an ordering, by RankOrder and then GroupRankOrder, so the
            // overall order leads and the group order breaks ties.
            switch (FListViewType)
            {
                case MatchReportType.DataType.Start:
                    CommandText = GameGatherIntf.Competitor.GetCommandText_BySchedueItemID(ScheduleItemID);
                    break;
                case MatchReportType.DataType.Result:
                    CommandText = GameGatherIntf.Competitor.GetCommandText_BySchedueItemID(ScheduleItemID);
                    break;
                case MatchReportType.DataType.Ranking:
                    CommandText = " select * from ( " + GameGatherIntf.Competitor.GetCommandText_BySchedueItemID(ScheduleItemID) + " ) order by " + 
                        GameGatherIntf.Competitor.RankOrder.FieldName + " ,  " +
                        GameGatherIntf.Competitor.GroupRankOrder.FieldName;
                    break;
                case MatchReportType.DataType.GroupRanking:
                    CommandText = GameGatherIntf.Competitor.GetCommandText_BySchedueItemID(ScheduleItemID);
                    break;
            }
            if (GetValueEvent != null)
            {
                // When a value event is attached, its result is appended after "where 1 = 1". So
                // the returned text must be empty or start with a connector such as "and"; it is
                // concatenated without any processing.
                CommandText = " select * from ( " + CommandText + " ) T where 1 = 1 " + GetValueEvent(this, null).ToString();
            }
            return CommandText;
        }

        /// <summary>
        /// Adds a competitor to the database together with its members, then adds a matching row to
        /// the loaded table so the list updates without a reload.
        /// </summary>
        public void Insert(int ADelegationID, string ADelegationName, string AName, string APriorResult, DataTable AMemberList)
        {
            // Each member row becomes an object array in the DataTable's column order. The insert
            // receives these arrays and not the DataTable.
            object[] SMemberList = new object[AMemberList.Rows.Count];
            for (int LocalIndex = 0; LocalIndex < AMemberList.Rows.Count; LocalIndex++)
            {
                object[] SRow = new object[AMemberList.Columns.Count];
                for (int LocalIndex2 = 0; LocalIndex2 < AMemberList.Columns.Count; LocalIndex2++)
                {
                    // DBNull cells are turned into plain null before they reach the table
                    // interface.
                    if (AMemberList.Rows[LocalIndex][LocalIndex2] is DBNull)
                        SRow[LocalIndex2] = null;
                    else
                        SRow[LocalIndex2] = AMemberList.Rows[LocalIndex][LocalIndex2];

                }
                SMemberList[LocalIndex] = SRow;
            }
            // The delegation name is not sent to the database insert. It only fills the local row
            // for display, and the insert returns the new key used for that row.
            int SKeyValue = (TableIntf as CompetitorIntf).Insert(Connection, ScheduleItemID, ADelegationID, AName, APriorResult, SMemberList);

            // Mirrors the new row with the returned key, the schedule item, name, delegation ID
            // and name, and prior result. Columns the loaded query lacks are skipped.
            LocalMirror(null,
                new string[] { TableIntf.ID.FieldName,
                               (TableIntf as CompetitorIntf).ScheduleItemID.FieldName,
                               (TableIntf as CompetitorIntf).Name.FieldName,
                               (TableIntf as CompetitorIntf).DelegationID.FieldName,
                               (TableIntf as CompetitorIntf).DelegationName.FieldName,
                               (TableIntf as CompetitorIntf).PriorResult.FieldName},
                new object[] { SKeyValue, ScheduleItemID, AName, ADelegationID, ADelegationName, APriorResult });
        }
        /// <summary>
        /// The sport frames (AT, SW, TK) load the entrants with their own queries, whose columns
        /// differ in order and number from the base query, so Insert and Update copy the values by
        /// column name and only into the columns the loaded table holds. A null KeyValue adds a
        /// row, any other key updates that row.
        /// </summary>
        private void LocalMirror(object KeyValue, string[] AFields, object[] AValues)
        {
            System.Collections.Generic.List<string> SFields = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<object> SValues = new System.Collections.Generic.List<object>();
            for (int LocalIndex = 0; LocalIndex < AFields.Length; LocalIndex++)
            {
                // A field is kept only when the loaded table has that column, and its value is
                // taken from the same index. So AFields and AValues must be the same length and in
                // the same order.
                if (LocalDataSet.Tables[0].Columns.Contains(AFields[LocalIndex]))
                {
                    SFields.Add(AFields[LocalIndex]);
                    SValues.Add(AValues[LocalIndex]);
                }
            }
            if (KeyValue == null)
                LocalInsert(SFields.ToArray(), SValues.ToArray());
            else
                LocalUpdate(TableIntf.ID.FieldName, KeyValue, SFields.ToArray(), SValues.ToArray());
        }
        /// <summary>
        /// Updates a competitor and replaces its member data in the database, using the same
        /// DBNull-to-null conversion as Insert. It then updates the loaded row with that key.
        /// </summary>
        public void Update(object KeyValue, int ADelegationID, string ADelegationName, string AName, string APriorResult, DataTable AMemberList)
        {
            object[] SMemberList = new object[AMemberList.Rows.Count];
            for (int LocalIndex = 0; LocalIndex < AMemberList.Rows.Count; LocalIndex++)
            {
                object[] SRow = new object[AMemberList.Columns.Count];
                for (int LocalIndex2 = 0; LocalIndex2 < AMemberList.Columns.Count; LocalIndex2++)
                {
                    if (AMemberList.Rows[LocalIndex][LocalIndex2] is DBNull)
                        SRow[LocalIndex2] = null;
                    else
                        SRow[LocalIndex2] = AMemberList.Rows[LocalIndex][LocalIndex2];
                }
                SMemberList[LocalIndex] = SRow;
            }
            (TableIntf as CompetitorIntf).Update(Connection, KeyValue, ADelegationID, AName, APriorResult, SMemberList);

            // Only name, delegation and prior result are mirrored. The key, schedule item and
            // members of the local row stay as they are, and the delegation name again reaches
            // only the local row.
            LocalMirror(KeyValue,
                new string[] { (TableIntf as CompetitorIntf).Name.FieldName,

                               (TableIntf as CompetitorIntf).DelegationID.FieldName,
                               (TableIntf as CompetitorIntf).DelegationName.FieldName,
                               (TableIntf as CompetitorIntf).PriorResult.FieldName},
                new object[] { AName, ADelegationID, ADelegationName, APriorResult });
        }

        /// <summary>
        /// Stores the manually entered results, remarks, ranks and group values of one competitor
        /// in the database, then copies the same thirteen values into the loaded row.
        /// </summary>
        public void Input(object KeyValue, string AResult, string AScore, string ATotal, object ARank, int ARankOrder, string AStartRemark, string AResultRemark, string ARemark, string AReturn, object AGroupRank, int AGroupRankOrder, string AGroupRemark, string AGroupReturn)
        {
            (TableIntf as CompetitorIntf).Input(Connection, KeyValue, AResult, AScore, ATotal, ARank, ARankOrder, AStartRemark, AResultRemark, ARemark, AReturn, AGroupRank, AGroupRankOrder, AGroupRemark, AGroupReturn);

            // The field list goes to LocalUpdate unchanged, without the column filtering of
            // LocalMirror, so the field and value arrays must stay in matching order.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as CompetitorIntf).Result.FieldName,
                               (TableIntf as CompetitorIntf).Score.FieldName,
                               (TableIntf as CompetitorIntf).Total.FieldName,
                               (TableIntf as CompetitorIntf).Rank.FieldName,
                               (TableIntf as CompetitorIntf).RankOrder.FieldName,
                               (TableIntf as CompetitorIntf).StartRemark.FieldName,
                               (TableIntf as CompetitorIntf).ResultRemark.FieldName,
                               (TableIntf as CompetitorIntf).Remark.FieldName,
                               (TableIntf as CompetitorIntf).Return.FieldName,
                               (TableIntf as CompetitorIntf).GroupRank.FieldName,
                               (TableIntf as CompetitorIntf).GroupRankOrder.FieldName,
                               (TableIntf as CompetitorIntf).GroupRemark.FieldName,
                               (TableIntf as CompetitorIntf).GroupReturn.FieldName},
                new object[] { AResult, AScore, ATotal, ARank, ARankOrder, AStartRemark, AResultRemark, ARemark, AReturn,
                               AGroupRank, AGroupRankOrder, AGroupRemark, AGroupReturn });
        }
        /// <summary>
        /// Stores one competitor's overall and group rank in the database and the loaded row. The
        /// frame's DoCalcRank writes through the table interface directly instead.
        /// </summary>
        public void Ranking(object KeyValue, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder)
        {
            (TableIntf as CompetitorIntf).Ranking(Connection, KeyValue, ARank, ARankOrder, AGroupRank, AGroupRankOrder);

            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as CompetitorIntf).Rank.FieldName,
                               (TableIntf as CompetitorIntf).RankOrder.FieldName,
                               (TableIntf as CompetitorIntf).GroupRank.FieldName,
                               (TableIntf as CompetitorIntf).GroupRankOrder.FieldName},
                new object[] { ARank, ARankOrder, AGroupRank, AGroupRankOrder });
        }
        /// <summary>
        /// Stores the six manually given difference values in the database, then mirrors them into
        /// the loaded row in the same order.
        /// </summary>
        public void DIFF(object KeyValue, string AResultDIFF, string AScoreDIFF, string ATotalDIFF, string AGroupResultDIFF, string AGroupScoreDIFF, string AGroupTotalDIFF)
        {
            (TableIntf as CompetitorIntf).DIFF(Connection, KeyValue, AResultDIFF, AScoreDIFF, ATotalDIFF, AGroupResultDIFF, AGroupScoreDIFF, AGroupTotalDIFF);

            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as CompetitorIntf).ResultDIFF.FieldName,
                               (TableIntf as CompetitorIntf).ScoreDIFF.FieldName,
                               (TableIntf as CompetitorIntf).TotalDIFF.FieldName,
                               (TableIntf as CompetitorIntf).GroupResultDIFF.FieldName,
                               (TableIntf as CompetitorIntf).GroupScoreDIFF.FieldName,
                               (TableIntf as CompetitorIntf).GroupTotalDIFF.FieldName},
                new object[] { AResultDIFF, AScoreDIFF, ATotalDIFF, AGroupResultDIFF, AGroupScoreDIFF, AGroupTotalDIFF});

        }
        /// <summary>
        /// Stores a competitor's match group and its order inside the group through the interface's
        /// Arranage method, then mirrors both into the loaded row. The DIFF and rank steps split
        /// competitors by this group value.
        /// </summary>
        public void Arrange(object KeyValue, int AGroup, int AGroupOrder)
        {
            (TableIntf as CompetitorIntf).Arranage(Connection, KeyValue, AGroup, AGroupOrder);

            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as CompetitorIntf).Group.FieldName,
                               (TableIntf as CompetitorIntf).GroupOrder.FieldName},
                new object[] { AGroup, AGroupOrder });
        }
        /// <summary>
        /// Stores one competitor's promotion value in the database and in the loaded row.
        /// </summary>
        public void Promotioning(object KeyValue, string APromotion)
        {
            (TableIntf as CompetitorIntf).Promotioning(Connection, KeyValue, APromotion);

            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as CompetitorIntf).Promotion.FieldName},
                new object[] {APromotion });
        }

        //录取比赛队员，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowInductFromEntry()
        {
        }
        //录取比赛队员，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowInductFromOtherMatch()
        {
        }
        //删除队员，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowDelete()
        {
        }
        //输入发令单，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowInputStartList()
        {
        }
        //小组手工排列，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowGroupArrange()
        {
        }
        //轮次自动编排，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowAutoArrange()
        {
        }
        //输入单轮成绩，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowInputResult()
        {
        }
        //计算得分，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowCalcScore()
        {
            // The score is written to the database only, so the reload is what makes the new Score
            // visible in the frame.
            DoCalcScore();
            FillDataSet();
        }
        //计算积分，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowCalcTotal()
        {
            // The reload shows the new totals; totals are built from the Score column as it was
            // loaded before this call.
            DoCalcTotal();
            FillDataSet();
        }
        //计算差异，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowCalcDIFF()
        {
            // Differences are read from the loaded table, so run the score and total steps first;
            // the reload then shows the written differences.
            DoCalcDIFF();
            FillDataSet();
        }
        //轮次排名，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowCalcRank()
        {
            // Ranks are computed from the loaded Total or Result, and the reload shows the written
            // rank values.
            DoCalcRank();
            FillDataSet();
        }
        //计算数据，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowCalcData()
        {
            // Runs the four steps in dependency order with a reload after each. Totals read the
            // new Score, differences read the new Score and Total, and ranks read the new Total.
            // Without a reload in between, each step would read stale columns.
            DoCalcScore();
            FillDataSet();
            DoCalcTotal();
            FillDataSet();
            DoCalcDIFF();
            FillDataSet();
            DoCalcRank();
            FillDataSet();
        }
        //清除计算数据，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowClearResultData()
        {
            // Clears the calculated values in the database, then reloads so the frame shows the
            // cleared columns.
            DoClearResultData();
            FillDataSet();
        }
        //自动晋级，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowAutoPromotion()
        {
        }
        //手工晋级，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowManualPromotion()
        {
        }
        //名次录取，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowRanking()
        {
        }
        //名次公告，如果用在声明中，声明必须为virtual类型
        protected virtual void ShowInputRanking()
        {
        }
        /// <summary>
        /// 当报表类型改变时触发
        /// </summary>
        protected virtual void DoListViewTypeChanged()
        {
        }

        /// <summary>
        /// 获取按钮个数
        /// </summary>
        public override int GetVerbCount()
        {
            // Four top-level verbs, matching indices 0 to 3 in the title, sub-verb and dispatch
            // switches below.
            return 4;
        }

        /// <summary>
        /// 获取按钮标题
        /// </summary>
        public override string GetVerbTitle(int Index)
        {
            // Index 0 holds competitor management, 1 the start list, 2 result processing and 3
            // post-match handling. The sub-verb methods use the same indices.
            switch (Index)
            {
                case 0:
                    return "参赛者";
                case 1:
                    return "秩序单";
                case 2:
                    return "成绩单";
                case 3:
                    return "赛后处理";
            }
            // An index outside 0 to 3 gets an empty title.
            return "";
        }

        /// <summary>
        /// 获取按钮是否可选
        /// </summary>
        public override bool GetVerbStatus(int Index)
        {
            return true;
        }

        /// <summary>
        /// 执行缺省按钮
        /// </summary>
        public override void ExecuteDefaultVerb()
        {
            // The default action is the same manual result entry as verb 2, sub-verb 0.
            ShowInputResult();
        }

        /// <summary>
        /// 获取子按钮个数
        /// </summary>
        public override int GetSubVerbCount(int Index)
        {
            // The counts match the sub-titles: 5 competitor actions, 3 arrangement actions, 7
            // result actions and 4 post-match actions. Other indices defer to the base frame.
            switch (Index)
            {
                case 0:
                    return 5;
                case 1:
                    return 3;
                case 2:
                    return 7;
                case 3:
                    return 4;
            }
            return base.GetSubVerbCount(Index);
        }

        /// <summary>
        /// 获取子按钮标题
        /// </summary>
        public override string GetSubVerbTitle(int Index, int SubIndex)
        {
            // Titles are keyed by verb and then sub-verb, in the order that ExecuteSubVerb
            // dispatches them. An unknown sub-index in a known verb yields an empty title.
            switch (Index)
            {
                case 0:
                    switch (SubIndex)
                    {
                        case 0:
                            return "引入参赛报项";
                        case 1:
                            return "引入其它场次";
                        case 2:
                            return "手工添加";
                        case 3:
                            return "修改";
                        case 4:
                            return "删除";
                    }
                    return "";
                case 1:
                    switch (SubIndex)
                    {
                        case 0:
                            return "手工录入";
                        case 1:
                            return "手工编排";
                        case 2:
                            return "自动编排";
                    }
                    return "";
                case 2:
                    switch (SubIndex)
                    {
                        case 0:
                            return "手工录入";
                        case 1:
                            return "计算得分";
                        case 2:
                            return "计算积分";
                        case 3:
                            return "计算差异";
                        case 4:
                            return "自动排名";
                        case 5:
                            return "一键处理";
                        case 6:
                            return "一键清理";
                    }
                    return "";
                case 3:
                    switch (SubIndex)
                    {
                        case 0:
                            return "自动晋级";
                        case 1:
                            return "手工晋级";
                        case 2:
                            return "名次录取";
                        case 3:
                            return "名次公告";
                    }
                    return "";
            }
            return base.GetSubVerbTitle(Index, SubIndex);
        }

        /// <summary>
        /// 执行子按钮
        /// </summary>
        public override void ExecuteSubVerb(int Index, int SubIndex)
        {
            // Dispatches a menu choice to its Show method. The empty virtual ones do nothing here
            // until a subclass overrides them, and unknown indices are ignored.
            switch (Index)
            {
                case 0:
                    switch (SubIndex)
                    {
                        case 0:
                            ShowInductFromEntry();
                            break;
                        case 1:
                            ShowInductFromOtherMatch();
                            break;
                        case 2:
                            // Manual add and edit go to the base frame's ShowInsert and
                            // ShowUpdate; the other competitor actions go to the virtual methods
                            // of this class.
                            ShowInsert();
                            break;
                        case 3:
                            ShowUpdate();
                            break;
                        case 4:
                            ShowDelete();
                            break;
                    }
                    break;
                case 1:
                    switch (SubIndex)
                    {
                        case 0:
                            ShowInputStartList();
                            break;
                        case 1:
                            ShowGroupArrange();
                            break;
                        case 2:
                            ShowAutoArrange();
                            break;
                    }
                    break;
                case 2:
                    switch (SubIndex)
                    {
                        case 0:
                            ShowInputResult();
                            break;
                        case 1:
                            ShowCalcScore();
                            break;
                        case 2:
                            ShowCalcTotal();
                            break;
                        case 3:
                            ShowCalcDIFF();
                            break;
                        case 4:
                            ShowCalcRank();
                            break;
                        case 5:
                            ShowCalcData();
                            break;
                        case 6:
                            ShowClearResultData();
                            break;
                    }
                    break;
                case 3:
                    switch (SubIndex)
                    {
                        case 0:
                            ShowAutoPromotion();
                            break;
                        case 1:
                            ShowManualPromotion();
                            break;
                        case 2:
                            ShowRanking();
                            break;
                        case 3:
                            ShowInputRanking();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 获取子按钮是否可选
        /// </summary>
        public override bool GetSubVerbStatus(int Index, int SubIndex)
        {
            // Enables sub-verbs by the frame's permissions. Unlisted combinations fall through to
            // false.
            switch (Index)
            {
                case 0:
                    switch (SubIndex)
                    {
                        case 0:
                        case 1:
                        case 2:
                            // Importing from entries, importing from another schedule item and
                            // manual add all need insert permission. Edit needs edit permission,
                            // and delete needs delete permission.
                            return CanInsert;
                        case 3:
                            return CanEdit;
                        case 4:
                        case 5:
                            return CanDelete;
                    }
                    break;
                case 1:
                case 2:
                    // All start-list and result-processing actions need only edit permission.
                    return CanEdit;
                case 3:
                    switch (SubIndex)
                    {
                        case 0:
                        case 1:
                            // Promotion actions are enabled only in rounds that are not gold-point
                            // rounds. Ranking admission and ranking announcement, the next case,
                            // are enabled only in gold-point rounds, and every one of these needs
                            // edit permission.
                            return !ScheduleItemInfo.GoldPoint && CanEdit;
                        case 2:
                        case 3:
                            return ScheduleItemInfo.GoldPoint && CanEdit;
                    }
                    break;
            }
            return false;
        }

        /// <summary> 
        /// 获取子按钮是否可见
        /// </summary>
        public override bool GetSubVisible(int Index, int SubIndex)
        {
            // Controls visibility, separately from GetSubVerbStatus, which controls enabling.
            // Unknown combinations are hidden.
            switch (Index)
            {
                case 0:
                case 1:
                    return true;
                case 2:
                    switch (SubIndex)
                    {
                        case 0:
                            return true;
                        case 1:
                        case 2:
                            // Score and total calculation are shown only for Competition,
                            // DoubleTrackLadder and Ladder, the match types that DoCalcScore
                            // handles.
                            return SportItemInfo.MatchType == GameMatchType.DataType.Competition || SportItemInfo.MatchType == GameMatchType.DataType.DoubleTrackLadder || SportItemInfo.MatchType == GameMatchType.DataType.Ladder;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            return true;
                    }
                    break;
                case 3:
                    switch (SubIndex)
                    {
                        case 0:
                        case 1:
                            return true;
                        case 2:
                        case 3:
                            // Ranking admission and announcement are shown only in gold-point
                            // rounds, while the two promotion actions are always shown.
                            return ScheduleItemInfo.GoldPoint;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// 场次ID
        /// </summary>
        public int ScheduleItemID
        {
            get
            {
                // An ID of 0 is taken from a CompetitorModule owner on each read until a nonzero
                // value is found. Any other owner leaves it at 0.
                if ((FScheduleItemID == 0) && (Module is CompetitorModule))
                {
                    FScheduleItemID = (Module as CompetitorModule).ScheduleItemID;
                }
                return FScheduleItemID;
            }
            // Setting the ID does not reset the cached info structures below; they keep whatever
            // schedule item they loaded first.
            set { FScheduleItemID = value; }
        }

        /// <summary>
        /// 场次信息
        /// </summary>
        public ScheduleItemInfo ScheduleItemInfo
        {
            get
            {
                // Loads once from the database when no ID is cached and a connection exists.
                // Without a connection the unloaded value is returned, and a lookup that still
                // yields ID 0 is retried on the next read.
                if ((FScheduleItemInfo.ID == 0) && Connection != null)
                {
                    FScheduleItemInfo = new ScheduleItemInfo(Connection, ScheduleItemID);
                }
                return FScheduleItemInfo;
            }
        }

        /// <summary>
        /// 比赛项目信息
        /// </summary>
        public EventItemInfo EventItemInfo
        {
            get
            {
                if ((FEventItemInfo.ID == 0) && Connection != null)
                {
                    // Second link of the chain: the event item comes from the schedule item's
                    // EventItemID, so reading it can also trigger the schedule item load.
                    FEventItemInfo = new EventItemInfo(Connection, ScheduleItemInfo.EventItemID);
                }
                return FEventItemInfo;
            }
        }
        /// <summary>
        /// 轮次信息
        /// </summary>
        public EventSubInfo EventSubInfo
        {
            get
            {
                if ((FEventSubInfo.ID == 0) && Connection != null)
                {
                    // The round is found by event item ID and the schedule item's Round number,
                    // which links a schedule item to its round settings.
                    FEventSubInfo = new EventSubInfo(Connection, EventItemInfo.ID, ScheduleItemInfo.Round);
                }
                return FEventSubInfo;
            }
        }
        /// <summary>
        /// 竞赛类型信息
        /// </summary>
        public SportItemInfo SportItemInfo
        {
            get
            {
                if ((FSportItemInfo.ID == 0) && Connection != null)
                {
                    // The event's sport item gives the match type, sort, format and decimals used
                    // throughout; it depends on EventItemInfo being loadable.
                    FSportItemInfo = new SportItemInfo(Connection, EventItemInfo.SportItemID);
                }
                return FSportItemInfo;
            }
        }
        /// <summary>
        /// 竞赛轮次信息
        /// </summary>
        public SportItemInfo SportSubInfo
        {
            get
            {
                if ((FSportSubInfo.ID == 0) && Connection != null)
                {
                    // The round's sport item is reached through EventSubInfo, so it exists only
                    // when the schedule item's round has a matching round record.
                    FSportSubInfo = new SportItemInfo(Connection, EventSubInfo.SportItemID);
                }
                return FSportSubInfo;
            }
        }
        //所属比赛
        public int GameID { get; set; }
        /// <summary>
        /// 报表类型
        /// </summary>
        public MatchReportType.DataType ListViewType
        {
            get { return FListViewType; }
            set
            {
                // Assigning the current value does nothing. A real change stores it first, so the
                // DoListViewTypeChanged override already sees the new type, and GetCommandText
                // uses it on the next load.
                if (FListViewType != value)
                {
                    FListViewType = value;
                    DoListViewTypeChanged();
                }
            }
        }

        /// <summary>
        /// 可参赛者列表
        /// </summary>
        public Competitor_Athlete AthleteList
        {
            get
            {
                // Created on first read with this frame as parent. The child copies the connection
                // only at creation time, so Connection must be set before the first access.
                if (FAthleteList == null)
                {
                    FAthleteList = new Competitor_Athlete(this);
                }
                return FAthleteList;
            }
        }

        /// <summary>
        /// 参赛成员列表
        /// </summary>
        public Competitor_Member MemberList
        {
            get
            {
                // Created on first read. It starts with competitor ID 0 and loads that selection
                // at once; CompetitorID must be set and the data reloaded to show a real
                // competitor's members.
                if (FMemberList == null)
                {
                    FMemberList = new Competitor_Member(this);
                }
                return FMemberList;
            }
        }
        public EventHandler OnListViewTypeChanged { get; set; }

        /// <summary>
        /// 小组别列表
        /// </summary>
        public MatchGroupFrame MatchGroup
        {
            get
            {
                // Created on first read. The connection and schedule item ID are assigned again
                // and the data set recreated after the constructor, so the group list reflects
                // this frame's current values.
                if (FMatchGroup == null)
                {
                    FMatchGroup = new Competitor_MatchGroup(this);
                    FMatchGroup.Connection = Connection;
                    FMatchGroup.ScheduleItemID = ScheduleItemID;
                    FMatchGroup.CreateDataSet();
                }
                return FMatchGroup;
            }
        }
        //从数据库加载报表的打印数据
        public virtual void LoadDataSourceToMatchReport(GridReport Report, bool IsReportDesign = false)
        {
            // Each block below loads one query, names the table so report templates can refer to
            // it, adds it to the report data source and attaches field metadata from a table
            // interface. The first table is the schedule item's print data.
            System.Data.DataTable LocalSourceTable = Connection.GetData(
                GameScheduleIntf.ScheduleItem.GetCommandText_ByPrint(Connection.ProviderType, ScheduleItemID));
            LocalSourceTable.TableName = GameScheduleIntf.ScheduleItem.TableName;
            Synelix.Report.DataSet.DataTableItem LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, GameScheduleIntf.ScheduleItem.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameScheduleIntf.ScheduleItem, LocalTableItem);

            // Competitor rows use the same base query as the list view. Member and athlete field
            // definitions are merged in, so columns the query brings from those tables also get
            // display metadata.
            LocalSourceTable = Connection.GetData(
                GameGatherIntf.Competitor.GetCommandText_BySchedueItemID(ScheduleItemID));
            LocalSourceTable.TableName = GameGatherIntf.Competitor.TableName;
            LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, GameGatherIntf.Competitor.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.Competitor, LocalTableItem);
            FrameworkGlobal.UpdateDataTableItemFromTableIntf(LocalTableItem, GameGatherIntf.CompetitorMember);
            FrameworkGlobal.UpdateDataTableItemFromTableIntf(LocalTableItem, GameEntryIntf.Athlete);
            LocalSourceTable = Connection.GetData(
                GameGatherIntf.CompetitorMember.GetCommandText_ByPrint(Connection.ProviderType, ScheduleItemID));
            LocalSourceTable.TableName = GameGatherIntf.CompetitorMember.TableName;
            LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, GameGatherIntf.CompetitorMember.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.CompetitorMember, LocalTableItem);
            LocalSourceTable = Connection.GetData(
                GameGatherIntf.CompetitorItem.GetCommandText_ByScheduleItemID(ScheduleItemID));
            LocalSourceTable.TableName = GameGatherIntf.CompetitorItem.TableName;
            LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, GameGatherIntf.CompetitorItem.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.CompetitorItem, LocalTableItem);
            LocalSourceTable = Connection.GetData(
                GameGatherIntf.CompetitorDuel.GetCommandText_ByPrint(Connection.ProviderType, ScheduleItemID));
            LocalSourceTable.TableName = GameGatherIntf.CompetitorDuel.TableName;
            LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, GameGatherIntf.CompetitorDuel.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.CompetitorDuel, LocalTableItem);
            // Round-robin points for the same event item, stored under a fixed table name with
            // duel field metadata so templates can address it apart from the plain duel table.
            LocalSourceTable = Connection.GetData(
                GameGatherIntf.CompetitorDuel.GetCommandText_ByIntegralCycle(ScheduleItemInfo.EventItemID, ScheduleItemID));
            LocalSourceTable.TableName = "T_CompetitorCycle";
            LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, "循环积分");
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.CompetitorDuel, LocalTableItem);
            DataTable LocalGameTable;
            // In BusinessType2 mode the full information of every game is loaded; otherwise only
            // the game whose ID is in GameID, so GameID must be set before printing in that mode.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                LocalGameTable = Connection.GetData(
                GameManageIntf.Game.GetCommandText_ByFullInfo(Connection.ProviderType));
            }
            else
            {
                LocalGameTable = Connection.GetData(
                GameManageIntf.Game.GetCommandText_ByFullInfo_ByGameID(Connection.ProviderType, GameID));
            }
            LocalGameTable.TableName = GameManageIntf.Game.TableName;
            LocalTableItem = Report.DataSet.SourceList.Add(LocalGameTable, GameManageIntf.Game.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameManageIntf.Game, LocalTableItem);

            //加载轮次成绩数据
            LocalSourceTable = Connection.GetData(GameGatherIntf.Competitor.GetCommandText_ByRound(ScheduleItemID));
            // Round results are loaded under a fixed table name, with schedule item fields merged
            // into the competitor metadata for columns from that table.
            LocalSourceTable.TableName = "T_Round";
            LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, "轮次成绩");
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.Competitor, LocalTableItem);
            FrameworkGlobal.UpdateDataTableItemFromTableIntf(LocalTableItem, GameScheduleIntf.ScheduleItem);
            //加载小组数据
            LocalSourceTable = Connection.GetData(GameGatherIntf.MatchGroup.GetCommandText_BySchedueItemID(ScheduleItemID));
            // The match groups get the Competitor field metadata rather than a group interface.
            LocalSourceTable.TableName = "T_Group";
            LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, "组别");
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.Competitor, LocalTableItem);

            //轮次信息
            LocalSourceTable = Connection.GetData(FoundationIntf.SportSub.GetCommandText(SportItemInfo.ID));
            // Lists the round definitions of the event's sport item so reports can show per-round
            // settings.
            LocalSourceTable.TableName = FoundationIntf.SportSub.TableName;
            LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, FoundationIntf.SportSub.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(FoundationIntf.SportSub, LocalTableItem);
        }
        //从数据库加载报表的打印数据
        public virtual void LoadDataSourceToMatchReport(GridReport Report, object KeyValue, bool IsReportDesign = false)
        {
            // Loads everything the general overload loads, then adds the single match report row
            // whose key is KeyValue parsed as an integer.
            LoadDataSourceToMatchReport(Report, IsReportDesign);
            System.Data.DataTable LocalSourceTable = Connection.GetData(
                GameGatherIntf.MatchReport.GetCommandText_ByPrint(Connection.ProviderType, Convert.ToInt32(KeyValue)));
            LocalSourceTable.TableName = GameGatherIntf.MatchReport.TableName;
            Synelix.Report.DataSet.DataTableItem LocalTableItem = Report.DataSet.SourceList.Add(LocalSourceTable, GameGatherIntf.MatchReport.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.MatchReport, LocalTableItem);
        }
        //从配置文件生成报表
        public virtual void CreateReportByConfig(MatchReportFrame AMatchReportFrame)
        {
            // Builds this schedule item's report list from the sport item's template
            // configuration. Each template the round type accepts is inserted as a match report
            // and created through the given report frame.
            DataTable LocalTempTable = GameGatherIntf.SportTemplate.GetSportTemplateList_BySportItemID(Connection, EventItemInfo.SportItemID);
            // A running sequence number: only created reports consume numbers. For example, with
            // General, Preliminary and Final templates in a round that is not a gold-point round,
            // General gets 1, Preliminary gets 2 and Final is skipped.
            int SIndex = 0;
            for (int LocalCount = 0; LocalCount < LocalTempTable.Rows.Count; LocalCount++)
            {
                int SSportTemplateID = Int32.Parse(LocalTempTable.Rows[LocalCount][GameGatherIntf.SportTemplateConfig.SportTemplateID.FieldName].ToString());
                TemplateProperty.DataType SProperty = (TemplateProperty.DataType)Int32.Parse(LocalTempTable.Rows[LocalCount][GameGatherIntf.SportTemplateConfig.Property.FieldName].ToString());
                // General templates always apply. Final templates apply only to gold-point rounds,
                // and Preliminary templates only to the other rounds.
                if ((SProperty == TemplateProperty.DataType.General) || 
                    (ScheduleItemInfo.GoldPoint && (SProperty == TemplateProperty.DataType.Final))||
                    (!ScheduleItemInfo.GoldPoint && (SProperty == TemplateProperty.DataType.Preliminary)))
                {
                    DataTable LocalMainTable = Connection.GetData(GameGatherIntf.SportTemplate.GetCommandText_ByID(SSportTemplateID));
                    // Reads the first row of the template's main record; a template ID with no row
                    // makes Rows[0] throw.
                    MatchReportType.DataType SReportType = (MatchReportType.DataType)Int32.Parse(LocalMainTable.Rows[0][GameGatherIntf.SportTemplate.ReportType.FieldName].ToString());
                    // Group-ranking reports are created only for gold-point rounds, even when the
                    // template property would allow them.
                    if (SReportType == MatchReportType.DataType.GroupRanking)
                    {
                        if (ScheduleItemInfo.GoldPoint)
                        {
                            // Inserts the report with its sequence number, the local report type
                            // name, the numeric type, the template content, an empty text value
                            // and 1. It then builds the report from the returned ID.
                            int LocalReportID = GameGatherIntf.MatchReport.Insert(Connection,
                                ScheduleItemID,
                                SIndex + 1,
                                MatchReportType.ToLocal(SReportType),
                                Int32.Parse(LocalMainTable.Rows[0][GameGatherIntf.SportTemplate.ReportType.FieldName].ToString()),
                                LocalMainTable.Rows[0][GameGatherIntf.SportTemplate.Template.FieldName],
                                "",
                                1);
                            AMatchReportFrame.CreateReport(LocalReportID);
                            SIndex++;
                        }
                    }
                    else
                    {
                        int LocalReportID = GameGatherIntf.MatchReport.Insert(Connection,
                            ScheduleItemID,
                            SIndex + 1,
                            MatchReportType.ToLocal(SReportType),
                            Int32.Parse(LocalMainTable.Rows[0][GameGatherIntf.SportTemplate.ReportType.FieldName].ToString()),
                            LocalMainTable.Rows[0][GameGatherIntf.SportTemplate.Template.FieldName],
                            "",
                            1);
                        AMatchReportFrame.CreateReport(LocalReportID);
                        SIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Lists athletes of a delegation who are not yet competitors in the parent's schedule
        /// item. The query is chosen by the age-group mode.
        /// </summary>
        public class Competitor_Athlete : BSDataSetFrame
        {
            private CompetitorFrame FCompetitorFrame;
            /// <summary>
            /// Chooses the query: by birthday, by detection date, or the plain variant for any
            /// other value, including the enum's default.
            /// </summary>
            private EntryAgeGroupType.DataType FEntryAgeGroupMode;
            private int FDelegationID;
            private int FEventItemID;

            public Competitor_Athlete(CompetitorFrame frame)
            {
                this.TableIntf = GameEntryIntf.Athlete;
                this.PageMode = false;
                this.ShowCheckBoxColumn = false;
                this.ShowImageColumn = true;

                FCompetitorFrame = frame;
                // The connection is copied from the parent once, and the data set is created
                // immediately with delegation ID 0. A later DelegationID or mode change needs an
                // explicit reload.
                this.Connection = FCompetitorFrame.Connection;
                FDelegationID = 0;
                FEventItemID = 0;
                this.CreateDataSet();
            }

            public override string GetCommandText()
            {
                // All three variants use the parent's ScheduleItemID at query time, so they follow
                // the parent even if the parent's ID resolves after this frame is created.
                if (FEntryAgeGroupMode == EntryAgeGroupType.DataType.etBirthday)
                    return
                        GameGatherIntf.CompetitorMember.GetCommandText_ByUnEntry_ByBirthday(Connection.ProviderType, FCompetitorFrame.ScheduleItemID, FDelegationID);
                else if (FEntryAgeGroupMode == EntryAgeGroupType.DataType.etDetectionDate)
                    return
                        GameGatherIntf.CompetitorMember.GetCommandText_ByUnEntry_ByBone(Connection.ProviderType, FCompetitorFrame.ScheduleItemID, FDelegationID);
                else
                    return
                        GameGatherIntf.CompetitorMember.GetCommandText_ByUnEntry(Connection.ProviderType, FCompetitorFrame.ScheduleItemID, FDelegationID);
            }

            /// <summary>
            /// Plain stored value, read only when the command text is next built.
            /// </summary>
            public int DelegationID
            {
                get { return FDelegationID; }
                set { FDelegationID = value; }
            }
            public int EventItemID
            {
                get { return FEventItemID; }
                set { FEventItemID = value; }
            }
            public EntryAgeGroupType.DataType EntryAgeGroupMode
            {
                get { return FEntryAgeGroupMode; }
                set { FEntryAgeGroupMode = value; }
            }
        }

        /// <summary>
        /// Lists the members of one competitor, selected by CompetitorID.
        /// </summary>
        public class Competitor_Member : BSDataSetFrame
        {
            private CompetitorFrame FCompetitorFrame;
            private int FCompetitorID;

            public Competitor_Member(CompetitorFrame frame)
            {
                this.TableIntf = GameGatherIntf.CompetitorMember;
                this.PageMode = false;
                this.ShowCheckBoxColumn = false;
                this.ShowImageColumn = true;

                FCompetitorFrame = frame;
                this.Connection = FCompetitorFrame.Connection;
                FCompetitorID = 0;
                this.CreateDataSet();
            }

            public override string GetCommandText()
            {
                // Uses the stored competitor ID; 0 is the initial selection and is loaded by the
                // constructor.
                return GameGatherIntf.CompetitorMember.GetCommandText_ByCompetitorID(Connection.ProviderType, FCompetitorID);
            }

            public int CompetitorID
            {
                get { return FCompetitorID; }
                set { FCompetitorID = value; }
            }
        }

        /// <summary>
        /// A match group frame bound to the parent's connection and schedule item, created and
        /// loaded in the constructor.
        /// </summary>
        public class Competitor_MatchGroup : MatchGroupFrame
        {
            private CompetitorFrame FCompetitorFrame;

            public Competitor_MatchGroup(CompetitorFrame frame)
            {
                this.PageMode = false;
                this.ShowCheckBoxColumn = false;
                this.ShowImageColumn = true;

                FCompetitorFrame = frame;
                this.Connection = FCompetitorFrame.Connection;
                ScheduleItemID = FCompetitorFrame.ScheduleItemID;
                this.CreateDataSet();
            }

            public CompetitorFrame CompetitorFrame
            {
                get { return FCompetitorFrame; }
            }
        }

        /// <summary>
        /// A competitor frame that lists the competitors of another schedule item so they can be
        /// imported; the rows are picked through its check box column.
        /// </summary>
        public class SelectFromOtherFrame : CompetitorFrame
        {
            private CompetitorFrame FCompetitorFrame;
            private int FSelectedScheduleItemID;

            public SelectFromOtherFrame(CompetitorFrame frame)
            {
                this.PageMode = false;
                this.ShowCheckBoxColumn = true;
                this.ShowImageColumn = true;

                FCompetitorFrame = frame;
                // Copies the parent's raw ID field, not the property. If the parent has not
                // resolved its ID yet, this frame starts at 0 and resolves its own through the
                // ScheduleItemID getter.
                this.FScheduleItemID = FCompetitorFrame.FScheduleItemID;
            }

            public override string GetCommandText()
            {
                // The match type comes from this frame's own schedule item, while the rows come
                // from the selected source item. Competition and Ladder use the first import
                // query; all other types use the second.
                switch (this.SportItemInfo.MatchType)
                {
                    case GameMatchType.DataType.Competition:
                    case GameMatchType.DataType.Ladder:
                        return GameGatherIntf.Competitor.GetCommandText_ByInductFromOtherMatch1(FSelectedScheduleItemID);
                    default:
                        return GameGatherIntf.Competitor.GetCommandText_ByInductFromOtherMatch2(FSelectedScheduleItemID);
                }
            }

            public CompetitorFrame CompetitorFrame
            {
                get { return FCompetitorFrame; }
            }

            /// <summary>
            /// The schedule item to import from; it must be set before the data is loaded.
            /// </summary>
            public int SelectedScheduleItemID
            {
                get { return FSelectedScheduleItemID; }
                set { FSelectedScheduleItemID = value; }
            }
        }

        /// <summary>
        /// An entry frame that lists the entries of the parent's event item so they can be checked
        /// and brought in as competitors.
        /// </summary>
        public class SelectFromEntryFrame : EntryFrame
        {
            private CompetitorFrame FCompetitorFrame;

            public SelectFromEntryFrame(CompetitorFrame frame)
            {
                this.PageMode = false;
                this.ShowCheckBoxColumn = true;
                this.ShowImageColumn = true;

                FCompetitorFrame = frame;
            }

            public override string GetCommandText()
            {
                // Reads the parent's ScheduleItemInfo when building the query, which can trigger
                // that lazy load on the parent's connection.
                return
                    GameEntryIntf.Entry.GetCommandText_ByEventItemID(FCompetitorFrame.ScheduleItemInfo.EventItemID);
            }

            public CompetitorFrame CompetitorFrame
            {
                get { return FCompetitorFrame; }
            }
        }
    }
}
