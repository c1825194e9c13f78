/*
 * Registers the report from the same GameEntryIntf entry as a leaf module: HasChild is false, and
 * its caption and module name come from that entry's DisplayName and TableName, matching the
 * frame's Caption and FrameName.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_Athlete_Delegation_Event_GenderModule : EntryStatChildModule
    {
        public EntryStat_Athlete_Delegation_Event_GenderModule()
        {
            HasChild = false;
            this.Caption = GameEntryIntf.EntryStat_Athlete_Delegation_Event_Gender.DisplayName;
            this.ModuleName = GameEntryIntf.EntryStat_Athlete_Delegation_Event_Gender.TableName;
        }
    }
}
