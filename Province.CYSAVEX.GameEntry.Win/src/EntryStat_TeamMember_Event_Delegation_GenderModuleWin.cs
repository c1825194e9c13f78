/*
 * Adapts the EntryStat_TeamMember_Event_Delegation_GenderModule statistic for Windows. The module
 * adds one frame of the matching Windows type, and that frame's work form is an
 * EntryStatBrowseForm constructed with the frame.
 */
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    //代表团注册名单男女分项统计表
    public class EntryStat_TeamMember_Event_Delegation_GenderModuleWin : EntryStat_TeamMember_Event_Delegation_GenderModule
    {

        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_TeamMember_Event_Delegation_GenderFrameWin());
        }
    }

    public class EntryStat_TeamMember_Event_Delegation_GenderFrameWin : EntryStat_TeamMember_Event_Delegation_GenderFrame
    {
        public override object CreateWorkForm()
        {
            return new EntryStatBrowseForm(this);
        }
    }
}
