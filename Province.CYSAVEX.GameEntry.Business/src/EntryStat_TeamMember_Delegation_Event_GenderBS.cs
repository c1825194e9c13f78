/*
 * Supplies the module and frame for a team-member statistic by delegation, event and gender. The
 * frame loads the event rows once, gives them to the table interface's CreateParams, and then
 * builds the query from the same rows. Under BusinessType2 the event load and the query are both
 * built without GameID; in every other case both take the frame's GameID.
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
    public class EntryStat_TeamMember_Delegation_Event_GenderModule : EntryStatChildModule
    {
        public EntryStat_TeamMember_Delegation_Event_GenderModule()
        {
            HasChild = false;

            Caption = GameEntryIntf.EntryStat_TeamMember_Delegation_Event_Gender.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_TeamMember_Delegation_Event_Gender.TableName;
        }
    }

    public class EntryStat_TeamMember_Delegation_Event_GenderFrame : EntryStatChildFrame
    {
        public EntryStat_TeamMember_Delegation_Event_GenderFrame()
        {
            Caption = GameEntryIntf.EntryStat_TeamMember_Delegation_Event_Gender.DisplayName;
            FrameName = GameEntryIntf.EntryStat_TeamMember_Delegation_Event_Gender.TableName;
            TableIntf = GameEntryIntf.EntryStat_TeamMember_Delegation_Event_Gender;
        }

        /// <summary>
        /// Holds the event rows. It is null until Event is first read, then kept for the life of
        /// the frame, so a changed GameID does not trigger a reload.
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
        /// Reading Event loads the rows on first use. CreateParams is given them before the query
        /// text is requested, and both calls work from that one table.
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_TeamMember_Delegation_Event_Gender_Intf).CreateParams(Event);

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_TeamMember_Delegation_Event_Gender.GetCommandText(Event, DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_TeamMember_Delegation_Event_Gender.GetCommandText(Event, GameID, DataState);
            }
        }
    }
}
