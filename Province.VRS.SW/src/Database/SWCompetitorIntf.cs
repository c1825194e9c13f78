/*
 * Describes the swimming competitor table for a schedule item. It adds a section-result field to
 * the inherited competitor fields and builds SQL text that lists one schedule item's competitors
 * with their delegation short name and earlier section results. Start-list, result and ranking
 * input are forwarded to named database commands through the inherited Execute. DoCreate must have
 * run before Section or the command builder is used, because both rely on the FieldParam objects
 * it registers.
 */
using System;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Gather.Database;

namespace Province.VRS.SW.Database
{
    public class SWCompetitorIntf : CompetitorIntf, ISWCompetitor
    {
        #region 字段列表
        private FieldParam FSection;
        #endregion

        protected override void DoCreate()
        {
            base.DoCreate();
            // Registers the section-result column; this FieldParam's FieldName later names the
            // per-section columns in the generated query.
            FSection = FieldParams.Add("F_Section", typeof(string), 0, "分段成绩", 0);

            this.GroupReturn.DisplayName = "R.T";
            this.Name.Frozen = true;
            this.DelegationName.Frozen = true;
        }

        #region ==========  ISWCompetitor  ==========
        public FieldParam Section
        {
            get
            {
                return FSection;
            }
        }
        /// <summary>
        /// Returns SQL text rather than running it. The schedule item ID is an int and is formatted
        /// straight into the WHERE clause. The delegation short name from table b is aliased to the
        /// competitor's own delegation-name column, so callers read it under that name.
        /// </summary>
        public String GetCommandText_ByScheduleItemID_BySection_ByListViewType(int AScheduleItemID, int ASection, MatchReportType.DataType AListType)
        {
            string result = string.Format(@" select a.{0}
      , a.{1}
      , a.{2}
      , b.{3} as {4}
      , a.{5}
      , a.{6}
      , a.{7}
      , a.{8}
", ID.FieldName, Name.FieldName, DelegationID.FieldName, GameManageIntf.Delegation.ShortName.FieldName, DelegationName.FieldName, PriorResult.FieldName, Group.FieldName, GroupOrder.FieldName, GroupReturn.FieldName);

            // Adds one correlated subquery per earlier section, reading the competitor item row
            // whose order equals the section number. Sections run from 1 to ASection - 1, so with
            // ASection 3 the query gains two columns named Section's field name plus 1 and plus 2,
            // and ASection 1 or less adds none.
            for (int i = 1; i < ASection; i++)
            {
                result += string.Format(@"      , ( select x.{0}
        from {1} x 
        where x.{2} = a.{3}
          and x.{4} = {5}
         ) as {6}{5}
", GameGatherIntf.CompetitorItem.Result.FieldName, GameGatherIntf.CompetitorItem.TableName, GameGatherIntf.CompetitorItem.CompetitorID.FieldName,  ID.FieldName, GameGatherIntf.CompetitorItem.Order.FieldName, i, Section.FieldName);
            }

            // The delegation join and the schedule-item filter close the statement, so the ORDER
            // BY below is appended after them.
            result += string.Format(@"      , a.{0}
      , a.{1}
      , a.{2}
      , a.{3}
      , a.{4}
      , a.{5}
      , a.{6}
      , a.{7}
      , a.{8}
      , a.{9}
      , a.{10}
      , a.{11}
      , a.{12}
      , a.{13}
      , a.{14}
      , a.{15}
      , a.{16}
      , a.{17}
 from {18} a     , {19} b  where a.{20} = b.{21}
   and a.{22} = {23}
", Result.FieldName, Score.FieldName, Total.FieldName, Rank.FieldName, GroupRank.FieldName, StartRemark.FieldName, Promotion.FieldName, ResultRemark.FieldName, Remark.FieldName
, ResultDIFF.FieldName, ScoreDIFF.FieldName, TotalDIFF.FieldName, GroupResultDIFF.FieldName, GroupScoreDIFF.FieldName, GroupTotalDIFF.FieldName, RankOrder.FieldName, GroupRankOrder.FieldName, Return.FieldName
, TableName, GameManageIntf.Delegation.TableName, DelegationID.FieldName,  GameManageIntf.Delegation.ID.FieldName, ScheduleItemID.FieldName, AScheduleItemID);

            // Start lists and section competitor lists sort by group and group order, while result
            // lists sort by rank order first. Any other list type gets no ORDER BY, which leaves
            // the row order to the database.
            switch (AListType)
            {
                case MatchReportType.DataType.CompetitorStartList:
                case MatchReportType.DataType.SectionCompetitor:
                    result += string.Format(@" order by a.{0}
        , a.{1}", Group.FieldName, GroupOrder.FieldName);
                    break;
                case MatchReportType.DataType.NewMatchResultReport:
                case MatchReportType.DataType.CompetitorResult:
                    result += string.Format(@" order by a.{0}
        , a.{1}
        , a.{2}", RankOrder.FieldName, Group.FieldName, GroupOrder.FieldName);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Each input method passes GrantCode and the key ahead of its values, all positionally, so
        /// the argument order here has to match the parameter order of the named command.
        /// </summary>
        public void Input_StartList(WSConnection Connection, Object KeyValue, int AGroup, int AGroupOrder, string APriorResult, string AStartRemark)
        {
            Execute(Connection, "SWCompetitor_StartList", GrantCode, KeyValue, AGroup, AGroupOrder, APriorResult, AStartRemark);
        }
        public void Input_Result(WSConnection Connection, Object KeyValue, string ART, string AResult, string AScore, string AResultRemark, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder)
        {
            Execute(Connection, "SWCompetitor_Result", GrantCode, KeyValue, ART, AResult, AScore, AResultRemark, ARank, ARankOrder, AGroupRank, AGroupRankOrder);
        }
        public void Input_Ranking(WSConnection Connection, Object KeyValue, string AResult, object ARank, int ARankOrder, string ARemark)
        {
            Execute(Connection, "SWCompetitor_Ranking", GrantCode, KeyValue,  AResult, ARank, ARankOrder, ARemark);
        }
        #endregion
    }
}
