/*
 * Maps the competitor table of a scheduled match and lets callers read and write its rows.
 * DoCreate registers every column as a FieldParam and sets the table settings; the read-only
 * properties expose those same objects, and the SQL builders and lookups read their FieldName
 * values, so DoCreate must run before anything else touches them. Writes go either through the
 * inherited Insert and Update or as named commands sent by Execute with the Competitor grant code.
 * Rows from different schedule items of one event are linked by the pair of delegation ID and name
 * rather than by a shared key.
 */
using System;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Schedule.Database;

namespace Province.CYSAVEX.Gather.Database
{
	/// <summary>
	/// Table mapping for competitors that also implements ICompetitor. The competitor columns live
	/// in the FieldParam fields below, which stay null until DoCreate assigns them.
	/// </summary>
	public class CompetitorIntf : TableIntf, ICompetitor
	{
		private FieldParam FScheduleItemID;
		private FieldParam FDelegationID;
		private FieldParam FDelegationName;
		private FieldParam FName;
		private FieldParam FPriorResult;
		private FieldParam FResult;
		private FieldParam FResultDIFF;
		private FieldParam FScore;
		private FieldParam FScoreDIFF;
		private FieldParam FTotal;
		private FieldParam FTotalDIFF;
		private FieldParam FReturn;
		private FieldParam FRank;
		private FieldParam FRankOrder;
		private FieldParam FStartRemark;
		private FieldParam FResultRemark;
		private FieldParam FRemark;
		private FieldParam FPromotion;
		private FieldParam FGroup;
		private FieldParam FGroupOrder;
		private FieldParam FGroupRank;
		private FieldParam FGroupRankOrder;
		private FieldParam FGroupResultDIFF;
		private FieldParam FGroupScoreDIFF;
		private FieldParam FGroupTotalDIFF;
		private FieldParam FGroupRemark;
		private FieldParam FGroupReturn;
		private FieldParam FProtocolName;
		private FieldParam FAthleteName;
		private FieldParam FEntryResult;

		/// <summary>
		/// Calls the base DoCreate first and then adds this table's columns and settings, so
		/// anything the base sets up exists before FieldParams.Add runs.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();

			// Each Add call returns the FieldParam that is kept in the matching field. The
			// properties and every SQL builder read these exact instances, so changing a column
			// name here changes all generated SQL.
			FScheduleItemID = FieldParams.Add("F_ScheduleItemID", typeof(int), 0, "场次ID", 0);
			FDelegationID = FieldParams.Add("F_DelegationID", typeof(int), 0, "代表团ID", 0);
			FDelegationName = FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 20);
			FName = FieldParams.Add("F_Name", typeof(string), 0, "参赛者", 20);
			FPriorResult = FieldParams.Add("F_PriorResult", typeof(string), 0, "资格成绩", 20);
			FResult = FieldParams.Add("F_Result", typeof(string), 0, "成绩", 20, System.Drawing.ContentAlignment.MiddleRight);
			FResultDIFF = FieldParams.Add("F_ResultDIFF", typeof(string), 20, "成绩差异", 10, System.Drawing.ContentAlignment.MiddleRight);
			FScore = FieldParams.Add("F_Score", typeof(string), 20, "得分", 20, System.Drawing.ContentAlignment.MiddleRight);
			FScoreDIFF = FieldParams.Add("F_ScoreDIFF", typeof(string), 20, "得分差异", 10, System.Drawing.ContentAlignment.MiddleRight);
			FTotal = FieldParams.Add("F_Total", typeof(string), 20, "积分", 20, System.Drawing.ContentAlignment.MiddleRight);
			FTotalDIFF = FieldParams.Add("F_TotalDIFF", typeof(string), 20, "积分差异", 10, System.Drawing.ContentAlignment.MiddleRight);
			FReturn = FieldParams.Add("F_Return", typeof(string), 0, "附加成绩", 20, System.Drawing.ContentAlignment.MiddleRight);
			FRank = FieldParams.Add("F_Rank", typeof(int), 0, "名次", 4);
			FRankOrder = FieldParams.Add("F_RankOrder", typeof(int), 0, "排序", 0);
			FStartRemark = FieldParams.Add("F_StartRemark", typeof(string), 10, "秩序单备注", 10);
			FResultRemark = FieldParams.Add("F_ResultRemark", typeof(string), 10, "成绩单备注", 10);
			FRemark = FieldParams.Add("F_Remark", typeof(string), 10, "备注", 10);
			FPromotion = FieldParams.Add("F_Promotion", typeof(string), 10, "晋级", 10);
			FGroup = FieldParams.Add("F_Group", typeof(int), 0, "组别", 4);
			FGroupOrder = FieldParams.Add("F_GroupOrder", typeof(int), 0, "道次", 4);
			FGroupResultDIFF = FieldParams.Add("F_GroupResultDIFF", typeof(string), 20, "组成绩差异", 10);
			FGroupScoreDIFF = FieldParams.Add("F_GroupScoreDIFF", typeof(string), 20, "组得分差异", 10);
			FGroupTotalDIFF = FieldParams.Add("F_GroupTotalDIFF", typeof(string), 20, "组积分差异", 10);
			FGroupRank = FieldParams.Add("F_GroupRank", typeof(int), 0, "组名次", 4);
			FGroupRankOrder = FieldParams.Add("F_GroupRankOrder", typeof(int), 0, "组排序", 0);
			FGroupRemark = FieldParams.Add("F_GroupRemark", typeof(string), 10, "组备注", 10);
			FGroupReturn = FieldParams.Add("F_GroupReturn", typeof(string), 10, "组附加成绩", 10);
			FProtocolName = FieldParams.Add("F_ProtocolName", typeof(string), 0, "协议单位", 20);
			FAthleteName = FieldParams.Add("F_AthleteName", typeof(string), 0, "姓名", 10);
			FEntryResult = FieldParams.Add("F_EntryResult", typeof(string), 0, "报项成绩", 10);

