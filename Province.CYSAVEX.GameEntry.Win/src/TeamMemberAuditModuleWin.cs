/*
 * Child module for team members under the Audit workflow state. Its caption comes from that state,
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
    /// Summary description for TeamMemberAuditModuleWin.
    /// </summary>
    public class TeamMemberAuditModuleWin : GameChildModule
    {
        public TeamMemberAuditModuleWin()
        {
            Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Audit);
            ModuleName = GameEntryIntf.TeamMember.TableName;
        }

        protected override void DoCreateFrames()
        {
            AddFrame(new TeamMember_Audit_Apply_FrameWin());
            AddFrame(new TeamMember_Audit_Refer_FrameWin());
            AddFrame(new TeamMember_Audit_Audit_FrameWin());
            AddFrame(new TeamMember_Audit_Pass_FrameWin());
            AddFrame(new TeamMember_Audit_All_FrameWin());
        }
    }
}
