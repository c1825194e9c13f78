/*
 * Windows module that registers one EntryStat_TeamMember_Delegation_Gender_EventFrameWin as its
 * frame when asked for frames.
 */
using Synelix.Framework;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_TeamMember_Delegation_Gender_EventModuleWin : EntryStat_TeamMember_Delegation_Gender_EventModule
    {
        protected override void DoCreateFrames()
        {
            base.AddFrame(new EntryStat_TeamMember_Delegation_Gender_EventFrameWin());
        }
    }
}
