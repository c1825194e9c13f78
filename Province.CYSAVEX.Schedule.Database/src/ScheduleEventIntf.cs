/*
 * Describes the schedule-event table, where each row ties a schedule entry to an event and carries
 * a medal count and a flag, and builds SQL text over it. DoCreate registers the columns, the table
 * name, the grant code and the insert, update and delete event names. The query builders join
 * names from this class, GameScheduleIntf and GameManageIntf into select statements, and write
 * integer arguments in as digits. GetCommandText_BySchedule also appends per-date columns to
 * FieldParams, so the field list follows the last schedule table passed to it.
 */
using System;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using System.Data;

namespace Province.CYSAVEX.Schedule.Database
{
	public class ScheduleEventIntf : TableIntf, IScheduleEvent
	{
		private FieldParam FScheduleID;
		private FieldParam FEventID;
		private FieldParam FEventCode;
		private FieldParam FEventName;
		private FieldParam FMedal;
		private FieldParam FFlag;
		private FieldParam FDate;
		private FieldParam FOrder;

		/// <summary>
		/// Builds a pivot with one row per event plus a total row. For each schedule row it adds
		/// three columns: medal sum, flag and schedule ID, each suffixed with that row's index.
		/// </summary>
		public string GetCommandText_BySchedule(DataTable ASchedule)
		{
			//Remove old
			if (this.FieldParams.Count > 12)
			{
				// Keeps the first 12 field params and drops the rest, so columns from an earlier
				// call do not pile up. With 3 schedule rows, this call then adds 9 fields,
				// F_Medal0, F_Flag0 and F_ScheduleID0 through suffix 2.
				this.FieldParams.List.RemoveRange(12, this.FieldParams.List.Count - 12);
			}
			int i;
			string str;
			string r;
			int j;
			DateTime dtm;
			//Create new
			for (i = 0; i < ASchedule.Rows.Count; i++)
			{
				// The date is parsed from its string form; a value that does not parse throws
				// FormatException and stops the build.
				dtm = Convert.ToDateTime(ASchedule.Rows[i][GameScheduleIntf.Schedule.Date.FieldName].ToString());
				str = dtm.ToString("MM-dd");
				// Only the medal column gets a caption, the two-digit month and day joined by a
				// dash, and a width of 10; the flag and schedule ID columns use defaults.
				this.FieldParams.Add(Medal.FieldName + i.ToString(), typeof(int), 0, str, 10);
				this.FieldParams.Add(Flag.FieldName + i.ToString(), typeof(int));
				this.FieldParams.Add(ScheduleID.FieldName + i.ToString(), typeof(int));
			}
			//First field
			r = " select a." + EventName.FieldName +
				"\n      , (select sum(x." + Medal.FieldName + ")" +
				"\n         from " + GameScheduleIntf.ScheduleEvent.TableName + 
				" x " +
				"\n         where x." + EventID.FieldName + " = a." + EventID.FieldName +
				" or a." + EventID.FieldName + " = 0 " + 
				"\n        ) as " + Medal.FieldName +
				"\n      , a." + EventID.FieldName +
				"\n      , a." + EventCode.FieldName + "\n";
			//Medal Flag
			for (j = 0; j < ASchedule.Rows.Count; j++)
			{
				// The medal column sums that schedule's medals for the row's event, or for all
				// events when the row's EventID is 0, so the total row shows the day's sum. The
				// flag column reads a single record's flag and is null when none exists. The last
				// column repeats the schedule ID as a literal.
				r = r +
					"      , (select sum(x." + Medal.FieldName + ")" +
					"\n         from " + TableName + " x " +
					"\n         where (x." + EventID.FieldName + " = a." + EventID.FieldName + " or a." + EventID.FieldName + " = 0) " +
					"\n           and x." + ScheduleID.FieldName + " = " + ASchedule.Rows[j][GameScheduleIntf.Schedule.ID.FieldName].ToString() +
					"\n        ) as " + Medal.FieldName + j.ToString() + "\n" +
					"      , (select x." + Flag.FieldName +
					"\n         from " + TableName + " x " +
					"\n         where x." + EventID.FieldName + " = a." + EventID.FieldName +
					"\n           and x." + ScheduleID.FieldName + " = " + ASchedule.Rows[j][GameScheduleIntf.Schedule.ID.FieldName].ToString() +
					"\n        ) as " + Flag.FieldName + j.ToString() + "\n" +
					"      , " + ASchedule.Rows[j][GameScheduleIntf.Schedule.ID.FieldName].ToString() + " as " + ScheduleID.FieldName + j.ToString() + "\n";
			}
			//Last part
			str = r + " from " +
				"\n ( " +
				"\n select 0 as " + EventID.FieldName +
				"\n      , 0 as " + GameManageIntf.Event.Order.FieldName +
				"\n      , '00' as " + EventCode.FieldName +
				"\n      , '合计' as " + EventName.FieldName +
				"\n from " + GameManageIntf.Game.TableName +
				"\n union " +
				"\n select " + GameManageIntf.Event.ID.FieldName + " as " + EventID.FieldName +
				"\n      , " + GameManageIntf.Event.Order.FieldName +
				"\n      , " + GameManageIntf.Event.Code.FieldName + " as " + EventCode.FieldName +
				"\n      , " + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName +
				"\n from " + GameManageIntf.Event.TableName +
				"\n ) a " +
				"\n order by a." + GameManageIntf.Event.Order.FieldName;
			// Derived table a unions a synthetic total row (EventID 0, order 0, code '00') with
			// every event. Selecting that row from the game table yields one copy per game row,
			// which the union collapses to one, and none if that table is empty. Ordering by event
			// order places the order-0 row before events with higher order values.
			return str;
		}

