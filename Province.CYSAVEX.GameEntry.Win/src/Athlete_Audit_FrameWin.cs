/*
 * Audit-side athlete frames: a base class sets the Audit work state and the audit grant code, and
 * five subclasses each choose one DataFlowState2 value and caption themselves with its text.
 */
using Synelix.Framework;

using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 审核
    /// </summary>
    public class Athlete_Audit_FrameWin : AthleteFrameWin
    {
        /// <summary>
        /// Leaves DataState to the subclasses; the grant code here is what separates these frames
        /// from the apply frames with the same data states.
        /// </summary>
        public Athlete_Audit_FrameWin()
        {            
            this.WorkState = WorkFlowState2.DataType.Audit;
            this.AuthorityCode = GameEntryIntf.GrantCode.Athlete_Audit;            
        }
    }

    /// <summary>
    /// 申报表[Frame]
	/// </summary>

    public class Athlete_Audit_Apply_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_Apply_FrameWin()
        {
            // DataState comes first because the Caption on the next line is computed from it;
            // swapping the lines would caption the frame from the previous value.
            this.DataState = DataFlowState2.DataType.Apply;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 待审表[Frame]
	/// </summary>

    public class Athlete_Audit_Refer_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_Refer_FrameWin()
        {
            // ReferForAudit, captioned through the same DataFlowState2.ToLocal call.
            this.DataState = DataFlowState2.DataType.ReferForAudit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 已审表[Frame]
	/// </summary>

    public class Athlete_Audit_Audit_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_Audit_FrameWin()
        {
            // Audit data state under the Audit work state.
            this.DataState = DataFlowState2.DataType.Audit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 有效表[Frame]
	/// </summary>

    public class Athlete_Audit_Pass_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_Pass_FrameWin()
        {
            // Pass data state, captioned from it.
            this.DataState = DataFlowState2.DataType.Pass;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 全部表[Frame]
	/// </summary>

    public class Athlete_Audit_All_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_All_FrameWin()
        {
            // All data states; the fifth frame the audit module adds.
            this.DataState = DataFlowState2.DataType.All;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }
}
