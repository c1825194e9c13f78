/*
 * Builds the query for one entry statistics report from the current delegation list. The
 * Delegation property loads that list once from the game-management tables. GetCommandText passes
 * the list first to the interface's CreateParams and then into the command text. It also passes
 * the DataState and, outside BusinessType2, the GameID.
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
    public class EntryStat_TeamMember_Event_DelegationFrame : EntryStatChildFrame
    {
        public EntryStat_TeamMember_Event_DelegationFrame()
        {
            this.Caption = GameEntryIntf.EntryStat_TeamMember_Event_Delegation.DisplayName;
            this.FrameName = GameEntryIntf.EntryStat_TeamMember_Event_Delegation.TableName;
            this.TableIntf = GameEntryIntf.EntryStat_TeamMember_Event_Delegation;
        }
        private DataTable  FDelegation;
        public DataTable Delegation
        {
            get
            {
                // Loaded lazily and cached in FDelegation for the life of the frame; the
                // delegation query takes the connection's ProviderType, and outside BusinessType2
                // it is also limited to GameID.
                if (Object.ReferenceEquals(FDelegation, null))
                {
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
        /// The same cached Delegation table feeds both CreateParams and GetCommandText, so the two
        /// calls always see the same delegations.
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_TeamMember_Event_Delegation_Intf).CreateParams(Delegation);
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_TeamMember_Event_Delegation.GetCommandText(Delegation, DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_TeamMember_Event_Delegation.GetCommandText(Delegation, GameID, DataState);
            }
        }
    }
}
