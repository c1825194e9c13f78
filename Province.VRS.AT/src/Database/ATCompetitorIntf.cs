/*
 * Builds SQL query text that lists the competitor rows of one schedule item for report output, and
 * forwards competitor data entry to named commands through the inherited Execute. Each query joins
 * the competitor table (alias a) with the delegation table (alias b) so the delegation short name
 * appears beside each competitor, and filters on the schedule item ID given by the caller. Three
 * dispatchers pick a query from a MatchReportType.DataType value: StartList and Ranking use shared
 * builders, and Result1 and Result2 use builders specific to individual heats, main/vice matches
 * or all-round matches. All seven queries select the same 26 columns. They differ only in column
 * order and sort order.
 */
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameResult.Database;
using Synelix.Enterprise;

namespace Province.VRS.AT.Database
{
    /// <summary>
    /// The field objects (ID, Group, Result and so on), TableName, Execute and GrantCode used
    /// throughout are inherited members, so each query's column names come from those objects'
    /// FieldName values at the time the text is built.
    /// </summary>
    public class ATCompetitorIntf : CompetitorIntf, IATCompetitor
    {
        /// <summary>
        /// Setup hook that relabels two of the inherited result fields for this sport.
        /// </summary>
        protected override void DoCreate()
        {

            // Runs the inherited setup first, so the two labels set below replace whatever display
            // names that setup gave these fields.
            base.DoCreate();

            // Only the DisplayName changes; the column name in Return.FieldName, used by every
            // query below, is left as it was.
            this.Return.DisplayName = "形态";
            // GroupReturn keeps its own column name as well; only the label read through
            // DisplayName changes.
            this.GroupReturn.DisplayName = "R.T";


        }

        #region 各种比赛方式的成绩报告程序列表取得命令
        //取得起点记录命令
        public string GetCommandText_ByScheduleItemID_ByStartList(int AScheduleItemID)
        {
            // Start list query for one schedule item. The comma join with the equality in the
            // where clause acts as an inner join, so a competitor whose DelegationID has no
            // matching delegation row is left out of the list. The int parameter is concatenated
            // as its decimal digits, for example 57 gives "= 57". Rows are sorted by Group and
            // then GroupOrder, so (2,1), (1,2), (1,1) come out as (1,1), (1,2), (2,1). The
            // delegation short name is aliased to DelegationName.FieldName so readers find it
            // under the competitor class's own field name.
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Group.FieldName + "\n" +
                "      , a." + GroupOrder.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + DelegationID.FieldName + "\n" +
                "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                "      , a." + PriorResult.FieldName + "\n" +
                "      , a." + StartRemark.FieldName + "\n" +
                "      , a." + Result.FieldName + "\n" +
                "      , a." + ResultDIFF.FieldName + "\n" +
                "      , a." + Rank.FieldName + "\n" +
                "      , a." + RankOrder.FieldName + "\n" +
                "      , a." + Promotion.FieldName + "\n" +
                "      , a." + ResultRemark.FieldName + "\n" +
                "      , a." + Remark.FieldName + "\n" +
                "      , a." + GroupResultDIFF.FieldName + "\n" +
                "      , a." + GroupRank.FieldName + "\n" +
                "      , a." + GroupRankOrder.FieldName + "\n" +
                "      , a." + Return.FieldName + "\n" +
                "      , a." + Score.FieldName + "\n" +
                "      , a." + ScoreDIFF.FieldName + "\n" +
                "      , a." + Total.FieldName + "\n" +
                "      , a." + TotalDIFF.FieldName + "\n" +
                "      , a." + GroupScoreDIFF.FieldName + "\n" +
                "      , a." + GroupReturn.FieldName + "\n" +
                "      , a." + GroupTotalDIFF.FieldName + "\n" +
                " from " + TableName + " a     , " + GameManageIntf.Delegation.TableName + " b " +
                " where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "   and a." + ScheduleItemID.FieldName + " = " + AScheduleItemID + "\n" +
                " order by a." + Group.FieldName + "\n" +
                "        , a." + GroupOrder.FieldName;
        }


