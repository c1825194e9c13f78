/*
 * Statistics frame whose work form is a ManageForm bound to this frame.
 */
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameEntry.Win
{
	/// <summary>
	/// 参赛统计
	/// </summary>
	public class EntryStatFrameWin : Business.EntryStatFrame
	{
		public override object CreateWorkForm()
		{
			return new ManageForm(this);
		}
	}
}
