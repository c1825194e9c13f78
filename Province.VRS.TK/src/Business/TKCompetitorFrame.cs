/*
 * Manages the competitor rows of one schedule item. Each write method first calls the matching
 * static routine on VRS_TK_Intf.TKCompetitor with the frame's connection. It then copies the same
 * values into the cached row through LocalUpdate, so the grid shows them without a reload. The
 * verb methods define five top-level menu groups with their sub-items and route each sub-item to a
 * Show method, some of which are empty virtual hooks. LoadDataSourceToMatchReport builds the print
 * data set from the game, schedule item, group, competitor, member, sub-sport and round tables.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.Schedule.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.GameManage.Database;
using Province.VRS.TK.Database;

namespace Province.VRS.TK.Business
{
	/// <summary>
	/// 参赛者
	/// </summary>
	public class TKCompetitorFrame : CompetitorFrame, ITKCompetitorLocal
	{
		/// <summary>
		/// Binds the frame to the TKCompetitor table interface. ListViewType starts at the enum's
		/// default value and is passed on by GetCommandText.
		/// </summary>
		public TKCompetitorFrame()
		{
			base.TableIntf = VRS_TK_Intf.TKCompetitor;
            base.Caption = VRS_TK_Intf.TKCompetitor.DisplayName;
            base.FrameName = VRS_TK_Intf.TKCompetitor.TableName;
            base.ListViewType = default(MatchReportType.DataType);
		}
		
		/// <summary>
		/// The query is filtered by ScheduleItemID and ListViewType, so a change to either only
		/// shows after the next fill.
		/// </summary>
		public override string GetCommandText()
		{
			return VRS_TK_Intf.TKCompetitor.GetCommandText_ByScheduleItemID_ByCompetitor(base.ScheduleItemID, base.ListViewType);
		}
		
		/// <summary>
		/// Writes a draw number. ShowClearDraw calls the same database routine with 0 to clear the
		/// number.
		/// </summary>
		public void Draw(Object KeyValue, int ADrawNumber)
		{
			VRS_TK_Intf.TKCompetitor.Draw(base.Connection, KeyValue, ADrawNumber);
			
			// Only the GroupOrder column of the cached row, matched by the ID field, is changed,
			// so the rest of the row keeps its loaded values.
			this.LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] { VRS_TK_Intf.TKCompetitor.GroupOrder.FieldName }, new object[] { ADrawNumber });
		}
		
		public void Draw(Object KeyValue, string AWeigh1, string AWeigh2)
		{
			VRS_TK_Intf.TKCompetitor.Draw(base.Connection, KeyValue, AWeigh1, AWeigh2);
			
			this.LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] { VRS_TK_Intf.TKCompetitor.Weigh1.FieldName, VRS_TK_Intf.TKCompetitor.Weigh2.FieldName }, new object[] { AWeigh1, AWeigh2 });
		}
		
		public void Input_StartList(Object KeyValue, int AGroup, int AGroupOrder, string APriorResult, string AStartRemark)
		{
			VRS_TK_Intf.TKCompetitor.Input_StartList(base.Connection, KeyValue, AGroup, AGroupOrder, APriorResult, AStartRemark);
			
			// LocalUpdate pairs field names and values by position, so both arrays must keep the
			// same length and order.
			this.LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] {VRS_TK_Intf.TKCompetitor.Group.FieldName, VRS_TK_Intf.TKCompetitor.GroupOrder.FieldName, VRS_TK_Intf.TKCompetitor.PriorResult.FieldName, VRS_TK_Intf.TKCompetitor.StartRemark.FieldName }, new object[] {AGroup, AGroupOrder, APriorResult, AStartRemark });
		}
		
		public void Input_Result(Object KeyValue, string ART, string AResult, string AScore, string AShape, string AResultRemark, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder)
		{
			VRS_TK_Intf.TKCompetitor.Input_Result(base.Connection, KeyValue, ART, AResult, AScore, AShape, AResultRemark, ARank, ARankOrder, AGroupRank, AGroupRankOrder);
			
			// Names and values are paired by index. When adding a column, insert its name and its
			// value at the same position in both arrays.
			this.LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] { VRS_TK_Intf.TKCompetitor.GroupReturn.FieldName, VRS_TK_Intf.TKCompetitor.Result.FieldName, VRS_TK_Intf.TKCompetitor.Score.FieldName, VRS_TK_Intf.TKCompetitor.Return.FieldName, VRS_TK_Intf.TKCompetitor.ResultRemark.FieldName, VRS_TK_Intf.TKCompetitor.Rank.FieldName, VRS_TK_Intf.TKCompetitor.RankOrder.FieldName, VRS_TK_Intf.TKCompetitor.GroupRank.FieldName, VRS_TK_Intf.TKCompetitor.GroupRankOrder.FieldName }, new object[] { ART, AResult, AScore, AShape, AResultRemark, ARank, ARankOrder, AGroupRank, AGroupRankOrder });
		}
		
		public void Input_Ranking(Object KeyValue, string AResult, object ARank, int ARankOrder, string ARemark)
		{
			VRS_TK_Intf.TKCompetitor.Input_Ranking(base.Connection, KeyValue, AResult, ARank, ARankOrder, ARemark);
			// Score and ScoreSeries matches keep the ranking result in the Total column, and every
			// other match type keeps it in Result. Rank, RankOrder and Remark are written the same
			// way in both branches.
			if ((SportItemInfo.MatchType == GameMatchType.DataType.Score) || (SportItemInfo.MatchType == GameMatchType.DataType.ScoreSeries))
				this.LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] { VRS_TK_Intf.TKCompetitor.Total.FieldName, VRS_TK_Intf.TKCompetitor.Rank.FieldName, VRS_TK_Intf.TKCompetitor.RankOrder.FieldName, VRS_TK_Intf.TKCompetitor.Remark.FieldName }, new object[] { AResult, ARank, ARankOrder, ARemark });
			else
				this.LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] { VRS_TK_Intf.TKCompetitor.Result.FieldName, VRS_TK_Intf.TKCompetitor.Rank.FieldName, VRS_TK_Intf.TKCompetitor.RankOrder.FieldName, VRS_TK_Intf.TKCompetitor.Remark.FieldName }, new object[] { AResult, ARank, ARankOrder, ARemark });
		}
		
		/// <summary>
		/// Empty hooks that do nothing unless a subclass overrides them. ExecuteSubVerb calls them
		/// from menu group 1.
		/// </summary>
		protected virtual void ShowAutoDraw()
		{
		}
		
		protected virtual void ShowManualDraw()
		{
		}
		
		protected virtual void ShowClearDraw()
		{
			// Runs one database call per cached row, setting each draw number to 0. With an empty
			// table no call is made.
			for (int i = 0; i < this.LocalDataSet.Tables[0].Rows.Count; i++)
			{
				VRS_TK_Intf.TKCompetitor.Draw(base.Connection, this.LocalDataSet.Tables[0].Rows[i][VRS_TK_Intf.TKCompetitor.ID.FieldName], 0);
			}
			
			// The cached rows were not updated inside the loop, so the whole local data set is
			// refilled to show the cleared draws.
			this.FillDataSet();
		}
		
		protected virtual void ShowWeigh()
		{
			
		}
		
		public override void LoadDataSourceToMatchReport(Synelix.Report.GridReport Report, bool IsReportDesign = false)
		{
			DataTable lDataTable;
			// With the default business type, every game is loaded. Otherwise only the frame's
			// current GameID is loaded.
			if (FrameworkGlobal.BusinessType == default(Synelix.Framework.BusinessType.DataType))
				lDataTable = Connection.GetData(GameManageIntf.Game.GetCommandText_ByFullInfo(Connection.ProviderType));
			else
				lDataTable = Connection.GetData(GameManageIntf.Game.GetCommandText_ByFullInfo_ByGameID(Connection.ProviderType, GameID));
			// The table name is set before the table is added, so the report refers to the table
			// by that name.
			lDataTable.TableName = GameManageIntf.Game.TableName;
			Synelix.Report.DataSet.DataTableItem lDataTableItem = Report.DataSet.SourceList.Add(lDataTable, GameManageIntf.Game.DisplayName);
			FrameworkGlobal.LoadTableIntfToDataTableItem(GameManageIntf.Game, lDataTableItem);
			
			lDataTable = Connection.GetData(GameScheduleIntf.ScheduleItem.GetCommandText_ByPrint(Connection.ProviderType, ScheduleItemID));
			lDataTable.TableName = GameScheduleIntf.ScheduleItem.TableName;
			lDataTableItem = Report.DataSet.SourceList.Add(lDataTable, GameScheduleIntf.ScheduleItem.DisplayName);
			FrameworkGlobal.LoadTableIntfToDataTableItem(GameScheduleIntf.ScheduleItem, lDataTableItem);
			
			lDataTable = Connection.GetData(GameGatherIntf.MatchGroup.GetCommandText_BySchedueItemID(ScheduleItemID));
			// The group and round tables get fixed names, T_Group and T_Round, and display
			// captions rather than names taken from an interface.
			lDataTable.TableName = "T_Group";
			lDataTableItem = Report.DataSet.SourceList.Add(lDataTable, "组别");
			FrameworkGlobal.LoadTableIntfToDataTableItem(VRS_TK_Intf.TKCompetitor, lDataTableItem);
			
			// The cached competitor table is added directly, with no new query. The report
			// therefore shows the local rows, including values copied in by LocalUpdate.
			lDataTableItem = Report.DataSet.SourceList.Add(LocalDataSet.Tables[0], VRS_TK_Intf.TKCompetitor.DisplayName);
			FrameworkGlobal.LoadTableIntfToDataTableItem(VRS_TK_Intf.TKCompetitor, lDataTableItem);
			
			lDataTable = Connection.GetData(GameGatherIntf.CompetitorMember.GetCommandText_ByPrint(Connection.ProviderType, ScheduleItemID));
			lDataTable.TableName = GameGatherIntf.CompetitorMember.TableName;
			lDataTableItem = Report.DataSet.SourceList.Add(lDataTable, GameGatherIntf.CompetitorMember.DisplayName);
			FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.CompetitorMember, lDataTableItem);
			
			lDataTable = Connection.GetData(FoundationIntf.SportSub.GetCommandText(SportItemInfo.ID));
			lDataTable.TableName = FoundationIntf.SportSub.TableName;
			lDataTableItem = Report.DataSet.SourceList.Add(lDataTable, FoundationIntf.SportSub.DisplayName);
			FrameworkGlobal.LoadTableIntfToDataTableItem(FoundationIntf.SportSub, lDataTableItem);
			
			lDataTable = Connection.GetData(GameGatherIntf.Competitor.GetCommandText_ByRound(ScheduleItemID));
			lDataTable.TableName = "T_Round";
			lDataTableItem = Report.DataSet.SourceList.Add(lDataTable, "轮次成绩");
			FrameworkGlobal.LoadTableIntfToDataTableItem(GameGatherIntf.Competitor, lDataTableItem);
			
			// At this point lDataTableItem refers to the round item, so the schedule item
			// interface is applied to that item.
			FrameworkGlobal.UpdateDataTableItemFromTableIntf(lDataTableItem, GameScheduleIntf.ScheduleItem);
		}
		
		/// <summary>
		/// The value 5 must match the cases 0 to 4 in GetVerbTitle and in the other verb switches.
		/// </summary>
		public override int GetVerbCount()
		{
			return 5;
		}
		
		public override string GetVerbTitle(int Index)
		{
			switch (Index)
			{
				case 0: return "参赛者";
				case 1: return "赛前处理";
				case 2: return "秩序单";
				case 3: return "成绩单";
				case 4: return "赛后处理";
				default: return "";
			}
		}
		
		/// <summary>
		/// Top-level verbs are always enabled. Sub-items are gated separately by GetSubVerbStatus.
		/// </summary>
		public override bool GetVerbStatus(int Index)
		{
			return true;
		}
		
		/// <summary>
		/// Opens the result input, the same action as group 3, sub-item 0.
		/// </summary>
		public override void ExecuteDefaultVerb()
		{
			ShowInputResult();
		}
		
		/// <summary>
		/// These counts must match the number of cases in GetSubVerbTitle and ExecuteSubVerb. Group
		/// 0 takes its five titles and actions from the base frame.
		/// </summary>
		public override int GetSubVerbCount(int Index)
		{
			switch (Index)
			{
				case 0: return 5;
				case 1: return 4;
				case 2: return 2;
				case 3: return 2;
				case 4: return 2;
				default: return base.GetSubVerbCount(Index);
			}
		}

		public override string GetSubVerbTitle(int Index, int SubIndex)
		{
			switch (Index)
			{
				case 0: return base.GetSubVerbTitle(Index, SubIndex);
				case 1:
					switch (SubIndex)
					{
						case 0: return "自动抽签";
						case 1: return "手动抽签";
						case 2: return "清除签号";
						case 3: return "称重";
					}
					// An unknown SubIndex leaves the inner switch and ends at the empty string
					// returned below.
					break;
				case 2:
					switch (SubIndex)
					{
						case 0: return "手工编排";
						case 1: return "自动编排";
					}
					break;
				case 3:
					switch (SubIndex)
					{
						case 0: return "手工录入";
						case 1: return "自动排名";
					}
					break;
				case 4:
					switch (SubIndex)
					{
						case 0: return "名次录取";
						case 1: return "名次公告";
					}
					break;
				default: return base.GetSubVerbTitle(Index, SubIndex);
			}
			return "";
		}
		
		/// <summary>
		/// An Index outside 0 to 4 on the inner switches, or an unlisted SubIndex, does nothing.
		/// </summary>
		public override void ExecuteSubVerb(int Index, int SubIndex)
		{
			switch (Index)
			{
				case 0: 
					base.ExecuteSubVerb(Index, SubIndex);
					break;
				case 1: 
					switch (SubIndex)
					{
						case 0: ShowAutoDraw(); break;
						case 1: ShowManualDraw(); break;
						// Clearing goes to the database for every row and then refills, unlike the
						// per-row Draw methods.
						case 2: ShowClearDraw(); break;
						case 3: ShowWeigh(); break;
					}
					break;
				case 2:
					switch (SubIndex)
					{
						case 0: ShowGroupArrange(); break;
						case 1: ShowAutoArrange(); break;
					}
					break;
				case 3:
					switch (SubIndex)
					{
						case 0: ShowInputResult(); break;
						case 1: ShowCalcRank(); break;
					}
					break;
				case 4:
					switch (SubIndex)
					{
						case 0: ShowRanking(); break;
						case 1: ShowInputRanking(); break;
					}
					break;
			}
		}
		
		/// <summary>
		/// Every sub-item, including the group 0 items handled by the base frame, is enabled only
		/// when CanEdit is true.
		/// </summary>
		public override bool GetSubVerbStatus(int Index, int SubIndex)
		{
			return CanEdit;
		}
		
		public override bool GetSubVisible(int Index, int SubIndex)
		{
			// All sub-items are visible regardless of edit rights, and CanEdit only greys them
			// out.
			return true;
		}
	}
}
