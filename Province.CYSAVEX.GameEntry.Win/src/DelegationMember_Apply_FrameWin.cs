/*
 * Apply-side delegation-member frames: a base class sets the Apply work state and the apply grant
 * code, and five subclasses each choose one DataFlowState2 value and take their caption from it.
 */
using Synelix.Framework;

using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 申报
    /// </summary>
    public class DelegationMember_Apply_FrameWin : DelegationMemberFrameWin
    {
        /// <summary>
        /// Sets no DataState; the base constructor runs before each subclass body, so the subclass
        /// value is the one kept.
        /// </summary>
        public DelegationMember_Apply_FrameWin()
        {
            this.WorkState = WorkFlowState2.DataType.Apply;
            this.AuthorityCode = GameEntryIntf.GrantCode.DelegationMember_Apply;

        }
    }

    /// <summary>
    /// 申报表[Frame]
	/// </summary>

    public class DelegationMember_Apply_Apply_FrameWin : DelegationMember_Apply_FrameWin
    {
        public DelegationMember_Apply_Apply_FrameWin()
        {
            // DataState must be assigned before Caption, since Caption is computed from it; in the
            // reverse order the caption would reflect the earlier DataState.
            this.DataState = DataFlowState2.DataType.Apply;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 待审表[Frame]
	/// </summary>

    public class DelegationMember_Apply_Refer_FrameWin : DelegationMember_Apply_FrameWin
    {
        public DelegationMember_Apply_Refer_FrameWin()
        {
            // Same two-step pattern with ReferForAudit.
            this.DataState = DataFlowState2.DataType.ReferForAudit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 已审表[Frame]
	/// </summary>

    public class DelegationMember_Apply_Audit_FrameWin : DelegationMember_Apply_FrameWin
    {
        public DelegationMember_Apply_Audit_FrameWin()
        {
            // Same two-step pattern with Audit.
            this.DataState = DataFlowState2.DataType.Audit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 有效表[Frame]
	/// </summary>

    public class DelegationMember_Apply_Pass_FrameWin : DelegationMember_Apply_FrameWin
    {
        public DelegationMember_Apply_Pass_FrameWin()
        {
            // Same two-step pattern with Pass.
            this.DataState = DataFlowState2.DataType.Pass;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 全部表[Frame]
	/// </summary>

    public class DelegationMember_Apply_All_FrameWin : DelegationMember_Apply_FrameWin
    {
        public DelegationMember_Apply_All_FrameWin()
        {
            // Same two-step pattern with All, the fifth frame the apply module adds.
            this.DataState = DataFlowState2.DataType.All;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }
}
