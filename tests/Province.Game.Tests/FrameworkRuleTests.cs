using System.Linq;
using System.Windows.Forms;
using Province.CYSAVEX.GameEntry.Win;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Xunit;

namespace GameTests
{
    public class FrameworkRuleTests
    {
        /// <summary>
        /// 运动员 (a child of the main module) at LimitLevel Work in a module tree, opened as the main
        /// window opens a node and its page (LoadPages: LoadDataFrames; then the frame's work form and
        /// FillDataSet): its manage frame lists Apply/Audit/Query and the tree shows them as child
        /// nodes, carrying the module's game; a double click on row N (frame.Expand) reloads them,
        /// replacing the nodes, and selects node N.
        /// </summary>
        [Fact]
        public void OpeningAManageFramePageLoadsApplyAuditQueryUnderTheNodeAndSelectsIt()
        {
            ProgramStart.Run();
            using (var tree = new ModuleTreeView())
            {
                var athletes = new AthleteManageModuleWin { GameID = 7 };
                tree.Module = athletes;
                TreeNode node = tree.Nodes[0];

                athletes.LoadDataFrames();
                athletes.AuthorizationGrant = AuthorityGrant.GrantType.None;
                BSFrame frame = Assert.IsType<AthleteManageFrameWin>(athletes.FrameList.Cast<BSFrame>().Single());
                frame.CreateDataSet();
                using (var form = Assert.IsType<ManageForm>(frame.CreateWorkForm()))
                {
                    frame.WorkForm = form;
                    frame.FillDataSet();
                    Assert.Equal(3, frame.PageTable.Rows.Count);
                    frame.Expand(1);
                }

                Assert.Equal(new[] { "申请", "审核", "查询" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                Assert.IsType<AthleteAuditModuleWin>(node.Nodes[1].Tag);
                Assert.All(athletes.ModuleList.Cast<GameChildModule>(), m => Assert.Equal(7, m.GameID));
                Assert.Same(node.Nodes[1], tree.SelectedNode);
            }
        }
    }
}
