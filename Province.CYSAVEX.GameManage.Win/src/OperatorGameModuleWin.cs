/*
 * Attaches the Windows operator-game frame as the only frame of the operator-game module.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Win
{
	public class OperatorGameModuleWin : Business.OperatorGameModule
	{
		protected override void DoCreateFrames()
		{
			AddFrame(new OperatorGameFrameWin());
		}
	}
}
