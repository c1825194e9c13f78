using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using iTextSharp.text.pdf;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using Synelix.Report.Preview;
using Xunit;

namespace GameTests
{
    public class ReportTests
    {
        private const int Header = 3, Data = 4; // a new page's last master header row and its master data row

        /// <summary>
        /// The print path: a frame's data reaches a new report through the print frame the
        /// program registers (FrameworkGlobal.PrintFrameType, built as BSDataSetFrame.DoPrintReport
        /// builds it); a page is laid out over it as the designer's wizard lays one out.
        /// </summary>
        private static GridReport BuildOrgReport()
        {
            ProgramStart.Run();
            var frame = new BSDataSetFrame();
            frame.TableIntf = SecurityIntf.Org;
            frame.Caption = "机构";
            frame.Connection = GlobalDatabase.LocalConnection;
            DataTable table = frame.LocalDataSet.Tables.Add("T_Org");
            table.Columns.Add("F_Code");
            table.Columns.Add("F_Name");
            table.Rows.Add("001", "田径队");
            table.Rows.Add("002", "游泳队");

            var print = (PrintFrame)FrameworkGlobal.PrintFrameType.Assembly.CreateInstance(FrameworkGlobal.PrintFrameType.FullName,
                false, BindingFlags.Default, null, new object[] { frame }, null, null);
            var report = new GridReport();
            print.LoadReportDataSet(report);
            Synelix.Report.DataSet.DataTableItem item = report.DataSet.SourceList[0];

            report.DataSet.Tables.Add("Org", "", "", item.TableName);
            ReportPage page = report.Pages.Add();
            page.MasterDataBand.DataSource = "Org";
            for (int c = 0; c < 2; c++)
            {
                page.CellOf(Header, c).Text = item[c].DisplayName;
                page.CellOf(Data, c).CellType = ReportCellType.DataType.DataSource;
                page.CellOf(Data, c).DataSource = "Org";
                page.CellOf(Data, c).DataColumn = item[c].ColumnName;
            }
            return report;
        }

        private static string[] RowText(ReportPage page, int row)
        {
            return new[] { page.CellOf(row, 0).Text, page.CellOf(row, 1).Text };
        }

        [Fact]
        public void PrintFrameDataLaysOutUnderItsFieldTitlesOneRowPerDataRow()
        {
            GridReport report = BuildOrgReport();
            using (PreviewReport preview = report.CreatePreviewReport())
            {
                Assert.Null(report.Compiler.CompileErrors);
                Assert.Equal(new[] { "代码", "名称" }, RowText(preview.Pages[0], Header));
                Assert.Equal(new[] { "001", "田径队" }, RowText(preview.Pages[0], Data));
                Assert.Equal(new[] { "002", "游泳队" }, RowText(preview.Pages[0], Data + 1));
            }
        }

        /// <summary>
        /// DesignCompiler (the program's ReportCompilerType) compiles the report's before-print
        /// event and an expression cell with Mono's CodeDom C# compiler; both run on the report.
        /// </summary>
        [Fact]
        public void DesignCompilerCompilesAndRunsTheReportEventCode()
        {
            GridReport report = BuildOrgReport();
            Assert.IsType<Synelix.Report.Design.DesignCompiler>(report.Compiler);
            report.Pages[0].CellOf(Data, 0).CellType = ReportCellType.DataType.Expression;
            report.Pages[0].CellOf(Data, 0).Text = "\"No.\" + (Org.RowIndex + 1)";
            report.BeforePrintEvent = "SynelixReport.Pages[0].CellOf(0, 0).Text = \"机构名单\" + Org.RowCount;";
            using (PreviewReport preview = report.CreatePreviewReport())
            {
                Assert.Null(report.Compiler.CompileErrors);
                Assert.Equal("机构名单2", preview.Pages[0].CellOf(0, 0).Text);
                Assert.Equal(new[] { "No.1", "田径队" }, RowText(preview.Pages[0], Data));
                Assert.Equal(new[] { "No.2", "游泳队" }, RowText(preview.Pages[0], Data + 1));
            }
        }

