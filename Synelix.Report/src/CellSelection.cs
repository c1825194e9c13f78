/*
 * Keeps a list of selected report cells for one ReportPage and applies editing operations to all
 * of them at once. Cells enter through Add, Select and SelectRange, which store each cell's
 * MasterCell, skip duplicates and reject cells with no PageBand or in a PageFreeBand. Most Set
 * methods loop over the list and write one property per cell. The frame-edge setters also rewrite
 * the facing edge of the cells just outside the selection's bounding rectangle, found through
 * OutLeftCells, OutTopCells, OutRightCells and OutBottomCells, so a shared border matches on both
 * sides. Bounds come from MinRowIndex, MaxRowIndex, MinColumnIndex and MaxColumnIndex, which widen
 * to cover whole merge blocks, while FirstCell and LastCell follow list order; row, column, merge
 * and move operations delegate to the page and then adjust the list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Synelix.Report
{
	/// <summary>
	/// 选择区域,选择区域的单元格是能合并在一起的单元格,区域中的单元格的PageBand属性必须相同,否则不能合并
	/// </summary>
	public class CellSelection : ReportElement
	{
		/// <summary>
		/// 被选择的单元格集合
		/// </summary>
		private ArrayList FInnerList;

		/// <summary>
		///页面对象
		/// </summary>
		private ReportPage FPage;

		///  <summary >
		/// 构造方法
		/// </summary >
		/// <param name ="page">报表页</param >
		public CellSelection(ReportPage page)
		{
			// The list starts empty and every member reads Count from it, so on an empty selection
			// each bulk setter does nothing and the bounds properties fall back to -1, 0, null or
			// Rectangle.Empty.
			FInnerList = new ArrayList();
			// The page is fixed for the life of the selection; all cell, row, column and merge
			// lookups go through it, and Pages and Report walk upward from it.
			FPage = page;
		}

		///  <summary >
		/// 设置选择区中的单元格内字体大小
		/// </summary >
		/// <param name ="FontSize">字大小（磅）</param >
		public void SetFontSize(int FontSize)
		{
			// The size is written straight into each cell's Font with no range check, so whatever
			// integer is passed, zero or negative included, reaches every selected cell.
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Font.Size = FontSize;
			}
		}

		///  <summary >
		/// 设置选择区域中的单元格内的字体名
		/// </summary >
		/// <param name ="FontName">字体名</param >
		public void SetFontName(string FontName)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Font.Name = FontName;
			}
		}

		///  <summary >
		/// 设置单元格强制为某种颜色
		/// </summary >
		/// <param name ="ForceColor">强制显示的颜色</param >
		public void SetForceColor(ReportColor ForceColor)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].ForceColor = ForceColor;
			}
		}

		///  <summary >
		/// 设置文字
		/// </summary >
		/// <param name="text">文字</param >
		public void SetText(string text)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// All selected cells get the same string; cells that came in through Add or Select
				// are master cells, so a merged block receives the text once, on its master cell.
				this[i].Text = text;
			}
		}

		/// <summary>
		/// 设置粗体。True为设定字体为粗体，否则为False
		/// </summary>
		/// <param name="Value"></param>
		public void SetBold(bool Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Only the bold flag is touched; italic, underline and strikeout on each cell keep
				// their current values, and the three sibling methods below follow the same
				// one-flag rule.
				this[i].Font.Bold = Value;
			}
		}

		/// <summary>
		/// 设置斜体。True为设定字体为斜体，否则为False
		/// </summary>
		/// <param name="Value"></param>
		public void SetItalic(bool Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Font.Italic = Value;
			}
		}

		/// <summary>
		/// 设置下划线。True为设定字体带下划线，否则为False
		/// </summary>
		/// <param name="Value"></param>
		public void SetUnderline(bool Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Font.Underline = Value;
			}
		}

		/// <summary>
		/// 设置删除线。True为设定字体带删除线，否则为False
		/// </summary>
		/// <param name="Value"></param>
		public void SetStrikeout(bool Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Font.Strikeout = Value;
			}
		}

		/// <summary>
		/// 设置单元格的类型
		/// </summary>
		/// <param name="dt"></param>
		public void SetCellType(ReportCellType.DataType dt)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// CellType and DataType are separate settings: this one takes a value from
				// ReportCellType, while SetDataType below takes one from ReportDataType, and
				// neither changes the other.
				this[i].CellType = dt;
			}
		}

		/// <summary>
		/// 设置单元格的内容的数据类型
		/// </summary>
		/// <param name="dt"></param>
		public void SetDataType(ReportDataType.DataType dt)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].DataType = dt;
			}
		}

		/// <summary>
		/// 设置数据源（名称不是SQl语句）
		/// </summary>
		/// <param name="DataSource"></param>
		public void SetDataSource(string DataSource)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].DataSource = DataSource;
			}
		}

		/// <summary>
		/// 设置数据列的名称
		/// </summary>
		/// <param name="DataColumn"></param>
		public void SetDataColumn(string DataColumn)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].DataColumn = DataColumn;
			}
		}

		/// <summary>
		/// 设置小数保留位数，0-16
		/// </summary>
		/// <param name="dec"></param>
		public void SetDec(int dec)
		{
			// The requested count is clamped to 0..16 before any cell is touched, so -3 is stored
			// as 0, 20 as 16 and 5 as 5, and every selected cell gets the same clamped value.
			int d = dec;
			if (d < 0)
			{
				d = 0;
			}
			if (d > 16)
			{
				d = 16;
			}
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Dec = d;
			}
		}

		public void SetZero(ValueDisplayMode.DataType ZeroMode, string ZeroValue)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// The mode is always written; the text is stored trimmed only when the mode is not
				// None, so ZeroValue must be non-null in that case because Trim is called on it,
				// e.g. " - " is stored as "-".
				this[i].ZeroMode = ZeroMode;
				if (ZeroMode != ValueDisplayMode.DataType.None) 
				{
					this[i].ZeroValue = ZeroValue.Trim();
				}
				else 
				{
					// With mode None the stored text is reset to empty, so a later switch to
					// another mode through SetZeroMode starts from no text rather than an old one.
					this[i].ZeroValue = "";
				}
			}
		}
		/// <summary>
		/// 设置保留当大数字时为0的时候的显示大数字！！！！！
		/// </summary>
		/// <param name="ZeroMode"></param>
		public void SetZeroMode(ValueDisplayMode.DataType ZeroMode)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Unlike SetZero, a mode other than None leaves each cell's existing ZeroValue in
				// place; only a switch to None clears it.
				this[i].ZeroMode = ZeroMode;
				if (ZeroMode == ValueDisplayMode.DataType.None) 
				{
					this[i].ZeroValue = "";
				}
			}
		}

		/// <summary>
		/// 设置保留当大数字时为0的时候的上页大数字！！！！！
		/// </summary>
		/// <param name="ZeroValue"></param>
		public void SetZeroValue(string ZeroValue)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// The text is stored as given, without the Trim done by SetZero, and the mode is
				// not changed, so text set while the mode is None stays until SetZero or
				// SetZeroMode clears it.
				this[i].ZeroValue = ZeroValue;
			}
		}

		/// <summary>
		/// 设置保留当大数字时与上页相同时的显示大数字！！！！！
		/// </summary>
		/// <param name="SameMode"></param>
		public void SetSame(ValueDisplayMode.DataType SameMode, string SameValue)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Same pattern as SetZero, applied to SameMode and SameValue: the mode is always
				// written, and the text is trimmed and stored only for a mode other than None, so
				// SameValue must be non-null then.
				this[i].SameMode = SameMode;
				if (SameMode != ValueDisplayMode.DataType.None) 
				{
					this[i].SameValue = SameValue.Trim();
				}
				else 
				{
					this[i].SameValue = "";
				}
			}
		}

		/// <summary>
		/// 设置保留当大数字时与上页相同时的显示大数字！！！！！
		/// </summary>
		/// <param name="SameMode"></param>
		public void SetSameMode(ValueDisplayMode.DataType SameMode)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// A mode other than None keeps each cell's SameValue; only None clears it,
				// matching SetZeroMode.
				this[i].SameMode = SameMode;
				if (SameMode == ValueDisplayMode.DataType.None) 
				{
					this[i].SameValue = "";
				}
			}
		}

		/// <summary>
		/// 设置保留当大数字时与上页相同时的上页显示大数字！！！！！
		/// </summary>
		/// <param name="SameValue"></param>
		public void SetSameValue(string SameValue)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Stored untrimmed and without touching SameMode, as SetZeroValue does for the
				// zero text.
				this[i].SameValue = SameValue;
			}
		}

		public void SetSecond(bool SecondCalc)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].SecondCalc = SecondCalc;
			}
		}

		public void SetBeforePrint(string BeforeEvent)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// The before-print and after-print strings are stored per cell as given, with no
				// check on their content; an empty string is written like any other.
				this[i].BeforePrintEvent = BeforeEvent;
			}
		}

		public void SetAfterPrint(string AfterEvent)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].AfterPrintEvent = AfterEvent;
			}
		}

		public void SetCharGap(int Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// CharGap, LineGap and ParagraphGap are each set by its own method, so changing
				// one spacing leaves the other two as they were on each cell.
				this[i].CharGap = Value;
			}
		}

		public void SetLineGap(int Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].LineGap = Value;
			}
		}

		public void SetParagraphGap(int Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].ParagraphGap = Value;
			}
		}

		public void SetAlign(ContentAlignment Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// TextAlign takes a System.Drawing.ContentAlignment, which names a vertical and a
				// horizontal position in one value, e.g. MiddleCenter.
				this[i].TextAlign = Value;
			}
		}

		public void SetAutoWrap(bool AutoWrap)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// AutoWrap and Cliped are independent flags, each written to every selected cell
				// by its own method.
				this[i].AutoWrap = AutoWrap;
			}
		}

		public void SetCliped(bool Cliped)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Cliped = Cliped;
			}
		}

		public void SetPadding(ReportPadding Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// The four sides are copied one by one into each cell's existing Padding object
				// rather than storing Value itself, so the cells do not keep a reference to the
				// caller's ReportPadding.
				this[i].Padding.Left = Value.Left;
				this[i].Padding.Top = Value.Top;
				this[i].Padding.Right = Value.Right;
				this[i].Padding.Bottom = Value.Bottom;
			}
		}

		public void SetFrame(Frame frame)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// First every selected cell takes all of frame through Assign, inner edges between
				// selected cells included; the four blocks below then match the neighbours just
				// outside the bounding rectangle to the outer sides of frame.
				this[i].Frame.Assign(frame);
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			// OutLeftCells is null when the selection is empty or already starts at column 0, so
			// this check stops the step at the left page edge.
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					// The neighbour's Right line is the edge it shares with the selection, so it
					// copies frame.Left; e.g. a selection spanning rows 1..3 and columns 2..4
					// rewrites the Right line of the column-1 cells in rows 1, 2 and 3.
					leftCells[i].Frame.Right.Assign(frame.Left);
				}
			}
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					// Cells in the row just above take frame.Top on their Bottom line; the list is
					// null when the selection starts at row 0.
					topCells[i].Frame.Bottom.Assign(frame.Top);
				}
			}
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					// Cells in the column just to the right take frame.Right on their Left line;
					// OutRightCells is null when MaxColumnIndex is already the page's last column.
					rightCells[i].Frame.Left.Assign(frame.Right);
				}
			}
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					// Cells in the row just below take frame.Bottom on their Top line; nothing
					// happens when MaxRowIndex is the page's last row.
					bottomCells[i].Frame.Top.Assign(frame.Bottom);
				}
			}
		}

		/// <summary>
		/// 选择区内的边线(左/上/右/下)只要有一个为虚拟线，就把虚拟线变为实线
		/// </summary>
		public void SetFrameAll()
		{
			for (int i = 0;i < this.Count;i++)
			{
				// In this class DashStyle.Custom marks a line as not shown, so only Custom sides
				// turn Solid; a side already set to Dash, Dot or another style keeps it. Each of
				// the four sides is checked on its own.
				if (this[i].Frame.Left.Style == DashStyle.Custom) 
				{
					this[i].Frame.Left.Style = DashStyle.Solid;
				}
				if (this[i].Frame.Top.Style == DashStyle.Custom) 
				{
					this[i].Frame.Top.Style = DashStyle.Solid;
				}
				if (this[i].Frame.Right.Style == DashStyle.Custom) 
				{
					this[i].Frame.Right.Style = DashStyle.Solid;
				}
				if (this[i].Frame.Bottom.Style == DashStyle.Custom) 
				{
					this[i].Frame.Bottom.Style = DashStyle.Solid;
				}
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			// The same Custom-to-Solid change is made on the facing edge of each outside
			// neighbour, so a shared border hidden on either side becomes visible from both;
			// diagonals are not touched.
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					//因为设置的是左部分和它右边的边的设置,所以线型是右边的
					if (leftCells[i].Frame.Right.Style == DashStyle.Custom) 
					{
						leftCells[i].Frame.Right.Style = DashStyle.Solid;
					}
				}
			}
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					//因为设置的是上部分和它上边的边的设置,所以线型是下边的
					if (topCells[i].Frame.Bottom.Style == DashStyle.Custom) 
					{
						topCells[i].Frame.Bottom.Style = DashStyle.Solid;
					}
				}
			}
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					//因为设置的是右部分和它右边的边的设置,所以线型是左边的
					if (rightCells[i].Frame.Left.Style == DashStyle.Custom) 
					{
						rightCells[i].Frame.Left.Style = DashStyle.Solid;
					}
				}
			}
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					//因为设置的是底部分和它下边的边的设置,所以线型是上边的
					if (bottomCells[i].Frame.Top.Style == DashStyle.Custom) 
					{
						bottomCells[i].Frame.Top.Style = DashStyle.Solid;
					}
				}
			}
		}

		/// <summary>
		/// 选择区内的边线(左/上/右/下)全部变为虚拟线
		/// </summary>
		public void SetFrameNone()
		{
			for (int i = 0;i < this.Count;i++)
			{
				// All four sides are forced to Custom whatever their style, while colour and width
				// stay, so a later SetFrameAll or Set...Visible call shows them again as Solid
				// lines with the old colour and width.
				this[i].Frame.Left.Style = DashStyle.Custom;
				this[i].Frame.Top.Style = DashStyle.Custom;
				this[i].Frame.Right.Style = DashStyle.Custom;
				this[i].Frame.Bottom.Style = DashStyle.Custom;			
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			// The neighbours' facing edges are hidden too, so no outer border line of the
			// selection stays drawn from either side.
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					//因为设置的是左部分和它右边的边的设置,所以线型是右边的
					leftCells[i].Frame.Right.Style = DashStyle.Custom;
				}
			}
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					//因为设置的是上部分和它上边的边的设置,所以线型是下边的
					topCells[i].Frame.Bottom.Style = DashStyle.Custom;
				}
			}
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					//因为设置的是右部分和它右边的边的设置,所以线型是左边的
					rightCells[i].Frame.Left.Style = DashStyle.Custom;
				}
			}
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					//因为设置的是底部分和它下边的边的设置,所以线型是上边的
					bottomCells[i].Frame.Top.Style = DashStyle.Custom;
				}
			}
		}

		/// <summary>
		/// 设置左斜内线是否可见
		/// </summary>
		/// <param name="value"></param>
		public void SetLeftDiagonalVisible(bool value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Hiding forces Custom; showing only turns Custom into Solid, so a diagonal
				// already drawn as Dash or Dot keeps that style. Diagonals lie inside each cell,
				// so no neighbouring cell is changed.
				if (!value) 
				{
					this[i].Frame.LeftDiagonal.Style = DashStyle.Custom;
				}
				else 
				{
					if (this[i].Frame.LeftDiagonal.Style == DashStyle.Custom) 
					{
						this[i].Frame.LeftDiagonal.Style = DashStyle.Solid;
					}
				}
			}
		}

		/// <summary>
		/// 设置右斜内线是否可见
		/// </summary>
		/// <param name="value"></param>
		public void SetRightDiagonalVisible(bool value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				if (!value) 
				{
					this[i].Frame.RightDiagonal.Style = DashStyle.Custom;
				}
				else 
				{
					if (this[i].Frame.RightDiagonal.Style == DashStyle.Custom) 
					{
						this[i].Frame.RightDiagonal.Style = DashStyle.Solid;
					}
				}
			}
		}

		/// <summary>
		/// 设置背景颜色(要么是透明颜色)
		/// </summary>
		/// <param name="color"></param>
		public void SetBackColor(ReportColor color)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Each cell's BackColor is set to the same ReportColor; no neighbour is involved
				// because the fill stays inside each cell.
				this[i].BackColor = color;
			}
		}
		/// <summary>
		/// 设置选择区的左边显示长什么样(要被外轮廓的左部分必须变为这个样子,并且当颜色为透明且线为虚线的时候，则外面的那一部分不能显示)
		/// </summary>
		/// <param name="value"></param>
		public void SetLeftLine(FrameLine value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// The whole FrameLine is copied into each selected cell's Left, so inner left
				// edges between selected columns change too, not only the outer left border.
				this[i].Frame.Left.Assign(value);
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			// Only the left side has a partner here: the cells in the column before MinColumnIndex
			// get the same line on their Right edge, while top, right and bottom neighbours are
			// left alone.
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					//因为设置的是左部分和它右边的边的设置,所以线型是右边的
					leftCells[i].Frame.Right.Assign(value);
				}
			}
		}

		/// <summary>
		/// 设置选择区的左边显示长什么样(要被外轮廓的左部分必须变为这个样子,并且当颜色为透明且线为虚线的时候，则外面的那一部分不能显示)
		/// </summary>
		/// <param name="color"></param>
		/// <param name="width"></param>
		/// <param name="style"></param>
		public void SetLeftLine(ReportColor color, int width, DashStyle style)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// This overload writes only color, width and style, on each selected cell's Left
				// and on each left neighbour's Right edge; any other FrameLine properties keep
				// their values.
				this[i].Frame.Left.Color = color;
				this[i].Frame.Left.Width = width;
				this[i].Frame.Left.Style = style;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					//因为设置的是左部分和它右边的边的设置,所以线型是右边的
					leftCells[i].Frame.Right.Color = color;
					leftCells[i].Frame.Right.Width = width;
					leftCells[i].Frame.Right.Style = style;
				}
			}
		}

		/// <summary>
		/// 设置选择区的左边颜色(要被外轮廓的左部分的颜色也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetLeftLineColor(ReportColor value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Only the colour changes; width and style of each Left line and of each
				// neighbour's Right line keep their values.
				this[i].Frame.Left.Color = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					//因为设置的是左部分和它右边的边的设置,所以线型是右边的
					leftCells[i].Frame.Right.Color = value;
				}
			}
		}

		/// <summary>
		/// 设置选择区的左边宽度(要被外轮廓的左部分的宽度也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetLeftLineWidth(int value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Only the width changes; any integer is passed through, and the neighbours' Right
				// lines get the same number.
				this[i].Frame.Left.Width = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					//因为设置的是左部分和它右边的边的设置,所以线型是右边的
					leftCells[i].Frame.Right.Width = value;
				}
			}
		}

		/// <summary>
		/// 设置选择区的左边线型(要被外轮廓的左部分的线型也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetLeftLineStyle(DashStyle value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Any DashStyle can be set here, Custom included, which hides the left border on
				// the selection and on its left neighbours alike.
				this[i].Frame.Left.Style = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					//因为设置的是左部分和它右边的边的设置,所以线型是右边的
					leftCells[i].Frame.Right.Style = value;
				}
			}
		}
		/// <summary>
		/// 设置选择区的左边是否显示(要被外轮廓的左部分的显隐也变为一样),这个显示不光光是显示线,而且要显示整个边框的颜色和宽度并设为实线
		/// </summary>
		/// <param name="value"></param>
		public void SetLeftVisible(bool value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Hiding forces Custom; showing only turns Custom into Solid, so a visible line
				// keeps its style, colour and width, and a hidden one comes back Solid with the
				// colour and width it had before.
				if (!value) 
				{
					this[i].Frame.Left.Style = DashStyle.Custom;
				}
				else 
				{
					if (this[i].Frame.Left.Style == DashStyle.Custom) 
					{
						this[i].Frame.Left.Style = DashStyle.Solid;
					}
				}
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌──├┼┼┼┼┼┼┼──右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//左部分要求和它左边的合并区设置为一样
			ReportCell[] leftCells = this.OutLeftCells;
			// The left neighbours' Right edges follow the same rule, so the shared border is
			// hidden or shown on both sides together.
			if (leftCells != null && leftCells.Length > 0) 
			{
				for (int i = 0;i < leftCells.Length;i++)
				{
					//因为设置的是左部分和它右边的边的设置,所以线型是右边的
					if (!value) 
					{
						leftCells[i].Frame.Right.Style = DashStyle.Custom;
					}
					else 
					{
						if (leftCells[i].Frame.Right.Style == DashStyle.Custom) 
						{
							leftCells[i].Frame.Right.Style = DashStyle.Solid;
						}
					}
				}
			}
		}
		/// <summary>
		/// 设置选择区的上边显示长什么样(要被外轮廓的上部分必须变为这个样子,并且当颜色为透明且线为虚线的时候，则外面的那一部分不能显示)
		/// </summary>
		/// <param name="value"></param>
		public void SetTopLine(FrameLine value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Top-side counterpart of SetLeftLine: every selected cell's Top line takes the
				// FrameLine, and only the row just above the selection is matched, on its Bottom
				// edge.
				this[i].Frame.Top.Assign(value);
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			// OutTopCells covers columns MinColumnIndex..MaxColumnIndex of row MinRowIndex - 1;
			// e.g. a selection in rows 3..4 and columns 0..2 rewrites the Bottom edges of the
			// row-2 cells in columns 0, 1 and 2.
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					//因为设置的是上部分和它上边的边的设置,所以线型是下边的
					topCells[i].Frame.Bottom.Assign(value);
				}
			}
		}
		/// <summary>
		/// 设置选择区的上边显示长什么样(要被外轮廓的上部分必须变为这个样子,并且当颜色为透明且线为虚线的时候，则外面的那一部分不能显示)
		/// </summary>
		/// <param name="color"></param>
		/// <param name="width"></param>
		/// <param name="style"></param>
		public void SetTopLine(ReportColor color, int width, DashStyle style)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Only color, width and style are written, on each cell's Top and on the upper
				// neighbours' Bottom edges.
				this[i].Frame.Top.Color = color;
				this[i].Frame.Top.Width = width;
				this[i].Frame.Top.Style = style;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					//因为设置的是上部分和它上边的边的设置,所以线型是下边的
					topCells[i].Frame.Bottom.Color = color;
					topCells[i].Frame.Bottom.Width = width;
					topCells[i].Frame.Bottom.Style = style;
				}
			}
		}
		/// <summary>
		/// 设置选择区的上边颜色(要被外轮廓的上部分的颜色也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetTopLineColor(ReportColor value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Top.Color = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					//因为设置的是上部分和它上边的边的设置,所以线型是下边的
					topCells[i].Frame.Bottom.Color = value;
				}
			}
		}
		/// <summary>
		/// 设置选择区的上边宽度(要被外轮廓的上部分的宽度也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetTopLineWidth(int value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Top.Width = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					//因为设置的是上部分和它上边的边的设置,所以线型是下边的
					topCells[i].Frame.Bottom.Width = value;
				}
			}
		}
		/// <summary>
		/// 设置选择区的上边线型(要被外轮廓的上部分的线型也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetTopLineStyle(DashStyle value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Top.Style = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					//因为设置的是上部分和它上边的边的设置,所以线型是下边的
					topCells[i].Frame.Bottom.Style = value;
				}
			}
		}
		/// <summary>
		/// 设置选择区的上边是否显示(要被外轮廓的上部分的显隐也变为一样),这个显示不光光是显示线,而且要显示整个边框的颜色和宽度并设为实线
		/// </summary>
		/// <param name="value"></param>
		public void SetTopVisible(bool value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Same hide/show rule as SetLeftVisible, applied to the Top lines and to the
				// Bottom edges of the row above.
				if (!value) 
				{
					this[i].Frame.Top.Style = DashStyle.Custom;
				}
				else 
				{
					if (this[i].Frame.Top.Style == DashStyle.Custom) 
					{
						this[i].Frame.Top.Style = DashStyle.Solid;
					}
				}
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//上部分要求和它上边的合并区设置为一样
			ReportCell[] topCells = this.OutTopCells;
			if (topCells != null && topCells.Length > 0) 
			{
				for (int i = 0;i < topCells.Length;i++)
				{
					//因为设置的是上部分和它上边的边的设置,所以线型是下边的
					if (!value) 
					{
						topCells[i].Frame.Bottom.Style = DashStyle.Custom;
					}
					else 
					{
						if (topCells[i].Frame.Bottom.Style == DashStyle.Custom) 
						{
							topCells[i].Frame.Bottom.Style = DashStyle.Solid;
						}
					}
				}
			}
		}
		/// <summary>
		/// 设置选择区的右边显示长什么样(要被外轮廓的右部分必须变为这个样子,并且当颜色为透明且线为虚线的时候，则外面的那一部分不能显示)
		/// </summary>
		/// <param name="value"></param>
		public void SetRightLine(FrameLine value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Right-side counterpart: every selected cell's Right line takes the FrameLine,
				// and only the column after MaxColumnIndex is matched, on its Left edge.
				this[i].Frame.Right.Assign(value);
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			// The list is null when MaxColumnIndex is the page's last column, so a selection at
			// the right page edge changes no outside cell.
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					//因为设置的是右部分和它右边的边的设置,所以线型是左边的
					rightCells[i].Frame.Left.Assign(value);
				}
			}
		}
		/// <summary>
		/// 设置选择区的右边显示长什么样(要被外轮廓的右部分必须变为这个样子,并且当颜色为透明且线为虚线的时候，则外面的那一部分不能显示)
		/// </summary>
		/// <param name="color"></param>
		/// <param name="width"></param>
		/// <param name="style"></param>
		public void SetRightLine(ReportColor color, int width, DashStyle style)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Right.Color = color;
				this[i].Frame.Right.Width = width;
				this[i].Frame.Right.Style = style;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					//因为设置的是右部分和它右边的边的设置,所以线型是左边的
					rightCells[i].Frame.Left.Color = color;
					rightCells[i].Frame.Left.Width = width;
					rightCells[i].Frame.Left.Style = style;
				}
			}
		}
		/// <summary>
		/// 设置选择区的右边颜色(要被外轮廓的右部分的颜色也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetRightLineColor(ReportColor value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Right.Color = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					//因为设置的是右部分和它右边的边的设置,所以线型是左边的
					rightCells[i].Frame.Left.Color = value;
				}
			}
		}
		/// <summary>
		/// 设置选择区的右边宽度(要被外轮廓的右部分的宽度也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetRightLineWidth(int value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Right.Width = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					//因为设置的是右部分和它右边的边的设置,所以线型是左边的
					rightCells[i].Frame.Left.Width = value;
				}
			}
		}
		/// <summary>
		/// 设置选择区的右边线型(要被外轮廓的右部分的线型也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetRightLineStyle(DashStyle value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Style only; setting Custom hides the right border on the selection and on its
				// right neighbours together.
				this[i].Frame.Right.Style = value;
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					//因为设置的是右部分和它右边的边的设置,所以线型是左边的
					rightCells[i].Frame.Left.Style = value;
				}
			}
		}
		/// <summary>
		/// 设置选择区的右边是否显示(要被外轮廓的右部分的显隐也变为一样),这个显示不光光是显示线,而且要显示整个边框的颜色和宽度并设为实线
		/// </summary>
		/// <param name="value"></param>
		public void SetRightVisible(bool value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Same hide/show rule as SetLeftVisible, applied to Right lines and to the right
				// neighbours' Left edges.
				if (!value) 
				{
					this[i].Frame.Right.Style = DashStyle.Custom;
				}
				else 
				{
					if (this[i].Frame.Right.Style == DashStyle.Custom) 
					{
						this[i].Frame.Right.Style = DashStyle.Solid;
					}
				}
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//右部分要求和它右边的合并区设置为一样
			ReportCell[] rightCells = this.OutRightCells;
			if (rightCells != null && rightCells.Length > 0) 
			{
				for (int i = 0;i < rightCells.Length;i++)
				{
					//因为设置的是右部分和它右边的边的设置,所以线型是左边的
					if (!value) 
					{
						rightCells[i].Frame.Left.Style = DashStyle.Custom;
					}
					else 
					{
						if (rightCells[i].Frame.Left.Style == DashStyle.Custom) 
						{
							rightCells[i].Frame.Left.Style = DashStyle.Solid;
						}
					}
				}
			}
		}
		/// <summary>
		/// 设置选择区的底边显示长什么样(要被外轮廓的底部分必须变为这个样子,并且当颜色为透明且线为虚线的时候，则外面的那一部分不能显示)
		/// </summary>
		/// <param name="value"></param>
		public void SetBottomLine(FrameLine value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Bottom-side counterpart: each selected cell's Bottom line takes the FrameLine,
				// and the row after MaxRowIndex gets it on its Top edge.
				this[i].Frame.Bottom.Assign(value);
			}
			//外轮廓线要求各边必须分别显示在和选择区相邻部分的边的颜色、线型和线宽
			/*一个合并区÷
		           │
─左     ┌┬┬┬┬┬┬┐
     ┌——├┼┼┼┼┼┼┼——右
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    ├┼┼┼┼┼┼┤  ▽
     ▽    └┴┴┴┴┴┴┘  ▽
      ▄  ▄
      ▲  ▲
       下     上*/
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					//因为设置的是底部分和它下边的边的设置,所以线型是上边的
					bottomCells[i].Frame.Top.Assign(value);
				}
			}
		}

		/// <summary>
		/// 设置选择区的底边显示长什么样(要被外轮廓的底部分必须变为这个样子,并且当颜色为透明且线为虚线的时候，则外面的那一部分不能显示)
		/// </summary>
		/// <param name="color"></param>
		/// <param name="width"></param>
		/// <param name="style"></param>
		public void SetBottomLine(ReportColor color, int width, DashStyle style)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Bottom.Color = color;
				this[i].Frame.Bottom.Width = width;
				this[i].Frame.Bottom.Style = style;
			}
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			// OutBottomCells is null when MaxRowIndex is the page's last row, so no cell outside
			// the page is looked for.
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					//因为设置的是底部分和它下边的边的设置,所以线型是上边的
					bottomCells[i].Frame.Top.Color = color;
					bottomCells[i].Frame.Top.Width = width;
					bottomCells[i].Frame.Top.Style = style;
				}
			}
		}

		/// <summary>
		/// 设置选择区的底边颜色(要被外轮廓的底部分的颜色也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetBottomLineColor(ReportColor value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// Colour only, on the selection's Bottom lines and on the Top edges of the row
				// below.
				this[i].Frame.Bottom.Color = value;
			}
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					//因为设置的是底部分和它下边的边的设置,所以线型是上边的
					bottomCells[i].Frame.Top.Color = value;
				}
			}
		}

		/// <summary>
		/// 设置选择区的底边宽度(要被外轮廓的底部分的宽度也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetBottomLineWidth(int value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Bottom.Width = value;
			}
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					//因为设置的是底部分和它下边的边的设置,所以线型是上边的
					bottomCells[i].Frame.Top.Width = value;
				}
			}
		}

		/// <summary>
		/// 设置选择区的底边线型(要被外轮廓的底部分的线型也变为一样)
		/// </summary>
		/// <param name="value"></param>
		public void SetBottomLineStyle(DashStyle value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Frame.Bottom.Style = value;
			}
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					//因为设置的是底部分和它下边的边的设置,所以线型是上边的
					bottomCells[i].Frame.Top.Style = value;
				}
			}
		}

		/// <summary>
		/// 设置选择区的底边是否显示(要被外轮廓的底部分的显隐也变为一样),这个显示不光光是显示线,而且要显示整个边框的颜色和宽度并设为实线
		/// </summary>
		/// <param name="value"></param>
		public void SetBottomVisible(bool value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				if (!value) 
				{
					// Same hide/show rule as the other Visible methods, for Bottom lines and the
					// Top edges of the row below.
					this[i].Frame.Bottom.Style = DashStyle.Custom;
				}
				else 
				{
					if (this[i].Frame.Bottom.Style == DashStyle.Custom) 
					{
						this[i].Frame.Bottom.Style = DashStyle.Solid;
					}
				}
			}
			//底部分要求和它下边的合并区设置为一样
			ReportCell[] bottomCells = this.OutBottomCells;
			if (bottomCells != null && bottomCells.Length > 0) 
			{
				for (int i = 0;i < bottomCells.Length;i++)
				{
					//因为设置的是底部分和它下边的边的设置,所以线型是上边的
					if (!value) 
					{
						bottomCells[i].Frame.Top.Style = DashStyle.Custom;
					}
					else 
					{
						if (bottomCells[i].Frame.Top.Style == DashStyle.Custom) 
						{
							bottomCells[i].Frame.Top.Style = DashStyle.Solid;
						}
					}
				}
			}
		}

		public ReportRow AddRow()
		{
			// Returns null and changes nothing on an empty selection.
			ReportRow result = null;
			if (this.Count > 0) 
			{
				//获取这些区间所在的页面区,用于对页面区的行数进行增加
				PageBand pb = FirstCell.PageBand;
				// The new row is placed relative to LastCell's row with the flag set to true, and
				// the band holding FirstCell has its RowCount raised by one; LastCell is the last
				// entry in list order, which need not be the lowest selected row.
				result = this.Page.InsertRow(LastCell.RowIndex, true, CellCopyParams.None, true);
				pb.RowCount ++;
			}
			return result;
		}

		/// <summary>
		/// Works apart from the selection: the band is taken from the first cell of row Index, so
		/// Index must name an existing row, and that band's RowCount grows by one.
		/// </summary>
		public ReportRow AddRow(int Index)
		{
			//获取这些区间所在的页面区,用于对页面区的行数进行增加
			PageBand pb = Page.Rows[Index].FirstCell.PageBand;
			ReportRow result = this.Page.InsertRow(Index, true, CellCopyParams.None, true);
			pb.RowCount ++;
			return result;
		}

		public ReportRow InsertRow()
		{
			ReportRow result = null;
			if (this.Count > 0) 
			{
				//获取这些区间所在的页面区,用于对页面区的行数进行增加
				PageBand pb = FirstCell.PageBand;
				// Mirrors AddRow but anchors on FirstCell's row and passes false; returns null on
				// an empty selection.
				result = this.Page.InsertRow(FirstCell.RowIndex, false, CellCopyParams.None, true);
				pb.RowCount ++;
			}
			return result;
		}

		public ReportRow InsertRow(int Index)
		{
			//获取这些区间所在的页面区,用于对页面区的行数进行增加
			PageBand pb = Page.Rows[Index].FirstCell.PageBand;
			ReportRow result = this.Page.InsertRow(Index, false, CellCopyParams.None, true);
			pb.RowCount ++;
			return result;
		}

		public void DeleteRow()
		{
			// Rows lists each distinct row of the selected cells once; the array is walked from
			// its end and each row's Index is read just before its own deletion, so earlier
			// deletions are already reflected in it.
			ReportRow[] rows = this.Rows;
			if (rows != null && rows.Length > 0) 
			{
				for (int i = rows.Length - 1;i >= 0;i--)
				{
					this.DeleteRow(rows[i].Index);
				}
			}
		}

		public void DeleteRow(int row)
		{
			// A page is never reduced below one row; with a single row left the call does nothing.
			if (this.Page.Rows.Count > 1) 
			{
				// The row's cells leave the selection before the row is deleted, so no removed
				// cell stays in the list, and the band is read from the row while it still exists.
				this.AfterDeleteRow(row);
				PageBand pb = this.Page.Rows[row].FirstCell.PageBand;
				pb.RowCount --;
				this.Page.DeleteRow(row);
			}
		}

		/// <summary>
		/// 只删除可用的选择区的单元格,用于DeleteRow中
		/// </summary>
		/// <param name="row"></param>
		public void AfterDeleteRow(int row)
		{
			// Every column of the row is looked up and passed to Remove, which ignores cells that
			// are not in the list.
			for (int j = 0;j < this.Page.ColumnCount;j++)
			{
				this.Remove(this.Page.CellOf(row, j));
			}
		}

		public void SetRowHeight(int Value)
		{
			ReportRow[] rows = this.Rows;
			if (rows != null && rows.Length > 0) 
			{
				for (int i = 0;i < rows.Length;i++)
				{
					// Each distinct row of the selection gets the same height; the value is not
					// range-checked.
					rows[i].Height = Value;
				}
			}
		}

		public void ResizeRowHeight(int Value)
		{
			ReportRow[] rows = this.Rows;
			if (rows != null && rows.Length > 0) 
			{
				for (int i = 0;i < rows.Length;i++)
				{
					// Adds Value to each row's current height, so a negative Value shrinks rows;
					// e.g. heights 20 and 30 with Value -5 become 15 and 25.
					rows[i].Height += Value;
				}
			}
		}

		public void AverRowHeight()
		{
			ReportRow[] rows = this.Rows;
			if (rows != null && rows.Length > 0) 
			{
				int s = 0;
				for (int i = 0;i < rows.Length;i++)
				{
					// Integer division spreads the total evenly and drops the remainder, e.g.
					// heights 10, 11 and 12 sum to 33 and all become 11, while 10 and 11 sum to 21
					// and both become 10.
					s = s + rows[i].Height;
				}
				for (int i = 0;i < rows.Length;i++)
				{
					rows[i].Height = s / rows.Length;
				}
			}
		}

		public void SameRowHeight()
		{
			ReportRow[] rows = this.Rows;
			if (rows != null && rows.Length > 0) 
			{
				// rows[0] is the row of the first-listed selected cell, so its height is copied to
				// the others; a single row is left as it is.
				for (int i = 1;i < rows.Length;i++)
				{
					rows[i].Height = rows[0].Height;
				}
			}
		}

		public void ToMaxRowHeight()
		{
			ReportRow[] rows = this.Rows;
			if (rows != null && rows.Length > 0) 
			{
				int s = 0;
				// The maximum is searched from a start of 0, e.g. heights 18, 25 and 20 all become
				// 25.
				for (int i = 0;i < rows.Length;i++)
				{
					if (rows[i].Height > s) 
					{
						s = rows[i].Height;
					}
				}
				for (int i = 0;i < rows.Length;i++)
				{
					rows[i].Height = s;
				}
			}
		}

		public void ToMinRowHeight()
		{
			ReportRow[] rows = this.Rows;
			if (rows != null && rows.Length > 0) 
			{
				// The search starts from Page.Rows.Height, so each row gets the smaller of that
				// value and the lowest selected height; e.g. with 500 there, heights 30 and 20
				// both become 20.
				int s = Page.Rows.Height;
				for (int i = 0;i < rows.Length;i++)
				{
					if (rows[i].Height < s) 
					{
						s = rows[i].Height;
					}
				}
				for (int i = 0;i < rows.Length;i++)
				{
					rows[i].Height = s;
				}
			}
		}

		public ReportColumn AddColumn()
		{
			// Needs a non-empty selection, since LastCell is null otherwise; unlike AddRow, no
			// PageBand count is changed for columns.
			return this.Page.InsertColumn(LastCell.ColumnIndex, true);
		}

		public ReportColumn AddColumn(int Index)
		{
			return this.Page.InsertColumn(Index, true);
		}

		public ReportColumn InsertColumn()
		{
			// Anchors on FirstCell's column and passes false, the mirror of AddColumn.
			return this.Page.InsertColumn(FirstCell.ColumnIndex, false);
		}

		public ReportColumn InsertColumn(int Index)
		{
			return this.Page.InsertColumn(Index, false);
		}

		/// <summary>
		/// 删除选择区的所有列
		/// </summary>
		public void DeleteColumn()
		{
			// Same pattern as DeleteRow(): distinct columns from Columns, walked from the array
			// end, each index read just before its deletion.
			ReportColumn[] columns = this.Columns;
			if (columns != null && columns.Length > 0) 
			{
				for (int i = columns.Length - 1;i >= 0;i--)
				{
					this.DeleteColumn(columns[i].Index);
				}
			}
		}

		/// <summary>
		/// 删除选择区的列(如果总共有多列才能删除,如果总共只有一列，则不能删除)
		/// </summary>
		/// <param name="col"></param>
		public void DeleteColumn(int col)
		{
			// A page keeps at least one column; the column's cells leave the selection before the
			// page deletes it.
			if (this.Page.ColumnCount > 1) 
			{
				this.AfterDeleteColumn(col);
				this.Page.DeleteColumn(col);
			}
		}

		/// <summary>
		/// 只删除可用的选择区的单元格,用于DeleteColumn中
		/// </summary>
		/// <param name="ColIndex"></param>
		public void AfterDeleteColumn(int ColIndex)
		{
			for (int i = 0;i < this.Page.RowCount;i++)
			{
				// Every row of the column is looked up, and Remove skips cells that were not
				// selected.
				this.Remove(this.Page.CellOf(i, ColIndex));
			}
		}

		public void SetColumnWidth(int Value)
		{
			ReportColumn[] columns = this.Columns;
			if (columns != null && columns.Length > 0) 
			{
				for (int i = 0;i < columns.Length;i++)
				{
					columns[i].Width = Value;
				}
			}
		}

		public void ResizeColumnWidth(int Value)
		{
			ReportColumn[] columns = this.Columns;
			if (columns != null && columns.Length > 0) 
			{
				for (int i = 0;i < columns.Length;i++)
				{
					// Adds Value to each selected column's width; a negative Value narrows them,
					// e.g. 40 with -10 becomes 30.
					columns[i].Width += Value;
				}
			}
		}

		public void AverColumnWidth()
		{
			ReportColumn[] columns = this.Columns;
			if (columns != null && columns.Length > 0) 
			{
				int s = 0;
				for (int i = 0;i < columns.Length;i++)
				{
					// Same integer averaging as AverRowHeight, e.g. widths 50 and 55 sum to 105
					// and both become 52, so the total loses 1.
					s = s + columns[i].Width;
				}
				for (int i = 0;i < columns.Length;i++)
				{
					columns[i].Width = s / columns.Length;
				}
			}
		}

		public void SameColumnWidth()
		{
			ReportColumn[] columns = this.Columns;
			if (columns != null && columns.Length > 0) 
			{
				for (int i = 1;i < columns.Length;i++)
				{
					// The column of the first-listed cell gives its width to the rest.
					columns[i].Width = columns[0].Width;
				}
			}
		}

		public void ToMaxColumnWidth()
		{
			ReportColumn[] columns = this.Columns;
			if (columns != null && columns.Length > 0) 
			{
				int s = 0;
				// The widest width is searched from a start of 0, e.g. 40, 60 and 55 all become
				// 60.
				for (int i = 0;i < columns.Length;i++)
				{
					if (columns[i].Width > s) 
					{
						s = columns[i].Width;
					}
				}
				for (int i = 0;i < columns.Length;i++)
				{
					columns[i].Width = s;
				}
			}
		}

		public void ToMinColumnWidth()
		{
			ReportColumn[] columns = this.Columns;
			if (columns != null && columns.Length > 0) 
			{
				// Starts from Page.Columns.Width, so each column gets the smaller of that value
				// and the narrowest selected width.
				int s = Page.Columns.Width;
				for (int i = 0;i < columns.Length;i++)
				{
					if (columns[i].Width < s) 
					{
						s = columns[i].Width;
					}
				}
				for (int i = 0;i < columns.Length;i++)
				{
					columns[i].Width = s;
				}
			}
		}

		/// <summary>
		/// 向所有这些选择区插入嵌入控件
		/// </summary>
		/// <param name="RegItem"></param>
		public void InsertEmbedObject(EmbedRegistryItem RegItem)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// CreateInstance is called once for each selected cell with that cell as its
				// argument, and the result replaces whatever EmbedObject reference the cell held.
				this[i].EmbedObject = RegItem.CreateInstance(this[i]);
			}
		}

		/// <summary>
		/// 向所有这些选择区删除嵌入控件
		/// </summary>
		public void DeleteEmbedObject()
		{
			for (int i = 0;i < this.Count;i++)
			{
				if (this[i].EmbedObject != null) 
				{
					// The object is disposed before the reference is cleared; cells with no object
					// are just set to null again.
					this[i].EmbedObject.Dispose();
				}
				this[i].EmbedObject = null;
			}
		}

		/// <summary>
		/// 向所有这些选择区编辑嵌入控件
		/// </summary>
		public void EditEmbedObject(EmbedObject obj)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// The same obj is passed to every cell's AssignEmbedObject; what is taken from it
				// is decided there.
				this[i].AssignEmbedObject(obj);
			}
		}

		/// <summary>
		/// 用某个单元格作为选择。用该单元格对应的合并集合里的左上角的那个单元格作为要操作的对象
		/// </summary>
		/// <param name="Cell"></param>
		public void Select(ReportCell Cell)
		{
			// Clearing first means the selection ends with at most this one entry, the cell's
			// MasterCell; cells with no PageBand or in a PageFreeBand leave the selection empty.
			this.Clear();
			if (this.FInnerList.IndexOf(Cell.MasterCell) == -1 && Cell.MasterCell.PageBand != null && !(Cell.MasterCell.PageBand is PageFreeBand)) 
			{
				this.FInnerList.Add(Cell.MasterCell);
				Cell.Selected = true;
			}
		}

		/// <summary>
		/// 用某个单元格的索引作为选择。用该单元格索引对应的单元格的合并集合里的左上角的那个单元格作为要操作的对象
		/// </summary>
		/// <param name="CellIndex"></param>
		public void Select(int CellIndex)
		{
			this.Clear();
			// Looks the cell up by its position in Page.Cells and hands it to Select(ReportCell).
			ReportCell Cell = this.Page.Cells[CellIndex];
			this.Select(Cell);
		}

		/// <summary>
		/// 用某行某列的单元格的索引作为选择。用该单元格索引对应的单元格的合并集合里的左上角的那个单元格作为要操作的对象
		/// </summary>
		/// <param name="RowIndex"></param>
		/// <param name="ColumnIndex"></param>
		public void Select(int RowIndex, int ColumnIndex)
		{
			this.Clear();
			ReportCell Cell = this.Page.CellOf(RowIndex, ColumnIndex);
			this.Select(Cell);
		}

		/// <summary>
		/// 用某个单元格作为选择。用该单元格对应的合并集合里的左上角的那个单元格作为要操作的对象
		/// </summary>
		/// <param name="Cell"></param>
		public void Add(ReportCell Cell)
		{
			// Adds to the current selection: any cell of a merge block adds that block's master
			// cell once, and a later call with another cell of the same block adds nothing.
			if (this.FInnerList.IndexOf(Cell.MasterCell) == -1 && Cell.MasterCell.PageBand != null && !(Cell.MasterCell.PageBand is PageFreeBand)) 
			{
				this.FInnerList.Add(Cell.MasterCell);
				Cell.Selected = true;
			}
		}

		public void Clear()
		{
			// Entries are removed from the end through Delete and Remove, so each cell has its
			// Selected flag reset before the list itself is emptied.
			while (this.Count > 0)
			{
				this.Delete(this.Count - 1);
			}
			this.FInnerList.Clear();
		}

		public void Delete(int Index)
		{
			// Index must be within 0..Count-1, since the indexer reads the list directly.
			this.Remove(this[Index]);
		}

		public void Insert(int Index, ReportCell Cell)
		{
			// Stores the cell as given at the position: there is no master-cell mapping, duplicate
			// check, band check or Selected flag here, unlike Add.
			this.FInnerList.Insert(Index, Cell);
		}

		public void Remove(ReportCell Cell)
		{
			// Only a cell found in the list has its Selected flag cleared; any other cell is
			// ignored.
			if (this.IndexOf(Cell) >= 0) 
			{
				Cell.Selected = false;
				this.FInnerList.Remove(Cell);
			}
		}

		public int IndexOf(ReportCell Cell)
		{
			return this.FInnerList.IndexOf(Cell);
		}

		public ReportCell[] ToArray()
		{
			// Returns a new typed array in list order; changing the array does not change the
			// selection.
			return (ReportCell[])this.FInnerList.ToArray(typeof(ReportCell));
		}

		/// <summary>
		/// 合并区域
		/// </summary>
		public void Merge()
		{
			// Nothing happens unless CanMerge holds: more than one entry, all in the band of the
			// first entry and none already merged.
			if (this.CanMerge) 
			{
				// A new merge is created on the page and every selected cell joins it through
				// MergeTo.
				Synelix.Report.Merge mer = this.Page.Merges.Add();
				for (int i = 0;i < this.Count;i++)
				{
					this[i].MergeTo(mer);
				}
				// FirstCell is read before Clear empties the list, and Select then stores that
				// cell's MasterCell, so the selection ends as a single entry.
				ReportCell ra = this.FirstCell;
				this.Clear();
				this.Select(ra);
			}
		}

		/// <summary>
		/// 取消合并区域
		/// </summary>
		public void UnMerge()
		{
			// Does nothing when no selected cell belongs to a merge; each distinct merge is undone
			// once even when several selected cells point to it.
			Merge[] mers = this.IncludeMerges;
			if (mers != null && mers.Length > 0) 
			{
				ReportCell tl = this.TopLeftCell;
				ReportCell br = this.BottomRightCell;
				for (int i = 0;i < mers.Length;i++)
				{
					mers[i].UnMerge();
				}
				// After the merges are undone, the selection is rebuilt from the grid rectangle
				// between TopLeftCell and BottomRightCell, as read before the unmerge.
				this.SelectRange(this.Page.GetCellsBy(tl, br));
			}
		}

		/// <summary>
		/// 选择指定范围的单元格
		/// </summary>
		/// <param name="cells"></param>
		public void SelectRange(ReportCell[] cells)
		{
			// A null array leaves the selection unchanged and an empty one clears it; each cell
			// goes through Add, so master-cell mapping, duplicate and band rules apply.
			if (cells != null) 
			{
				this.Clear();
				for (int i = 0;i < cells.Length;i++)
				{
					this.Add(cells[i]);
				}
			}
		}

		/// <summary>
		/// 将选择区域移动到左侧
		/// </summary>
		public void MoveToLeft()
		{
			// Nothing moves when the selection is empty or FirstCell has no cell to its left.
			if ((this.Count > 0) && (this.FirstCell.OutLeftCell != null)) 
			{
				ReportCell cell = this.FirstCell.OutLeftCell.MasterCell;
				// The offset runs from FirstCell to the master cell of its left neighbour and is
				// applied to every entry; e.g. FirstCell at row 2, column 3 with that master at
				// row 2, column 1 gives rd 0 and cd 2, so a cell at row 2, column 4 moves to
				// column 2.
				int rd = this.FirstCell.RowIndex - cell.RowIndex;
				int cd = this.FirstCell.ColumnIndex - cell.ColumnIndex;
				// Entries move in list order, first to last.
				for (int i = 0;i < this.Count;i++)
				{
					ReportCell fc = this.Page.CellOf(this[i].RowIndex - rd, this[i].ColumnIndex - cd);
					this.Page.Cells.MoveTo(this[i], fc);
				}
			}
		}

		/// <summary>
		/// 将选择区域移动到右侧
		/// </summary>
		public void MoveToRight()
		{
			if ((this.Count > 0) && (this.FirstCell.OutRightCell != null)) 
			{
				ReportCell cell = this.FirstCell.OutRightCell.MasterCell;
				int rd = this.FirstCell.RowIndex - cell.RowIndex;
				int cd = this.FirstCell.ColumnIndex - cell.ColumnIndex;
				// The loop runs backward, the mirror of MoveToLeft, so a list ordered left to
				// right moves its right-most cells first.
				for (int i = this.Count - 1;i >= 0;i--)
				{
					ReportCell fc = this.Page.CellOf(this[i].RowIndex - rd, this[i].ColumnIndex - cd);
					this.Page.Cells.MoveTo(this[i], fc);
				}
			}
		}

		/// <summary>
		/// 将选择区域移动到上侧
		/// </summary>
		public void MoveToUp()
		{
			if ((this.Count > 0) && (this.FirstCell.OutTopCell != null)) 
			{
				// Same offset rule toward the master of the cell above FirstCell; entries move
				// first to last, as in MoveToLeft.
				ReportCell cell = this.FirstCell.OutTopCell.MasterCell;
				int rd = this.FirstCell.RowIndex - cell.RowIndex;
				int cd = this.FirstCell.ColumnIndex - cell.ColumnIndex;
				for (int i = 0;i < this.Count;i++)
				{
					ReportCell fc = this.Page.CellOf(this[i].RowIndex - rd, this[i].ColumnIndex - cd);
					this.Page.Cells.MoveTo(this[i], fc);
				}
			}
		}

		/// <summary>
		/// 将选择区域移动到下侧
		/// </summary>
		public void MoveToDown()
		{
			if ((this.Count > 0) && (this.FirstCell.OutBottomCell != null)) 
			{
				ReportCell cell = this.FirstCell.OutBottomCell.MasterCell;
				int rd = this.FirstCell.RowIndex - cell.RowIndex;
				int cd = this.FirstCell.ColumnIndex - cell.ColumnIndex;
				// Backward order as in MoveToRight. A list ordered top to bottom therefore moves its
				// lower cells first.
				for (int i = this.Count - 1;i >= 0;i--)
				{
					ReportCell fc = this.Page.CellOf(this[i].RowIndex - rd, this[i].ColumnIndex - cd);
					this.Page.Cells.MoveTo(this[i], fc);
				}
			}
		}

		public void SetReadOnly(bool ReadOnly)
		{
			for (int i = 0;i < this.Count;i++)
			{
				// ReadOnly, Group and Calced are each written unchanged to every selected cell by
				// its own method.
				this[i].ReadOnly = ReadOnly;
			}
		}

		public void SetGroup(int Group)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Group = Group;
			}
		}

		public void SetCalced(bool Value)
		{
			for (int i = 0;i < this.Count;i++)
			{
				this[i].Calced = Value;
			}
		}

		/// <summary>
		/// 复制数量等于选择区域的单元格数量,复制的是每个选择区Cell的MasterCell,如果单元格不合并，则就是单元格本身,合并则为最前面的单元格
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(Array array, int index)
		{
			// Delegates to ArrayList.CopyTo, which throws if the array is too short or of an
			// incompatible element type.
			this.FInnerList.CopyTo(array, index);
		}

		public void CopyTo(Array array)
		{
			this.FInnerList.CopyTo(array);
		}

		public void CopyTo(int index, Array array, int arrayindex, int count)
		{
			this.FInnerList.CopyTo(index, array, arrayindex, count);
		}

		//行列单元格可否移动检测

		/// <summary>
		/// 行上移检测，包括是否处于最上方，是否选择区域内含有合并区，是否上一行含有合并区
		/// </summary>
		/// <returns></returns>
		public bool CanMoveRowToUp()
		{
			// True only when the selection is not empty, FirstCell is not on row 0, no selected
			// row is merged, and the row before FirstCell is neither merged nor in a PageFreeBand.
			bool result = false;
			if (this.Count > 0) 
			{
				// FirstCell, the first entry in list order, stands for the top of the selection
				// here.
				if (this.FirstCell.RowIndex != 0) 
				{
					ReportRow[] rs = this.Rows;
					bool flag = false;
					foreach (ReportRow r in rs) 
					{
						if (r.Merged) 
						{
							flag = true;
							break;
						}
					}
					if (!flag) 
					{
						int ri = this.FirstCell.RowIndex - 1;
						if ((!this.Page.Rows[ri].Merged) && (!(this.Page.Rows[ri].PageBand is PageFreeBand))) 
						{
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 行下移检测，包括是否处于最下方，是否选择区域内含有合并区，是否下一行含有合并区
		/// </summary>
		/// <returns></returns>
		public bool CanMoveRowToDown()
		{
			bool result = false;
			if (this.Count > 0) 
			{
				// The row after LastCell must exist, so a selection whose LastCell sits on the
				// page's last row cannot move down.
				if (this.LastCell.RowIndex != this.Page.RowCount - 1) 
				{
					ReportRow[] rs = this.Rows;
					bool flag = false;
					foreach (ReportRow r in rs) 
					{
						if (r.Merged) 
						{
							flag = true;
							break;
						}
					}
					if (!flag) 
					{
						// Mirror of CanMoveRowToUp, using LastCell and the following row.
						int ri = this.LastCell.RowIndex + 1;
						if ((!this.Page.Rows[ri].Merged) && (!(this.Page.Rows[ri].PageBand is PageFreeBand))) 
						{
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 列左移检测，包括是否处于最左方，是否选择区域内含有合并区，是否左一列含有合并区
		/// </summary>
		/// <returns></returns>
		public bool CanMoveColumnToLeft()
		{
			// Columns have no PageFreeBand test; only merges in the selected columns or in the
			// column before FirstCell block the move.
			bool result = false;
			if (this.Count > 0) 
			{
				if (this.FirstCell.ColumnIndex != 0) 
				{
					ReportColumn[] cs = this.Columns;
					bool flag = false;
					foreach (ReportColumn c in cs) 
					{
						if (c.Merged) 
						{
							flag = true;
							break;
						}
					}
					if (!flag) 
					{
						int ci = this.FirstCell.ColumnIndex - 1;
						if (!this.Page.Columns[ci].Merged) 
						{
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 列右移监测，包括是否处于最右方，是否选择区域内含有合并区，是否右一列含有合并区
		/// </summary>
		/// <returns></returns>
		public bool CanMoveColumnToRight()
		{
			bool result = false;
			if (this.Count > 0) 
			{
				// Mirror of CanMoveColumnToLeft, using LastCell and the column after it.
				if (this.LastCell.ColumnIndex != this.Page.ColumnCount - 1) 
				{
					ReportColumn[] cs = this.Columns;
					bool flag = false;
					foreach (ReportColumn c in cs) 
					{
						if (c.Merged) 
						{
							flag = true;
							break;
						}
					}
					if (!flag) 
					{
						int ci = this.LastCell.ColumnIndex + 1;
						if (!this.Page.Columns[ci].Merged) 
						{
							result = true;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 单元格上移检测，包括是否处于最上方，是否选择区域内含有合并区，是否上一行一部分含有合并区
		/// 先要保证不是行下移的情况，然后再处理列单元格情况
		/// </summary>
		/// <returns></returns>
		public bool CanMoveCellToUp()
		{
			bool result = false;
			if (this.Count > 0) 
			{
				// Unlike the row test, only the selected cells themselves must be unmerged, and
				// only the part of the row above that lies over MinColumnIndex..MaxColumnIndex is
				// checked.
				if ((this.FirstCell.RowIndex != 0) && (!this.IncludeMergeCell)) 
				{
					int ri = this.FirstCell.RowIndex - 1;
					if (!(this.Page.Rows[ri].PageBand is PageFreeBand)) 
					{
						int left = this.MinColumnIndex;
						int right = this.MaxColumnIndex;
						bool flag = false;
						// E.g. FirstCell on row 5 with the selection over columns 1..3 checks the
						// row-4 cells in columns 1, 2 and 3; one merged cell among them returns
						// false.
						for (int i = left;i <= right;i++)
						{
							if (this.Page.Cells[ri, i].Merged) 
							{
								flag = true;
								break;
							}
						}
						if (!flag) 
						{
							result = true;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// 单元格下移检测，包括是否处于最下方，是否选择区域内含有合并区，是否下一行一部分含有合并区
		/// 先要保证不是行下移的情况，然后再处理列单元格情况
		/// </summary>
		/// <returns></returns>
		public bool CanMoveCellToDown()
		{
			bool result = false;
			if (this.Count > 0) 
			{
				// Mirror of CanMoveCellToUp for the row after LastCell.
				if ((this.LastCell.RowIndex != this.Page.RowCount - 1) && (!this.IncludeMergeCell)) 
				{
					int ri = this.LastCell.RowIndex + 1;
					if (!(this.Page.Rows[ri].PageBand is PageFreeBand)) 
					{
						int left = this.MinColumnIndex;
						int right = this.MaxColumnIndex;
						bool flag = false;
						for (int i = left;i <= right;i++)
						{
							if (this.Page.Cells[ri, i].Merged) 
							{
								flag = true;
								break;
							}
						}
						if (!flag) 
						{
							result = true;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// 单元格左移检测，包括是否处于最左方，是否选择区域内含有合并区，是否左一列一部分含有合并区
		/// 先要保证不是行下移的情况，然后再处理列单元格情况
		/// </summary>
		/// <returns></returns>
		public bool CanMoveCellToLeft()
		{
			bool result = false;
			if (this.Count > 0) 
			{
				// The column before FirstCell is checked only over rows MinRowIndex..MaxRowIndex;
				// the column case has no PageFreeBand test.
				if ((this.FirstCell.ColumnIndex != 0) && (!this.IncludeMergeCell)) 
				{
					int ci = this.FirstCell.ColumnIndex - 1;
					int top = this.MinRowIndex;
					int bottom = this.MaxRowIndex;
					bool flag = false;
					for (int i = top;i <= bottom;i++)
					{
						if (this.Page.Cells[i, ci].Merged) 
						{
							flag = true;
							break;
						}
					}
					if (!flag) 
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 单元格右移检测，包括是否处于最右方，是否选择区域内含有合并区，是否右一列一部分含有合并区
		/// 先要保证不是行下移的情况，然后再处理列单元格情况
		/// </summary>
		/// <returns></returns>
		public bool CanMoveCellToRight()
		{
			bool result = false;
			if (this.Count > 0) 
			{
				// Mirror of CanMoveCellToLeft for the column after LastCell.
				if ((this.LastCell.ColumnIndex != this.Page.ColumnCount - 1) && (!this.IncludeMergeCell)) 
				{
					int ci = this.LastCell.ColumnIndex + 1;
					int top = this.MinRowIndex;
					int bottom = this.MaxRowIndex;
					bool flag = false;
					for (int i = top;i <= bottom;i++)
					{
						if (this.Page.Cells[i, ci].Merged) 
						{
							flag = true;
							break;
						}
					}
					if (!flag) 
					{
						result = true;
					}
				}
			}
			return result;
		}

		public bool CanInsertEmbedObject()
		{
			// Only FirstCell is checked, so other selected cells may already hold an object when
			// this returns true.
			return this.Count > 0 && this.FirstCell.EmbedObject == null;
		}

		//返回三个对象---------------------------

		public ReportPage Page
		{
			get
			{
				return this.FPage;
			}
		}

		public ReportPageCollection Pages
		{
			get
			{
				// Pages and Report return null when the chain upward from Page is broken, rather
				// than throwing.
				if (this.Page == null) 
				{
					return null;
				}
				return this.Page.Pages;
			}
		}

		public GridReport Report
		{
			get
			{
				if (this.Pages == null) 
				{
					return null;
				}
				return this.Pages.Report;
			}
		}

		//返回区域属性---------------------

		public int Count
		{
			get
			{
				return this.FInnerList.Count;
			}
		}

		public ReportCell FirstCell
		{
			get
			{
				// FirstCell and LastCell are list positions, so they follow the order cells were
				// added, not their place on the grid.
				if (this.Count > 0) 
				{
					return this[0];
				}
				return null;
			}
		}

		public ReportCell LastCell
		{
			get
			{
				if (this.Count > 0) 
				{
					return this[this.Count - 1];
				}
				return null;
			}
		}

		public ReportCell this[int Index]
		{
			get
			{
				// Cast from the untyped list; an index outside 0..Count-1 makes ArrayList throw
				// ArgumentOutOfRangeException.
				return (ReportCell)this.FInnerList[Index];
			}
		}

		/// <summary>
		/// 是否可以合并选择区域成一个合并块
		/// </summary>
		public bool CanMerge
		{
			get
			{
				// A single cell is never mergeable. The loop starts at 0 so the first entry is
				// also checked for an existing merge; e.g. three unmerged cells in one band give
				// true, while one cell in another band or already merged gives false.
				if (this.Count > 1) 
				{
					PageBand TempB = this[0].PageBand;
					for (int i = 0; i < this.Count; i++)
					{
						if (this[i].PageBand != TempB || this[i].Merged) 
						{
							return false;
						}
					}
					return true;
				}
				else 
				{
					return false;
				}
			}
		}

		/// <summary>
		/// 是否可以取消合并选择区域的单元格
		/// </summary>
		public bool CanUnMerge
		{
			get
			{
				// True as soon as any selected cell is merged; an empty selection gives false.
				if (this.Count > 0) 
				{
					for (int i = 0; i < this.Count; i++)
					{
						if (this[i].Merged) 
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		public int MinRowIndex
		{
			get
			{
				if (this.Count > 0) 
				{
					// Uses each cell's MergeTopLeftCell, so a merged block counts with its full
					// extent; -1 is returned for an empty selection.
					int result = this[0].MergeTopLeftCell.RowIndex;
					for (int i = 1;i < this.Count;i++)
					{
						if (this[i].MergeTopLeftCell.RowIndex < result) 
						{
							result = this[i].MergeTopLeftCell.RowIndex;
						}
					}
					return result;
				}
				return -1;
			}
		}

		public int MaxRowIndex
		{
			get
			{
				if (this.Count > 0) 
				{
					// Same scan with MergeBottomRightCell, so the last row of a merged block, not
					// its master row, sets the maximum.
					int result = this[0].MergeBottomRightCell.RowIndex;
					for (int i = 1;i < this.Count;i++)
					{
						if (this[i].MergeBottomRightCell.RowIndex > result) 
						{
							result = this[i].MergeBottomRightCell.RowIndex;
						}
					}
					return result;
				}
				return -1;
			}
		}

		public int MinColumnIndex
		{
			get
			{
				if (this.Count > 0) 
				{
					// Column counterpart of MinRowIndex, widened to each merge's left edge.
					int result = this[0].MergeTopLeftCell.ColumnIndex;
					for (int i = 1;i < this.Count;i++)
					{
						if (this[i].MergeTopLeftCell.ColumnIndex < result) 
						{
							result = this[i].MergeTopLeftCell.ColumnIndex;
						}
					}
					return result;
				}
				return -1;
			}
		}

		public int MaxColumnIndex
		{
			get
			{
				if (this.Count > 0) 
				{
					// Column counterpart of MaxRowIndex, widened to each merge's right edge.
					int result = this[0].MergeBottomRightCell.ColumnIndex;
					for (int i = 1;i < this.Count;i++)
					{
						if (this[i].MergeBottomRightCell.ColumnIndex > result) 
						{
							result = this[i].MergeBottomRightCell.ColumnIndex;
						}
					}
					return result;
				}
				return -1;
			}
		}

		/// <summary>
		/// 获取选择区左上角的单元格（这个单元格为存在的可以用的单元格）
		/// </summary>
		public ReportCell TopLeftCell
		{
			get
			{
				if (this.Count > 0) 
				{
					// Built from the extreme indices, so this may be a cell no entry holds
					// directly, such as one inside a merge block; Left and Top therefore go on to
					// its MergeTopLeftCell.
					return this.Page.CellOf(this.MinRowIndex, this.MinColumnIndex);
				}
				return null;
			}
		}

		public ReportCell TopRightCell
		{
			get
			{
				if (this.Count > 0) 
				{
					return this.Page.CellOf(this.MinRowIndex, this.MaxColumnIndex);
				}
				return null;
			}
		}

		public ReportCell BottomRightCell
		{
			get
			{
				if (this.Count > 0) 
				{
					return this.Page.CellOf(this.MaxRowIndex, this.MaxColumnIndex);
				}
				return null;
			}
		}

		public ReportCell BottomLeftCell
		{
			get
			{
				if (this.Count > 0) 
				{
					return this.Page.CellOf(this.MaxRowIndex, this.MinColumnIndex);
				}
				return null;
			}
		}

		public ReportCell[] LeftCells
		{
			get
			{
				ArrayList rs = new ArrayList();
				// Entries are compared on their own ColumnIndex against the merge-widened
				// MinColumnIndex; the result is in list order and is null when no entry matches.
				int ci = this.MinColumnIndex;
				for (int i = 0;i < this.Count;i++)
				{
					if (this[i].ColumnIndex == ci) 
					{
						rs.Add(this[i]);
					}
				}
				if (rs.Count > 0) 
				{
					return (ReportCell[])rs.ToArray(typeof(ReportCell));
				}
				return null;
			}
		}

		public ReportCell[] TopCells
		{
			get
			{
				ArrayList rs = new ArrayList();
				// Row counterpart over MinRowIndex, with the same null result when no entry
				// matches.
				int ri = this.MinRowIndex;
				for (int i = 0;i < this.Count;i++)
				{
					if (this[i].RowIndex == ri) 
					{
						rs.Add(this[i]);
					}
				}
				if (rs.Count > 0) 
				{
					return (ReportCell[])rs.ToArray(typeof(ReportCell));
				}
				return null;
			}
		}

		public ReportCell[] RightCells
		{
			get
			{
				ArrayList rs = new ArrayList();
				int ci = this.MaxColumnIndex;
				for (int i = 0;i < this.Count;i++)
				{
					if (this[i].ColumnIndex == ci) 
					{
						rs.Add(this[i]);
					}
				}
				if (rs.Count > 0) 
				{
					return (ReportCell[])rs.ToArray(typeof(ReportCell));
				}
				return null;
			}
		}

		public ReportCell[] BottomCells
		{
			get
			{
				ArrayList rs = new ArrayList();
				int ri = this.MaxRowIndex;
				for (int i = 0;i < this.Count;i++)
				{
					if (this[i].RowIndex == ri) 
					{
						rs.Add(this[i]);
					}
				}
				if (rs.Count > 0) 
				{
					return (ReportCell[])rs.ToArray(typeof(ReportCell));
				}
				return null;
			}
		}

		/// <summary>
		/// 返回合并集合里的合并
		/// </summary>
		public Merge[] IncludeMerges
		{
			get
			{
				// Each merge appears once even when several entries point to it; null is returned
				// when none does.
				ArrayList list = new ArrayList();
				for (int i = 0;i < this.Count;i++)
				{
					if (this[i].Merge != null && list.IndexOf(this[i].Merge) == -1) 
					{
						list.Add(this[i].Merge);
					}
				}
				if (list.Count > 0) 
				{
					return (Merge[])list.ToArray(typeof(Merge));
				}
				else 
				{
					return null;
				}
			}
		}

		/// <summary>
		/// 判断该选择区域中是否含有合并单元格
		/// </summary>
		public bool IncludeMergeCell
		{
			get
			{
				// Stops at the first merged entry; an empty selection gives false.
				for (int i = 0;i < this.Count;i++)
				{
					if (this[i].Merged) 
					{
						return true;
					}
				}
				return false;
			}
		}

		public int Left
		{
			get
			{
				if (this.Count == 0) 
				{
					return 0;
				}
				// Measured from the merge-widened top-left corner, so a block that starts left of
				// the selected cells still sets the edge; 0 is returned on an empty selection.
				return this.TopLeftCell.MergeTopLeftCell.Left;
			}
		}

		public int Top
		{
			get
			{
				if (this.Count == 0) 
				{
					return 0;
				}
				return this.TopLeftCell.MergeTopLeftCell.Top;
			}
		}

		public int Right
		{
			get
			{
				if (this.Count == 0) 
				{
					return 0;
				}
				return this.BottomRightCell.MergeBottomRightCell.Right;
			}
		}

		public int Bottom
		{
			get
			{
				if (this.Count == 0) 
				{
					return 0;
				}
				return this.BottomRightCell.MergeBottomRightCell.Bottom;
			}
		}

		public int Width
		{
			get
			{
				if (this.Count == 0) 
				{
					return 0;
				}
				// Right minus Left, e.g. a right edge of 300 and a left edge of 120 give 180;
				// Height is built the same way from Bottom and Top.
				return this.BottomRightCell.MergeBottomRightCell.Right - this.TopLeftCell.MergeTopLeftCell.Left;
			}
		}

		public int Height
		{
			get
			{
				if (this.Count == 0) 
				{
					return 0;
				}
				return this.BottomRightCell.MergeBottomRightCell.Bottom - this.TopLeftCell.MergeTopLeftCell.Top;
			}
		}

		public int Scale
		{
			get
			{
				// Reads Report.Scale directly, so Report must be reachable through Page and Pages.
				return this.Report.Scale;
			}
		}

		public Rectangle ClientRect
		{
			get
			{
				if (this.Count == 0) 
				{
					return Rectangle.Empty;
				}
				// Each value is multiplied by Scale before dividing by 100, treating Scale as a
				// percentage; e.g. Scale 150 and Left 41 give 150 * 41 / 100 = 61 after integer
				// division.
				return new Rectangle(this.Scale * this.Left / 100, this.Scale * this.Top / 100, this.Scale * this.Width / 100, this.Scale * this.Height / 100);
			}
		}

		/// <summary>
		/// 包含的行必须保证在选择区域中至少有一个处于当前行中的选择区域中的存在且可用的选择区域
		/// </summary>
		public ReportRow[] Rows
		{
			get
			{
				// Each distinct row appears once, in the order first met in the list; cells whose
				// Row is null are skipped, and null is returned when no row is found.
				ArrayList list = new ArrayList();
				for (int i = 0;i < this.Count;i++)
				{
					if (this[i].Row != null) 
					{
						if (list.IndexOf(this[i].Row) == -1) 
						{
							list.Add(this[i].Row);
						}
					}
				}
				if (list.Count > 0) 
				{
					return (ReportRow[])list.ToArray(typeof(ReportRow));
				}
				return null;
			}
		}

		/// <summary>
		/// 包含的列必须保证在选择区域中至少有一个处于当前列中的选择区域中的存在且可用的选择区域
		/// </summary>
		public ReportColumn[] Columns
		{
			get
			{
				// Column counterpart of Rows, with the same order and null rules.
				ArrayList list = new ArrayList();
				for (int i = 0;i < this.Count;i++)
				{
					if (this[i].Column != null) 
					{
						if (list.IndexOf(this[i].Column) == -1) 
						{
							list.Add(this[i].Column);
						}
					}
				}
				if (list.Count > 0) 
				{
					return (ReportColumn[])list.ToArray(typeof(ReportColumn));
				}
				else 
				{
					return null;
				}
			}
		}

		// 返回墙壁属性
		public ReportCell OutTopLeftCell
		{
			get
			{
				// The corner one step above and left of the bounding rectangle; on row 0 or column
				// 0 the index handed to CellOf is -1.
				if (this.Count > 0) 
				{
					//以墙壁矩形区域的左上角的那个单元格作为该墙壁的左上角单元格
					return this.Page.CellOf(this.MinRowIndex - 1, this.MinColumnIndex - 1);
				}
				return null;
			}
		}

		public ReportCell OutTopRightCell
		{
			get
			{
				if (this.Count > 0) 
				{
					//以墙壁矩形区域的右上角的那个单元格作为该墙壁的右上角单元格
					return this.Page.CellOf(this.MinRowIndex - 1, this.MaxColumnIndex + 1);
				}
				return null;
			}
		}

		public ReportCell OutBottomRightCell
		{
			get
			{
				if (this.Count > 0) 
				{
					//以墙壁矩形区域的右下角的那个单元格作为该墙壁的右下角单元格
					return this.Page.CellOf(this.MaxRowIndex + 1, this.MaxColumnIndex + 1);
				}
				return null;
			}
		}

		public ReportCell OutBottomLeftCell
		{
			get
			{
				if (this.Count > 0) 
				{
					//以墙壁矩形区域的左下角的那个单元格作为该墙壁的左下角单元格
					return this.Page.CellOf(this.MaxRowIndex + 1, this.MinColumnIndex - 1);
				}
				return null;
			}
		}

		/// <summary>
		/// 以墙壁矩形区域的左墙壁上的所有单元格作为墙壁所包含的左墙壁单元格
		/// </summary>
		public ReportCell[] OutLeftCells
		{
			get
			{
				// The column before MinColumnIndex over rows MinRowIndex..MaxRowIndex; the ci >= 0
				// test also rules out an empty selection, where MinColumnIndex is -1 and ci
				// becomes -2.
				int ci = this.MinColumnIndex - 1;
				if ((this.Count > 0) && (ci >= 0)) 
				{
					int top = this.MinRowIndex;
					int bottom = this.MaxRowIndex;
					ArrayList TempList = new ArrayList();
					for (int ri = top;ri <= bottom;ri++)
					{
						ReportCell TempCell = this.Page.CellOf(ri, ci);
						// Null results from CellOf are skipped, and a column with none found
						// returns null rather than an empty array, which the frame setters check
						// for.
						if (TempCell != null) 
						{
							TempList.Add(TempCell);
						}
					}
					if (TempList.Count > 0) 
					{
						return (ReportCell[])TempList.ToArray(typeof(ReportCell));
					}
				}
				return null;
			}
		}

		/// <summary>
		/// 以墙壁矩形区域的上墙壁上的所有单元格作为墙壁所包含的上墙壁单元格
		/// </summary>
		public ReportCell[] OutTopCells
		{
			get
			{
				// Row before MinRowIndex over columns MinColumnIndex..MaxColumnIndex; ri >= 0
				// fails on row 0 and on an empty selection.
				int ri = this.MinRowIndex - 1;
				if ((this.Count > 0) && (ri >= 0)) 
				{
					int left = this.MinColumnIndex;
					int right = this.MaxColumnIndex;
					ArrayList TempList = new ArrayList();
					for (int ci = left;ci <= right;ci++)
					{
						ReportCell TempCell = this.Page.CellOf(ri, ci);
						if (TempCell != null) 
						{
							TempList.Add(TempCell);
						}
					}
					if (TempList.Count > 0) 
					{
						return (ReportCell[])TempList.ToArray(typeof(ReportCell));
					}
				}
				return null;
			}
		}

		/// <summary>
		/// 以墙壁矩形区域的右墙壁上的所有单元格作为墙壁所包含的右墙壁单元格
		/// </summary>
		public ReportCell[] OutRightCells
		{
			get
			{
				int ci = this.MaxColumnIndex + 1;
				// Count is tested explicitly because an empty selection gives MaxColumnIndex -1
				// and ci 0, which would pass the page-width test.
				if (this.Count > 0 && ci < Page.ColumnCount) 
				{
					int top = this.MinRowIndex;
					int bottom = this.MaxRowIndex;
					ArrayList TempList = new ArrayList();
					for (int ri = top;ri <= bottom;ri++)
					{
						ReportCell TempCell = this.Page.CellOf(ri, ci);
						if (TempCell != null) 
						{
							TempList.Add(TempCell);
						}
					}
					if (TempList.Count > 0) 
					{
						return (ReportCell[])TempList.ToArray(typeof(ReportCell));
					}
				}
				return null;
			}
		}

		/// <summary>
		/// 以墙壁矩形区域的底墙壁上的所有单元格作为墙壁所包含的底墙壁单元格
		/// </summary>
		public ReportCell[] OutBottomCells
		{
			get
			{
				int ri = this.MaxRowIndex + 1;
				// Same reasoning as OutRightCells: an empty selection gives ri 0, so the Count
				// test is what returns null.
				if ((this.Count > 0) && (ri < this.Page.RowCount)) 
				{
					int left = this.MinColumnIndex;
					int right = this.MaxColumnIndex;
					ArrayList TempList = new ArrayList();
					for (int ci = left;ci <= right;ci++)
					{
						ReportCell tempCell = this.Page.CellOf(ri, ci);
						if (tempCell != null) 
						{
							TempList.Add(tempCell);
						}
					}
					if (TempList.Count > 0) 
					{
						return (ReportCell[])TempList.ToArray(typeof(ReportCell));
					}
				}
				return null;
			}
		}

		public override string Name
		{
			get
			{
				// A fixed name, the same for every selection.
				return "Selection";
			}
		}

		public override string Display
		{
			get
			{
				return "选择区域";
			}
		}

		public override void Dispose()
		{
			// Clear runs first so every selected cell has its Selected flag reset before the base
			// class disposes.
			if (this.FInnerList != null) 
			{
				this.Clear();
			}
			base.Dispose();
		}
	}
}
