/*
 * Describes the duel-result table to the database layer and builds the SQL that reads it. DoCreate
 * registers every column as a FieldParam and sets the table-level properties. The read-only
 * properties expose those FieldParams so query text here and elsewhere can use their FieldName
 * values. Three builders list one schedule item's duels ordered by round, section and order, and a
 * fourth unions duels across an event's schedule items from each competitor's side. Writes go
 * through the base Insert, Update and Execute calls with positional value arrays. DoCreate must
 * run before any other member, since every FieldParam field is null until then.
 */
using System;
using Province.CYSAVEX.Schedule.Database;
using Game.Foundation.Database;
using Synelix.Database;
using static Synelix.Database.Provider;
using System.Drawing;

namespace Province.CYSAVEX.Gather.Database
{
	/// <summary>
	/// Each duel row carries one set of columns per side, A and B: competitor ID, competitor name,
	/// result text, numeric score, an integer return code with its display name, and a remark.
	/// Shared columns for section, round, order, match name, time, place, overall result and remark
	/// sit alongside them.
	/// </summary>
	public class CompetitorDuelIntf : TableIntf, ICompetitorDuel
	{
		/// <summary>
		/// Each field holds the FieldParam that DoCreate creates for one column and is exposed
		/// unchanged by the matching property below; reading any property before DoCreate runs
		/// yields null.
		/// </summary>
		private FieldParam FSection;
		private FieldParam FOrder;
		private FieldParam FMatchName;
		private FieldParam FTime;
		private FieldParam FPlace;
		private FieldParam FResult;
		private FieldParam FRemark;
		private FieldParam FCompetitorAID;
		private FieldParam FCompetitorAName;
		private FieldParam FResultA;
		private FieldParam FScoreA;
		private FieldParam FReturnA;
		private FieldParam FReturnAName;
		private FieldParam FRemarkA;
		private FieldParam FCompetitorBID;
		private FieldParam FCompetitorBName;
		private FieldParam FResultB;
		private FieldParam FScoreB;
		private FieldParam FReturnB;
		private FieldParam FReturnBName;
		private FieldParam FRemarkB;
		private FieldParam FScheduleItemID;
		private FieldParam FRound;

