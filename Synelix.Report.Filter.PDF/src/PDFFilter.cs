/*
 * Writes a report to PDF with iTextSharp, keeping the whole PDF in a MemoryStream until it is
 * saved. StartExport builds the Document from the first report page's paper and margins, binds a
 * PdfWriter to FStream and opens the document. ExportPage then starts a PDF page for each report
 * page and draws its cells onto the writer's direct content in four passes. FinishedExport closes
 * the Document, which completes the PDF in FStream, and SaveToFile or SaveToStream copies it out
 * and closes FStream. All drawing methods share FDocument and FPDFContentByte, so they work only
 * between StartExport and FinishedExport.
 */
using System;
using System.Collections.Generic;
using Synelix.Report;
using Synelix.Enterprise;
using System.Drawing;
using iTextSharp;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using static Synelix.Report.ReportGlobal;
using TextRectangle = iTextSharp.text.Rectangle;

namespace Synelix.Report.Filter.PDF
{
    /// <summary>
    /// pdf文件格式的数据输出插件
    /// </summary>
    public class PDFFilter:ReportFilter 
    {

        #region Private Element..
        /// <summary>
        /// Bound to FDocument and FStream in StartExport; its CloseStream is turned off so that
        /// closing the document leaves FStream readable.
        /// </summary>
        PdfWriter FPDFWriter;
        /// <summary>
        /// Its page size and margins are reset for each report page, and its PageSize.Height is the
        /// base every drawing method subtracts from, because PDF y values grow upward from the
        /// bottom edge.
        /// </summary>
        Document FDocument;
        /// <summary>
        /// Direct content of FPDFWriter: backgrounds, images and frames are drawn on it at absolute
        /// coordinates, so the document margins do not shift them.
        /// </summary>
        PdfContentByte FPDFContentByte;
        /// <summary>
        /// Created anew in each StartExport and given the content byte for every non-blank cell
        /// text.
        /// </summary>
        PDFStringsTool FStringTool;
        /// <summary>
        /// Receives the whole PDF; it stays open after FDocument.Close and is closed only by
        /// SaveToFile or SaveToStream.
        /// </summary>
        MemoryStream FStream;
        #endregion

        #region 构造函数..

        public PDFFilter() {
            base.DoumentName = " PDF文档";
            base.DefaultExt = "pdf";
        }

        #endregion

        /// <summary>
        /// Sizes the initial Document from Pages[0] only, multiplying every paper and margin value
        /// by 2.834759. The rectangle takes its width from PageHeight and its height from
        /// PageWidth, so a landscape paper gives a page Paper.Height wide and Paper.Width tall, and
        /// a portrait paper the reverse: landscape Width 210, Height 297 gives about 841.9 by
        /// 595.3. Margins are scaled the same way in both branches.
        /// </summary>
        private Document CreateDoumentByFirstPage() {
            ReportPage Page = base.Report.Pages[0];
            Single PageWidth, PageHeight;
            Single Left, Top, Right, Bottom;

            if (Page.Paper.Landscape) {
                PageWidth = Page.Paper.Width * 2.834759f;
                PageHeight = Page.Paper.Height * 2.834759f;

                Left = Page.Margins.Left * 2.834759f;
                Top = Page.Margins.Top * 2.834759f;
                Right = Page.Margins.Right * 2.834759f;
                Bottom = Page.Margins.Bottom * 2.834759f;
            }
            else {
                PageWidth = Page.Paper.Height * 2.834759f;
                PageHeight = Page.Paper.Width * 2.834759f;

                Left = Page.Margins.Left * 2.834759f;
                Top = Page.Margins.Top * 2.834759f;
                Right = Page.Margins.Right * 2.834759f;
                Bottom = Page.Margins.Bottom * 2.834759f;
            }
            TextRectangle PageSize = new TextRectangle(PageHeight, PageWidth);
            return new Document(PageSize, Left, Right, Top, Bottom);
        }

