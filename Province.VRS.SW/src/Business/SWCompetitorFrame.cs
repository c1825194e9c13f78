/*
 * Builds and maintains the competitor rows of one schedule item for this frame. It composes the
 * list query, and writes start-list, result, ranking and per-section entries first to the database
 * and then into the locally loaded table through LocalUpdate. It also sets which grid columns are
 * shown for the current list view type and match type, fills report data sources, and creates
 * reports from the sport template configuration. Most methods read shared state from the base
 * frame: SportItemInfo, SportSubInfo, ScheduleItemInfo, ScheduleItemID, ListViewType and
 * Connection.
 */
using System;

using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Report;
using Synelix.Report.DataSet;

using Province.VRS.SW.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.GameResult.Database;
using Game.Foundation.Database;

using Province.CYSAVEX.Gather.Business;

namespace Province.VRS.SW.Business
{
    /// <summary>
    /// 游泳记录
    /// </summary>
    public class SWCompetitorFrame : CompetitorFrame, ISWCompetitorLocal
    {
        /// <summary>
        /// 创建实例
        /// </summary>
        public SWCompetitorFrame()
            : base()
        {
            // Binds the frame to the SWCompetitor table interface. ListViewType starts as
            // SectionCompetitor, and GetCommandText and SetGridViewColumns both branch on it until
            // a caller changes it.
            base.TableIntf = VRS_SW_Intf.SWCompetitor;
            base.Caption = VRS_SW_Intf.SWCompetitor.DisplayName;
            base.FrameName = VRS_SW_Intf.SWCompetitor.TableName;
            base.ListViewType = MatchReportType.DataType.SectionCompetitor;
        }

        #region 重载方法

        /// <summary>
        /// 取命令文本
        /// </summary>
        /// <returns>命令文本</returns>
        public override string GetCommandText()
        {
            // The section count normally comes from the sport item. For the BWARACE and BWATECH
            // match types, the sub item's count replaces it. SetGridViewColumns applies the same
            // rule, so the two must be changed together.
            int LSection = base.SportItemInfo.Section;
            if (base.SportItemInfo.MatchType == GameMatchType.DataType.BWARACE || base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH)
            {
                LSection = base.SportSubInfo.Section;
            }

            // The base query depends on the schedule item, the chosen section count and the
            // current list view type.
            string LCommandText = VRS_SW_Intf.SWCompetitor.GetCommandText_ByScheduleItemID_BySection_ByListViewType(base.ScheduleItemID,
                LSection, base.ListViewType);
            // When GetValueEvent is set, the base query is wrapped as derived table T and the
            // handler's text is appended as-is after "where 1 = 1". The handler must therefore
            // return an empty string or a clause starting with "and". For example, " and X = 2"
            // gives "select * from ( ... ) T where 1 = 1  and X = 2".
            if (!ReferenceEquals(base.GetValueEvent, null))
            {
                LCommandText = @" select * from ( " + LCommandText + @" ) T where 1 = 1 " + base.GetValueEvent(this, null).ToString();
            }

            return LCommandText;
        }

        /// <summary>
        /// 录入起点名单项
        /// </summary>
        /// <param name="KeyValue">键</param>
        /// <param name="AGroup">组</param>
        /// <param name="AGroupOrder">组内顺序</param>
        /// <param name="APriorResult">预赛成绩</param>
        /// <param name="AStartRemark">出场备注</param>
        public void Input_StartList(object KeyValue, int AGroup, int AGroupOrder, string APriorResult, string AStartRemark)
        {
            // The database write comes first. LocalUpdate then finds the local row whose ID field
            // equals KeyValue and sets the listed fields. The field-name array and the value array
            // are paired by position, so their orders must match.
            VRS_SW_Intf.SWCompetitor.Input_StartList(base.Connection, KeyValue, AGroup, AGroupOrder, APriorResult, AStartRemark);
            base.LocalUpdate(base.TableIntf.ID.FieldName,
                        KeyValue, 
                        new string[] { VRS_SW_Intf.SWCompetitor.Group.FieldName,
                                      VRS_SW_Intf.SWCompetitor.GroupOrder.FieldName,
                                      VRS_SW_Intf.SWCompetitor.PriorResult.FieldName,
                                      VRS_SW_Intf.SWCompetitor.StartRemark.FieldName },
                        new object[] { AGroup, AGroupOrder, APriorResult, AStartRemark }); 
        }

