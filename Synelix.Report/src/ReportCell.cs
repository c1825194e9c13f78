/*
 * Models one grid cell of a report page: its styling, its text or data binding, its place in a
 * merge, its painting in the designer and print preview, its XML persistence, and the range
 * arithmetic that report expressions call on it. Position is not stored; the row and column come
 * from the cell's index in its owning cell list, and the geometry comes from the page's rows and
 * columns scaled by the report's percentage Scale. Value is computed lazily through GetValues,
 * from constant text, a data-source column or a compiled expression, and is cached until a content
 * setter or Compiled clears the cached flag. GetPrintValues then applies the decimal, zero and
 * repeated-value display rules, and PaintText draws that result. Text measuring and drawing go
 * through a shared global string painter, so its parameters must be set just before each use.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using System.Xml;

using Synelix.Enterprise;

namespace Synelix.Report
{
    /// <summary>
    /// Inherits naming and persistence hooks from ReportElement and overrides Name, Display,
    /// SaveToXmlNode, LoadFromXmlNode, Assign and Dispose. Geometry, neighbours and band membership
    /// are recomputed on every access from the owning page, so moving a cell in its list changes
    /// all of them.
    /// </summary>
    public class ReportCell : Synelix.Report.ReportElement, Synelix.Report.IReportElement
    {
        #region "私有字段"

        /// <summary>
        /// Owning cell list. Index searches it on every access, and RowIndex and ColumnIndex derive
        /// from that index in row-major order. For example, with Page.ColumnCount 5 and Index 12,
        /// RowIndex is 12 / 5 = 2 and ColumnIndex is 12 % 5 = 2.
        /// </summary>
        private ReportCells FCells;
        /// <summary>
        /// Read by the paint methods: in design state a selected cell is drawn with inverted
        /// colours.
        /// </summary>
        private bool FSelected;
        /// <summary>
        /// Merge group this cell belongs to, or null. Merged tests only this reference, and the
        /// cell at Merge[0] is treated as the master that owns the content.
        /// </summary>
        private Merge FMerge;
        private ReportColor FBackColor;
        private Frame FFrame;
        private ReportPadding FPadding;
        private ReportColor FForceColor;
        private ReportFont FFont;
        /// <summary>
        /// The text is held as separate lines. The Text property converts to and from a single
        /// string through ConvertTool. The constructor starts the array with one empty line.
        /// </summary>
        private string[] FLines;
        private string FBeforePrintEvent;
        private string FAfterPrintEvent;
        private EmbedObject FEmbedObject;
        private ContentAlignment FTextAlign;
        private int FLineGap;
        private int FParagraphGap;
        private int FCharGap;
        private bool FAutoWrap;
        private bool FCliped;
        private string FDataSource;
        private string FDataColumn;
        /// <summary>
        /// Chooses how GetValues obtains the value: a compiled expression, a data-source column, or
        /// the constant text.
        /// </summary>
        private ReportCellType.DataType FCellType;
        private ReportDataType.DataType FDataType;
        /// <summary>
        /// Meaningful only when DataType is Float. Both accessors of Dec force it to 0 for other
        /// types and clamp it to 0..16 for Float.
        /// </summary>
        private int FDec;
        private string FZeroValue;
        private ValueDisplayMode.DataType FZeroMode;
        private string FSameValue;
        private ValueDisplayMode.DataType FSameMode;
        /// <summary>
        /// Set by PrintFrom to the design cell this print copy was made from.
        /// </summary>
        private ReportCell FSourceCell;
        /// <summary>
        /// When set, PrintFrom copies the whole definition through Assign instead of freezing the
        /// computed value into constant text.
        /// </summary>
        private bool FSecondCalc;
        /// <summary>
        /// Cache for Value. It is filled on the first read while FCalced is false, and a float NaN
        /// or infinity is stored as 0.
        /// </summary>
        private object FValue;
        /// <summary>
        /// Cache flag for FValue. The content setters and Compiled clear it so the next Value read
        /// evaluates again. DoAfterMerge sets it so a slave cell of a merge is never evaluated.
        /// </summary>
        private bool FCalced;
        private bool FReadOnly;
        /// <summary>
        /// Free-form grouping number. It is written to XML only when greater than 0.
        /// </summary>
        private int FGroup;

        #endregion

        /// <summary>
        /// 构造函数,传入网格清单
        /// </summary>
        /// <param name="cells">网格清单</param>
        public ReportCell(ReportCells cells)
            : base()
        {
            // The defaults set below (transparent background, black text, MiddleLeft, gaps 0/2/5,
            // Const, String) are the values that SaveToXmlNode leaves out of the XML. A freshly
            // constructed cell that loads a node without those attributes therefore matches the
            // cell that was saved.
            FCells = cells;

            FBackColor = ReportColor.Transparent;

            FForceColor = ReportColor.Black;

            FFrame = new Frame();
            // One empty line rather than an empty array, so Text reads as an empty string from the
            // start.
            FLines = new string[] { "" };
            FTextAlign = ContentAlignment.MiddleLeft;

            FFont = new ReportFont();

            FPadding = new ReportPadding();

            FCharGap = 0;
            FLineGap = 2;
            FParagraphGap = 5;

            FCellType = ReportCellType.DataType.Const;
            FDataType = ReportDataType.DataType.String;

            FZeroValue = "";

            FSelected = false;

            FCalced = false;
            FSecondCalc = false;
            FReadOnly = false;

            FGroup = 0;

            FValue = null;
        }

        #region "私有方法"

        /// <summary>
        /// 取网格设计时显示区域
        /// </summary>
        /// <returns></returns>
        protected Rectangle GetClientRect()
        {
            // Converts page units to design pixels with Scale as a percentage. For example, a
            // column Left of 200, row Top of 40, Width 80 and Height 20 at Scale 150 give (300,
            // 60, 120, 30). Integer division truncates, so Width 10 at Scale 33 becomes 3.
            return new Rectangle(this.Left * this.Scale / 100, this.Top * this.Scale / 100, this.Width * this.Scale / 100, this.Height * this.Scale / 100);
        }

        /// <summary>
        /// 取内显示区域
        /// </summary>
        /// <returns></returns>
        protected virtual Rectangle GetInnerRect()
        {
            // Shrinks DesignRect by the scaled padding. For example, DesignRect (100, 50, 200, 40)
            // with padding left 4, right 4, top 2, bottom 2 at Scale 100 gives (104, 52, 192, 36).
            // Because it starts from DesignRect, a merge master's inner area spans the whole
            // merge.
            Rectangle Rect = this.DesignRect;
            return new Rectangle(Rect.Left + FPadding.Left * this.Scale / 100, Rect.Top + FPadding.Top * this.Scale / 100, Rect.Width - (FPadding.Left + FPadding.Right) * this.Scale / 100, Rect.Height - (FPadding.Top + FPadding.Bottom) * this.Scale / 100);
        }

        /// <summary>
        /// 取在设计时,网格的显示区域
        /// </summary>
        /// <returns></returns>
        protected Rectangle GetDesignRect()
        {
            // A merge master draws across the whole merged area. Every other cell, merged or not,
            // uses its own scaled rectangle.
            if (this.IsMastrCell)
                return this.Merge.ClientRect;
            else
                return this.ClientRect;
        }

        /// <summary>
        /// 取文字扩展区域
        /// </summary>
        /// <returns></returns>
        protected Rectangle GetTextExtendRect()
        {
            // Measuring needs the design workspace window to create a Graphics. Without lines or
            // without a workspace, the result is Rectangle.Empty.
            if (!object.ReferenceEquals(FLines, null) && !object.ReferenceEquals(this.Report.DesignWorkSpace, null))
            {
                // The font is created at the current Scale, and the gaps below are scaled the same
                // way as in PaintText, so the measured size matches what is painted.
                Font CellFont = FFont.CreateFont(this.Scale);
                // ReportPaintStringsTool is a single global object. Its parameters must be set
                // right before CalcTextRect, because another cell's measuring or painting replaces
                // them.
                ReportGlobal.ReportPaintStringsTool.SetPaintParams(CellFont, CellFont, FForceColor.Color, FParagraphGap * this.Scale / 100, FLineGap * this.Scale / 100, FCharGap * this.Scale / 100, FCliped, FAutoWrap, FTextAlign);
                // Both the Graphics and the font are disposed after measuring, because each call
                // creates new ones.
                Graphics g = Graphics.FromHwnd(this.Report.DesignWorkSpace.Handle);
                Rectangle rect = ReportGlobal.ReportPaintStringsTool.CalcTextRect(FLines, g, InnerRect);
                g.Dispose();
                CellFont.Dispose();
                // Adds one pixel on every side. For example, a measured rect of (10, 10, 100, 20)
                // becomes (9, 9, 102, 22).
                return Rectangle.Inflate(rect, 1, 1);
            }
            else
                return Rectangle.Empty;
        }

        /// <summary>
        /// Runs after a cell joins a merge and acts only on cells that are not the master. It
        /// strips their content, binding, display rules and events, and copies the master's
        /// background, text colour, font, padding and layout, so the hidden cells match the master.
        /// Several resets use property setters that clear FCalced. FCalced is set to true only
        /// after them, so it stays true and the slave's Value is not evaluated.
        /// </summary>
        protected void DoAfterMerge()
        {
            if (!this.IsMastrCell)
            {
                // Reading the master once here is enough, because the merge membership does not
                // change during this method.
                ReportCell MasterCell = this.MasterCell;
                Text = "";
                DataType = ReportDataType.DataType.String;
                CellType = ReportCellType.DataType.Const;
                SecondCalc = false;
                FSameMode = ValueDisplayMode.DataType.None;
                FSameValue = "";
                FZeroMode = ValueDisplayMode.DataType.None;
                FZeroValue = "";
                DataSource = "";
                DataColumn = "";
                BeforePrintEvent = "";
                AfterPrintEvent = "";
                FCalced = true;
                FBackColor = MasterCell.FBackColor;
                FForceColor = MasterCell.FForceColor;
                FFont.Assign(MasterCell.FFont);
                FPadding.Assign(MasterCell.Padding);
                FTextAlign = MasterCell.FTextAlign;
                FCharGap = MasterCell.FCharGap;
                FLineGap = MasterCell.FLineGap;
                FParagraphGap = MasterCell.FParagraphGap;
                // An embedded object on a slave cell is disposed, because only the master's object
                // is painted.
                if (!object.ReferenceEquals(FEmbedObject, null))
                {
                    FEmbedObject.Dispose();
                    FEmbedObject = null;
                }
                // The frame is copied last from the master, so every cell of the merge carries the
                // same border settings.
                FFrame.Assign(this.MasterCell.FFrame);
            }
        }
        #endregion

        #region "公有属性"

        /// <summary>
        /// 取网格单元所属集合
        /// </summary>
        public ReportCells Cells { get { return FCells; } }

        /// <summary>
        /// 取报表页
        /// </summary>
        public ReportPage Page { get { return Cells.Page; } }

        /// <summary>
        /// 取报页集合
        /// </summary>
        public ReportPageCollection Pages { get { return Page.Pages; } }

        /// <summary>
        /// 取报表
        /// </summary>
        public Synelix.Report.GridReport Report { get { return Pages.Report; } }

        /// <summary>
        /// 取缩放比
        /// </summary>
        public int Scale { get { return this.Report.Scale; } }

        /// <summary>
        /// 取索引
        /// </summary>
        public int Index { get { return Cells.IndexOf(this); } }

        /// <summary>
        /// 取列索引
        /// </summary>
        public int ColumnIndex { get { return this.Index % this.Page.ColumnCount; } }

        /// <summary>
        /// 取列
        /// </summary>
        public ReportColumn Column { get { return Page.Columns[this.ColumnIndex]; } }

        /// <summary>
        /// 取行索引
        /// </summary>
        public int RowIndex { get { return this.Index / this.Page.ColumnCount; } }

        /// <summary>
        /// 取行
        /// </summary>
        public ReportRow Row { get { return Page.Rows[this.RowIndex]; } }

        /// <summary>
        /// 取当前网格单玄的左边位置
        /// </summary>
        public int Left { get { return Page.Columns[this.ColumnIndex].Left; } }
        /// <summary>
        /// 取当前网格单玄的右边位置
        /// </summary>
        public int Right { get { return Page.Columns[this.ColumnIndex].Right; } }
        /// <summary>
        /// 取当前网格单玄的上边位置
        /// </summary>
        public int Top { get { return Page.Rows[this.RowIndex].Top; } }
        /// <summary>
        /// 取当前网格单玄的下边位置
        /// </summary>
        public int Bottom { get { return Page.Rows[this.RowIndex].Bottom; } }
        /// <summary>
        /// 取当前网格单玄的宽度
        /// </summary>
        public int Width { get { return Page.Columns[this.ColumnIndex].Width; } }
        /// <summary>
        /// 取当前网格单玄的高度
        /// </summary>
        public int Height { get { return Page.Rows[this.RowIndex].Height; } }

        /// <summary>
        /// 取内显示区域
        /// </summary>
        public Rectangle InnerRect { get { return GetInnerRect(); } }

        /// <summary>
        /// 取合并网格里的主网格,如果木有合并此值为当前网格
        /// </summary>
        public ReportCell MasterCell
        {
            get
            {
                // Merge[0] is the master of the group. An unmerged cell, or a merged cell whose
                // Merge reference is null, is its own master.
                if (this.Merged && !object.ReferenceEquals(this.Merge, null))
                    return this.Merge[0];
                else
                    return this;
            }
        }
        /// <summary>
        /// 是否为合并网格里的主网格
        /// </summary>
        public bool IsMastrCell
        {
            get
            {
                // Unlike MasterCell, which returns the cell itself when it is unmerged, this is
                // false for an unmerged cell. Callers such as Paint and SaveToXmlNode therefore
                // test !Merged || IsMastrCell.
                return this.Merged && !object.ReferenceEquals(this.Merge, null) && object.ReferenceEquals(this.Merge[0], this);
            }
        }
        /// <summary>
        /// A plain flag. It only changes painting, and only while the report is in design state.
        /// </summary>
        public bool Selected
        {
            get { return FSelected; }
            set { FSelected = value; }
        }
        /// <summary>
        /// 是否被合并
        /// </summary>
        public bool Merged { get { return !object.ReferenceEquals(FMerge, null); } }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            // Joins FLines through ConvertTool, and the setter splits a string back into FLines.
            get { return ConvertTool.ToString(FLines); }
            set { FLines = ConvertTool.ToStrings(value); }
        }
        /// <summary>
        /// TextHAlign and TextVAlign are views over the single TextAlign value. Each setter passes
        /// the current TextAlign to ConvertTool together with the new value.
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment TextHAlign { get { return ConvertTool.ToHorizontalAlignment(this.TextAlign); } set { this.TextAlign = ConvertTool.ToContentAlignment(value, this.TextAlign); } }
        public Synelix.Enterprise.VerticalAlignment TextVAlign { get { return ConvertTool.ToTextVAlignment(this.TextAlign); } set { this.TextAlign = ConvertTool.ToContentAlignment(value, this.TextAlign); } }
        /// <summary>
        /// 取左边那个网格
        /// </summary>
        public ReportCell LeftCell { get { return Page.CellOf(this.RowIndex, this.ColumnIndex - 1); } }
        /// <summary>
        /// //取最外边的左边网格
        /// </summary>
        public ReportCell OutLeftCell { get { return Page.CellOf(this.RowIndex, this.MergeTopLeftCell.ColumnIndex - 1); } }

        /// <summary>
        /// 取右边那个网格
        /// </summary>
        public ReportCell RightCell { get { return Page.CellOf(this.RowIndex, this.ColumnIndex + 1); } }
        /// <summary>
        /// //取最外边的右边网格
        /// </summary>
        public ReportCell OutRightCell { get { return Page.CellOf(this.RowIndex, this.MergeBottomRightCell.ColumnIndex + 1); } }

        /// <summary>
        /// 取下边那个网格
        /// </summary>
        public ReportCell BottomCell { get { return Page.CellOf(this.RowIndex + 1, this.ColumnIndex); } }
        /// <summary>
        /// 取最外边的下边那个网格
        /// </summary>
        public ReportCell OutBottomCell { get { return Page.CellOf(this.MergeBottomRightCell.RowIndex + 1, this.ColumnIndex); } }

        /// <summary>
        /// 取上边那个网格
        /// </summary>
        public ReportCell TopCell { get { return Page.CellOf(this.RowIndex - 1, this.ColumnIndex); } }
        /// <summary>
        /// 取最外边的上边那个网格
        /// </summary>
        public ReportCell OutTopCell { get { return Page.CellOf(this.MergeTopLeftCell.RowIndex - 1, this.ColumnIndex); } }

        /// <summary>
        /// 取左上方那个网格
        /// </summary>
        public ReportCell TopLeftCell { get { return Page.CellOf(this.RowIndex - 1, this.ColumnIndex - 1); } }
        /// <summary>
        /// 取最外边左上方那个网格
        /// </summary>
        public ReportCell OutTopLeftCell { get { return Page.CellOf(this.MergeTopLeftCell.RowIndex - 1, this.MergeTopLeftCell.ColumnIndex - 1); } }

        /// <summary>
        /// 取上右方那个网格
        /// </summary>
        public ReportCell TopRightCell { get { return Page.CellOf(this.RowIndex - 1, this.ColumnIndex + 1); } }
        /// <summary>
        /// 取最外边的的上右方那个网格
        /// </summary>
        public ReportCell OutTopRightCell { get { return Page.CellOf(this.MergeTopRightCell.RowIndex - 1, this.MergeTopRightCell.ColumnIndex + 1); } }

        /// <summary>
        /// 取左下方那个网格
        /// </summary>
        public ReportCell BottomLeftCell { get { return Page.CellOf(this.RowIndex + 1, this.ColumnIndex - 1); } }
        /// <summary>
        /// 取最外边左下方那个网格
        /// </summary>
        public ReportCell OutBottomLeftCell { get { return Page.CellOf(this.MergeBottomLeftCell.RowIndex + 1, this.MergeBottomLeftCell.ColumnIndex - 1); } }

        /// <summary>
        /// 取右下方那个网格
        /// </summary>
        public ReportCell BottomRightCell { get { return Page.CellOf(this.RowIndex + 1, this.ColumnIndex + 1); } }
        /// <summary>
        /// 取最外边右下方那个网格
        /// </summary>
        public ReportCell OutBottomRightCell { get { return Page.CellOf(this.MergeBottomRightCell.RowIndex + 1, this.MergeBottomRightCell.ColumnIndex + 1); } }

        /// <summary>
        /// 取合并后最右下边那个cell
        /// </summary>
        public ReportCell MergeBottomRightCell
        {
            // For an unmerged cell the four Merge corner properties return the cell itself. The
            // Out neighbour properties then reduce to the plain neighbours.
            get
            {
                if (this.Merged)
                    return this.Merge.BottomRightCell;
                else
                    return this;
            }
        }

        /// <summary>
        /// 取合并后最左下边的那个cell
        /// </summary>
        public ReportCell MergeBottomLeftCell
        {
            get
            {
                if (this.Merged)
                    return this.Merge.BottomLeftCell;
                else
                    return this;
            }
        }

        /// <summary>
        /// 取合并后最左上边那个cell
        /// </summary>
        public ReportCell MergeTopLeftCell
        {
            get
            {
                if (this.Merged)
                    return this.Merge.TopLeftCell;
                else
                    return this;
            }
        }

        /// <summary>
        /// 取合并后最右上边那个cell
        /// </summary>
        public ReportCell MergeTopRightCell
        {
            get
            {
                if (this.Merged)
                    return this.Merge.TopRightCell;
                else
                    return this;
            }
        }

        /// <summary>
        /// //取左边的所有网格
        /// </summary>
        /// <returns></returns>
        public ReportCell[] OuterLeftCells()
        {
            // Collects the cells in the column left of ColumnIndex, across every row the merge
            // spans. It returns nothing when the cell is already in column 0.
            System.Collections.ArrayList cells = new System.Collections.ArrayList();
            if (this.ColumnIndex > 0)
            {
                for (int i = this.MergeTopLeftCell.RowIndex; i <= this.MergeBottomRightCell.RowIndex; i++)
                {
                    // A merged cell is taken only when it is its merge's master. A merged block
                    // therefore appears at most once, and only in a row where its master lies in
                    // that column.
                    if (!Page.CellOf(i, this.ColumnIndex - 1).Merged || Page.CellOf(i, this.ColumnIndex - 1).IsMastrCell)
                        cells.Add(Page.CellOf(i, this.ColumnIndex - 1));
                }

            }
            // Returns null, not an empty array, when nothing was collected, so callers must test
            // for null.
            if (cells.Count > 0)
            {
                ReportCell[] result = new ReportCell[cells.Count];
                cells.CopyTo(result, 0);
                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// //取上边的所有网格
        /// </summary>
        /// <returns></returns>
        public ReportCell[] OuterTopCells()
        {
            System.Collections.ArrayList cells = new System.Collections.ArrayList();
            // Looks one row above RowIndex, across the columns from the merge's left corner to its
            // right corner, with the same master-only filter as the left side.
            if (this.RowIndex > 0)
            {
                for (int j = this.MergeTopLeftCell.ColumnIndex; j <= this.MergeBottomRightCell.ColumnIndex; j++)
                {
                    if (!Page.CellOf(this.RowIndex - 1, j).Merged || Page.CellOf(this.RowIndex - 1, j).IsMastrCell)
                        cells.Add(Page.CellOf(this.RowIndex - 1, j));
                }

            }
            if (cells.Count > 0)
            {
                ReportCell[] result = new ReportCell[cells.Count];
                cells.CopyTo(result, 0);
                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// //取右边最外边的所有网格
        /// </summary>
        /// <returns></returns>
        public ReportCell[] OuterRightCells()
        {
            System.Collections.ArrayList cells = new System.Collections.ArrayList();
            // Uses the merge's rightmost column, so the neighbours lie outside the whole merged
            // block. Nothing is collected when that column is already the page's last.
            int right = this.MergeBottomRightCell.ColumnIndex;
            if (right < Page.ColumnCount - 1)
            {
                for (int j = this.MergeTopLeftCell.RowIndex; j <= this.MergeBottomRightCell.RowIndex; j++)
                {
                    if (!Page.CellOf(j, right + 1).Merged || Page.CellOf(j, right + 1).IsMastrCell)
                        cells.Add(Page.CellOf(j, right + 1));
                }
            }
            if (cells.Count > 0)
            {
                ReportCell[] result = new ReportCell[cells.Count];
                cells.CopyTo(result, 0);
                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// //取下边所有的网格
        /// </summary>
        /// <returns></returns>
        public ReportCell[] OuterBottomCells()
        {
            System.Collections.ArrayList cells = new System.Collections.ArrayList();
            // Uses the merge's bottom row, so the cells found are the ones directly below the
            // merged block. When that row is the page's last, the list is empty and null is
            // returned.
            int bottom = this.MergeBottomLeftCell.RowIndex;
            if (bottom < Page.RowCount - 1)
            {
                for (int j = this.MergeTopLeftCell.ColumnIndex; j <= this.MergeBottomRightCell.ColumnIndex; j++)
                {
                    if (!Page.CellOf(bottom + 1, j).Merged || Page.CellOf(bottom + 1, j).IsMastrCell)
                        cells.Add(Page.CellOf(bottom + 1, j));
                }
            }
            if (cells.Count > 0)
            {
                ReportCell[] result = new ReportCell[cells.Count];
                cells.CopyTo(result, 0);
                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// 是否是第一个网格
        /// </summary>
        public bool IsFirstCell { get { return this.Index == 0; } }
        /// <summary>
        /// 是否是最后一个网格
        /// </summary>
        public bool IsLastCell { get { return this.Index == Page.Cells.Count - 1; } }
        /// <summary>
        /// 取第一个网格
        /// </summary>
        public ReportCell FirstCell { get { return Page.Cells.FirstCell; } }
        /// <summary>
        /// 取最后一个网格
        /// </summary>
        public ReportCell LastCell { get { return Page.Cells.LastCell; } }

        /// <summary>
        /// 找下一个将要打印的网格
        /// </summary>
        /// <param name="ACorner">左上右下</param>
        /// <returns></returns>
        public ReportCell NextCell(ContentAlignment ACorner)
        {
            // Maps the eight ContentAlignment positions to the matching Out neighbour of the
            // master cell, so the step starts past the whole merged block. MiddleCenter and any
            // other value give null.
            ReportCell nextcell;
            switch (ACorner)
            {
                case ContentAlignment.MiddleLeft:
                    nextcell = MasterCell.OutLeftCell;
                    break;
                case ContentAlignment.TopLeft:
                    nextcell = MasterCell.OutTopLeftCell;
                    break;
                case ContentAlignment.TopCenter:
                    nextcell = MasterCell.OutTopCell;
                    break;
                case ContentAlignment.TopRight:
                    nextcell = MasterCell.OutTopRightCell;
                    break;
                case ContentAlignment.MiddleRight:
                    nextcell = MasterCell.OutRightCell;
                    break;
                case ContentAlignment.BottomRight:
                    nextcell = MasterCell.OutBottomRightCell;
                    break;
                case ContentAlignment.BottomCenter:
                    nextcell = MasterCell.OutBottomCell;
                    break;
                case ContentAlignment.BottomLeft:
                    nextcell = MasterCell.OutBottomLeftCell;
                    break;
                default:
                    nextcell = null;
                    break;
            }
            // A neighbour inside a free band is skipped by stepping again from that neighbour in
            // the same direction. The walk stops at the first cell outside a free band, or at
            // null.
            if (!object.Equals(nextcell, null) && nextcell.PageBand is PageFreeBand)
                return nextcell.NextCell(ACorner);
            else
                return nextcell;
        }

        /// <summary>
        /// 取设计时的客户区域
        /// </summary>
        public virtual Rectangle ClientRect { get { return GetClientRect(); } }
        /// <summary>
        /// 取设计时显示内容的区域
        /// </summary>
        public virtual Rectangle DesignRect { get { return GetDesignRect(); } }

        /// <summary>
        /// 取所属报表带
        /// </summary>
        public PageBand PageBand
        {
            get
            {
                // Bands are tested in enum order from Header to Footer, and the first visible
                // band whose row range holds this row wins. Hidden bands are ignored, and null
                // means no visible band covers the row.
                for (PageBandType.DataType Type = PageBandType.DataType.Header; Type <= PageBandType.DataType.Footer; Type++)
                {
                    PageBand pageband = this.Page.GetPageBandByBandType(Type);
                    if (!object.ReferenceEquals(pageband, null) && pageband.Visible && (this.RowIndex >= pageband.StartRowIndex && this.RowIndex <= pageband.EndRowIndex))
                        return pageband;
                }
                return null;
            }
        }

        /// <summary>
        /// 取前一个报表带
        /// </summary>
        public PageBand PriorPageBand
        {
            get
            {
                // Null when no visible band covers this cell's row. NextPageBand below follows the
                // same rule.
                if (!object.ReferenceEquals(this.PageBand, null))
                    return this.PageBand.PriorPageBand;
                else
                    return null;
            }
        }

        /// <summary>
        /// 取后一个报表带
        /// </summary>
        public PageBand NextPageBand
        {
            get
            {
                if (!object.ReferenceEquals(this.PageBand, null))
                    return this.PageBand.NextPageBand;
                else
                    return null;
            }
        }

        /// <summary>
        /// 打印时记录来源网格
        /// </summary>
        public ReportCell SourceCell
        {
            get { return FSourceCell; }
            set { FSourceCell = value; }
        }

        /// <summary>
        /// 是否二次运算
        /// </summary>
        public bool SecondCalc
        {
            get { return FSecondCalc; }
            set { FSecondCalc = value; }
        }

        /// <summary>
        /// 取文字扩展区域
        /// </summary>
        internal virtual Rectangle TextExtendRect { get { return GetTextExtendRect(); } }

        /// <summary>
        /// 合并网格
        /// </summary>
        internal Merge Merge { get { return FMerge; } set { FMerge = value; } }

        //运算后的值
        public string Value { get { if (!FCalced) { try { FValue = GetValues(); if (FValue is float) { if (float.IsNaN((float)FValue) || float.IsNegativeInfinity((float)FValue) || float.IsPositiveInfinity((float)FValue)) FValue = 0; }; FCalced = true; } catch { FValue = "!!!"; this.Report.Compiler.MethodExecuteItems.StrackOverflow = false; } } if (object.ReferenceEquals(FValue, null)) return ""; else return FValue.ToString(); } }

        #endregion

        #region "公开属性"

        /// <summary>
        /// 背景颜色
        /// </summary>
        public ReportColor BackColor
        {
            get { return FBackColor; }
            set { FBackColor = value; }
        }
        /// <summary>
        /// 显示框线
        /// </summary>
        public Synelix.Report.Frame Frame
        {
            get { return FFrame; }
            set { FFrame = value; }
        }

        /// <summary>
        /// 显示区域到显示区域的距离
        /// </summary>
        public Synelix.Report.ReportPadding Padding
        {
            get { return FPadding; }
            set { FPadding = value; }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        public Synelix.Report.ReportColor ForceColor
        {
            get { return FForceColor; }
            set { FForceColor = value; }
        }

        /// <summary>
        /// 文本字体
        /// </summary>
        public Synelix.Report.ReportFont Font
        {
            get { return FFont; }
            set { FFont = value; }
        }

        /// <summary>
        /// 文本集合
        /// </summary>
        public string[] Lines
        {
            get { return FLines; }
            // Replacing the lines clears the cache. DataColumn, DataSource, CellType, DataType,
            // Dec and the zero and same-value setters do the same, while styling setters leave the
            // cached value alone.
            set { FLines = value; FCalced = false; }
        }

        /// <summary>
        /// 打印前脚本
        /// </summary>
        public string BeforePrintEvent
        {
            get { return FBeforePrintEvent; }
            set { FBeforePrintEvent = value; }
        }

        /// <summary>
        /// 打印后运行的脚本
        /// </summary>
        public string AfterPrintEvent
        {
            get { return FAfterPrintEvent; }
            set { FAfterPrintEvent = value; }
        }

        /// <summary>
        /// 嵌入对像
        /// </summary>
        public EmbedObject EmbedObject { get { return FEmbedObject; } set { FEmbedObject = value; } }

        /// <summary>
        /// 文本对齐方式
        /// </summary> 
        public ContentAlignment TextAlign { get { return FTextAlign; } set { FTextAlign = value; } }
        /// <summary>
        /// 行间距
        /// </summary>
        public int LineGap { get { return FLineGap; } set { FLineGap = value; } }

        /// <summary>
        /// 段间距
        /// </summary>
        public int ParagraphGap { get { return FParagraphGap; } set { FParagraphGap = value; } }

        /// <summary>
        /// 字间距
        /// </summary>
        public int CharGap { get { return FCharGap; } set { FCharGap = value; } }

        /// <summary>
        /// 是否自动换行
        /// </summary>
        public bool AutoWrap { get { return FAutoWrap; } set { FAutoWrap = value; } }

        /// <summary>
        /// 打印文本到网格宽度
        /// </summary>
        public bool Cliped { get { return FCliped; } set { FCliped = value; } }

        /// <summary>
        /// 取网格的起始位置
        /// </summary>
        public string Position { get { return string.Format("{0},{1}", this.RowIndex, this.ColumnIndex); } }
        /// <summary>
        /// 取网格的大小
        /// </summary>
        public string Size { get { if (this.IsMastrCell) return string.Format("{0},{1}[{2},{3}]", this.Merge.Width, this.Merge.Height, this.Width, this.Height); else return string.Format("{0},{1}", this.Width, Height); } }

        /// <summary>
        /// 数据源字段设置
        /// </summary>
        public string DataColumn { get { return FDataColumn; } set { FDataColumn = value; FCalced = false; } }
        /// <summary>
        /// 数据源设置
        /// </summary>
        public string DataSource { get { return FDataSource; } set { FDataSource = value; FCalced = false; } }

        /// <summary>
        /// 网格数据类型
        /// </summary>
        public ReportCellType.DataType CellType { get { return FCellType; } set { FCellType = value; FCalced = false; } }
        /// <summary>
        /// 表达式返回类型
        /// </summary>
        public ReportDataType.DataType DataType { get { return FDataType; } set { FDataType = value; FCalced = false; } }

        /// <summary>
        /// 小数点位数
        /// </summary>
        public int Dec
        {
            get 
            {
                // The getter also rewrites the stored field. When DataType is not Float, FDec
                // becomes 0. Otherwise it is clamped to 0..16, so a stored 20 reads as 16 and -1
                // reads as 0.
                if (DataType != ReportDataType.DataType.Float)
                    FDec = 0;
                else
                {
                    if (FDec < 0)
                        FDec = 0;
                    if (FDec > 16)
                        FDec = 16;
                }
                return FDec; 
            }
            set {
                // The setter ignores the given value unless DataType is already Float, so DataType
                // must be set before Dec.
                if (DataType != ReportDataType.DataType.Float)
                    FDec = 0;
                else
                {
                    FDec = value;
                    if (FDec < 0)
                        FDec = 0;
                    if (FDec > 16)
                        FDec = 16;
                }
                // Decimals change the printed text, so the cached value is cleared.
                FCalced = false;
            } 
        }

        /// <summary>
        /// 当数据值等于0时显示的数据
        /// </summary>
        public string ZeroValue
        {
            get { return FZeroValue; }
            set { FZeroValue = value; FCalced = false; }
        }

        /// <summary>
        /// 0时显示值
        /// </summary>
        public ValueDisplayMode.DataType ZeroMode
        {
            get { return FZeroMode; }
            set { FZeroMode = value; FCalced = false; }
        }

        /// <summary>
        /// 重复值显示时显示的数据
        /// </summary>
        public string SameValue
        {
            get { return FSameValue; }
            set { FSameValue = value; FCalced = false; }
        }

        /// <summary>
        /// 显示值模式
        /// </summary>
        public ValueDisplayMode.DataType SameMode
        {
            get { return FSameMode; }
            set { FSameMode = value; FCalced = false; }
        }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool ReadOnly { get { return FReadOnly; } set { FReadOnly = value; } }

        /// <summary>
        /// 网格归类
        /// </summary>
        public int Group { get { return FGroup; } set { FGroup = value; } }

        /// <summary>
        /// Lets outside code force a fresh evaluation (false) or freeze the current cached value
        /// (true).
        /// </summary>
        public bool Calced { get { return FCalced; } set { FCalced = value; } }

        #endregion

        #region "公开方法"

        /// <summary>
        /// 重绘前端网格显示框线
        /// </summary>
        /// <param name="e"></param>
        public void Paint(PaintEventArgs e)
        {
            // Free-band cells and merged cells that are not the master draw nothing. The layers go
            // background, embedded object, frames, then text, each painted over the previous one.
            if (this.PageBand.BandType != PageBandType.DataType.Free && (!this.Merged || this.IsMastrCell))
            {
                Rectangle rect = this.DesignRect;
                PaintBackground(e.Graphics, rect);
                PaintEmbedObject(e.Graphics, rect);
                PaintFrames(e.Graphics, rect);
                PaintText(e.Graphics);
            }
        }
        /// <summary>
        /// 重绘背景色
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PaintBackground(Graphics g, Rectangle Rect)
        {
            // A selected cell in design state is filled with a highlight. A transparent background
            // becomes Navy when the report has focus and Gray when it does not.
            if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Design && this.Selected)
            {
                Color brushColor;
                if (FBackColor.Value == ReportColor.Transparent.Value)
                {
                    if (this.Report.Focused)
                        brushColor = Color.Navy;
                    else
                        brushColor = Color.Gray;
                }
                else
                {
                    if (this.Report.Focused)
                        brushColor = Color.FromArgb(255 - FBackColor.Color.R, 255 - FBackColor.Color.G, 255 - FBackColor.Color.B);
                    else
                        brushColor = Color.FromArgb(255 - FBackColor.Color.R / 2, 255 - FBackColor.Color.G / 2, 255 - FBackColor.Color.B / 2);
                }
                SolidBrush brush = new SolidBrush(brushColor);
                g.FillRectangle(brush, Rect);
                brush.Dispose();
            }
            else
            {
                // Outside the selection highlight, only a non-transparent background is filled. A
                // transparent cell leaves whatever is underneath.
                if (FBackColor.Value != ReportColor.Transparent.Value)
                {
                    SolidBrush brush = new SolidBrush(FBackColor.Color);
                    g.FillRectangle(brush, this.DesignRect);
                    brush.Dispose();
                }
            }
        }

        /// <summary>
        /// 重绘边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PaintFrames(Graphics g, Rectangle Rect)
        {
            // A side is skipped when its colour is transparent or its dash style is Custom. The
            // diagonals follow the same rule.
            if (FFrame.Left.Color != ReportColor.Transparent && this.Frame.Left.Style != System.Drawing.Drawing2D.DashStyle.Custom)
                this.PaintLeftFrame(g, Rect);
            if (FFrame.Top.Color != ReportColor.Transparent && this.Frame.Top.Style != System.Drawing.Drawing2D.DashStyle.Custom)
                this.PaintTopFrame(g, Rect);
            if (FFrame.Right.Color != ReportColor.Transparent && this.Frame.Right.Style != System.Drawing.Drawing2D.DashStyle.Custom)
                this.PaintRightFrame(g, Rect);
            if (FFrame.Bottom.Color != ReportColor.Transparent && this.Frame.Bottom.Style != System.Drawing.Drawing2D.DashStyle.Custom)
                this.PaintBottomFrame(g, Rect);
            if (FFrame.LeftDiagonal.Color != ReportColor.Transparent && this.Frame.LeftDiagonal.Style != System.Drawing.Drawing2D.DashStyle.Custom)
                this.PaintLeftDiagonalFrame(g, Rect);
            if (FFrame.RightDiagonal.Color != ReportColor.Transparent && this.Frame.RightDiagonal.Style != System.Drawing.Drawing2D.DashStyle.Custom)
                this.PainRightDiagonalFrame(g, Rect);
        }
        /// <summary>
        /// 重绘左边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PaintLeftFrame(Graphics g, Rectangle Rect)
        {
            Point BeginPoint = new Point(Rect.Left, Rect.Top);
            Point EndPoint = new Point(Rect.Left, Rect.Bottom);
            Color penColor;
            // When the cell is selected in design, the line colour is inverted like the
            // background, so a black line (0, 0, 0) becomes white (255, 255, 255).
            if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Design && this.Selected)
                penColor = Color.FromArgb(255 - this.Frame.Left.Color.Color.R, 255 - this.Frame.Left.Color.Color.G, 255 - this.Frame.Left.Color.Color.B);
            else
                penColor = this.Frame.Left.Color.Color;
            // One pen per line, with the frame side's dash style and width, disposed right after
            // drawing. The other side painters follow the same pattern.
            Pen pen = new Pen(penColor);
            pen.DashStyle = this.Frame.Left.Style;
            pen.Width = this.Frame.Left.Width;
            g.DrawLine(pen, BeginPoint, EndPoint);
            pen.Dispose();
        }

        /// <summary>
        /// 重绘顶边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PaintTopFrame(Graphics g, Rectangle Rect)
        {
            Point BeginPoint = new Point(Rect.Left, Rect.Top);
            Point EndPoint = new Point(Rect.Right, Rect.Top);
            Color penColor;
            if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Design && this.Selected)
                penColor = Color.FromArgb(255 - this.Frame.Top.Color.Color.R, 255 - this.Frame.Top.Color.Color.G, 255 - this.Frame.Top.Color.Color.B);
            else
                penColor = this.Frame.Top.Color.Color;
            Pen pen = new Pen(penColor);
            pen.DashStyle = this.Frame.Top.Style;
            pen.Width = this.Frame.Top.Width;
            g.DrawLine(pen, BeginPoint, EndPoint);
            pen.Dispose();
        }

        /// <summary>
        /// 重绘右边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PaintRightFrame(Graphics g, Rectangle Rect)
        {
            // The right edge is drawn only when the merge's right column is the page's last
            // column. Inside the grid, that boundary line comes from the neighbouring cell's left
            // frame instead.
            if (this.MergeBottomRightCell.ColumnIndex == Page.ColumnCount - 1)
            {
                Point BeginPoint = new Point(Rect.Right, Rect.Top);
                Point EndPoint = new Point(Rect.Right, Rect.Bottom);
                Color penColor;
                if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Design && this.Selected)
                    penColor = Color.FromArgb(255 - this.Frame.Right.Color.Color.R, 255 - this.Frame.Right.Color.Color.G, 255 - this.Frame.Right.Color.Color.B);
                else
                    penColor = this.Frame.Right.Color.Color;
                Pen pen = new Pen(penColor);
                pen.DashStyle = this.Frame.Right.Style;
                pen.Width = this.Frame.Right.Width;
                g.DrawLine(pen, BeginPoint, EndPoint);
                pen.Dispose();
            }
        }

        /// <summary>
        /// 重绘底边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PaintBottomFrame(Graphics g, Rectangle Rect)
        {
            // The bottom edge is drawn only for the page's last row, or for the last row of a band
            // followed by a free band. Other horizontal boundaries come from the top frame of the
            // cell below.
            if (this.MergeBottomRightCell.RowIndex == Page.RowCount - 1 || (this.MergeBottomRightCell.RowIndex == this.PageBand.EndRowIndex && this.MergeBottomRightCell.NextPageBand is PageFreeBand))
            {
                Point BeginPoint = new Point(Rect.Left, Rect.Bottom);
                Point EndPoint = new Point(Rect.Right, Rect.Bottom);
                Color penColor;
                if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Design && this.Selected)
                    penColor = Color.FromArgb(255 - this.Frame.Bottom.Color.Color.R, 255 - this.Frame.Bottom.Color.Color.G, 255 - this.Frame.Bottom.Color.Color.B);
                else
                    penColor = this.Frame.Bottom.Color.Color;
                Pen pen = new Pen(penColor);
                pen.DashStyle = this.Frame.Bottom.Style;
                pen.Width = this.Frame.Bottom.Width;
                g.DrawLine(pen, BeginPoint, EndPoint);
                pen.Dispose();
            }
        }

        /// <summary>
        /// 重绘左对角线边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PaintLeftDiagonalFrame(Graphics g, Rectangle Rect)
        {
            // The left diagonal runs from the top-left corner to the bottom-right corner.
            Point BeginPoint = new Point(Rect.Left, Rect.Top);
            Point EndPoint = new Point(Rect.Right, Rect.Bottom);
            Color penColor;
            if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Design && this.Selected)
                penColor = Color.FromArgb(255 - this.Frame.LeftDiagonal.Color.Color.R, 255 - this.Frame.LeftDiagonal.Color.Color.G, 255 - this.Frame.LeftDiagonal.Color.Color.B);
            else
                penColor = this.Frame.LeftDiagonal.Color.Color;
            Pen pen = new Pen(penColor);
            pen.DashStyle = this.Frame.LeftDiagonal.Style;
            pen.Width = this.Frame.LeftDiagonal.Width;
            g.DrawLine(pen, BeginPoint, EndPoint);
            pen.Dispose();
        }
        /// <summary>
        /// 重绘右对角线边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PainRightDiagonalFrame(Graphics g, Rectangle Rect)
        {
            // The right diagonal runs from the top-right corner to the bottom-left corner.
            Point BeginPoint = new Point(Rect.Right, Rect.Top);
            Point EndPoint = new Point(Rect.Left, Rect.Bottom);
            Color penColor;
            if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Design && this.Selected)
                penColor = Color.FromArgb(255 - this.Frame.RightDiagonal.Color.Color.R, 255 - this.Frame.RightDiagonal.Color.Color.G, 255 - this.Frame.RightDiagonal.Color.Color.B);
            else
                penColor = this.Frame.RightDiagonal.Color.Color;
            Pen pen = new Pen(penColor);
            pen.DashStyle = this.Frame.RightDiagonal.Style;
            pen.Width = this.Frame.RightDiagonal.Width;
            g.DrawLine(pen, BeginPoint, EndPoint);
            pen.Dispose();
        }

        /// <summary>
        /// 重绘嵌入对象
        /// </summary>
        /// <param name="g"></param>
        /// <param name="Rect"></param>
        public virtual void PaintEmbedObject(Graphics g, Rectangle Rect)
        {
            // The image painter fills the full design rect, so frames and text painted afterwards
            // sit on top of the image.
            if (object.ReferenceEquals(FEmbedObject, null))
                return;
            ReportGlobal.ReportPaintImageTool.PaintReportImage(FEmbedObject, Rect, g);
        }
        /// <summary>
        /// 重绘文本
        /// </summary>
        /// <param name="g"></param>
        public virtual void PaintText(Graphics g)
        {
            // Reading Value here may trigger evaluation of the cell, and through expressions of
            // other cells. An empty result draws nothing.
            if (this.Value == null || this.Value.Length == 0)
                return;

            // The display rules are applied to the cached value, and the text is split only on
            // CRLF. A bare LF stays inside a single line.
            string[] lines = this.GetPrintValues(this.Value).ToString().Split(new string[] { "\r\n" }, StringSplitOptions.None);
            if (Value == null)
                return;

            Color paintColor;
            // The text of a selected cell in design state is inverted like its background.
            if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Design && this.Selected)
            {
                paintColor = Color.FromArgb(255 - FForceColor.Color.R, 255 - FForceColor.Color.G, 255 - FForceColor.Color.B);
            }
            else
                paintColor = FForceColor.Color;

            Font PrintFont;
            // In print state the first font is unscaled and the second is scaled to the screen. In
            // other states both are built at the current Scale.
            if (this.Report.State == Synelix.Report.Design.DesignState.DataType.Print)
                PrintFont = FFont.CreateFont();
            else
                PrintFont = FFont.CreateFont(this.Scale);

            Font ScaleFont = FFont.CreateFont(this.Scale);
            // Gaps scale with the report; LineGap 2 at Scale 200 becomes 4. The global painter
            // must be configured right before PaintStrings.
            ReportGlobal.ReportPaintStringsTool.SetPaintParams(PrintFont, ScaleFont, paintColor, FParagraphGap * this.Scale / 100, FLineGap * this.Scale / 100, FCharGap * this.Scale / 100, FCliped, FAutoWrap, FTextAlign);
            // Text is laid out inside InnerRect, so padding applies, and for a merge master it
            // spans the whole merged area.
            ReportGlobal.ReportPaintStringsTool.PaintStrings(lines, this.InnerRect, g);
            ScaleFont.Dispose();
            PrintFont.Dispose();
        }

        /// <summary>
        /// 将网格合并到合并对象里
        /// </summary>
        /// <param name="m"></param>
        public void MergeTo(Merge m)
        {
            // FMerge is set before Add so Merged is already true when DoAfterMerge runs. Whether
            // this cell is then stripped depends on whether it ends up at Merge[0].
            FMerge = m;
            m.Add(this);
            this.DoAfterMerge();
        }

        /// <summary>
        /// 从合并集里移除本身
        /// </summary>
        public void UnMerge()
        {
            // After removal, an empty merge is taken out of its owning collection. FMerge is
            // cleared in every case, even when the cell was not merged.
            if (!object.ReferenceEquals(FMerge, null))
            {
                FMerge.Remove(this);
                if (FMerge.Count == 0)
                {
                    FMerge.Collection.Remove(FMerge);
                }
            }
            FMerge = null;
        }
        /// <summary>
        /// 不克隆内存的图片
        /// </summary>
        /// <param name="Source"></param>
        public void PrintEmbedObjectFrom(ReportCell Source)
        {
            // The current object is always disposed first. The copy is always an EmbedImage owned
            // by this cell, whatever the runtime type of the source object.
            if (!object.ReferenceEquals(FEmbedObject, null))
            {
                FEmbedObject.Dispose();
                FEmbedObject = null;
            }
            if (!object.ReferenceEquals(Source.FEmbedObject, null))
            {
                FEmbedObject = new EmbedImage(this);
                (FEmbedObject as EmbedImage).Assign(Source.FEmbedObject);
            }
        }
        /// <summary>
        /// 不克隆内存的图片
        /// </summary>
        /// <param name="Source"></param>
        public void PrintEmbedObjectFrom(EmbedObject Source)
        {
            // Same as the cell overload, but takes the object directly; a null source leaves this
            // cell without an embedded object.
            if (!object.ReferenceEquals(FEmbedObject, null))
            {
                FEmbedObject.Dispose();
                FEmbedObject = null;
            }
            if (!object.ReferenceEquals(Source, null))
            {
                FEmbedObject = new EmbedImage(this);
                (FEmbedObject as EmbedImage).Assign(Source);
            }
        }

        /// <summary>
        /// 克隆内存的图片
        /// </summary>
        /// <param name="Source"></param>
        public void AssignEmbedObject(ReportCell Source)
        {
            // The copy has the source's own type. It is created through the registry entry for
            // that runtime type, then filled by Assign. If the type is not registered, the cell
            // ends up with no object, because the old one was already disposed.
            if (!object.ReferenceEquals(FEmbedObject, null))
            {
                FEmbedObject.Dispose();
                FEmbedObject = null;
            }
            if (!object.ReferenceEquals(Source.FEmbedObject, null))
            {
                EmbedRegistryItem registryitem = ReportGlobal.EmbedRegistry.ItemOfType(Source.FEmbedObject.GetType());
                if (!object.ReferenceEquals(registryitem, null))
                {
                    FEmbedObject = registryitem.CreateInstance(this);
                    FEmbedObject.Assign(Source.FEmbedObject);
                }
            }
        }

        /// <summary>
        /// 克隆内存的图片
        /// </summary>
        /// <param name="obj"></param>
        public void AssignEmbedObject(EmbedObject obj)
        {
            // A null argument leaves the current object in place. Otherwise a registry-created
            // instance of the argument's type replaces it.
            if (!object.ReferenceEquals(obj, null))
            {
                EmbedRegistryItem registryitem = ReportGlobal.EmbedRegistry.ItemOfType(obj.GetType());
                if (!object.ReferenceEquals(registryitem, null))
                {
                    FEmbedObject = registryitem.CreateInstance(this);
                    FEmbedObject.Assign(obj);
                }
            }
        }
        /// <summary>
        /// 复制局部属性
        /// </summary>
        /// <param name="Dest"></param>
        /// <param name="CopyParams"></param>
        public void CopyTo(ReportCell Dest, CellCopyParams CopyParams = CellCopyParams.All)
        {
            //背景属性
            if ((int)(CopyParams & CellCopyParams.Body) == (int)(CellCopyParams.Body))
                Dest.FBackColor = this.FBackColor;
            //框线属性
            if ((int)(CopyParams & CellCopyParams.Frame) == (int)(CellCopyParams.Frame))
            {
                // Each group is copied only when its flag bits are all set in CopyParams. The
                // default All copies every group.
                Dest.FFrame.Assign(this.FFrame);
            }
            //图片属性
            if ((int)(CopyParams & CellCopyParams.Embed) == (int)(CellCopyParams.Embed))
            {
                // The embedded object is cloned through the registry, so the destination gets an
                // independent instance.
                Dest.AssignEmbedObject(this);
            }
            //文本属性
            if ((int)(CopyParams & CellCopyParams.Text) == (int)(CellCopyParams.Text))
            {
                // The text group also carries the data binding, the zero and same-value rules, and
                // SecondCalc. CellType and DataType have their own flags below.
                Dest.FPadding.Assign(this.FPadding);
                Dest.FForceColor = this.FForceColor;
                Dest.FFont.Assign(this.FFont);
                Dest.Text = Dest.Text;

                Dest.FDataSource = FDataSource;
                Dest.FDataColumn = FDataColumn;

                Dest.FSameMode = FSameMode;
                Dest.FSameValue = FSameValue;
                Dest.FZeroValue = FZeroValue;
                Dest.FZeroMode = FZeroMode;

                Dest.FSecondCalc = FSecondCalc;
            }
            // ReadOnly and Group are copied whatever flags are passed.
            Dest.FReadOnly = this.FReadOnly;
            Dest.FGroup = this.FGroup;
            //值类型
            if ((int)(CopyParams & CellCopyParams.CellType) == (int)(CellCopyParams.CellType))
                Dest.FCellType = this.FCellType;
            //数据类型
            if ((int)(CopyParams & CellCopyParams.DataType) == (int)(CellCopyParams.DataType))
                Dest.FDataType = this.FDataType;
            //排版属性
            if ((int)(CopyParams & CellCopyParams.TextAlign) == (int)(CellCopyParams.TextAlign))
            {
                // The layout group covers alignment, all three gaps, wrapping and clipping.
                Dest.FTextAlign = this.FTextAlign;
                Dest.FLineGap = this.FLineGap;
                Dest.FParagraphGap = this.FParagraphGap;
                Dest.FCharGap = this.FCharGap;
                Dest.FAutoWrap = this.FAutoWrap;
                Dest.FCliped = this.FCliped;
            }
            //打印事件设置
            if ((int)(CopyParams & CellCopyParams.Event) == (int)(CellCopyParams.Event))
            {
                Dest.FBeforePrintEvent = FBeforePrintEvent;
                Dest.FAfterPrintEvent = FAfterPrintEvent;
            }
        }

        /// <summary>
        /// 预览打印时复制属性
        /// </summary>
        /// <param name="Source"></param>
        public void PrintFrom(ReportCell Source)
        {
            // A source marked for second calculation keeps its full definition, including its
            // expression. Any other source is frozen into a constant cell that shows its current
            // print value.
            if (Source.FSecondCalc == true)
                this.Assign(Source, false);
            else
            {
                FBackColor = Source.FBackColor;
                FFrame.Assign(Source.FFrame);
                FPadding.Assign(Source.FPadding);
                FForceColor = Source.FForceColor;
                FFont.Assign(Source.FFont);
                // Freezing: the copy becomes Const with no binding, so its later Value reads
                // return the stored text without evaluating anything.
                FCellType = ReportCellType.DataType.Const;
                FDataType = Source.FDataType;
                FDataSource = "";
                FDataColumn = "";
                object value;
                // Evaluates the source afresh through GetValues and applies its decimal, zero and
                // same-value rules. The Text stored below is already formatted.
                value = Source.GetPrintValues();
                if (!object.ReferenceEquals(value, null))
                    Text = value.ToString();
                else
                    Text = "";
                // The source's AfterPrintEvent becomes this copy's BeforePrintEvent.
                FBeforePrintEvent = Source.AfterPrintEvent;
                FZeroMode = Source.FZeroMode;
                FZeroValue = Source.FZeroValue;
                FSameMode = Source.FSameMode;
                FSameValue = Source.FSameValue;
                FSecondCalc = Source.FSecondCalc;
                FReadOnly = Source.ReadOnly;
                FGroup = Source.Group;
                // Images are copied as EmbedImage instances.
                this.PrintEmbedObjectFrom(Source);
                FTextAlign = Source.FTextAlign;
                FLineGap = Source.FLineGap;
                FParagraphGap = Source.FParagraphGap;
                FCharGap = Source.FCharGap;
                FAutoWrap = Source.FAutoWrap;
                FCliped = Source.FCliped;
            }
            // Recorded in both branches, so a print cell can always reach the design cell it came
            // from.
            this.SourceCell = Source;
        }

        /// <summary>
        /// 根据数据集中的当前行的列的值
        /// </summary>
        /// <returns></returns>
        public object GetValueByDataSource()
        {
            // The cell's own text serves as the binding specification.
            return GetValueByDataSource(Text);
        }

        /// <summary>
        /// 根据数据集中的当前行的列的值
        /// </summary>
        /// <returns></returns>
        public object GetValueByDataSource(string Source)
        {
            // Strips the three tag forms. For example, "<DataSource>Orders.Total</DataSource>"
            // becomes "Orders.Total".
            string src = Source.Trim().Replace("<DataSource>", "");
            src = src.Replace("</DataSource>", "");
            src = src.Replace("<DataSource/>", "");
            if (object.ReferenceEquals(src, null) || src.Length == 0)
                src = FDataSource + '.' + FDataColumn;
            if (src.IndexOf('.') > 0)
            {
                // Only exactly two parts are accepted. "a.b.c" falls through to the sentinel.
                string[] items = src.Split('.');
                if (!object.ReferenceEquals(items, null) && items.Length == 2)
                {
                    Synelix.Report.DataSet.ReportTable table = Report.DataSet.Tables[items[0]];
                    if (!object.ReferenceEquals(table, null) && table.RowCount > 0)
                    {
                        // Reads the column from the table's current row. A missing table or a
                        // table with no rows gives null instead.
                        return GetValueByObject(table.CurrentRow[items[1]]);
                    }
                    return null;
                }
            }
            // The '∞' character is a sentinel for a specification that could not be parsed.
            // GetValues recognises it by its string form.
            return '∞';
        }

        /// <summary>
        /// 处理数据值
        /// </summary>
        /// <param name="Source">数据源</param>
        /// <returns></returns>
        public object GetValueByObject(object Source)
        {
            //解压的Bytes转换为string
            if (Source is byte[] && DataType == ReportDataType.DataType.String)
            {
                // For a String cell, a byte array is treated as compressed text: it is inflated,
                // then decoded as UTF-8. For other data types the bytes are returned unchanged.
                return Encoding.UTF8.GetString(Synelix.Enterprise.Zip.ZipTool.InflateBytes((byte[])Source));
            }
            else
                return Source;
        }

        /// <summary>
        /// 返回运查结果
        /// </summary>
        /// <returns></returns>
        public object GetValues()
        {
            try
            {
                object result;
                // The cell type picks the source of the value. Any unlisted type is treated like
                // Const and returns Text.
                switch (FCellType)
                {
                    case ReportCellType.DataType.Expression://表达式
                        result = Report.Compiler.GetCellValue(this);
                        break;
                    case ReportCellType.DataType.DataSource://数据源
                        result = GetValueByDataSource();
                        break;
                    case ReportCellType.DataType.Const://常量
                    default:
                        result = this.Text;
                        break;
                }
                if (!object.ReferenceEquals(result, null))
                {
                    // The sentinel is blanked only in preview and print states. In design state it
                    // stays, and the cell shows the ∞ sign.
                    if (result.ToString() == '∞'.ToString())
                    {
                        if (Report.State == Synelix.Report.Design.DesignState.DataType.Preview || Report.State == Synelix.Report.Design.DesignState.DataType.Print)
                            result = "";
                    }
                }
                return result;
            }
            catch
            {
                // When the compiler's StrackOverflow flag is set, the failure is rethrown as a new
                // exception. The Value getter catches it, shows "!!!" and clears that flag. Any
                // other failure gives an empty string.
                if (this.Report.Compiler.MethodExecuteItems.StrackOverflow)
                    throw new Exception("循环调用");
                return "";
            }
        }

        /// <summary>
        /// 返回网格的实际打印内容
        /// </summary>
        /// <returns></returns>
        public object GetPrintValues()
        {
            // Evaluates again through GetValues instead of reading the cached Value, so the result
            // reflects the current data row.
            object result = this.GetValues();
            return GetPrintValues(result);
        }

        /// <summary>
        /// 返回网格的实际打印内容
        /// </summary>
        /// <returns></returns>
        public object GetPrintValues(object Result)
        {
            object result = Result;
            // A float NaN or infinity is shown as 0.
            if (result is float)
                if (float.IsNaN((float)result) || float.IsNegativeInfinity((float)result) || float.IsPositiveInfinity((float)result))
                    result = 0;
            //设定小数点
            if (FDataType == ReportDataType.DataType.Float && FDec > 0 && result.ToString().Trim().Length > 0)
            {
                // Fixed decimals are applied only to Float cells with a positive FDec and
                // non-blank text. FDec 2 builds "#0.00", so 3.14159 prints "3.14" and 0.5 prints
                // "0.50".
                float fresult = 0;
                if (ConvertTool.TryToFloat(result, out fresult))
                    result = fresult.ToString("#0." + "".PadLeft(FDec, '0'));
            }
            //判断值是否为0
            if ((FZeroMode != ValueDisplayMode.DataType.None) && (FDataType == ReportDataType.DataType.Integer || FDataType == ReportDataType.DataType.Float))
            {
                // Zero rules apply only to Integer and Float cells whose ZeroMode is not None.
                // With ZeroValue "-" and an Integer value 0: Value gives "-", Prefix "-0", After
                // "0-" and Both "-0-".
                float fresult = 0;
                if (ConvertTool.TryToFloat(result, out fresult) && fresult == 0)
                {
                    switch (FZeroMode)
                    {
                        case ValueDisplayMode.DataType.Value://替换
                            result = FZeroValue.ToString();
                            break;
                        case ValueDisplayMode.DataType.Prefix://前缀
                            result = FZeroValue.ToString() + @result;
                            break;
                        case ValueDisplayMode.DataType.After://后缀
                            result = @result + FZeroValue.ToString();
                            break;
                        case ValueDisplayMode.DataType.Both://前后缀
                            result = FZeroValue.ToString() + @result + FZeroValue.ToString();
                            break;
                    }
                }
            }
            //判断值是否为与上一个相同(不适用于打印数据)
            if (FSameMode != ValueDisplayMode.DataType.None && this.RowIndex > this.PageBand.StartRowIndex && !object.ReferenceEquals(TopCell, null) && result.ToString() == TopCell.Value.ToString() && object.ReferenceEquals(this.PageBand, TopCell.PageBand))
            {
                // The same-value rule applies only below the first row of the band, when TopCell
                // exists, its Value text equals this result, and both cells share a band. With
                // SameMode Value and SameValue "", a repeated value prints blank.
                switch (FSameMode)
                {
                    case ValueDisplayMode.DataType.Value://替换
                        result = FSameValue.ToString();
                        break;
                    case ValueDisplayMode.DataType.Prefix://前缀
                        result = FSameValue.ToString() + @result;
                        break;
                    case ValueDisplayMode.DataType.After://后缀
                        result = @result + FSameValue.ToString();
                        break;
                    case ValueDisplayMode.DataType.Both://前后缀
                        result = FSameValue.ToString() + @result + FSameValue.ToString();
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 运查前脚本运行处理
        /// </summary>
        public void Compiled()
        {
            //运查前脚本运行处理
            if (!object.ReferenceEquals(FBeforePrintEvent, null) && FBeforePrintEvent.Trim().Length > 0)
            {
                // Runs the cell's before-print script through the compiler only when the script is
                // not blank.
                Report.Compiler.ExecuteCellBeforePrintEvent(this);
            }
            // Clears the cache after the script, so the next Value read reflects anything the
            // script changed.
            this.FCalced = false;
        }

        /// <summary>
        /// 提供计算算术的(sum)
        /// </summary>
        /// <param name="StartCell">起点网格</param>
        /// <param name="EndCell">最终网格</param>
        /// <returns></returns>
        public float Sum(ReportCell StartCell, ReportCell EndCell)
        {
            // Delegates with the two cells' positions. Either cell may be the later one, because
            // the index overload orders the bounds.
            return Sum(StartCell.RowIndex, StartCell.ColumnIndex, EndCell.RowIndex, EndCell.ColumnIndex);
        }
        /// <summary>
        /// 提供计算算术的(sum)
        /// </summary>
        /// <param name="StartRowIndex">起点开始行索引</param>
        /// <param name="StartColumnIndex">起点开始列索引</param>
        /// <param name="EndRowIndex">结束行索引</param>
        /// <param name="EndColumnIndex">结束列索引</param>
        /// <returns></returns>
        public float Sum(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex)
        {
            //位置排序
            int startrowindex = StartRowIndex;
            // The bounds are ordered. For example, Sum(5, 3, 2, 1) covers rows 2..5 and columns
            // 1..3.
            int startcolumnindex = StartColumnIndex;
            int endrowindex = EndRowIndex;
            int endcolumnindex = EndColumnIndex;
            if (startrowindex > endrowindex)
            {
                startrowindex = EndRowIndex;
                endrowindex = StartRowIndex;
            }
            if (startcolumnindex > endcolumnindex)
            {
                startcolumnindex = EndColumnIndex;
                endcolumnindex = StartColumnIndex;
            }
            //防止引用自己
            if (this.RowIndex >= startrowindex && this.RowIndex <= endrowindex && this.ColumnIndex >= startcolumnindex && this.ColumnIndex <= endcolumnindex)
            {
                // A range that contains this cell is refused, because the range would include this
                // cell's own Value. A cell at (3, 2) calling Sum(0, 2, 5, 2) throws.
                throw new Exception("计算域包含了当前网格，导致循环引用!");
            }
            //运算算法
            float result = 0;
            for (int i = startrowindex; i <= endrowindex; i++)
                for (int j = startcolumnindex; j <= endcolumnindex; j++)
                {
                    // Reading Value may evaluate the other cell. Values that ConvertTool cannot
                    // turn into a float are skipped, so a cell holding "abc" adds nothing.
                    object value = this.Page.CellOf(i, j).Value;
                    float data = 0;
                    if (ConvertTool.TryToFloat(value, out data))
                        result = result + data;
                }
            return result;
        }

        /// <summary>
        /// 提供计算算术的(sum)
        /// </summary>
        /// <param name="StartCell">起点网格</param>
        /// <param name="EndCell">最终网格</param>
        /// <param name="Delimiter">间隔符</param>
        /// <param name="ADec">小数点后保留</param>
        /// <returns></returns>
        public string Sum(ReportCell StartCell, ReportCell EndCell, string Delimiter, int ADec = -1)
        {
            return Sum(StartCell.RowIndex, StartCell.ColumnIndex, EndCell.RowIndex, EndCell.ColumnIndex, Delimiter, ADec);
        }
        /// <summary>
        /// 提供计算算术的(sum)
        /// </summary>
        /// <param name="StartRowIndex">起点网格行索引</param>
        /// <param name="StartColumnIndex">起点网格列索引</param>
        /// <param name="EndRowIndex">最终网格行索引</param>
        /// <param name="EndColumnIndex">最终网格列索引</param>
        /// <param name="Delimiter">间隔符</param>
        /// <param name="ADec">小数点后保留</param>
        /// <returns></returns>
        public string Sum(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex, string Delimiter, int ADec = -1)
        {
            //位置排序
            int startrowindex = StartRowIndex;
            int startcolumnindex = StartColumnIndex;
            int endrowindex = EndRowIndex;
            int endcolumnindex = EndColumnIndex;
            if (startrowindex > endrowindex)
            {
                startrowindex = EndRowIndex;
                endrowindex = StartRowIndex;
            }
            if (startcolumnindex > endcolumnindex)
            {
                startcolumnindex = EndColumnIndex;
                endcolumnindex = StartColumnIndex;
            }
            //防止引用自己
            if (this.RowIndex >= startrowindex && this.RowIndex <= endrowindex && this.ColumnIndex >= startcolumnindex && this.ColumnIndex <= endcolumnindex)
            {
                throw new Exception("计算域包含了当前网格，导致循环引用!");
            }
            //运算算法
            float firstSum = 0, secondSum = 0;
            for (int i = startrowindex; i <= endrowindex; i++)
                for (int j = startcolumnindex; j <= endcolumnindex; j++)
                {
                    // Each value is split at the first Delimiter, and both halves must parse. With
                    // "/", the cells "3/4" and "5/6" add to 8 and 10. A value with no delimiter,
                    // or with the delimiter at position 0, is skipped.
                    string value = this.Page.CellOf(i, j).Value;
                    if (value.IndexOf(Delimiter) > 0)
                    {
                        int p = value.IndexOf(Delimiter);
                        string firstText = value.Substring(0, p), secondText = value.Substring(p + Delimiter.Length);
                        float firstValue = 0, secondValue = 0;
                        if (ConvertTool.TryToFloat(firstText, out firstValue) && ConvertTool.TryToFloat(secondText, out secondValue))
                        {

                            firstSum = firstSum + firstValue;
                            secondSum = secondSum + secondValue;
                        }
                    }
                }
            // A positive ADec fixes the decimals, so ADec 2 gives "8.00/10.00". ADec 0 rounds to
            // whole numbers. The default -1 uses the plain float text, "8/10".
            if (ADec > 0)
                return string.Format("{0}" + Delimiter + "{1}", firstSum.ToString("#0." + "".PadLeft(ADec, '0')), secondSum.ToString("#0." + "".PadLeft(ADec, '0')));
            else if (ADec == 0)
                return string.Format("{0}" + Delimiter + "{1}", firstSum.ToString("#0"), secondSum.ToString("#0"));
            else
                return string.Format("{0}" + Delimiter + "{1}", firstSum, secondSum);
        }

        /// <summary>
        /// 提供计算算术的(Average)
        /// </summary>
        /// <param name="StartCell">起点网格</param>
        /// <param name="EndCell">最终网格</param>
        /// <returns></returns>
        public float Average(ReportCell StartCell, ReportCell EndCell)
        {
            // Delegates with the two cells' positions, in either order.
            return Average(StartCell.RowIndex, StartCell.ColumnIndex, EndCell.RowIndex, EndCell.ColumnIndex);
        }
        /// <summary>
        /// 提供计算算术的(Average)
        /// </summary>
        /// <param name="StartRowIndex">起点开始行索引</param>
        /// <param name="StartColumnIndex">起点开始列索引</param>
        /// <param name="EndRowIndex">结束行索引</param>
        /// <param name="EndColumnIndex">结束列索引</param>
        /// <returns></returns>
        public float Average(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex)
        {
            //位置排序
            int startrowindex = StartRowIndex;
            int startcolumnindex = StartColumnIndex;
            int endrowindex = EndRowIndex;
            int endcolumnindex = EndColumnIndex;
            if (startrowindex > endrowindex)
            {
                startrowindex = EndRowIndex;
                endrowindex = StartRowIndex;
            }
            if (startcolumnindex > endcolumnindex)
            {
                startcolumnindex = EndColumnIndex;
                endcolumnindex = StartColumnIndex;
            }
            //防止引用自己
            if (this.RowIndex >= startrowindex && this.RowIndex <= endrowindex && this.ColumnIndex >= startcolumnindex && this.ColumnIndex <= endcolumnindex)
            {
                throw new Exception("计算域包含了当前网格，导致循环引用!");
            }
            //运算算法
            float result = 0, count = 0;
            for (int i = startrowindex; i <= endrowindex; i++)
                for (int j = startcolumnindex; j <= endcolumnindex; j++)
                {
                    // Only cells whose Value parses are counted. Values 2, 4 and "x" give 6 / 2 =
                    // 3.
                    object value = this.Page.CellOf(i, j).Value;
                    float data = 0;
                    if (ConvertTool.TryToFloat(value, out data))
                    {
                        result = result + data;
                        count = count + 1;
                    }
                }
            // A range with no parseable cell returns 0 rather than dividing by zero.
            if (count > 0)
                return result / count;
            else
                return 0;
        }

        /// <summary>
        /// 提供计算算术的(Average)
        /// </summary>
        /// <param name="StartCell">起点网格</param>
        /// <param name="EndCell">最终网格</param>
        /// <param name="Delimiter">间隔符</param>
        /// <param name="ADec">小数点后保留</param>
        /// <returns></returns>
        public string Average(ReportCell StartCell, ReportCell EndCell, string Delimiter, int ADec = -1)
        {
            return Average(StartCell.RowIndex, StartCell.ColumnIndex, EndCell.RowIndex, EndCell.ColumnIndex, Delimiter, ADec);
        }
        /// <summary>
        /// 提供计算算术的(Average)
        /// </summary>
        /// <param name="StartRowIndex">起点网格行索引</param>
        /// <param name="StartColumnIndex">起点网格列索引</param>
        /// <param name="EndRowIndex">最终网格行索引</param>
        /// <param name="EndColumnIndex">最终网格列索引</param>
        /// <param name="Delimiter">间隔符</param>
        /// <param name="ADec">小数点后保留</param>
        /// <returns></returns>
        public string Average(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex, string Delimiter, int ADec = -1)
        {
            //位置排序
            int startrowindex = StartRowIndex;
            int startcolumnindex = StartColumnIndex;
            int endrowindex = EndRowIndex;
            int endcolumnindex = EndColumnIndex;
            if (startrowindex > endrowindex)
            {
                startrowindex = EndRowIndex;
                endrowindex = StartRowIndex;
            }
            if (startcolumnindex > endcolumnindex)
            {
                startcolumnindex = EndColumnIndex;
                endcolumnindex = StartColumnIndex;
            }
            //防止引用自己
            if (this.RowIndex >= startrowindex && this.RowIndex <= endrowindex && this.ColumnIndex >= startcolumnindex && this.ColumnIndex <= endcolumnindex)
            {
                throw new Exception("计算域包含了当前网格，导致循环引用!");
            }
            //运算算法
            float firstSum = 0, secondSum = 0, count = 0;
            for (int i = startrowindex; i <= endrowindex; i++)
                for (int j = startcolumnindex; j <= endcolumnindex; j++)
                {
                    // Pairs are summed and counted only when both halves parse. "2/4" and "4/8"
                    // average to 3 and 6, which prints "3/6" with the default ADec.
                    string value = this.Page.CellOf(i, j).Value;
                    if (value.IndexOf(Delimiter) > 0)
                    {
                        int p = value.IndexOf(Delimiter);
                        string firstText = value.Substring(0, p), secondText = value.Substring(p + Delimiter.Length);
                        float firstValue = 0, secondValue = 0;
                        if (ConvertTool.TryToFloat(firstText, out firstValue) && ConvertTool.TryToFloat(secondText, out secondValue))
                        {
                            firstSum = firstSum + firstValue;
                            secondSum = secondSum + secondValue;
                            count++;
                        }
                    }
                }
            float firstAverage = 0, secondAverage = 0;
            // Both averages stay 0 when no pair was counted.
            if (count > 0)
            {
                firstAverage = firstSum / count;
                secondAverage = secondSum / count;
            }
            if (ADec > 0)
                return string.Format("{0}" + Delimiter + "{1}", firstAverage.ToString("#0." + "".PadLeft(ADec, '0')), secondAverage.ToString("#0." + "".PadLeft(ADec, '0')));
            else if (ADec == 0)
                return string.Format("{0}" + Delimiter + "{1}", firstAverage.ToString("#0"), secondAverage.ToString("#0"));
            else
                return string.Format("{0}" + Delimiter + "{1}", firstAverage, secondAverage);
        }

        /// <summary>
        /// 提供计算算术的(Max)
        /// </summary>
        /// <param name="StartCell">起点网格</param>
        /// <param name="EndCell">最终网格</param>
        /// <returns></returns>
        public float Max(ReportCell StartCell, ReportCell EndCell)
        {
            // Delegates with the two cells' positions, in either order.
            return Max(StartCell.RowIndex, StartCell.ColumnIndex, EndCell.RowIndex, EndCell.ColumnIndex);
        }
        /// <summary>
        /// 提供计算算术的(Max)
        /// </summary>
        /// <param name="StartRowIndex">起点开始行索引</param>
        /// <param name="StartColumnIndex">起点开始列索引</param>
        /// <param name="EndRowIndex">结束行索引</param>
        /// <param name="EndColumnIndex">结束列索引</param>
        /// <returns></returns>
        public float Max(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex)
        {
            //位置排序
            int startrowindex = StartRowIndex;
            int startcolumnindex = StartColumnIndex;
            int endrowindex = EndRowIndex;
            int endcolumnindex = EndColumnIndex;
            if (startrowindex > endrowindex)
            {
                startrowindex = EndRowIndex;
                endrowindex = StartRowIndex;
            }
            if (startcolumnindex > endcolumnindex)
            {
                startcolumnindex = EndColumnIndex;
                endcolumnindex = StartColumnIndex;
            }
            //防止引用自己
            if (this.RowIndex >= startrowindex && this.RowIndex <= endrowindex && this.ColumnIndex >= startcolumnindex && this.ColumnIndex <= endcolumnindex)
            {
                throw new Exception("计算域包含了当前网格，导致循环引用!");
            }
            //运算算法
            float result = -2147483648;
            // The search starts from -2147483648 and keeps the largest parseable value. If no cell
            // in the range parses, that start value is returned.
            for (int i = startrowindex; i <= endrowindex; i++)
                for (int j = startcolumnindex; j <= endcolumnindex; j++)
                {
                    object value = this.Page.CellOf(i, j).Value;
                    float data = 0;
                    if (ConvertTool.TryToFloat(value, out data))
                    {
                        if (data > result)
                            result = data;
                    }
                }
            return result;
        }

        /// <summary>
        /// 提供计算算术的(Min)
        /// </summary>
        /// <param name="StartCell">起点网格</param>
        /// <param name="EndCell">最终网格</param>
        /// <returns></returns>
        public float Min(ReportCell StartCell, ReportCell EndCell)
        {
            // Delegates with the two cells' positions, in either order.
            return Min(StartCell.RowIndex, StartCell.ColumnIndex, EndCell.RowIndex, EndCell.ColumnIndex);
        }
        /// <summary>
        /// 提供计算算术的(Min)
        /// </summary>
        /// <param name="StartRowIndex">起点开始行索引</param>
        /// <param name="StartColumnIndex">起点开始列索引</param>
        /// <param name="EndRowIndex">结束行索引</param>
        /// <param name="EndColumnIndex">结束列索引</param>
        /// <returns></returns>
        public float Min(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex)
        {
            //位置排序
            int startrowindex = StartRowIndex;
            int startcolumnindex = StartColumnIndex;
            int endrowindex = EndRowIndex;
            int endcolumnindex = EndColumnIndex;
            if (startrowindex > endrowindex)
            {
                startrowindex = EndRowIndex;
                endrowindex = StartRowIndex;
            }
            if (startcolumnindex > endcolumnindex)
            {
                startcolumnindex = EndColumnIndex;
                endcolumnindex = StartColumnIndex;
            }
            //防止引用自己
            if (this.RowIndex >= startrowindex && this.RowIndex <= endrowindex && this.ColumnIndex >= startcolumnindex && this.ColumnIndex <= endcolumnindex)
            {
                throw new Exception("计算域包含了当前网格，导致循环引用!");
            }
            //运算算法
            float result = 2147483647;
            // The search starts from 2147483647 and keeps the smallest parseable value. If no cell
            // in the range parses, that start value is returned.
            for (int i = startrowindex; i <= endrowindex; i++)
                for (int j = startcolumnindex; j <= endcolumnindex; j++)
                {
                    object value = this.Page.CellOf(i, j).Value;
                    float data = 0;
                    if (ConvertTool.TryToFloat(value, out data))
                    {
                        if (data < result)
                            result = data;
                    }
                }
            return result;
        }

        /// <summary>
        /// A fixed element name, the same for every cell.
        /// </summary>
        public override string Name { get { return "Cell"; } }
        /// <summary>
        /// 显示名
        /// </summary>
        public override string Display { get { return "网格"; } }
        /// <summary>
        /// 保存属性
        /// </summary>
        /// <param name="Node"></param>
        public override void SaveToXmlNode(XmlElement Node)
        {
            // Slave cells of a merge and free-band cells write nothing, not even the base
            // attributes. On load such cells are therefore left to their defaults.
            if ((this.Merged && !this.IsMastrCell) || this.PageBand.BandType == PageBandType.DataType.Free)
                return;
            base.SaveToXmlNode(Node);
            // The frame and the background are written for every saved cell, even one with no
            // content.
            FFrame.SaveToXmlNode(Node, "Frame", this);
            FBackColor.SaveToXmlNode(Node, "BackColor");
            if (!object.ReferenceEquals(FEmbedObject, null))
            {
                // The full type name is stored so LoadFromXmlNode can find the matching registry
                // entry and rebuild the object.
                Node.SetAttribute("EmbedObject.Type", FEmbedObject.GetType().FullName);
                FEmbedObject.SaveToXmlNode(Node, "EmbedObject");
            }
            // Text is written only for a cell that is not DataSource and has non-blank text. A
            // data-source cell is described by its binding instead.
            if (FCellType != ReportCellType.DataType.DataSource && !object.ReferenceEquals(Text, null) && Text.Trim().Length > 0)
                Node.SetAttribute("Text", Text);
            if (FCellType == ReportCellType.DataType.DataSource &&
                    !object.ReferenceEquals(FDataSource, null) && FDataSource.Trim().Length > 0 &&
                    !object.ReferenceEquals(FDataColumn, null) && FDataColumn.Trim().Length > 0)
            {
                // The binding is written only when both names are non-blank. A data-source cell
                // with an incomplete binding is saved without one and loads back as Const.
                Node.SetAttribute("CellType", ((int)FCellType).ToString());
                Node.SetAttribute("DataSource", FDataSource);
                Node.SetAttribute("DataColumn", FDataColumn);
            }
            if ((FCellType == ReportCellType.DataType.DataSource &&
                    !object.ReferenceEquals(FDataSource, null) && FDataSource.Trim().Length > 0 &&
                    !object.ReferenceEquals(FDataColumn, null) && FDataColumn.Trim().Length > 0) ||
                     (FCellType != ReportCellType.DataType.DataSource &&
                    !object.ReferenceEquals(Text, null) && Text.Trim().Length > 0))
            {
                // The style block is written only when the cell has content, either a complete
                // binding or non-blank text. Attributes equal to the constructor defaults are left
                // out.
                FPadding.SaveToXmlNode(Node, "Padding");
                if (FForceColor != ReportColor.Black)
                    FForceColor.SaveToXmlNode(Node, "ForceColor");
                FFont.SaveToXmlNode(Node, "Font");
                if (FTextAlign != ContentAlignment.MiddleLeft)
                    Node.SetAttribute("TextAlign", ReportTextAlign.ToInteger(FTextAlign).ToString());
                if (FLineGap != 2)
                    Node.SetAttribute("LineGap", FLineGap.ToString());
                if (FParagraphGap != 5)
                    Node.SetAttribute("ParagraphGap", FParagraphGap.ToString());
                if (FCharGap != 0)
                    Node.SetAttribute("CharGap", FCharGap.ToString());
                if (FAutoWrap)
                    Node.SetAttribute("AutoWrap", FAutoWrap.ToString());
                if (FCliped)
                    Node.SetAttribute("Cliped", FCliped.ToString());
                // This may write CellType a second time. SetAttribute replaces the earlier value,
                // which is the same number.
                if (FCellType != ReportCellType.DataType.Const)
                    Node.SetAttribute("CellType", ((int)FCellType).ToString());
                if (FDataType != ReportDataType.DataType.String)
                    Node.SetAttribute("DataType", ((int)FDataType).ToString());
                // Writes the raw FDec field, and only for Float cells with a positive value.
                if (FDataType == ReportDataType.DataType.Float && FDec > 0)
                    Node.SetAttribute("Dec", FDec.ToString());
                if (FZeroMode != ValueDisplayMode.DataType.None)
                {
                    Node.SetAttribute("ZeroMode", ((int)FZeroMode).ToString());
                    Node.SetAttribute("Zero", FZeroValue);
                }
                if (FSameMode != ValueDisplayMode.DataType.None)
                {
                    Node.SetAttribute("SameMode", ((int)FSameMode).ToString());
                    Node.SetAttribute("Same", FSameValue);
                }
                if (FSecondCalc)
                    Node.SetAttribute("SecondCalc", FSecondCalc.ToString());
            }
            // ReadOnly, Group and the two events are written whether or not the cell has content.
            if (FReadOnly)
                Node.SetAttribute("ReadOnly", FReadOnly.ToString());
            if (FGroup > 0)
                Node.SetAttribute("Group", FGroup.ToString());

            // Scripts are stored trimmed, and blank ones are omitted.
            if (FBeforePrintEvent != null && FBeforePrintEvent.Trim().Length > 0)
                Node.SetAttribute("BeforePrintEvent", BeforePrintEvent.Trim());
            if (FAfterPrintEvent != null && FAfterPrintEvent.Trim().Length > 0)
                Node.SetAttribute("AfterPrintEvent", AfterPrintEvent.Trim());
        }

        /// <summary>
        /// 加载属性
        /// </summary>
        /// <param name="Node"></param>
        public override void LoadFromXmlNode(XmlElement Node)
        {
            //loading cell
            base.LoadFromXmlNode(Node);

            // The frame and background are always read. A missing BackColor means transparent,
            // matching what SaveToXmlNode leaves out.
            FFrame.LoadFromXmlNode(Node, "Frame");

            if (Node.HasAttribute("BackColor"))
                FBackColor = ReportColors.ToReportColor(Node.GetAttribute("BackColor"));
            else
                FBackColor = ReportColor.Transparent;

            // The current embedded object is disposed first. A stored type with no registry entry
            // leaves the cell without one.
            if (!object.ReferenceEquals(FEmbedObject, null))
            {
                FEmbedObject.Dispose();
                FEmbedObject = null;
            }
            if (Node.HasAttribute("EmbedObject.Type"))
            {
                EmbedRegistryItem registryitem = ReportGlobal.EmbedRegistry.ItemOfType(Node.GetAttribute("EmbedObject.Type"));
                if (!object.ReferenceEquals(registryitem, null))
                {
                    FEmbedObject = registryitem.CreateInstance(this);
                    FEmbedObject.LoadFromXmlNode(Node, "EmbedObject");
                }
            }

            // CellType changes only when the attribute is present. Otherwise the current value
            // stays, which is Const for a new cell.
            if (Node.HasAttribute("CellType"))
                FCellType = ReportCellType.ToDataType(Node.GetAttribute("CellType"));
            //加载网格的数据源
            FDataSource = "";
            FDataColumn = "";
            // The binding is taken only for a DataSource cell that has both attributes; otherwise
            // it stays empty.
            if (FCellType == ReportCellType.DataType.DataSource
                && Node.HasAttribute("DataSource")
                && Node.HasAttribute("DataColumn"))
            {
                FDataSource = Node.GetAttribute("DataSource");
                FDataColumn = Node.GetAttribute("DataColumn");
            }
            //如果数据源为空.则类型返回常量类型
            if (object.ReferenceEquals(FDataSource, null) || FDataSource.Trim().Length == 0)
            {
                // A DataSource cell left with no binding is downgraded to Const, the mirror of
                // SaveToXmlNode, which writes no binding when either name is blank.
                if (object.ReferenceEquals(FDataColumn, null) || FDataColumn.Trim().Length == 0)
                {
                    if (FCellType == Synelix.Report.ReportCellType.DataType.DataSource)
                        FCellType = Synelix.Report.ReportCellType.DataType.Const;
                    FDataSource = "";
                    FDataColumn = "";
                }
            }
            //加载文本
            Text = "";
            // Text is read only for cells that are not DataSource, and surrounding spaces are
            // trimmed.
            if (FCellType != ReportCellType.DataType.DataSource && Node.HasAttribute("Text"))
                Text = Node.GetAttribute("Text").Trim();
            //加载文本样式
            if (FCellType == ReportCellType.DataType.DataSource || (!object.ReferenceEquals(Text, null) && Text.Trim().Length > 0))
            {
                //加载类型
                if (Node.HasAttribute("DataType"))
                    FDataType = ReportDataType.ToDataType(Node.GetAttribute("DataType"));
                //文本颜色
                if (Node.HasAttribute("ForceColor"))
                    FForceColor = ReportColors.ToReportColor(Node.GetAttribute("ForceColor"));
                else
                    FForceColor = ReportColor.Black;
                //字体属性
                FFont.LoadFromXmlNode(Node, "Font");
                // Inside this branch an absent attribute keeps the current field value. For a
                // freshly constructed cell that is the same default SaveToXmlNode omitted.
                if (Node.HasAttribute("DataType"))
                    FDataType = ReportDataType.ToDataType(Node.GetAttribute("DataType"));
                //加载文本边距
                FPadding.LoadFromXmlNode(Node, "Padding");
                //文本对齐方式
                if (Node.HasAttribute("TextAlign"))
                    FTextAlign = ReportTextAlign.ToDataType(Node.GetAttribute("TextAlign"));
                //版面
                if (Node.HasAttribute("LineGap"))
                    FLineGap = XmlUtils.GetAttributeAsInteger(Node, "LineGap", 2);
                if (Node.HasAttribute("ParagraphGap"))
                    FParagraphGap = XmlUtils.GetAttributeAsInteger(Node, "ParagraphGap", 5);
                if (Node.HasAttribute("CharGap"))
                    FCharGap = XmlUtils.GetAttributeAsInteger(Node, "CharGap", 0);
                if (Node.HasAttribute("AutoWrap"))
                    FAutoWrap = XmlUtils.GetAttrbuteAsBoolean(Node, "AutoWrap", false);
                if (Node.HasAttribute("Cliped"))
                    FCliped = XmlUtils.GetAttrbuteAsBoolean(Node, "Cliped", true);
                if (Node.HasAttribute("Dec"))
                    FDec = XmlUtils.GetAttributeAsInteger(Node, "Dec", 0);

            }
            else //默认值
            {
                // A cell without content gets every text and layout setting reset to the
                // constructor defaults, whatever it held before.
                FCellType = ReportCellType.DataType.Const;
                FDataType = ReportDataType.DataType.String;
                FPadding.RestoreToDefault();
                FForceColor = ReportColor.Black;
                FFont.RestoreToDefault();
                FTextAlign = ContentAlignment.MiddleLeft;
                FLineGap = 2;
                FParagraphGap = 5;
                FCharGap = 0;
                FAutoWrap = false;
                FCliped = false;
                FDec = 0;
            }

            //为0时显示
            if (Node.HasAttribute("ZeroMode"))
                FZeroMode = (ValueDisplayMode.DataType)XmlUtils.GetAttributeAsInt32(Node, "ZeroMode", 0);
            // ZeroValue is always cleared and is read back only when the mode is not None.
            // ZeroMode itself keeps its current value when the attribute is absent. SameValue and
            // SameMode below work the same way.
            FZeroValue = "";
            if (FZeroMode != ValueDisplayMode.DataType.None && Node.HasAttribute("Zero"))
                FZeroValue = XmlUtils.GetAttrbuteAsString(Node, "Zero", "");
            //重复相同显示
            if (Node.HasAttribute("SameMode"))
                FSameMode = (ValueDisplayMode.DataType)XmlUtils.GetAttributeAsInt32(Node, "SameMode", 0);
            FSameValue = "";
            if (FSameMode != ValueDisplayMode.DataType.None && Node.HasAttribute("Same"))
                FSameValue = XmlUtils.GetAttrbuteAsString(Node, "Same", "");
            //2次运算
            if (Node.HasAttribute("SecondCalc"))
                FSecondCalc = Node.HasAttribute("SecondCalc");
            else
                FSecondCalc = false;
            //只读
            if (Node.HasAttribute("ReadOnly"))
                FReadOnly = Node.HasAttribute("ReadOnly");
            else
                FReadOnly = false;
            //归类
            if (Node.HasAttribute("Group"))
                FGroup = XmlUtils.GetAttributeAsInt32(Node, "Group", 0);
            else
                FGroup = 0;

            //打印前期事件
            if (Node.HasAttribute("BeforePrintEvent"))
                FBeforePrintEvent = Node.GetAttribute("BeforePrintEvent");
            else
                FBeforePrintEvent = "";

            //打印后期事件
            if (Node.HasAttribute("AfterPrintEvent"))
                FAfterPrintEvent = Node.GetAttribute("AfterPrintEvent");
            else
                FAfterPrintEvent = "";
        }
        /// <summary>
        /// 克隆本身
        /// </summary>
        /// <param name="Source"></param>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            // Copies the base element first, then every cell setting, including the text, the data
            // binding and the events. Position and merge membership are not part of the copy.
            base.Assign(Source, Recursion);
            if (Source is ReportCell)
            {
                FBackColor = (Source as ReportCell).FBackColor;
                FFrame.Assign((Source as ReportCell).FFrame);
                FPadding.Assign((Source as ReportCell).FPadding);
                FForceColor = (Source as ReportCell).FForceColor;
                FFont.Assign((Source as ReportCell).FFont);
                // The text goes through the Text property, so the lines are rebuilt from the
                // source's joined string.
                Text = (Source as ReportCell).Text;
                // The embedded object is cloned through the registry, so the two cells never share
                // an instance.
                AssignEmbedObject(Source as ReportCell);
                FTextAlign = (Source as ReportCell).FTextAlign;
                FLineGap = (Source as ReportCell).FLineGap;
                FParagraphGap = (Source as ReportCell).FParagraphGap;
                FCharGap = (Source as ReportCell).FCharGap;
                FAutoWrap = (Source as ReportCell).FAutoWrap;
                FCliped = (Source as ReportCell).FCliped;

                FDataSource = (Source as ReportCell).FDataSource;
                FDataColumn = (Source as ReportCell).FDataColumn;

                FCellType = (Source as ReportCell).FCellType;
                FDataType = (Source as ReportCell).FDataType;

                FBeforePrintEvent = (Source as ReportCell).FBeforePrintEvent;
                FAfterPrintEvent = (Source as ReportCell).AfterPrintEvent;

                FZeroMode = (Source as ReportCell).FZeroMode;
                FZeroValue = (Source as ReportCell).FZeroValue;

                FSameMode = (Source as ReportCell).FSameMode;
                FSameValue = (Source as ReportCell).FSameValue;

                FSecondCalc = (Source as ReportCell).FSecondCalc;

                FReadOnly = (Source as ReportCell).FReadOnly;
                FGroup = (Source as ReportCell).FGroup;
            }
        }

        /// <summary>
        /// Disposes the embedded object and the frame and drops the references to the font, padding
        /// and lines before handing over to the base class.
        /// </summary>
        public override void Dispose()
        {
            if (!object.ReferenceEquals(FFont, null))
                FFont = null;
            if (!object.ReferenceEquals(FPadding, null))
                FPadding = null;
            if (!object.ReferenceEquals(FEmbedObject, null))
            {
                FEmbedObject.Dispose();
                FEmbedObject = null;
            }
            if (!object.ReferenceEquals(FLines, null))
                FLines = null;
            if (!object.ReferenceEquals(FFrame, null))
            {
                FFrame.Dispose();
                FFrame = null;
            }
            base.Dispose();
        }
        #endregion
    }
}