        /// <summary>
        /// Uses the same scaling and width/height rule as CreateDoumentByFirstPage. iText applies a
        /// new page size and new margins to the page that NewPage starts, so both setters must come
        /// before NewPage.
        /// </summary>
        protected void CreateDocumentPage(ReportPage Page) {
            Single PageWidth, PageHeight;
            Single Left, Top, Right, Bottom;

            if (Page.Paper.Landscape) {
                PageWidth = Page.Paper.Width * 2.834759f;
                PageHeight = Page.Paper.Height * 2.834759f;

                Left = Page.Margins.Left * 2.834759f;
                Top = Page.Margins.Top * 2.834759f;
                Right = Page.Margins.Right * 2.834759f;
                Bottom = Page.Margins.Bottom * 2.834759f;
            }
            else {
                PageWidth = Page.Paper.Height * 2.834759f;
                PageHeight = Page.Paper.Width * 2.834759f;

                Left = Page.Margins.Left * 2.834759f;
                Top = Page.Margins.Top * 2.834759f;
                Right = Page.Margins.Right * 2.834759f;
                Bottom = Page.Margins.Bottom * 2.834759f;
            }

            FDocument.SetPageSize(new TextRectangle(PageHeight, PageWidth));
            FDocument.SetMargins(Left, Right, Top, Bottom);
            FDocument.NewPage();
        }

        #region 继承 ..
        //初始化导出标识引擎环境
        protected override void StartApplication() {
        }

        //开始导出一个导出对象..
        protected override void StartExport() {
            base.StartExport();

            // Each export gets a new document, stream, writer and string tool, so nothing is
            // carried over from an earlier export's PDF.
            FDocument = CreateDoumentByFirstPage();
            FStream = new MemoryStream();
            // The writer must be attached before Document.Open so that it receives the document's
            // output; with CloseStream false, FStream survives FDocument.Close for the save
            // methods.
            FPDFWriter = PdfWriter.GetInstance(FDocument, FStream);
            FPDFWriter.CloseStream = false;
            FDocument.Open();
            FPDFContentByte = FPDFWriter.DirectContent;
            FStringTool = new PDFStringsTool();
        }

        //完成导出一个导出对象
        protected override void FinishedExport() {
            base.FinishedExport();
            // Closing the document writes the rest of the PDF into FStream; before this the stream
            // does not hold a complete file.
            FDocument.Close();
        }

        //导出指定页
        protected override void ExportPage(int PageIndex) {
            CreateDocumentPage(base.Report.Pages[PageIndex]);

            // First of four passes over the same cells: backgrounds, images, frames, then text.
            // Later drawing covers earlier drawing, so frames lie over images and text lies on
            // top. Each pass raises OnStartExportCell and OnFinishedExportCell for every cell, so
            // handlers see each cell four times per page. When ProssMessage is true, DoEvents
            // processes pending Windows Forms messages before each cell.
            for (int i = 0; i < base.Report.Pages[PageIndex].Cells.Count; i++) {
                if (base.ProssMessage) {
                    System.Windows.Forms.Application.DoEvents();
                }
                if (!object.ReferenceEquals(base.OnStartExportCell, null)) {
                    base.OnStartExportCell(this, new CellEventArgs(base.Report.Pages[PageIndex].Cells[i]));
                }
                ExportCellBody(base.Report.Pages[PageIndex].Cells[i]);
                if (!object.ReferenceEquals(base.OnFinishedExportCell, null)) {
                    base.OnFinishedExportCell(this, new CellEventArgs(base.Report.Pages[PageIndex].Cells[i]));
                }
            }

            for (int i = 0; i < base.Report.Pages[PageIndex].Cells.Count; i++) {
                if (base.ProssMessage) {
                    System.Windows.Forms.Application.DoEvents();
                }
                if (!object.ReferenceEquals(base.OnStartExportCell, null)) {
                    base.OnStartExportCell(this, new CellEventArgs(base.Report.Pages[PageIndex].Cells[i]));
                }
                ExportCellImage(base.Report.Pages[PageIndex].Cells[i]);
                if (!object.ReferenceEquals(base.OnFinishedExportCell, null)) {
                    base.OnFinishedExportCell(this, new CellEventArgs(base.Report.Pages[PageIndex].Cells[i]));
                }
            }

            for (int i = 0; i < base.Report.Pages[PageIndex].Cells.Count; i++) {
                if (base.ProssMessage) {
                    System.Windows.Forms.Application.DoEvents();
                }
                if (!object.ReferenceEquals(base.OnStartExportCell, null)) {
                    base.OnStartExportCell(this, new CellEventArgs(base.Report.Pages[PageIndex].Cells[i]));
                }                
                ExportCellFrame(base.Report.Pages[PageIndex].Cells[i]);
                if (!object.ReferenceEquals(base.OnFinishedExportCell, null)) {
                    base.OnFinishedExportCell(this, new CellEventArgs(base.Report.Pages[PageIndex].Cells[i]));
                }
            }

            for (int i = 0; i < base.Report.Pages[PageIndex].Cells.Count; i++) {
                if (base.ProssMessage) {
                    System.Windows.Forms.Application.DoEvents();
                }
                if (!object.ReferenceEquals(base.OnStartExportCell, null)) {
                    base.OnStartExportCell(this, new CellEventArgs(base.Report.Pages[PageIndex].Cells[i]));
                }
                ExportCellText(base.Report.Pages[PageIndex].Cells[i]);
                if (!object.ReferenceEquals(base.OnFinishedExportCell, null)) {
                    base.OnFinishedExportCell(this, new CellEventArgs(base.Report.Pages[PageIndex].Cells[i]));
                }
            }
        }

