/*
 * Registers this report as a leaf module (HasChild false) whose caption and module name are the
 * DisplayName and TableName of the same GameEntryIntf entry the frame uses.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_DelegationMember_Delegation_GenderModule : EntryStatChildModule
    {
        public EntryStat_DelegationMember_Delegation_GenderModule()
        {
            HasChild = false;
            this.Caption = GameEntryIntf.EntryStat_DelegationMember_Delegation_Gender.DisplayName;
            this.ModuleName = GameEntryIntf.EntryStat_DelegationMember_Delegation_Gender.TableName;
        }
    }
}
