/*
 * Top-level team member frame whose page table lists three workflow pages.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// Summary description for TeamMemberManageFrameWin.
    /// </summary>
    public class TeamMemberManageFrameWin : ManageFrameWin
    {
        public TeamMemberManageFrameWin()
        {
            Caption = GameEntryIntf.TeamMember.DisplayName;
            FrameName = GameEntryIntf.TeamMember.TableName;
        }

        protected override void DoCreateChildren()
        {
            // The rows are numbered 1 to 3 and carry the captions of the Apply, Audit and None
            // states. These are the same captions used by the apply, audit and query child
            // modules.
            PageTable.Rows.Add(1, WorkFlowState2.ToLoal(WorkFlowState2.DataType.Apply));
            PageTable.Rows.Add(2, WorkFlowState2.ToLoal(WorkFlowState2.DataType.Audit));
            PageTable.Rows.Add(3, WorkFlowState2.ToLoal(WorkFlowState2.DataType.None));
        }
    }
}
