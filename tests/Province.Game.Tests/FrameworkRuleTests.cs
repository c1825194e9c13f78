using System.Linq;
using System.Windows.Forms;
using Province.CYSAVEX.GameEntry.Win;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.InfoDiffusion.Database;
using Xunit;

namespace GameTests
{
    [Collection("Database")]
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

        /// <summary>
        /// BSDataSetFrame.LocalDelete of a row that LocalInsert just added to page 1 of two (page
        /// size 10, 11 rows): the new row goes away from the full table, not the row of page 2.
        /// </summary>
        [Fact]
        public void LocalDeleteOfARowJustInsertedRemovesThatRow()
        {
            var frame = new BSDataSetFrame();
            frame.CreateDataSet();
            var table = new System.Data.DataTable();
            table.Columns.Add("F_ID", typeof(int));
            for (int id = 1; id <= 11; id++)
                table.Rows.Add(id);
            frame.LocalDataSet.Tables.Add(table);
            frame.PageSize = 10;

            frame.LocalInsert(12);
            frame.LocalDelete(10);

            Assert.Equal(Enumerable.Range(1, 11).ToArray(), frame.LocalDataSet.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => (int)r[0]).ToArray());
        }

        /// <summary>
        /// PhotoViewer holding a.jpg, b.jpg, a.jpg: removing a path it doesn't hold leaves the list as
        /// it was, and DeleteImage(2) removes the entry at 2, not the first a.jpg; three images in
        /// two columns take two rows.
        /// </summary>
        [Fact]
        public void PhotoViewerRemovesOnlyWhatItHoldsAndDeletesAtTheIndex()
        {
            using (var viewer = new PhotoViewer())
            {
                foreach (string name in new[] { "a.jpg", "b.jpg", "a.jpg" })
                    viewer.AddImage(name);
                viewer.RemoveImage("c.jpg");
                viewer.DeleteImage(2);
                viewer.AddImage("c.jpg");

                Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, Enumerable.Range(0, 3).Select(viewer.Images).ToArray());
                viewer.Width = 2 * viewer.ItemWidth;
                Assert.Equal(2, viewer.RowCount);
            }
        }

        private class OneRowFrame : BSDataSetFrame
        {
            public override string GetCommandText() { return "select 1 as F_ID from dual"; }
        }

        /// <summary>
        /// OperForm.ShowOper with AfterOperClose off: after 处理 has processed the row, with or without
        /// 中止 pressed while it runs, the dialog is still open.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void OperFormStaysOpenAfterProcessingWhenAfterOperCloseIsOff(bool stop)
        {
            var frame = new OneRowFrame { Connection = Db.Login(), TableIntf = InfoDiffusionIntf.Subscriber, AuthorityCode = InfoDiffusionIntf.GrantCode.Subscriber };
            int processed = 0, ticks = 0;
            bool openAfter = false;
            using (var form = new OperForm(frame))
            using (var timer = new Timer { Interval = 300 })
            {
                // Tick 1 presses 处理; tick 2, reached only while the dialog is still shown, closes it.
                timer.Tick += (s, e) =>
                {
                    if (++ticks == 1)
                        form.Button_OK.PerformClick();
                    else
                    {
                        timer.Stop();
                        openAfter = form.Visible;
                        form.Close();
                    }
                };
                timer.Start();
                form.ShowOper((s, e) => { processed++; if (stop) form.button_Stop.PerformClick(); }, AfterOperClose: false);
            }
            Assert.Equal(1, processed);
            Assert.True(openAfter);
        }
    }
}
