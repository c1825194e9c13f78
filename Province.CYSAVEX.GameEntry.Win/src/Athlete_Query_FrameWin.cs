/*
 * Athlete query frame: sets work state None and all data states under the athlete query grant
 * code, and unlike the apply and audit frames it sets no Caption.
 */
using Synelix.Framework;

using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 查询
    /// </summary>
    public class Athlete_Query_FrameWin : AthleteFrameWin
    {
        public Athlete_Query_FrameWin()
        {
            this.WorkState = WorkFlowState2.DataType.None;
            this.AuthorityCode = GameEntryIntf.GrantCode.Athlete_Query;
            this.DataState = DataFlowState2.DataType.All;
        }
    }
}
