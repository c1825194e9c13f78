/*
 * Connects the Windows UI to an entry statistics report. When its frames are created, the module
 * adds one Win frame, and that frame builds an EntryStatBrowseForm bound to itself whenever a work
 * form is requested.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.CardII;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;



namespace Province.CYSAVEX.GameEntry.Win
{
	/// <summary>
	/// 报名统计表 的摘要说明。
	/// </summary>
	public class EntryStat_Athlete_Event_DelegationModuleWin : EntryStat_Athlete_Event_DelegationModule
	{
		/// <summary>
		/// 子类化，生成所有Frame
		/// </summary>
		protected override void DoCreateFrames()
		{
			AddFrame(new EntryStat_Athlete_Event_DelegationFrameWin());
		}
	}

	public class EntryStat_Athlete_Event_DelegationFrameWin : EntryStat_Athlete_Event_DelegationFrame
	{
		/// <summary>
		/// 生成窗体
		/// </summary>
		/// <returns>窗体</returns>
		public override object CreateWorkForm()
		{
			return new EntryStatBrowseForm(this);
		}
	}
}
