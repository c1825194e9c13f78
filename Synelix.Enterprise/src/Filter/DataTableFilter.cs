/*
 * Base for filters that move a DataTable to or from an external target; it drives the run while
 * subclasses supply the work through virtual hooks. Export and Import store the table and the
 * owner form. They then either hand off to a dialog form from GetDataTableExportForm or
 * GetDataTableImportForm and return, or run DoExport or DoImport at once. In File mode with no
 * file name, each run first asks for a file and stops if the user cancels. It then calls the start
 * hook and event, the inner pass, and the finish hook and event, in that order. Events let callers
 * watch each row or replace the per-row handling, and the shared Break flag halts the row loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Synelix.Enterprise.Filter
{
    /// <summary>
    /// Event data for one row: the row or imported item as a plain object, plus its zero-based
    /// position in the run.
    /// </summary>
    public class DataRowEventArgs
    {
        private object FRowObject;
        private int FIndex;

        public DataRowEventArgs(object row, int index)
        {
            this.FRowObject = row;
            this.FIndex = index;
        }

        public object RowObject
        {
            get { return this.FRowObject; }
        }

        public int Index
        {
            get { return this.FIndex; }
        }
    }

    public class ExportColumnItem
    {
        public string ColumnName { get; set; }
        public string Caption { get; set; }

        public ExportColumnItem(string columnName,string caption)
        {
            ColumnName = columnName;
            Caption = caption;
        }

        /// <summary>
        /// Returning Caption makes any code that shows the item as text display the caption rather
        /// than the column name.
        /// </summary>
        public override string ToString()
        {
            return Caption;
        }
    }

    public class DataTableFilter
    {
        private string FFileName;
        private FilterMode.Mode FFilterMode;
        private DataTable FDataTable;
        private MemoryStream FStream;
        private string FTitle;
        private Form FParentForm;

        /// <summary>
        /// Checked before each row. Once it is set the row loop ends, but the finish hooks still
        /// run.
        /// </summary>
        private bool FBreak;

        protected virtual string GetFileFilter()
        {
            return "";
        }

        protected virtual string GetDefaultExt()
        {
            return "";
        }

        protected virtual int GetImportCount()
        {
            return 0;
        }

        protected virtual int GetExportCount()
        {
            return 0;
        }

        /// <summary>
        /// Prompts for a file only in File mode and only when FileName is null or empty; other
        /// modes go straight to the hooks.
        /// </summary>
        protected void DoExport()
        {
            if (this.FFilterMode == Synelix.Enterprise.Filter.FilterMode.Mode.File)
            {
                // The chosen name is kept in FFileName, so later runs on the same instance reuse
                // it without asking again.
                if (this.FFileName == "" || this.FFileName == null || this.FFileName == String.Empty)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    // A cancelled dialog returns before DoStartExport, so no start, row or finish
                    // step runs. The finally block disposes the dialog on both paths.
                    try
                    {
                        dlg.Filter = this.FileFilter;
                        dlg.DefaultExt = this.DefaultExt;
                        dlg.Title = this.FTitle;
                        if (this.FParentForm == null)
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                this.FFileName = dlg.FileName;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (dlg.ShowDialog(this.FParentForm) == DialogResult.OK)
                            {
                                this.FFileName = dlg.FileName;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    finally
                    {
                        dlg.FileName = "";
                        dlg.Dispose();
                        dlg = null;
                    }
                }
            }

            // DoFinishedExport still runs when Break cuts the row loop short, so a subclass can
            // save or release whatever DoStartExport opened.
            this.DoStartExport();
            if (this.OnStartExport != null)
            {
                this.OnStartExport(this, EventArgs.Empty);
            }
            this.DoInnerExport();

            this.DoFinishedExport();
            if (this.OnFinishedExport != null)
            {
                this.OnFinishedExport(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same file prompt and hook order as DoExport, but with an open dialog and the import
        /// hooks.
        /// </summary>
        protected void DoImport()
        {
            if (this.FFilterMode == Synelix.Enterprise.Filter.FilterMode.Mode.File)
            {
                if (this.FFileName == "" || this.FFileName == null || this.FFileName == String.Empty)
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    try
                    {
                        dlg.Filter = this.FileFilter;
                        dlg.DefaultExt = this.DefaultExt;
                        dlg.Title = this.FTitle;
                        if (this.FParentForm == null)
                        {
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                this.FFileName = dlg.FileName;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (dlg.ShowDialog(this.FParentForm) == DialogResult.OK)
                            {
                                this.FFileName = dlg.FileName;
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    finally
                    {
                        dlg.FileName = "";
                        dlg.Dispose();
                        dlg = null;
                    }
                }
            }

            this.DoStartImport();
            if (this.OnStartImport != null)
            {
                this.OnStartImport(this, EventArgs.Empty);
            }
            // The base DoInnerImport only checks Break, so without an override the run goes
            // straight from the start hooks to the finish hooks.
            this.DoInnerImport();

            this.DoFinishedImport();
            if (this.OnFinishedImport != null)
            {
                this.OnFinishedImport(this, EventArgs.Empty);
            }
        }

        protected virtual void DoExportRow(DataRow row, int Index)
        {
        }

        /// <summary>
        /// Runs one imported item through the same sequence the export loop uses per row: the start
        /// event, then OnImportRow if attached or DoInnerImportRow otherwise, then the finish
        /// event.
        /// </summary>
        protected virtual void DoImportRow(object obj, int Index)
        {
            // Lets the UI process messages first, so a Break set there is seen before this item is
            // handled.
            Application.DoEvents();
            if (this.Break)
                return;

            if (this.OnStartImportRow != null)
            {
                this.OnStartImportRow(this, new DataRowEventArgs(obj, Index));
            }
            if (this.OnImportRow != null)
            {
                this.OnImportRow(this, new DataRowEventArgs(obj, Index));
            }
            else
            {
                this.DoInnerImportRow(obj, Index);
            }
            if (this.OnFinishedImportRow != null)
            {
                this.OnFinishedImportRow(this, new DataRowEventArgs(obj, Index));
            }
        }

        protected virtual void DoInnerImportRow(object obj, int Index)
        {
        }

        protected virtual void DoStartExport()
        {
        }

        protected virtual void DoStartImport()
        {
        }

        /// <summary>
        /// Walks every DataTable row in order, passing the DataRow and its index to the row events
        /// and hooks. With rows 0 to 2 and Break set while row 1 is handled, row 1 completes and
        /// row 2 never starts.
        /// </summary>
        protected virtual void DoInnerExport()
        {
            for (int i = 0; i < this.FDataTable.Rows.Count; i++)
            {
                Application.DoEvents();
                if (Break)
                    return;
                
                if (this.OnStartExportRow != null)
                {
                    this.OnStartExportRow(this, new DataRowEventArgs(this.FDataTable.Rows[i], i));
                }
                // An attached OnExportRow replaces DoExportRow completely, so a subclass's row
                // writer, such as the Excel cell output, is skipped.
                if (this.OnExportRow != null)
                {
                    this.OnExportRow(this, new DataRowEventArgs(this.FDataTable.Rows[i], i));
                }
                else
                {
                    this.DoExportRow(this.FDataTable.Rows[i], i);
                }
                if (this.OnFinishedExportRow != null)
                {
                    this.OnFinishedExportRow(this, new DataRowEventArgs(this.FDataTable.Rows[i], i));
                }
            }
        }

        protected virtual void DoInnerImport()
        {
                if (Break)
                    return;
        }

        protected virtual void DoFinishedExport()
        {
        }

        protected virtual void DoFinishedImport()
        {
        }

        protected virtual DataTableExportForm GetDataTableExportForm()
        {
            return new DataTableExportForm();
        }

        protected virtual DataTableImportForm GetDataTableImportForm()
        {
            return new DataTableImportForm();
        }

        /// <summary>
        /// With ShowDialog true, the form from GetDataTableExportForm takes over and this method
        /// returns at once. Otherwise the export runs now with whatever FileName and FilterMode are
        /// set.
        /// </summary>
        public virtual void Export(DataTable datatable, bool ShowDialog = true, Form F = null)
        {
            this.FDataTable = datatable;
            this.FParentForm = F;

            if (ShowDialog)
            {
                DataTableExportForm frm = this.GetDataTableExportForm();
                frm.ShowExport(this, F);
                return;
            }

            this.DoExport();
        }

        /// <summary>
        /// Mirrors Export for import; the table passed in is kept as DataTable for the import
        /// hooks.
        /// </summary>
        public virtual void Import(DataTable datatable, bool ShowDialog = true, Form F = null)
        {
            this.FDataTable = datatable;
            this.FParentForm = F;

            if (ShowDialog)
            {
                DataTableImportForm frm = this.GetDataTableImportForm();
                frm.ShowImport(this, F);
                return;
            }

            this.DoImport();
        }

        public string FileName
        {
            get { return this.FFileName; }
            set { this.FFileName = value; }
        }

        public string Title
        {
            get { return this.FTitle; }
            set { this.FTitle = value; }
        }

        public FilterMode.Mode FilterMode
        {
            get { return this.FFilterMode; }
            set { this.FFilterMode = value; }
        }

        public DataTable DataTable
        {
            get { return this.FDataTable; }
        }

        public MemoryStream Stream
        {
            get { return this.FStream; }
            set { this.FStream = value; }
        }

        public string DefaultExt
        {
            get { return this.GetDefaultExt(); }
        }

        public string FileFilter
        {
            get { return this.GetFileFilter(); }
        }

        /// <summary>
        /// Read before each row by the export loop and by DoImportRow; setting it stops the current
        /// run at the next row.
        /// </summary>
        public bool Break
        {
            get { return this.FBreak; }
            set { this.FBreak = value; }
        }

        public int ImportCount
        {
            get { return this.GetImportCount(); }
        }

        public int ExportCount
        {
            get { return this.GetExportCount(); }
        }

        public event EventHandler OnStartExport;
        public event EventHandler OnFinishedExport;
        public event DataRowEventHandler OnStartExportRow;
        public event DataRowEventHandler OnFinishedExportRow;
        /// <summary>
        /// OnExportRow and OnImportRow, when attached, take over the per-row work from the virtual
        /// row methods.
        /// </summary>
        public event DataRowEventHandler OnExportRow;

        public event EventHandler OnStartImport;
        public event EventHandler OnFinishedImport;
        public event DataRowEventHandler OnStartImportRow;
        public event DataRowEventHandler OnFinishedImportRow;
        public event DataRowEventHandler OnImportRow;
    }
}
