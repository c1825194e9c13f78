/*
 * Presents schedule items as an editable frame: it builds the listing query, writes inserts and
 * updates through ScheduleItemIntf and mirrors them into the frame's local rows, and imports rows
 * from XML. On import, each row's venue name and event-item code are resolved into IDs. The age
 * group, event, day's schedule and schedule event are then looked up from those, and the row is
 * inserted or updated by its event and order before its state and protect values are set. Two
 * extra verbs, state and protect, call overridable hooks. For any business type other than
 * BusinessType2, the game comes from the owning GameChildModule.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Game.Foundation.Database;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.Schedule.Business
{
	public class ScheduleItemFrame : StandardFrame,IScheduleItemLocal
	{
		/// <summary>
		/// Registers the nine exchanged fields; DoLoadDataRowFromXMLNode reads them back by name,
		/// so each field it reads has to be listed here.
		/// </summary>
		public ScheduleItemFrame()
		{
			TableIntf = GameScheduleIntf.ScheduleItem;
			Caption = GameScheduleIntf.ScheduleItem.DisplayName;
			FrameName = GameScheduleIntf.ScheduleItem.TableName;
			ExpParams.Add(GameScheduleIntf.ScheduleItem.Order.FieldName);
			ExpParams.Add(GameScheduleIntf.ScheduleItem.Name.FieldName);
			ExpParams.Add(GameScheduleIntf.ScheduleItem.EventItemCode.FieldName);
			ExpParams.Add(GameScheduleIntf.ScheduleItem.StartTime.FieldName);
			ExpParams.Add(GameScheduleIntf.ScheduleItem.VenueName.FieldName);
			ExpParams.Add(GameScheduleIntf.ScheduleItem.Round.FieldName);
			ExpParams.Add(GameScheduleIntf.ScheduleItem.GoldPoint.FieldName);
			ExpParams.Add(GameScheduleIntf.ScheduleItem.State.FieldName);
            ExpParams.Add(GameScheduleIntf.ScheduleItem.Protect.FieldName);
		}

		public override string GetCommandText()
		{
            string SQL;
            // The CYSAVEXAdmin business type sees all games; any other type is limited to the current
            // GameID.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                SQL = (TableIntf as ScheduleItemIntf).GetCommandText(Connection.ProviderType);
            }
            else
            {
                SQL = (TableIntf as ScheduleItemIntf).GetCommandText_ByGameID(Connection.ProviderType, this.GameID);
            }

            // A handler must return at least two strings, filter text then parameter text, both
            // appended after the always-true condition with the base query wrapped as subquery T,
            // so each appended part can begin with its own conjunction.
            if (GetValueEvent != null)
            {
                string[] wh = (string[])GetValueEvent(this, null);
                string filter = wh[0].ToString();
                string param = wh[1].ToString();
                return " select * from ( " + SQL + " ) T where 1 = 1 " + filter + param;
            }
            return SQL;
		}

		#region IScheduleItemLocal

        /// <summary>
        /// Only IDs, order, name, round, gold point, venue and start time reach the database; the
        /// event, age-group and event-item names and code only fill the local row, so the caller
        /// keeps them consistent with the IDs.
        /// </summary>
        public void Insert(int AOrder, string AName, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemCode, string AEventItemName, int AScheduleEventID, int ARound, int AGoldPoint, int AVenueID, string AVenueName, DateTime AStartTime)
		{
			int Result = (TableIntf as ScheduleItemIntf).Insert(Connection, AOrder, AName, AEventID, AEventItemID, AScheduleEventID, ARound, AGoldPoint, AVenueID, AStartTime);

            // The arrays pair up by position, 21 fields with 21 values: the new ID from the
            // database insert comes first, GoldPointName is derived from the gold point through
            // YesOrNo, and a new item starts with state and protect None plus their display text.
            LocalInsert(new string[]{(TableIntf as ScheduleItemIntf).ID.FieldName,(TableIntf as ScheduleItemIntf).Order.FieldName,(TableIntf as ScheduleItemIntf).Name.FieldName,(TableIntf as ScheduleItemIntf).EventID.FieldName,(TableIntf as ScheduleItemIntf).EventName.FieldName,(TableIntf as ScheduleItemIntf).AgeGroupID.FieldName,(TableIntf as ScheduleItemIntf).AgeGroupName.FieldName,(TableIntf as ScheduleItemIntf).EventItemID.FieldName,(TableIntf as ScheduleItemIntf).EventItemCode.FieldName,(TableIntf as ScheduleItemIntf).EventItemName.FieldName,(TableIntf as ScheduleItemIntf).ScheduleEventID.FieldName,(TableIntf as ScheduleItemIntf).Round.FieldName,(TableIntf as ScheduleItemIntf).GoldPoint.FieldName,(TableIntf as ScheduleItemIntf).GoldPointName.FieldName,(TableIntf as ScheduleItemIntf).VenueID.FieldName,(TableIntf as ScheduleItemIntf).VenueName.FieldName,(TableIntf as ScheduleItemIntf).StartTime.FieldName,(TableIntf as ScheduleItemIntf).State.FieldName,(TableIntf as ScheduleItemIntf).StateName.FieldName,(TableIntf as ScheduleItemIntf).Protect.FieldName,(TableIntf as ScheduleItemIntf).ProtectName.FieldName}
			 ,new object[]{Result, AOrder, AName, AEventID, AEventName, AAgeGroupID, AAgeGroupName, AEventItemID, AEventItemCode, AEventItemName, AScheduleEventID, ARound, AGoldPoint , YesOrNo.ToLocal(AGoldPoint), AVenueID, AVenueName, AStartTime, CompeteState.DataType.None, CompeteState.ToLocal(CompeteState.DataType.None), ProtectState.DataType.None, ProtectState.ToLocal(ProtectState.DataType.None) }
			 );
		}

		/// <summary>
		/// Refreshes sixteen local fields paired by position; state, protect and their names are
		/// left untouched because UpdateState and UpdateProtect write those.
		/// </summary>
		public void Update(object KeyValue, int AOrder, string AName, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemCode, string AEventItemname, int AScheduleEventID, int ARound, int AGoldPoint, int AVenueID, string AVenueName, DateTime AStartTime)
		{
			(TableIntf as ScheduleItemIntf).Update(Connection, KeyValue, AOrder, AName, AEventID, AEventItemID, AScheduleEventID, ARound, AGoldPoint, AVenueID, AStartTime);
            LocalUpdate((TableIntf as ScheduleItemIntf).ID.FieldName, KeyValue, new string[]{ (TableIntf as ScheduleItemIntf).Order.FieldName,(TableIntf as ScheduleItemIntf).Name.FieldName,(TableIntf as ScheduleItemIntf).EventID.FieldName,(TableIntf as ScheduleItemIntf).EventName.FieldName,(TableIntf as ScheduleItemIntf).AgeGroupID.FieldName,(TableIntf as ScheduleItemIntf).AgeGroupName.FieldName,(TableIntf as ScheduleItemIntf).EventItemID.FieldName,(TableIntf as ScheduleItemIntf).EventItemCode.FieldName,(TableIntf as ScheduleItemIntf).EventItemName.FieldName,(TableIntf as ScheduleItemIntf).ScheduleEventID.FieldName,(TableIntf as ScheduleItemIntf).Round.FieldName,(TableIntf as ScheduleItemIntf).GoldPoint.FieldName,(TableIntf as ScheduleItemIntf).GoldPointName.FieldName,(TableIntf as ScheduleItemIntf).VenueID.FieldName,(TableIntf as ScheduleItemIntf).VenueName.FieldName,(TableIntf as ScheduleItemIntf).StartTime.FieldName}
			, new object[]{AOrder , AName , AEventID , AEventName , AAgeGroupID , AAgeGroupName , AEventItemID , AEventItemCode , AEventItemname , AScheduleEventID, ARound, AGoldPoint, YesOrNo.ToLocal(AGoldPoint), AVenueID, AVenueName, AStartTime }
			 );
		}

        public override void DoLoadDataRowFromXMLNode(System.Xml.XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);
            // Read only after the base call has processed the node; Convert.ToInt32 and
            // Convert.ToDateTime throw on text that does not parse, which aborts this row.
            int AOrder = Convert.ToInt32(ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).Order.FieldName).AsString);
            string AEventItemCode = ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).EventItemCode.FieldName).AsString;
            string AName = ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).Name.FieldName).AsString;
            DateTime AStartTime = Convert.ToDateTime(ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).StartTime.FieldName).AsString);
            string AVenueName = ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).VenueName.FieldName).AsString;
            int ARound = Convert.ToInt32(ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).Round.FieldName).AsString);
            int AGoldPoint = Convert.ToInt32(ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).GoldPoint.FieldName).AsString);
            int AState = Convert.ToInt32(ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).State.FieldName).AsString);
            int AProtect = Convert.ToInt32(ExpParams.ItemOfName((TableIntf as ScheduleItemIntf).Protect.FieldName).AsString);

            // IDs resolve in a chain: venue from name, event item from code, age group from event
            // item, event from age group, so one missing link affects every lookup after it.
            int AVenueID = GameManageIntf.Venue.GetIDByName(Connection, AVenueName, true);
            int AEventItemID = GameManageIntf.EventItem.GetIDByCode(Connection, AEventItemCode, true);
            int AAgeGroupID = GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
            int AEventID = GameManageIntf.AgeGroup.GetEventIDByID(Connection, AAgeGroupID);

            // Only the calendar day selects the schedule: starts at 09:00 and 14:30 on one day
            // both map to that day's schedule, which the schedule event then ties to the event.
            DateTime ADate = AStartTime.Date;
            int AScheduleID = GameScheduleIntf.Schedule.GetIDByDate(Connection, ADate);
            int AScheduleEvent = GameScheduleIntf.ScheduleEvent.GetIDByScheduleID_EventID(Connection, AScheduleID, AEventID);

            // An existing item is matched by event ID and order together.
            object Result = Connection.GetFieldValue(TableIntf.TableName, TableIntf.ID.FieldName, new string[]{GameScheduleIntf.ScheduleItem.EventID.FieldName,GameScheduleIntf.ScheduleItem.Order.FieldName}, new object[]{AEventID ,AOrder});

            // Null means no match, so the row is inserted and Result becomes the new ID; either
            // way Result is then the key for the imported state and protect, which Insert and
            // Update do not write.
            if (Result == null)
            {
                Result = (TableIntf as ScheduleItemIntf).Insert(Connection, AOrder, AName, AEventID, AEventItemID, AScheduleEvent, ARound, AGoldPoint, AVenueID, AStartTime);
            }
            else
            {
                (TableIntf as ScheduleItemIntf).Update(Connection, Result, AOrder, AName, AEventID, AEventItemID, AScheduleEvent, ARound, AGoldPoint, AVenueID, AStartTime);
            }

            (TableIntf as ScheduleItemIntf).UpdateState(Connection, Result, AState);
            (TableIntf as ScheduleItemIntf).UpdateProtect(Connection, Result, AProtect);
        }

		/// <summary>
		/// Writes the database only; the local row is not refreshed here.
		/// </summary>
		public void UpdateState(object KeyValue, int AState)
		{
            (TableIntf as ScheduleItemIntf).UpdateState(Connection, KeyValue, AState);
		}

        public void UpdateProtect(object KeyValue, int AProtect)
        {
            (TableIntf as ScheduleItemIntf).UpdateProtect(Connection, KeyValue, AProtect);
        }
		#endregion

		/// <summary>
		/// Empty hooks behind verbs 5 and 4; they have effect only when a derived frame overrides
		/// them.
		/// </summary>
		protected virtual void ShowProtect()
		{
		}

		protected virtual void ShowState()
		{
		}


		/// <summary>
		/// Indices 4 and 5 are this frame's state and protect verbs; other indices are passed to
		/// the base class.
		/// </summary>
		public override int GetVerbCount()
		{
			return 6;
		}

		public override string GetVerbTitle(int Index)
		{
			switch (Index)
			{
				case 4:
                    return "状态";
				case 5:
					return "保护";
			}
			return base.GetVerbTitle(Index);
		}

		public override void ExecuteVerb(int Index)
		{
			switch (Index)
			{
				case 4:
					ShowState();
					break;
				case 5:
					ShowProtect();
					break;
				default:
					base.ExecuteVerb(Index);
					break;
			}
		}

		/// <summary>
		/// Both extra verbs are enabled only while the frame allows editing.
		/// </summary>
		public override bool GetVerbStatus(int Index)
		{
			switch (Index)
			{
				case 4:
				case 5:
					return CanEdit;
				default:
					return base.GetVerbStatus(Index);
			}
		}

        /// <summary>
        /// Read from the owning module on every access; 0 when it is not a GameChildModule, and
        /// that 0 is then passed to GetCommandText_ByGameID as the game filter.
        /// </summary>
        public int GameID
        {
            get
            {
                if (Module is GameChildModule)
                {
                    return (Module as GameChildModule).GameID;
                }
                else
                {
                    return 0;
                }
            }
        }
	}

}