        //取得个人项目的场次的特定成绩报告程序的所有记录命令
        //按单个项目的场次取得，而不是按单个比赛取得
        public string GetCommandText_ByIndividual_ByHeat_ByScheduleItemID(int AScheduleItemID, MatchReportType.DataType AListType)
        {
            // Chooses the query for an individual event heat. StartList and Ranking go to builders
            // that are also used by the other two dispatchers, so changing those builders affects
            // every match mode.
            switch (AListType)
            {
                case MatchReportType.DataType.StartList:
                    return GetCommandText_ByScheduleItemID_ByStartList(AScheduleItemID);
                case MatchReportType.DataType.Result1:
                    return GetCommandText_ByIndividual_ByHeat_ByScheduleItemID_ByResult1(AScheduleItemID);
                case MatchReportType.DataType.Result2:
                    return GetCommandText_ByIndividual_ByHeat_ByScheduleItemID_ByResult2(AScheduleItemID);
                case MatchReportType.DataType.Ranking:
                    return GetCommandText_ByScheduleItemID_ByRanking(AScheduleItemID);
                default:
                    // Any DataType not handled above yields an empty string rather than an
                    // exception, so callers must check for empty text before running it.
                    return "";
            }
        }

        //场次成绩表
        public string GetCommandText_ByIndividual_ByHeat_ByScheduleItemID_ByResult1(int AScheduleItemID)
        {
            // Heat result sheet for individual events. The join and filter are the same as in the
            // start list, but the sort is Group, then GroupRankOrder, then GroupOrder. Each group
            // therefore appears in its ranking order, and GroupOrder decides ties. Example: in
            // group 1, two competitors both with GroupRankOrder 1 and GroupOrder 3 and 2 are
            // listed with GroupOrder 2 first.
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Group.FieldName + "\n" +
                "      , a." + GroupOrder.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + DelegationID.FieldName + "\n" +
                "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                "      , a." + GroupReturn.FieldName + "\n" +
                "      , a." + Result.FieldName + "\n" +
                "      , a." + GroupResultDIFF.FieldName + "\n" +
                "      , a." + GroupRank.FieldName + "\n" +
                "      , a." + ResultRemark.FieldName + "\n" +
                "      , a." + Rank.FieldName + "\n" +
                "      , a." + ResultDIFF.FieldName + "\n" +
                "      , a." + PriorResult.FieldName + "\n" +
                "      , a." + StartRemark.FieldName + "\n" +
                "      , a." + Remark.FieldName + "\n" +
                "      , a." + RankOrder.FieldName + "\n" +
                "      , a." + GroupRankOrder.FieldName + "\n" +
                "      , a." + Promotion.FieldName + "\n" +
                "      , a." + Return.FieldName + "\n" +
                "      , a." + Score.FieldName + "\n" +
                "      , a." + ScoreDIFF.FieldName + "\n" +
                "      , a." + Total.FieldName + "\n" +
                "      , a." + TotalDIFF.FieldName + "\n" +
                "      , a." + GroupScoreDIFF.FieldName + "\n" +
                "      , a." + GroupTotalDIFF.FieldName + "\n" +
                " from " + TableName + " a     , " + GameManageIntf.Delegation.TableName + " b " +
                " where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "   and a." + ScheduleItemID.FieldName + " = " + AScheduleItemID + "\n" +
                " order by a." + Group.FieldName + "\n" +
                "        , a." + GroupRankOrder.FieldName + "\n" +
                "        , a." + GroupOrder.FieldName;
        }