			// Sets the physical table name, the display label, the permission code and the names
			// of the insert, update and delete events that the base class holds for this table.
			TableProps.TableName = "T_Competitor";
			TableProps.DisplayName = "参赛者";
			TableProps.GrantCode = GameGatherIntf.GrantCode.Competitor;
			TableProps.InsertEvent = "Competitor_Insert";
			TableProps.UpdateEvent = "Competitor_Update";
			TableProps.DeleteEvent = "Competitor_Delete";
		}

		/// <summary>
		/// Each property returns the FieldParam stored by DoCreate. Called before DoCreate, it
		/// returns null, and the SQL builders then fail with NullReferenceException on FieldName.
		/// </summary>
		public FieldParam ScheduleItemID { get { return FScheduleItemID; } }

		public FieldParam DelegationID { get { return FDelegationID; } }

		public FieldParam DelegationName { get { return FDelegationName; } }

		public FieldParam Name { get { return FName; } }

		public FieldParam PriorResult { get { return FPriorResult; } }

		public FieldParam Result { get { return FResult; } }

		public FieldParam ResultDIFF { get { return FResultDIFF; } }

		public FieldParam Score { get { return FScore; } }

		public FieldParam ScoreDIFF { get { return FScoreDIFF; } }

		public FieldParam Total { get { return FTotal; } }

		public FieldParam TotalDIFF { get { return FTotalDIFF; } }

		public FieldParam Return { get { return FReturn; } }

		public FieldParam Rank { get { return FRank; } }

		public FieldParam RankOrder { get { return FRankOrder; } }

		public FieldParam StartRemark { get { return FStartRemark; } }

		public FieldParam ResultRemark { get { return FResultRemark; } }

		public FieldParam Remark { get { return FRemark; } }

		public FieldParam Promotion { get { return FPromotion; } }

		public FieldParam Group { get { return FGroup; } }

		public FieldParam GroupOrder { get { return FGroupOrder; } }

		public FieldParam GroupResultDIFF { get { return FGroupResultDIFF; } }

		public FieldParam GroupScoreDIFF { get { return FGroupScoreDIFF; } }

		public FieldParam GroupTotalDIFF { get { return FGroupTotalDIFF; } }

		public FieldParam GroupRank { get { return FGroupRank; } }

		public FieldParam GroupRankOrder { get { return FGroupRankOrder; } }

		public FieldParam GroupRemark { get { return FGroupRemark; } }

		public FieldParam GroupReturn { get { return FGroupReturn; } }

		public FieldParam AthleteName { get { return FAthleteName; } }

		public FieldParam ProtocolName { get { return FProtocolName; } }

		public FieldParam EntryResult { get { return FEntryResult; } }

		/// <summary>
		/// Passes five values to the base Insert as a positional array: schedule item, delegation,
		/// name, prior result and member list. Its int result is returned unchanged.
		/// </summary>
		public int Insert(WSConnection Connection, int AScheduleItemID, int ADelegationID, string AName, string APriorResult, object AMemberList)
		{
			return base.Insert(Connection, new object[] { AScheduleItemID, ADelegationID, AName, APriorResult, AMemberList });
		}

		/// <summary>
		/// Sends the Competitor_Entry command with the schedule item and an entry ID. It takes no
		/// other competitor data, so anything else the new row holds comes from the command's
		/// handler.
		/// </summary>
		public void Entry(WSConnection Connection, int AScheduleItemID, int AEntryID)
		{
			Execute(Connection, "Competitor_Entry", GameGatherIntf.GrantCode.Competitor, new object[] { AScheduleItemID, AEntryID });
		}

		/// <summary>
		/// Sends Competitor_Induct with the target schedule item, the ID of a competitor row from
		/// another match and the prior result to record.
		/// </summary>
		public void Induct(WSConnection Connection, int AScheduleItemID, int ASourceCompetitorID, string APriorResult)
		{
			Execute(Connection, "Competitor_Induct", GameGatherIntf.GrantCode.Competitor, new object[] { AScheduleItemID, ASourceCompetitorID, APriorResult });
		}

		/// <summary>
		/// The key comes first in the array, followed by the same delegation, name, prior result
		/// and member list that Insert takes. The schedule item is not part of the update.
		/// </summary>
		public void Update(WSConnection Connection, object KeyValue, int ADelegationID, string AName, string APriorResult, object AMemberList)
		{
			base.Update(Connection, new object[] { KeyValue, ADelegationID, AName, APriorResult, AMemberList });
		}

		/// <summary>
		/// Sends Competitor_Arrange to set the group and the order within the group for one row.
		/// </summary>
		public void Arranage(WSConnection Connection, object KeyValue, int AGroup, int AGroupOrder)
		{
			Execute(Connection, "Competitor_Arrange", GameGatherIntf.GrantCode.Competitor, new object[] { KeyValue, AGroup, AGroupOrder });
		}

		/// <summary>
		/// Score is declared as a string column, so the value travels as text and nothing numeric
		/// is checked here.
		/// </summary>
		public void UpdateScore(WSConnection Connection, object KeyValue, string AScore)
		{
			Execute(Connection, "Competitor_Score", GameGatherIntf.GrantCode.Competitor, new object[] { KeyValue, AScore });
		}

		/// <summary>
		/// Sends Competitor_Total with the key and the total as text, in the same way UpdateScore
		/// sends a score.
		/// </summary>
		public void UpdateTotal(WSConnection Connection, object KeyValue, string ATotal)
		{
			Execute(Connection, "Competitor_Total", GameGatherIntf.GrantCode.Competitor, new object[] { KeyValue, ATotal });
		}

		/// <summary>
		/// Sends one Competitor_Input command that carries all entered results for a row. ARank and
		/// AGroupRank are typed object, so whatever value the caller passes goes into the array as
		/// it is, while the two rank-order values must be ints.
		/// </summary>
		public void Input(WSConnection Connection, object KeyValue, string AResult, string AScore,
			string ATotal, object ARank, int ARankOrder, string AStartRemark, string AResultRemark, string ARemark, string AReturn,
			object AGroupRank, int AGroupRankOrder, string AGroupRemark, string AGroupReturn)
		{
			// The array holds 14 values. The trailing comma after AGroupReturn is legal C# and
			// adds no element. Values reach the command only by position, so reordering the
			// parameters changes which column each one fills.
			Execute(Connection, "Competitor_Input", GameGatherIntf.GrantCode.Competitor,
				new object[] { KeyValue, AResult, AScore, 
							ATotal, ARank, ARankOrder, AStartRemark, AResultRemark, ARemark, AReturn, 
							AGroupRank, AGroupRankOrder, AGroupRemark, AGroupReturn,});
		}

		/// <summary>
		/// Sends Competitor_Ranking with the overall rank and rank order followed by the group rank
		/// and group rank order. As in Input, the two ranks are objects and the two orders are
		/// ints.
		/// </summary>
		public void Ranking(WSConnection Connection, object KeyValue, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder)
		{
			Execute(Connection, "Competitor_Ranking", GameGatherIntf.GrantCode.Competitor, new object[] { KeyValue, ARank, ARankOrder, AGroupRank, AGroupRankOrder });
		}

		/// <summary>
		/// Sends Competitor_DIFF with three overall difference values and then three group
		/// difference values, all as text, in the order result, score, total.
		/// </summary>
		public void DIFF(WSConnection Connection, object KeyValue, string AResultDIFF, string AScoreDIFF,
			string ATotalDIFF, string AGroupResultDIFF, string AGroupScoreDIFF, string AGroupTotalDIFF)
		{
			Execute(Connection, "Competitor_DIFF", GameGatherIntf.GrantCode.Competitor, new object[] { KeyValue, 
				AResultDIFF,AScoreDIFF,ATotalDIFF,AGroupResultDIFF,AGroupScoreDIFF,AGroupTotalDIFF});
		}

		/// <summary>
		/// Sends Competitor_ClearCalcData with only the key. Which columns it clears is decided by
		/// the command, not here.
		/// </summary>
		public void ClearCalcData(WSConnection Connection, object KeyValue)
		{
			Execute(Connection, "Competitor_ClearCalcData", GameGatherIntf.GrantCode.Competitor, new object[] { KeyValue });
		}

		/// <summary>
		/// Sends Competitor_Promotioning with the key and the promotion text that is stored in the
		/// Promotion column.
		/// </summary>
		public void Promotioning(WSConnection Connection, object KeyValue, string APromotion)
		{
			Execute(Connection, "Competitor_Promotioning", GameGatherIntf.GrantCode.Competitor, new object[] { KeyValue, APromotion });
		}

		/// <summary>
		/// Unlike Insert, this passes the schedule item together with result, rank, difference,
		/// remark and group placement in one call.
		/// </summary>
		public int Import(WSConnection Connection, int AScheduleItemID, int ADelegationID, string AName, string APriorResult,
			string AResult, int ARank, int ARankOrder, string ADIFF, string ARemark,
			int AGroup, int AGroupOrder, int AGroupRank, int AGroupRankOrder, string AGroupDIFF, string AGroupRemark)
		{
			// Import sends its fifteen-value list to "Competitor_Import". The returned object is
			// cast straight to int, so a null or non-integer result throws InvalidCastException
			// here.
			return (int)Execute(Connection, "Competitor_Import", GameGatherIntf.GrantCode.Competitor,
				new object[] { 
					AScheduleItemID, ADelegationID, AName, APriorResult, AResult, ARank, ARankOrder, ADIFF, ARemark, 
					AGroup, AGroupOrder, AGroupRank, AGroupRankOrder, AGroupDIFF, AGroupRemark });
		}

		/// <summary>
		/// Builds the full competitor listing with no filter. The comma join with the delegation
		/// table is an inner join, so a competitor whose DelegationID has no delegation row is left
		/// out. The delegation short name comes back under DelegationName's field name, and rows
		/// are sorted by delegation order and then by name.
		/// </summary>
		public string GetCommandText()
		{
			return  @" select a."+ID.FieldName+@"
      , a."+ScheduleItemID.FieldName+@"
      , a."+Name.FieldName+@"
      , a."+DelegationID.FieldName+@"
      , b."+GameManageIntf.Delegation.ShortName.FieldName+@" as "+DelegationName.FieldName+@"
      , a."+PriorResult.FieldName+@"
      , a."+Result.FieldName+@"
      , a."+ResultDIFF.FieldName+@"
      , a."+Score.FieldName+@"
      , a."+ScoreDIFF.FieldName+@"
      , a."+Total.FieldName+@"
      , a."+TotalDIFF.FieldName+@"
      , a."+Return.FieldName+@"
      , a."+Rank.FieldName+@"
      , a."+RankOrder.FieldName+@"
      , a."+Promotion.FieldName+@"
      , a."+StartRemark.FieldName+@"
      , a."+ResultRemark.FieldName+@"
      , a."+Remark.FieldName+@"
      , a."+Group.FieldName+@"
      , a."+GroupOrder.FieldName+@"
      , a."+GroupResultDIFF.FieldName+@"
      , a."+GroupScoreDIFF.FieldName+@"
      , a."+GroupTotalDIFF.FieldName+@"
      , a."+GroupRank.FieldName+@"
      , a."+GroupRankOrder.FieldName+@"
      , a."+GroupRemark.FieldName+@"
      , a."+GroupReturn.FieldName +@"
 from " + TableName + @" a     , "+GameManageIntf.Delegation.TableName+@" b  where a."+DelegationID.FieldName+@" = b."+GameManageIntf.Delegation.ID.FieldName+@"
 order by b."+GameManageIntf.Delegation.Order.FieldName+@"
        , a."+Name.FieldName;
		}

		/// <summary>
		/// Same select, join and sort as GetCommandText, with the row ID added to the filter. AID
		/// is an int, so 42 becomes the literal 42 in the text.
		/// </summary>
		public string GetCommandText_ByID(int AID)
		{
			return @" select a."+ID.FieldName+@"
      , a."+ScheduleItemID.FieldName+@"
      , a."+Name.FieldName+@"
      , a."+DelegationID.FieldName+@"
      , b."+GameManageIntf.Delegation.ShortName.FieldName+@" as "+DelegationName.FieldName+@"
      , a."+PriorResult.FieldName+@"
      , a."+Result.FieldName+@"
      , a."+ResultDIFF.FieldName+@"
      , a."+Score.FieldName+@"
      , a."+ScoreDIFF.FieldName+@"
      , a."+Total.FieldName+@"
      , a."+TotalDIFF.FieldName+@"
      , a."+Return.FieldName+@"
      , a."+Rank.FieldName+@"
      , a."+RankOrder.FieldName+@"
      , a."+Promotion.FieldName+@"
      , a."+StartRemark.FieldName+@"
      , a."+ResultRemark.FieldName+@"
      , a."+Remark.FieldName+@"
      , a."+Group.FieldName+@"
      , a."+GroupOrder.FieldName+@"
      , a."+GroupResultDIFF.FieldName+@"
      , a."+GroupScoreDIFF.FieldName+@"
      , a."+GroupTotalDIFF.FieldName+@"
      , a."+GroupRank.FieldName+@"
      , a."+GroupRankOrder.FieldName+@"
      , a."+GroupRemark.FieldName+@"
      , a."+GroupReturn.FieldName+@"
 from " + TableName + @" a     , "+GameManageIntf.Delegation.TableName+@" b  where a."+DelegationID.FieldName+@" = b."+GameManageIntf.Delegation.ID.FieldName+@"
   and a."+ID.FieldName+@" = "+AID +@"
 order by b."+GameManageIntf.Delegation.Order.FieldName+@"
        , a."+Name.FieldName; 
		}

		/// <summary>
		/// Same select as GetCommandText, limited to one schedule item. The order by text starts
		/// with a space, so the number does not run into the keyword: 5 gives "= 5 order by".
		/// </summary>
		public string GetCommandText_BySchedueItemID(int AScheduleItemID)
		{
			return @" select a." + ID.FieldName + @"
      , a." + ScheduleItemID.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
      , a." + PriorResult.FieldName + @"
      , a." + Result.FieldName + @"
      , a." + ResultDIFF.FieldName + @"
      , a." + Score.FieldName + @"
      , a." + ScoreDIFF.FieldName + @"
      , a." + Total.FieldName + @"
      , a." + TotalDIFF.FieldName + @"
      , a." + Return.FieldName + @"
      , a." + Rank.FieldName + @"
      , a." + RankOrder.FieldName + @"
      , a." + Promotion.FieldName + @"
      , a." + StartRemark.FieldName + @"
      , a." + ResultRemark.FieldName + @"
      , a." + Remark.FieldName + @"
      , a." + Group.FieldName + @"
      , a." + GroupOrder.FieldName + @"
      , a." + GroupResultDIFF.FieldName + @"
      , a." + GroupScoreDIFF.FieldName + @"
      , a." + GroupTotalDIFF.FieldName + @"
      , a." + GroupRank.FieldName + @"
      , a." + GroupRankOrder.FieldName + @"
      , a." + GroupRemark.FieldName + @"
      , a." + GroupReturn.FieldName + @"
 from " + TableName + @" a     , " + GameManageIntf.Delegation.TableName + @" b  where a." + DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + ScheduleItemID.FieldName + @" = " + AScheduleItemID +
				@" order by b." + GameManageIntf.Delegation.Order.FieldName + @"
        , a." + Name.FieldName;
		}

		/// <summary>
		/// Lists the competitors of one schedule item in RankOrder order. Total is returned under
		/// the Result column name, so callers reading Result get the total here. EntryResult is a
		/// correlated subquery that finds the same name and delegation in a round-1 schedule item
		/// of c's EventItemID; if it matches more than one row the database raises an error.
		/// </summary>
		public string GetCommandText_ByInductFromOtherMatch1(int AScheduleItemID)
		{
			return @" select a." + ID.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
      , a." + Total.FieldName + @" as " + Result.FieldName + @"
      , a." + Rank.FieldName + @"
      , a." + Promotion.FieldName + @"
      , ( select x." + PriorResult.FieldName + @"
          from " + TableName + @" x 
             , " + GameScheduleIntf.ScheduleItem.TableName + @" x1 
          where x." + Name.FieldName + @" = a." + Name.FieldName + @"
            and x." + DelegationID.FieldName + @" = a." + DelegationID.FieldName + @"
            and x." + ScheduleItemID.FieldName + @" = x1." + GameScheduleIntf.ScheduleItem.ID.FieldName + @"
            and x1." + GameScheduleIntf.ScheduleItem.Round.FieldName + @" = 1 
            and x1." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + @" = c." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + @"
         ) as " + EntryResult.FieldName + @"
 from " + TableName + @" a 
    , " + GameManageIntf.Delegation.TableName + @" b 
    , " + GameScheduleIntf.ScheduleItem.TableName + @" c 
 where a." + DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + ScheduleItemID.FieldName + @" = " + AScheduleItemID + @"
   and a." + ScheduleItemID.FieldName + @" = c." + GameScheduleIntf.ScheduleItem.ID.FieldName + @"
 order by a." + RankOrder.FieldName;

		}

		/// <summary>
		/// Matches GetCommandText_ByInductFromOtherMatch1 in every part, including the round-1
		/// EntryResult subquery and the RankOrder sort, except that it returns the stored Result
		/// column instead of Total under the Result name.
		/// </summary>
		public string GetCommandText_ByInductFromOtherMatch2(int AScheduleItemID)
		{
			return @" select a." + ID.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
      , a." + Result.FieldName + @"
      , a." + Rank.FieldName + @"
      , a." + Promotion.FieldName + @"
      , ( select x." + PriorResult.FieldName + @"
          from " + TableName + @" x 
             , " + GameScheduleIntf.ScheduleItem.TableName + @" x1 
          where x." + Name.FieldName + @" = a." + Name.FieldName + @"
            and x." + DelegationID.FieldName + @" = a." + DelegationID.FieldName + @"
            and x." + ScheduleItemID.FieldName + @" = x1." + GameScheduleIntf.ScheduleItem.ID.FieldName + @"
            and x1." + GameScheduleIntf.ScheduleItem.Round.FieldName + @" = 1 
            and x1." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + @" = c." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + @"
         ) as " + EntryResult.FieldName + @"
 from " + TableName + @" a 
    , " + GameManageIntf.Delegation.TableName + @" b 
    , " + GameScheduleIntf.ScheduleItem.TableName + @" c 
 where a." + DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + ScheduleItemID.FieldName + @" = " + AScheduleItemID + @"
   and a." + ScheduleItemID.FieldName + @" = c." + GameScheduleIntf.ScheduleItem.ID.FieldName + @"
 order by a." + RankOrder.FieldName;

		}

		/// <summary>
		/// Starts from competitor row b with the given ID and lists the Score of every row a with
		/// the same delegation and name whose schedule item belongs to the same EventItemID with a
		/// strictly lower Round. For b in round 3 it returns the scores from rounds 1 and 2 in
		/// round order. For b in round 1 it returns no rows. The SQL only lists the scores and adds
		/// nothing up.
		/// </summary>
		public string GetCommandText_BySumScore_ByPriorRound(int AID)
		{
			return " select a." + Score.FieldName + @"
 from "+TableName+@" a 
    , "+TableName+@" b 
    , " + GameScheduleIntf.ScheduleItem.TableName + @" a1 
    , " + GameScheduleIntf.ScheduleItem.TableName + @" b1 
 where a."+ScheduleItemID.FieldName+@" = a1." + GameScheduleIntf.ScheduleItem.ID.FieldName + @"
   and a."+DelegationID.FieldName+@" = b."+DelegationID.FieldName+@"
   and a."+Name.FieldName+@" = b."+Name.FieldName+@"
   and b."+ScheduleItemID.FieldName+@" = b1." + GameScheduleIntf.ScheduleItem.ID.FieldName + @"
   and a1." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + @" = b1." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + @"
   and a1." + GameScheduleIntf.ScheduleItem.Round.FieldName + @" < b1." + GameScheduleIntf.ScheduleItem.Round.FieldName + @"
   and b."+ID.FieldName+@" = "+AID+ @"
 order by a1." + GameScheduleIntf.ScheduleItem.Round.FieldName;
		}

		/// <summary>
		/// Returns only the row IDs of one schedule item, sorted by group and then by order within
		/// the group. The column names come from GameGatherIntf.Competitor rather than from this
		/// instance's own fields.
		/// </summary>
		public string GetCommandText_ByIntegralCycle(int AScheduleItemID)
		{
			return " select a." + ID.FieldName + @"
 from " + TableName + @" a 
 where a." + ScheduleItemID.FieldName + @" = " + AScheduleItemID + @"
 order by a." + GameGatherIntf.Competitor.Group.FieldName+@"
        , a."+GameGatherIntf.Competitor.GroupOrder.FieldName;
		}

		/// <summary>
		/// Returns each group number of the schedule item once, in ascending order. The query uses
		/// no table alias, because it reads a single table.
		/// </summary>
		public string GetCommandText_ByGroup(int AScheduleItemID)
		{
			return @" select distinct "+GameGatherIntf.Competitor.Group.FieldName+@" from "+GameGatherIntf.Competitor.TableName + @" where "+ScheduleItemID.FieldName+" = "+
				AScheduleItemID+@" order by "+GameGatherIntf.Competitor.Group.FieldName;
		}

		/// <summary>
		/// For each competitor b in the given schedule item, returns every row a with the same
		/// delegation and name in the same event whose Round is less than or equal to b's. The
		/// current round therefore appears too. Each row carries b's ID, so a competitor with ID 7
		/// in round 2 who also ran round 1 gives two rows, both with ID 7, for rounds 1 and 2. The
		/// output is sorted by round, then group, then order within the group.
		/// </summary>
		public string GetCommandText_ByRound(int AScheduleItemID)
		{
			return @" select b." + ID.FieldName + @"
      , a." + ScheduleItemID.FieldName + @"
      , a1." + GameScheduleIntf.ScheduleItem.Round.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + DelegationID.FieldName + @"
      , a." + PriorResult.FieldName + @"
      , a." + Result.FieldName + @"
      , a." + ResultDIFF.FieldName + @"
      , a." + Score.FieldName + @"
      , a." + ScoreDIFF.FieldName + @"
      , a." + Total.FieldName + @"
      , a." + TotalDIFF.FieldName + @"
      , a." + Return.FieldName + @"
      , a." + Rank.FieldName + @"
      , a." + RankOrder.FieldName + @"
      , a." + Promotion.FieldName + @"
      , a." + StartRemark.FieldName + @"
      , a." + ResultRemark.FieldName + @"
      , a." + Remark.FieldName + @"
      , a." + Group.FieldName + @"
      , a." + GroupOrder.FieldName + @"
      , a." + GroupResultDIFF.FieldName + @"
      , a." + GroupScoreDIFF.FieldName + @"
      , a." + GroupTotalDIFF.FieldName + @"
      , a." + GroupRank.FieldName + @"
      , a." + GroupRankOrder.FieldName + @"
      , a." + GroupRemark.FieldName + @"
      , a." + GroupReturn.FieldName + @"
 from " + TableName + @" a 
    , " + TableName + @" b 
    , " + GameScheduleIntf.ScheduleItem.TableName + @" a1 
    , " + GameScheduleIntf.ScheduleItem.TableName + @" b1 
 where a." + ScheduleItemID.FieldName + @" = a1." + GameScheduleIntf.ScheduleItem.ID.FieldName + @"
   and b." + ScheduleItemID.FieldName + @" = b1." + GameScheduleIntf.ScheduleItem.ID.FieldName + @"
   and a." + DelegationID.FieldName + @" = b." + DelegationID.FieldName + @"
   and a." + Name.FieldName + @" = b." + Name.FieldName + @"
   and a1." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + @" = b1." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + @"
   and a1." + GameScheduleIntf.ScheduleItem.Round.FieldName + @" <= b1." + GameScheduleIntf.ScheduleItem.Round.FieldName + @"
   and b1." + GameScheduleIntf.ScheduleItem.ID.FieldName + @" = " + AScheduleItemID + @"
 order by a1." + GameScheduleIntf.ScheduleItem.Round.FieldName + @"
         , a." + Group.FieldName+@"
         , a."+GroupOrder.FieldName;
		}

		/// <summary>
		/// Keeps the rows of one schedule item whose Rank is at most AMaxRank, sorted by RankOrder.
		/// With AMaxRank 8, tied ranks up to 8 are all kept. Rows whose Rank is NULL fail the
		/// comparison and are left out.
		/// </summary>
		public string GetCommandText_BySaveToRanking(int AScheduleItemID, int AMaxRank)
		{
			return @" select a." + ID.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + DelegationID.FieldName + @"
      , a." + PriorResult.FieldName + @"
      , a." + Result.FieldName + @"
      , a." + Total.FieldName + @"
      , a." + Rank.FieldName + @"
      , a." + RankOrder.FieldName + @"
      , a." + StartRemark.FieldName + @"
      , a." + ResultRemark.FieldName + @"
      , a." + Remark.FieldName + @"
 from " + TableName + @" a  where a." + ScheduleItemID.FieldName + @" = " + AScheduleItemID + @"   and a." + Rank.FieldName + @" <= " + AMaxRank +
				@" order by a." + RankOrder.FieldName;
		}

		/// <summary>
		/// Reads ScheduleItemID for the given row ID. A null reference means the row was not found
		/// and is raised as a plain Exception. Any other value goes through ToString and
		/// Convert.ToInt32, so non-numeric text throws FormatException.
		/// </summary>
		public int GetScheduleItemIDByID(WSConnection Connection, int AID)
		{
			object obj = Connection.GetFieldValue(TableName, ScheduleItemID.FieldName, ID.FieldName, AID);
			if (ReferenceEquals(obj, null))
				throw new Exception("当前操作的数据被意外删除!");
			else
				return Convert.ToInt32(obj.ToString());
		}

		/// <summary>
		/// Same lookup and checks as the WSConnection overload, run through a WDOleDbConnection.
		/// </summary>
		public int GetScheduleItemIDByID(WDOleDbConnection Connection, int AID)
		{
			object obj = Connection.GetFieldValue(TableName, ScheduleItemID.FieldName, ID.FieldName, AID);
			if (ReferenceEquals(obj, null))
				throw new Exception("当前操作的数据被意外删除!");
			else
				return Convert.ToInt32(obj.ToString());
		}

        /// <summary>
        /// Same lookup for a plain OleDbConnection, done through DatabaseUtils.GetFieldValue
        /// because that connection type has no such method of its own.
        /// </summary>
        public int GetScheduleItemIDByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection, TableName, ScheduleItemID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(obj, null))
                throw new Exception("当前操作的数据被意外删除!");
            else
                return Convert.ToInt32(obj.ToString());
        }

		/// <summary>
		/// Finds the same competitor in another schedule item. It reads the name and the delegation
		/// ID of row AID in two separate lookups, either of which throws when null, and then looks
		/// up the ID whose schedule item, delegation and name match. The result is returned without
		/// conversion, so whatever GetFieldValue yields when nothing matches reaches the caller.
		/// </summary>
		public object GetOtherScheduleCompetitorIDByID(WSConnection Connection, int AID, int AOtherScheduleItemID)
		{
			object competitorName = Connection.GetFieldValue(TableName, Name.FieldName, ID.FieldName, AID);
			if (ReferenceEquals(competitorName, null))
				throw new Exception("当前操作的数据被意外删除!");
			object delegationID = Connection.GetFieldValue(TableName, DelegationID.FieldName, ID.FieldName, AID);
			if (ReferenceEquals(delegationID, null))
				throw new Exception("当前操作的数据被意外删除!");
			else
				return Connection.GetFieldValue(TableName, ID.FieldName, new String[] { ScheduleItemID.FieldName, DelegationID.FieldName, Name.FieldName },
					new object[] { AOtherScheduleItemID, delegationID, competitorName });
		}

		/// <summary>
		/// Same three-step name and delegation lookup as the WSConnection overload, run through a
		/// WDOleDbConnection.
		/// </summary>
		public object GetOtherScheduleCompetitorIDByID(WDOleDbConnection Connection, int AID, int AOtherScheduleItemID)
		{
			object competitorName = Connection.GetFieldValue(TableName, Name.FieldName, ID.FieldName, AID);
			if (ReferenceEquals(competitorName, null))
				throw new Exception("当前操作的数据被意外删除!");
			object delegationID = Connection.GetFieldValue(TableName, DelegationID.FieldName, ID.FieldName, AID);
			if (ReferenceEquals(delegationID, null))
				throw new Exception("当前操作的数据被意外删除!");
			else
				return Connection.GetFieldValue(TableName, ID.FieldName, new String[] { ScheduleItemID.FieldName, DelegationID.FieldName, Name.FieldName },
					new object[] { AOtherScheduleItemID, delegationID, competitorName });
		}

        /// <summary>
        /// Same three-step lookup for a plain OleDbConnection, going through DatabaseUtils.
        /// </summary>
        public object GetOtherScheduleCompetitorIDByID(System.Data.OleDb.OleDbConnection Connection, int AID, int AOtherScheduleItemID)
        {
            object competitorName = DatabaseUtils.GetFieldValue(Connection, TableName, Name.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(competitorName, null))
                throw new Exception("当前操作的数据被意外删除!");
            object delegationID = DatabaseUtils.GetFieldValue(Connection, TableName, DelegationID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(delegationID, null))
                throw new Exception("当前操作的数据被意外删除!");
            else
                return DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, new String[] { ScheduleItemID.FieldName, DelegationID.FieldName, Name.FieldName },
                    new object[] { AOtherScheduleItemID, delegationID, competitorName });
        }

		/// <summary>
		/// Reads the row's DelegationID, converts it through ToString and Convert.ToInt32, and
		/// passes it to Delegation.GetGameIDByID on the same connection. The game therefore comes
		/// from the delegation, not from the schedule item.
		/// </summary>
		public int GetGameIDByID(WSConnection Connection, int AID)
		{
			object obj = Connection.GetFieldValue(TableName, DelegationID.FieldName, ID.FieldName, AID);
			if (ReferenceEquals(obj, null))
				throw new Exception("当前操作的数据被意外删除!");
			else
				return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(obj.ToString()));
		}

		/// <summary>
		/// Same two-step delegation-then-game lookup, run through a WDOleDbConnection.
		/// </summary>
		public int GetGameIDByID(WDOleDbConnection Connection, int AID)
		{
			object obj = Connection.GetFieldValue(TableName, DelegationID.FieldName, ID.FieldName, AID);
			if (ReferenceEquals(obj, null))
				throw new Exception("当前操作的数据被意外删除!");
			else
				return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(obj.ToString()));
		}

        /// <summary>
        /// Same two-step lookup for a plain OleDbConnection, reading the delegation through
        /// DatabaseUtils and passing the connection on to Delegation.GetGameIDByID.
        /// </summary>
        public int GetGameIDByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection, TableName, DelegationID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(obj, null))
                throw new Exception("当前操作的数据被意外删除!");
            else
                return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(obj.ToString()));
        }

    }
}
