/*
 * Builds the Windows side of the game module: it registers one GameFrameWin frame, and for a
 * chosen row of the selected table creates a config child module captioned with that row's short
 * name and bound to its ID.
 */
using System;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Framework.Win;
using Game.Foundation.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 赛事模块
    /// </summary>
    public class GameModuleWin : Province.CYSAVEX.GameManage.Business.GameModule
    {
        /// <summary>
        /// 从框架定义中创建当前模块的框架
        /// </summary>
        protected override void DoCreateFrames()
        {
            GameFrameWin frame = new GameFrameWin();
            base.AddFrame(frame);
        }

        /// <summary>
        /// 创建子模块
        /// </summary>
        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            GameConfigChildModuleWin l_ChildModule = new GameConfigChildModuleWin();
            l_ChildModule.Caption = this.SelectedTable.Rows[CreateIndex][GameManageIntf.Game.ShortName.FieldName].ToString();
            // The ID cell is read as text and then parsed, so it must hold a valid integer string.
            l_ChildModule.GameID = System.Convert.ToInt32(this.SelectedTable.Rows[CreateIndex][GameManageIntf.Game.ID.FieldName].ToString());
            return l_ChildModule;
        }
    }
}
