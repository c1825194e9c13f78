/*
 * Apply-side athlete frames: a base class sets the Apply work state and the apply grant code, and
 * five subclasses each choose one DataFlowState2 value and take their caption from it.
 */
using Synelix.Framework;

using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 申报
    /// </summary>
    public class Athlete_Apply_FrameWin : AthleteFrameWin
    {
        /// <summary>
        /// Sets no DataState, so each subclass supplies one; the base constructor runs first, so a
        /// subclass assignment is never overwritten by it.
        /// </summary>
        public Athlete_Apply_FrameWin()
        {
            this.WorkState = WorkFlowState2.DataType.Apply;
            this.AuthorityCode = GameEntryIntf.GrantCode.Athlete_Apply;

        }
    }

    /// <summary>
    /// 申报表[Frame]
	/// </summary>

    public class Athlete_Apply_Apply_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_Apply_FrameWin()
        {
            // DataState is set before Caption because Caption is computed from it; swapping the
            // two lines would caption the frame from whatever DataState held before.
            this.DataState = DataFlowState2.DataType.Apply;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 待审表[Frame]
	/// </summary>

    public class Athlete_Apply_Refer_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_Refer_FrameWin()
        {
            // Same two-step pattern with ReferForAudit.
            this.DataState = DataFlowState2.DataType.ReferForAudit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 已审表[Frame]
	/// </summary>

    public class Athlete_Apply_Audit_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_Audit_FrameWin()
        {
            // Same two-step pattern with Audit.
            this.DataState = DataFlowState2.DataType.Audit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 有效表[Frame]
	/// </summary>

    public class Athlete_Apply_Pass_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_Pass_FrameWin()
        {
            // Same two-step pattern with Pass.
            this.DataState = DataFlowState2.DataType.Pass;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// 全部表[Frame]
	/// </summary>

    public class Athlete_Apply_All_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_All_FrameWin()
        {
            // Same two-step pattern with All, the last of the five frames the apply module adds.
            this.DataState = DataFlowState2.DataType.All;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }
}
