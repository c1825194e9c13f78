using System;
using Province.CYSAVEX.GameEntry.Win;
using Synelix.Framework;

namespace Province.Game.Entry.MIVETOR
{
    static class Program
    {
        /// <summary>
        /// 人员注册 by game at the Admin level: the entry modules open their Admin frames (查看,
        /// 归档/取回/清理, 号簿, 更新骨龄).
        /// </summary>
        [STAThread]
        static void Main()
        {
            FrameworkGlobal.LimitLevel = Synelix.Framework.LimitLevel.DataType.Admin;
            Province.Game.MIVETOR.Program.Start(() => new EntryGameModuleWin(), "Province.Game.Entry.MIVETOR", "年度赛事人员注册管理系统", "人员注册管理系统");
        }
    }
}