		/// <summary>
		/// Calls base.DoCreate first, then adds one FieldParam per column, passing the column name,
		/// its CLR type, two numeric settings and a display caption. Only the two result-text
		/// columns pass an extra ContentAlignment.MiddleRight. The table name, display name, grant
		/// code and event names are set only after all columns are added.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();
			this.FSection = base.FieldParams.Add( "F_Section", typeof( int ), 10, "分部", 4 );
			this.FRound = base.FieldParams.Add( "F_Round", typeof( int ), 0, "轮次", 4 );
			this.FOrder = base.FieldParams.Add( "F_Order", typeof( int ), 0, "场次", 4 );
			this.FMatchName = base.FieldParams.Add( "F_MatchName", typeof( string ), 20, "场次名称", 20 );
			this.FTime = base.FieldParams.Add( "F_Time", typeof( string ), 5, "时间", 5 );
			this.FPlace = base.FieldParams.Add( "F_Place", typeof( string ), 20, "场地", 20 );
			this.FResult = base.FieldParams.Add( "F_Result", typeof( string ), 20, "比分", 20 );
			this.FRemark = base.FieldParams.Add( "F_Remark", typeof( string ), 20, "备注", 20 );
			this.FCompetitorAID = base.FieldParams.Add( "F_CompetitorAID", typeof( int ), 0, "A参赛者ID", 0 );
			// The name columns are registered as fields, but the select builders below never read
			// them from this table; they fill them by looking up the competitor table by ID and
			// aliasing the result to these names.
			this.FCompetitorAName = base.FieldParams.Add( "F_CompetitorAName", typeof( string ), 0, "参赛者A", 20 );
			this.FResultA = base.FieldParams.Add( "F_ResultA", typeof( string ), 20, "成绩A", 20, ContentAlignment.MiddleRight );
			this.FScoreA = base.FieldParams.Add( "F_ScoreA", typeof( float ), 0, "得分A", 6 );
			// ReturnA is stored as an integer; the select builders derive ReturnAName from it
			// through DuelReturnType.GetEnumCommandText, and ReturnB/ReturnBName follow the same
			// pattern.
			this.FReturnA = base.FieldParams.Add( "F_ReturnA", typeof( int ), 0, "A属性值", 0 );
			this.FReturnAName = base.FieldParams.Add( "F_ReturnAName", typeof( string ), 0, "结果A", 20 );
			this.FRemarkA = base.FieldParams.Add( "F_RemarkA", typeof( string ), 20, "备注A", 20 );
			this.FCompetitorBID = base.FieldParams.Add( "F_CompetitorBID", typeof( int ), 0, "B参赛者ID", 0 );
			this.FCompetitorBName = base.FieldParams.Add( "F_CompetitorBName", typeof( string ), 0, "参赛者B", 20 );
			this.FResultB = base.FieldParams.Add( "F_ResultB", typeof( string ), 20, "成绩B", 20, ContentAlignment.MiddleRight );
			this.FScoreB = base.FieldParams.Add( "F_ScoreB", typeof( float ), 0, "得分B", 6 );
			this.FReturnB = base.FieldParams.Add( "F_ReturnB", typeof( int ), 0, "B属性值", 0 );
			this.FReturnBName = base.FieldParams.Add( "F_ReturnBName", typeof( string ), 0, "结果B", 20 );
			this.FRemarkB = base.FieldParams.Add( "F_RemarkB", typeof( string ), 20, "备注B", 20 );
			// The schedule item ID links each duel to one schedule item; every single-item query
			// below filters on it.
			this.FScheduleItemID = base.FieldParams.Add( "F_ScheduleItemID", typeof( int ), 0, "详细计划ID", 0 );
			// Sets the table name that the generated SQL selects from as TableName, the display
			// caption, the competitor grant code, and the names of the insert, update and delete
			// events for this table.
			TableProps.TableName = "T_CompetitorDuel";
			TableProps.DisplayName = "对阵成绩";
			TableProps.GrantCode = GameGatherIntf.GrantCode.Competitor;
			TableProps.InsertEvent = "CompetitorDuel_Insert";
			TableProps.UpdateEvent = "CompetitorDuel_Update";
			TableProps.DeleteEvent = "CompetitorDuel_Delete";
		}

		/// <summary>
		/// Plain getters over the private FieldParam fields; the query builders use their FieldName
		/// values so the column names are defined only once, in DoCreate.
		/// </summary>
		public FieldParam Section { get { return FSection; } }

		public FieldParam Round { get { return FRound; } }

		public FieldParam Order { get { return FOrder; } }

		public FieldParam MatchName { get { return FMatchName; } }

		public FieldParam Time { get { return FTime; } }

		public FieldParam Place { get { return FPlace; } }

		public FieldParam Result { get { return FResult; } }

		public FieldParam Remark { get { return FRemark; } }

		public FieldParam CompetitorAID { get { return FCompetitorAID; } }

		public FieldParam CompetitorAName { get { return FCompetitorAName; } }

		public FieldParam ResultA { get { return FResultA; } }

		public FieldParam ScoreA { get { return FScoreA; } }

		public FieldParam ReturnA { get { return FReturnA; } }

		public FieldParam ReturnAName { get { return FReturnAName; } }

		public FieldParam RemarkA { get { return FRemarkA; } }

		public FieldParam CompetitorBID { get { return FCompetitorBID; } }

		public FieldParam CompetitorBName { get { return FCompetitorBName; } }

		public FieldParam ResultB { get { return FResultB; } }

		public FieldParam ScoreB { get { return FScoreB; } }

		public FieldParam ReturnB { get { return FReturnB; } }

		public FieldParam ReturnBName { get { return FReturnBName; } }

		public FieldParam RemarkB { get { return FRemarkB; } }

		public FieldParam ScheduleItemID { get { return FScheduleItemID; } }

