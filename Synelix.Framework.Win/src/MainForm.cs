using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;

namespace Synelix.Framework.Win
{
    public partial class MainForm : AncestorForm
    {

    }
}
