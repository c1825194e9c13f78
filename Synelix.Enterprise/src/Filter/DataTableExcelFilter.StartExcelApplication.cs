/*
 * Starts Excel through COM from its class ID, then adds a new workbook from the single-worksheet
 * template. The application, the workbook collection, the workbook and its first sheet are kept in
 * fields for the export to write into.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace Synelix.Enterprise.Filter
{
    public partial class DataTableExcelFilter
    {
        /// <summary>
        /// 启动Excel应用程序: 建立一个只有一个表格的新工作簿, 导出写入该表格。
        /// </summary>
        private void StartExcelApplication()
        {
            this.FExcelApplication = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            // On a null result a message is shown and the workbook fields stay unassigned.
            if (this.FExcelApplication == null)
            {
                MessageBox.Show("无法创建Excel对象，您的计算机系统可能未安装Excel", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.FWorkBooks = this.FExcelApplication.Workbooks;
            this.FWorkBook = this.FWorkBooks.Add(XlWBATemplate.xlWBATWorksheet);
            // Worksheets is one-based, so index 1 is the only sheet of the new workbook.
            this.FWorkSheet = this.FWorkBook.Worksheets[1] as Worksheet;
        }
    }
}
