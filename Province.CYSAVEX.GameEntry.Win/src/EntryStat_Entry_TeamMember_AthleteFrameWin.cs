/*
 * Windows layer for the EntryStat_Entry_TeamMember_Athlete statistic: the module adds one frame,
 * and the frame supplies its own dedicated browse form.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_Entry_TeamMember_AthleteModuleWin : Business.EntryStat_Entry_TeamMember_AthleteModule
    {
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_Entry_TeamMember_AthleteFrameWin());
        }
    }
    public class EntryStat_Entry_TeamMember_AthleteFrameWin : Business.EntryStat_Entry_TeamMember_AthleteFrame
    {
        public override object CreateWorkForm()
        {
            // A new EntryStat_Entry_TeamMember_AthleteBrowseForm is built on each call and
            // returned as object.
            return new EntryStat_Entry_TeamMember_AthleteBrowseForm(this);
        }
    }
}
