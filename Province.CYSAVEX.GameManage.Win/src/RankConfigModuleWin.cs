/*
 * Module for rank parameter settings: it sets HasChild to false in its constructor and registers
 * one RankConfigFrameWin when frames are created.
 */
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 名次参数设置模块
    /// </summary>
    public class RankConfigModuleWin : RankConfigModule
    {
        public RankConfigModuleWin()
        {
            this.HasChild = false;
        }

        protected override void DoCreateFrames()
        {
            RankConfigFrameWin frame = new RankConfigFrameWin();
            AddFrame(frame);
        }
    }
}
