using System.Xml.Serialization;
using System.Windows.Forms;

using Synelix.Office.Excel;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 从 Excel 导入数据的事件
    /// </summary>
    /// <param name="sender">发送消息(事件)的对象</param>
    /// <param name="e">消息(事件)的参数类</param>
    public delegate void ImportFromExcelEventHandler(object sender,ExcelEventArgs e);
}
