/*
 * Supplies a Windows work form for the EntryStat_TeamMember_Delegation_Gender_EventFrame statistic
 * frame. CreateWorkForm returns an EntryStatBrowseForm bound to this frame.
 */
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    //统计代表团短名单分项报名汇总表（性别）
    public class EntryStat_TeamMember_Delegation_Gender_EventFrameWin
        : EntryStat_TeamMember_Delegation_Gender_EventFrame
    {
        public override object CreateWorkForm()
        {
            return new EntryStatBrowseForm(this);
        }
    }
}