		/// <summary>
		/// Selects the record for one schedule and one event, returning its ID, flag and medal.
		/// </summary>
		public string GetCommandText_ByScheduleID_EventID(int AScheduleID, int AEventID)
		{
			return " select a." + ID.FieldName +
				"      , a." + Flag.FieldName +
				"      , a." + Medal.FieldName +
				" from " + TableName + " a " +
				" where a." + ScheduleID.FieldName + " = " + AScheduleID.ToString() +
				"   and a." + EventID.FieldName + " = " + AEventID.ToString();
		}

		/// <summary>
		/// Lists one event's records across schedules, joined to the schedule table to add each
		/// schedule's date.
		/// </summary>
		public string GetCommandText_ByEventID(int AEventID)
		{
			return " select a." + ID.FieldName +
				"      , a." + Flag.FieldName +
				"      , a." + Medal.FieldName +
				"      , a." + ScheduleID.FieldName +
				"      , b." + GameScheduleIntf.Schedule.Date.FieldName +
				" from " + TableName + " a " +
				"    , " + GameScheduleIntf.Schedule.TableName + " b " +
				" where a." + ScheduleID.FieldName + " = b." + GameScheduleIntf.Schedule.ID.FieldName +
				"   and a." + EventID.FieldName + " = " + AEventID.ToString();
		}

		/// <summary>
		/// Lists all records with schedule date and event code, sorted by schedule order, then
		/// event order. The inner joins drop records whose schedule or event row is absent.
		/// </summary>
		public string GetCommandText()
		{
			return " select a." + ID.FieldName +
				"      , a." + Flag.FieldName +
				"      , a." + Medal.FieldName +
				"      , a." + ScheduleID.FieldName +
				"      , b." + GameScheduleIntf.Schedule.Date.FieldName +
				"      , c." + GameManageIntf.Event.Code.FieldName + " as " + EventCode.FieldName +
				" from " + TableName + " a " +
				"    , " + GameScheduleIntf.Schedule.TableName + " b " +
				"    , " + GameManageIntf.Event.TableName + " c" +
				" where a." + ScheduleID.FieldName + " = b." + GameScheduleIntf.Schedule.ID.FieldName +
				"   and a." + EventID.FieldName + " = c." + GameManageIntf.Event.ID.FieldName +
				" order by b." + GameScheduleIntf.Schedule.Order.FieldName +
				"        , c." + GameManageIntf.Event.Order.FieldName;
		}

		/// <summary>
		/// Same as GetCommandText, but limited to schedules whose game ID matches the argument.
		/// </summary>
		public string GetCommandText_ByGameID(int AGameID)
		{
			return " select a." + ID.FieldName +
				"      , a." + Flag.FieldName +
				"      , a." + Medal.FieldName +
				"      , a." + ScheduleID.FieldName +
				"      , b." + GameScheduleIntf.Schedule.Date.FieldName +
				"      , c." + GameManageIntf.Event.Code.FieldName + " as " + EventCode.FieldName +
				" from " + TableName + " a " +
				"    , " + GameScheduleIntf.Schedule.TableName + " b " +
				"    , " + GameManageIntf.Event.TableName + " c" +
				" where a." + ScheduleID.FieldName + " = b." + GameScheduleIntf.Schedule.ID.FieldName +
				"   and a." + EventID.FieldName + " = c." + GameManageIntf.Event.ID.FieldName +
				"   and b." + GameScheduleIntf.Schedule.GameID.FieldName + " = " + AGameID.ToString() +
				" order by b." + GameScheduleIntf.Schedule.Order.FieldName +
				"        , c." + GameManageIntf.Event.Order.FieldName;
		}

		#region insert and update

		/// <summary>
		/// The values go positionally as event, medal, property, schedule; reordering them changes
		/// which value lands in which slot.
		/// </summary>
		public int Insert(Synelix.Database.WSConnection Connection, int AScheduleID, int AEventID, int AMedal, int AProperty)
		{
			return Insert(Connection, 
				new object[] { AEventID, AMedal, AProperty, AScheduleID });
		}

