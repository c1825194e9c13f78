/*
 * A dialog that collects a target folder, a file name and a page range, then runs a ReportFilter
 * export and shows its progress. ShowExport replaces the filter's ten progress handlers with the
 * form's own callbacks while the modal dialog is open, then puts the caller's handlers back in a
 * finally block. During export the filter raises those callbacks, which update the label and
 * progress bar and call Application.DoEvents so the window repaints. Button_Export_Click starts
 * the export and closes the dialog with OK when it succeeds.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Synelix.Report.Filter
{
    public partial class FilterExportForm : ReportAncestorForm
    {
        /// <summary>
        /// Set by ShowExport; the other members read it without a null check, so ShowExport has to
        /// be the entry point.
        /// </summary>
        private ReportFilter FFilter;
        /// <summary>
        /// Guards against re-entry: the DoEvents calls in the callbacks can deliver a second Export
        /// click while an export is still running.
        /// </summary>
        private bool FExporting;

        public FilterExportForm()
        {
            InitializeComponent();
        }

        private void ShowFilterDatas()
        {
            this.Text = "导出" + FFilter.DoumentName;
            this.saveFileDialog.DefaultExt = FFilter.DefaultExt;
            // For example, a DoumentName of "Excel文档" with DefaultExt "xls" gives the filter
            // "Excel文档(*.xls)|*.xls".
            this.saveFileDialog.Filter = String.Format("{0}(*.{1})|*.{2}", FFilter.DoumentName, FFilter.DefaultExt, FFilter.DefaultExt);
            this.saveFileDialog.Title = String.Format("导出{0}", FFilter.DoumentName);

            // A file name the save dialog already holds, from an earlier pick in
            // Button_File_Click, is split back into the path and file boxes in place of the
            // defaults.
            if (this.saveFileDialog.FileName != null && this.saveFileDialog.FileName.Length > 0)
            {
                TextBox_Path.Text = Path.GetDirectoryName(this.saveFileDialog.FileName);
                TextBox_File.Text = Path.GetFileName(this.saveFileDialog.FileName);
            }
            else
            {
                // An empty title is replaced with "报表" and written back to the filter, which
                // changes its Title. With DefaultExt "xls" the file box then shows "报表.xls" in the
                // current working directory.
                if (FFilter.Title == null || FFilter.Title.Length == 0) FFilter.Title = "报表";
                TextBox_Path.Text = Environment.CurrentDirectory;
                TextBox_File.Text = FFilter.Title + "." + this.saveFileDialog.DefaultExt;
            }
        }

        protected string FileName
        {
            // Joins the two text boxes with Path.Combine, for example folder "Out" and file
            // "a.xls" give "Out\a.xls".
            get { return Path.Combine(TextBox_Path.Text, TextBox_File.Text); }
        }

        public DialogResult ShowExport(ReportFilter filter, Form ParentForm = null)
        {
            FFilter = filter;
            ShowFilterDatas();
            // The caller's handlers are kept in locals so the finally block can restore each one.
            EventHandler OnStartApplication = FFilter.OnStartApplication;
            EventHandler OnCloseApplication = FFilter.OnCloseApplication;
            EventHandler OnStartExport = FFilter.OnStartExport;
            EventHandler OnFinishedExport = FFilter.OnFinishedExport;
            EventHandler OnStartExportPages = FFilter.OnStartExportPages;
            EventHandler OnFinishedExportPages = FFilter.OnFinishedExportPages;
            PageEventHandler OnStartExportPage = FFilter.OnStartExportPage;
            PageEventHandler OnFinishedExportPage = FFilter.OnFinishedExportPage;
            CellEventHandler OnStartExportCell = FFilter.OnStartExportCell;
            CellEventHandler OnFinishedExportCell = FFilter.OnFinishedExportCell;

            try
            {
                FFilter.OnStartApplication = OnStartApplication_CallBack;
                FFilter.OnCloseApplication = OnCloseApplication_CallBack;
                FFilter.OnStartExport = OnStartExport_CallBack;
                FFilter.OnFinishedExport = OnFinishedExport_CallBack;
                FFilter.OnStartExportPages = OnStartExportPages_CallBack;
                FFilter.OnFinishedExportPages = OnFinishedExportPages_CallBack;
                FFilter.OnStartExportPage = OnStartExportPage_CallBack;
                FFilter.OnFinishedExportPage = OnFinishedExportPage_CallBack;
                FFilter.OnStartExportCell = OnStartExportCell_CallBack;
                FFilter.OnFinishedExportCell = OnFinishedExportCell_CallBack;
                // ShowDialog blocks until the form closes, so the swapped handlers stay in place
                // for the whole dialog, including any export run from it.
                if (object.ReferenceEquals(ParentForm, null))
                {
                    return this.ShowDialog();
                }
                else
                {
                    return this.ShowDialog(ParentForm);
                }
            }
            finally
            {
                FFilter.OnStartApplication = OnStartApplication;
                FFilter.OnCloseApplication = OnCloseApplication;
                FFilter.OnStartExport = OnStartExport;
                FFilter.OnFinishedExport = OnFinishedExport;
                FFilter.OnStartExportPages = OnStartExportPages;
                FFilter.OnFinishedExportPages = OnFinishedExportPages;
                FFilter.OnStartExportPage = OnStartExportPage;
                FFilter.OnFinishedExportPage = OnFinishedExportPage;
                FFilter.OnStartExportCell = OnStartExportCell;
                FFilter.OnFinishedExportCell = OnFinishedExportCell;
            }
        }

        private void OnStartApplication_CallBack(object sender, EventArgs e)
        {
            // Resets the bar to a 0–100 range until a page sets its own maximum from its cell
            // count.
            ProgressBar.Minimum = 0;
            ProgressBar.Maximum = 100;
            ProgressBar.Value = 0;
            Label_Progress.Text = "正在启动应用程序...";
            Application.DoEvents();
        }

        private void OnCloseApplication_CallBack(object sender, EventArgs e)
        {
            Label_Progress.Text = "正在关闭应用程序...";
            Application.DoEvents();
        }

        private void OnStartExport_CallBack(object sender, EventArgs e)
        {
            Label_Progress.Text = "准备导出...";
            Application.DoEvents();
        }

        private void OnFinishedExport_CallBack(object sender, EventArgs e)
        {
            ProgressBar.Minimum = 0;
            ProgressBar.Maximum = 100;
            ProgressBar.Value = 0;
            Label_Progress.Text = "导出完成!";
            Application.DoEvents();
        }

        private void OnStartExportPages_CallBack(object sender, EventArgs e)
        {
            Label_Progress.Text = "开始导出报表页...";
            Application.DoEvents();
        }

        private void OnFinishedExportPages_CallBack(object sender, EventArgs e)
        {
            Label_Progress.Text = "所有页导出完成!";
            Application.DoEvents();
        }

        private void OnStartExportPage_CallBack(object sender, PageEventArgs e)
        {
            int PageIndex = e.Page.Report.Pages.IndexOf(e.Page);
            // The bar's maximum becomes the page's cell count; the page position shown to the user
            // is IndexOf plus one.
            ProgressBar.Maximum = e.Page.Report.Pages[PageIndex].CellCount;
            Label_Progress.Text = String.Format("正在导出页[{0}/{1}]", PageIndex + 1, e.Page.Report.PageCount);
            Application.DoEvents();
        }

        private void OnFinishedExportPage_CallBack(object sender, PageEventArgs e)
        {
            int PageIndex = e.Page.Report.Pages.IndexOf(e.Page);
            Label_Progress.Text = String.Format("导出页[{0}/{1}]完成!", PageIndex + 1, e.Page.Report.PageCount);
            Application.DoEvents();
        }

        private void OnStartExportCell_CallBack(object sender, CellEventArgs e)
        {
            int PageIndex = e.Cell.Page.Report.Pages.IndexOf(e.Cell.Page);
            Label_Progress.Text = String.Format("正在导出页[{0}/{1}], 网格[{2}/{3}]...", PageIndex + 1, e.Cell.Page.Report.PageCount, e.Cell.Index + 1, e.Cell.Page.CellCount);
            // Maximum is set before Value because assigning a Value above the current Maximum
            // throws, which could happen when pages differ in size. For example, cell Index 4 on a
            // 20-cell page gives Value 5 and the label shows 网格[5/20].
            ProgressBar.Maximum = e.Cell.Page.CellCount;
            ProgressBar.Value = e.Cell.Index + 1;
            Application.DoEvents();
        }

        /// <summary>
        /// Left empty; progress for each cell is already reported when the cell starts.
        /// </summary>
        private void OnFinishedExportCell_CallBack(object sender, CellEventArgs e)
        {
        }

        private void Button_Export_Click(object sender, EventArgs e)
        {
            if (FExporting) return;
            FExporting = true;
            try
            {
                // The filter's DoShowDialog step runs with this form as owner before either export
                // path.
                FFilter.DoShowDialog(this);
                if (radioButton_All.Checked)
                {
                    FFilter.ExportToFile(this.FileName);
                }
                else
                {
                    // The filter parses the page text. A null or empty result shows a message and
                    // returns without setting DialogResult, so the form stays open, and the
                    // finally block still clears FExporting.
                    int[] PageIndex = FFilter.ParsePageNumber(textBox_PageNumber.Text);
                    if (object.ReferenceEquals(PageIndex, null) || PageIndex.Length == 0)
                    {
                        MessageBox.Show(this, String.Format("指定页码[{0}]不正确", this.textBox_PageNumber.Text), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Only the custom-page path stores the file name and the File data type on the
                    // filter before exporting; ExportToFile gets just the path.
                    FFilter.FileName = this.FileName;
                    FFilter.FilterDataType = FilterType.DataType.File;
                    // One parsed page goes to ExportPageToFile and several go to
                    // ExportPagesToFile.
                    if (PageIndex.Length == 1) FFilter.ExportPageToFile(this.FileName, PageIndex[0]);
                    else FFilter.ExportPagesToFile(this.FileName, PageIndex); 
                }
                // Reached only when no export call threw. Setting DialogResult closes the modal
                // form, and ShowExport returns OK.
                this.DialogResult = DialogResult.OK;
            }
            finally
            {
                FExporting = false;
            }
        }

        private void Button_File_Click(object sender, EventArgs e)
        {
            // Seeds the save dialog with the current text. On OK the chosen path is split back
            // into the two boxes; on Cancel they stay unchanged.
            this.saveFileDialog.InitialDirectory = this.TextBox_Path.Text;
            this.saveFileDialog.FileName = this.TextBox_File.Text;
            if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.TextBox_Path.Text = Path.GetDirectoryName(this.saveFileDialog.FileName);
                this.TextBox_File.Text = Path.GetFileName(this.saveFileDialog.FileName);
            }
        }
    }
}
