/*
 * A GameChildModule with children, captioned and named after the game-configuration table.
 */
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Business
{
	public class GameConfigModule : GameChildModule
	{
		public GameConfigModule()
		{
			HasChild = true;
			
			Caption = GameManageIntf.GameConfig.DisplayName;
			ModuleName = GameManageIntf.GameConfig.TableName;
		}
	}
}
