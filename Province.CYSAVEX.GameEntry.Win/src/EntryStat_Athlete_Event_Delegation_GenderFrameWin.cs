/*
 * Windows layer for the EntryStat_Athlete_Event_Delegation_Gender statistic: the module subclass
 * adds exactly one frame, and that frame's CreateWorkForm returns a new browse form bound to it.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_Athlete_Event_Delegation_GenderModuleWin : Business.EntryStat_Athlete_Event_Delegation_GenderModule
    {
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_Athlete_Event_Delegation_GenderFrameWin());
        }
    }
    public class EntryStat_Athlete_Event_Delegation_GenderFrameWin : Business.EntryStat_Athlete_Event_Delegation_GenderFrame
    {
        public override object CreateWorkForm()
        {
            // Uses the general EntryStatBrowseForm, not a form named after this statistic like the
            // other EntryStat frames.
            return new EntryStatBrowseForm(this);
        }
    }
}