        //按组的排名成绩表
        public string GetCommandText_ByIndividual_ByHeat_ByScheduleItemID_ByResult2(int AScheduleItemID)
        {
            // Ranking sheet for individual events across all groups. The sort is RankOrder first,
            // so groups are interleaved by overall position, and GroupRankOrder then GroupOrder
            // break ties. Example: two competitors sharing RankOrder 3, one with GroupRankOrder 1
            // and one with 2, are listed with the GroupRankOrder 1 row first. The columns lead
            // with Rank and GroupRank.
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Rank.FieldName + "\n" +
                "      , a." + GroupRank.FieldName + "\n" +
                "      , a." + Group.FieldName + "\n" +
                "      , a." + GroupOrder.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + DelegationID.FieldName + "\n" +
                "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                "      , a." + Result.FieldName + "\n" +
                "      , a." + ResultDIFF.FieldName + "\n" +
                "      , a." + Promotion.FieldName + "\n" +
                "      , a." + ResultRemark.FieldName + "\n" +
                "      , a." + GroupResultDIFF.FieldName + "\n" +
                "      , a." + PriorResult.FieldName + "\n" +
                "      , a." + StartRemark.FieldName + "\n" +
                "      , a." + Remark.FieldName + "\n" +
                "      , a." + RankOrder.FieldName + "\n" +
                "      , a." + GroupRankOrder.FieldName + "\n" +
                "      , a." + Return.FieldName + "\n" +
                "      , a." + Score.FieldName + "\n" +
                "      , a." + ScoreDIFF.FieldName + "\n" +
                "      , a." + Total.FieldName + "\n" +
                "      , a." + TotalDIFF.FieldName + "\n" +
                "      , a." + GroupScoreDIFF.FieldName + "\n" +
                "      , a." + GroupReturn.FieldName + "\n" +
                "      , a." + GroupTotalDIFF.FieldName + "\n" +
                " from " + TableName + " a     , " + GameManageIntf.Delegation.TableName + " b " +
                " where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "   and a." + ScheduleItemID.FieldName + " = " + AScheduleItemID + "\n" +
                " order by a." + RankOrder.FieldName + "\n" +
                "        , a." + GroupRankOrder.FieldName + "\n" +
                "        , a." + GroupOrder.FieldName;
        }
        //取得团体赛的特定成绩报告程序的记录命令
        //主场和客场
        public string GetCommandText_ByMainVice_ByScheduleItemID(int AScheduleItemID, MatchReportType.DataType AListType)
        {
            // Chooses the query for main/vice matches. Only Result1 and Result2 differ from the
            // individual dispatcher; start list and ranking use the same shared builders.
            switch (AListType)
            {
                case MatchReportType.DataType.StartList:
                    return GetCommandText_ByScheduleItemID_ByStartList(AScheduleItemID);
                case MatchReportType.DataType.Result1:
                    return GetCommandText_ByMainVice_ByScheduleItemID_ByResult1(AScheduleItemID);
                case MatchReportType.DataType.Result2:
                    return GetCommandText_ByMainVice_ByScheduleItemID_ByResult2(AScheduleItemID);
                case MatchReportType.DataType.Ranking:
                    return GetCommandText_ByScheduleItemID_ByRanking(AScheduleItemID);
                default:
                    // As in the other dispatchers, an unhandled DataType returns an empty string.
                    return "";
            }
        }

        //场次成绩表
        public string GetCommandText_ByMainVice_ByScheduleItemID_ByResult1(int AScheduleItemID)
        {
            // Main/vice heat result sheet. It has the same filter and the same Group,
            // GroupRankOrder, GroupOrder sort as the individual heat sheet. The columns are
            // ordered so that the group totals and score columns (GroupTotalDIFF, Score,
            // GroupScoreDIFF) come right after Result.
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Group.FieldName + "\n" +
                "      , a." + GroupOrder.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + DelegationID.FieldName + "\n" +
                "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                "      , a." + GroupReturn.FieldName + "\n" +
                "      , a." + Result.FieldName + "\n" +
                "      , a." + GroupTotalDIFF.FieldName + "\n" +
                "      , a." + Score.FieldName + "\n" +
                "      , a." + GroupScoreDIFF.FieldName + "\n" +
                "      , a." + ResultRemark.FieldName + "\n" +
                "      , a." + ScoreDIFF.FieldName + "\n" +
                "      , a." + Return.FieldName + "\n" +
                "      , a." + Total.FieldName + "\n" +
                "      , a." + TotalDIFF.FieldName + "\n" +
                "      , a." + GroupResultDIFF.FieldName + "\n" +
                "      , a." + GroupRank.FieldName + "\n" +
                "      , a." + Rank.FieldName + "\n" +
                "      , a." + ResultDIFF.FieldName + "\n" +
                "      , a." + PriorResult.FieldName + "\n" +
                "      , a." + StartRemark.FieldName + "\n" +
                "      , a." + Remark.FieldName + "\n" +
                "      , a." + RankOrder.FieldName + "\n" +
                "      , a." + GroupRankOrder.FieldName + "\n" +
                "      , a." + Promotion.FieldName + "\n" +
                " from " + TableName + " a     , " + GameManageIntf.Delegation.TableName + " b " +
                " where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "   and a." + ScheduleItemID.FieldName + " = " + AScheduleItemID + "\n" +
                " order by a." + Group.FieldName + "\n" +
                "        , a." + GroupRankOrder.FieldName + "\n" +
                "        , a." + GroupOrder.FieldName;
        }

