using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;

using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 代表团成员管理
    /// </summary>
    public class DelegationMemberManageModuleWin : GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public DelegationMemberManageModuleWin()
        {
            // The Work limit level gets the Apply, Audit and Query child modules. Any other level
            // shows the single Admin frame and creates no children.
            this.HasChild = FrameworkGlobal.LimitLevel == LimitLevel.DataType.Work;

            this.Caption = GameEntryIntf.DelegationMember.DisplayName;
            this.ModuleName = GameEntryIntf.DelegationMember.TableName;
        }

        protected override void DoCreateFrames()
        {
            // With children, the manage frame's pages lead to Apply, Audit and Query. Without
            // children, the records are kept in the Admin frame directly.
            if (this.HasChild)
            {
                this.AddFrame(new DelegationMemberManageFrameWin());
            }
            else
            {
                this.AddFrame(new DelegationMember_Admin_FrameWin());
            }
        }

        /// <summary>
        /// CreateIndex 0, 1 and 2 give Apply, Audit and Query, in the page order of
        /// DelegationMemberManageFrameWin.DoCreateChildren.
        /// </summary>
        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            if (!this.HasChild) return null;

            GameChildModule module;

            switch (CreateIndex)
            {
                case 0: module = new DelegationMemberApplyModuleWin(); break;
                case 1: module = new DelegationMemberAuditModuleWin(); break;
                case 2: module = new DelegationMemberQueryModuleWin(); break;
                default: module = new GameChildModule(); break;
            }

            // The child works on the same game as this module.
            module.GameID = this.GameID;

            return module;
        }
    }
}
