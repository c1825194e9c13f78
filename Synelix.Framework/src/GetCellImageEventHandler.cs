using System.Windows.Forms;
using System.Drawing;

namespace Synelix.Framework
{
    /// <summary>
    /// 获取单元格图像事件的委托
    /// </summary>
    /// <param name="sender">事件的发生者</param>
    /// <param name="e">单元格事件参数</param>
    /// <returns></returns>
    public delegate Image GetCellImageEventHandler(object sender, DataGridViewCellEventArgs e); 
}
