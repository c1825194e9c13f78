/*
 * Writes a DataTable to an Excel worksheet through Office automation, as an export filter built on
 * DataTableFilter. The base export run calls DoStartExport, which calls StartExcelApplication. It
 * then calls DoExportRow for each row that no OnExportRow handler takes over. Last it calls
 * DoFinishedExport, which goes through CloseExcelApplication to save and shut Excel down. Row
 * index 0 first writes the caption row, so captions fill worksheet row 1 and DataTable row n fills
 * row n + 2. The Excel objects stay in fields across those calls, and ExportColumns sets which
 * columns are written and in what order; closing Excel empties that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

namespace Synelix.Enterprise.Filter
{
    public partial class DataTableExcelFilter : DataTableFilter
    {
        private Microsoft.Office.Interop.Excel.Application FExcelApplication;
        private Workbooks FWorkBooks;
        private Workbook FWorkBook;
        private Worksheet FWorkSheet;

        /// <summary>
        /// Columns to write, matched to DataTable columns by ColumnName. CloseExcelApplication
        /// clears it, so it has to be filled again before the next export.
        /// </summary>
        private List<ExportColumnItem> FExportColumns;

        public DataTableExcelFilter()
        {
            this.FExportColumns = new List<ExportColumnItem>();
        }

        private void CloseExcelApplication()
        {
            object missing = Missing.Value;

            if (this.FExcelApplication != null)
            {
                // Saves only when a worksheet exists and FileName is not blank. Every optional
                // SaveAs argument is Missing, so Excel applies its own defaults.
                if (this.FWorkSheet != null && this.FileName != null && this.FileName.Trim().Length > 0)
                {
                    this.FWorkSheet.SaveAs(this.FileName, missing, missing, missing, missing, missing, missing, missing, missing, Missing.Value);
                }

                this.FWorkBook.Close(missing, missing, missing);
                this.FExcelApplication.Quit();
                int theProcessId;
                // If the process has already exited after Quit, there is nothing left to end and
                // the references below are still cleared.
                try
                {
                    // Finds the process that owns the Excel main window handle and kills it, so no
                    // Excel process is left running after Quit.
                    Win32.GetWindowThreadProcessId(new IntPtr(this.FExcelApplication.Hwnd), out theProcessId);
                    Process.GetProcessById(theProcessId).Kill();
                }
                catch (Exception)
                {
                }

                this.FExportColumns.Clear();

                this.FWorkSheet = null;
                this.FWorkBook = null;
                this.FWorkBooks = null;
                this.FExcelApplication = null;

                // With every Excel field nulled, a forced collection lets the dropped Excel
                // wrapper objects be released now rather than later.
                GC.Collect();
            }
        }

        private void DoExportColumns(DataRow row)
        {
            if (Break)
            {
                return;
            }

            Range range = this.FWorkSheet.Rows[1, Missing.Value] as Range;
            range.RowHeight = 12;

            int MaxIndex = 0;
            for (int i = 0; i < this.FExportColumns.Count; i++)
            {
                // Pumps pending UI messages between captions, so a Break set by UI code while the
                // header row is written is seen at the next check.
                System.Windows.Forms.Application.DoEvents();
                if (Break)
                {
                    return;
                }
                MaxIndex += 1;
                this.FWorkSheet.Cells[1, MaxIndex] = this.FExportColumns[i].Caption;
            }
        }

        protected override string GetFileFilter()
        {
            return "Excel文档(*.xls;*.xlsx)|*.xls;*.xlsx";
        }

        protected override string GetDefaultExt()
        {
            return "xls";
        }

        protected override void DoExportRow(DataRow row, int Index)
        {
            if (Break)
            {
                return;
            }
            if (Index == 0)
            {
                //输出列标题
                this.DoExportColumns(row);
            }

            int iCol = 0;
            //输出每一行数据
            for (int i = 0; i < this.FExportColumns.Count; i++)
            {
                iCol += 1;
                object obj = row[this.FExportColumns[i].ColumnName];
                // Null, DBNull and blank values are skipped and leave their cell empty, because
                // DBNull turns into an empty string here.
                if (obj != null && obj.ToString().Trim().Length > 0)
                {
                    if (ConvertTool.TryToDouble(obj,out double Number))
                    {
                        // Numbers above 10,000,000,000 get the text format "@" before the value is
                        // written, so Excel keeps every digit as typed. For example, "12345678901"
                        // stays text.
                        if (Number >10000000000)
                        {
                            FWorkSheet.Cells[Index + 2, iCol].NumberFormat = "@";
                        }
                    }
                    // Writes the trimmed text rather than the typed value. Data index 0 lands in
                    // worksheet row 2, under the captions.
                    this.FWorkSheet.Cells[Index + 2, iCol] = obj.ToString().Trim();
                }
            }
        }

        protected override DataTableExportForm GetDataTableExportForm()
        {
            return new DataTableExportExcelForm();
        }

        protected override int GetExportCount()
        {
            return this.DataTable.Rows.Count;
        }

        protected override void DoStartExport()
        {
            this.StartExcelApplication();
        }

        protected override void DoFinishedExport()
        {
            this.CloseExcelApplication();
        }

        /// <summary>
        /// Case-insensitive search of ExportColumns by ColumnName. Returns the index of the first
        /// match, or -1 when no column matches.
        /// </summary>
        public int FindExportColumnByName(string colName)
        {
            for (int i = 0; i < this.ExportColumns.Count; i++)
            {
                if (this.ExportColumns[i].ColumnName.ToUpper() == colName.ToUpper())
                    return i;
            }

            return -1;
        }

        public Microsoft.Office.Interop.Excel.Application ExcelApplication
        {
            get { return this.FExcelApplication; }
        }

        public Workbooks WorkBooks
        {
            get { return this.FWorkBooks; }
        }

        public Workbook WorkBook
        {
            get { return this.FWorkBook; }
        }

        public Worksheet WorkSheet
        {
            get { return this.FWorkSheet; }
        }

        public List<ExportColumnItem> ExportColumns
        {
            get { return this.FExportColumns; }
        }
    }
}
