/*
 * Adds a Windows layer to the athlete-by-delegation-and-gender entry statistics module: it
 * registers one frame whose work form is an EntryStatBrowseForm bound to that frame.
 */
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_Athlete_Delegation_GenderModuleWin : EntryStat_Athlete_Delegation_GenderModule
    {
        protected override void DoCreateFrames()
        {
            AddFrame(new EntryStat_Athlete_Delegation_GenderFrameWin());
        }
    }

    public class EntryStat_Athlete_Delegation_GenderFrameWin : EntryStat_Athlete_Delegation_GenderFrame
    {
        public override object CreateWorkForm()
        {
            return new EntryStatBrowseForm(this);
        }
    }
}
