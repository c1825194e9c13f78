/*
 * Connects the EntryStat_TeamMember_Delegation_GenderModule statistic to the Windows UI.
 * DoCreateFrames adds one Windows frame, whose CreateWorkForm creates an EntryStatBrowseForm
 * around that frame.
 */
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    //分项代表团短名单报名汇总表（性别）
    public class EntryStat_TeamMember_Delegation_GenderModuleWin : EntryStat_TeamMember_Delegation_GenderModule
    {

        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_TeamMember_Delegation_GenderFrameWin());
        }
    }

    public class EntryStat_TeamMember_Delegation_GenderFrameWin : EntryStat_TeamMember_Delegation_GenderFrame
    {
        public override object CreateWorkForm()
        {
            return new EntryStatBrowseForm(this);
        }
    }
}
