/*
 * Writes one report page into the filter's shared HTML buffer as absolutely positioned elements.
 * Export makes three passes over the page's cells, first background and border divs, then images,
 * then text, so later elements are painted over earlier ones; each pass skips cells in a
 * PageFreeBand and merged cells other than the master cell. Every top coordinate is shifted by the
 * start offset handed in by the filter, which stacks pages vertically. HTMLFilter runs ExportFonts
 * for all pages in StartExport, before Export, whose text pass maps each cell's font back to the
 * ftN class that run created.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Net;
using Synelix.Report;
using Synelix.Enterprise;

namespace Synelix.Report.Filter.HTML
{
    /// <summary>
    /// HTML页对象
    /// </summary>
    public class HTMLPage
    {
        /// <summary>
        /// Back reference used to reach the owning HTMLFilter and this page's index.
        /// </summary>
        private HTMLPageCollection FCollection;
        private ReportPage FReportPage;
        /// <summary>
        /// This page's offset in pixels within the whole document; set at the start of Export and
        /// added to every top value.
        /// </summary>
        private int FPageStartPos;

        //初始化类
        public HTMLPage(HTMLPageCollection collection, ReportPage reportpage)
        {
            FCollection = collection;
            FReportPage = reportpage;
        }

        /// <summary>
        /// 得到线条的样式
        /// </summary>
        private string GetLineStyleName(DashStyle Style)
        {
            // Maps to CSS border styles: DashDot counts as dashed, DashDotDot as dotted, any other
            // style as solid. The surrounding spaces let the result sit between color and width,
            // as in border-top:#ff0000  dashed 1px;.
            switch (Style)
            {
                case DashStyle.Dash:
                case DashStyle.DashDot: return " dashed ";
                case DashStyle.Dot:
                case DashStyle.DashDotDot: return " dotted ";
                case DashStyle.Solid: return " solid ";
                default: return " solid ";
            }
        }
        /// <summary>
        /// 得到颜色名称
        /// </summary>
        private string GetHTMLColorName(ReportColor color)
        {
            // For an opaque color the ARGB int is negative, so Convert.ToString(...,16) writes all
            // eight hex digits and Substring(2) drops the alpha pair. Example: opaque red is
            // -65536, written ffff0000, giving #ff0000 with a trailing space.
            return "#" + Convert.ToString(color.Color.ToArgb(), 16).Substring(2) + " ";
        }
        /// <summary>
        /// 得到字体的名称
        /// </summary>
        private string GetFontStyleName(ReportCell Cell, HTMLFontCollection Fonts)
        {
            // Relies on Fonts being the collection filled by ExportFonts, whose ftN rule numbers
            // match IndexOf positions; a font not found falls back to the ft0 class.
            int Index = Fonts.IndexOf(Cell.Font);
            if (Index >= 0)
            {
                return "ft" + Index.ToString();
            }
            else
            {
                return "ft0";
            }
        }
        private string GetImageName(ReportCell Cell, string AExtName)
        {
            // Example: cell 5 on page 2 with extension png gives Page2Cell5.png, so each cell of
            // an export gets its own file name.
            return String.Format("Page{0}Cell{1}.{2}", Cell.Page.Index, Cell.Index, AExtName);
        }

        /// <summary>
        /// 导出页到HTML
        /// </summary>
        public void Export(HTMLFontCollection Fonts, int StartPos = 0)
        {
            // Kept in a field so the Export helpers below can add it to their top values.
            FPageStartPos = StartPos;

            //1.先导出背景
            for (int i = 0; i < FReportPage.Cells.Count; i++)
            {
                // Pass 1: background and border divs. Each of the three passes fires
                // OnStartExportCell and OnFinishedExportCell, so handlers run three times per
                // cell. DoEvents lets pending window messages be processed when ProssMessage is
                // set.
                if (Filter.ProssMessage)
                {
                    Application.DoEvents();
                }

                if (!Object.ReferenceEquals(Filter.OnStartExportCell, null))
                {
                    Filter.OnStartExportCell(Filter, new CellEventArgs(FReportPage.Cells[i]));
                }
                // Cells in a PageFreeBand are not exported; of a merged block only the master cell
                // is written.
                if (!(FReportPage.Cells[i].PageBand is PageFreeBand))
                {
                    if ((!FReportPage.Cells[i].Merged) || FReportPage.Cells[i].IsMastrCell)
                    {
                        ExportCellBody(FReportPage.Cells[i]);
                    }
                }
                if (!Object.ReferenceEquals(Filter.OnFinishedExportCell, null))
                {
                    Filter.OnFinishedExportCell(Filter, new CellEventArgs(FReportPage.Cells[i]));
                }
            }

            //2.先导出图形
            for (int i = 0; i < FReportPage.Cells.Count; i++)
            {
                // Pass 2: images, written after every background so they come later in document
                // order and paint above them.
                if (Filter.ProssMessage)
                {
                    Application.DoEvents();
                }

                if (!Object.ReferenceEquals(Filter.OnStartExportCell, null))
                {
                    Filter.OnStartExportCell(Filter, new CellEventArgs(FReportPage.Cells[i]));
                }
                if (!(FReportPage.Cells[i].PageBand is PageFreeBand))
                {
                    if ((!FReportPage.Cells[i].Merged) || FReportPage.Cells[i].IsMastrCell)
                    {
                        ExportCellImage(FReportPage.Cells[i]);
                    }
                }
                if (!Object.ReferenceEquals(Filter.OnFinishedExportCell, null))
                {
                    Filter.OnFinishedExportCell(Filter, new CellEventArgs(FReportPage.Cells[i]));
                }
            }

            //3.最后导出文字
            for (int i = 0; i < FReportPage.Cells.Count; i++)
            {
                // Pass 3: text, written last so it is painted over backgrounds and images.
                if (Filter.ProssMessage)
                {
                    Application.DoEvents();
                }

                if (!Object.ReferenceEquals(Filter.OnStartExportCell, null))
                {
                    Filter.OnStartExportCell(Filter, new CellEventArgs(FReportPage.Cells[i]));
                }
                if (!(FReportPage.Cells[i].PageBand is PageFreeBand))
                {
                    if ((!FReportPage.Cells[i].Merged) || FReportPage.Cells[i].IsMastrCell)
                    {
                        ExportCellText(FReportPage.Cells[i], Fonts);
                    }
                }
                if (!Object.ReferenceEquals(Filter.OnFinishedExportCell, null))
                {
                    Filter.OnFinishedExportCell(Filter, new CellEventArgs(FReportPage.Cells[i]));
                }
            }
        }
        /// <summary>
        /// 导出字体
        /// </summary>
        public void ExportFonts(HTMLFontCollection Fonts)
        {
            // Adds each not-yet-seen font and appends its CSS rule right away, so the rule number
            // Fonts.Count - 1 equals the font's index. The rule's color comes from the cell that
            // first added the font; later cells with equal font settings reuse that class.
            for (int i = 0; i < FReportPage.Cells.Count; i++)
            {
                if (Fonts.IndexOf(FReportPage.Cells[i].Font) == -1)
                {
                    Fonts.Add(FReportPage.Cells[i].Font);

                    string ADecoration = "";
                    string AWeight = "";
                    string AStyle = "";
                    if (FReportPage.Cells[i].Font.Bold)
                    {
                        AWeight = " font-weight: bold;";
                    }
                    if (FReportPage.Cells[i].Font.Italic)
                    {
                        AStyle = " font-style: italic;";
                    }
                    if (FReportPage.Cells[i].Font.Underline)
                    {
                        ADecoration = " text-decoration: underline";
                    }
                    // With both underline and strikeout the value becomes text-decoration:
                    // underline line-through.
                    if (FReportPage.Cells[i].Font.Strikeout)
                    {
                        if (FReportPage.Cells[i].Font.Underline)
                        {
                            ADecoration += " line-through";
                        }
                        else
                        {
                            ADecoration = " text-decoration: line-through";
                        }
                    }
                    if ((ADecoration != null) && (ADecoration.Length > 0))
                    {
                        ADecoration += ";";
                    }
                    // Point size becomes pixels as Size * 96 / 72, truncated by the int cast: 9pt
                    // gives 12px, 11pt gives 14.67 and so 14px.
                    HTMLWriter.Append("\r\n.ft" + (Fonts.Count - 1).ToString()
                        + "{font-size:" + ((int)(FReportPage.Cells[i].Font.Size * 96f / 72f)) + "px"
                        + ";font-family:" + FReportPage.Cells[i].Font.Name + (";color:" + GetHTMLColorName(FReportPage.Cells[i].ForceColor)) + ";"
                        + AWeight + AStyle + ADecoration + "}");
                }
            }
        }
        /// <summary>
        /// 导出单元格背景
        /// </summary>
        protected void ExportCellBody(ReportCell Cell)
        {
            //开始DIV
            HTMLWriter.Append("\r\n<div style=");
            HTMLWriter.Append("\"");

            // Size and position come straight from DesignRect in pixels; only top adds the page
            // offset.
            HTMLWriter.Append("height:" + Cell.DesignRect.Height + "px;");
            HTMLWriter.Append("width:" + Cell.DesignRect.Width + "px;");
            // A transparent back color writes no background, leaving what lies beneath visible.
            if (Cell.BackColor != ReportColor.Transparent)
            {
                HTMLWriter.Append("background:" + GetHTMLColorName(Cell.BackColor) + ";");
            }
            // A border side is written only if its style is not Custom, its color is not
            // transparent and its width is above zero.
            if ((Cell.Frame.Top.Style != DashStyle.Custom)
                && (Cell.Frame.Top.Color != ReportColor.Transparent)
                && (Cell.Frame.Top.Width > 0))
            {
                HTMLWriter.Append("border-top:" + GetHTMLColorName(Cell.Frame.Top.Color) + GetLineStyleName(Cell.Frame.Top.Style)
                    + Cell.Frame.Top.Width + "px;");
            }
            if ((Cell.Frame.Left.Style != DashStyle.Custom)
                && (Cell.Frame.Left.Color != ReportColor.Transparent)
                && (Cell.Frame.Left.Width > 0))
            {
                HTMLWriter.Append("border-left:" + GetHTMLColorName(Cell.Frame.Left.Color) + GetLineStyleName(Cell.Frame.Left.Style)
                    + Cell.Frame.Left.Width + "px;");
            }
            // Each cell writes its top and left borders; the right border only for a block ending
            // in the last column, and the bottom border only on the last row or at the end of a
            // band followed by a PageFreeBand. Inner lines thus come once, from the neighbour's
            // top or left edge.
            if ((Cell.MergeBottomRightCell.ColumnIndex == (Cell.Page.ColumnCount - 1))
                && (Cell.Frame.Right.Style != DashStyle.Custom)
                && (Cell.Frame.Right.Color != ReportColor.Transparent)
                && (Cell.Frame.Right.Width > 0))
            {
                HTMLWriter.Append("border-right:" + GetHTMLColorName(Cell.Frame.Right.Color) + GetLineStyleName(Cell.Frame.Right.Style)
                    + Cell.Frame.Right.Width + "px;");
            }
            if ((Cell.MergeBottomRightCell.RowIndex == (Cell.Page.RowCount - 1))
                ||((Cell.MergeBottomRightCell.RowIndex == Cell.PageBand.EndRowIndex)
                && (Cell.MergeBottomRightCell.NextPageBand is PageFreeBand)))
            {
                if ((Cell.Frame.Bottom.Style != DashStyle.Custom)
                && (Cell.Frame.Bottom.Color != ReportColor.Transparent)
                && (Cell.Frame.Bottom.Width > 0))
                {
                    HTMLWriter.Append("border-bottom:" + GetHTMLColorName(Cell.Frame.Bottom.Color) + GetLineStyleName(Cell.Frame.Bottom.Style)
                        + Cell.Frame.Bottom.Width + "px;");
                }
            }

            // Example: DesignRect.Top 40 on a page starting at 1123 gives top:1163px.
            HTMLWriter.Append(" position:absolute;" + "top:" + (Cell.DesignRect.Top + FPageStartPos) + "px;left:" + Cell.DesignRect.Left + "px;");

            HTMLWriter.Append("\"");
            //结束DIV
            HTMLWriter.Append("></div>");
        }

        /// <summary>
        /// 导出图形到HTML
        /// </summary>
        protected void ExportCellImage(ReportCell Cell)
        {
            // Cells with no embedded object or no image produce nothing in this pass.
            if (Object.ReferenceEquals(Cell.EmbedObject, null))
            {
                return;
            }
            if (Object.ReferenceEquals(Cell.EmbedObject.Image, null))
            {
                return;
            }

            int x, y, w = 0, h = 0;

            //1.得到绘图的实际位置
            ReportGlobal.ReportPaintImageTool.SetPaintParams(Cell.EmbedObject.Image, Cell.DesignRect, Cell.EmbedObject.FillMode, Cell.EmbedObject.Alignment, Cell.EmbedObject.Transparent);
            Rectangle Rect = new Rectangle();
            // SetPaintParams is called on the shared ReportGlobal.ReportPaintImageTool before
            // GetInnerPaintRect on the same object, which returns the image placement and the
            // drawn size w by h.
            ReportGlobal.ReportPaintImageTool.GetInnerPaintRect(out Rect, out w, out h);
            y = Rect.Top;
            x = Rect.Left;
            // Shifts the image one pixel down or right when a visible top or left border is drawn,
            // using the same test as ExportCellBody.
            if ((Cell.Frame.Top.Style != DashStyle.Custom)
                && (Cell.Frame.Top.Color != ReportColor.Transparent)
                && (Cell.Frame.Top.Width > 0))
            {
                y += 1;
            }
            if ((Cell.Frame.Left.Style != DashStyle.Custom)
                && (Cell.Frame.Left.Color != ReportColor.Transparent)
                && (Cell.Frame.Left.Width > 0))
            {
                x += 1;
            }

            //2.创建一个大小合适的位图
            Bitmap ABitmap = new Bitmap(Cell.EmbedObject.Image, w, h);
            // The bitmap is resized to w by h, and the cell's Transparent color becomes
            // transparent in it before encoding as PNG.
            ABitmap.MakeTransparent(Cell.EmbedObject.Transparent.Color);

            //3.得到HTML
            if (Filter.Standlone)
            {
                // The PNG is inlined as a base64 data URI, so the HTML needs no side files.
                string Base64Image = ConvertTool.ToBase64String(ABitmap, ImageFormat.Png);

                HTMLWriter.Append("\r\n<img style=\"position:absolute; top:" + (y + FPageStartPos) + "px;left:" + x + "px;" + " width: " + w + "px" + "; height: " + h + "px;\"");
                HTMLWriter.Append(" src=\"data:image/png;base64," + Base64Image + "\"/>");
            }
            else
            {
                String AFileName = "";
                String AFilePath = "";
                // File mode names the folder after the output file and places it beside it;
                // otherwise, as set by ExportToHTML, Title and the application path are used.
                // Example: FileName out\rep.html gives out\rep.files\Page0Cell3.png, referenced as
                // rep.files\Page0Cell3.png.
                if (Filter.FilterDataType == FilterType.DataType.File)
                {
                    AFileName = Path.GetFileNameWithoutExtension(Filter.FileName);
                    AFilePath = Path.GetDirectoryName(Filter.FileName);
                }
                else
                {
                    AFileName = Filter.Title;
                    AFilePath = SysIO.GetApplicationPath();
                }
                string ADirectory = AFileName + ".files";
                string AFullName = Path.Combine(ADirectory, GetImageName(Cell, "png"));
                string AFullDirectory = Path.Combine(AFilePath, ADirectory);

                if (!Directory.Exists(AFullDirectory))
                {
                    Directory.CreateDirectory(AFullDirectory);
                }

                ABitmap.Save(Path.Combine(AFilePath, AFullName), ImageFormat.Png);

                HTMLWriter.Append("\r\n<img style=\"position:absolute; top:" + (y + FPageStartPos) + "px;left:" + x + "px;" + " width: " + w + "px" + "; height: " + h + "px;\"");
                // The src is relative to AFilePath, so it resolves only for an HTML file that sits
                // in that directory.
                HTMLWriter.Append(" src=\"" + WebUtility.HtmlEncode(AFullName) + "\"/>");
            }
        }
        /// <summary>
        /// 导出文字到HTML
        /// </summary>
        protected void ExportCellText(ReportCell Cell, HTMLFontCollection Fonts)
        {
            // Whitespace-only text is skipped; the rest goes to the shared HTMLStringsTool with
            // the page offset and the cell's ftN class.
            if ((Cell.Text.Trim() != null) && (Cell.Text.Trim().Length > 0))
            {
                string FontStyleName = GetFontStyleName(Cell, Fonts);
                HTMLStringsTool.ExportCell(Cell, FPageStartPos, HTMLWriter, FontStyleName);
            }
        }

        public int Index
        {
            // Linear search in the owning collection on each access.
            get { return FCollection.IndexOf(this); }
        }
        internal HTMLFilter Filter
        {
            // Filter, HTMLWriter and HTMLStringsTool all resolve through the collection to the one
            // HTMLFilter, so every page writes into the same buffer.
            get { return FCollection.Filter; }
        }
        internal StringBuilder HTMLWriter
        {
            get { return Filter.HTMLWriter; }
        }
        internal HTMLStringsTool HTMLStringsTool
        {
            get { return Filter.HTMLStringTool; }
        }
    }
}
