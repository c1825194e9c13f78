using System;
using Province.CYSAVEX.GameEntry.Win;
using Synelix.Framework;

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
            return new EntryGameModuleWin();
        }
    }
}
