/*
 * Turns the printed text of one report cell into positioned HTML by reusing the line layout of
 * PaintStringsTool. ExportCell stores the output buffer, page offset and CSS class in fields, then
 * lays the lines out against a throwaway 1x1 bitmap; the DrawString override reads those fields,
 * so it depends on ExportCell having set them for the current cell.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Text;
using Synelix.Enterprise;
using Synelix.Report;

namespace Synelix.Report.Filter.HTML
{
    /// <summary>
    /// HTML字符串工具执行体
    /// </summary>
    public class HTMLStringsTool : PaintStringsTool
    {
        /// <summary>
        /// Per-call state, overwritten by each ExportCell on the one instance HTMLFilter keeps.
        /// </summary>
        private StringBuilder FHTMLWriter;
        private int FStartTop;
        private string FFontStyleName;
        public void ExportCell(ReportCell Cell, int StartPos, StringBuilder HTMLWriter, string FontStyleName)
        {
            if ((Cell.Text == null) || (Cell.Text.Length <= 0))
            {
                return;
            }

            //1.生成文件的HTML代码
            string AText = Cell.GetPrintValues().ToString();
            String[] strList;
            // The printed value is split on \r\n so each line is handed to the layout separately.
            strList = AText.Split(new string[]{"\r\n"}, StringSplitOptions.None);
            if ((AText == null) || (AText.Length <= 0))
            {
                return;
            }

            FStartTop = StartPos;
            FHTMLWriter = HTMLWriter;
            FFontStyleName = FontStyleName;
            using (Bitmap oBMP = new Bitmap(1, 1))
            using (Graphics ge = Graphics.FromImage(oBMP))
            using (Font AFont = Cell.Font.CreateFont())
            {
                SetPaintParams(AFont, AFont, Cell.ForceColor.Color, Cell.ParagraphGap, Cell.LineGap, Cell.CharGap, Cell.Cliped, Cell.AutoWrap, Cell.TextAlign);
                PaintStrings(strList, Cell.InnerRect, ge);
            }
        }

        public override void DrawString(string s, SolidBrush brush, float x, float y, Graphics g)
        {
            if (s.Trim().Length == 0)
            {
                return;
            }

            g.DrawString(s, Font, brush, x, y);
            // Each fragment becomes its own absolutely positioned div; example: y 12.3 with a page
            // offset of 1123 gives MathUtils.Ceil(1135.3) as top. nobr stops the browser
            // rewrapping it, and the text is HTML-encoded.
            FHTMLWriter.Append("\r\n<div style=\"position:absolute;" + "top:" + MathUtils.Ceil(y + FStartTop) + "px;left:" + MathUtils.Ceil(x) + "px;\">");
            FHTMLWriter.Append("<nobr><span class=\"" + FFontStyleName + "\">" + WebUtility.HtmlEncode(s));
            FHTMLWriter.Append("</span></nobr>");
            FHTMLWriter.Append("</div>");
        }
    }
}