        #endregion

        //开始导出网格单元背景颜色..
        protected void ExportCellBody(ReportCell Cell) 
        {
            // Cells in a PageFreeBand are skipped here and in the other three drawing methods.
            if (!(Cell.PageBand is PageFreeBand) )
            {
                // Of a merged group only the master cell is drawn; the other cells of the merge
                // are skipped.
                if (!(Cell.Merged && !Cell.IsMastrCell)) {
                    if (Cell.BackColor != ReportColor.Transparent) {                        
                        System.Drawing.Rectangle Rect = Cell.DesignRect;

                        // Design values are scaled by 0.75 and the rectangle is inset by 0.375 on
                        // each side; y is the page height minus the scaled bottom edge. Example:
                        // Left 100, Top 40, Width 80, Height 20 on an 842-high page gives l
                        // 75.375, t 842 - 45 + 0.375 = 797.375, w 59.25, h 14.25.
                        Single l = Rect.Left * 0.75f + 0.375F;
                        Single t = FDocument.PageSize.Height - Rect.Bottom * 0.75f + 0.375f;
                        Single w = Rect.Width * 0.75f - 0.75f;
                        Single h = Rect.Height * 0.75f - 0.75f;
                        // The outline stroked by FillStroke uses the fill colour too, so the edge
                        // matches the body.
                        FPDFContentByte.SetRgbColorFill(Cell.BackColor.Color.R, Cell.BackColor.Color.G, Cell.BackColor.Color.B);
                        FPDFContentByte.SetRgbColorStroke(Cell.BackColor.Color.R, Cell.BackColor.Color.G, Cell.BackColor.Color.B);
                        FPDFContentByte.Rectangle(l, t, w, h);
                        FPDFContentByte.FillStroke();
                    }
                }
            }
        }