		//Command
		public string GetCommandText_ByScheduleItemID( DataType pt, int AScheduleItemID )
		{
			// Builds a select over this table aliased "a" for the given schedule item, with its
			// integer ID appended directly as a literal. Each competitor name comes from a
			// correlated subquery on the competitor table matching the stored A or B ID, and each
			// return name comes from the enum expression for the DataType pt. Rows sort by round,
			// then section, then order. For example, with AScheduleItemID 7 the filter reads
			// "where F_ScheduleItemID = 7". The filter column carries no alias prefix, because "a"
			// is the only table in the outer from clause.
			return  
				" select a." +ID.FieldName +
				"\n   ,a." +Section.FieldName +
				"\n   ,a." +Round.FieldName +
				"\n   ,a." +Order.FieldName +
				"\n   ,a." +MatchName.FieldName +
				"\n   ,a." +Time.FieldName +
				"\n   ,a." +Place.FieldName +

				"\n   ,a." + CompetitorAID.FieldName +
				"\n   ,      (select x." + GameGatherIntf.Competitor.Name.FieldName +
				"\n           from " + GameGatherIntf.Competitor.TableName +
				" x            where a." + CompetitorAID.FieldName + " = x." + GameGatherIntf.Competitor.ID.FieldName +
				"\n          ) as " + CompetitorAName.FieldName +
				"\n   ,a." + ResultA.FieldName + 
				"\n   ,a." + ScoreA.FieldName + 
				"\n   ,a." + ReturnA.FieldName + 
				"\n   ,  " + DuelReturnType.GetEnumCommandText(pt,  "a." + ReturnA.FieldName, ReturnAName.FieldName) + 
				"\n   ,a." + RemarkA.FieldName + 

				"\n   ,a." +CompetitorBID.FieldName +
				"\n   ,      (select x." + GameGatherIntf.Competitor.Name.FieldName +
				"\n           from " + GameGatherIntf.Competitor.TableName +
				" x            where a." + CompetitorBID.FieldName  +" = x." + GameGatherIntf.Competitor.ID.FieldName +
				"\n          ) as " + CompetitorBName.FieldName +
				"\n   ,a." + ResultB.FieldName + 
				"\n   ,a." + ScoreB.FieldName + 
				"\n   ,a." + ReturnB.FieldName + 
				"\n   ,  " + DuelReturnType.GetEnumCommandText(pt,  "a." + ReturnB.FieldName, ReturnBName.FieldName) + 
				"\n   ,a." + RemarkB.FieldName + 

				"\n   ,a." +Result.FieldName +
				"\n   ,a." +Remark.FieldName +

				"\n from " +TableName+
				" a  where " +ScheduleItemID.FieldName + " = " + AScheduleItemID +
				"\n order by a." +Round.FieldName +
				"\n        , a." +Section.FieldName +
				"\n        , a." +Order.FieldName ;
		}

		//Command
		public string GetCommandText_ByPrint( DataType pt, int AScheduleItemID )
		{
			// Same filter, lookups and ordering as GetCommandText_ByScheduleItemID, but the select
			// list leaves out the row ID and both competitor ID columns. Only the display values
			// (names, results, scores, return codes and names, remarks) are returned.
			return  
				" select a." +Section.FieldName +
				"\n   ,a." +Round.FieldName +
				"\n   ,a." +Order.FieldName +
				"\n   ,a." +MatchName.FieldName +
				"\n   ,a." +Time.FieldName +
				"\n   ,a." +Place.FieldName +

				"\n   ,      (select x." + GameGatherIntf.Competitor.Name.FieldName +
				"\n           from " + GameGatherIntf.Competitor.TableName +
				" x            where a." + CompetitorAID.FieldName + " = x." + GameGatherIntf.Competitor.ID.FieldName +
				"\n          ) as " + CompetitorAName.FieldName +
				"\n   ,a." + ResultA.FieldName + 
				"\n   ,a." + ScoreA.FieldName + 
				"\n   ,a." + ReturnA.FieldName + 
				"\n   ,  " + DuelReturnType.GetEnumCommandText(pt,  "a." + ReturnA.FieldName, ReturnAName.FieldName) + 
				"\n   ,a." + RemarkA.FieldName + 

				"\n   ,      (select x." + GameGatherIntf.Competitor.Name.FieldName +
				"\n           from " + GameGatherIntf.Competitor.TableName +
				" x            where a." + CompetitorBID.FieldName  +" = x." + GameGatherIntf.Competitor.ID.FieldName +
				"\n          ) as " + CompetitorBName.FieldName +
				"\n   ,a." + ResultB.FieldName + 
				"\n   ,a." + ScoreB.FieldName + 
				"\n   ,a." + ReturnB.FieldName + 
				"\n   ,  " + DuelReturnType.GetEnumCommandText(pt,  "a." + ReturnB.FieldName, ReturnBName.FieldName) + 
				"\n   ,a." + RemarkB.FieldName + 

				"\n   ,a." +Result.FieldName +
				"\n   ,a." +Remark.FieldName +

				"\n from " +TableName+
				" a  where " +ScheduleItemID.FieldName + " = " + AScheduleItemID +
				"\n order by a." +Round.FieldName +
				"\n        , a." +Section.FieldName +
				"\n        , a." +Order.FieldName ;
		}

