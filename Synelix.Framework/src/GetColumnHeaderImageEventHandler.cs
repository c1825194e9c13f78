using System.Drawing;

namespace Synelix.Framework
{
    /// <summary>
    /// 获取字段标题图像事件的委托
    /// </summary>
    /// <param name="sender">事件的发生者</param>
    /// <param name="e">数据网格字段参数</param>
    /// <returns></returns>
    public delegate Image GetColumnHeaderImageEventHandler(object sender, DataGridViewColumnArgs e);
}
