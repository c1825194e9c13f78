/*
 * Builds the query for an entry statistics report that needs no lookup table. Its caption, frame
 * name and table interface come from one GameEntryIntf entry, and GetCommandText asks that entry
 * for SQL built from the current DataState.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_DelegationMember_Delegation_GenderFrame : EntryStatChildFrame
    {
        public EntryStat_DelegationMember_Delegation_GenderFrame()
        {
            this.Caption = GameEntryIntf.EntryStat_DelegationMember_Delegation_Gender.DisplayName;
            this.FrameName = GameEntryIntf.EntryStat_DelegationMember_Delegation_Gender.TableName;
            this.TableIntf = GameEntryIntf.EntryStat_DelegationMember_Delegation_Gender;
        }
        /// <summary>
        /// BusinessType2 calls the overload that takes no GameID; every other business type passes
        /// the frame's GameID along with DataState.
        /// </summary>
        public override string GetCommandText()
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_DelegationMember_Delegation_Gender.GetCommandText(DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_DelegationMember_Delegation_Gender.GetCommandText( GameID, DataState);
            }
        }
    }
}
