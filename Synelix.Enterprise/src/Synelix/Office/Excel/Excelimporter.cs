/*
 * Reads cell text, numbers, dates, pictures and shapes from Excel worksheets through COM interop,
 * and Import opens a workbook in a newly created Excel instance, passes it to a caller's handler,
 * then closes it and shuts that instance down. The cell readers return "", 0 or DateTime.MinValue
 * for empty or unconvertible cells, so these values also stand for no data. Pictures and shapes
 * are returned by copying them to the Windows clipboard, which replaces its content and needs an
 * STA thread. Dispose does nothing.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Synelix.Enterprise;
using Synelix.Office.Excel;
using System.Runtime.InteropServices;

namespace Synelix.Office.Excel 
{
    public class ExcelImporter : IDisposable
    {
        public String ReadString(Worksheet Sheet, Int32 RowIndex, Int32 ColumnIndex)
        {
            // Text is the cell's displayed, formatted text, so the result depends on the cell's
            // number format and column width.
            Object iValue = Sheet.Cells[RowIndex, ColumnIndex].Text;

            // 如果没有值
            if (Object.ReferenceEquals(iValue, null))
                return "";
            else
                return iValue.ToString();
        }

        public Int32 ReadInteger(Worksheet Sheet, Int32 RowIndex, Int32 ColumnIndex)
        {
            // Value2 is the raw value without currency or date conversion; conversion is left to
            // ConvertTool, and a failure gives 0, the same as an empty cell.
            Object iValue = Sheet.Cells[RowIndex, ColumnIndex].Value2;

            // 如果没有值
            if (Object.ReferenceEquals(iValue, null))
                return 0;

            // 转换成整数            
            Int32 i;
            if (ConvertTool.TryToInteger(iValue, out i))
                return i;
            else
                return 0;
        }

        public Single ReadFloat(Worksheet Sheet, Int32 RowIndex, Int32 ColumnIndex)
        {
            Object iValue = Sheet.Cells[RowIndex, ColumnIndex].Value2;

            // 如果没有值
            if (Object.ReferenceEquals(iValue, null))
                return 0;

            // 转换成浮点数
            Single f;
            if (ConvertTool.TryToSingle(iValue, out f))
                return f;
            else
                return 0;
        }

        public DateTime ReadDateTime(Worksheet Sheet, Int32 RowIndex, Int32 ColumnIndex)
        {
            // Reads the displayed text, not the raw value, so parsing depends on how the cell is
            // formatted.
            Object iValue = Sheet.Cells[RowIndex, ColumnIndex].Text;

            // 如果没有值
            if (Object.ReferenceEquals(iValue, null))
                return DateTime.MinValue;

            // 转换成日期
            DateTime d;
            if (ConvertTool.TryToDateTime(iValue, out d))
                return d;
            else
                return DateTime.MinValue;
        }

        // 加载图片
        public Image ReadPicture(Worksheet Sheet, Int32 RowIndex, Int32 ColumnIndex)
        {
            // Excel collections are 1-based, hence k runs from 1 to Count.
            Pictures pictures = (Microsoft.Office.Interop.Excel.Pictures)Sheet.Pictures(Missing.Value);
            for (Int32 k=1; k<=pictures.Count; k++)
            {
                Picture picture = (Picture)pictures.Item(k);
                // Only a picture whose top-left corner lies in exactly this cell matches; one
                // anchored elsewhere that merely covers the cell is skipped.
                if (!Object.ReferenceEquals(picture, null) &&
                    picture.TopLeftCell.Row==RowIndex &&
                    picture.TopLeftCell.Column==ColumnIndex
                )
                {
                    // If the copy leaves no image on the clipboard, the loop goes on to the next
                    // picture.
                    picture.CopyPicture(XlPictureAppearance.xlPrinter, XlCopyPictureFormat.xlBitmap);
                    if (Clipboard.ContainsImage())
                        return Clipboard.GetImage();
                }
            }
            return null;
        }

        public Image ReadShape(Worksheet Sheet, Int32 RowIndex, Int32 ColumnIndex)
        {
            // Shapes covers all drawing objects on the sheet, not only pictures, with the same
            // top-left cell rule as ReadPicture.
            Shapes shapes = Sheet.Shapes;
            for (Int32 i=1; i<=shapes.Count; i++)
            {
                Shape shape = shapes.Item(i);                
                if (!Object.ReferenceEquals(shape, null) &&
                    shape.TopLeftCell.Row==RowIndex &&
                    shape.TopLeftCell.Column==ColumnIndex)
                {
                    shape.CopyPicture(Missing.Value, XlCopyPictureFormat.xlBitmap);
                    if (Clipboard.ContainsImage())
                        return Clipboard.GetImage();
                }
            }
            return null;
        }

        public void Import(Object sender, ImportFromExcelEventHandler Event, string FileName)
        {
            Guid iCLSID = new Guid("00024500-0000-0000-C000-000000000046");
            // The type is resolved from the CLSID and Activator starts a new COM server instance
            // rather than attaching to a running one.
            Type iType = Type.GetTypeFromCLSID(iCLSID);
            Microsoft.Office.Interop.Excel.Application app =
                (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(iType);
            if (Object.ReferenceEquals(app, null)) {
                MessageBox.Show("无法创建Excel对象，您的计算机系统可能未安装Excel", "错误信息",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            Workbooks workbooks = app.Workbooks;
            // Open runs inside the try, so if it throws, for example on a missing file, the
            // Excel instance started above is still shut down.
            Workbook workbook = null;
            try {
                // Every optional Open argument is passed as Missing.Value so Excel applies its
                // defaults.
                workbook = workbooks.Open(
                    FileName,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value);
                if (Object.ReferenceEquals(app, null)) {
                    MessageBox.Show("无法创建Excel对象，您的计算机系统可能未安装Excel", "错误信息",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                object iMissing = Missing.Value;
                // The handler is the only consumer of the open workbook; when it returns, the
                // workbook is closed with default arguments.
                Event(sender, new ExcelEventArgs(workbook));
                workbook.Close(iMissing, iMissing, iMissing); 				
            } finally {
                if (!Object.ReferenceEquals(app, null)) {
                    // Quit runs whenever app exists, whether the handler succeeded or threw.
                    app.Quit();

                    Int32 hwnd;
                    // Hwnd is read after Quit and its process is killed, so the Excel process ends
                    // even if COM references are still held. The out value is a process id, even
                    // though the variable is named hwnd. If the process has already exited after
                    // Quit, there is nothing left to end and the references below are still cleared.
                    try {
                        Win32.GetWindowThreadProcessId(new IntPtr(app.Hwnd), out hwnd);
                        Process.GetProcessById(hwnd).Kill();
                    } catch (Exception) {
                    }

                    // Dropping the references and forcing a collection lets the runtime release
                    // the COM wrappers for Excel.
                    workbook = null;
                    workbooks = null;
                    app = null;
                    GC.Collect();
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// No resources are held between calls, so disposing has nothing to release.
        /// </summary>
        public void Dispose()
        {
            
        }

        #endregion
    }
}
