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
    }
}
