/*
 * Root game-management module: it has children, shows GameManageFrameWin, and builds one child
 * module per page index. Under BusinessType2, indexes 0–7 map straight to the game, venue,
 * delegation, event, rank and breaking modules, with no GameID passed. In any other mode only year
 * (0) and game (1) exist, and any other index yields an empty BSModule.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Game.Foundation.Database;

using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Win
{
	public class GameManageModuleWin  : BSModule
	{
		public GameManageModuleWin()
		{
			// HasChild lets the framework call DoCreateChildModule for the page entries.
			HasChild = true;
			Caption = "赛事管理";
			ModuleName = "GameManage";
		}
		
		protected override void DoCreateFrames()
		{
		    AddFrame(new GameManageFrameWin());
		}
		
		protected override BSModule DoCreateChildModule(int CreateIndex)
		{
			// The branches mirror GameManageFrameWin's pages: index n here is page n+1 there.
			if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
			{
		        switch (CreateIndex)
		        {
                    case  0 : return new GameModuleWin();
		            case  1 : return new VenueModuleWin();
		            case  2 : return new DelegationModuleWin();
		            case  3 : return new EventModuleWin();
		            case  4 : return new RankConfigModuleWin();
		            case  5 : return new RankConfigItemModuleWin();
		            case  6 : return new BreakingConfigModuleWin();
		            case  7 : return new BreakingConfigItemModuleWin();
		            default : return new BSModule();
		        }
			}
			else
			{
		        switch (CreateIndex)
		        {
		            case  0 : return new YearModuleWin();
		            case  1 : return new GameModuleWin();
		            default : return new BSModule();
		        }
			}
		}
		
		
	}
}
