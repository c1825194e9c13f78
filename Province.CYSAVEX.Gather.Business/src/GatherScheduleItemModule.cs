/*
 * Module entry for schedule items under a game. It takes its name from the schedule item table,
 * uses a fixed caption, and is marked as having child items.
 */
using Province.CYSAVEX.GameManage.Business;
using Synelix.Database;
using Province.CYSAVEX.Schedule.Database;

namespace Province.CYSAVEX.Gather.Business
{
    public class GatherScheduleItemModule : GameChildModule
    {
        public GatherScheduleItemModule() : base() {

            this.Caption = "成绩采集";
            this.ModuleName = GameScheduleIntf.ScheduleItem.TableName;
            this.HasChild = true;
        }

    }
}
