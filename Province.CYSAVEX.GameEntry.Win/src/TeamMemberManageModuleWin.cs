/*
 * Entry module for team members. Depending on HasChild, it shows either a manage frame backed by
 * apply, audit and query child modules, or a single admin frame with no children.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// Summary description for TeamMemberManageModuleWin.
    /// </summary>
    public class TeamMemberManageModuleWin : GameChildModule
    {
        public TeamMemberManageModuleWin()
        {
            // Only the Work limit level gets the apply, audit and query child modules.
            // Every other level gets the single admin frame.
            HasChild = FrameworkGlobal.LimitLevel == LimitLevel.DataType.Work ? true : false;
            Caption = GameEntryIntf.TeamMember.DisplayName;
            ModuleName = GameEntryIntf.TeamMember.TableName;
        }

        protected override void DoCreateFrames()
        {
            if (HasChild)
            {
                AddFrame(new TeamMemberManageFrameWin());
            }
            else
            {
                AddFrame(new TeamMember_Admin_FrameWin());
            }
        }

        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            // Without children no child module is built, which matches the admin-only frame set up
            // in DoCreateFrames.
            if (!HasChild) return null;

            GameChildModule module;

            switch (CreateIndex)
            {
                case 0: module = new TeamMemberApplyModuleWin(); break;
                case 1: module = new TeamMemberAuditModuleWin(); break;
                case 2: module = new TeamMemberQueryModuleWin(); break;
                // An index outside 0 to 2 yields a bare GameChildModule rather than null.
                default: module = new GameChildModule(); break;
            }

            // Every child gets this module's GameID, so all of them are tied to the same game.
            module.GameID = GameID;

            return module;
        }
    }
}
