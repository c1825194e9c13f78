/*
 * Windows layer for the TeamMember statistics grouped by event and delegation: DoCreateFrames adds
 * one frame of the Win subclass, and that frame's CreateWorkForm returns an EntryStatBrowseForm
 * bound to the frame, so the results appear in the shared browse form.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
	/// 参赛项目统计结果按代表团排列模块
	/// </summary>
    public class EntryStat_TeamMember_Event_DelegationModuleWin : Business.EntryStat_TeamMember_Event_DelegationModule
	{
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_TeamMember_Event_DelegationFrameWin());
        }
    }

	/// <summary>
	/// 参赛项目统计结果按代表团排列
	/// </summary>
    public class EntryStat_TeamMember_Event_DelegationFrameWin : Business.EntryStat_TeamMember_Event_DelegationFrame
	{
		public override object CreateWorkForm()
		{
            return new EntryStatBrowseForm(this);
		}
	}
}
