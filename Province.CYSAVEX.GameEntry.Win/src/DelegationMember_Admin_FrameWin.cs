/*
 * Delegation-member admin frame: sets the Admin work state over all data states, under the
 * delegation-member admin grant code.
 */
using Synelix.Framework;

using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 维护
    /// </summary>
    public class DelegationMember_Admin_FrameWin : DelegationMemberFrameWin
    {
        public DelegationMember_Admin_FrameWin()
        {
            this.WorkState = WorkFlowState2.DataType.Admin;
            // Setting All here means the admin side needs no per-state subclasses.
            this.DataState = DataFlowState2.DataType.All;
            this.AuthorityCode = GameEntryIntf.GrantCode.DelegationMember_Admin;
        }
    }
}
