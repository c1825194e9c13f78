/*
 * Module for year settings that adds a single YearFrameWin when its frames are created.
 */
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 基础配置-年度设置
    /// </summary>
    public class YearModuleWin : YearModule
    {
        protected override void DoCreateFrames()
        {
            this.AddFrame(new YearFrameWin());
        }
    }
}
