/*
 * Loads and shows the competitor list for one scheduled athletics item, saves start-list, result
 * and ranking entries, and feeds print reports. GetCommandText first calls DoListViewTypeChanged,
 * which sets column widths on the shared VRS_AT_Intf.ATCompetitor field list for the current view
 * type. It then picks a query by match type: main/vice, all-around or individual. The Input_*
 * methods write one row to the database through Connection, then patch the same row in the local
 * data set so the grid updates without reloading. LoadDataSourceToMatchReport gathers game,
 * schedule, group, competitor, member, sub-item and round tables into a report data set.
 */
using System.Data;
using System.Windows.Forms;
using System.IO;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Report;
using Game.Foundation.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameResult.Database;
using Province.VRS.AT.Database;

namespace Province.VRS.AT.Business
{
    /// <summary>
    /// 径赛参赛对象的Form框架
    /// </summary>
    public class ATCompetitorFrame : CompetitorFrame, IATCompetitorLocal
    {
        /// <summary>
        /// Binds the frame to the ATCompetitor table interface and starts in the StartList view, so
        /// the first GetCommandText returns the start-list query and start-list columns.
        /// </summary>
        public ATCompetitorFrame()
            : base()
        {
            this.TableIntf = VRS_AT_Intf.ATCompetitor;
            this.Caption = VRS_AT_Intf.ATCompetitor.DisplayName;
            this.FrameName = VRS_AT_Intf.ATCompetitor.TableName;
            this.ListViewType = MatchReportType.DataType.StartList;
        }

        #region 数据库操作
        /// <summary>
        /// 获取当前的CommandText
        /// </summary>
        /// <returns></returns>
        public override string GetCommandText()
        {
            // Runs before the query is built, so the column widths on the shared field list
            // already match ListViewType when the caller lays out the grid from the returned
            // command.
            this.DoListViewTypeChanged();

            string vResult = "";
            // MainVice and AllAround each get their own query builder; every other match type,
            // including plain individual items, falls to the heat-based individual query. All
            // three get the same ScheduleItemID and ListViewType.
            switch (this.SportItemInfo.MatchType)
            {
                case GameMatchType.DataType.MainVice:
                    vResult = VRS_AT_Intf.ATCompetitor.GetCommandText_ByMainVice_ByScheduleItemID(this.ScheduleItemID, this.ListViewType); break;
                case GameMatchType.DataType.AllAround:
                    vResult = VRS_AT_Intf.ATCompetitor.GetCommandText_ByAllRound_ByScheduleItemID(this.ScheduleItemID, this.ListViewType); break;
                default:
                    vResult = VRS_AT_Intf.ATCompetitor.GetCommandText_ByIndividual_ByHeat_ByScheduleItemID(this.ScheduleItemID, this.ListViewType); break;
            }
            // With a filter handler attached, the base query becomes a subquery aliased T and the
            // handler's text is appended after "where 1 = 1". The handler must therefore return a
            // fragment that starts with a connector, e.g. a return of " and X = 1" gives "select *
            // from ( ... ) T where 1 = 1  and X = 1". With no handler the base query is returned
            // unchanged.
            if (!ReferenceEquals(this.GetValueEvent, null))
                vResult = " select * from ( " + vResult + " ) T where 1 = 1 "
                        + this.GetValueEvent(this, null).ToString();
            return vResult;
        }
        #endregion

        #region 分组录入
        /// <summary>
        /// 分组录入初始数据
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="AGroup"></param>
        /// <param name="AGroupOrder"></param>
        /// <param name="APriorResult"></param>
        /// <param name="AStartRemark"></param>
        public void Input_StartList(object KeyValue, int AGroup, int AGroupOrder,
            string APriorResult, string AStartRemark)
        {
            // The database write comes first. If it throws, LocalUpdate below is never reached, so
            // the grid is not changed.
            VRS_AT_Intf.ATCompetitor.Input_StartList(this.Connection, KeyValue, AGroup, AGroupOrder, APriorResult, AStartRemark);
            // LocalUpdate finds the local row whose ID column equals KeyValue and assigns values
            // by position. The name array and value array must stay the same length and in the
            // same order: Group gets AGroup, GroupOrder gets AGroupOrder, and so on.
            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                new string[] { 
                    VRS_AT_Intf.ATCompetitor.Group.FieldName, VRS_AT_Intf.ATCompetitor.GroupOrder.FieldName,
                    VRS_AT_Intf.ATCompetitor.PriorResult.FieldName, VRS_AT_Intf.ATCompetitor.StartRemark.FieldName },
                new object[] { 
                    AGroup, AGroupOrder, APriorResult, AStartRemark });
        }
        #endregion