        /// <summary>
        /// 录入成绩
        /// </summary>
        /// <param name="KeyValue">键</param>
        /// <param name="ART">组</param>
        /// <param name="AResult">成绩</param>
        /// <param name="AScore">得分</param>
        /// <param name="AResultRemark">比赛/成绩备注</param>
        /// <param name="ARank">成绩排名</param>
        /// <param name="ARankOrder">成绩排名顺序</param>
        /// <param name="AGroupRank">组内成绩排名</param>
        /// <param name="AGroupRankOrder">组内成绩排名的顺序</param>
        public void Input_Result(object KeyValue, string ART, string AResult, string AScore, string AResultRemark, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder)
        {
            // ART is stored in the GroupReturn column; the remaining seven values map in order to
            // Result through GroupRankOrder. ARank and AGroupRank are objects, so callers can pass
            // values such as DBNull where no rank exists.
            VRS_SW_Intf.SWCompetitor.Input_Result(base.Connection, KeyValue, ART, AResult, AScore, AResultRemark, ARank, ARankOrder, AGroupRank, AGroupRankOrder);
            base.LocalUpdate(base.TableIntf.ID.FieldName,
                        KeyValue,
                        new string[] { VRS_SW_Intf.SWCompetitor.GroupReturn.FieldName,
                                       VRS_SW_Intf.SWCompetitor.Result.FieldName,
                                       VRS_SW_Intf.SWCompetitor.Score.FieldName,
                                       VRS_SW_Intf.SWCompetitor.ResultRemark.FieldName,
                                       VRS_SW_Intf.SWCompetitor.Rank.FieldName,
                                       VRS_SW_Intf.SWCompetitor.RankOrder.FieldName,
                                       VRS_SW_Intf.SWCompetitor.GroupRank.FieldName,
                                       VRS_SW_Intf.SWCompetitor.GroupRankOrder.FieldName },
                        new object[] { ART, AResult, AScore, AResultRemark, ARank, ARankOrder, AGroupRank, AGroupRankOrder });
        }

        /// <summary>
        /// 录入排名项
        /// </summary>
        /// <param name="KeyValue">键</param>
        /// <param name="AResult">成绩</param>
        /// <param name="ARank">排名</param>
        /// <param name="ARankOrder">排名顺序</param>
        /// <param name="ARemark">排名备注</param>
        public void Input_Ranking(object KeyValue, string AResult, object ARank, int ARankOrder, string ARemark)
        {
            // The database call is the same for every match type. Only the local mirror differs:
            // for BWARACE and BWATECH the AResult value goes into the Total column, otherwise into
            // Result.
            VRS_SW_Intf.SWCompetitor.Input_Ranking(base.Connection, KeyValue, AResult, ARank, ARankOrder, ARemark);
            if (base.SportItemInfo.MatchType == GameMatchType.DataType.BWARACE || base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH)
            {
                base.LocalUpdate(base.TableIntf.ID.FieldName,
                        KeyValue,
                        new string[] { VRS_SW_Intf.SWCompetitor.Total.FieldName,
                                       VRS_SW_Intf.SWCompetitor.Rank.FieldName,
                                       VRS_SW_Intf.SWCompetitor.RankOrder.FieldName,
                                       VRS_SW_Intf.SWCompetitor.Remark.FieldName },
                        new object[] { AResult, ARank, ARankOrder, ARemark });
            }
            else
            {
                base.LocalUpdate(base.TableIntf.ID.FieldName,
                        KeyValue,
                        new string[] { VRS_SW_Intf.SWCompetitor.Result.FieldName,
                                       VRS_SW_Intf.SWCompetitor.Rank.FieldName,
                                       VRS_SW_Intf.SWCompetitor.RankOrder.FieldName,
                                       VRS_SW_Intf.SWCompetitor.Remark.FieldName },
                        new object[] { AResult, ARank, ARankOrder, ARemark });
            }
        }

