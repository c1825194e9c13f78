/*
 * Builds the registration area: a parent module with six child modules chosen by index, and a
 * management frame whose page table lists six pages. The child modules and the pages appear in the
 * same order, starting with delegation members and ending with the statistics page.
 */
using System.Windows.Forms;

using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;

using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 人员注册模块
    /// </summary>
    public class GameEntryManageModuleWin : BSModule
    {
        /// <summary>
        /// 人员注册模块构造函数
        /// </summary>
        public GameEntryManageModuleWin()
        {
            HasChild = true;
            Caption = "人员注册";
            ModuleName = "Registration";
        }

        protected override void DoCreateFrames()
        {
            AddFrame(new GameEntryManageFrameWin());
        }

        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            // Indexes 0 to 5 map to the six child modules in page-table order. Any other index
            // gets an empty BSModule instead of null.
            switch (CreateIndex)
            {
                case 0:
                    return new DelegationMemberManageModuleWin();
                case 1:
                    return new TeamMemberManageModuleWin();
                case 2:
                    return new AthleteManageModuleWin();
                case 3:
                    return new EntryManageModuleWin();
                case 4:
                    return new ProtocolModuleWin();
                case 5:
                    return new EntryStatModuleWin();
                default:
                    return new BSModule();
            }
        }
    }

    /// <summary>
    /// 人员注册视窗
    /// </summary>
    public class GameEntryManageFrameWin : ManageFrameWin
    {
        /// <summary>
        /// 人员注册视窗构造函数
        /// </summary>
        public GameEntryManageFrameWin()
        {
            this.Caption = "人员注册";
            this.FrameName = "Registration";
        }

        /// <summary>
        /// 人员注册子页面
        /// </summary>
        protected override void DoCreateChildren()
        {
            // Each row pairs a page number, counted from 1, with its caption. Only the statistics
            // page uses a fixed caption instead of a DisplayName.
            PageTable.Rows.Add(1, GameEntryIntf.DelegationMember.DisplayName);
            PageTable.Rows.Add(2, GameEntryIntf.TeamMember.DisplayName);
            PageTable.Rows.Add(3, GameEntryIntf.Athlete.DisplayName);
            PageTable.Rows.Add(4, GameEntryIntf.Entry.DisplayName);
            PageTable.Rows.Add(5, GameEntryIntf.Protocol.DisplayName);
            PageTable.Rows.Add(6, "统计表");
        }
    }
}
