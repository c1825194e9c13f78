/*
 * Exports report pages to an Excel workbook through COM automation, one worksheet per page.
 * StartApplication creates the Excel instance and a workbook, and StartExport trims that workbook
 * back to a single sheet. ExportPage then picks the first sheet or appends a new one, copies the
 * page's paper, orientation, margins, row heights and column widths, and leaves the sheet in
 * FSheet. ExportCell writes each cell's merge, fill, borders, picture and text into FSheet, and
 * FinishedExportPage counts the page so the next ExportPage appends a sheet. SaveToFile writes the
 * workbook, CloseApplication quits Excel and ends its process, and Dispose only drops the
 * references.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Synelix.Enterprise;
using Synelix.Enterprise.Office;
using Synelix.Report;
using XlHAlign = Microsoft.Office.Core.XlHAlign;
using XlVAlign = Microsoft.Office.Core.XlVAlign;

namespace Synelix.Report.Filter.Excel
{
    /// <summary>
    /// 报表Excel格式输出过滤器功能类；主要是实现将报表指定页面的矩形打印范围内内容输出到Excel文档中。
    /// 特别说明：特别要注意只有本类注册（过滤器管理器类ReportFilterManager(通过ReportGlobal.ReportFilterManager获得)）后在报表引擎使用ExportToFile方法导出时才有效且后缀要和默认后缀一致。
    /// </summary>
    public class ExcelFilter : ReportFilter
    {
        /// <summary>
        /// Excel应用程序实例
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application FExcelApplication;

        /// <summary>
        /// Excel文档集合实例
        /// </summary>
        private Workbooks FWorkBooks;

        /// <summary>
        /// Excel文档实例
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook FWorkBook;

        /// <summary>
        /// Excel表格实例
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet FSheet;

        /// <summary>
        /// 已导出的页面个数（只在页面导出过程中有效）
        /// </summary>
        private int FExportPageCount;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ExcelFilter()
            : base()
        {
            // Name shown for this output format; together with DefaultExt it describes the filter
            // to the base class.
            base.DoumentName = "Excel文档";
            // Extension without a dot; per the class summary, an export only goes through this
            // filter when the target file's extension matches this value.
            base.DefaultExt = "xls";
        }

        /// <summary>
        /// 启动Excel应用程序
        /// </summary>
        protected override void StartApplication()
        {
            base.StartApplication();
            // Creates the COM object registered under this class id and casts it to the Excel
            // Application interface; every later Excel call in this class depends on this
            // instance.
            FExcelApplication = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            // When no object is obtained, the user is told and the method returns early, so
            // FWorkBooks, FWorkBook and the page counter are left as they were.
            if (FExcelApplication == null)
            {
                MessageBox.Show("无法创建Excel对象，您的计算机系统可能未安装Excel或Excel版本过低", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FWorkBooks = FExcelApplication.Workbooks;
            // A workbook created from the single-worksheet template, so the export starts with
            // exactly one sheet, which the first ExportPage reuses.
            FWorkBook = FWorkBooks.Add(XlWBATemplate.xlWBATWorksheet);
            // Reset here so that the first ExportPage after start reuses sheet 1 instead of
            // appending a sheet.
            FExportPageCount = 0;
        }

        /// <summary>
        /// 关闭Excel应用程序
        /// </summary>
        protected override void CloseApplication()
        {
            // Receives the process id that owns Excel's main window; filled by
            // GetWindowThreadProcessId in the try block below.
            int TmepID;

            // Nothing to close when StartApplication never obtained an Excel object.
            if (FExcelApplication != null)
            {
                if (FWorkBook != null)
                {
                    // Closes the workbook with every optional argument omitted, so Excel applies
                    // its own defaults for saving and routing.
                    FWorkBook.Close(Type.Missing, Type.Missing, Type.Missing);
                }

                if (FWorkBooks != null)
                {
                    FWorkBooks.Close();
                }
                FExcelApplication.Quit();
                // After Quit, the process that owns the Excel main window is looked up by its
                // window handle and killed. This stops the instance lingering in the background
                // while COM references are still held. The handle must be read before the
                // application reference is cleared. If the process has already exited after Quit,
                // there is nothing left to end and the fields below are still cleared.
                try
                {
                    Win32.GetWindowThreadProcessId(new IntPtr(FExcelApplication.Hwnd), out TmepID);
                    System.Diagnostics.Process.GetProcessById(TmepID).Kill();
                }
                catch (Exception)
                {
                }
                FWorkBook = null;
                FWorkBooks = null;
                FExcelApplication = null;

                // Forces a collection so the COM wrappers dropped just above can be finalized and
                // release their references to Excel.
                GC.Collect();
            }
        }

        /// <summary>
        /// 准备开始导出
        /// </summary>
        protected override void StartExport()
        {
            // Requires StartApplication to have run first, since FWorkBook is read straight away.
            base.StartExport();

            // Deletes sheets from the last one backwards until only sheet 1 is left. Example: with
            // 3 sheets, sheet 3 and then sheet 2 are deleted, and ExportPage then reuses sheet 1
            // for the first page.
            while (FWorkBook.Worksheets.Count > 1)
            {
                dynamic TempSheet = FWorkBook.Worksheets[FWorkBook.Worksheets.Count] as Microsoft.Office.Interop.Excel.Worksheet;
                TempSheet.Delete();
            }
        }

        /// <summary>
        /// 导出页面到表格
        /// </summary>
        /// <param name="PageIndex">当前要导出的页码</param>
        protected override void ExportPage(int PageIndex)
        {
            dynamic TempWorkingWorkbook;

            // FExportPageCount is 0 until FinishedExportPage has run once, so only the first page
            // of an export writes into the existing sheet 1.
            if (FExportPageCount > 0)
            {
                TempWorkingWorkbook = FWorkBook.Worksheets[FWorkBook.Worksheets.Count];
                // Adds the new sheet after the current last sheet, with Before left missing, so
                // the sheets keep the order in which the pages are exported.
                FSheet = FWorkBook.Worksheets.Add(OfficeGlobal.MissingValue, TempWorkingWorkbook, Type.Missing, Type.Missing) as Microsoft.Office.Interop.Excel.Worksheet;
            }
            else
            {
                // Excel sheet indexes start at 1.
                FSheet = FWorkBook.Worksheets[1] as Microsoft.Office.Interop.Excel.Worksheet;
            }
            // Sheet names use the 1-based page number, so page index 0 gives a sheet named 第1页.
            FSheet.Name = String.Format("第{0}页", PageIndex + 1);

            // Paper size is mapped through OfficeGlobal. Any exception from the mapping or from
            // the printer is caught, so export goes on with the sheet's current paper size.
            try
            {
                FSheet.PageSetup.PaperSize = OfficeGlobal.PaperSize2XlPaperSize(this.Report.Pages[PageIndex].Paper.Kind);
            }
            catch
            {
                string TempMessage = string.Format("默认打印机不支持当前纸张类型[{0}，改用默认纸张！",
                    this.Report.Pages[PageIndex].Paper.PaperName, ReportGlobal.ReportEnvironment.DefaultPaper);
                MessageBox.Show("", TempMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Portrait is set first so that a sheet is never left with an orientation other than
            // the one the page asks for.
            FSheet.PageSetup.Orientation = XlPageOrientation.xlPortrait;
            if (this.Report.Pages[PageIndex].Paper.Landscape)
            {
                FSheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
            }
            // Every report length is multiplied by 0.75 before Excel gets it; for example a margin
            // of 40 becomes 30.
            FSheet.PageSetup.LeftMargin = this.Report.Pages[PageIndex].LeftMargin * 0.75f;
            FSheet.PageSetup.TopMargin = this.Report.Pages[PageIndex].TopMargin * 0.75f;
            FSheet.PageSetup.RightMargin = this.Report.Pages[PageIndex].RightMargin * 0.75f;
            FSheet.PageSetup.BottomMargin = this.Report.Pages[PageIndex].BottomMargin * 0.75f;
            FSheet.PageSetup.HeaderMargin = 0;
            FSheet.PageSetup.FooterMargin = 0;

            // 设置单元格尺寸
            for (int RowIndex = 0; RowIndex < this.Report.Pages[PageIndex].Rows.Count; RowIndex++)
            {
                // Row heights use the same 0.75 scale and are then clamped to 0 through 409.
                // Example: a height of 600 becomes 450 and is cut to 409.
                float TempRowHeight = this.Report.Pages[PageIndex].Rows[RowIndex].Height * 0.75f;
                if (TempRowHeight < 0)
                {
                    TempRowHeight = 0;
                }
                if (TempRowHeight > 409)//Excel中行高最大为409磅
                {
                    TempRowHeight = 409;
                }
                dynamic TempRange;
                // Report rows and columns are 0-based and Excel's are 1-based, hence the + 1.
                TempRange = FSheet.Rows[RowIndex + 1, Type.Missing] as Microsoft.Office.Interop.Excel.Range;
                TempRange.RowHeight = TempRowHeight;
            }
            for (int ColumnIndex = 0; ColumnIndex < this.Report.Pages[PageIndex].Columns.Count; ColumnIndex++)
            {
                dynamic TempRange;
                TempRange = FSheet.Columns[ColumnIndex + 1, Type.Missing] as Microsoft.Office.Interop.Excel.Range;
                //excel列宽的单位为一个字符宽度
                float TempExcelColumeCharWidth = (float)TempRange.Width;
                // Excel reads a column's Width in points but sets ColumnWidth in characters, so
                // the ratio ColumnWidth / Width of the column as it is now gives characters per
                // point.
                float TempExcelColumnCharCount = (float)TempRange.ColumnWidth;//列宽
                float TempCalibrationFactor = this.Report.Pages[PageIndex].Columns[ColumnIndex].Width;
                // Target points times characters per point, plus 0.75. Example: report width 100
                // gives 75 points; with a current Width of 48 and a ColumnWidth of 8, the result
                // is 75 / 48 * 8 + 0.75 = 13.25 characters.
                float TempColumnWidth = TempCalibrationFactor * 0.75f / TempExcelColumeCharWidth * TempExcelColumnCharCount + 0.75f;
                if (TempColumnWidth < 0)
                {
                    TempColumnWidth = 0;
                }
                if (TempColumnWidth > 255)//Excel中列宽为255字符
                {
                    TempColumnWidth = 255;
                }
                // The clamped result is in the range 0 through 255.
                TempRange.ColumnWidth = TempColumnWidth;
            }

            // Called after FSheet has been chosen and sized, because ExportCell writes only into
            // FSheet and needs the sheet for this page in place.
            base.ExportPage(PageIndex);
        }

        /// <summary>
        /// 导出单元格到表格
        /// </summary>
        /// <param name="Cell">要导出的单元格实例</param>
        protected override void ExportCell(ReportCell Cell)
        {
            // Free-band cells are not written into the grid. For a merged area only the master
            // cell is handled, and it covers the whole area below, so the other cells of that area
            // return here.
            if (Cell.PageBand is PageFreeBand || ((Cell.Merged) && (!Cell.IsMastrCell)))
            {
                return;
            }

            dynamic TempRange;
            dynamic TempRange2;

            // 1-based Excel cell for the report's 0-based row and column.
            TempRange = FSheet.Cells[(Cell.RowIndex + 1), (Cell.ColumnIndex + 1)];
            if (Cell.Merged)
            {
                TempRange2 = FSheet.Cells[(Cell.MergeBottomRightCell.RowIndex + 1),
                    (Cell.MergeBottomRightCell.ColumnIndex + 1)];
                // Widens the target to the rectangle from the master cell to the merge's
                // bottom-right cell and merges it, so every later border, fill, value and shape
                // position applies to the whole area.
                TempRange = FSheet.Range[TempRange, TempRange2];
                TempRange.Merge();
            }

            // A transparent background leaves Excel's default fill unchanged.
            if (Cell.BackColor != ReportColor.Transparent)
            {
                TempRange.Interior.Color = Cell.BackColor.Color;
            }

            // Left and top edges are drawn for every exported cell when their pen is visible: not
            // transparent, not a custom dash style, and wider than 0.
            if ((Cell.Frame.Left.Color != ReportColor.Transparent) && (Cell.Frame.Left.Style != System.Drawing.Drawing2D.DashStyle.Custom)
                 && (Cell.Frame.Left.Width > 0))
            {
                TempRange.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = OfficeGlobal.DashStyle2XlLineStyle(Cell.Frame.Left.Style);
                TempRange.Borders[XlBordersIndex.xlEdgeLeft].Weight = OfficeGlobal.LineWidth2XlBorderWeight(Cell.Frame.Left.Width);
                TempRange.Borders[XlBordersIndex.xlEdgeLeft].Color = ColorTranslator.ToWin32(Cell.Frame.Left.Color.Color);
            }

            if ((Cell.Frame.Top.Color != ReportColor.Transparent) && (Cell.Frame.Top.Style != System.Drawing.Drawing2D.DashStyle.Custom)
                && (Cell.Frame.Top.Width > 0))
            {
                TempRange.Borders[XlBordersIndex.xlEdgeTop].LineStyle = OfficeGlobal.DashStyle2XlLineStyle(Cell.Frame.Top.Style);
                TempRange.Borders[XlBordersIndex.xlEdgeTop].Weight = OfficeGlobal.LineWidth2XlBorderWeight(Cell.Frame.Top.Width);
                TempRange.Borders[XlBordersIndex.xlEdgeTop].Color = ColorTranslator.ToWin32(Cell.Frame.Top.Color.Color);
            }

            // A right edge is drawn only when the cell, or its merge area, ends in the page's last
            // column; any other right edge lies on the next cell's left edge, which that cell
            // draws.
            if (((Cell.MergeBottomRightCell.ColumnIndex == Cell.Page.ColumnCount - 1)) && (Cell.Frame.Right.Color != ReportColor.Transparent)
                && (Cell.Frame.Right.Style != System.Drawing.Drawing2D.DashStyle.Custom) && (Cell.Frame.Right.Width > 0))
            {
                TempRange.Borders[XlBordersIndex.xlEdgeRight].LineStyle = OfficeGlobal.DashStyle2XlLineStyle(Cell.Frame.Right.Style);
                TempRange.Borders[XlBordersIndex.xlEdgeRight].Weight = OfficeGlobal.LineWidth2XlBorderWeight(Cell.Frame.Right.Width);
                TempRange.Borders[XlBordersIndex.xlEdgeRight].Color = ColorTranslator.ToWin32(Cell.Frame.Right.Color.Color);
            }

            // A bottom edge is drawn only on the page's last row, or on the last row of a band
            // followed by a free band, whose cells are skipped and so draw no top edge. Any other
            // bottom edge is left to the top edge of the cell below.
            if ((Cell.MergeBottomRightCell.RowIndex == Cell.Page.RowCount - 1)
                || ((Cell.MergeBottomRightCell.RowIndex == Cell.PageBand.EndRowIndex) && (Cell.MergeBottomRightCell.NextPageBand is PageFreeBand)))
            {
                if ((Cell.Frame.Bottom.Style != System.Drawing.Drawing2D.DashStyle.Custom) && (Cell.Frame.Bottom.Color != ReportColor.Transparent)
                    && (Cell.Frame.Bottom.Width > 0))
                {
                    TempRange.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = OfficeGlobal.DashStyle2XlLineStyle(Cell.Frame.Bottom.Style);
                    TempRange.Borders[XlBordersIndex.xlEdgeBottom].Weight = OfficeGlobal.LineWidth2XlBorderWeight(Cell.Frame.Bottom.Width);
                    TempRange.Borders[XlBordersIndex.xlEdgeBottom].Color = ColorTranslator.ToWin32(Cell.Frame.Bottom.Color.Color);
                }
            }

            //输出嵌入对象
            bool TempExportedObjectImage = false;
            // A picture is exported only when the cell has an embedded object that holds an image.
            if ((!Object.ReferenceEquals(Cell.EmbedObject, null)) && (!Object.ReferenceEquals(Cell.EmbedObject.Image, null)))
            {
                ReportPaintImageTool TempReportPaintImageTool;
                System.Drawing.Rectangle TempInnerPaintRect = new System.Drawing.Rectangle();
                int TempPaintedWidth = 0, TempPaintedHeight = 0;
                string TempImageFile;
                Microsoft.Office.Interop.Excel.Shape TempShape;
                TempExportedObjectImage = true;

                TempReportPaintImageTool = ReportGlobal.ReportPaintImageTool;
                // The shared paint tool works out, from the image, the cell's design rectangle,
                // fill mode, alignment and transparency, how large the painted image is; only the
                // painted width and height are used below.
                TempReportPaintImageTool.SetPaintParams(Cell.EmbedObject.Image, Cell.DesignRect, Cell.EmbedObject.FillMode,
                    Cell.EmbedObject.Alignment, Cell.EmbedObject.Transparent);
                TempReportPaintImageTool.GetInnerPaintRect(out TempInnerPaintRect, out TempPaintedWidth, out TempPaintedHeight);
                // The temporary file name holds the page index, row and column, so each cell gets
                // its own file in the application folder; any file left with that name is deleted
                // first.
                TempImageFile = String.Format("{0}_{1}_{2}_WordFilter.png", Cell.Page.Index, Cell.RowIndex, Cell.ColumnIndex);
                TempImageFile = Path.Combine(SysIO.GetApplicationPath(), TempImageFile);
                if (File.Exists(TempImageFile))
                {
                    File.Delete(TempImageFile);
                }
                Cell.EmbedObject.Image.Save(TempImageFile);

                // The picture is embedded rather than linked (LinkToFile false, SaveWithDocument
                // true), so the temporary file can be deleted straight after the call.
                TempShape = FSheet.Shapes.AddPicture(TempImageFile, MsoTriState.msoFalse, MsoTriState.msoTrue, 0, 0, TempPaintedWidth, TempPaintedHeight);
                if (File.Exists(TempImageFile))
                {
                    File.Delete(TempImageFile);
                }
                // Free floating keeps the picture from moving or resizing when rows or columns
                // change later.
                TempShape.Placement = XlPlacement.xlFreeFloating;
                // Aspect ratio is unlocked so height and width can be set on their own.
                TempShape.LockAspectRatio = MsoTriState.msoFalse;
                // Painted size in the same 0.75 scale as the rows and columns; for example 200 by
                // 100 becomes 150 by 75.
                TempShape.Height = TempPaintedHeight * 0.75f;
                TempShape.Width = TempPaintedWidth * 0.75f;
                // Places the shape within the cell or merged area by the object's alignment.
                // Example: MiddleCenter in a range 100 wide with a 60-wide shape gives Left =
                // range Left + 20. Any value without its own case is centred.
                switch (Cell.EmbedObject.Alignment)
                {
                    case ContentAlignment.TopLeft:
                        TempShape.Left = TempRange.Left;
                        TempShape.Top = TempRange.Top;
                        break;
                    case ContentAlignment.TopCenter:
                        TempShape.Left = TempRange.Left + ((TempRange.Width - TempShape.Width) / 2);
                        TempShape.Top = TempRange.Top;
                        break;
                    case ContentAlignment.TopRight:
                        TempShape.Left = TempRange.Left + (TempRange.Width - TempShape.Width);
                        TempShape.Top = TempRange.Top;
                        break;
                    case ContentAlignment.MiddleRight:
                        TempShape.Left = TempRange.Left + (TempRange.Width - TempShape.Width);
                        TempShape.Top = TempRange.Top + ((TempRange.Height - TempShape.Height) / 2);
                        break;
                    case ContentAlignment.BottomRight:
                        TempShape.Left = TempRange.Left + (TempRange.Width - TempShape.Width);
                        TempShape.Top = TempRange.Top + (TempRange.Height - TempShape.Height);
                        break;
                    case ContentAlignment.BottomCenter:
                        TempShape.Left = TempRange.Left + (TempRange.Width - TempShape.Width) / 2;
                        TempShape.Top = TempRange.Top + (TempRange.Height - TempShape.Height);
                        break;
                    case ContentAlignment.BottomLeft:
                        TempShape.Left = TempRange.Left;
                        TempShape.Top = TempRange.Top + (TempRange.Height - TempShape.Height);
                        break;
                    case ContentAlignment.MiddleLeft:
                        TempShape.Left = TempRange.Left;
                        TempShape.Top = TempRange.Top + (TempRange.Height - TempShape.Height) / 2;
                        break;
                    case ContentAlignment.MiddleCenter:
                    default:
                        TempShape.Left = TempRange.Left + (TempRange.Width - TempShape.Width) / 2;
                        TempShape.Top = TempRange.Top + (TempRange.Height - TempShape.Height) / 2;
                        break;
                }

                if (File.Exists(TempImageFile))
                {
                    File.Delete(TempImageFile);
                }
            }

            // 导出单元格文本到Excel
            bool TempExportedText = false;
            // The printed value may be null; then the string stays empty, no text is written and
            // no text box is made.
            dynamic TempPrintValues = Cell.GetPrintValues();
            string TempPrintValuesStr = "";
            float TempTempDouble;//临时储存变量
            if (!Object.ReferenceEquals(TempPrintValues, null))
            {
                TempPrintValuesStr = TempPrintValues.ToString();
            }
            // With a picture in the cell the text is left for the text box below, since the
            // picture would hide text written into the cell.
            if ((!TempExportedObjectImage) && (TempPrintValuesStr != null) && (TempPrintValuesStr.Length > 0))
            {
                TempExportedText = true;

                // Date and time cells are left out of the numeric check and are written with
                // Excel's default format.
                if ((Cell.DataType != ReportDataType.DataType.Time) && (Cell.DataType != ReportDataType.DataType.Date))
                {
                    if (ConvertTool.TryToFloat(TempPrintValuesStr, out TempTempDouble))
                    {
                        // Numbers above 10000000000 get the text format "@" before the value is
                        // written, so Excel keeps the digit string as entered instead of turning
                        // it into a number; the format has to come first to have this effect.
                        if (TempTempDouble > 10000000000f)
                        {
                            TempRange.NumberFormat = "@";
                        }
                    }
                }
            }
            // The value is assigned even when there is no text for the cell, so the cell ends up
            // blank rather than keeping earlier content.
            TempRange.Value = TempExportedText ? TempPrintValuesStr : "";
            // Font settings are applied even when the cell gets no text.
            TempRange.Font.Size = Cell.Font.Size;
            TempRange.Font.Name = Cell.Font.Name;
            TempRange.Font.FontStyle = Cell.Font.Style;
            TempRange.Font.Color = Cell.ForceColor.Color;

            // Maps the cell's text alignment onto Excel's horizontal and vertical alignment; any
            // value without its own case is centred both ways.
            switch (Cell.TextAlign)
            {
                case ContentAlignment.TopLeft:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignTop;
                    break;
                case ContentAlignment.TopCenter:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignTop;
                    break;
                case ContentAlignment.TopRight:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignTop;
                    break;
                case ContentAlignment.MiddleRight:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    break;
                case ContentAlignment.BottomRight:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignBottom;
                    break;
                case ContentAlignment.BottomCenter:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignBottom;
                    break;
                case ContentAlignment.BottomLeft:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignBottom;
                    break;
                case ContentAlignment.MiddleLeft:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    break;
                case ContentAlignment.MiddleCenter:
                default:
                    TempRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    TempRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    break;
            }

            // Only cells whose picture blocked the cell text get a text box here.
            if ((TempExportedObjectImage) && (!TempExportedText))
            {
                if ((TempPrintValuesStr != null) && (TempPrintValuesStr.Length > 0))
                {
                    dynamic TempTextBox;
                    // The text box is inset by 1 point on each side of the cell or merged area, so
                    // it sits inside the borders.
                    TempTextBox = FSheet.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, TempRange.Left + 1, TempRange.Top + 1,
                        TempRange.Width - 2, TempRange.Height - 2);
                    TempTextBox.LockAspectRatio = MsoTriState.msoTrue;
                    TempTextBox.TextFrame.Characters().Text = TempPrintValuesStr;
                    // Zero inner margins and no line or fill, so only the text shows on top of the
                    // picture.
                    TempTextBox.TextFrame2.MarginTop = 0;
                    TempTextBox.TextFrame2.MarginLeft = 0;
                    TempTextBox.TextFrame2.MarginRight = 0;
                    TempTextBox.TextFrame2.MarginBottom = 0;
                    TempTextBox.Line.Visible = MsoTriState.msoFalse;
                    TempTextBox.Fill.Visible = MsoTriState.msoFalse;

                    // The same alignment mapping as the cell text, expressed as paragraph
                    // alignment plus vertical anchor; the horizontal anchor is always none.
                    switch (Cell.TextAlign)
                    {
                        case ContentAlignment.TopLeft:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignLeft;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorTop;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                        case ContentAlignment.TopCenter:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignCenter;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorTop;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                        case ContentAlignment.TopRight:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignRight;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorTop;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                        case ContentAlignment.MiddleRight:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignRight;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorMiddle;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                        case ContentAlignment.BottomRight:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignRight;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorBottom;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                        case ContentAlignment.BottomCenter:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignCenter;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorBottom;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                        case ContentAlignment.BottomLeft:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignLeft;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorBottom;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                        case ContentAlignment.MiddleLeft:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignLeft;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorMiddle;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                        case ContentAlignment.MiddleCenter:
                        default:
                            TempTextBox.TextFrame2.TextRange.ParagraphFormat.Alignment = MsoParagraphAlignment.msoAlignCenter;
                            TempTextBox.TextFrame2.VerticalAnchor = MsoVerticalAnchor.msoAnchorMiddle;
                            TempTextBox.TextFrame2.HorizontalAnchor = MsoHorizontalAnchor.msoAnchorNone;
                            break;
                    }

                    // Font style flags are only switched on; a flag that is off keeps the text box
                    // default.
                    TempTextBox.TextFrame2.TextRange.Font.Size = Cell.Font.Size;
                    TempTextBox.TextFrame2.TextRange.Font.Name = Cell.Font.Name;
                    if (Cell.Font.Bold)
                    {
                        TempTextBox.TextFrame2.TextRange.Font.Bold = MsoTriState.msoTrue;
                    }
                    if (Cell.Font.Italic)
                    {
                        TempTextBox.TextFrame2.TextRange.Font.Italic = MsoTriState.msoTrue;
                    }
                    if (Cell.Font.Underline)
                    {
                        TempTextBox.TextFrame2.TextRange.Font.UnderlineStyle = MsoTextUnderlineType.msoUnderlineDashLine;
                    }
                    if (Cell.Font.Strikeout)
                    {
                        TempTextBox.TextFrame2.TextRange.Font.Strike = MsoTextStrike.msoSingleStrike;
                    }
                    // The text colour is converted with ColorTranslator.ToWin32, which gives the
                    // integer form the RGB property takes.
                    TempTextBox.TextFrame2.TextRange.Font.Fill.ForeColor.RGB = ColorTranslator.ToWin32(Cell.ForceColor.Color);
                }
            }
        }

        /// <summary>
        /// 将表格集合保存到文件。
        /// </summary>
        /// <param name="FileName">Excel报表文件名</param>
        protected override void SaveToFile(string FileName)
        {
            // Saves with every optional argument left to Excel except the access mode, which is
            // left unchanged.
            FWorkBook.SaveAs(FileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        /// <summary>
        /// 当页面输出完成后
        /// </summary>
        /// <param name="PageIndex">页面索引</param>
        protected override void FinishedExportPage(int PageIndex)
        {
            base.FinishedExportPage(PageIndex);
            // Counting pages here makes every ExportPage after the first append a new sheet
            // instead of reusing sheet 1.
            FExportPageCount++;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            // Only the references are dropped; Excel itself is quit and its process ended in
            // CloseApplication, not here.
            FExcelApplication = null;
            FWorkBooks = null;
            FWorkBook = null;
            FSheet = null;
            base.Dispose();
        }
    }
}