        //按组的排名成绩表
        public string GetCommandText_ByMainVice_ByScheduleItemID_ByResult2(int AScheduleItemID)
        {
            // Main/vice ranking sheet, sorted by RankOrder, GroupRankOrder, GroupOrder like the
            // individual ranking sheet. Score, ScoreDIFF, Return, Total and TotalDIFF are placed
            // directly after Result and ResultDIFF, and the group score, return and total columns
            // are moved to the end.
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Rank.FieldName + "\n" +
                "      , a." + GroupRank.FieldName + "\n" +
                "      , a." + Group.FieldName + "\n" +
                "      , a." + GroupOrder.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + DelegationID.FieldName + "\n" +
                "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                "      , a." + Result.FieldName + "\n" +
                "      , a." + ResultDIFF.FieldName + "\n" +
                "      , a." + Score.FieldName + "\n" +
                "      , a." + ScoreDIFF.FieldName + "\n" +
                "      , a." + Return.FieldName + "\n" +
                "      , a." + Total.FieldName + "\n" +
                "      , a." + TotalDIFF.FieldName + "\n" +
                "      , a." + ResultRemark.FieldName + "\n" +
                "      , a." + GroupResultDIFF.FieldName + "\n" +
                "      , a." + PriorResult.FieldName + "\n" +
                "      , a." + StartRemark.FieldName + "\n" +
                "      , a." + Remark.FieldName + "\n" +
                "      , a." + RankOrder.FieldName + "\n" +
                "      , a." + GroupRankOrder.FieldName + "\n" +
                "      , a." + Promotion.FieldName + "\n" +
                "      , a." + GroupScoreDIFF.FieldName + "\n" +
                "      , a." + GroupReturn.FieldName + "\n" +
                "      , a." + GroupTotalDIFF.FieldName + "\n" +
                " from " + TableName + " a     , " + GameManageIntf.Delegation.TableName + " b " +
                " where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "   and a." + ScheduleItemID.FieldName + " = " + AScheduleItemID + "\n" +
                " order by a." + RankOrder.FieldName + "\n" +
                "        , a." + GroupRankOrder.FieldName + "\n" +
                "        , a." + GroupOrder.FieldName;
        }

        //取得所有轮次比赛的特定成绩报告程序的记录命令
        public string GetCommandText_ByAllRound_ByScheduleItemID(int AScheduleItemID, MatchReportType.DataType AListType)
        {
            // Chooses the query for all-round matches. It has the same shape as the other two
            // dispatchers, and the same shared start list and ranking builders.
            switch (AListType)
            {
                case MatchReportType.DataType.StartList:
                    return GetCommandText_ByScheduleItemID_ByStartList(AScheduleItemID);
                case MatchReportType.DataType.Result1:
                    return GetCommandText_ByAllRound_ByScheduleItemID_ByResult1(AScheduleItemID);
                case MatchReportType.DataType.Result2:
                    return GetCommandText_ByAllRound_ByScheduleItemID_ByResult2(AScheduleItemID);
                case MatchReportType.DataType.Ranking:
                    return GetCommandText_ByScheduleItemID_ByRanking(AScheduleItemID);
                default:
                    // Unknown list types fall through to an empty string here too.
                    return "";
            }
        }

