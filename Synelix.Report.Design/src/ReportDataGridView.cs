/*
 * Turns off the DataGridView error dialog and exception for values the grid cannot display, then
 * lets the base class raise its DataError event.
 */
using System.Windows.Forms;

namespace Synelix.Report.Design
{
    //可以扩展为不要弹出系统错误信息，以避免当特殊数据格式无法填充到DataGridView时系统弹出错误信息
    public class ReportDataGridView : DataGridView
    {
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            displayErrorDialogIfNoHandler = false;
            e.ThrowException = false;
            base.OnDataError(displayErrorDialogIfNoHandler, e);            
        }
    }
}
