/*
 * Prints a PreviewReport through a PrintDocument whose page-setting, begin, end and page events
 * are wired once in the constructor. PrintReport can show the print dialog, then turns the chosen
 * range into a list of 1-based page numbers and resets the position in that list. It prints under
 * a temporary report scale and restores the old scale afterwards. BeginPrint and QueryPageSettings
 * size the paper and margins for the page at the current position, and PrintPage paints that page
 * and advances the position until the list is used up.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel.Design;
using System.Collections.Generic;

using System.Windows.Forms;

using Synelix.Report.Preview;

using Synelix.Enterprise;

namespace Synelix.Report
{
    public class ReportPrint
    {
        private PreviewReport FReport;
        private PrintDocument FDocument;
        private bool FShowPrintSetupDialog;
        private bool FShowPrintCompleteMessageBox;
        /// <summary>
        /// 1-based page numbers to print, in order; FPrintNumber is the position in this list that
        /// the print events share.
        /// </summary>
        private List<int> FPrintNumbers;
        private int FPrintNumber;

        private int FPageIndex;

        public ReportPrint()
        {
            FPrintNumbers = new List<int>();
            FShowPrintSetupDialog = true;
            FShowPrintCompleteMessageBox = true;
            InitDocument();
        }

        /// <summary>
        /// The finalizer disposes the document and drops the page list.
        /// </summary>
        ~ReportPrint()
        {
            if (!ReferenceEquals(FDocument, null))
            {
                FDocument.Dispose();
                FDocument = null;
            }

            if (!ReferenceEquals(FPrintNumbers, null))
            {
                FPrintNumbers.Clear();
                FPrintNumbers = null;
            }
        }

        private void InitDocument()
        {
            FDocument = new PrintDocument();
            
            FDocument.PrintPage += new PrintPageEventHandler(PrintPage);
            FDocument.BeginPrint += new PrintEventHandler(BeginPrint);
            FDocument.EndPrint += new PrintEventHandler(EndPrint);
            FDocument.QueryPageSettings += new QueryPageSettingsEventHandler(QueryPageSettings);
            FPrintNumbers.Clear();
        }

        public void PrintReport(PreviewReport AReport, Form PF)
        {
            FReport = AReport;
            FDocument.DocumentName = FReport.Title;

            // The dialog's page limits and defaults cover the whole report, from 1 to PageCount.
            FDocument.PrinterSettings.MaximumPage = FReport.PageCount;
            FDocument.PrinterSettings.MinimumPage = 1;
            FDocument.PrinterSettings.Collate = true;
            FDocument.PrinterSettings.FromPage = 1;
            FDocument.PrinterSettings.ToPage = FReport.PageCount;
            FDocument.PrinterSettings.Copies = 1;
            FDocument.PrinterSettings.Duplex = Duplex.Simplex;
            FDocument.PrinterSettings.PrintToFile = false;

            FDocument.PrinterSettings.PrintRange = PrintRange.AllPages;

            if (FShowPrintSetupDialog)
            {
                PrintDialog pd = new PrintDialog();
                pd.Document = FDocument;
                pd.AllowCurrentPage = false;
                pd.AllowPrintToFile = true;
                pd.AllowSelection = false;
                pd.AllowSomePages = true;
                pd.ShowNetwork = false;
                pd.UseEXDialog = false;
                // Cancelling the dialog ends the call before anything prints.
                if (pd.ShowDialog(PF) != DialogResult.OK)
                {
                    return;
                }
            }
            FPrintNumbers.Clear();
            switch (FDocument.PrinterSettings.PrintRange)
            {
                // Selection is treated like all pages; the dialog is set not to offer a selection.
                case PrintRange.Selection:
                case PrintRange.AllPages:
                default:
                    {
                        for (int i = 0; i < FReport.Pages.Count; i++)
                        {
                            FPrintNumbers.Add(i+1);
                        }
                        break;
                    }
                case PrintRange.SomePages:
                    {
                        // The dialog's range is taken as given: From 2 To 4 yields [2, 3, 4],
                        // which the events turn into page indexes 1, 2 and 3.
                        for (int i = FDocument.PrinterSettings.FromPage; i <= FDocument.PrinterSettings.ToPage; i++)
                        {
                            FPrintNumbers.Add(i);
                        }
                        break;
                    }
            }

            // An empty list, such as for a report with no pages, returns without printing, which
            // also keeps the events from indexing an empty list.
            if (FPrintNumbers.Count == 0)
            {
                return;
            }

            // The position must be reset before Print, because BeginPrint reads the list at this
            // position.
            FPrintNumber = 0;
            int tempScale = FReport.Scale;
            try
            {
                // The report's scale is replaced for printing only; the finally block puts the old
                // value back even when printing throws.
                FReport.Scale = MathUtils.Round(625.0200234353542);
                FDocument.DefaultPageSettings.PrinterResolution.X = 600;
                FDocument.DefaultPageSettings.PrinterResolution.Y = 600;
                FDocument.Print();
                // The message appears only after Print returns without an exception.
                if (FShowPrintCompleteMessageBox)
                {
                    MessageBox.Show(PF, "打印完成!", "提示信息",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            finally
            {
                FReport.Scale = tempScale;
            }
        }

        public bool ShowPrintSetupDialog
        {
            get
            {
                return FShowPrintSetupDialog;
            }
            set
            {
                FShowPrintSetupDialog = value;
            }
        }

        public bool ShowPrintCompleteMessageBox
        {
            get
            {
                return FShowPrintCompleteMessageBox;
            }
            set
            {
                FShowPrintCompleteMessageBox = value;
            }
        }

        public PrintDocument Document
        {
            get
            {
                return FDocument;
            }
        }

        public PreviewReport Report
        {
            get
            {
                return FReport;
            }
        }

        private void BeginPrint(object sender, PrintEventArgs e)
        {
            // BeginPrint sets the document's default page settings from the first page in the
            // list.
            FPageIndex = FPrintNumbers[FPrintNumber] - 1;
            ReportPage page = FReport.Pages[FPageIndex];

            FDocument.DefaultPageSettings.Landscape = page.Paper.Landscape;
            // Multiplying by 0.039372 * 100 turns the page's lengths, read as millimetres, into
            // the hundredths of an inch that PaperSize expects; a width of 210 gives
            // Round(826.812) = 827.
            FDocument.DefaultPageSettings.PaperSize = new PaperSize(page.Paper.PaperName,
                                                    MathUtils.Round(page.Paper.Width * 0.039372f * 100),
                                                    MathUtils.Round(page.Paper.Height * 0.039372f * 100));

            FDocument.DefaultPageSettings.Margins.Left = MathUtils.Round(page.Margins.Left * 0.039372f * 100);
            FDocument.DefaultPageSettings.Margins.Top = MathUtils.Round(page.Margins.Top * 0.039372f * 100);
            FDocument.DefaultPageSettings.Margins.Right = MathUtils.Round(page.Margins.Right * 0.039372f * 100);
            FDocument.DefaultPageSettings.Margins.Bottom = MathUtils.Round(page.Margins.Bottom * 0.039372f * 100);
        }

        private void QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // Runs before each page and sizes the page about to print, so pages with different
            // paper or orientation each get their own settings.
            FPageIndex = FPrintNumbers[FPrintNumber] - 1;
            ReportPage page = FReport.Pages[FPageIndex];
            e.PageSettings.Landscape = page.Paper.Landscape;
            e.PageSettings.PaperSize = new PaperSize(page.Paper.PaperName,
                                                    MathUtils.Round(page.Paper.Width * 0.039372f * 100),
                                                    MathUtils.Round(page.Paper.Height * 0.039372f * 100));

            e.PageSettings.Margins.Left = MathUtils.Round(page.Margins.Left * 0.039372f * 100);
            e.PageSettings.Margins.Top = MathUtils.Round(page.Margins.Top * 0.039372f * 100);
            e.PageSettings.Margins.Right = MathUtils.Round(page.Margins.Right * 0.039372f * 100);
            e.PageSettings.Margins.Bottom = MathUtils.Round(page.Margins.Bottom * 0.039372f * 100);
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            FPageIndex = FPrintNumbers[FPrintNumber] - 1;
            ReportPage page = FReport.Pages[FPageIndex];

            // The clip rectangle covers the whole paper, in the same hundredth-inch units as the
            // page size.
            Rectangle clipRect1 = new Rectangle(
                                        0,
                                        0,
                                        MathUtils.Round(page.Paper.Width * 0.039372f * 100),
                                        MathUtils.Round(page.Paper.Height * 0.039372f * 100)
                                        );
            page.Paint(new PaintEventArgs(e.Graphics, clipRect1 ));

            // Advancing after painting means the next QueryPageSettings and PrintPage see the
            // following page number.
            FPrintNumber++;
            // A cancelled page stops the job even when numbers remain.
            if (e.Cancel)
            {
                e.HasMorePages = false;
            }
            else
            {
                // Printing continues while numbers remain; with three numbers, the third call
                // moves the position to 3 and stops.
                e.HasMorePages = FPrintNumber < FPrintNumbers.Count;
            }
        }

        private void EndPrint(object sender, PrintEventArgs e)
        {
        }
    }
}
