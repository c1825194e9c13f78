/*
 * Module that carries a GameID for frames to read. It has children and takes the game table's
 * display name and table name.
 */
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Business
{
	public class GameChildModule : BSModule
	{
		private int FGameID;

		
		public GameChildModule()
		{
			HasChild = true;
			
			Caption = GameManageIntf.Game.DisplayName;
			ModuleName = GameManageIntf.Game.TableName;
		}
		
		public int GameID
		{
			get { return FGameID; }
			set { FGameID = value; }
		}
	}
}
