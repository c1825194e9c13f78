/*
 * Child module for team members whose caption comes from the None workflow state; it adds the
 * single TeamMember_Query_FrameWin frame, and TeamMemberManageModuleWin creates it at child index
 * 2.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// Summary description for TeamMemberQueryModuleWin.
    /// </summary>
    public class TeamMemberQueryModuleWin : GameChildModule
    {
        public TeamMemberQueryModuleWin()
        {
            Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.None);
            ModuleName = GameEntryIntf.TeamMember.TableName;
        }

        protected override void DoCreateFrames()
        {
            AddFrame(new TeamMember_Query_FrameWin());
        }
    }
}