		/// <summary>
		/// Same positional layout as Insert, with the key value placed first.
		/// </summary>
		public void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AScheduleID, int AEventID, int AMedal, int AProperty)
		{
			Update(Connection,
				new object[] { KeyValue, AEventID, AMedal, AProperty, AScheduleID });
		}

		/// <summary>
		/// Runs the separate ScheduleEvent_Medal event under the table's grant code, changing only
		/// the medal of the record with the given key.
		/// </summary>
		public void UpdateMedal(Synelix.Database.WSConnection Connection, object KeyValue, int AMedal)
		{
			Execute(Connection, "ScheduleEvent_Medal", GrantCode,
				new object[] { KeyValue, AMedal });
		}

		#endregion

		#region implement IScheduleEvent

		public FieldParam ScheduleID
		{
			get { return FScheduleID; }
		}

		public FieldParam EventID
		{
			get { return FEventID; }
		}

		public FieldParam EventCode
		{
			get { return FEventCode; }
		}

		public FieldParam EventName
		{
			get { return FEventName; }
		}

		public FieldParam Medal
		{
			get { return FMedal; }
		}

		public FieldParam Flag
		{
			get { return FFlag; }
		}

		public FieldParam Date
		{
			get { return FDate; }
		}

		public FieldParam Order
		{
			get { return FOrder; }
		}

		/// <summary>
		/// Looks up the ID of the record matching both schedule and event, converting it through
		/// its string form. A missing record throws instead of returning a default.
		/// </summary>
		public int GetIDByScheduleID_EventID(Synelix.Database.WSConnection Connection, int AScheduleID, int AEventID)
		{
			object scheduleEventID = Connection.GetFieldValue(TableName, ID.FieldName, new string[] {ScheduleID.FieldName, EventID.FieldName},
				new object[] { AScheduleID, AEventID }); ;
			if (object.ReferenceEquals(scheduleEventID, null))
			{
				throw new Exception("未找到相对应的分项日程");
			}
			return Convert.ToInt32(scheduleEventID.ToString());
		}

		/// <summary>
		/// Despite its name, this matches on schedule and event IDs like the other lookups, but
		/// goes through DatabaseUtils on a plain OleDbConnection.
		/// </summary>
		public int GetIDByDate(System.Data.OleDb.OleDbConnection Connection, int AScheduleID, int AEventID)
		{
			object scheduleEventID = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, new string[] { ScheduleID.FieldName, EventID.FieldName },
				new object[] { AScheduleID, AEventID }); ;
			if (object.ReferenceEquals(scheduleEventID, null))
			{
				throw new Exception("未找到相对应的分项日程");
			}
			return Convert.ToInt32(scheduleEventID.ToString());
		}

		/// <summary>
		/// Same lookup as the overloads above, for the WDOleDbConnection type.
		/// </summary>
		public int GetIDByScheduleID_EventID(Synelix.Database.WDOleDbConnection Connection, int AScheduleID, int AEventID)
		{
			object scheduleEventID = Connection.GetFieldValue(TableName, ID.FieldName, new string[] { ScheduleID.FieldName, EventID.FieldName },
				new object[] { AScheduleID, AEventID }); ;
			if (object.ReferenceEquals(scheduleEventID, null))
			{
				throw new Exception("未找到相对应的分项日程");
			}
			return Convert.ToInt32(scheduleEventID.ToString());
		}

		#endregion

		#region protected

		/// <summary>
		/// Turns off sorting and alternating rows, then registers each column with its type,
		/// caption and width, the last argument. GetCommandText_BySchedule relies on these fields
		/// through the Medal, Flag, ScheduleID, EventID, EventCode and EventName properties.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();
			
			SortMode = FieldSortMode.NotSortable;
			Alternating = false;

			FScheduleID = FieldParams.Add("F_ScheduleID", typeof(int), 0, "日程ID", 0);
			FEventID = FieldParams.Add("F_EventID", typeof(int), 0, "项目ID", 0);
			FEventCode = FieldParams.Add("F_Code", typeof(string), 0, "项目代码", 0);
			FEventName = FieldParams.Add("F_Name", typeof(string), 0, "项目", 8);
			FMedal = FieldParams.Add("F_Medal", typeof(int), 0, "奖牌", 4);
			FFlag = FieldParams.Add("F_Flag", typeof(int), 0, "标志值", 0);
			FDate = FieldParams.Add("F_Date", typeof(DateTime), 0, "合计", 10);
			FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 0);

			TableProps.TableName = "T_ScheduleEvent";
			TableProps.DisplayName = "分项日程";
			TableProps.GrantCode = GameScheduleIntf.GrantCode.ScheduleEvent;
			TableProps.InsertEvent = "ScheduleEvent_Insert";
			TableProps.UpdateEvent = "ScheduleEvent_Update";
			TableProps.DeleteEvent = "ScheduleEvent_Delete";
		}

		#endregion
	}
}