		//Command
		public string GetCommandText_ByCalcScore(int AScheduleItemID)
		{
			// Same filter and ordering as the other single-item builders, but it returns only
			// stored columns: row ID, both competitor IDs, results, scores, return codes and
			// remarks. It has no competitor-name subqueries and no enum name expression, so it
			// needs no DataType argument.
			return  
				" select a." +ID.FieldName +
				"\n   ,a." +Section.FieldName +
				"\n   ,a." +Round.FieldName +
				"\n   ,a." +Order.FieldName +
				"\n   ,a." +MatchName.FieldName +
				"\n   ,a." +Time.FieldName +
				"\n   ,a." +Place.FieldName +

				"\n   ,a." + CompetitorAID.FieldName +
				"\n   ,a." + ResultA.FieldName + 
				"\n   ,a." + ScoreA.FieldName + 
				"\n   ,a." + ReturnA.FieldName + 
				"\n   ,a." + RemarkA.FieldName + 

				"\n   ,a." +CompetitorBID.FieldName +
				"\n   ,a." + ResultB.FieldName + 
				"\n   ,a." + ScoreB.FieldName + 
				"\n   ,a." + ReturnB.FieldName + 
				"\n   ,a." + RemarkB.FieldName + 

				"\n   ,a." +Result.FieldName +
				"\n   ,a." +Remark.FieldName +

				"\n from " +TableName+
				" a  where " +ScheduleItemID.FieldName + " = " + AScheduleItemID +
				"\n order by a." +Round.FieldName +
				"\n        , a." +Section.FieldName +
				"\n        , a." +Order.FieldName ;
		}