        /// <summary>
        /// An expression cell is evaluated on every repaint and print without a new compile; it
        /// keeps its value however often it is read (no false circular-call error).
        /// </summary>
        [Fact]
        public void AnExpressionCellKeepsItsValueOverManyEvaluations()
        {
            GridReport report = BuildOrgReport();
            ReportCell cell = report.Pages[0].CellOf(Data, 0);
            cell.CellType = ReportCellType.DataType.Expression;
            cell.Text = "\"No.\" + 1";
            report.Compiler.CreateReportProgram(report);
            Assert.Null(report.Compiler.CompileErrors);
            for (int i = 0; i < 100001; i++)
                cell.GetValues();
            Assert.Equal("No.1", cell.GetValues());
        }

        /// <summary>
        /// The designer's replace over all pages edits the matching cell on the page where it is
        /// found and shows that page.
        /// </summary>
        [Fact]
        public void ReplaceOverAllPagesEditsTheCellOnThePageWhereItIsFound()
        {
            ProgramStart.Run();
            var report = new GridReport();
            ReportPage first = report.Pages.Add(), second = report.Pages.Add();
            second.CellOf(Data, 1).Text = "田径队";
            report.PageIndex = 0;
            first.Selection.Select(first.CellOf(Header, 0));
            new Synelix.Report.Design.ReportCommand(report).ReplaceText("田径", "游泳", Synelix.Report.Design.FindTextOption.TextOption.Case,
                Synelix.Report.Design.FindTextOption.ContentOption.Text, Synelix.Report.Design.FindTextOption.ScopeOption.All, false);
            Assert.Equal("游泳队", second.CellOf(Data, 1).Text);
            Assert.Equal(1, report.PageIndex);
        }

        /// <summary>
        /// A whole-word replace keeps the character after the word, and a word followed by one
        /// more letter is not a whole word.
        /// </summary>
        [Fact]
        public void WholeWordReplaceKeepsTheTextAfterTheWord()
        {
            ProgramStart.Run();
            var report = new GridReport();
            ReportPage page = report.Pages.Add();
            page.CellOf(Data, 0).Text = "SUM(A)";
            page.CellOf(Data, 1).Text = "AB";
            page.Selection.Select(page.CellOf(Header, 0));
            new Synelix.Report.Design.ReportCommand(report).ReplaceText("A", "B",
                Synelix.Report.Design.FindTextOption.TextOption.Case | Synelix.Report.Design.FindTextOption.TextOption.Word,
                Synelix.Report.Design.FindTextOption.ContentOption.Text, Synelix.Report.Design.FindTextOption.ScopeOption.Page, true);
            Assert.Equal(new[] { "SUM(B)", "AB" }, RowText(page, Data));
        }

        /// <summary>
        /// Event code that draws only a compiler warning (an unused local) still compiles and runs.
        /// </summary>
        [Fact]
        public void EventCodeWithOnlyAWarningCompilesAndRuns()
        {
            GridReport report = BuildOrgReport();
            report.BeforePrintEvent = "int unused = 1; SynelixReport.Pages[0].CellOf(0, 0).Text = \"机构名单\";";
            using (PreviewReport preview = report.CreatePreviewReport())
            {
                Assert.Null(report.Compiler.CompileErrors);
                Assert.Equal("机构名单", preview.Pages[0].CellOf(0, 0).Text);
            }
        }

        /// <summary>
        /// The preview form's export menu: a filter from ReportGlobal.FilterRegistry exports the
        /// previewed report to a file, here as HTML and as PDF (the cells in the report's 宋体, which
        /// the PDF filter writes with the fonts folder's simsun.ttc); both files hold the cell values.
        /// </summary>
        [Fact]
        public void PreviewExportsThroughTheRegisteredHTMLAndPDFFilters()
        {
            string html = Path.Combine(Path.GetTempPath(), "ReportTests.html"), pdf = Path.Combine(Path.GetTempPath(), "ReportTests.pdf");
            using (PreviewReport preview = BuildOrgReport().CreatePreviewReport())
            {
                foreach (string filterName in new[] { "HTMLFilter", "PDFFilter" })
                    using (Synelix.Report.Filter.ReportFilter filter = ReportGlobal.FilterRegistry.ItemOf(filterName).CreateInstance())
                    {
                        filter.Report = preview;
                        filter.ExportToFile(filterName == "PDFFilter" ? pdf : html);
                    }
            }
            string htmlText = WebUtility.HtmlDecode(File.ReadAllText(html, Encoding.UTF8));
            string pdfText = PdfPageText(pdf);
            foreach (string value in new[] { "名称", "001", "田径队", "002", "游泳队" })
            {
                Assert.Contains(value, htmlText);
                Assert.Contains(value, pdfText);
            }
        }

