/*
 * Athlete admin frame: sets the Admin work state over all data states, under the athlete admin
 * grant code.
 */
using Synelix.Framework;

using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 维护
    /// </summary>
    public class Athlete_Admin_FrameWin : AthleteFrameWin
    {
        public Athlete_Admin_FrameWin()
        {
            this.WorkState = WorkFlowState2.DataType.Admin;
            // All is set here, so the admin frame needs no data-state subclasses.
            this.DataState = DataFlowState2.DataType.All;            
            this.AuthorityCode = GameEntryIntf.GrantCode.Athlete_Admin;

        }
    }
}
