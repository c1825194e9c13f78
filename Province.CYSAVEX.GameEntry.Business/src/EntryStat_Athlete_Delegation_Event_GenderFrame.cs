/*
 * Builds the query for one entry statistics report. The frame takes its caption, frame name and
 * table interface from a single GameEntryIntf entry. It loads the event table on first use and
 * hands it to that interface through CreateParams. It then asks the same interface for the SQL,
 * passing the events, the current DataState and, outside BusinessType2, the GameID.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_Athlete_Delegation_Event_GenderFrame : EntryStatChildFrame
    {
        public EntryStat_Athlete_Delegation_Event_GenderFrame()
        {
            this.Caption = GameEntryIntf.EntryStat_Athlete_Delegation_Event_Gender.DisplayName;
            this.FrameName = GameEntryIntf.EntryStat_Athlete_Delegation_Event_Gender.TableName;
            this.TableIntf = GameEntryIntf.EntryStat_Athlete_Delegation_Event_Gender;
        }
        private DataTable FEvent;
        public DataTable Event
        {
            get
            {
                // The event table is fetched only on the first read and then cached in FEvent for
                // the life of the frame, so a later change of GameID does not reload it.
                if (Object.ReferenceEquals(FEvent, null))
                {
                    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                    {
                        FEvent = Connection.GetData(GameManageIntf.Event.GetCommandText());
                    }
                    else
                    {
                        FEvent = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGameID(GameID));
                    }
                }
                return FEvent;
            }
        }
        /// <summary>
        /// Under BusinessType2 neither the event list nor the report query receives GameID; every
        /// other business type uses the GameID overloads for both.
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_Athlete_Delegation_Event_Gender_Intf).CreateParams(Event);
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_Athlete_Delegation_Event_Gender.GetCommandText(Event, DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_Athlete_Delegation_Event_Gender.GetCommandText(Event, GameID, DataState);
            }
        }
    }
}