        /// <summary>
        /// 录入单项
        /// </summary>
        /// <param name="ACompetitorID">竞赛团体项目ID</param>
        /// <param name="AOrder">趟次ID</param>
        /// <param name="AResult">成绩</param>
        public void Input_Section(int ACompetitorID, int AOrder, string AResult)
        {
            // Stores one section value. The local column name is the Section field name followed
            // by the order number, so AOrder 3 updates the column named Section field name plus
            // "3".
            GameGatherIntf.CompetitorItem.Input(base.Connection, ACompetitorID, AOrder, AResult);
            base.LocalUpdate(base.TableIntf.ID.FieldName,
                        ACompetitorID,
                        new string[] { VRS_SW_Intf.SWCompetitor.Section.FieldName + AOrder.ToString() },
                        new object[] { AResult });

            // The handler is raised after the local update, so it sees the new value. The sender
            // is the matching DataColumn of PageTable; a DataColumnCollection lookup by a missing
            // name yields null.
            if (!ReferenceEquals(OnSectionChanged, null))
                OnSectionChanged(this.PageTable.Columns[VRS_SW_Intf.SWCompetitor.Section.FieldName + AOrder.ToString()], EventArgs.Empty);
        }

        /// <summary>
        /// 设置网格列
        /// </summary>
        /// <param name="Grid">网格</param>
        public override void SetGridViewColumns(DataGridView Grid)
        {
            // The base class builds the columns first; the lines below only adjust visibility,
            // headers and formatting. Each indexed column must exist in the grid.
            base.SetGridViewColumns(Grid);

            // Group and GroupOrder are hidden only in the CompetitorResult view. PriorResult shows
            // only on start lists, and GroupReturn only in the SectionCompetitor view.
            Grid.Columns[VRS_SW_Intf.SWCompetitor.Group.FieldName].Visible = base.ListViewType != MatchReportType.DataType.CompetitorResult;
            Grid.Columns[VRS_SW_Intf.SWCompetitor.GroupOrder.FieldName].Visible = base.ListViewType != MatchReportType.DataType.CompetitorResult;
            Grid.Columns[VRS_SW_Intf.SWCompetitor.PriorResult.FieldName].Visible = base.ListViewType == MatchReportType.DataType.CompetitorStartList;
            Grid.Columns[VRS_SW_Intf.SWCompetitor.GroupReturn.FieldName].Visible = base.ListViewType == MatchReportType.DataType.SectionCompetitor;

            // Score and Total, and the four difference columns below, are shown only for the
            // BWATECH match type.
            Grid.Columns[VRS_SW_Intf.SWCompetitor.Score.FieldName].Visible = (base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH);
            Grid.Columns[VRS_SW_Intf.SWCompetitor.Total.FieldName].Visible = (base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH);

            //起点单
            Grid.Columns[VRS_SW_Intf.SWCompetitor.StartRemark.FieldName].Visible = (base.ListViewType == MatchReportType.DataType.CompetitorStartList);

            //成绩单
            Grid.Columns[VRS_SW_Intf.SWCompetitor.ResultRemark.FieldName].Visible = (base.ListViewType == MatchReportType.DataType.SectionCompetitor || base.ListViewType == MatchReportType.DataType.NewMatchResultReport);
            //排名单
            Grid.Columns[VRS_SW_Intf.SWCompetitor.Remark.FieldName].Visible = (base.ListViewType == MatchReportType.DataType.CompetitorResult);

            //差额
            Grid.Columns[VRS_SW_Intf.SWCompetitor.ScoreDIFF.FieldName].Visible = (base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH);
            Grid.Columns[VRS_SW_Intf.SWCompetitor.TotalDIFF.FieldName].Visible = (base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH);
            //组内差额
            Grid.Columns[VRS_SW_Intf.SWCompetitor.GroupScoreDIFF.FieldName].Visible = (base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH);
            Grid.Columns[VRS_SW_Intf.SWCompetitor.GroupTotalDIFF.FieldName].Visible = (base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH);

            // RankOrder, GroupRankOrder and Return are always hidden. They are stored but not
            // displayed.
            Grid.Columns[VRS_SW_Intf.SWCompetitor.RankOrder.FieldName].Visible = false;
            Grid.Columns[VRS_SW_Intf.SWCompetitor.GroupRankOrder.FieldName].Visible = false;
            Grid.Columns[VRS_SW_Intf.SWCompetitor.Return.FieldName].Visible = false;
            // Same section-count rule as GetCommandText: the sub item's count is used for BWARACE
            // and BWATECH.
            int LSection = base.SportItemInfo.Section;
            if (base.SportItemInfo.MatchType == GameMatchType.DataType.BWARACE || base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH)
            {
                LSection = base.SportSubInfo.Section;
            }
			// The loop covers 1 to LSection - 1. With LSection = 5, columns 1 to 4 get headers
			// 50M, 100M, 150M and 200M, because each header is I * 50 followed by "M". A column
			// missing from the grid is skipped by the null check.
			for (int I = 1; I < LSection; I++)
			{
                if (!ReferenceEquals(Grid.Columns[VRS_SW_Intf.SWCompetitor.Section.FieldName + I.ToString()], null))
                {
                    Grid.Columns[VRS_SW_Intf.SWCompetitor.Section.FieldName + I.ToString()].Visible = base.ListViewType == MatchReportType.DataType.SectionCompetitor;
                    Grid.Columns[VRS_SW_Intf.SWCompetitor.Section.FieldName + I.ToString()].HeaderText =
                        (I * 50).ToString() + "M";
                    // Section columns cannot be sorted by clicking and are right-aligned so the
                    // values line up.
                    Grid.Columns[VRS_SW_Intf.SWCompetitor.Section.FieldName + I.ToString()].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Grid.Columns[VRS_SW_Intf.SWCompetitor.Section.FieldName + I.ToString()].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
			}
        }

        /// <summary>
        /// 加载数据源到成绩册
        /// </summary>
        /// <param name="Report">成绩册</param>
        /// <param name="IsReportDesign">是否报表设计</param>
        public override void LoadDataSourceToMatchReport(GridReport Report, bool IsReportDesign = false)
        {
            // Data sources are added to the report in a fixed sequence: game, schedule item,
            // groups, competitors, members, event subs, round results. Each table gets a TableName
            // and field metadata from a table interface.
            DataTable LDataTable;
            // Under BusinessType2 the game query is not filtered by GameID; otherwise only the
            // current game's full info is loaded.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                LDataTable = Connection.GetData(GameManageIntf.Game.GetCommandText_ByFullInfo(Connection.ProviderType));
            }
            else
            {
                LDataTable = Connection.GetData(GameManageIntf.Game.GetCommandText_ByFullInfo_ByGameID(Connection.ProviderType,
                        GameID));
            }
			LDataTable.TableName = GameManageIntf.Game.TableName;
			DataTableItem LDataSetItem = Report.DataSet.SourceList.Add(LDataTable, GameManageIntf.Game.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameManageIntf.Game, LDataSetItem);

            LDataTable = Connection.GetData(GameScheduleIntf.ScheduleItem.GetCommandText_ByPrint(Connection.ProviderType,
                ScheduleItemID));
            LDataTable.TableName = GameScheduleIntf.ScheduleItem.TableName;
            LDataSetItem = Report.DataSet.SourceList.Add(LDataTable, GameScheduleIntf.ScheduleItem.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameScheduleIntf.ScheduleItem, LDataSetItem);

            LDataTable = Connection.GetData (GameGatherIntf.MatchGroup.GetCommandText_BySchedueItemID(ScheduleItemID));
            // The group table is registered as "T_Group", but its field metadata is taken from the
            // SWCompetitor interface rather than the MatchGroup one.
            LDataTable.TableName = "T_Group";
            LDataSetItem = Report.DataSet.SourceList.Add(LDataTable, "组别");
			FrameworkGlobal.LoadTableIntfToDataTableItem(VRS_SW_Intf.SWCompetitor, LDataSetItem);

            // In design mode the competitor data is queried with a fixed section count of 64.
            // Captions are added for Section1 to Section63, from 50M up to 3150M (50 * 63), so a
            // template designer can see every possible section field.
            if (IsReportDesign)
            {
                LDataTable = Connection.GetData(VRS_SW_Intf.SWCompetitor.GetCommandText_ByScheduleItemID_BySection_ByListViewType(ScheduleItemID,
                    64, MatchReportType.DataType.SectionCompetitor));
                LDataTable.TableName = VRS_SW_Intf.SWCompetitor.TableName;
                LDataSetItem = Report.DataSet.SourceList.Add(LDataTable, VRS_SW_Intf.SWCompetitor.DisplayName);
                FrameworkGlobal.LoadTableIntfToDataTableItem(VRS_SW_Intf.SWCompetitor, LDataSetItem);
                for (int I = 1; I < 64; I++)
                {
                    LDataSetItem.Add(VRS_SW_Intf.SWCompetitor.Section.FieldName + I.ToString(), (50 * I).ToString() + "M");
                }
            }
            else
            {
                // Outside design mode the report uses the first table of LocalDataSet as already
                // loaded, including any LocalUpdate changes, instead of querying again.
                LDataSetItem = Report.DataSet.SourceList.Add(LocalDataSet.Tables[0], VRS_SW_Intf.SWCompetitor.DisplayName);
                FrameworkGlobal.LoadTableIntfToDataTableItem(VRS_SW_Intf.SWCompetitor, LDataSetItem);
                // Here the caption loop is bounded by SportItemInfo.Section directly, without the
                // sub item rule used by GetCommandText and SetGridViewColumns.
                for (int I = 1; I < SportItemInfo.Section; I++)
                {
                    LDataSetItem.Add(VRS_SW_Intf.SWCompetitor.Section.FieldName + I.ToString(), (50 * I).ToString() + "M");
                }
            }

            LDataTable = Connection.GetData(GameGatherIntf.CompetitorMember.GetCommandText_ByPrint(Connection.ProviderType, ScheduleItemID));
            LDataTable.TableName = GameGatherIntf.CompetitorMember.TableName;
            LDataSetItem = Report.DataSet.SourceList.Add(LDataTable, GameGatherIntf.CompetitorMember.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.CompetitorMember, LDataSetItem);

            LDataTable = Connection.GetData(GameManageIntf.EventSub.GetCommandText_ByEventItemID(EventItemInfo.ID));
            // Event sub rows are registered under the SportSub table name and display name, while
            // their field metadata comes from the EventSub interface.
            LDataTable.TableName = FoundationIntf.SportSub.TableName;
			LDataSetItem = Report.DataSet.SourceList.Add(LDataTable, FoundationIntf.SportSub.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameManageIntf.EventSub, LDataSetItem);

            LDataTable = Connection.GetData(GameGatherIntf.Competitor.GetCommandText_ByRound(ScheduleItemID));
            // Round results are registered as "T_Round" with Competitor metadata. That item's
            // metadata is then updated again from the ScheduleItem interface.
            LDataTable.TableName = "T_Round";
            LDataSetItem = Report.DataSet.SourceList.Add(LDataTable, "轮次成绩");

            FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.Competitor, LDataSetItem);

