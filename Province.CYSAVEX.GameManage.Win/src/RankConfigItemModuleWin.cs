/*
 * Score-line setup module for Windows. It has no child modules and creates one frame, a
 * RankConfigItemFrameWin.
 */
using Synelix.Framework;
using Synelix.Database;
using System.Data.SqlClient;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;
using GF = Game.Foundation;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 分数线设置模块界面部分
    /// </summary>
    public class RankConfigItemModuleWin : RankConfigItemModule
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public RankConfigItemModuleWin()
        {
            HasChild = false;//设置模块没有子模块
        }
    

        protected override void DoCreateFrames()
        {
            RankConfigItemFrameWin reginF = new RankConfigItemFrameWin();
          
            // AddFrame registers that single frame with the module.
            this.AddFrame(reginF);
        }
    }

}
