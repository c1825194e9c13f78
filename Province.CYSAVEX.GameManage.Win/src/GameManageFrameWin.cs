/*
 * Top-level page list for game management, and the page set depends on the business type. Under
 * BusinessType2 it lists eight pages, from games through the breaking config items. In any other
 * mode it lists only years and games, with the remaining pages reached per game.
 * GameManageModuleWin switches on the same condition and index order, so both must change
 * together.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;

using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Win
{
	public class GameManageFrameWin : ManageFrameWin
	{
		public GameManageFrameWin()
		{
			Caption = "赛事管理";
			FrameName = "GameManage";
		}
		
		protected override void DoCreateChildren()
		{
			// The page order in each branch must match the CreateIndex cases in
			// GameManageModuleWin under the same business type.
			if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
			{
			    PageTable.Rows.Add(new object[] { 1, GameManageIntf.Game.DisplayName});
			    PageTable.Rows.Add(new object[] { 2, GameManageIntf.Venue.DisplayName});
                PageTable.Rows.Add(new object[] { 3, GameManageIntf.Delegation.DisplayName});
                PageTable.Rows.Add(new object[] { 4, GameManageIntf.Event.DisplayName});
                PageTable.Rows.Add(new object[] { 5, GameManageIntf.RankConfig.DisplayName});
                PageTable.Rows.Add(new object[] { 6, GameManageIntf.RankConfigItem.DisplayName});
                PageTable.Rows.Add(new object[] { 7, GameManageIntf.BreakingConfig.DisplayName});
                PageTable.Rows.Add(new object[] { 8, GameManageIntf.BreakingConfigItem.DisplayName});
			}
			else
			{
                PageTable.Rows.Add(new object[] { 1, GameManageIntf.Year.DisplayName });
                PageTable.Rows.Add(new object[] { 2, GameManageIntf.Game.DisplayName });

            }
		}
	}
}
