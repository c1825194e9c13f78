/*
 * Gives this entry statistics frame a Windows work form: CreateWorkForm returns a new
 * EntryStatBrowseForm, bound to this frame, on each call.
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
	public class EntryStat_Athlete_Event_Gender_DelegationFrameWin : EntryStat_Athlete_Event_Gender_DelegationFrame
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
