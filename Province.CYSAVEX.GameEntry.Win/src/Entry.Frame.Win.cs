/*
 * Game list frame for the entry module: the constructor turns on the check-box and image columns,
 * and GetVerbCount overrides the base count with 0.
 */
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Win;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
	/// <summary>
	/// EntryGameFrameWin 的摘要说明。
	/// </summary>
	public class EntryGameFrameWin : Province.CYSAVEX.GameManage.Win.GameFrameWin
	{
		public EntryGameFrameWin() : base ()
		{
            this.ShowCheckBoxColumn = true;
			this.ShowImageColumn = true;
		}

		public override int GetVerbCount()
		{
			return 0;
		}

	}
}
