using System.Linq;
using System.Windows.Forms;
using Synelix.Framework;
using Xunit;

namespace GameTests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartSequenceShowsTheMainModuleWithItsSixChildren()
        {
            ProgramStart.Run();
            using (var mainForm = new Province.Game.MIVETOR.GameMIVETORMainForm())
            {
                mainForm.MasterModule = new Province.Game.MIVETOR.MainModule();
                mainForm.TreeView.Module = mainForm.MasterModule;
                mainForm.MasterModule.Caption = "未登录";
                mainForm.Show();
                Application.DoEvents();

                mainForm.MasterModule.LoadModules();
                Application.DoEvents();

                TreeNode root = mainForm.TreeView.Nodes[0];
                Assert.Equal("未登录", root.Text);
                Assert.Equal(new[] { "团部人员", "队部人员", "运动员", "参赛报项", "协议运动员", "统计表" },
                    root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            }
        }
    }
}