        #region 成绩录入
        /// <summary>
        /// 成绩录入结果
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="ART"></param>
        /// <param name="AResult"></param>
        /// <param name="AScore"></param>
        /// <param name="AShape"></param>
        /// <param name="AResultRemark"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
        /// <param name="AGroupRank"></param>
        /// <param name="AGroupRankOrder"></param>
        public void Input_Result(object KeyValue, string ART, string AResult, string AScore,
            string AShape, string AResultRemark, object ARank, int ARankOrder, object AGroupRank,
            int AGroupRankOrder)
        {
            // Same pattern as Input_StartList: the row is saved through the connection first, then
            // mirrored into the local row with the same values.
            VRS_AT_Intf.ATCompetitor.Input_Result(this.Connection, KeyValue, ART, AResult, AScore,
                AShape, AResultRemark, ARank, ARankOrder, AGroupRank, AGroupRankOrder);
            // Pairing is by position, not by parameter name. ART goes to GroupReturn, AResult to
            // Result, AScore to Score, AShape to Return, AResultRemark to ResultRemark, then the
            // rank pair and the group-rank pair. Reordering either array silently writes values
            // into the wrong columns.
            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                new string[] {
                        VRS_AT_Intf.ATCompetitor.GroupReturn.FieldName, VRS_AT_Intf.ATCompetitor.Result.FieldName,
                        VRS_AT_Intf.ATCompetitor.Score.FieldName, VRS_AT_Intf.ATCompetitor.Return.FieldName,
                        VRS_AT_Intf.ATCompetitor.ResultRemark.FieldName, VRS_AT_Intf.ATCompetitor.Rank.FieldName,
                        VRS_AT_Intf.ATCompetitor.RankOrder.FieldName, VRS_AT_Intf.ATCompetitor.GroupRank.FieldName,
                        VRS_AT_Intf.ATCompetitor.GroupRankOrder.FieldName},
                new object[] {
                    ART, AResult, AScore, AShape, AResultRemark, ARank, ARankOrder,
                    AGroupRank, AGroupRankOrder });
        }
        /// <summary>
        /// 名次录入结果
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="AResult"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
        /// <param name="ARemark"></param>
        public void Input_Ranking(object KeyValue, string AResult, object ARank, int ARankOrder, string ARemark)
        {
            // The database call gets the same arguments whatever the match type. Only the local
            // mirror below differs by match type.
            VRS_AT_Intf.ATCompetitor.Input_Ranking(this.Connection, KeyValue, AResult, ARank, ARankOrder, ARemark);
            // For all-around and main/vice items the entered value is shown in the Total column;
            // for every other type it goes into Result. This matches the Ranking views, which show
            // Total for those two types and Result otherwise, so the edited value lands in a
            // visible column.
            if (this.SportItemInfo.MatchType == GameMatchType.DataType.AllAround ||
                this.SportItemInfo.MatchType == GameMatchType.DataType.MainVice)
                this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                    new string[] {
                        VRS_AT_Intf.ATCompetitor.Total.FieldName, VRS_AT_Intf.ATCompetitor.Rank.FieldName,
                        VRS_AT_Intf.ATCompetitor.RankOrder.FieldName, VRS_AT_Intf.ATCompetitor.Remark.FieldName },
                    new object[] { AResult, ARank, ARankOrder, ARemark });
            else
                this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                    new string[] {
                        VRS_AT_Intf.ATCompetitor.Result.FieldName, VRS_AT_Intf.ATCompetitor.Rank.FieldName,
                        VRS_AT_Intf.ATCompetitor.RankOrder.FieldName, VRS_AT_Intf.ATCompetitor.Remark.FieldName },
                    new object[] { AResult, ARank, ARankOrder, ARemark });
        }
        #endregion

        #region 切换菜单选项
        /// <summary>
        /// 切换菜单选项时
        /// </summary>
        protected override void DoListViewTypeChanged()
        {
            // Without a connection nothing changes, and the widths on the shared field list stay
            // as the last view left them. The main/vice and all-around branches also query the
            // database, which needs the connection.
            if (!ReferenceEquals(this.Connection, null))
            {
                // Uses the same three-way split by match type as GetCommandText, so the columns
                // shown always belong to the query that was chosen.
                switch (this.SportItemInfo.MatchType)
                {
                    case GameMatchType.DataType.MainVice:
                        this.DoListViewTypeChanged_ByMain_Vice(this.ListViewType);
                        break;
                    case GameMatchType.DataType.AllAround:
                        this.DoListViewTypeChanged_ByAllAround(this.ListViewType);
                        break;
                    default:
                        this.DoListViewTypeChanged_ByIndividual(this.ListViewType);
                        break;
                }
            }
        }
        /// <summary>
        /// 按单项切换菜单栏
        /// </summary>
        /// <param name="ListViewType"></param>
        private void DoListViewTypeChanged_ByIndividual(MatchReportType.DataType ListViewType)
        {
            // Every case first sets all fields to width 0 and then gives a width only to the
            // columns that view needs. The widths live on the shared VRS_AT_Intf.ATCompetitor
            // fields, so without the reset, columns from an earlier view would stay visible. A
            // ListViewType outside these four cases leaves the widths untouched.
            switch (ListViewType)
            {
                // Start list: group, order in group, name, delegation, prior result and start
                // remark.
                case MatchReportType.DataType.StartList:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.PriorResult.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.StartRemark.DisplayWidth = 10;
                    break;
                // First result view: group position, identity, the result and the rank within the
                // group.
                case MatchReportType.DataType.Result1:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    // GroupReturn is shown only when the item's Section is 0. Any other Section
                    // value leaves it at the 0 set by the reset loop.
                    if (this.SportItemInfo.Section == 0)
                        VRS_AT_Intf.ATCompetitor.GroupReturn.DisplayWidth = 10;
                    VRS_AT_Intf.ATCompetitor.Result.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.GroupRank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.ResultRemark.DisplayWidth = 10;
                    break;
                // Second result view: overall rank and group rank first, then group placement,
                // identity, result, Promotion and remark.
                case MatchReportType.DataType.Result2:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Rank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupRank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Result.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Promotion.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.ResultRemark.DisplayWidth = 10;
                    break;
                // Ranking view: rank, name, delegation, one value column and Remark.
                case MatchReportType.DataType.Ranking:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Rank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    // Chooses Total or Result for the ranking value, mirroring the column
                    // Input_Ranking writes to for the same match types.
                    if (this.SportItemInfo.MatchType == GameMatchType.DataType.AllAround ||
                        this.SportItemInfo.MatchType == GameMatchType.DataType.MainVice)
                        VRS_AT_Intf.ATCompetitor.Total.DisplayWidth = 20;
                    else
                        VRS_AT_Intf.ATCompetitor.Result.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Remark.DisplayWidth = 10;
                    break;
            }
        }
        /// <summary>
        /// 按主副项切换菜单栏
        /// </summary>
        /// <param name="ListViewType"></param>
        private void DoListViewTypeChanged_ByMain_Vice(MatchReportType.DataType ListViewType)
        {
            // Same reset-then-enable pattern as the individual views, with extra difference and
            // score columns for main/vice items.
            switch (ListViewType)
            {
                // The start-list columns are identical to the individual start list.
                case MatchReportType.DataType.StartList:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.PriorResult.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.StartRemark.DisplayWidth = 10;
                    break;
                // Main/vice first result view. On top of the individual layout it adds group-level
                // difference and score columns.
                case MatchReportType.DataType.Result1:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    // The Section test here does not use the parent item. It looks up the sub-item
                    // whose order matches the schedule item's Round, then loads that sub-item's
                    // info. The result decides whether GroupReturn is shown for this round. This
                    // costs a database round trip each time the view is refreshed.
                    int vSubID = FoundationIntf.SportSub.GetSportSubIDByOrder(this.Connection,
                        this.SportItemInfo.ID, this.ScheduleItemInfo.Round, true);
                    SportItemInfo vCurSportItemInfo = new SportItemInfo(this.Connection, vSubID);
                    if (vCurSportItemInfo.Section == 0)
                        VRS_AT_Intf.ATCompetitor.GroupReturn.DisplayWidth = 10;
                    // Result, GroupResultDIFF, Score and GroupScoreDIFF are all 20 wide, so the
                    // raw value and its group difference show side by side.
                    VRS_AT_Intf.ATCompetitor.Result.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.GroupResultDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Score.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.GroupScoreDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.GroupRank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.ResultRemark.DisplayWidth = 10;
                    break;
                // Second result view for main/vice: overall rank, group placement, then result,
                // score, Return and total, each shown with its difference column.
                case MatchReportType.DataType.Result2:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Rank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupRank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Result.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.ResultDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Score.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.ScoreDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Return.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Total.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.TotalDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.ResultRemark.DisplayWidth = 10;
                    break;
                // Main/vice ranking always shows Total, because the ranking value for these items
                // is kept in Total (see Input_Ranking).
                case MatchReportType.DataType.Ranking:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Rank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Total.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Remark.DisplayWidth = 10;
                    break;
            }
        }
        /// <summary>
        /// 按全能项目切换菜单栏
        /// </summary>
        /// <param name="ListViewType"></param>
        private void DoListViewTypeChanged_ByAllAround(MatchReportType.DataType ListViewType)
        {
            // All-around layouts follow the main/vice ones closely; the differences are noted on
            // the cases below.
            switch (ListViewType)
            {
                // The start-list columns are identical to the individual and main/vice start
                // lists.
                case MatchReportType.DataType.StartList:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.PriorResult.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.StartRemark.DisplayWidth = 10;
                    break;
                // All-around first result view. Like main/vice it checks Section on the sub-item
                // for the current round. Unlike main/vice, it gives the Result column no width
                // here, so only GroupResultDIFF, Score, GroupScoreDIFF, GroupRank and ResultRemark
                // appear after the identity columns.
                case MatchReportType.DataType.Result1:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    // The lookup matches the sub-item by its order against ScheduleItemInfo.Round,
                    // as in the main/vice view. Its Section then decides whether GroupReturn is
                    // shown.
                    int vSubID = FoundationIntf.SportSub.GetSportSubIDByOrder(this.Connection,
                        this.SportItemInfo.ID, this.ScheduleItemInfo.Round, true);
                    SportItemInfo vCurSportItemInfo = new SportItemInfo(this.Connection, vSubID);
                    if (vCurSportItemInfo.Section == 0)
                        VRS_AT_Intf.ATCompetitor.GroupReturn.DisplayWidth = 10;
                    VRS_AT_Intf.ATCompetitor.GroupResultDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Score.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.GroupScoreDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.GroupRank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.ResultRemark.DisplayWidth = 10;
                    break;
                // Second all-around result view. It matches the main/vice one except that Return
                // gets no width.
                case MatchReportType.DataType.Result2:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Rank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupRank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Group.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.GroupOrder.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Result.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.ResultDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Score.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.ScoreDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Total.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.TotalDIFF.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.ResultRemark.DisplayWidth = 10;
                    break;
                // All-around ranking shows Total, the column Input_Ranking fills for all-around
                // items.
                case MatchReportType.DataType.Ranking:
                    for (int i = 0; i < VRS_AT_Intf.ATCompetitor.FieldParams.Count; i++)
                        VRS_AT_Intf.ATCompetitor.FieldParams[i].DisplayWidth = 0;
                    VRS_AT_Intf.ATCompetitor.Rank.DisplayWidth = 4;
                    VRS_AT_Intf.ATCompetitor.Name.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.DelegationName.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Total.DisplayWidth = 20;
                    VRS_AT_Intf.ATCompetitor.Remark.DisplayWidth = 10;
                    break;
            }
        }
        #endregion

        #region 打印报表
        /// <summary>
        /// 为报表加载数据源
        /// </summary>
        /// <param name="Report"></param>
        public override void LoadDataSourceToMatchReport(GridReport Report, bool IsReportDesign = false)
        {
            #region 全局

            #region 全局数据表

            #region 加载全局表Game
            // Every table block below follows the same steps: fetch a DataTable, set its
            // TableName, add it to the report's source list under a caption, then load field
            // metadata from a table interface into the added item.
            DataTable vGameDataTable = null;
            // Under BusinessType2 the game query runs without a GameID filter. Under any other
            // business type the game table is limited to this frame's GameID.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                vGameDataTable = Connection.GetData(GameManageIntf.Game.GetCommandText_ByFullInfo(Connection.ProviderType));
            else
                vGameDataTable = Connection.GetData(GameManageIntf.Game.GetCommandText_ByFullInfo_ByGameID(Connection.ProviderType, GameID));
            vGameDataTable.TableName = GameManageIntf.Game.TableName;
            Synelix.Report.DataSet.DataTableItem vGameDataTableItem = Report.DataSet.SourceList.Add(vGameDataTable,
                GameManageIntf.Game.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameManageIntf.Game, vGameDataTableItem);
            #endregion

            #region 加载全局表ScheduleItem
            // Schedule item data for the printed item only, selected by ScheduleItemID.
            DataTable vScheduleItemDataTable = Connection.GetData(
                GameScheduleIntf.ScheduleItem.GetCommandText_ByPrint(Connection.ProviderType, ScheduleItemID));
            vScheduleItemDataTable.TableName = GameScheduleIntf.ScheduleItem.TableName;
            // vGameDataTableItem is reused as the "last added item" holder for every table that
            // follows. Only its final value is used after the last block.
            vGameDataTableItem = Report.DataSet.SourceList.Add(vScheduleItemDataTable,
                GameScheduleIntf.ScheduleItem.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameScheduleIntf.ScheduleItem, vGameDataTableItem);
            #endregion

            #region 加载全局表Group
            // The group table gets a fixed name "T_Group" and caption "组别" rather than names from
            // a table interface. Its field metadata is loaded from the ATCompetitor interface.
            DataTable vGroupDataTable = Connection.GetData(
                GameGatherIntf.MatchGroup.GetCommandText_BySchedueItemID(this.ScheduleItemID));
            vGroupDataTable.TableName = "T_Group";
            vGameDataTableItem = Report.DataSet.SourceList.Add(vGroupDataTable, "组别");
            FrameworkGlobal.LoadTableIntfToDataTableItem(VRS_AT_Intf.ATCompetitor, vGameDataTableItem);
            #endregion

            #endregion

            #region 项目参赛对象数据表

            #region 加载项目参赛对象数据表ATCompetitor
            // Adds the rows already loaded into the frame's local data set instead of querying
            // again. The report therefore prints exactly what the grid holds, including edits made
            // through LocalUpdate.
            vGameDataTableItem = Report.DataSet.SourceList.Add(this.LocalDataSet.Tables[0],
                VRS_AT_Intf.ATCompetitor.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(VRS_AT_Intf.ATCompetitor, vGameDataTableItem);
            #endregion

            #region 加载参赛对象数据表CompetitorMember
            // Member rows for the competitors of this schedule item, queried with the connection's
            // provider type.
            DataTable vCompetitorMemberDataTable = Connection.GetData(
                GameGatherIntf.CompetitorMember.GetCommandText_ByPrint(Connection.ProviderType, ScheduleItemID));
            vCompetitorMemberDataTable.TableName = GameGatherIntf.CompetitorMember.TableName;
            vGameDataTableItem = Report.DataSet.SourceList.Add(vCompetitorMemberDataTable,
                GameGatherIntf.CompetitorMember.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.CompetitorMember, vGameDataTableItem);
            #endregion

            #region 加载项目小类表
            // All sub-items under the current sport item. The main/vice and all-around views pick
            // a single sub-item from this same set by round order.
            DataTable vSportSubDataTable = Connection.GetData(FoundationIntf.SportSub.GetCommandText(SportItemInfo.ID));
            vSportSubDataTable.TableName = FoundationIntf.SportSub.TableName;
            vGameDataTableItem = Report.DataSet.SourceList.Add(vSportSubDataTable,
                FoundationIntf.SportSub.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(FoundationIntf.SportSub, vGameDataTableItem);
            #endregion

            #endregion

            #region 加载轮次表Competitor轮次成绩
            // Per-round competitor results for the schedule item, added under the fixed name
            // "T_Round" and caption "轮次成绩".
            DataTable vRoundDataTable = Connection.GetData(GameGatherIntf.Competitor.GetCommandText_ByRound(this.ScheduleItemID));
            vRoundDataTable.TableName = "T_Round";
            vGameDataTableItem = Report.DataSet.SourceList.Add(vRoundDataTable, "轮次成绩");
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.Competitor, vGameDataTableItem);
            #endregion

            //使他们关联
            FrameworkGlobal.UpdateDataTableItemFromTableIntf(vGameDataTableItem, GameScheduleIntf.ScheduleItem);
            #endregion
        }
        #endregion
    }
}