        /// <summary>
        /// The Word filter exports the previewed report through Word's document (here the
        /// stand-in of stubs/Office, which saves the text of the document's table cells); each row's
        /// cells come out in order.
        /// </summary>
        [Fact]
        public void PreviewExportsThroughTheRegisteredWordFilter()
        {
            string doc = Path.Combine(Path.GetTempPath(), "ReportTests.doc");
            using (PreviewReport preview = BuildOrgReport().CreatePreviewReport())
            using (Synelix.Report.Filter.ReportFilter filter = ReportGlobal.FilterRegistry.ItemOf("WordFilter").CreateInstance())
            {
                filter.Report = preview;
                filter.ExportToFile(doc);
            }
            string text = File.ReadAllText(doc, Encoding.UTF8);
            foreach (string row in new[] { "代码\t名称", "001\t田径队", "002\t游泳队" })
                Assert.Contains(row, text);
        }

        /// <summary>
        /// The preview's export disposes its filter when the dialog returns; when the collector
        /// later finalizes it, the filter is not disposed again (HTMLFilter.Dispose on its cleared
        /// fields threw on the finalizer thread, which ends the program).
        /// </summary>
        [Fact]
        public void AnExportedFilterDisposedByItsCallerIsNotDisposedAgainWhenCollected()
        {
            GridReport report = BuildOrgReport();
            string html = Path.Combine(Path.GetTempPath(), "ReportTests.collected.html");
            Synelix.Report.Filter.ReportFilter collected;
            using (PreviewReport preview = report.CreatePreviewReport())
            using (Synelix.Report.Filter.ReportFilter filter = ReportGlobal.FilterRegistry.ItemOf("HTMLFilter").CreateInstance())
            {
                filter.Report = preview;
                filter.ExportToFile(html);
                collected = filter;
            }
            // What the collector runs on it (this test host ignores exceptions on the finalizer thread).
            typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(collected, null);
            Assert.Contains("田径队", WebUtility.HtmlDecode(File.ReadAllText(html, Encoding.UTF8)));
        }

        /// <summary>
        /// The designer's move-down command on a selection of two stacked cells: both texts move
        /// one row down and the row below comes up, as moving up does the other way.
        /// </summary>
        [Fact]
        public void MovingASelectionOfTwoRowsDownKeepsBothTexts()
        {
            ProgramStart.Run();
            ReportPage page = new GridReport().Pages.Add();
            page.CellOf(0, 0).Text = "机构名单";
            page.CellOf(1, 0).Text = "2006年";
            page.CellOf(2, 0).Text = "代码";
            page.Selection.SelectRange(page.GetCellsBy(page.CellOf(0, 0), page.CellOf(1, 0)));
            page.Selection.MoveToDown();
            Assert.Equal(new[] { "代码", "机构名单", "2006年" },
                new[] { page.CellOf(0, 0).Text, page.CellOf(1, 0).Text, page.CellOf(2, 0).Text });
        }

        /// <summary>
        /// A column inserted inside a merged block that reaches the page's last row joins the
        /// block in every row, the last one too.
        /// </summary>
        [Fact]
        public void AColumnInsertedInAMergedBlockOnTheLastRowsJoinsItInEveryRow()
        {
            ProgramStart.Run();
            ReportPage page = new GridReport().Pages.Add();
            int last = page.RowCount - 1;
            page.Selection.SelectRange(page.GetCellsBy(page.CellOf(last - 1, 0), page.CellOf(last, 1)));
            page.Selection.Merge();
            page.InsertColumn(0, true);
            Assert.True(page.CellOf(last - 1, 1).Merged);
            Assert.True(page.CellOf(last, 1).Merged);
        }

