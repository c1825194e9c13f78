/*
 * Module for breaking config on Windows: it sets HasChild to false on construction and registers
 * one BreakingConfigFrameWin when asked for frames.
 */
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 闯关设置模块
    /// </summary>
    public class BreakingConfigModuleWin : BreakingConfigModule
    {
        public BreakingConfigModuleWin()
        {
            this.HasChild = false;
        }

        protected override void DoCreateFrames()
        {
            BreakingConfigFrameWin frame = new BreakingConfigFrameWin();
            AddFrame(frame);
        }
    }
}
