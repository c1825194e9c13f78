/*
 * Child module for team members whose caption comes from the Admin workflow state; when it builds
 * its frames it adds only TeamMember_Admin_FrameWin.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// Summary description for TeamMemberAdminModuleWin.
    /// </summary>
    public class TeamMemberAdminModuleWin : GameChildModule
    {
        public TeamMemberAdminModuleWin()
        {
            Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Admin);
            ModuleName = GameEntryIntf.TeamMember.TableName;
        }

        protected override void DoCreateFrames()
        {
            AddFrame(new TeamMember_Admin_FrameWin());
        }
    }
}
