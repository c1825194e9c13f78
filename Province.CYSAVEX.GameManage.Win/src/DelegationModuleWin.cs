/*
 * Windows module for delegations. Its only override registers a single DelegationFrameWin, and all
 * other behaviour comes from DelegationModule.
 */
using System.Windows.Forms;

using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Win
{
	public class DelegationModuleWin : DelegationModule
	{
		protected override void DoCreateFrames()
		{
            AddFrame(new DelegationFrameWin());
		}
	}
}