        //场次成绩表
        public string GetCommandText_ByAllRound_ByScheduleItemID_ByResult1(int AScheduleItemID)
        {
            // All-round heat result sheet. The sort is Group, GroupRankOrder, GroupOrder, like the
            // other heat sheets. Score and GroupScoreDIFF are placed after Result and
            // GroupResultDIFF, ahead of GroupRank.
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Group.FieldName + "\n" +
                "      , a." + GroupOrder.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + DelegationID.FieldName + "\n" +
                "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                "      , a." + GroupReturn.FieldName + "\n" +
                "      , a." + Result.FieldName + "\n" +
                "      , a." + GroupResultDIFF.FieldName + "\n" +
                "      , a." + Score.FieldName + "\n" +
                "      , a." + GroupScoreDIFF.FieldName + "\n" +
                "      , a." + GroupRank.FieldName + "\n" +
                "      , a." + ResultRemark.FieldName + "\n" +
                "      , a." + Rank.FieldName + "\n" +
                "      , a." + ResultDIFF.FieldName + "\n" +
                "      , a." + PriorResult.FieldName + "\n" +
                "      , a." + StartRemark.FieldName + "\n" +
                "      , a." + Remark.FieldName + "\n" +
                "      , a." + RankOrder.FieldName + "\n" +
                "      , a." + GroupRankOrder.FieldName + "\n" +
                "      , a." + Promotion.FieldName + "\n" +
                "      , a." + Return.FieldName + "\n" +
                "      , a." + ScoreDIFF.FieldName + "\n" +
                "      , a." + Total.FieldName + "\n" +
                "      , a." + TotalDIFF.FieldName + "\n" +
                "      , a." + GroupTotalDIFF.FieldName + "\n" +
                " from " + TableName + " a     , " + GameManageIntf.Delegation.TableName + " b " +
                " where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "   and a." + ScheduleItemID.FieldName + " = " + AScheduleItemID + "\n" +
                " order by a." + Group.FieldName + "\n" +
                "        , a." + GroupRankOrder.FieldName + "\n" +
                "        , a." + GroupOrder.FieldName;
        }

        //按组的排名成绩表
        public string GetCommandText_ByAllRound_ByScheduleItemID_ByResult2(int AScheduleItemID)
        {
            // All-round ranking sheet, sorted by RankOrder, GroupRankOrder, GroupOrder. The column
            // order matches the individual ranking sheet except that GroupReturn is moved to the
            // end.
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Rank.FieldName + "\n" +
                "      , a." + GroupRank.FieldName + "\n" +
                "      , a." + Group.FieldName + "\n" +
                "      , a." + GroupOrder.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + DelegationID.FieldName + "\n" +
                "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                "      , a." + Result.FieldName + "\n" +
                "      , a." + ResultDIFF.FieldName + "\n" +
                "      , a." + Promotion.FieldName + "\n" +
                "      , a." + ResultRemark.FieldName + "\n" +
                "      , a." + GroupResultDIFF.FieldName + "\n" +
                "      , a." + PriorResult.FieldName + "\n" +
                "      , a." + StartRemark.FieldName + "\n" +
                "      , a." + Remark.FieldName + "\n" +
                "      , a." + RankOrder.FieldName + "\n" +
                "      , a." + GroupRankOrder.FieldName + "\n" +
                "      , a." + Return.FieldName + "\n" +
                "      , a." + Score.FieldName + "\n" +
                "      , a." + ScoreDIFF.FieldName + "\n" +
                "      , a." + Total.FieldName + "\n" +
                "      , a." + TotalDIFF.FieldName + "\n" +
                "      , a." + GroupScoreDIFF.FieldName + "\n" +
                "      , a." + GroupTotalDIFF.FieldName + "\n" +
                "      , a." + GroupReturn.FieldName + "\n" +
                " from " + TableName + " a     , " + GameManageIntf.Delegation.TableName + " b " +
                " where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "   and a." + ScheduleItemID.FieldName + " = " + AScheduleItemID + "\n" +
                " order by a." + RankOrder.FieldName + "\n" +
                "        , a." + GroupRankOrder.FieldName + "\n" +
                "        , a." + GroupOrder.FieldName;
        }