		//Command
		public string GetCommandText_ByIntegralCycle( int AEventItemID, int AScheduleItemID )
		{
			// Returns each competitor's duels across the event from that competitor's side.
			// Competitors (a) are limited to schedule items (c) in event AEventItemID whose Order
			// is at most that of schedule item AScheduleItemID (d). The first select takes duels
			// (b) where the competitor is side A as-is. The second takes duels where the
			// competitor is side B and swaps the A and B result, score and remark columns, and
			// takes the opponent from side A. Column names come from the first select, and UNION
			// drops identical rows.
			return  
				" select a." + GameGatherIntf.Competitor.StartRemark.FieldName +
				"\n      , a." + GameGatherIntf.Competitor.ID.FieldName + " as " + GameGatherIntf.CompetitorDuel.CompetitorAID.FieldName +
				"\n      , a." + GameGatherIntf.Competitor.Name.FieldName + " as " + GameGatherIntf.CompetitorDuel.CompetitorAName.FieldName + 
				"\n      , a." + GameGatherIntf.Competitor.Group.FieldName + 
				"\n      , a." + GameGatherIntf.Competitor.GroupOrder.FieldName + 
				"\n      , b." + GameGatherIntf.CompetitorDuel.Order.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.Time.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.Place.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.Round.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.MatchName.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.Section.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.ResultA.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.ScoreA.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.RemarkA.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.ResultB.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.ScoreB.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.RemarkB.FieldName +
				"\n      , (select x." + GameGatherIntf.Competitor.Name.FieldName +
				"\n         from " + GameGatherIntf.Competitor.TableName +
				" x \n         where b." + GameGatherIntf.CompetitorDuel.CompetitorBID.FieldName + " = x." + GameGatherIntf.Competitor.ID.FieldName + 
				"\n        ) as " + GameGatherIntf.CompetitorDuel.CompetitorBName.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.CompetitorBID.FieldName +
				"\n from " + GameGatherIntf.Competitor.TableName + 
				" a \n    , " + GameGatherIntf.CompetitorDuel.TableName + 
				" b \n    , " + GameScheduleIntf.ScheduleItem.TableName + 
				" c \n    , " + GameScheduleIntf.ScheduleItem.TableName + 
				" d \n where a." + GameGatherIntf.Competitor.ScheduleItemID.FieldName + " = c." + GameScheduleIntf.ScheduleItem.ID.FieldName + 
				"\n   and c." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + " = " + AEventItemID + 
				"   and b." + GameGatherIntf.CompetitorDuel.CompetitorAID.FieldName + " = a." + GameGatherIntf.Competitor.ID.FieldName +
				"\n   and c." + GameScheduleIntf.ScheduleItem.Order.FieldName + " <= d." + GameScheduleIntf.ScheduleItem.Order.FieldName + 
				"\n   and d." + GameScheduleIntf.ScheduleItem.ID.FieldName + " = " + AScheduleItemID +
				"\n union \n"+
				" select a." + GameGatherIntf.Competitor.StartRemark.FieldName +
				"\n      , a." + GameGatherIntf.Competitor.ID.FieldName + " as " + GameGatherIntf.CompetitorDuel.CompetitorAID.FieldName +
				"\n      , a." + GameGatherIntf.Competitor.Name.FieldName + 
				"\n      , a." + GameGatherIntf.Competitor.Group.FieldName + 
				"\n      , a." + GameGatherIntf.Competitor.GroupOrder.FieldName + 
				"\n      , b." + GameGatherIntf.CompetitorDuel.Order.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.Time.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.Place.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.Round.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.MatchName.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.Section.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.ResultB.FieldName + " as " + GameGatherIntf.CompetitorDuel.ResultA.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.ScoreB.FieldName + " as " + GameGatherIntf.CompetitorDuel.ScoreA.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.RemarkB.FieldName + " as " + GameGatherIntf.CompetitorDuel.RemarkA.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.ResultA.FieldName + " as " + GameGatherIntf.CompetitorDuel.ResultB.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.ScoreA.FieldName + " as " + GameGatherIntf.CompetitorDuel.ScoreB.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.RemarkA.FieldName + " as " + GameGatherIntf.CompetitorDuel.RemarkB.FieldName +
				"\n      , (select x." + GameGatherIntf.Competitor.Name.FieldName + " as " + GameGatherIntf.CompetitorDuel.CompetitorBName.FieldName +
				"\n         from " + GameGatherIntf.Competitor.TableName +
				" x \n         where b." + GameGatherIntf.CompetitorDuel.CompetitorAID.FieldName + " = x." + GameGatherIntf.Competitor.ID.FieldName + 
				"\n        ) as " + GameGatherIntf.CompetitorDuel.CompetitorBName.FieldName +
				"\n      , b." + GameGatherIntf.CompetitorDuel.CompetitorAID.FieldName + " as " + GameGatherIntf.CompetitorDuel.CompetitorBID.FieldName +
				"\n from " + GameGatherIntf.Competitor.TableName + 
				" a \n    , " + GameGatherIntf.CompetitorDuel.TableName + 
				" b \n    , " + GameScheduleIntf.ScheduleItem.TableName + 
				" c \n    , " + GameScheduleIntf.ScheduleItem.TableName + 
				" d \n where a." + GameGatherIntf.Competitor.ScheduleItemID.FieldName + " = c." + GameScheduleIntf.ScheduleItem.ID.FieldName + 
				"\n   and c." + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + " = " + AEventItemID + 
				"   and b." + GameGatherIntf.CompetitorDuel.CompetitorBID.FieldName + " = a." + GameGatherIntf.Competitor.ID.FieldName +
				"\n   and c." + GameScheduleIntf.ScheduleItem.Order.FieldName + " <= d." + GameScheduleIntf.ScheduleItem.Order.FieldName + 
				"\n   and d." + GameScheduleIntf.ScheduleItem.ID.FieldName + " = " + AScheduleItemID;
		}

