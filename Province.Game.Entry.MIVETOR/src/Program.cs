using System;
using Province.CYSAVEX.GameEntry.Win;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.Game.Entry.MIVETOR
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Province.Game.MIVETOR.Program.Start(CreateMasterModule, "Province.Game.Entry.MIVETOR", "年度赛事人员注册管理系统", "人员注册管理系统");
        }

        /// <summary>
        /// 人员注册 by game at the Admin level: under each game the operator may use, the entry
        /// modules open their Admin frames (查看, 归档/取回/清理, 号簿, 更新骨龄).
        /// </summary>
        public static BSModule CreateMasterModule()
        {
            FrameworkGlobal.LimitLevel = Synelix.Framework.LimitLevel.DataType.Admin;
            return new EntryAdminModule();
        }
    }

    /// <summary>
    /// The root: a page list, as 001's and the game management's roots are. The main window shows
    /// the root's page before anyone logs in; 人员注册's game list there would ask for a login by
    /// itself, past File > 登录, and leave the status bar and root at 未登录.
    /// </summary>
    public class EntryAdminModule : BSModule
    {
        public EntryAdminModule()
        {
            HasChild = true;
            Caption = "人员注册管理";
            ModuleName = "EntryAdmin";
        }

        protected override void DoCreateFrames()
        {
            AddFrame(new EntryAdminFrameWin());
        }

        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            return new EntryGameModuleWin();
        }
    }

    public class EntryAdminFrameWin : ManageFrameWin
    {
        public EntryAdminFrameWin()
        {
            this.Caption = "人员注册管理";
            this.FrameName = "EntryAdmin";
        }

        protected override void DoCreateChildren()
        {
            PageTable.Rows.Add(1, "人员注册");
        }
    }
}
