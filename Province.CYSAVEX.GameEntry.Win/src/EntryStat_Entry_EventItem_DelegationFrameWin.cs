/*
 * Windows layer for the EntryStat_Entry_EventItem_Delegation statistic: the module adds one frame,
 * and the frame supplies its own dedicated browse form.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_Entry_EventItem_DelegationModuleWin : Business.EntryStat_Entry_EventItem_DelegationModule
    {
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_Entry_EventItem_DelegationFrameWin());
        }
    }
    public class EntryStat_Entry_EventItem_DelegationFrameWin : Business.EntryStat_Entry_EventItem_DelegationFrame
    {
        public override object CreateWorkForm()
        {
            // A new EntryStat_Entry_EventItem_DelegationBrowseForm is built on each call and
            // returned as object.
            return new EntryStat_Entry_EventItem_DelegationBrowseForm(this);
        }
    }
}
