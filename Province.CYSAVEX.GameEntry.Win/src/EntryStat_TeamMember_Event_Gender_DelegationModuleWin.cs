/*
 * Windows module that registers its frame. DoCreateFrames adds one
 * EntryStat_TeamMember_Event_Gender_DelegationFrameWin through AddFrame, so this module uses the
 * Windows frame and, through it, the browse form.
 */
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_TeamMember_Event_Gender_DelegationModuleWin : EntryStat_TeamMember_Event_Gender_DelegationModule
    {
        #region "业务对象"
        protected override void DoCreateFrames()
        {
            AddFrame(new EntryStat_TeamMember_Event_Gender_DelegationFrameWin());
        }
        #endregion
    }
}