		/// <summary>
		/// Inserts one duel through the base Insert and returns its int result. The competitor IDs
		/// are typed object, so a caller may pass a value other than an int.
		/// </summary>
		public int Insert( WSConnection Connection,
			int AScheduleItemID, int AGroup, int ARound, int AOrder, string AMatchName, string ATime, string APlace,
			string AResult, string ARemark, string AResultA, float AScoreA, int AReturnA, string ARemarkA, object ACompetitorAID,
			string AResultB, float AScoreB, int AReturnB, string ARemarkB, object ACompetitorBID )
		{
			// The values are positional and begin with the schedule item ID. This is not the order
			// DoCreate registers the fields in, so any change to this array must match what
			// base.Insert expects for this table.
			return base.Insert( Connection, new object[] {
				AScheduleItemID, AGroup, ARound, AOrder, AMatchName, ATime, APlace, AResult, ARemark,
				AResultA, AScoreA, AReturnA, ARemarkA, ACompetitorAID,
				AResultB, AScoreB, AReturnB, ARemarkB, ACompetitorBID
			} );
		}

		/// <summary>
		/// Updates one duel through the base Update, identified by KeyValue. The parameters mirror
		/// Insert except that there is no schedule item ID, so this call never changes which
		/// schedule item a duel belongs to.
		/// </summary>
		public void Update( WSConnection Connection, object KeyValue, int AGroup, int ARound, int AOrder, string AMatchName, string ATime, string APlace,
			string AResult, string ARemark, string AResultA, float AScoreA, int AReturnA, string ARemarkA, object ACompetitorAID,
			string AResultB, float AScoreB, int AReturnB, string ARemarkB, object ACompetitorBID )
		{
			// KeyValue takes the first slot, where Insert puts the schedule item ID; the remaining
			// values follow the same positional order as Insert.
			base.Update( Connection, new object[] {
				KeyValue, AGroup, ARound, AOrder, AMatchName, ATime, APlace, AResult, ARemark,
				AResultA, AScoreA, AReturnA, ARemarkA, ACompetitorAID,
				AResultB, AScoreB, AReturnB, ARemarkB, ACompetitorBID
			} );
		}

		/// <summary>
		/// Writes only the two scores of the duel identified by KeyValue, leaving the result texts
		/// and every other column to the other write methods.
		/// </summary>
		public void UpdateScore( WSConnection Connection, object KeyValue, float AScoreA, float AScoreB )
		{
			// Runs the named command "CompetitorDuel_Score" under this table's grant code, with
			// the key followed by the A score and then the B score.
			base.Execute( Connection, "CompetitorDuel_Score", GrantCode, new object[] { KeyValue, AScoreA, AScoreB } );
		}

		//Query DB
		public int GetScheduleItemIDByID( WSConnection Connection, int AID )
		{
			// Reads the schedule item ID column of the row whose ID equals AID through the
			// WSConnection helper.
			object obj = Connection.GetFieldValue( TableName, ScheduleItemID.FieldName, ID.FieldName, AID );
			// A null reference means no value came back for AID, and the method throws a plain
			// Exception whose message says the data was deleted. Only a null reference is tested,
			// not DBNull.
			if ( object.ReferenceEquals( obj, null ) ) {
				throw new Exception( "当前操作的数据被意外删除!" );
			}
			// The value is converted by way of its string form, so a stored integer 42 becomes
			// "42" and then 42; a string that does not parse as an integer makes Convert.ToInt32
			// throw.
			return Convert.ToInt32( obj.ToString() );
		}

		/// <summary>
		/// Same lookup, null check and conversion as the WSConnection overload, using the lookup
		/// helper on a WDOleDbConnection.
		/// </summary>
		public int GetScheduleItemIDByID( WDOleDbConnection Connection, int AID )
		{
			object obj = Connection.GetFieldValue( TableName, ScheduleItemID.FieldName, ID.FieldName, AID );
			if ( object.ReferenceEquals( obj, null ) ) {
				throw new Exception( "当前操作的数据被意外删除!" );
			}
			return Convert.ToInt32( obj.ToString() );
		}

		/// <summary>
		/// Same lookup for a plain OleDbConnection, which has no lookup helper of its own, so
		/// DatabaseUtils.GetFieldValue takes the connection as its first argument; the null check
		/// and conversion match the other two overloads.
		/// </summary>
		public int GetScheduleItemIDByID( System.Data.OleDb.OleDbConnection Connection, int AID )
		{
			object obj = DatabaseUtils.GetFieldValue( Connection, TableName, ScheduleItemID.FieldName, ID.FieldName, AID );
			if ( object.ReferenceEquals( obj, null ) ) {
				throw new Exception( "当前操作的数据被意外删除!" );
			}
			return Convert.ToInt32( obj.ToString() );
		}
	}
}
