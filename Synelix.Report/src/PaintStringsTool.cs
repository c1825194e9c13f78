/*
 * Lays out and draws a cell's paragraphs inside a rectangle. SetPaintParams has to be called
 * before CalcTextRect or PaintStrings, because both call LayoutLines, which reads the stored font.
 * LayoutLines turns the paragraphs into TextLine entries, wrapping them when AutoWrap is set, and
 * records CharHeight. TextHeight, TextTop and LineLeft then place the block and each line
 * according to TextAlign. PaintStrings passes each line, or each character when CharGap is
 * nonzero, to the virtual DrawString.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Synelix.Report
{
    /// <summary>
    /// 网格文字绘制工具: lays a cell's paragraphs out inside a rectangle (wrapping, line and
    /// paragraph gaps, character gap, alignment, clipping) and hands every placed piece of text to
    /// DrawString, which the export filters override to write it elsewhere.
    /// </summary>
    public class PaintStringsTool
    {
        /// <summary>
        /// One laid-out line: its text, the paragraph it belongs to and its measured width.
        /// </summary>
        private class TextLine
        {
            public string Text;
            public int Paragraph;
            public float Width;
        }

        private Font FFont;
        private Font FScaleFont;
        private Color FColor;
        /// <summary>
        /// Added between the last line of one paragraph and the first of the next; FLineGap is
        /// added between wrapped lines of the same paragraph, both in the Graphics' units.
        /// </summary>
        private int FParagraphGap;
        private int FLineGap;
        private int FCharGap;
        private bool FCliped;
        private bool FAutoWrap;
        private ContentAlignment FTextAlign;
        /// <summary>
        /// Rewritten by every LayoutLines call from the font height on that Graphics, and used as
        /// the vertical advance per line.
        /// </summary>
        private float FCharHeight;
        private StringFormat FStringFormat;

        public PaintStringsTool()
        {
            FStringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
            // MeasureTrailingSpaces makes spaces count toward measured widths, and NoWrap stops
            // GDI+ from wrapping, since WrapParagraph does its own line breaking.
            FStringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            FTextAlign = ContentAlignment.MiddleLeft;
            FColor = Color.Black;
        }

        #region 属性

        /// <summary>
        /// 绘制用字体
        /// </summary>
        public Font Font { get { return FFont; } }

        /// <summary>
        /// 按显示比例缩放的字体
        /// </summary>
        public Font ScaleFont { get { return FScaleFont; } }

        public Color Color { get { return FColor; } }

        public int ParagraphGap { get { return FParagraphGap; } }

        public int LineGap { get { return FLineGap; } }

        public int CharGap { get { return FCharGap; } }

        public bool Cliped { get { return FCliped; } }

        public bool AutoWrap { get { return FAutoWrap; } }

        public ContentAlignment TextAlign { get { return FTextAlign; } }

        /// <summary>
        /// 行高: the height of one line of the drawing font on the graphics last laid out on.
        /// </summary>
        public float CharHeight { get { return FCharHeight; } }

        #endregion

        /// <summary>
        /// 设置绘制参数
        /// </summary>
        public void SetPaintParams(Font PrintFont, Font ScaleFont, Color ForceColor, int ParagraphGap, int LineGap, int CharGap, bool Cliped, bool AutoWrap, ContentAlignment TextAlign)
        {
            FFont = PrintFont;
            FScaleFont = ScaleFont;
            FColor = ForceColor;
            FParagraphGap = ParagraphGap;
            FLineGap = LineGap;
            FCharGap = CharGap;
            FCliped = Cliped;
            FAutoWrap = AutoWrap;
            FTextAlign = TextAlign;
        }

        #region 测量与排版

        /// <summary>
        /// With CharGap 0 the string is measured whole; otherwise each character is measured alone
        /// and CharGap is added between neighbours, matching the per-character drawing in
        /// PaintStrings. Example: "ab" with widths 6 and 7 and CharGap 2 gives 6 + 7 + 2*1 = 15.
        /// </summary>
        protected float MeasureWidth(string s, Graphics g)
        {
            if (string.IsNullOrEmpty(s))
                return 0;
            if (FCharGap == 0)
                return g.MeasureString(s, FFont, PointF.Empty, FStringFormat).Width;
            float w = 0;
            for (int i = 0; i < s.Length; i++)
            {
                w += g.MeasureString(s[i].ToString(), FFont, PointF.Empty, FStringFormat).Width;
            }
            return w + FCharGap * (s.Length - 1);
        }

        /// <summary>
        /// Only ASCII letters and digits count, so CJK text may break between any two characters
        /// while latin words are kept together.
        /// </summary>
        private static bool IsWordChar(char c)
        {
            return c < 128 && char.IsLetterOrDigit(c);
        }

        /// <summary>
        /// Breaks one paragraph into lines no wider than Width; a line holds at least one
        /// character, and a run of latin letters or digits is carried to the next line whole
        /// when the line has a space before it.
        /// </summary>
        private void WrapParagraph(string s, int Paragraph, float Width, Graphics g, List<TextLine> Result)
        {
            int start = 0;
            while (start < s.Length)
            {
                // end starts one past start, so every line takes at least one character even when
                // that character is wider than Width, and the outer loop always advances.
                int end = start + 1;
                // Grows the line while the next character still fits; each test measures the whole
                // candidate substring again.
                while (end < s.Length && MeasureWidth(s.Substring(start, end - start + 1), g) <= Width)
                {
                    end++;
                }
                if (end < s.Length && IsWordChar(s[end]) && IsWordChar(s[end - 1]))
                {
                    // The search covers positions start to end-1. Example: "ab cd" where "ab c"
                    // fits gives end 4, and 'c' and 'd' are both word characters, so the space at
                    // 2 moves end to 3: the line is "ab" and the next starts at "cd".
                    int space = s.LastIndexOf(' ', end - 1, end - start);
                    // A space at start itself would leave an empty line, so the break then stays
                    // inside the word.
                    if (space > start)
                    {
                        end = space + 1;
                    }
                }
                TextLine line = new TextLine();
                // Spaces at a wrap point are not part of the line's width or alignment.
                line.Text = s.Substring(start, end - start).TrimEnd(' ');
                line.Paragraph = Paragraph;
                line.Width = MeasureWidth(line.Text, g);
                Result.Add(line);
                start = end;
            }
        }

        private List<TextLine> LayoutLines(string[] Lines, Rectangle Rect, Graphics g)
        {
            List<TextLine> result = new List<TextLine>();
            // Set before the null check, so CharHeight is current even when there is nothing to
            // lay out.
            FCharHeight = FFont.GetHeight(g);
            if (object.ReferenceEquals(Lines, null))
                return result;
            for (int i = 0; i < Lines.Length; i++)
            {
                // A null paragraph is treated as empty and still takes one line of height.
                string s = Lines[i] == null ? "" : Lines[i];
                // Empty paragraphs bypass wrapping, whose loop would add no line, and become a
                // single zero-width line, so blank paragraphs keep their vertical space.
                if (FAutoWrap && s.Length > 0)
                {
                    // Only the width limits wrapping; Rect.Height does not cap the number of
                    // lines, and text past it is cut off only when Cliped is set.
                    WrapParagraph(s, i, Rect.Width, g, result);
                }
                else
                {
                    TextLine line = new TextLine();
                    line.Text = s;
                    line.Paragraph = i;
                    line.Width = MeasureWidth(s, g);
                    result.Add(line);
                }
            }
            return result;
        }

        /// <summary>
        /// Each line adds CharHeight, and each line after the first also adds LineGap if it
        /// continues the previous paragraph or ParagraphGap if it starts a new one. Example:
        /// paragraphs wrapping to 2 and 1 lines, CharHeight 12, LineGap 2, ParagraphGap 6 give 12 +
        /// 2 + 12 + 6 + 12 = 44.
        /// </summary>
        private float TextHeight(List<TextLine> Lines)
        {
            float h = 0;
            for (int i = 0; i < Lines.Count; i++)
            {
                if (i > 0)
                {
                    h += (Lines[i].Paragraph == Lines[i - 1].Paragraph) ? FLineGap : FParagraphGap;
                }
                h += FCharHeight;
            }
            return h;
        }

        /// <summary>
        /// Picks the x of one line from the column of TextAlign; any value outside the Center and
        /// Right groups aligns left. A line wider than Rect gets an x left of Rect.Left when
        /// centred or right-aligned.
        /// </summary>
        private float LineLeft(TextLine Line, Rectangle Rect)
        {
            switch (FTextAlign)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return Rect.Left + (Rect.Width - Line.Width) / 2;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return Rect.Right - Line.Width;
                default:
                    return Rect.Left;
            }
        }

        /// <summary>
        /// Places the whole block vertically; the default branch covers the Middle row. Example:
        /// Rect.Top 10, Rect.Height 100, text height 44 gives 10 + (100 - 44) / 2 = 38.
        /// </summary>
        private float TextTop(float Height, Rectangle Rect)
        {
            switch (FTextAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    return Rect.Top;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    return Rect.Bottom - Height;
                default:
                    return Rect.Top + (Rect.Height - Height) / 2;
            }
        }

        #endregion

        /// <summary>
        /// 计算文字占用区域
        /// </summary>
        public Rectangle CalcTextRect(string[] Lines, Graphics g, Rectangle Rect)
        {
            List<TextLine> lines = LayoutLines(Lines, Rect, g);
            // No lines result only when Lines is null or an empty array; empty strings still give
            // lines with height.
            if (lines.Count == 0)
                return Rectangle.Empty;
            float height = TextHeight(lines);
            float top = TextTop(height, Rect);
            // Starting from the extremes lets the first line set both bounds, so the result spans
            // the leftmost start and rightmost end over all lines.
            float left = float.MaxValue;
            float right = float.MinValue;
            for (int i = 0; i < lines.Count; i++)
            {
                float x = LineLeft(lines[i], Rect);
                left = Math.Min(left, x);
                right = Math.Max(right, x + lines[i].Width);
            }
            // Near edges are floored and far edges ceiled, so the integer rectangle covers the
            // fractional text extent.
            return Rectangle.FromLTRB((int)Math.Floor(left), (int)Math.Floor(top), (int)Math.Ceiling(right), (int)Math.Ceiling(top + height));
        }

        /// <summary>
        /// 在区域内绘制文字
        /// </summary>
        public void PaintStrings(string[] Lines, Rectangle Rect, Graphics g)
        {
            List<TextLine> lines = LayoutLines(Lines, Rect, g);
            if (lines.Count == 0)
                return;
            // y begins at the block's top and then follows the same gap rules as TextHeight, so
            // the drawn text matches the height used for alignment.
            float y = TextTop(TextHeight(lines), Rect);

            GraphicsState state = null;
            // The clip is intersected with any existing one, and the saved state is restored in
            // finally, so the caller's Graphics gets its clip back even if drawing throws.
            if (FCliped)
            {
                state = g.Save();
                g.SetClip(Rect, CombineMode.Intersect);
            }
            try
            {
                // One brush serves the whole call and is disposed when PaintStrings returns, so an
                // override of DrawString cannot keep using it afterwards.
                using (SolidBrush brush = new SolidBrush(FColor))
                {
                    for (int i = 0; i < lines.Count; i++)
                    {
                        if (i > 0)
                        {
                            y += (lines[i].Paragraph == lines[i - 1].Paragraph) ? FLineGap : FParagraphGap;
                        }
                        float x = LineLeft(lines[i], Rect);
                        string s = lines[i].Text;
                        if (FCharGap == 0)
                        {
                            DrawString(s, brush, x, y, g);
                        }
                        else
                        {
                            for (int j = 0; j < s.Length; j++)
                            {
                                string c = s[j].ToString();
                                DrawString(c, brush, x, y, g);
                                // x advances by each character's own measured width plus CharGap,
                                // the same sum MeasureWidth used to align the line.
                                x += g.MeasureString(c, FFont, PointF.Empty, FStringFormat).Width + FCharGap;
                            }
                        }
                        y += FCharHeight;
                    }
                }
            }
            finally
            {
                if (state != null)
                {
                    g.Restore(state);
                }
            }
        }

        /// <summary>
        /// 绘制一段已排好位置的文字
        /// </summary>
        public virtual void DrawString(string s, SolidBrush brush, float x, float y, Graphics g)
        {
            // Called once per line, or once per character when CharGap is nonzero, with x and y as
            // the top-left of that text; an override receives positions already fixed by the
            // layout.
            g.DrawString(s, FFont, brush, x, y, FStringFormat);
        }
    }
}
