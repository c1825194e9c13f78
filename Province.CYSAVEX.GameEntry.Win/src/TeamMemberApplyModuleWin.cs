/*
 * Child module for team members under the Apply workflow state. Its caption comes from that state,
 * and it adds five frames in a fixed order: apply, refer, audit, pass and all.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// Summary description for TeamMemberApplyModuleWin.
    /// </summary>
    public class TeamMemberApplyModuleWin : GameChildModule
    {
        public TeamMemberApplyModuleWin()
        {
            Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Apply);
            ModuleName = GameEntryIntf.TeamMember.TableName;
        }

        protected override void DoCreateFrames()
        {
            AddFrame(new TeamMember_Apply_Apply_FrameWin());
            AddFrame(new TeamMember_Apply_Refer_FrameWin());
            AddFrame(new TeamMember_Apply_Audit_FrameWin());
            AddFrame(new TeamMember_Apply_Pass_FrameWin());
            AddFrame(new TeamMember_Apply_All_FrameWin());
        }
    }
}
