/*
 * Registers this report as a leaf module (HasChild false), named and captioned from the
 * GameEntryIntf entry that the matching frame also uses.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_TeamMember_Event_DelegationModule : EntryStatChildModule
    {
        public EntryStat_TeamMember_Event_DelegationModule()
        {
            HasChild = false;
            this.Caption = GameEntryIntf.EntryStat_TeamMember_Event_Delegation.DisplayName;
            this.ModuleName = GameEntryIntf.EntryStat_TeamMember_Event_Delegation.TableName;
        }
    }
}
