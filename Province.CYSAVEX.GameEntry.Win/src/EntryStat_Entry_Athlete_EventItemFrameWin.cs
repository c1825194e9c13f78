/*
 * Windows layer for the EntryStat_Entry_Athlete_EventItem statistic: the module adds one frame,
 * and the frame supplies its own dedicated browse form.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_Entry_Athlete_EventItemModuleWin : Business.EntryStat_Entry_Athlete_EventItemModule
    {
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_Entry_Athlete_EventItemFrameWin());
        }
    }
    public class EntryStat_Entry_Athlete_EventItemFrameWin : Business.EntryStat_Entry_Athlete_EventItemFrame
    {
        public override object CreateWorkForm()
        {
            // A new EntryStat_Entry_Athlete_EventItemBrowseForm is built on each call and returned
            // as object.
            return new EntryStat_Entry_Athlete_EventItemBrowseForm(this);
        }
    }
}
