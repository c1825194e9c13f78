/*
 * Represents one page of a grid report, which holds its own columns, rows, a flat row-major cell
 * list, merges, the selection, paper settings and twelve fixed bands, and keeps them in step with
 * each other. Insert and delete operations touch these structures in a fixed order: first the row
 * or column collection, then the cells at row * ColumnCount + column offsets, then merges and
 * selection. That order keeps cell indices aligned with the grid. Geometry is worked out in pixels
 * from paper and margin values scaled by 3.779679, and then by the report's Scale percentage for
 * screen rectangles. Assign, SaveToXmlNode and LoadFromXmlNode copy or persist the paper, colour,
 * margins, bands and, when asked, the grid collections.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using Synelix.Enterprise;

namespace Synelix.Report
{
	/// <summary>
	/// 表示表格纸的一页。
	/// </summary>
	public class ReportPage : ReportElement
	{
		#region 字段

		ReportPage FSourcePage;          // 产生该分页的源分页
		ReportPageCollection FCollection; // 页集合
		/// <summary>
		/// The list is row-major: the cell at row r and column c sits at r * ColumnCount + c.
		/// InsertRow, InsertColumn, DeleteRow, DeleteColumn and CellOf all depend on this layout.
		/// </summary>
		ReportCells FCells;                // 单元格
		CellSelection FSelection;          // 当前所选单元格

		/// <summary>
		/// True only while the constructor builds the initial grid, so CanInsertRow skips the
		/// page-height test for those rows.
		/// </summary>
		bool FCreating;                    // 指示是否正在添加或删除页
		Paper FPaper;                      // 纸张
		ReportColor FBackColor;            // 背景色
		PageMargins FMargins;              // 边界

		PageHeaderBand FPageHeaderBand;          // 页眉
		PageFooterBand FPageFooterBand;           // 页脚

		MasterHeaderBand FMasterHeaderBand;    // 主表头
		MasterDataBand FMasterDataBand;         // 主表数据栏
		MasterFooterBand FMasterFooterBand;     // 主表脚

		ChildHeaderBand FChildHeaderBand;      // 子表头
		ChildDataBand FChildDataBand;           // 子表数据栏
		ChildFooterBand FChildFooterBand;       // 子表脚

		DetailHeaderBand FDetailHeaderBand;    // 明细表头
		DetailDataBand FDetailDataBand;         // 明细表数据
		DetailFooterBand FDetailFooterBand;     // 明细表脚

		PageFreeBand FPageFreeBand;             // 自由栏

		/// <summary>
		/// Filled by Bands on its first read and reused after that.
		/// </summary>
		PageBand[] FBands;                        // 所有Band的集合

		ReportColumnCollection FColumns;         // 列集合
		ReportRowCollection FRows;               // 行集合
		MergeCollection FMerges;               // 合并集合

		bool FPrint;                             // 指示是否可被打印，用于报表的导航查询
		#endregion

		#region 构造方法
		/// <summary>
		/// 初始化 ReportPage 类的新实例。
		/// </summary>
		/// <param name="collection">所属页集合</param>
		public ReportPage(ReportPageCollection collection)
		{
			FCollection = collection;

			// Raised before the grid is built, so the eight InsertRow calls below pass
			// CanInsertRow without a height check. It is lowered again at the end of the
			// constructor.
			FCreating = true;

			FPaper = new Paper();
			// A new Paper receives the default's values, so this page never holds the
			// environment's default object itself.
			FPaper.Assign(ReportGlobal.ReportEnvironment.DefaultPaper);

			// Margins must exist before anything reads Height or Width, because both subtract the
			// scaled margins.
			FMargins = new PageMargins(this);

			Margins.Left = 20; // 设置左边界为20毫米
			Margins.Top = 20; // 设置上边界为20毫米
			Margins.Right = 15; // 设置右边界为15毫米
			Margins.Bottom = 15; // 设置下边界为15毫米

			FBackColor = ReportColor.White;

			// Columns, rows, merges, selection and cells all exist before the grid loops run,
			// because InsertColumn and InsertRow use each of them.
			FColumns = new ReportColumnCollection(this);
			FRows = new ReportRowCollection(this);
			FMerges = new MergeCollection(this);

			FSelection = new CellSelection(this);

			FCells = new ReportCells(this);

			// The first call finds no columns and takes the Count == 0 branch, so the -1 index is
			// never used. Each later call passes the last index with After set, so the column is
			// appended. No rows exist yet, so no cells are added here.
			for (int i = 0; i < 10; i++) // 添加10列
				InsertColumn(FColumns.Count - 1, true);

			// The first row takes the empty branch and adds one cell per column, which is 10
			// cells. Each later row is appended after the current last row with
			// CellCopyParams.None, so no formatting is copied. The result is an 8 × 10 grid of 80
			// cells.
			for (int i = 0; i < 8; i++) // 添加8行
				InsertRow(FRows.Count - 1, true, CellCopyParams.None);

			// Bands are created after the grid, with these row counts: page header 2, page footer
			// 2, master header 2, master data 1, free band 1, and 0 for every other band.
			FPageHeaderBand = new PageHeaderBand(this);
			FPageHeaderBand.RowCount = 2;
			FPageFooterBand = new PageFooterBand(this);
			FPageFooterBand.RowCount = 2;

			FMasterHeaderBand = new MasterHeaderBand(this);
			FMasterHeaderBand.RowCount = 2;
			FMasterDataBand = new MasterDataBand(this);
			FMasterDataBand.RowCount = 1;
			FMasterFooterBand = new MasterFooterBand(this);
			FMasterFooterBand.RowCount = 0;

			FChildHeaderBand = new ChildHeaderBand(this);
			FChildHeaderBand.RowCount = 0;
			FChildDataBand = new ChildDataBand(this);
			FChildDataBand.RowCount = 0;
			FChildFooterBand = new ChildFooterBand(this);
			FChildFooterBand.RowCount = 0;

			FDetailHeaderBand = new DetailHeaderBand(this);
			FDetailHeaderBand.RowCount = 0;
			FDetailDataBand = new DetailDataBand(this);
			FDetailDataBand.RowCount = 0;
			FDetailFooterBand = new DetailFooterBand(this);
			FDetailFooterBand.RowCount = 0;

			FPageFreeBand = new PageFreeBand(this);
			FPageFreeBand.RowCount = 1;

			// From here on, CanInsertRow enforces the page-height limit for every InsertRow call
			// that leaves CheckCanInsert on.
			FCreating = false;

			FPrint = true;									
		}
		#endregion

		#region 私有方法
		// 获取页的显示区域
		protected Rectangle GetClientRect()
		{
			// Each edge of the working area is scaled by the report's Scale percentage. For
			// example, with Left at 76 and Scale at 150, the X value is 76 * 150 / 100 = 114.
			return new Rectangle(	
				MathUtils.Round(this.Left * this.Report.Scale / 100), 
				MathUtils.Round(this.Top * this.Report.Scale / 100), 
				MathUtils.Round(this.Width * this.Report.Scale / 100), 
				MathUtils.Round(this.Height * this.Report.Scale / 100));
		}
        #endregion

        #region 内部方法

        // 获取行拖拉区域的矩形
        public Rectangle GetRowMouseSensitivityRectangle(int RowIndex)
		{
			// The drag strip lies along the row's bottom edge. It starts
			// MathUtils.Div(CornerHandleWidth + 1, 2) pixels above that edge and is
			// CornerHandleWidth pixels tall, so it reaches across the edge.
			Rectangle r = this.FRows[RowIndex].ClientRect;

			return new Rectangle(r.Left, r.Bottom - MathUtils.Div(this.CornerHandleWidth + 1, 2), r.Width, this.CornerHandleWidth);
		}

		// 获取列拖拉区域的矩形
		public Rectangle GetColumnMouseSensitivityRectangle(int ColumnIndex)
		{
			// This mirrors the row case: the strip starts that half-handle distance to the left of
			// the column's right edge, is CornerHandleWidth pixels wide, and spans the column's
			// full height.
			Rectangle r = this.FColumns[ColumnIndex].ClientRect;

			return new Rectangle(
				r.Right - MathUtils.Div(this.CornerHandleWidth + 1, 2),
				r.Top,
				this.CornerHandleWidth,
				r.Height);
		}

		#endregion
		#region 属性
		/// <summary>
		/// 返回或设置页的拷贝来源
		/// </summary>
		public ReportPage SourcePage
		{
			get { return FSourcePage; }
			set { FSourcePage = value; }
		}
		#endregion

  #region 内部属性

   // 单元格可操作左
   internal int Left
   {
    // The left margin is multiplied by 3.779679 and then rounded. A 20 margin gives about 75.6
    // before MathUtils.Round.
    get { return MathUtils.Round(Margins.Left * 3.779679f); }
   }

   // 单元格可操作上
   internal int Top
   {
    get { return MathUtils.Round(Margins.Top * 3.779679f); }
   }

   // 单元格可操作右
   internal int Right
   {
    // Right and Bottom give the far edges of the working area, measured from the same origin as
    // Left and Top.
    get { return Left + Width; }
   }

   // 单元格可操作下
   internal int Bottom
   {
    get { return Top + Height; }
   }
   /// <summary>
   ///  返回页面左边界
   /// </summary>
   public int LeftMargin
   {
    // This is the same value as Left. RightMargin and BottomMargin apply the same scaling to the
    // other two margins.
    get { return MathUtils.Round(Margins.Left * 3.779679f); }
   }
   /// <summary>
   ///  返回页面上边界
   /// </summary>
   public int TopMargin
   {
    get { return MathUtils.Round(Margins.Top * 3.779679f); }
   }
   /// <summary>
   /// 返回页面右边界
   /// </summary>
   public int RightMargin
   {
    get { return MathUtils.Round(Margins.Right * 3.779679f); }
   }
   /// <summary>
   ///  返回页面下边界
   /// </summary>
   public int BottomMargin
   {
    get { return MathUtils.Round(Margins.Bottom * 3.779679f); }
   }
   // 获取用于存放页灵活栏和单元格集合的工作区的高度（像素)
   public int Height
   {
    // With the constructor's margins of 20 and 15, about 76 and 57 pixels are taken from
    // PaperHeight.
    get { return PaperHeight - TopMargin - BottomMargin; }
   }
   // 获取用于存放页灵活栏和单元格集合的工作区的宽度（像素)
   public int Width
   {
    // Horizontal counterpart of Height. It follows PaperWidth, which swaps in the paper's height
    // when the paper is landscape.
    get { return PaperWidth - LeftMargin - RightMargin; }
   }
   internal int CornerHandleWidth
   {
    get { return ReportGlobal.ReportEnvironment.CornerHandleWidth; }
   }

  #endregion
  #region 公共属性
  /// <summary>
  /// 获取列集合
  /// </summary>
  public ReportColumnCollection Columns {  get { return FColumns; } }
  /// <summary>
  /// 获取行集合
  /// </summary>
  public ReportRowCollection Rows {  get { return FRows; } }
  /// <summary>
  /// 获取单元格集合
  /// </summary>
  public ReportCells Cells {  get { return FCells; } }
  /// <summary>
  /// 获取合并集合
  /// </summary>
  public MergeCollection Merges {  get { return FMerges; } }
  /// <summary>
  /// 获取用户选中的多个单元格
  /// </summary>
  public CellSelection Selection {  get { return FSelection; } }
  /// <summary>
  /// 指示是否正在添加或删除页
  /// </summary>
  internal bool Creating { get { return FCreating; } }
  /// <summary>
  /// 获取页的列数
  /// </summary>
  public int ColumnCount { get { return FColumns.Count; } }
  /// <summary>
  /// 获取页的行数
  /// </summary>
  public int RowCount { get { return FRows.Count; } }
  /// <summary>
  /// 获取页的单元格总个数
  /// </summary>
  public int CellCount { get { return Cells.Count; } }
  /// <summary>
  /// 获取当前所选的单元格行索引
  /// </summary>
  internal int RowIndex { get { return object.ReferenceEquals(SelectedCell, null) ? -1 : SelectedCell.RowIndex; } }
  /// <summary>
  /// 获取当前所选的单元格列索引
  /// </summary>
  internal int ColumnIndex { get { return object.ReferenceEquals(SelectedCell, null) ? -1 : SelectedCell.ColumnIndex; } }
  /// <summary>
  /// 获取当前所选的单元格索引
  /// </summary>
  internal int SelectedIndex { get { return object.ReferenceEquals(SelectedCell, null) ? -1 : SelectedCell.Index; } }
  /// <summary>
  /// 获取当前所选的单元格
  /// </summary>
  public ReportCell SelectedCell
  {
   // Reading this property can change state. If the selection is empty and the page has any cells,
   // the first cell is selected before it is returned. It returns null when the page has no cells.
   // RowIndex, ColumnIndex and SelectedIndex all read it, so they can select a cell too.
   get
   {
    if (this.Selection.Count == 0)
     if (this.CellCount > 0)
      this.Selection.Select(this.Cells[0]);

    return this.Selection.Count > 0 ? this.Selection[0] : null;
   }
  }

        /// <summary>
        /// 获取页面上所有可操作页栏的高度后的总和
        /// </summary>
        public int BandHeight
        {
            get
            {
                int r = 0;

                // The loop walks the band-type values from Header up to, but not including,
                // Footer. Unlike UsedBandHeight, it does not skip null bands and it does count the
                // free band.
                for (PageBandType.DataType i = PageBandType.DataType.Header; i < PageBandType.DataType.Footer; i++)
                    r += this.GetPageBandByBandType(i).Height;

                return r;
            }
        }

        /// <summary>
        /// 获取页面上使用的所有可操作页栏的高度后的总和
        /// </summary>
        public int UsedBandHeight
        {
            get
            {
                int r = 0;

                // The loop includes Footer, skips any type without a band and leaves out the
                // PageFreeBand. During construction every band field is still null, so the result
                // is 0 then.
                for (PageBandType.DataType i = PageBandType.DataType.Header; i <= PageBandType.DataType.Footer; i++)
                {
                    PageBand b = this.GetPageBandByBandType(i);

                    if (!object.ReferenceEquals(b, null) && !(b is PageFreeBand))
                        r += b.Height;
                }
                return r;
            }
        }

        public override string ToString()
  {
   // Pages are shown one-based, so index 0 is displayed as 第1页.
   return string.Format("第{0}页", this.Index + 1);
  }

  /// <summary>
  /// 删除时，取消该单元格与其他单元格的关系
  /// </summary>
  public void Compiled()
  {
   // Each cell is handled in index order; the page does nothing else here.
   for (int i = 0; i < this.Cells.Count; i++)
    this.Cells[i].Compiled();
  }

  /// <summary>
  /// 依据的矩形坐标，得到索引器数组
  /// </summary>
  /// <param name="left"></param>
  /// <param name="top"></param>
  /// <param name="right"></param>
  /// <param name="bottom"></param>
  /// <returns></returns>
  public ReportCell[] GetCellsBy(int left, int top, int right, int bottom)
  {
   // The two corners are normalized so that (X, Y) is the top-left and (XX, YY) the bottom-right.
   // For example, a drag from (200, 150) to (50, 40) becomes (50, 40) to (200, 150).
   int X = left;
   int Y = top;
   int XX = right;
   int YY = bottom;

   if (X > XX)
   {
    X = right;
    XX = left;
   }

   if (Y > YY)
   {
    Y = bottom;
    YY = top;
   }

   // If either corner lies outside every cell rectangle, the whole call returns null.
   ReportCell sc = this.GetCellByPoint(X, Y);
   ReportCell ec = this.GetCellByPoint(XX, YY);

   if (!object.ReferenceEquals(sc, null) && !object.ReferenceEquals(ec, null))
   {
    // The start cell is replaced by its MasterCell before the range is widened by the other
    // overload.
    sc = sc.MasterCell;

    return this.GetCellsBy(sc, ec);
   }

   return null;
  }

  /// <summary>
  /// 依据的矩形坐标，选取所有符合该坐标规则的单元格集合
  /// </summary>
  /// <param name="LeftTop"></param>
  /// <param name="BottomRight"></param>
  /// <returns></returns>
  public ReportCell[] GetCellsBy(Point LeftTop, Point BottomRight)
  {
   return this.GetCellsBy(LeftTop.X, LeftTop.Y, BottomRight.X, BottomRight.Y);
  }

  /// <summary>
  /// 依据的起止两个单元格，选取所有符合该范围的单元格集合
  /// </summary>
  /// <param name="StartCell"></param>
  /// <param name="EndCell"></param>
  /// <returns></returns>
  public ReportCell[] GetCellsBy(ReportCell StartCell, ReportCell EndCell)
  {
   if (!object.ReferenceEquals(StartCell, null) && !object.ReferenceEquals(EndCell, null))
   {
    ArrayList r = new ArrayList();

    // The starting bounds come from the merge corners of each end's master cell. A range that
    // begins inside a merged block therefore starts at that block's top-left corner.
    int sr = StartCell.MasterCell.MergeTopLeftCell.RowIndex;
    int sc = StartCell.MasterCell.MergeTopLeftCell.ColumnIndex;
    int er = EndCell.MasterCell.MergeBottomRightCell.RowIndex;
    int ec = EndCell.MasterCell.MergeBottomRightCell.ColumnIndex;

    // The rectangle widens whenever a cell inside it belongs to a merge that reaches past the
    // current bounds. The loop conditions re-read er and ec, so growth down or to the right is
    // scanned in the same pass. For example, rows 2–3 with cell (3,1) merged through row 5 raise
    // er to 5.
    for (int i = sr; i <= er; i++)
    {
     for (int j = sc; j <= ec; j++)
     {
      if (this.CellOf(i, j).MergeTopLeftCell.RowIndex < sr)
       sr = this.CellOf(i, j).MergeTopLeftCell.RowIndex;
      if (this.CellOf(i, j).MergeTopLeftCell.ColumnIndex < sc)
       sc = this.CellOf(i, j).MergeTopLeftCell.ColumnIndex;
      if (this.CellOf(i, j).MergeBottomRightCell.RowIndex > er)
       er = this.CellOf(i, j).MergeBottomRightCell.RowIndex;
      if (this.CellOf(i, j).MergeBottomRightCell.ColumnIndex > ec)
       ec = this.CellOf(i, j).MergeBottomRightCell.ColumnIndex;
     }
    }

    // Every cell in the final rectangle is collected row by row, merged members included. Rows 2–5
    // across columns 0–1 give 8 cells.
    for (int i = sr; i <= er; i++)
    {
     for (int j = sc; j <= ec; j++)
      r.Add(this.CellOf(i, j));
    }

    if (r.Count > 0)
     return (ReportCell[])r.ToArray(typeof(ReportCell));
   }

   // Null is returned when either end cell is null.
   return null;
  }
        /// <summary>
        /// 判断在当前页上是否可以插入一行，条件为剩余的页高大于1
        /// </summary>
        /// <returns></returns>
        public bool CanInsertRow()
        {
            // The page must have more than one pixel to spare. With Height at 900 and
            // UsedBandHeight at 899 the difference is 1, so the insert is refused; a
            // UsedBandHeight of 898 would allow it.
            return this.FCreating || (this.Height - this.UsedBandHeight > 1);
        }
        /// <summary>
        /// 在指定行的前方或后方插入新的空白一行，若插入的行大于等于页上的行数，则为添加新行
        /// </summary>
        /// <param name="ARowIndex">要插入或添加的行索引</param>
        /// <param name="After">若为true，则插入的行添加在指定行的后方；反之则插入在指定行之前</param>
        /// <param name="AssignParams">新插入或添加的行的单元格的属性复制方式</param>
        /// <returns></returns>
        public ReportRow InsertRow(int ARowIndex, bool After, CellCopyParams AssignParams, bool CheckCanInsert = true)
        {
            // Passing CheckCanInsert as false skips the height test. When it is true and the page
            // is full, an exception is thrown and nothing is changed.
            if (CheckCanInsert && !this.CanInsertRow())
                throw new Exception("页高不足,不能添加新行!");

            ReportRow r;


            // Empty grid: the row is appended with one cell per existing column, and no height or
            // formatting is copied.
            if (this.FRows.Count == 0)
            {
                r = this.FRows.Add();

                for (int j = 0; j < this.ColumnCount; j++)
                    this.Cells.Add();
            }
            else
            {
                if (!object.ReferenceEquals(this.SelectedCell, null))
                {
                    int sri = this.SelectedCell.RowIndex;
                    int sci = this.SelectedCell.ColumnIndex;
                }
                int i, x;

                // After: the row goes to ARowIndex + 1 and its cells start at (ARowIndex + 1) *
                // ColumnCount. Inserting after row 2 on a 10-column page puts the row at 3 and its
                // cells at 30 through 39. A position past the last row becomes an append.
                if (After)
                {
                    x = ARowIndex + 1;
                    i = (ARowIndex + 1) * this.ColumnCount;

                    if (x <= this.RowCount - 1)
                        r = this.FRows.Insert(x);
                    else
                        r = this.FRows.Add();
                }
                else
                {
                    // Before: the new row takes ARowIndex and pushes the old row down. Its cells
                    // start at ARowIndex * ColumnCount.
                    i = ARowIndex * this.ColumnCount;
                    x = ARowIndex;
                    r = this.FRows.Insert(ARowIndex);
                }

                // The new row copies the height of the neighbour it was placed against: the row
                // above for After, or the row now below otherwise. A before-insert that ends up
                // last keeps its default height.
                if (After)
                    r.SetHeight(this.FRows[r.Index - 1].Height);
                else
                {
                    if (r.Index < this.FRows.Count - 1)
                        r.SetHeight(this.FRows[r.Index + 1].Height);
                }


                // Inserting ColumnCount times at the same index i places the new cells as one
                // contiguous block, which keeps the row-major layout.
                for (int j = 0; j < this.ColumnCount; j++) //添加单元格
                    this.Cells.Insert(i);

                // Any value other than None copies every cell's properties from the neighbouring
                // row. AssignParams is not examined beyond that comparison.
                if (AssignParams != CellCopyParams.None)
                {
                    for (int j = 0; j < this.ColumnCount; j++)
                    {
                        if (After)
                            this.CellOf(x, j).Assign(this.CellOf(x - 1, j), false);
                        else
                            this.CellOf(x, j).Assign(this.CellOf(x + 1, j), false);
                    }
                }
            }

            // 若超出页高，则缩减新行的高度
            if (this.UsedBandHeight > this.Height)
                r.Height = this.Height - this.UsedBandHeight + r.Height;

            // Just above, if the bands now exceed Height, the new row is shrunk by the excess. For
            // example, with Height at 900 and UsedBandHeight at 920, a 30-pixel row becomes 10.
            // The merges are then updated for the new row index.
            this.Merges.InsertRow(r.Index);

            // The selection is reset to the new row's first cell.
            this.Selection.Clear();
            this.Selection.Select(r.FirstCell);

            return r;
        }
  /// <summary>
  /// 删除指定的行
  /// </summary>
  /// <param name="Index"></param>
  public void DeleteRow(int Index)
  {
   // Merged cells in the row are unmerged first, working back from the last column, while the
   // offsets Index * ColumnCount + i still point at this row.
   for (int i = this.ColumnCount - 1; i >= 0; i--)
   {
    if (this.Cells[Index * this.ColumnCount + i].Merged)
     this.Cells[Index * this.ColumnCount + i].UnMerge();
   }

   // Deleting from the last column back means each deletion leaves the earlier offsets unchanged.
   // Row 2 of a 10-column grid removes indices 29 down to 20.
   for (int i = this.ColumnCount - 1; i >= 0; i--)//删除行中单元格
    this.Cells.Delete(Index * this.ColumnCount + i);

   this.Rows.Remove(this.Rows[Index]);

   // The getter of SelectedCell already picks the first remaining cell when the selection is
   // empty, and that result is passed to Select.
   if (this.Selection.Count == 0)
    this.Selection.Select(this.SelectedCell);
  }
  /// <summary>
  /// 在页上添加一个新列，并在该列中添加相同行数的单元格
  /// </summary>
  /// <param name="After">若为true，则插入的列添加在指定列的后方；反之则插入在指定列之前</param>
  /// <returns></returns>
  public ReportColumn InsertColumn(int ColIndex, bool After)
  {
   ReportColumn r;


   // Empty column list: the column is appended, and one cell per row is added only if rows already
   // exist.
   if (this.FColumns.Count == 0)
   {
    r = this.FColumns.Add();

    if (this.Columns.Page.Rows.Count > 0)
    {
     for (int j = 0; j < this.RowCount; j++)
      this.Cells.Add();
    }
   }
   else
   {
    if (!object.ReferenceEquals(this.SelectedCell, null))
    {
     int sri = this.SelectedCell.RowIndex;
     int sci = this.SelectedCell.ColumnIndex;
    }

    int y;

    // After: the column goes to ColIndex + 1, or is appended when ColIndex is the last column. y
    // holds the resulting index.
    if (After)
    {
     if (ColIndex + 1 <= this.ColumnCount - 1)
     {
      y = ColIndex + 1;
      r = this.FColumns.Insert(ColIndex + 1);
     }
     else
     {
      r = this.FColumns.Add();
      y = this.FColumns.Count - 1;
     }
    }
    else
    {
     // Before: the new column takes ColIndex and shifts the later columns right.
     y = ColIndex;
     r = this.FColumns.Insert(y);
    }

    // The width is copied from the neighbour on the side the column was placed against.
    if (After)
     r.Width = this.FColumns[y - 1].Width;
    else
     r.Width = this.FColumns[y + 1].Width;

    // ColumnCount already includes the new column, so j * ColumnCount + y is right at every step.
    // For example, with 10 old columns and y = 3, the cells are inserted at 3, 14 and 25 for rows
    // 0, 1 and 2.
    for (int j = 0; j < this.RowCount; j++)
     this.Cells.Insert(j * this.ColumnCount + y);

    // Unlike InsertRow, formatting is always copied from the neighbouring column, and there is no
    // CellCopyParams choice.
    for (int j = 0; j < this.RowCount; j++)
    {
     if (After)
      this.CellOf(j, y).Assign(this.CellOf(j, y - 1), false);
     else
      this.CellOf(j, y).Assign(this.CellOf(j, y + 1), false);
    }
   }

   // Merges and selection are updated only when the page has rows, because a column added to an
   // empty grid has no first cell.
   if (this.RowCount > 0)
   {
    this.Merges.InsertColumn(r.Index);

    this.Selection.Clear();
    this.Selection.Select(r.FirstCell);
   }

   return r;
  }
  /// <summary>
  /// 删除指定索引的列
  /// </summary>
  /// <param name="colindex"></param>
  public void DeleteColumn(int colindex)
  {
   // Rows are walked from the bottom up, so each offset i * ColumnCount + colindex is still valid
   // when it is reached. Deleting column 3 of a 10-column, 8-row grid removes 73, 63 and so on
   // down to 3.
   for (int i = this.RowCount - 1; i >= 0; i--)
   {
    if (this.Cells[i * this.ColumnCount + colindex].Merged)
     this.Cells[i * this.ColumnCount + colindex].UnMerge();
   }

   for (int i = this.RowCount - 1; i >= 0; i--)//删除列中单元格
    this.Cells.Delete(i * this.ColumnCount + colindex);

   // The column object is removed last. ColumnCount must keep its old value while the cell offsets
   // above are computed.
   this.Columns.Remove(this.Columns[colindex]);

   if (this.Selection.Count == 0)
    this.Selection.Select(this.SelectedCell);
  }
  /// <summary>
  /// 查找给定行索引和列索引的单元格
  /// </summary>
  /// <param name="row"></param>
  /// <param name="col"></param>
  /// <returns></returns>
  public ReportCell CellOf(int row, int col)
  {
   // An out-of-range row or column gives null. Otherwise the cell is found at row * column count +
   // col, so (2, 3) on a 10-column page is cell 23.
   if (row < 0 || row > this.RowCount - 1 || col < 0 || col > this.ColumnCount - 1)
    return null;

   if (row * this.FColumns.Count + col <= this.Cells.Count)
    return this.Cells[row * this.FColumns.Count + col];

   return null;
  }
  /// <summary>
  /// 根据坐标查找包含该坐标的单元格
  /// </summary>
  /// <param name="x"></param>
  /// <param name="y"></param>
  /// <returns></returns>
  public ReportCell GetCellByPoint(int x, int y)
  {
   // The cells are scanned in index order; the first whose ClientRect contains the point is
   // returned, and null means no cell contains it.
   for (int i = 0; i < this.CellCount; i++)
   {
    if (this.Cells[i].ClientRect.Contains(new Point(x, y)))
     return this.Cells[i];
   }

   return null;
  }

        /// <summary>
        /// 根据页栏类型获取该页上的页栏
        /// </summary>
        /// <param name="BandType"></param>
        /// <returns></returns>
        public PageBand GetPageBandByBandType(PageBandType.DataType BandType)
        {
            // Each band type maps to its field. Any other value returns null, which UsedBandHeight
            // skips.
            switch (BandType)
            {
                case PageBandType.DataType.Header:
                    return this.FPageHeaderBand;
                case PageBandType.DataType.MasterHeader:
                    return this.FMasterHeaderBand;
                case PageBandType.DataType.MasterData:
                    return this.FMasterDataBand;
                case PageBandType.DataType.ChildHeader:
                    return this.FChildHeaderBand;
                case PageBandType.DataType.ChildData:
                    return this.FChildDataBand;
                case PageBandType.DataType.DetailHeader:
                    return this.FDetailHeaderBand;
                case PageBandType.DataType.DetailData:
                    return this.FDetailDataBand;
                case PageBandType.DataType.Free:
                    return this.FPageFreeBand;
                case PageBandType.DataType.DetailFooter:
                    return this.FDetailFooterBand;
                case PageBandType.DataType.ChildFooter:
                    return this.FChildFooterBand;
                case PageBandType.DataType.MasterFooter:
                    return this.FMasterFooterBand;
                case PageBandType.DataType.Footer:
                    return this.FPageFooterBand;
            }

            return null;
        }
        /// <summary>
        /// 判断页宽是否大于等于左右页边距之和
        /// </summary>
        /// <returns></returns>
        public bool CheckPaperWidth()
        {
            // With the constructor's margins, about 76 + 57 = 133 pixels is the smallest width
            // that passes.
            return this.PaperWidth >= this.LeftMargin + this.RightMargin;
        }
        /// <summary>
        /// 判断指定的页宽是否大于等于左右页边距之和
        /// </summary>
        /// <returns></returns>
        public bool CheckPaperWidth(int w)
        {
            // The same test applied to a proposed width w before it is stored.
            return w >= this.LeftMargin + this.RightMargin;
        }

        /// <summary>
        /// 判断页高是否大于等于上下页边距以及行的高度之和
        /// </summary>
        /// <returns></returns>
        public bool CheckPaperHeight()
        {
            /*
             *  若Rows为空，则可能刚刚创建Page实例
             */
            return object.ReferenceEquals(this.Rows, null) || this.PaperHeight >= this.TopMargin + this.BottomMargin + this.Rows.Height;
        }
        /// <summary>
        /// 判断指定的页高是否大于等于上下页边距以及行的高度之和
        /// </summary>
        /// <returns></returns>
        public bool CheckPaperHeight(int h)
        {
            /*
             *  若Rows为空，则可能刚刚创建Page实例
             */
            return object.ReferenceEquals(this.Rows, null) || h >= this.TopMargin + this.BottomMargin + this.Rows.Height;
        }
        ///  <summary>
        /// 获取当前页的索引
        /// </summary>
        public int Index { get { return this.Pages.IndexOf(this); } }
        /// <summary>
        /// 获取当前页所属的页集合
        /// </summary>
        public ReportPageCollection Pages { get { return this.FCollection; } }
        /// <summary>
        /// 获取该页的归属报表
        /// </summary>
        public GridReport Report { get { return this.Pages.Report; } }
        /// <summary>
        /// 获取在指定页合并后的页面上的矩形坐标区域
        /// </summary>
        public Rectangle ClientRect { get { return this.GetClientRect(); } }

        ///  <summary>
        /// 获取或设置页的背景色
        /// </summary>
        public ReportColor BackColor { get { return this.FBackColor; } set { this.FBackColor = value; } }
        ///  <summary>
        /// 获取或设置页的纸张
        /// </summary>
        public Paper Paper { get { return this.FPaper; } set { this.FPaper = value; } }
        ///  <summary>
        /// 获取用像素度量的页面宽度
        /// </summary>
        public int PaperWidth { get { return this.Paper.Landscape ? MathUtils.Round(this.Paper.Height * 3.779679f) : MathUtils.Round(this.Paper.Width * 3.779679f); } }
        ///  <summary>
        /// 获取用像素度量的页面高度
        /// </summary>
        public int PaperHeight { get { return this.Paper.Landscape ? MathUtils.Round(this.Paper.Width * 3.779679f) : MathUtils.Round(this.Paper.Height * 3.779679f); } }
        /// <summary>
        /// 获取页的纸张名称
        /// </summary>
        public String PaperName { get { return this.Paper.PaperName; } }
        /// <summary>
        /// 获取或设置页的页边距
        /// </summary>
        public PageMargins Margins { get { return this.FMargins; } set { this.FMargins = value; } }
        ///  <summary>
        /// 获取指定页的高度
        /// </summary>
        public String PageHeight { get { return (this.Paper.Height - this.Margins.Top - this.Margins.Bottom).ToString() + "毫米"; } }
        ///  <summary>
        /// 获取指定页的宽度
        /// </summary>
        public String PageWidth { get { return (this.Paper.Width - this.Margins.Left - this.Margins.Right).ToString() + "毫米"; } }
        /// <summary>
        /// 获取该页上的页眉
        /// </summary>
        public PageHeaderBand PageHeaderBand { get { return this.FPageHeaderBand; } }
        /// <summary>
        /// 获取该页上的页脚
        /// </summary>
        public PageFooterBand PageFooterBand { get { return this.FPageFooterBand; } }
        /// <summary>
        /// 获取该页上的主表表头
        /// </summary>
        public MasterHeaderBand MasterHeaderBand { get { return this.FMasterHeaderBand; } }
        /// <summary>
        /// 获取该页上的主表数据区
        /// </summary>
        public MasterDataBand MasterDataBand { get { return this.FMasterDataBand; } }
        /// <summary>
        /// 获取该页上的主表脚
        /// </summary>
        public MasterFooterBand MasterFooterBand { get { return this.FMasterFooterBand; } }
        /// <summary>
        /// 获取该页上的子表表头
        /// </summary>
        public ChildHeaderBand ChildHeaderBand { get { return this.FChildHeaderBand; } }
        /// <summary>
        /// 获取该页上的子表数据区
        /// </summary>
        public ChildDataBand ChildDataBand { get { return this.FChildDataBand; } }
        /// <summary>
        /// 获取该页上的子表脚
        /// </summary>
        public ChildFooterBand ChildFooterBand { get { return this.FChildFooterBand; } }
        /// <summary>
        /// 获取该页上的明细表表头
        /// </summary>
        public DetailHeaderBand DetailHeaderBand { get { return this.FDetailHeaderBand; } }
        /// <summary>
        /// 获取该页上的明细表数据区
        /// </summary>
        public DetailDataBand DetailDataBand { get { return this.FDetailDataBand; } }
        /// <summary>
        /// 获取该页上的明细表脚
        /// </summary>
        public DetailFooterBand DetailFooterBand { get { return this.FDetailFooterBand; } }
        /// <summary>
        /// 获取该页上的自由区
        /// </summary>
        public PageFreeBand PageFreeBand { get { return this.FPageFreeBand; } }
        /// <summary>
        /// 获取或设置该页上的页面是否可以被打印
        /// </summary>
        public bool Print { get { return FPrint; } set { this.FPrint = value; } }
        #endregion

        #region 公共方法

        /// <summary>
        /// 重绘声明数据区单元格
        /// </summary>
        /// <param name="e"></param>
        public void Paint(PaintEventArgs e)
        {
            // Painting is handed to each cell in row-major index order; the page draws nothing of
            // its own here.
            for (int i = 0; i < this.Cells.Count; i++)
                this.Cells[i].Paint(e);
        }
        /// <summary>
        /// 获取该页上所有数据栏的集合
        /// </summary>
        public PageBand[] Bands
        {
            get
            {
                // The array is built on first access in layout order: page header, then the
                // master, child and detail headers and data bands, then the detail, child and
                // master footers, the free band and the page footer. GetPageBandByBandType does
                // not use this array.
                if (object.ReferenceEquals(FBands, null))
                {
                    FBands = new PageBand[12];

                    FBands[0] = this.PageHeaderBand;
                    FBands[1] = this.MasterHeaderBand;
                    FBands[2] = this.MasterDataBand;
                    FBands[3] = this.ChildHeaderBand;
                    FBands[4] = this.ChildDataBand;
                    FBands[5] = this.DetailHeaderBand;
                    FBands[6] = this.DetailDataBand;
                    FBands[7] = this.DetailFooterBand;
                    FBands[8] = this.ChildFooterBand;
                    FBands[9] = this.MasterFooterBand;
                    FBands[10] = this.PageFreeBand;
                    FBands[11] = this.PageFooterBand;
                }

                return FBands;
            }
        }

        #endregion

        #region 重写方法
        public override string Name { get { return "Page"; } }
        public override string Display { get { return "页"; } }

        /// <summary>
        /// Copies the paper, colour, margins, every band and the print flag from another page.
        /// Columns, rows, cells and merges are copied only when Recursion is true. A source that is
        /// not a ReportPage gets only the base copy.
        /// </summary>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            base.Assign(Source, Recursion);

            if (Source is ReportPage)
            {
                // Paper and margins are copied into this page's existing objects rather than
                // sharing the source's instances.
                this.FPaper.Assign((Source as ReportPage).FPaper);
                this.FBackColor = (Source as ReportPage).FBackColor;
                this.FMargins.Assign((Source as ReportPage).FMargins);

                this.PageHeaderBand.Assign((Source as ReportPage).PageHeaderBand, false);
                this.MasterHeaderBand.Assign((Source as ReportPage).MasterHeaderBand, false);
                this.MasterDataBand.Assign((Source as ReportPage).MasterDataBand, false);
                this.ChildHeaderBand.Assign((Source as ReportPage).ChildHeaderBand, false);
                this.ChildDataBand.Assign((Source as ReportPage).ChildDataBand, false);
                this.DetailHeaderBand.Assign((Source as ReportPage).DetailHeaderBand, false);
                this.DetailDataBand.Assign((Source as ReportPage).DetailDataBand, false);
                this.DetailFooterBand.Assign((Source as ReportPage).DetailFooterBand, false);
                this.ChildFooterBand.Assign((Source as ReportPage).ChildFooterBand, false);
                this.MasterFooterBand.Assign((Source as ReportPage).MasterFooterBand, false);
                this.PageFreeBand.Assign((Source as ReportPage).PageFreeBand, false);
                this.PageFooterBand.Assign((Source as ReportPage).PageFooterBand, false);

                this.FPrint = (Source as ReportPage).FPrint;

                // With Recursion set, the grid is copied in the order columns, rows, cells,
                // merges.
                if (Recursion)
                {
                    this.FColumns.Assign((Source as ReportPage).FColumns, false);
                    this.FRows.Assign((Source as ReportPage).FRows, false);
                    this.Cells.Assign((Source as ReportPage).Cells, false);
                    this.FMerges.Assign((Source as ReportPage).FMerges, false);
                }
            }
        }

        /// <summary>
        /// 将该页自定义转换为xmldocument对象
        /// </summary>
        /// <param Name="Node">父节点</param>
        public override void SaveToXmlNode(XmlElement Node)
        {
            // Attributes and bands are written onto Node itself. Four child elements are then
            // appended in the fixed order Columns, Rows, Cells, Merges.
            base.SaveToXmlNode(Node);

            // Print is written with bool.ToString, which gives True or False.
            Node.SetAttribute("Print", this.FPrint.ToString());

            this.FPaper.SaveToXmlNode(Node, "Paper");
            // BackColor is stored by its LocalName and read back through
            // ReportColors.ToReportColor.
            Node.SetAttribute("BackColor", this.FBackColor.LocalName);
            this.FMargins.SaveToXmlNode(Node, "Margins");

            this.FPageHeaderBand.SaveToXmlNode(Node);
            this.FPageFooterBand.SaveToXmlNode(Node);
            this.FMasterHeaderBand.SaveToXmlNode(Node);
            this.FMasterDataBand.SaveToXmlNode(Node);
            this.FMasterFooterBand.SaveToXmlNode(Node);
            this.FChildHeaderBand.SaveToXmlNode(Node);
            this.FChildDataBand.SaveToXmlNode(Node);
            this.FChildFooterBand.SaveToXmlNode(Node);
            this.FDetailHeaderBand.SaveToXmlNode(Node);
            this.FDetailDataBand.SaveToXmlNode(Node);
            this.FDetailFooterBand.SaveToXmlNode(Node);

            XmlElement ColCollection = Node.OwnerDocument.CreateElement("Columns");
            Node.AppendChild(ColCollection);
            this.FColumns.SaveToXmlNode(ColCollection);

            XmlElement RowCollection = Node.OwnerDocument.CreateElement("Rows");
            Node.AppendChild(RowCollection);
            this.FRows.SaveToXmlNode(RowCollection);

            XmlElement CellCollection = Node.OwnerDocument.CreateElement("Cells");
            Node.AppendChild(CellCollection);
            this.Cells.SaveToXmlNode(CellCollection);

            XmlElement MergeCollection = Node.OwnerDocument.CreateElement("Merges");
            Node.AppendChild(MergeCollection);
            this.FMerges.SaveToXmlNode(MergeCollection);
        }
        /// <summary>
        /// 将XmlDocument对象转化为页自定义
        /// </summary>
        /// <param Name="Node">xmldocument对象</param>
        public override void LoadFromXmlNode(XmlElement Node)
        {
            // Print and BackColor keep their current values when their attribute is missing. A
            // Print attribute that is present is read with true as its fallback.
            base.LoadFromXmlNode(Node);

            if (Node.HasAttribute("Print"))
                this.FPrint = XmlUtils.GetAttrbuteAsBoolean(Node, "Print", true);

            this.FPaper.LoadFromXmlNode(Node, "Paper");
            if (Node.HasAttribute("BackColor"))
                this.FBackColor = ReportColors.ToReportColor(Node.GetAttribute("BackColor"));
            this.FMargins.LoadFromXmlNode(Node, "Margins");
            this.FPageHeaderBand.LoadFromXmlNode(Node);
            this.FPageFooterBand.LoadFromXmlNode(Node);
            this.FMasterHeaderBand.LoadFromXmlNode(Node);
            this.FMasterDataBand.LoadFromXmlNode(Node);
            this.FMasterFooterBand.LoadFromXmlNode(Node);
            this.FChildHeaderBand.LoadFromXmlNode(Node);
            this.FChildDataBand.LoadFromXmlNode(Node);
            this.FChildFooterBand.LoadFromXmlNode(Node);
            this.FDetailHeaderBand.LoadFromXmlNode(Node);
            this.FDetailDataBand.LoadFromXmlNode(Node);
            this.FDetailFooterBand.LoadFromXmlNode(Node);

            // The grid collections are read from child nodes 0 to 3 by position, matching the
            // order in which SaveToXmlNode appends Columns, Rows, Cells and Merges. Those four
            // must stay the first children of Node.
            this.FColumns.LoadFromXmlNode(Node.ChildNodes[0] as XmlElement);
            this.FRows.LoadFromXmlNode(Node.ChildNodes[1] as XmlElement);
            this.Cells.LoadFromXmlNode(Node.ChildNodes[2] as XmlElement);
            this.FMerges.LoadFromXmlNode(Node.ChildNodes[3] as XmlElement);
        }

        public override void Dispose()
        {
            // References to the paper, margins and every band are dropped, and then columns, rows,
            // merges, selection and cells are disposed and cleared. The null checks let a repeated
            // call pass over fields that are already cleared. Members that read these fields
            // cannot be used afterwards.
            base.Dispose();

            if (!object.ReferenceEquals(this.FPaper, null))
                this.FPaper = null;
            if (!object.ReferenceEquals(this.FMargins, null))
                this.FMargins = null;
            if (!object.ReferenceEquals(this.FPageHeaderBand, null))
                this.FPageHeaderBand = null;
            if (!object.ReferenceEquals(this.FPageFooterBand, null))
                this.FPageFooterBand = null;
            if (!object.ReferenceEquals(this.FMasterHeaderBand, null))
                this.FMasterHeaderBand = null;
            if (!object.ReferenceEquals(this.FMasterDataBand, null))
                this.FMasterDataBand = null;
            if (!object.ReferenceEquals(this.FMasterFooterBand, null))
                this.FMasterFooterBand = null;
            if (!object.ReferenceEquals(this.FChildHeaderBand, null))
                this.FChildHeaderBand = null;
            if (!object.ReferenceEquals(this.FChildDataBand, null))
                this.FChildDataBand = null;
            if (!object.ReferenceEquals(this.FChildFooterBand, null))
                this.FChildFooterBand = null;
            if (!object.ReferenceEquals(this.FDetailHeaderBand, null))
                this.FDetailHeaderBand = null;
            if (!object.ReferenceEquals(this.FDetailDataBand, null))
                this.FDetailDataBand = null;
            if (!object.ReferenceEquals(this.FDetailFooterBand, null))
                this.FDetailFooterBand = null;
            if (!object.ReferenceEquals(this.FPageFreeBand, null))
                this.FPageFreeBand = null;
            
            if (!object.ReferenceEquals(this.FColumns, null))
            {
                this.FColumns.Dispose();
                this.FColumns = null;
            }
            if (!object.ReferenceEquals(this.FRows, null))
            {
                this.FRows.Dispose();
                this.FRows = null;
            }
            if (!object.ReferenceEquals(this.FMerges, null))
            {
                this.FMerges.Dispose();
                this.FMerges = null;
            }
            if (!object.ReferenceEquals(this.FSelection, null))
            {
                this.FSelection.Dispose();
                this.FSelection = null;
            }
            if (!object.ReferenceEquals(this.FCells, null))
            {
                this.FCells.Dispose();
                this.FCells = null;
            }
        }
        #endregion
    }
}
