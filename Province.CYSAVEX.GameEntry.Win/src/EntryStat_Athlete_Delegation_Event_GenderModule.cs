/*
 * Windows layer for the athlete statistics grouped by delegation, event and gender: the module
 * adds one frame of the Win subclass, and that frame opens an EntryStatBrowseForm bound to itself
 * as its work form. Both classes only override creation hooks of their business base classes.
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
	/// 参赛运动员按代表团、项目、性别统计结果模块
	/// </summary>
    public class EntryStat_Athlete_Delegation_Event_GenderModuleWin : Business.EntryStat_Athlete_Delegation_Event_GenderModule
	{
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_Athlete_Delegation_Event_GenderFrameWin());
        }
    }

	/// <summary>
	/// 参赛运动员按代表团、项目、性别统计结果
	/// </summary>
    public class EntryStat_Athlete_Delegation_Event_GenderFrameWin : Business.EntryStat_Athlete_Delegation_Event_GenderFrame
	{
		public override object CreateWorkForm()
		{
            return new EntryStatBrowseForm(this);
		}
	}
}
