/*
 * Main window that, after login, sets the root module's caption to the operator's organization
 * name.
 */
using System;
using Synelix.Framework.Win;

namespace Province.Game.MIVETOR
{
    /// <summary>
    /// 年度赛事竞赛报名系统主窗体
    /// </summary>
    public class GameMIVETORMainForm : MainForm
    {
        public GameMIVETORMainForm()
        {
        }

        /// <summary>
        /// 登录后模块树的根节点显示操作员所属单位
        /// </summary>
        protected override void ShowCaptionInfo()
        {
            // This reads the user info from the local connection, so it relies on a login having
            // already happened.
            MasterModule.Caption = Synelix.Database.GlobalDatabase.LocalConnection.UserInfo.OrgName;
        }
    }
}
