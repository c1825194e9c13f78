/*
 * Adds a Windows layer to the delegation-member-by-delegation-and-gender entry statistics module:
 * the module registers one frame, and that frame opens an EntryStatBrowseForm bound to itself.
 */
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_DelegationMember_Delegation_GenderModuleWin : EntryStat_DelegationMember_Delegation_GenderModule
    {
        protected override void DoCreateFrames()
        {
            AddFrame(new EntryStat_DelegationMember_Delegation_GenderFrameWin());
        }
    }

    public class EntryStat_DelegationMember_Delegation_GenderFrameWin : EntryStat_DelegationMember_Delegation_GenderFrame
    {
        public override object CreateWorkForm()
        {
            return new EntryStatBrowseForm(this);
        }
    }
}
