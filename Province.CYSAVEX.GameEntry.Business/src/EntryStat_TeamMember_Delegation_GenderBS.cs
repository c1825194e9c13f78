/*
 * Supplies the module and frame for a team-member statistic by delegation and gender. Unlike its
 * sibling frames, this one loads no lookup table and calls no CreateParams. GetCommandText only
 * chooses between the overload without GameID under BusinessType2 and the one taking GameID
 * otherwise. DataState is passed in both cases.
 */
using System;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Report;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_TeamMember_Delegation_GenderModule : EntryStatChildModule
    {
        public EntryStat_TeamMember_Delegation_GenderModule()
        {
            HasChild = false;

            Caption = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender.TableName;
        }
    }

    public class EntryStat_TeamMember_Delegation_GenderFrame : EntryStatChildFrame
    {
        public EntryStat_TeamMember_Delegation_GenderFrame()
        {
            Caption = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender.DisplayName;
            FrameName = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender.TableName;
            TableIntf = GameEntryIntf.EntryStat_TeamMember_Delegation_Gender;
        }

        /// <summary>
        /// Nothing is cached here, so each call rebuilds the text from the current GameID and
        /// DataState.
        /// </summary>
        public override string GetCommandText()
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_TeamMember_Delegation_Gender.GetCommandText(DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_TeamMember_Delegation_Gender.GetCommandText(GameID, DataState);
            }
        }
    }
}
