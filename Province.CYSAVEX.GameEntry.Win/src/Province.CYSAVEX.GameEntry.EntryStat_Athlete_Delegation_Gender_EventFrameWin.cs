/*
 * Wires the Windows side of an entry statistics report. When its frames are created, the module
 * subclass registers exactly one Win frame, and that frame returns an EntryStatBrowseForm bound to
 * itself as its work form.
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
	public class EntryStat_Athlete_Delegation_Gender_EventModuleWin : EntryStat_Athlete_Delegation_Gender_EventModule
	{
		/// <summary>
		/// 子类化，生成所有Frame
		/// </summary>
		protected override void DoCreateFrames()
		{
			AddFrame(new EntryStat_Athlete_Delegation_Gender_EventFrameWin());
		}
	}

	public class EntryStat_Athlete_Delegation_Gender_EventFrameWin : EntryStat_Athlete_Delegation_Gender_EventFrame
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
