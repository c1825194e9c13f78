/*
 * Shows a small modal progress dialog while a preview report is built, and moves its label and bar
 * as the builder raises stage events. ShowBuildPrviewReport keeps the source report and the
 * builder in fields, attaches every handler and then blocks in ShowDialog. The Shown event starts
 * the timer, whose single tick runs DoBuildReport on the UI thread. Each handler updates the
 * controls and pumps messages with Application.DoEvents so the dialog repaints during the build.
 * The finished-page event closes the form, which returns from ShowDialog into the finally block
 * that removes the same handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Synelix.Report;
using Synelix.Enterprise;

namespace Synelix.Report.Preview
{
    public partial class BuildReportForm : ReportAncestorForm
    {
        public BuildReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set before the dialog appears and read later by the timer tick and by the refresh-data
        /// handlers, which take their progress range from its table count.
        /// </summary>
        GridReport FReport;
        /// <summary>
        /// Holds dest cast to DesignPreviewReport; the event wiring and the DoBuildReport call both
        /// go through this field.
        /// </summary>
        DesignPreviewReport FPreviewReport;

        /// <summary>
        /// Returns only after the form closes, normally through OnFinishedCreatePage, because the
        /// build runs inside the modal loop that ShowDialog starts.
        /// </summary>
        public void ShowBuildPrviewReport(GridReport source, PreviewReport dest, Form PF = null)
        {
            try
            {
                FReport = source;
                FPreviewReport = dest as DesignPreviewReport;

                // Handlers must be attached before ShowDialog, since the build starts as soon as
                // the form is shown and raises these events while it runs.
                FPreviewReport.OnStartRefreshDatatable += new EventHandler(OnStartRefreshDatatable);
                FPreviewReport.OnRefreshDatatable += new EventHandler(OnRefreshDatatable);
                FPreviewReport.OnFinishedRefreshDatatable += new EventHandler(OnFinishedRefreshDatatable);
                FPreviewReport.OnStartCreatePage += new EventHandler(OnStartCreatePage);
                FPreviewReport.OnCreatePage += new EventHandler(OnCreatePage);
                FPreviewReport.OnFinishedCreatePage += new EventHandler(OnFinishedCreatePage);

                FPreviewReport.OnStartParsePage += new EventHandler(OnStartParsePage);
                FPreviewReport.OnFinishedParsePage += new EventHandler(OnFinishedParsePage);
                FPreviewReport.OnStartParseMasterDataBand += new EventHandler(OnStartParseMasterDataBand);
                FPreviewReport.OnParseMasterDataBand += new EventHandler(OnParseMasterDataBand);
                FPreviewReport.OnFinishedParseMasterDataBand += new EventHandler(OnFinishedParseMasterDataBand);

                // This event carries an IntegerEventArgs count that becomes the bar's maximum, so
                // it uses IntegerValueEventHandler rather than EventHandler.
                FPreviewReport.OnStartCreateMasterBand += new IntegerValueEventHandler(OnStartCreateMasterBand);
                FPreviewReport.OnCreateMasterBand += new EventHandler(OnCreateMasterBand);

                this.ShowDialog(PF);
            }
            finally
            {
                // New delegate instances still match the ones added, because delegate equality
                // compares target and method. The finally block detaches them even if ShowDialog
                // throws, so the builder stops calling into this form.
                FPreviewReport.OnStartRefreshDatatable -= new EventHandler(OnStartRefreshDatatable);
                FPreviewReport.OnRefreshDatatable -= new EventHandler(OnRefreshDatatable);
                FPreviewReport.OnFinishedRefreshDatatable -= new EventHandler(OnFinishedRefreshDatatable);

                FPreviewReport.OnStartCreatePage -= new EventHandler(OnStartCreatePage);
                FPreviewReport.OnCreatePage -= new EventHandler(OnCreatePage);
                FPreviewReport.OnFinishedCreatePage -= new EventHandler(OnFinishedCreatePage);

                FPreviewReport.OnStartParsePage -= new EventHandler(OnStartParsePage);
                FPreviewReport.OnFinishedParsePage -= new EventHandler(OnFinishedParsePage);

                FPreviewReport.OnStartParseMasterDataBand -= new EventHandler(OnStartParseMasterDataBand);
                FPreviewReport.OnParseMasterDataBand -= new EventHandler(OnParseMasterDataBand);
                FPreviewReport.OnFinishedParseMasterDataBand -= new EventHandler(OnFinishedParseMasterDataBand);

                FPreviewReport.OnStartCreateMasterBand -= new IntegerValueEventHandler(OnStartCreateMasterBand);
                FPreviewReport.OnCreateMasterBand -= new EventHandler(OnCreateMasterBand);
            }
        }

        private void BuildReportForm_Shown(object sender, EventArgs e)
        {
            // Starting the build here lets the dialog paint first; the 10 ms interval set in
            // InitializeComponent gives that short delay.
            timer.Enabled = true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first because the handlers call DoEvents, which would
            // otherwise dispatch more ticks and start DoBuildReport again inside itself.
            timer.Enabled = false;

            FPreviewReport.DoBuildReport(FReport);
        }


        private void OnStartRefreshDatatable(object sender, EventArgs e)
        {
            // The bar counts tables from 0 up to the table count; with 3 tables the label starts
            // at "1/3" and the maximum is 3.
            label_Progress.Text = string.Format("开始刷新数据: {0}/{1}", 1, FReport.DataSet.Tables.Count);
            progressBar.Minimum = 0;
            progressBar.Value = 0;
            progressBar.Maximum = FReport.DataSet.Tables.Count;
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnRefreshDatatable(object sender, EventArgs e)
        {
            // The label uses the value before the increment: with 3 tables the first call shows
            // "1/3" and leaves the bar at 1, and the third shows "3/3" with the bar at 3.
            label_Progress.Text = string.Format("正在刷新数据: {0}/{1}", progressBar.Value + 1, FReport.DataSet.Tables.Count);
            progressBar.Value += 1;
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnFinishedRefreshDatatable(object sender, EventArgs e)
        {
            label_Progress.Text = "刷新数据完成!";
        }

        private void OnStartCreatePage(object sender, EventArgs e)
        {
            label_Progress.Text = "开始生成报表!";
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnCreatePage(object sender, EventArgs e)
        {
            if (sender is PreviewReport)
            {
                // PageCount counts pages already built, so the page in progress is one past it;
                // with 2 pages done the label names page 3.
                label_Progress.Text = string.Format("正在生成第[{0}]页...", (sender as PreviewReport).PageCount + 1);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void OnFinishedCreatePage(object sender, EventArgs e)
        {
            // Closing ends the modal loop, so ShowBuildPrviewReport resumes and detaches its
            // handlers.
            this.Close();
        }

        private void OnStartParsePage(object sender, EventArgs e)
        {
            label_Progress.Text = "开始解析报表!";
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnFinishedParsePage(object sender, EventArgs e)
        {
            label_Progress.Text = "解析报表完成!";
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnStartParseMasterDataBand(object sender, EventArgs e)
        {
            label_Progress.Text = "开始收集数据...";
            // The bar is reset only for a ReportPage sender whose master band has a table;
            // otherwise it keeps its previous range and value.
            if (sender is ReportPage)
            {
                ReportPage FReportPage = sender as ReportPage;
                if (FReportPage.MasterDataBand.DataTable != null)
                {
                    progressBar.Minimum = 0;
                    progressBar.Value = 0;
                    // Only rows from StartDataRowIndex onward count: 100 rows starting at index 2
                    // give a maximum of 98.
                    progressBar.Maximum = FReportPage.MasterDataBand.DataTable.Rows.Count - FReportPage.MasterDataBand.StartDataRowIndex; ;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        private void OnParseMasterDataBand(object sender, EventArgs e)
        {
            if (sender is ReportPage)
            {
                ReportPage FReportPage = sender as ReportPage;
                // Both figures are offset by StartDataRowIndex; with 100 rows, start 2 and current
                // index 12 the label reads "10/98". Only the label changes here; the bar does not
                // move.
                label_Progress.Text = string.Format("正在收集数据: {0}/{1}", FReportPage.MasterDataBand.DataRowIndex - FReportPage.MasterDataBand.StartDataRowIndex, (FReportPage.MasterDataBand.DataTable.Rows.Count - FReportPage.MasterDataBand.StartDataRowIndex));
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void OnFinishedParseMasterDataBand(object sender, EventArgs e)
        {
            label_Progress.Text = "收集数据完成!";
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnStartCreateMasterBand(object sender, IntegerEventArgs e)
        {
            // Resets the bar for a band-creation pass, taking its maximum from the count the
            // builder supplies in e.Value.
            progressBar.Minimum = 0;
            progressBar.Value = 0;
            progressBar.Maximum = e.Value;
            System.Windows.Forms.Application.DoEvents();
        }

        private void OnCreateMasterBand(object sender, EventArgs e)
        {
            // Each created band adds one step toward the maximum set in OnStartCreateMasterBand.
            progressBar.Value += 1;

            // Invalidate marks the bar for repainting, and DoEvents carries out that paint right
            // away while the UI thread is busy building.
            progressBar.Invalidate();
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
