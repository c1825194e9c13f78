/*
 * Module entry for the statistic of leaders and athletes per unit. It has no child modules, and
 * its caption and name come from that statistic's table interface.
 */
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Framework;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
	/// <summary>
	/// 统计各单位各领导及运动员人数
	/// </summary>
    public class EntryStat_Entry_TeamMember_AthleteModule:EntryStatChildModule
	{
        public EntryStat_Entry_TeamMember_AthleteModule()
        {
        	HasChild = false;
            Caption = GameEntryIntf.EntryStat_Entry_TeamMember_Athlete.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_Entry_TeamMember_Athlete.TableName;
        }
	}
}
