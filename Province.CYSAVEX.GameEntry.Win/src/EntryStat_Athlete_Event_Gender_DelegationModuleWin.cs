/*
 * Windows module for the athlete statistics grouped by event, gender and delegation; its only
 * change to the business base is adding one EntryStat_Athlete_Event_Gender_DelegationFrameWin in
 * DoCreateFrames.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
	/// 参赛运动员按项目、性别、代表团统计结果模块
	/// </summary>
    public class EntryStat_Athlete_Event_Gender_DelegationModuleWin : Business.EntryStat_Athlete_Event_Gender_DelegationModule
	{
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryStat_Athlete_Event_Gender_DelegationFrameWin());
        }
    }
}