            FrameworkGlobal.UpdateDataTableItemFromTableIntf(LDataSetItem, GameScheduleIntf.ScheduleItem);
        }

        #endregion 重载方法

        #region 事件

        /// <summary>
        /// 当成绩改变时事件
        /// </summary>
        public EventHandler OnSectionChanged
        {
            // This is a plain delegate property, not an event. Assigning it replaces any earlier
            // handler, and Input_Section invokes it only when it is non-null.
            get;
            set;
        }

        #endregion 事件

        #region 创建报表

        /// <summary>
        /// 根据配置创建报表
        /// </summary>
        /// <param name="AMatchReportFrame">成绩册</param>
        public override void CreateReportByConfig(MatchReportFrame AMatchReportFrame)
        {
            // Each row from the sport item's template list gives a template ID and a property. The
            // property decides whether the template applies to this schedule item.
            DataTable LDataTable = GameGatherIntf.SportTemplate.GetSportTemplateList_BySportItemID(Connection, base.EventItemInfo.SportItemID);
            DataTable LSportTemplateConfigDataTable;
            int LSportTemplateID, LReportType, LParam, LMatchReportID;
            TemplateProperty.DataType LProperty;
            // LOrder counts the reports created so far, and each insert uses LOrder + 1 as its
            // order. Created reports are therefore numbered 1, 2, 3 in creation order, and skipped
            // templates use no number.
            int LOrder = 0;
            for (int I = 0; I < LDataTable.Rows.Count; I++)
            {
                LSportTemplateID = Convert.ToInt32(LDataTable.Rows[I][GameGatherIntf.SportTemplateConfig.SportTemplateID.FieldName].ToString());
                LProperty = (TemplateProperty.DataType)Convert.ToInt32(LDataTable.Rows[I][GameGatherIntf.SportTemplateConfig.Property.FieldName].ToString());
                // General templates always apply. Final templates apply only to gold-point
                // schedules, and Preliminary templates only to non gold-point schedules.
                if ((LProperty == TemplateProperty.DataType.General) || 
                    (base.ScheduleItemInfo.GoldPoint && (LProperty == TemplateProperty.DataType.Final)) || 
                    (!base.ScheduleItemInfo.GoldPoint && (LProperty == TemplateProperty.DataType.Preliminary)))
                {
                    // The template's own row is fetched by ID, and its first row supplies the
                    // report type, parameter and template content.
                    LSportTemplateConfigDataTable = Connection.GetData(GameGatherIntf.SportTemplate.GetCommandText_ByID(LSportTemplateID));
                    LReportType = Convert.ToInt32(LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.ReportType.FieldName].ToString());
                    // A parameter that cannot be converted becomes 0.
                    LParam = ConvertTool.TryToInt32(LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.Param.FieldName], 0);
 //0为不限制
                    switch ((MatchReportType.DataType)LReportType)
                    {
                        // CompetitorResult templates are added only for gold-point schedules. The
                        // continue moves on to the next template row without using an order
                        // number.
                        case MatchReportType.DataType.CompetitorResult:
							//非金牌分制时不加入
							if (!base.ScheduleItemInfo.GoldPoint)
							{
								continue;
							}
                            // The insert stores the schedule item, the order, the local name for
                            // the report type, the report type, the template content, an empty
                            // string and 1. The returned report ID is then passed to CreateReport.
                            LMatchReportID = GameGatherIntf.MatchReport.Insert(Connection, ScheduleItemID, LOrder + 1, MatchReportType.ToLocal((MatchReportType.DataType)LReportType),
								Convert.ToInt32(LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.ReportType.FieldName].ToString()),
                                LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.Template.FieldName], "", 1);
                            AMatchReportFrame.CreateReport(LMatchReportID);
                            LOrder++;
                            break;
                        // For BWARACE, BWATECH and BWATeam, a SectionCompetitor template is used
                        // only when its parameter equals the sub item's section count times 50.
                        // With 4 sections, only a template whose parameter is 200 is added. Other
                        // match types accept any parameter.
                        case MatchReportType.DataType.SectionCompetitor:
                            if (base.SportItemInfo.MatchType == GameMatchType.DataType.BWARACE || base.SportItemInfo.MatchType == GameMatchType.DataType.BWATECH ||
                                base.SportItemInfo.MatchType == GameMatchType.DataType.BWATeam)
                            {
                                if (base.SportSubInfo.Section * 50 != LParam)
                                {
                                    continue;
                                }
                            }
                            LMatchReportID = GameGatherIntf.MatchReport.Insert(Connection, ScheduleItemID, LOrder + 1, MatchReportType.ToLocal((MatchReportType.DataType)LReportType),
								Convert.ToInt32(LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.ReportType.FieldName].ToString()),
                                LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.Template.FieldName], "", 1);
                            AMatchReportFrame.CreateReport(LMatchReportID);
                            LOrder++;
                            break;
						// Start-list templates are always added once the property check has
						// passed.
						case MatchReportType.DataType.CompetitorStartList:
							LMatchReportID = GameGatherIntf.MatchReport.Insert(Connection, ScheduleItemID, LOrder + 1, MatchReportType.ToLocal((MatchReportType.DataType)LReportType),
								Convert.ToInt32(LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.ReportType.FieldName].ToString()),
                                LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.Template.FieldName], "", 1);
							AMatchReportFrame.CreateReport(LMatchReportID);
							LOrder++;
							break;
						// Any other report type is added without further conditions, in the same
						// way as start lists.
						default:
							LMatchReportID = GameGatherIntf.MatchReport.Insert(Connection, ScheduleItemID, LOrder + 1, MatchReportType.ToLocal((MatchReportType.DataType)LReportType),
								Convert.ToInt32(LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.ReportType.FieldName].ToString()),
								LSportTemplateConfigDataTable.Rows[0][GameGatherIntf.SportTemplate.Template.FieldName], "", 1);
							AMatchReportFrame.CreateReport(LMatchReportID);
							LOrder++;
							break;
					}
                }
            }
        }

        #endregion
    }
}
