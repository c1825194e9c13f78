/*
 * Supplies the module and frame for a team-member statistic by delegation, gender and event. The
 * frame loads the event rows once, hands them to the table interface's CreateParams, and then asks
 * the interface for the query built from the same rows. With BusinessType2, neither the event load
 * nor the query uses GameID; otherwise both are restricted to the frame's GameID.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Report;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_TeamMember_Delegation_Gender_EventModule : EntryStatChildModule
    {
        public EntryStat_TeamMember_Delegation_Gender_EventModule()
        {
            HasChild = false;

            Caption = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender_Event.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender_Event.TableName;
        }
    }

    public class EntryStat_TeamMember_Delegation_Gender_EventFrame : EntryStatChildFrame
    {
        public EntryStat_TeamMember_Delegation_Gender_EventFrame()
        {
            Caption = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender_Event.DisplayName;
            FrameName = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender_Event.TableName;
            TableIntf = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender_Event;
        }

        /// <summary>
        /// Holds the event rows. It stays null until Event is first read and is then reused, so a
        /// later GameID change does not refresh it.
        /// </summary>
        private DataTable FEvent;

        public DataTable Event
        {
            get
            {
                if (ReferenceEquals(FEvent, null))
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
        /// Reading Event loads the rows on first use. CreateParams must see them before the query
        /// text is built, since both calls take that same table.
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_TeamMember_Delegation_Gender_Event_Intf).CreateParams(Event);

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_TeamMember_Delegation_Gender_Event.GetCommandText(Event, DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_TeamMember_Delegation_Gender_Event.GetCommandText(Event, GameID, DataState);
            }
        }
    }
}