        /// <summary>
        /// A side whose Style is DashStyle.Custom is not drawn; every other side gets its own
        /// colour and a width scaled by 0.75. Left and top lines are drawn for each drawn cell, but
        /// bottom and right lines only on the outer edge, so an inner shared edge comes from the
        /// neighbouring cell's left or top line.
        /// </summary>
        protected void ExportCellFrame(ReportCell Cell) {
            if (!(Cell.PageBand is PageFreeBand))
            {
                if (!(Cell.Merged && !Cell.IsMastrCell))
                {
                    FPDFContentByte.SetRgbColorFill(ReportColor.Transparent.Color.R, ReportColor.Transparent.Color.G, ReportColor.Transparent.Color.B);
                    if (Cell.Frame.Left.Style != System.Drawing.Drawing2D.DashStyle.Custom) {
                        FPDFContentByte.SetRgbColorStroke(Cell.Frame.Left.Color.Color.R, Cell.Frame.Left.Color.Color.G, Cell.Frame.Left.Color.Color.B);
                        FPDFContentByte.SetLineWidth(Cell.Frame.Left.Width * 0.75f);
                        FPDFContentByte.MoveTo(Cell.DesignRect.Left * 0.75f, FDocument.PageSize.Height - Cell.DesignRect.Top * 0.75f);
                        FPDFContentByte.LineTo(Cell.DesignRect.Left * 0.75f, FDocument.PageSize.Height - Cell.DesignRect.Bottom * 0.75f);
                        FPDFContentByte.Stroke();
                    }

                    if (Cell.Frame.Top.Style != System.Drawing.Drawing2D.DashStyle.Custom) {
                        FPDFContentByte.SetRgbColorStroke(Cell.Frame.Top.Color.Color.R, Cell.Frame.Top.Color.Color.G, Cell.Frame.Top.Color.Color.B);
                        FPDFContentByte.SetLineWidth(Cell.Frame.Top.Width * 0.75f);
                        FPDFContentByte.MoveTo(Cell.DesignRect.Left * 0.75f, FDocument.PageSize.Height - Cell.DesignRect.Top * 0.75f);
                        FPDFContentByte.LineTo(Cell.DesignRect.Right * 0.75f, FDocument.PageSize.Height - Cell.DesignRect.Top * 0.75f);
                        FPDFContentByte.Stroke();
                    }
                    
                    if (Cell.Frame.Bottom.Style != System.Drawing.Drawing2D.DashStyle.Custom) {
                        // The bottom line is drawn only when the cell or its merge ends on the
                        // page's last row, or ends its band's last row and the next band is a
                        // PageFreeBand. On a 10-row page, the first test passes only for a
                        // MergeBottomRightCell.RowIndex of 9.
                        if (Cell.MergeBottomRightCell.RowIndex == Cell.Page.RowCount - 1 || (Cell.MergeBottomRightCell.RowIndex == Cell.PageBand.EndRowIndex && Cell.NextPageBand is PageFreeBand))
                        {
                            FPDFContentByte.SetRgbColorStroke(Cell.Frame.Bottom.Color.Color.R, Cell.Frame.Bottom.Color.Color.G, Cell.Frame.Bottom.Color.Color.B);
                            FPDFContentByte.SetLineWidth(Cell.Frame.Bottom.Width * 0.75f);
                            FPDFContentByte.MoveTo(Cell.DesignRect.Left * 0.75f, FDocument.PageSize.Height - Cell.DesignRect.Bottom * 0.75f);
                            FPDFContentByte.LineTo(Cell.DesignRect.Right * 0.75f, FDocument.PageSize.Height - Cell.DesignRect.Bottom * 0.75f);
                            FPDFContentByte.Stroke();
                        }
                    }

                    // The right line is drawn only when the cell or its merge ends in the page's
                    // last column.
                    if (Cell.MergeBottomRightCell.ColumnIndex == Cell.Page.ColumnCount - 1 &&
                        Cell.Frame.Right.Style != System.Drawing.Drawing2D.DashStyle.Custom) {
                            FPDFContentByte.SetRgbColorStroke(Cell.Frame.Right.Color.Color.R, Cell.Frame.Right.Color.Color.G, Cell.Frame.Right.Color.Color.B);
                            FPDFContentByte.SetLineWidth(Cell.Frame.Right.Width * 0.75f);

                            FPDFContentByte.MoveTo(Cell.DesignRect.Right * 0.75f, FDocument.PageSize.Height - Cell.DesignRect.Top * 0.75f);
                            FPDFContentByte.LineTo(Cell.DesignRect.Right * 0.75f, FDocument.PageSize.Height - Cell.DesignRect.Bottom * 0.75f);
                            FPDFContentByte.Stroke();
                        }

                    

                }
            }
        }

