using System;
using Province.CYSAVEX.GameManage.Win;
using Synelix.Framework;

namespace Province.Game.Manage.MIVETOR
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Province.Game.MIVETOR.Program.Start(CreateMasterModule, "Province.Game.Manage.MIVETOR", "年度赛事管理系统", "赛事管理系统");
        }

        /// <summary>
        /// 赛事管理: years and games, and under each game its venues, delegations, events, rank and
        /// breaking configs and switches (nothing here reads the limit level; Admin as the entry
        /// administration).
        /// </summary>
        public static BSModule CreateMasterModule()
        {
            FrameworkGlobal.LimitLevel = Synelix.Framework.LimitLevel.DataType.Admin;
            return new GameManageModuleWin();
        }
    }
}
