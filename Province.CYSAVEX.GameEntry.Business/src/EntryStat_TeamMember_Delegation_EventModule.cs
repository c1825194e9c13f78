/*
 * Module entry for the statistic of team leaders per delegation and event. It has no child
 * modules, and its caption and name come from that statistic's table interface.
 */
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Framework;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 统计各代表团项目领导人数
    /// </summary>
    public class EntryStat_TeamMember_Delegation_EventModule : EntryStatChildModule
   {
        public EntryStat_TeamMember_Delegation_EventModule()
        {
        	HasChild = false;
            Caption = GameEntryIntf.EntryStat_TeamMember_Delegation_Event.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_TeamMember_Delegation_Event.TableName;
        }
   }
}
