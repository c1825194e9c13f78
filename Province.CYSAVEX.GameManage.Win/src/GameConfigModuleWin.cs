/*
 * Module for global game-config settings whose only frame is one GameConfigFrameWin, added when
 * frames are created.
 */
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 基础配置-全局变量设置模块
    /// </summary>
    public class GameConfigModuleWin : GameConfigModule
    {
        protected override void DoCreateFrames()
        {
            this.AddFrame(new GameConfigFrameWin());
        }
    }
}
