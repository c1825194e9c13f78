/*
 * Defines the top-level schedule-planning module and its managing frame, which sets up four child
 * pages, one each for stages, schedule days, schedule events and schedule items, numbered 1 to 4
 * in that order.
 */
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Schedule.Database;

namespace Province.CYSAVEX.Schedule
{
    public class GameScheduleModule : BSModule
    {
        public GameScheduleModule()
        {
            Caption = "赛事计划";
            ModuleName = "GameSchedule";
            HasChild = true;
        }
    }

    public class GameScheduleFrame : ManageFrame
    {
        public GameScheduleFrame()
        {
            Caption = "赛事计划";
            FrameName = "GameSchedule";
        }

        /// <summary>
        /// Each row pairs a page number with the display name of the table it shows; the numbers
        /// fix the order of the pages.
        /// </summary>
        protected override void DoCreateChildren()
        {
            PageTable.Rows.Add(1, GameScheduleIntf.Stage.DisplayName);
            PageTable.Rows.Add(2, GameScheduleIntf.Schedule.DisplayName);
            PageTable.Rows.Add(3, GameScheduleIntf.ScheduleEvent.DisplayName);
            PageTable.Rows.Add(4, GameScheduleIntf.ScheduleItem.DisplayName);
        }
    }
}
