/*
 * Gives the EntryStat_DelegationMember_Gender_DelegationModule statistic a Windows front end. The
 * module adds a single frame, and that frame opens an EntryStatBrowseForm that receives the frame
 * as its constructor argument.
 */
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    //统计代表团人数按代表团分性别统计表
    public class EntryStat_DelegationMember_Gender_DelegationModuleWin : EntryStat_DelegationMember_Gender_DelegationModule
    {

        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_DelegationMember_Gender_DelegationFrameWin());
        }
    }

    public class EntryStat_DelegationMember_Gender_DelegationFrameWin : EntryStat_DelegationMember_Gender_DelegationFrame
    {
        public override object CreateWorkForm()
        {
            return new EntryStatBrowseForm(this);
        }
    }
}
