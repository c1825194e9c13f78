using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 小项破纪录设置模块
    /// </summary>
    public class BreakingConfigItemModuleWin : BreakingConfigItemModule
    {
        /// <summary>
        /// This module has no child modules; its only frame is the one created below.
        /// </summary>
        public BreakingConfigItemModuleWin()
        {
            this.HasChild = false;
        }

        protected override void DoCreateFrames()
        {
            BreakingConfigItemFrameWin frame = new BreakingConfigItemFrameWin();
            AddFrame(frame);
        }
    }
}
