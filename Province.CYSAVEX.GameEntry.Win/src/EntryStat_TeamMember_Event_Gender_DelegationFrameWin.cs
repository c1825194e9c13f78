/*
 * Windows frame for this entry statistic. CreateWorkForm supplies the work form, returning a new
 * EntryStatBrowseForm bound to this frame, so each call creates a fresh instance.
 */
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Database;
using Synelix.CardII;
namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryStat_TeamMember_Event_Gender_DelegationFrameWin : EntryStat_TeamMember_Event_Gender_DelegationFrame
    {
        public EntryStat_TeamMember_Event_Gender_DelegationFrameWin()
            : base()
        {

        }

        public override object CreateWorkForm()
        {
            return new EntryStatBrowseForm(this);
        }

       
    }
}