        /// <summary>
        /// A report copied with its children (GridReport.Assign with Recursion) gets the pages'
        /// cells and the references, and the source keeps its own references.
        /// </summary>
        [Fact]
        public void ARecursiveReportCopyTakesThePageCellsAndTheReferences()
        {
            ProgramStart.Run();
            var source = new GridReport();
            source.Pages.Add().CellOf(0, 0).Text = "机构名单";
            source.Inductions.Add("机构", "Province.Game.MIVETOR");
            var copy = new GridReport();
            copy.Assign(source, true);
            Assert.Equal("机构名单", copy.Pages[0].CellOf(0, 0).Text);
            Assert.Equal(1, copy.Inductions.Count);
            Assert.Equal(1, source.Inductions.Count);
        }

        /// <summary>
        /// Every rotated paper of the page setup's list is found by its kind.
        /// </summary>
        [Fact]
        public void TheRotatedPapersAreFoundByKind()
        {
            foreach (var kind in new[] { System.Drawing.Printing.PaperKind.A3Rotated, System.Drawing.Printing.PaperKind.B4JisRotated, System.Drawing.Printing.PaperKind.JapanesePostcardRotated })
                Assert.Equal(kind, ReportGlobal.ReportEnvironment.FindPaper(kind).Kind);
        }

        /// <summary>
        /// A child table related to its parent by a text column gets the rows whose value equals
        /// the parent row's, a value with a space and a quote included.
        /// </summary>
        [Fact]
        public void AChildTableRelatedByATextColumnGetsTheParentRowsChildren()
        {
            ProgramStart.Run();
            var report = new GridReport();
            var delegations = new DataTable("T_Deleg");
            delegations.Columns.Add("F_Name");
            delegations.Rows.Add("O'Neil 队");
            var athletes = new DataTable("T_Athlete");
            athletes.Columns.Add("F_Deleg");
            athletes.Columns.Add("F_Name");
            athletes.Rows.Add("O'Neil 队", "张三");
            athletes.Rows.Add("田径队", "李四");
            report.DataSet.SourceList.Add(delegations);
            report.DataSet.SourceList.Add(athletes);
            Synelix.Report.DataSet.ReportTable parent = report.DataSet.Tables.Add("Deleg", "", "", "T_Deleg"),
                child = report.DataSet.Tables.Add("Athlete", "", "", "T_Athlete");
            report.DataSet.Relations.Add("DelegAthlete", "Deleg", "F_Name", "Athlete", "F_Deleg");
            parent.RefreshMapping();
            parent.RowIndex = 0;
            Assert.Equal(1, child.Mapping.Rows.Count);
            Assert.Equal("张三", child.Mapping.Rows[0]["F_Name"]);
        }

        /// <summary>
        /// The text shown on the PDF's one page: each shown string's glyph codes mapped back to
        /// characters through the font's ToUnicode table.
        /// </summary>
        private static string PdfPageText(string fileName)
        {
            var reader = new PdfReader(fileName);
            Assert.Equal(1, reader.NumberOfPages);
            var toUnicode = new Dictionary<int, char>();
            PdfDictionary fonts = reader.GetPageN(1).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Font);
            foreach (PdfName key in fonts.Keys)
            {
                var map = (PrStream)PdfReader.GetPdfObject(fonts.GetAsDict(key).Get(PdfName.Tounicode));
                if (map == null)
                    continue; // the built-in STSong-Light (UniGB-UCS2-H): its codes are the characters
                string cmap = Encoding.ASCII.GetString(PdfReader.GetStreamBytes(map));
                foreach (Match m in Regex.Matches(cmap, "<([0-9a-fA-F]{4})>\\s*<([0-9a-fA-F]{4})>\\s*<([0-9a-fA-F]{4})>"))
                    for (int g = Convert.ToInt32(m.Groups[1].Value, 16), u = Convert.ToInt32(m.Groups[3].Value, 16); g <= Convert.ToInt32(m.Groups[2].Value, 16); g++, u++)
                        toUnicode[g] = (char)u;
            }
            var text = new StringBuilder();
            var tokens = new PrTokeniser(reader.GetPageContent(1));
            while (tokens.NextToken())
                if (tokens.TokenType == PrTokeniser.TK_STRING)
                {
                    byte[] codes = Encoding.GetEncoding(28591).GetBytes(tokens.StringValue);
                    for (int i = 0; i + 1 < codes.Length; i += 2)
                        text.Append(toUnicode.TryGetValue(codes[i] << 8 | codes[i + 1], out char c) ? c : (char)(codes[i] << 8 | codes[i + 1]));
                    text.Append('|');
                }
            return text.ToString();
        }
    }
}
