/*
 * Module entry for the Competitor table; it has no child modules and carries a schedule item ID.
 */
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Gather.Database;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;

namespace Province.CYSAVEX.Gather.Business
{
    public class CompetitorModule : BSModule
    {
        public CompetitorModule()
        {
            this.Caption = GameGatherIntf.Competitor.DisplayName;
            this.ModuleName = GameGatherIntf.Competitor.TableName;
            this.HasChild = false;
        }

        private int FScheduleItemID;

        public int ScheduleItemID
        {
            get { return FScheduleItemID; }
            // Unlike ScheduleItemID on the frames, assigning this value triggers no reload.
            set { FScheduleItemID = value; }
        }
    }
}
