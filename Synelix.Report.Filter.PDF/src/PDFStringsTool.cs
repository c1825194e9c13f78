/*
 * Writes the text of a ReportCell into an iTextSharp PdfContentByte by extending PaintStringsTool.
 * DrawCellText stores the cell and the content stream in fields, passes the cell's font, colour,
 * gaps, clipping, wrapping and alignment to the base painter, and runs the base PaintStrings over
 * the cell lines against a throwaway 1x1 bitmap Graphics. The DrawString override writes one
 * string as PDF text: it maps the GDI font to a PDF font through PDFFontNames, falls back to
 * built-in STSong-Light faces, and caches each BaseFont by name and encoding in a
 * PDFFontCollection. DrawString reads FCell and FPDFContentByte, so DrawCellText must set them for
 * the current cell first.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Synelix.Report;
using Synelix.Enterprise;

namespace Synelix.Report.Filter.PDF
{
    // 使用iTextSharp的PDF版绘制格子
    public class PDFStringsTool : PaintStringsTool
    {
        // pdf字体管理列表
        private  PDFFontCollection FPDFFontList;

        // 绘制用画笔
        private PdfContentByte FPDFContentByte;

        // 绘制单元格
        private ReportCell FCell;

        // 打印用字体对应表
        private PDFFontNames FReportPDFFontNameList;

        // 构造函数
        public PDFStringsTool()
        {
            // 取字体包
            // The Asian font resources (the built-in STSong-Light names and the UniGB-UCS2-H
            // encoding) are part of iTextSharp's own assembly; registering it lets
            // BaseFont.CreateFont resolve them.
            Assembly _aa = typeof(BaseFont).Assembly;
            BaseFont.AddToResourceSearch(_aa);

            // 字体列表
            FPDFFontList = new PDFFontCollection();

            // 构造报表打印字体列表
            FReportPDFFontNameList = new PDFFontNames();
        }


        /// <summary>
        /// Only the font cache is cleared; the content stream and cell references are left as they
        /// are.
        /// </summary>
        ~PDFStringsTool()
        {
            // 将字体列表清除
            if (!Object.ReferenceEquals(FPDFFontList, null))
            {
                FPDFFontList.Clear();
            }
        }

        // 单元格字符显示方法
        public void DrawCellText(ReportCell Cell, PdfContentByte aContentByte)
        {
            // 取相关参数
            FCell = Cell;
            // Both fields outlive this call; DrawString takes its fill colour from FCell and
            // writes into FPDFContentByte, so they must belong to the cell being painted.
            FPDFContentByte = aContentByte;

            // The same cell font is passed twice, so both font slots the base painter uses get
            // separate instances of one face; both are disposed once the cell is drawn.
            System.Drawing.Font PrintFont = Cell.Font.CreateFont(), ScaleFont = Cell.Font.CreateFont();
            base.SetPaintParams(
                PrintFont,
                ScaleFont,
                Cell.ForceColor.Color,
                Cell.ParagraphGap,
                Cell.LineGap,
                Cell.CharGap,
                Cell.Cliped,
                Cell.AutoWrap,
                Cell.TextAlign);

            // 绘制字符串
            using (Bitmap noUseBitmap = new Bitmap(1, 1))
            {
                // The drawn text ends up in FPDFContentByte through DrawString; this Graphics only
                // gives PaintStrings the Graphics argument it requires.
                using (Graphics noUseGraphics = Graphics.FromImage(noUseBitmap))
                {
                    // 逐行打印
                    base.PaintStrings(Cell.Lines, Cell.InnerRect, noUseGraphics);
                }
            }
            PrintFont.Dispose();
            ScaleFont.Dispose();
        }


        // 绘制字符串（一行）
        public override void DrawString(string s, SolidBrush brush, float x, float y, Graphics g)
        {
            // Null or empty text returns before any font lookup or BeginText, so no empty text
            // object is written.
            if (s == "" || s == null || s == string.Empty)
            {
                return;
            }

            // 取得打印用字体名/字体文件
            string PrintFontFile = FReportPDFFontNameList.GetFontFileName((base.Font));
            string iTextFontName = FReportPDFFontNameList.GetFontNameByFontFileName(PrintFontFile);

            string _encoding;
            // An empty result from either lookup means the GDI font has no mapped file. Bold with
            // italic takes "STSong-Light,BoldItalic", bold alone ",Bold" and italic alone
            // ",Italic", each with UniGB-UCS2-H; a plain font uses the simsun face and file with
            // Identity-H.
            if (PrintFontFile == "" || iTextFontName == "")
            {
                // 不存在的场合，取字体不同依次作为宋体、宋体加粗、宋体倾斜、宋体加粗倾斜处理
                if (base.Font.Bold == true && base.Font.Italic == true)
                {
                    // iTextSharp.text内嵌的字体
                    // STSong-Light,BoldItalic=华文宋体,粗斜体
                    iTextFontName = "STSong-Light,BoldItalic";
                    // For a built-in face, the name itself is what CreateFont receives as the font
                    // file.
                    PrintFontFile = iTextFontName;
                    _encoding = "UniGB-UCS2-H";
                }
                else if (base.Font.Bold == true)
                {
                    // iTextSharp.text内嵌的字体
                    // STSong-Light,Bold=华文宋体,粗体
                    iTextFontName = "STSong-Light,Bold";
                    PrintFontFile = iTextFontName;
                    _encoding = "UniGB-UCS2-H";
                }
                else if (base.Font.Italic == true)
                {
                    // iTextSharp.text内嵌的字体
                    // STSong-Light,Italic=华文宋体,斜体
                    iTextFontName = "STSong-Light,Italic";
                    PrintFontFile = iTextFontName;
                    _encoding = "UniGB-UCS2-H";
                }
                else
                {
                    iTextFontName = FReportPDFFontNameList.PDFFont_simsun.FaceName;
                    PrintFontFile = FReportPDFFontNameList.PDFFont_simsun.FileName;
                    _encoding = "Identity-H";
                }
            }
            else // 字体存在的场合
            {
                // Only charset value 1 takes the Identity-H path; any other charset value uses the
                // single-byte Cp1252 encoding with the mapped font file.
                if (base.Font.GdiCharSet == 1)// 中文字符集的场合
                {
                    _encoding = "Identity-H";
                    // The suffix tests lower-case the name first, so ",Italic" and ",ITALIC" both
                    // count as already italic and keep the mapped font.
                    if (base.Font.Italic == true
                        && iTextFontName.ToLower().EndsWith(",italic") == false
                        && iTextFontName.ToLower().EndsWith(",bolditalic") == false)
                    {
                        // 使用内部定义字体
                        // 要求倾斜但字体本身不是倾斜(italic/bolditalic任一)的场合，iTextFontName定义为内嵌的
                        if (base.Font.Bold == true)
                        {
                            iTextFontName = "STSong-Light,BoldItalic";
                        }
                        else
                        {
                            iTextFontName = "STSong-Light,Italic";
                        }
                        _encoding = "UniGB-UCS2-H";
                        PrintFontFile = iTextFontName;
                    }
                }
                else
                {
                    _encoding = "Cp1252";
                }
            }

            // 查找是否已有
            PDFFontItem _aaa = FPDFFontList.ItemOf(iTextFontName, _encoding);
            BaseFont _basefont;
            if (Object.ReferenceEquals(_aaa, null))
            {
                // Passing false for embedded creates the font without embedding it in the PDF.
                _basefont = BaseFont.CreateFont(PrintFontFile, _encoding, false);
                FPDFFontList.Add(iTextFontName, _encoding, _basefont);
            }
            else
            {
                _basefont = _aaa.BaseFont;
            }

            // 字体本身缺少要显示的文字(如宋体以无中文的DejaVu Sans代替)的场合，同字体不存在一样使用内嵌的华文宋体
            if (_encoding == "Identity-H" && !s.All(c => _basefont.CharExists(c)))
            {
                // For example, Bold without Italic gives "STSong-Light,Bold", and neither gives
                // plain "STSong-Light". The check applies only to Identity-H, so Cp1252 and
                // UniGB-UCS2-H fonts are never swapped here.
                iTextFontName = "STSong-Light" + (base.Font.Bold ? (base.Font.Italic ? ",BoldItalic" : ",Bold") : (base.Font.Italic ? ",Italic" : ""));
                _encoding = "UniGB-UCS2-H";
                _basefont = FPDFFontList.BaseFontOf(iTextFontName, _encoding);
                if (Object.ReferenceEquals(_basefont, null))
                {
                    _basefont = BaseFont.CreateFont(iTextFontName, _encoding, false);
                    FPDFFontList.Add(iTextFontName, _encoding, _basefont);
                }
            }

            FPDFContentByte.BeginText();
            FPDFContentByte.SetFontAndSize(_basefont, base.Font.Size);

            // 文字为粗体，但字体本身不是粗体的，用文字醒目显示
            if (base.Font.Bold == true)
            {
                // A face name ending in ",bold" or ",bolditalic" already draws bold, so it gets
                // plain fill; any other face is stroked as well as filled so bold text still looks
                // heavier.
                if (iTextFontName.ToLower().EndsWith(",bold") == false
                    && iTextFontName.ToLower().EndsWith(",bolditalic") == false)
                {
                    // 文字显示醒目效果
                    FPDFContentByte.SetTextRenderingMode(PdfContentByte.TEXT_RENDER_MODE_FILL_STROKE);
                }
                else
                {
                    FPDFContentByte.SetTextRenderingMode(PdfContentByte.TEXT_RENDER_MODE_FILL);
                }
            }
            else
            {
                // The rendering mode is set on every call because it stays in the graphics state
                // after EndText, and a fill-and-stroke left by an earlier bold string would
                // otherwise carry over.
                FPDFContentByte.SetTextRenderingMode(PdfContentByte.TEXT_RENDER_MODE_FILL);
            }

            FPDFContentByte.SetRgbColorFill(FCell.ForceColor.Color.R, FCell.ForceColor.Color.G, FCell.ForceColor.Color.B);
            // Positions are scaled by 0.75, and y is flipped because the PDF origin is at the
            // bottom left. For example, on a page 842 high, x=40, y=100 and CharHeight=20 give a
            // text origin of (30, 842 - 120*0.75 = 752).
            FPDFContentByte.SetTextMatrix(x * 0.75f, FPDFContentByte.PdfDocument.PageSize.Height - (y + base.CharHeight) * 0.75f);
            FPDFContentByte.ShowText(s);
            FPDFContentByte.EndText();
        }
    }
}
