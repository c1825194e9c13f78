/*
 * Registers the schedule-item tree node, naming it after the ScheduleItem table description and
 * marking it as having child pages.
 */
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework; 
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Schedule.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Business;


namespace Province.CYSAVEX.Schedule.Business
{
        public class ScheduleItemModule : GameChildModule
    {
        public ScheduleItemModule()
        {
            HasChild = true;
            Caption = GameScheduleIntf.ScheduleItem.DisplayName;
            ModuleName = GameScheduleIntf.ScheduleItem.TableName;
        }
    }
}
