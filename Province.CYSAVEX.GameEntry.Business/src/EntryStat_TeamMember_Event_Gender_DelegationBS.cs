/*
 * Supplies the module and frame for a team-member statistic by event, gender and delegation. The
 * frame loads the delegation rows once, passes them to the table interface's CreateParams, and
 * then builds the query from those rows. Under BusinessType2 both the delegation load and the
 * query leave out GameID; otherwise both use the frame's GameID.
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
    public class EntryStat_TeamMember_Event_Gender_DelegationModule : EntryStatChildModule
    {
        public EntryStat_TeamMember_Event_Gender_DelegationModule()
        {
            HasChild = false;

            Caption = GameEntryIntf.EntryStat_TeamMember_Event_Gender_Delegation.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_TeamMember_Event_Gender_Delegation.TableName;
        }
    }

    public class EntryStat_TeamMember_Event_Gender_DelegationFrame : EntryStatChildFrame
    {
        public EntryStat_TeamMember_Event_Gender_DelegationFrame()
        {
            Caption = GameEntryIntf.EntryStat_TeamMember_Event_Gender_Delegation.DisplayName;
            FrameName = GameEntryIntf.EntryStat_TeamMember_Event_Gender_Delegation.TableName;
            TableIntf = GameEntryIntf.EntryStat_TeamMember_Event_Gender_Delegation;
        }

        /// <summary>
        /// Holds the delegation rows. It stays null until Delegation is first read, and the same
        /// table is then returned for the rest of the frame's life.
        /// </summary>
        private DataTable FDelegation;

        public DataTable Delegation
        {
            get
            {
                if (ReferenceEquals(FDelegation, null))
                {
                    // The delegation query is built for Connection.ProviderType, so its text may
                    // vary with the database provider.
                    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                    {
                        FDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText(Connection.ProviderType));
                    }
                    else
                    {
                        FDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGameID(Connection.ProviderType, GameID));
                    }
                }
                return FDelegation;
            }
        }

        /// <summary>
        /// Reading Delegation loads the rows on first use. CreateParams gets them before the query
        /// text is requested, and both calls are given the same table.
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_TeamMember_Event_Gender_Delegation_Intf).CreateParams(Delegation);

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_TeamMember_Event_Gender_Delegation.GetCommandText(Delegation, DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_TeamMember_Event_Gender_Delegation.GetCommandText(Delegation, GameID, DataState);
            }
        }
    }
}
