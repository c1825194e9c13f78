/*
 * Builds the top-level statistics frame. The constructor sets its caption and frame name. When the
 * frame is asked to create its children, it fills PageTable with one row per statistics view. Each
 * row pairs a position number from 1 to 21 with the display name of the matching GameEntryIntf
 * statistics interface, in ascending order.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 生成 EntryStat 框架的摘要说明。
    /// </summary>
    public class EntryStatFrame : ManageFrame
    {
        /// <summary>
        /// The constructor sets Caption to a fixed title and FrameName to a fixed key, whereas the
        /// child frames read both values from their table interface.
        /// </summary>
        public EntryStatFrame()
        {
            Caption = "统计表";
            FrameName = "EntryStat";
        }

        /// <summary>
        /// The 21 rows are grouped by subject: 1–2 are delegation members, 3–10 team members, 11–18
        /// athletes and 19–21 entries. Each object array is positional, so the number fills
        /// PageTable's first column and the display name its second.
        /// </summary>
        protected override void DoCreateChildren()
        {
            // The numbers are written by hand, so they must stay unique and in sequence when a
            // view is inserted or removed. Each display name is read from a GameEntryIntf member,
            // so a row cannot be added without that member existing.
            PageTable.Rows.Add(new object[] { 1, GameEntryIntf.EntryStat_DelegationMember_Delegation_Gender.DisplayName });
            PageTable.Rows.Add(new object[] { 2, GameEntryIntf.EntryStat_DelegationMember_Gender_Delegation.DisplayName });
            PageTable.Rows.Add(new object[] { 3, GameEntryIntf.EntryStat_TeamMember_Delegation_Gender.DisplayName });
            PageTable.Rows.Add(new object[] { 4, GameEntryIntf.EntryStat_TeamMember_Gender_Delegation.DisplayName });
            PageTable.Rows.Add(new object[] { 5, GameEntryIntf.EntryStat_TeamMember_Event_Delegation.DisplayName });
            PageTable.Rows.Add(new object[] { 6, GameEntryIntf.EntryStat_TeamMember_Event_Delegation_Gender.DisplayName });
            PageTable.Rows.Add(new object[] { 7, GameEntryIntf.EntryStat_TeamMember_Event_Gender_Delegation.DisplayName });
            PageTable.Rows.Add(new object[] { 8, GameEntryIntf.EntryStat_TeamMember_Delegation_Event.DisplayName });
            PageTable.Rows.Add(new object[] { 9, GameEntryIntf.EntryStat_TeamMember_Delegation_Event_Gender.DisplayName });
            PageTable.Rows.Add(new object[] { 10, GameEntryIntf.EntryStat_TeamMember_Delegation_Gender_Event.DisplayName });
            PageTable.Rows.Add(new object[] { 11, GameEntryIntf.EntryStat_Athlete_Delegation_Gender.DisplayName });
            PageTable.Rows.Add(new object[] { 12, GameEntryIntf.EntryStat_Athlete_Gender_Delegation.DisplayName });
            PageTable.Rows.Add(new object[] { 13, GameEntryIntf.EntryStat_Athlete_Event_Delegation.DisplayName });
            PageTable.Rows.Add(new object[] { 14, GameEntryIntf.EntryStat_Athlete_Event_Gender_Delegation.DisplayName });
            PageTable.Rows.Add(new object[] { 15, GameEntryIntf.EntryStat_Athlete_Event_Delegation_Gender.DisplayName });
            PageTable.Rows.Add(new object[] { 16, GameEntryIntf.EntryStat_Athlete_Delegation_Event.DisplayName });
            PageTable.Rows.Add(new object[] { 17, GameEntryIntf.EntryStat_Athlete_Delegation_Event_Gender.DisplayName });
            PageTable.Rows.Add(new object[] { 18, GameEntryIntf.EntryStat_Athlete_Delegation_Gender_Event.DisplayName });
            PageTable.Rows.Add(new object[] { 19, GameEntryIntf.EntryStat_Entry_EventItem_Delegation.DisplayName });
            PageTable.Rows.Add(new object[] { 20, GameEntryIntf.EntryStat_Entry_Athlete_EventItem.DisplayName });
            PageTable.Rows.Add(new object[] { 21, GameEntryIntf.EntryStat_Entry_TeamMember_Athlete.DisplayName });
        }
    }
}