        //开始导出网格单元图像..
        protected void ExportCellImage(ReportCell Cell) {
            if (!(Cell.PageBand is PageFreeBand))
            {
                if (!(Cell.Merged && !Cell.IsMastrCell)) {
                    // A cell with no embedded object, or with no image in it, returns without
                    // drawing.
                    if (object.ReferenceEquals(Cell.EmbedObject, null)) {
                        return;
                    }
                    if (object.ReferenceEquals(Cell.EmbedObject.Image, null)) {
                        return;
                    }

                    System.Drawing.Rectangle Rect = Cell.DesignRect;
                    System.Drawing.Rectangle DesignRect = new System.Drawing.Rectangle(
                        MathUtils.Floor(Rect.Left * 0.75F),
                        MathUtils.Floor(Cell.DesignRect.Top * 0.75F),
                        MathUtils.Floor(Cell.DesignRect.Width * 0.75F),
                        MathUtils.Floor(Cell.DesignRect.Height * 0.75F)
                        );
                    // SetPaintParams must come before GetInnerPaintRect on the shared
                    // ReportPaintImageTool; the image's size and position come only from the
                    // returned NewRect.
                    ReportGlobal.ReportPaintImageTool.SetPaintParams(Cell.EmbedObject.Image, DesignRect, Cell.EmbedObject.FillMode, Cell.EmbedObject.Alignment, Cell.EmbedObject.Transparent);
                    System.Drawing.Rectangle NewRect = new System.Drawing.Rectangle();
                    Int32 NewStartXPos, NewStartYPos;
                    ReportGlobal.ReportPaintImageTool.GetInnerPaintRect(out NewRect, out NewStartXPos, out NewStartYPos);

                    // Works on a copy, so MakeTransparent does not change the cell's own image.
                    System.Drawing.Bitmap Mp = new Bitmap(Cell.EmbedObject.Image);
                    Mp.MakeTransparent(Cell.EmbedObject.Transparent.Color);

                    // The cell's back colour is laid under the image as the colour for transparent
                    // pixels, and the result goes to the PDF as PNG data.
                    System.Drawing.Bitmap FlatMp = new Bitmap(Mp.Width, Mp.Height);
                    using (Graphics FlatGraphics = Graphics.FromImage(FlatMp))
                    {
                        // Alpha is forced to 255, so the flattened bitmap is fully opaque even
                        // when the cell's back colour is transparent.
                        FlatGraphics.Clear(System.Drawing.Color.FromArgb(255, Cell.BackColor.Color));
                        FlatGraphics.DrawImage(Mp, 0, 0, Mp.Width, Mp.Height);
                    }
                    MemoryStream ImgStream = new MemoryStream();
                    FlatMp.Save(ImgStream, System.Drawing.Imaging.ImageFormat.Png);
                    iTextSharp.text.Image Img = iTextSharp.text.Image.GetInstance(ImgStream.ToArray());
                    // The height gets 0.75 extra, and the lower-left corner sits 0.375 right of
                    // NewRect.Left and 1.125 below the flipped bottom edge: NewRect Left 30,
                    // Bottom 100 on an 842-high page places it at (30.375, 740.875).
                    Img.ScaleAbsolute(NewRect.Width, NewRect.Height + (0.75f));
                    Img.SetAbsolutePosition(NewRect.Left + 0.375f, FDocument.PageSize.Height - NewRect.Bottom - 1.125f);
                    FPDFContentByte.AddImage(Img);
                }
            }            
        }

        //开始导出网格单元文本..
        protected void ExportCellText(ReportCell Cell) {

            if (!(Cell.PageBand is PageFreeBand))
            {                
                if (!(Cell.Merged && !Cell.IsMastrCell)) {
                    // For SecondCalc cells the text is rebuilt from GetPrintValues and written
                    // back into Cell.Text, so the value stays in the cell after export; a null
                    // value becomes an empty string.
                    if (Cell.SecondCalc) {
                        Object PrintValue = Cell.GetPrintValues();
                        if (object.ReferenceEquals(PrintValue, null)) {
                            Cell.Text = "";
                        }
                        else {
                            Cell.Text = PrintValue.ToString();
                        }
                    }
                    // Text made only of whitespace is not drawn.
                    if (Cell.Text.Trim() != null && Cell.Text.Trim().Length > 0) {
                        FStringTool.DrawCellText(Cell, FPDFContentByte);                    
                    }
                }
            }

        }

        /// <summary>
        /// Rewinds FStream and copies the whole PDF into a file created or overwritten at FileName,
        /// then closes FStream. Each export can therefore be saved once; the next StartExport makes
        /// a new stream.
        /// </summary>
        protected override void SaveToFile(string FileName) {            
            using(FileStream NewStream = new FileStream(FileName, FileMode.Create)){
                FStream.Position = 0;
                FStream.CopyTo(NewStream);
                NewStream.Close();
            }
            FStream.Close();
        }

        /// <summary>
        /// Writes into the caller's stream from that stream's current position and leaves it after
        /// the PDF; FStream is closed as in SaveToFile.
        /// </summary>
        protected override void SaveToStream(MemoryStream stream) {
            FStream.Position = 0;
            FStream.CopyTo(stream);
            FStream.Close();
        }

        #region IDispose Support

        /// <summary>
        /// Drops the references to the writer, document, content, string tool and stream, then runs
        /// base.Dispose.
        /// </summary>
        public override void Dispose() {
            FPDFWriter = null;
            FDocument = null;
            FPDFContentByte = null;
            FStringTool = null;
            FStream = null;
            base.Dispose();
        }
        #endregion

    }
}
