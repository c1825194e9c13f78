/*
 * Child module for one game's configuration. It shows GameChildFrameWin as its frame and, for each
 * page index, creates the matching module: venue, delegation, event, rank config, rank config
 * item, breaking config, breaking config item, then game config. Every created module gets this
 * module's GameID, so its data is limited to the current game. Indexes outside 0–7 yield a plain
 * BSModule, so an extra page row without a case here opens an empty module rather than failing.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;


namespace Province.CYSAVEX.GameManage.Win
{
	/// <summary>
	/// <para>赛事子集模块类，实现了赛事子集模块所定义的接口</para>
	/// </summary>
	public class GameConfigChildModuleWin : Business.GameChildModule
	{
		protected override void DoCreateFrames()
		{
			GameChildFrameWin Frame = new GameChildFrameWin();
            AddFrame(Frame);
		}
		
		protected override BSModule DoCreateChildModule(int CreateIndex)
		{
		    switch (CreateIndex)
		    {
		        case  0 : 
		                {
		                    VenueModuleWin Result = new VenueModuleWin();
		                    // Passing GameID is what scopes the child to this game; a new case
		                    // that skips it would not be tied to the current game.
		                    Result.GameID = GameID;
		                    return Result;
		                }
		        case  1 : 
		                {
		                    DelegationModuleWin Result = new DelegationModuleWin();
		                    Result.GameID = GameID;
		                    return Result;
		                }
		        case  2 : 
		                {
		                    EventModuleWin Result = new EventModuleWin();
		                    Result.GameID = GameID;
		                    return Result;
		                }
		        case  3 : 
		                {
		                    RankConfigModuleWin Result = new RankConfigModuleWin();
		                    Result.GameID = GameID;
		                    return Result;
		                }
		        case  4 : 
		                {
		                    RankConfigItemModuleWin Result = new RankConfigItemModuleWin();
		                    Result.GameID = GameID;
		                    return Result;
		                }
		        case  5 : 
		                {
		                    BreakingConfigModuleWin Result = new BreakingConfigModuleWin();
		                    Result.GameID = GameID;
		                    return Result;
		                }
		        case  6 : 
		                {
		                    BreakingConfigItemModuleWin Result = new BreakingConfigItemModuleWin();
		                    Result.GameID = GameID;
		                    return Result;
		                }
		        case  7 : 
		                {
		                    GameConfigModuleWin Result = new GameConfigModuleWin();
		                    Result.GameID = GameID;
		                    return Result;
		                }
		        // Any index beyond the known pages gets an empty placeholder module.
		        default : return new BSModule();
		    }
		}
	}
}
