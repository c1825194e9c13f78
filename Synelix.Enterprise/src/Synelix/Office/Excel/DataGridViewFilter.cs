/*
 * Exports the visible text-box columns of a DataGridView to an Excel file through Excel COM
 * automation, writing headers in row 1 and grid rows from row 2. Export starts Excel and walks the
 * grid row by row, raising start, per-row and finished events and exposing RowIndex and RowCount
 * for progress. It then saves, closes the workbook and quits Excel. The Stop flag can end the loop
 * early, and ExportGridColumn pumps the message loop so a UI handler can set it mid-export.
 * CloseExcelApplication, run from Export's finally block and from Dispose, ends the Excel process
 * and drops every COM reference.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Collections;
using Synelix.Enterprise;
namespace Synelix.Office.Excel
{
    public partial class DataGridViewFilter : IDisposable
    {
        /// <summary>
        /// COM objects of the Excel session; CloseExcelApplication clears them all together.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application FExcelApplication;
        private Workbooks FWorkBooks;
        private Workbook FWorkBook;
        private Worksheet FWorkSheet;
        /// <summary>
        /// Cancellation flag checked before each row and each cell in Export.
        /// </summary>
        private bool FStop;
        /// <summary>
        /// Progress values: RowCount is set to the grid's row count at the start, and RowIndex
        /// counts rows finished.
        /// </summary>
        private int FRowCount;
        private int FRowIndex;

        public Microsoft.Office.Interop.Excel.Application ExcelApplication
        {
            get
            {
                return FExcelApplication;
            }
        }

        public Workbooks WorkBooks
        {
            get
            {
                return FWorkBooks;
            }
        }

        public Workbook WorkBook
        {
            get
            {
                return FWorkBook;
            }
        }

        public Worksheet WorkSheet
        {
            get
            {
                return FWorkSheet;
            }
        }

        private void CloseExcelApplication()
        {
            if (!object.ReferenceEquals(FExcelApplication, null))
            {
                int ProcessId;
                try
                {
                    // Finds the process that owns Excel's main window from its handle, so Excel is
                    // ended even if Quit left it running; any exception from the lookup or from
                    // Kill is swallowed.
                    Win32.GetWindowThreadProcessId(new IntPtr(FExcelApplication.Hwnd), out ProcessId);
                    Process Proc = Process.GetProcessById(ProcessId);
                    // If the process has already exited after Quit, there is nothing left to end
                    // and the references below are still cleared.
                    Proc.Kill();
                }
                catch (Exception)
                {
                }
                // Clearing the fields and forcing a collection lets the runtime release the COM
                // wrappers. FExcelApplication is then null, so a second call does nothing.
                FWorkSheet = null;
                FWorkBook = null;
                FWorkBooks = null;
                FExcelApplication = null;
                GC.Collect();
            }
        }

        #region "Export"

        private void AssignFont(Microsoft.Office.Interop.Excel.Font MFont, System.Drawing.Font GFont)
        {
            MFont.Name = GFont.Name;
            MFont.Size = GFont.Size;
            MFont.Bold = GFont.Bold;
            MFont.Italic = GFont.Italic;
            MFont.Strikethrough = GFont.Strikeout;
            MFont.Underline = GFont.Underline;
        }

        /// <summary>
        /// Only None and Single are mapped; any other header border style leaves the cell's borders
        /// as Excel has them.
        /// </summary>
        private void AssignBorders(Borders MBorders, DataGridViewHeaderBorderStyle GBorders)
        {
            switch (GBorders)
            {
                case DataGridViewHeaderBorderStyle.None:
                    {
                        MBorders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlLineStyleNone;
                        MBorders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlLineStyleNone;
                        MBorders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlLineStyleNone;
                        MBorders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlLineStyleNone;
                        break;
                    }
                case DataGridViewHeaderBorderStyle.Single:
                    {
                        MBorders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
                        MBorders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
                        MBorders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
                        MBorders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
                        break;
                    }
            }
        }

        private void ExportGridColumn(Worksheet AWorksheet, int ColIndex, DataGridViewColumn Column)
        {
            // Processing pending window messages lets a Stop set from the UI during the export be
            // seen by the check that follows.
            System.Windows.Forms.Application.DoEvents();
            if (!Stop)
            {
                // Header text goes in sheet row 1 at the column's position among the exported
                // columns, styled with the grid's header font and border style.
                AWorksheet.Cells[1, ColIndex] = Column.HeaderText;
                Range Cell = AWorksheet.Cells[1, ColIndex] as Range;
                AssignFont(Cell.Font, Column.DataGridView.ColumnHeadersDefaultCellStyle.Font);
                AssignBorders(Cell.Borders, Column.DataGridView.ColumnHeadersBorderStyle);
            }
        }

        #endregion

        public bool Stop
        {
            get
            {
                return FStop;
            }
            set
            {
                FStop = value;
            }
        }

        public int RowCount
        {
            get
            {
                return FRowCount;
            }
            set
            {
                FRowCount = value;
            }
        }

        public int RowIndex
        {
            get
            {
                return FRowIndex;
            }
            set
            {
                FRowIndex = value;
            }
        }

        public event EventHandler OnExportGridRow;
        public event EventHandler OnStartExportGrid;
        public event EventHandler OnFinihsedExportGrid;

        public void Export(DataGridView Grid, string xlsFileName, ExcelColumnOptions Options)
        {
            Export(Grid, xlsFileName);
        }

        public void Export(DataGridView Grid, string xlsFileName)
        {
            // StartExcelApplication is called before anything below reads WorkSheet or FWorkBook.
            StartExcelApplication();
            RowCount = Grid.Rows.Count;
            RowIndex = 0;
            if (OnStartExportGrid != null)
            {
                OnStartExportGrid(this, new EventArgs());
            }

            try
            {
                ArrayList TextColumns = new ArrayList();
                // Columns are taken in collection order, not display order, and numbered
                // consecutively in Excel, so skipped columns leave no gaps. Example: visible text
                // A, checkbox B, hidden text C, visible text D puts A in column 1 and D in column
                // 2.
                for (int c = 0; c < Grid.Columns.Count; c++)
                {
                    if (Grid.Columns[c] is DataGridViewTextBoxColumn && Grid.Columns[c].Visible)
                    {
                        TextColumns.Add(Grid.Columns[c]);
                    }
                }

                // 設置行高
                Range Row = WorkSheet.Rows[1, Missing.Value] as Range;
                // Header row height is the grid's header height times 0.75; for example, 32 gives
                // 24.
                Row.RowHeight = (Grid.ColumnHeadersHeight * 0.75f);
                while (RowIndex < Grid.Rows.Count)
                {
                    if (Stop)
                    {
                        break;
                    }
                    for (int idx = 0; idx < TextColumns.Count; idx++)
                    {
                        // Stopping here leaves the current row partly written. RowIndex still
                        // advances and the row event fires before the outer check ends the loop.
                        if (Stop)
                        {
                            break;
                        }
                        // Headers are written during the first row's pass, so an empty grid
                        // produces no header row.
                        if (RowIndex == 0)
                        {
                            // Export Column Headers
                            ExportGridColumn(WorkSheet, idx + 1, TextColumns[idx] as DataGridViewColumn);
                        }
                        object CellValue = Grid.Rows[RowIndex].Cells[(TextColumns[idx] as DataGridViewColumn).Index].Value;
                        if (CellValue != null)
                        {
                            double Number;
                            // A value that TryToDouble reads as above 10,000,000,000 gets the text
                            // format "@" before it is written, so Excel keeps it as text.
                            // 12345678901 is stored as text, and 9999999999 is not.
                            if (ConvertTool.TryToDouble(CellValue, out Number) && Number > 10000000000)
                            {
                                WorkSheet.Cells[RowIndex + 2, idx + 1].NumberFormat = "@";
                            }
                            // Grid row r lands in sheet row r + 2, below the header, and null
                            // cells are left empty.
                            WorkSheet.Cells[RowIndex + 2, idx + 1] = CellValue.ToString().Trim();
                        }
                    }
                    RowIndex++;
                    if (OnExportGridRow != null)
                    {
                        OnExportGridRow(this, new EventArgs());
                    }
                }
                // Reached after Stop as well, so a stopped export still saves the rows written so
                // far.
                FWorkSheet.SaveAs(xlsFileName);
                FWorkBook.Close();
                FExcelApplication.Quit();
            }
            finally
            {
                // Runs after success and after exceptions alike, so the Excel process is ended and
                // the finished event fires even when saving fails.
                CloseExcelApplication();
                if (OnFinihsedExportGrid != null)
                {
                    OnFinihsedExportGrid(this, new EventArgs());
                }
            }
        }

        public void Dispose()
        {
            CloseExcelApplication();
        }
    }
}
