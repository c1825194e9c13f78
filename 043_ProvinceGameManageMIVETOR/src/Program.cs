using System;
using Province.CYSAVEX.GameManage.Win;
using Synelix.Framework;

namespace Province.Game.Manage.MIVETOR
{
    static class Program
    {
        /// <summary>
        /// 赛事管理: years and games, and for each game its venues, delegations, events, rank and
        /// breaking configs and switches.
        /// </summary>
        [STAThread]
        static void Main()
        {
            FrameworkGlobal.LimitLevel = Synelix.Framework.LimitLevel.DataType.Admin;
            Province.Game.MIVETOR.Program.Start(() => new GameManageModuleWin(), "Province.Game.Manage.MIVETOR", "年度赛事管理系统", "赛事管理系统");
        }
    }
}
