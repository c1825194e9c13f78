/*
 * Wires a statistic module into the Windows client. DoCreateFrames adds one
 * EntryStat_Athlete_Gender_DelegationFrameWin, and that frame's CreateWorkForm returns an
 * EntryStatBrowseForm bound to the frame itself.
 */
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    //世运选手人数按代表团分性别统计表
    public class EntryStat_Athlete_Gender_DelegationModuleWin : EntryStat_Athlete_Gender_DelegationModule
    {

        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_Athlete_Gender_DelegationFrameWin());
        }
    }

    public class EntryStat_Athlete_Gender_DelegationFrameWin : EntryStat_Athlete_Gender_DelegationFrame
    {
        public override object CreateWorkForm()
        {
            return new EntryStatBrowseForm(this);
        }
    }
}
