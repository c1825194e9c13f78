/*
 * Turns a GridReport into one HTML document built in a single StringBuilder, then writes it as
 * UTF-8 to a file, a MemoryStream, a returned string or a zip. StartExport resets the buffer and
 * the vertical offset, writes the head, opens the body and emits one CSS class per distinct font
 * collected from every page. Each ExportPage call then lets the matching HTMLPage append
 * absolutely positioned elements, shifted down by the running offset, and FinishedExport closes
 * body and html. HTMLPage and HTMLStringsTool reach the buffer, the font list and the Standlone
 * flag through the internal properties, so all pages write into the same document.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Enterprise.Zip;
using Synelix.Report;

namespace Synelix.Report.Filter.HTML
{
    /// <summary>
    /// HTML过滤器
    /// </summary>
    public class HTMLFilter : ReportFilter
    {
        /// <summary>
        /// One instance, reused for every text cell of every page; it keeps per-call state in its
        /// fields.
        /// </summary>
        private HTMLStringsTool FHTMLStringTool;
        private HTMLPageCollection FHTMLPages;
        /// <summary>
        /// Distinct fonts in first-seen order; an entry's position N is the N in its .ftN class, so
        /// the list must stay unchanged between ExportHTMLFonts and the page exports that look
        /// classes up.
        /// </summary>
        private HTMLFontCollection FHTMLFonts;
        /// <summary>
        /// The single output buffer: StartExport clears it, HTMLPage and HTMLStringsTool append to
        /// it through HTMLWriter, and the Save and ExportTo methods read it whole.
        /// </summary>
        private StringBuilder FHTMLWriter;
        /// <summary>
        /// When true, HTMLPage embeds cell images as base64 data URIs; when false it writes PNG
        /// files to a folder.
        /// </summary>
        private bool FStandlone;
        /// <summary>
        /// Running top offset in pixels for the next page, so pages stack one under another in the
        /// document.
        /// </summary>
        private int FStartPos;

        //初始化类
        public HTMLFilter()
        {
            // Passing this lets each HTMLPage reach the buffer, fonts and Standlone through its
            // collection's Filter property.
            FHTMLPages = new HTMLPageCollection(this);
            FHTMLFonts = new HTMLFontCollection();
            FHTMLStringTool = new HTMLStringsTool();
            FHTMLWriter = new StringBuilder();

            DoumentName = "HTML文档";
            // DefaultExt also supplies the extension of the HTML file written inside the zip
            // exports.
            DefaultExt = "html";
        }

        /// <summary>
        /// 导出HTML的头
        /// </summary>
        private void ExportHTMLHead()
        {
            FHTMLWriter.Append("<html>");
            FHTMLWriter.Append("<head>");
            FHTMLWriter.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            // The title is HTML-encoded so characters such as < or & in it cannot break the
            // markup.
            FHTMLWriter.Append("<title>" + WebUtility.HtmlEncode(Report.Title) + "</title>");
            FHTMLWriter.Append("</head>");
        }
        /// <summary>
        /// 导出HTML的Footer
        /// </summary>
        private void ExportHTMLFooter()
        {
            FHTMLWriter.Append("</html>");
        }
        /// <summary>
        /// 导出HTML的Body的开始
        /// </summary>
        private void ExportHTMLBodyHead()
        {
            FHTMLWriter.Append("<body>");
        }
        /// <summary>
        /// 导出HTML的Body的结束
        /// </summary>
        private void ExportHTMLBodyFooter()
        {
            FHTMLWriter.Append("</body>");
        }
        /// <summary>
        /// 导出HTML的页
        /// </summary>
        private void ExportHTMLPage(int PageIndex, int StartPosition)
        {
            // HTMLPages returns null for an index outside its range, so such an index ends in a
            // NullReferenceException here.
            FHTMLPages[PageIndex].Export(FHTMLFonts, StartPosition);
        }
        /// <summary>
        /// 导出所有页用到的字体
        /// </summary>
        private void ExportHTMLFonts()
        {
            // Clearing first restarts numbering at ft0 for each export. Example: page 0 using
            // fonts A and B and page 1 using B and C yields ft0 for A, ft1 for B and ft2 for C,
            // all in one style block.
            FHTMLFonts.Clear();
            FHTMLWriter.Append("<style type=\"text/css\">");
            for (int i = 0; i < HTMLPages.Count; i++)
            {
                HTMLPages[i].ExportFonts(FHTMLFonts);
            }
            FHTMLWriter.Append("</style>");
        }
        /// <summary>
        /// 导出指定页用到的字体
        /// </summary>
        private void ExportHTMLPageFonts(int PageIndex)
        {
            FHTMLFonts.Clear();
            FHTMLWriter.Append("<style type=\"text/css\">");
            HTMLPages[PageIndex].ExportFonts(FHTMLFonts);
            FHTMLWriter.Append("</style>");
        }

        protected override void SetReport(GridReport Value)
        {
            base.SetReport(Value);
            // Rebuilt with one HTMLPage per report page in the same order, so HTMLPages[i] wraps
            // Report.Pages[i], which ExportPage relies on when it indexes both with the same
            // PageIndex.
            FHTMLPages.Clear();
            for (int i = 0; i < Report.Pages.Count; i++)
            {
                HTMLPages.Add(Report.Pages[i]);
            }
        }
        protected override void SaveToFile(string AFileName)
        {
            // FileMode.Create replaces any existing file. Encoding.UTF8.GetBytes adds no byte
            // order mark; the meta tag in the head declares utf-8 instead.
            using (FileStream Stream = new FileStream(AFileName, FileMode.Create))
            {
                String AHTMLStr = FHTMLWriter.ToString();
                Byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(AHTMLStr);
                Stream.Write(Bytes, 0, Bytes.Length);
                Stream.Close();
            }
        }
        protected override void SaveToStream(MemoryStream stream)
        {
            // The bytes go at the stream's current position and the position is left after them; a
            // caller reading the stream back must rewind it.
            String AHTMLStr = FHTMLWriter.ToString();
            Byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(AHTMLStr);
            stream.Write(Bytes, 0, Bytes.Length);
        }
        protected override void StartExport()
        {
            base.StartExport();

            // Reset so the first page starts at the top of the document.
            FStartPos = 0;

            FHTMLWriter.Clear();
            // Order matters: the head and body opening come first, then the style block, whose
            // font classes must be collected before pages look up their ftN names.
            ExportHTMLHead();
            ExportHTMLBodyHead();
            ExportHTMLFonts();
        }
        protected override void FinishedExport()
        {
            // Closes the body and html tags opened in StartExport, so page content must already be
            // in the buffer.
            ExportHTMLBodyFooter();
            ExportHTMLFooter();
        }
        protected override void ExportPage(int PageIndex)
        {
            ExportHTMLPage(PageIndex, FStartPos);
            // Advances the offset by the page's paper height times 3.779679; a height of 297 gives
            // about 1122.56, passed through MathUtils.Ceil before the next page is placed below
            // it.
            FStartPos += MathUtils.Ceil(Report.Pages[PageIndex].Paper.Height * 3.779679f);
        }
        public string ExportPageToHTML(int PageIndex)
        {
            if (Object.ReferenceEquals(Report, null))
            {
                throw new Exception("未指定报表!");
            }

            // StartApplication is paired with CloseApplication in finally so the latter runs even
            // when an export step throws.
            StartApplication();
            try
            {
                // StartExport still collects fonts from every page, so the style block covers the
                // whole report, while only the requested page's elements are written, at offset 0.
                StartExport();
                StartExportPage(PageIndex);
                ExportPage(PageIndex);
                FinishedExportPage(PageIndex);
                FinishedExport();
                return FHTMLWriter.ToString();
            }
            finally
            {
                CloseApplication();
            }
        }
        public string ExportToHTML()
        {
            // Stream mode with an empty file name makes HTMLPage, when Standlone is off, put
            // images in a folder named from Title under the application path.
            FilterDataType = FilterType.DataType.Stream;
            FileName = "";

            if (Object.ReferenceEquals(Report, null))
            {
                throw new Exception("未指定报表!");
            }

            StartApplication();
            try
            {
                StartExport();
                Export();
                FinishedExport();
                return FHTMLWriter.ToString();
            }
            finally
            {
                CloseApplication();
            }
        }
        public void ExportToZipFile(string AZipFile)
        {
            // Works in a fixed folder named AHTMLName under the application's HTML folder: a
            // leftover copy is deleted first, the HTML file is written there, the folder is zipped
            // into AZipFile, and the finally block removes the folder even when writing or zipping
            // throws.
            string ABasePath = Path.Combine(SysIO.GetApplicationPath(), "HTML");
            string ADirectory = Path.Combine(ABasePath, "AHTMLName");
            if (Directory.Exists(ADirectory))
            {
                Directory.Delete(ADirectory, true);
            }
            Directory.CreateDirectory(ABasePath);
            Directory.CreateDirectory(ADirectory);

            try
            {
                // Example: AZipFile out\report.zip gives report.html inside the working folder.
                String AName = Path.GetFileNameWithoutExtension(AZipFile);
                string AHTMLName = AName + "." + DefaultExt;
                string AFileName = Path.Combine(ADirectory, AHTMLName);
                ExportToFile(AFileName);
                ZipTool.ZipFileDirectory(ADirectory, AZipFile, "", "", 6);
            }
            finally
            {
                Directory.Delete(ADirectory, true);
            }
        }
        public void ExportToZipStream(string AHTMLName, MemoryStream stream)
        {
            // Here the working folder is named by AHTMLName, and the zip is built next to it in
            // the HTML folder, copied into stream from the stream's current position, then
            // deleted.
            string ABasePath = Path.Combine(SysIO.GetApplicationPath(), "HTML");
            string ADirectory = Path.Combine(ABasePath, AHTMLName);
            if (Directory.Exists(ADirectory))
            {
                Directory.Delete(ADirectory, true);
            }
            Directory.CreateDirectory(ABasePath);
            Directory.CreateDirectory(ADirectory);

            try
            {
                // Example: AHTMLName sales.htm gives sales.html in folder HTML\sales.htm and the
                // archive HTML\sales.zip.
                String AName = Path.GetFileNameWithoutExtension(AHTMLName);
                string AHTMLDocName = AName + "." + DefaultExt;
                string AZipFileName = AName + ".zip";
                string AHTMLFileName = Path.Combine(ADirectory, AHTMLDocName);
                string AZipFilePath = Path.Combine(ABasePath, AZipFileName);
                ExportToFile(AHTMLFileName);
                ZipTool.ZipFileDirectory(ADirectory, AZipFilePath, "", "", 6);

                using (FileStream AZipFile = new FileStream(AZipFilePath, FileMode.Open))
                {
                    AZipFile.CopyTo(stream);
                    AZipFile.Close();
                }
                File.Delete(AZipFilePath);
            }
            finally
            {
                Directory.Delete(ADirectory, true);
            }
        }
        public override DialogResult ShowDialog(Form ParentForm = null)
        {
            // The using block disposes the form once ShowExport has returned its dialog result.
            using (HTMLFilterExportForm Form = new HTMLFilterExportForm())
            {
                return Form.ShowExport(this, null);
            }
        }
        public override void DoShowDialog(FilterExportForm AExportForm)
        {
            // Expects an HTMLFilterExportForm; the as-cast yields null for any other form type and
            // reading Standlone then throws.
            FStandlone = (AExportForm as HTMLFilterExportForm).Standlone;
        }

        public HTMLPageCollection HTMLPages { get { return FHTMLPages; } }
        internal HTMLFontCollection HTMLFonts { get { return FHTMLFonts; } }
        internal HTMLStringsTool HTMLStringTool { get { return FHTMLStringTool; } }
        internal StringBuilder HTMLWriter { get { return FHTMLWriter; } }

        /// <summary>
        /// Can also be set directly before an export to choose embedded images without the dialog.
        /// </summary>
        public bool Standlone { get { return FStandlone; } set { FStandlone = value; } }

        public override void Dispose()
        {
            // Afterwards the collections and buffer are null, so an export that reaches
            // StartExport throws.
            FHTMLPages.Clear();
            FHTMLPages = null;
            FHTMLFonts.Clear();
            FHTMLFonts = null;
            FHTMLStringTool = null;
            FHTMLWriter = null;

            base.Dispose();
        }
    }
}
