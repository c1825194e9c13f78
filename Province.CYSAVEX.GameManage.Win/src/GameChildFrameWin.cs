/*
 * Page list for the per-game configuration view. It fills PageTable with eight numbered captions:
 * venues, delegations, events, rank configs and items, breaking configs and items, and game
 * config. GameConfigChildModuleWin builds its child modules by index from 0 to 7 in the same
 * order, so the two lists must be changed together.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage;


namespace Province.CYSAVEX.GameManage.Win
{
	/// <summary>
	/// <para>赛事子集窗体管理框架，实现了赛事子集窗体管理框架所定义的接口</para>
	/// </summary>
	public class GameChildFrameWin : ManageFrameWin
	{
		public GameChildFrameWin()
		{
			Caption = GameManageIntf.Game.DisplayName;
			FrameName = GameManageIntf.Game.TableName;
		}
		
		protected override void DoCreateChildren()
		{
			// Page number n here pairs with CreateIndex n-1 in GameConfigChildModuleWin; keep the
			// order identical.
			PageTable.Rows.Add(new object[] { 1, GameManageIntf.Venue.DisplayName});
			PageTable.Rows.Add(new object[] { 2, GameManageIntf.Delegation.DisplayName});
			PageTable.Rows.Add(new object[] { 3, GameManageIntf.Event.DisplayName});
			PageTable.Rows.Add(new object[] { 4, GameManageIntf.RankConfig.DisplayName});
			PageTable.Rows.Add(new object[] { 5, GameManageIntf.RankConfigItem.DisplayName});
			PageTable.Rows.Add(new object[] { 6, GameManageIntf.BreakingConfig.DisplayName});
			PageTable.Rows.Add(new object[] { 7, GameManageIntf.BreakingConfigItem.DisplayName});
			PageTable.Rows.Add(new object[] { 8, GameManageIntf.GameConfig.DisplayName});
		}
	}
}