        //最终成绩（排名成绩表
        public string GetCommandText_ByScheduleItemID_ByRanking(int AScheduleItemID)
        {
            // Final ranking query shared by all three dispatchers. It uses the same RankOrder,
            // GroupRankOrder, GroupOrder sort as the Result2 sheets and selects the same column
            // set. Rank, Name, delegation, Result, Total and Remark come first, so any change here
            // alters the Ranking output of every match mode.
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Rank.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + DelegationID.FieldName + "\n" +
                "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                "      , a." + Result.FieldName + "\n" +
                "      , a." + Total.FieldName + "\n" +
                "      , a." + Remark.FieldName + "\n" +
                "      , a." + ResultDIFF.FieldName + "\n" +
                "      , a." + Promotion.FieldName + "\n" +
                "      , a." + ResultRemark.FieldName + "\n" +
                "      , a." + GroupRank.FieldName + "\n" +
                "      , a." + Group.FieldName + "\n" +
                "      , a." + GroupOrder.FieldName + "\n" +
                "      , a." + GroupResultDIFF.FieldName + "\n" +
                "      , a." + PriorResult.FieldName + "\n" +
                "      , a." + StartRemark.FieldName + "\n" +
                "      , a." + RankOrder.FieldName + "\n" +
                "      , a." + GroupRankOrder.FieldName + "\n" +
                "      , a." + Return.FieldName + "\n" +
                "      , a." + Score.FieldName + "\n" +
                "      , a." + ScoreDIFF.FieldName + "\n" +
                "      , a." + TotalDIFF.FieldName + "\n" +
                "      , a." + GroupScoreDIFF.FieldName + "\n" +
                "      , a." + GroupReturn.FieldName + "\n" +
                "      , a." + GroupTotalDIFF.FieldName + "\n" +
                " from " + TableName + " a     , " + GameManageIntf.Delegation.TableName + " b " +
                " where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "   and a." + ScheduleItemID.FieldName + " = " + AScheduleItemID + "\n" +
                " order by a." + RankOrder.FieldName + "\n" +
                "        , a." + GroupRankOrder.FieldName + "\n" +
                "        , a." + GroupOrder.FieldName;
        }

        #endregion

        #region 各种比赛类型的数据输入
        /// <summary>
        /// Writes start list data for one competitor record identified by KeyValue: its group, its
        /// order within the group, the prior result and the start remark.
        /// </summary>
        public void Input_StartList(WSConnection Connection, object KeyValue, int AGroup, int AGroupOrder, string APriorResult, string AStartRemark)
        {
            // The values go to Execute after GrantCode and the record key in the order listed.
            // Reordering them changes which value lands in which position of the named command.
            Execute(Connection, "ATCompetitor_StartList", GrantCode, KeyValue, AGroup, AGroupOrder, APriorResult, AStartRemark);
        }

        /// <summary>
        /// Writes result data for one competitor. ARank and AGroupRank are typed as object, so a
        /// caller may pass a value other than an integer, while the two rank orders must be ints.
        /// Result, score and shape values are passed as strings.
        /// </summary>
        public void Input_Result(WSConnection Connection, object KeyValue, string ART, string AResult, string AScore, string AShape, string AResultRemark, object ARank, int ARankOrder, object AGroupRank,int AGroupRankOrder)
        {
            // The argument order here (ART first, then result, score, shape, remark, ranks and
            // rank orders) differs from the parameter list's grouping only by naming; it is the
            // positional order Execute receives.
            Execute(Connection, "ATCompetitor_Result", GrantCode, KeyValue,ART, AResult,AScore, AShape, AResultRemark,ARank,ARankOrder,AGroupRank,AGroupRankOrder);
        }
        /// <summary>
        /// Writes the final ranking for one competitor record: result text, rank (typed object),
        /// rank order and remark.
        /// </summary>
        public void Input_Ranking(WSConnection Connection, object KeyValue, string AResult, object ARank, int ARankOrder, string ARemark)
        {
            // Like the other input methods, it prepends GrantCode and the key before the values,
            // so the named command receives six values in this order.
            Execute(Connection, "ATCompetitor_Ranking", GrantCode, KeyValue,  AResult, ARank, ARankOrder,ARemark);
        }
        #endregion
    }
}
