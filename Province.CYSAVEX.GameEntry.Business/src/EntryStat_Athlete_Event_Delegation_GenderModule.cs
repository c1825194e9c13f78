/*
 * Module entry for the per-event, per-delegation, per-gender athlete statistic. It has no child
 * modules, and its caption and name come from that statistic's table interface.
 */
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Framework;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
	/// <summary>
	/// 统计项目报名单位及领导及运动员
	/// </summary>
    public class EntryStat_Athlete_Event_Delegation_GenderModule : EntryStatChildModule
	{
        public EntryStat_Athlete_Event_Delegation_GenderModule()
        {
        	HasChild = false;
            Caption = GameEntryIntf.EntryStat_Athlete_Event_Delegation_Gender.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_Athlete_Event_Delegation_Gender.TableName;
        }
	}
}
