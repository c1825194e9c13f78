/*
 * Hosts a report page on a WinForms surface and turns keyboard and mouse input into selection,
 * navigation, paging, text clearing and row or column resizing on the attached GridReport. Input
 * handlers first check that a report is attached and, for mouse input, that the state is Design,
 * then call the Do_ and MoveTo helpers. Each helper changes the page selection or layout, asks the
 * report to refresh via SelectionChanged or PageChanged, and then raises the matching public
 * event. Hovering records the row or column under the pointer, and the later mouse-up reads that
 * record to apply a drag resize. Painting draws the design grid first and lets the page draw over
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Report;

namespace Synelix.Report.Design
{
  /// <summary>
  /// Two-way link with GridReport: assigning Report sets the report's DesignWorkSpace back to this
  /// control, and the control's pixel size follows the report's paper size times ViewScale.
  /// </summary>
  public class ReportDesignSpace : UserControl
	{
    private GridReport       FReport;
    /// <summary>
    /// Zoom in percent, where 100 shows the paper at its stored size; the ViewScale setter keeps it
    /// between 25 and 500.
    /// </summary>
    private int              FViewScale;
    private DesignState.DataType FState;
    /// <summary>
    /// True between a mouse-down and the next mouse-up; a left drag only starts a rubber band while
    /// this is set and the cursor is still Default.
    /// </summary>
    private bool             FMouseDown;
    /// <summary>
    /// Anchor of the current drag, used for the rubber-band corner and as the start offset for
    /// split resizes.
    /// </summary>
    private Point            FMouseDownPoint;
    /// <summary>
    /// Rectangle.Empty means no drag feedback is on screen; otherwise it holds the rubber band or
    /// the thin split guide drawn during the drag.
    /// </summary>
    private Rectangle        FMouseMoveRect = Rectangle.Empty;
    /// <summary>
    /// Set by GetCursorByPoint while hovering near a row edge, and read on mouse-up to resize that
    /// row; it keeps its old value when the pointer leaves the edge.
    /// </summary>
    private ReportRow        FMovingRow;
    /// <summary>
    /// Column counterpart of FMovingRow, set while hovering near a column edge and read by the
    /// VSplit mouse-up branch.
    /// </summary>
    private ReportColumn     FMovingColumn;

    /// <summary>
    /// Raised by OnMouseWheel after the base handling, with the same event args.
    /// </summary>
    [Browsable(true)]
    public event MouseEventHandler MouseWheel;
    public 		event EventHandler		 OnSelect	;
    public 		event EventHandler		 OnSelectRange;

    public 		event EventHandler		 OnMoveToLeft;
    public 		event EventHandler		 OnMoveToRight;
    public 		event EventHandler		 OnMoveToUp;
    public 		event EventHandler		 OnMoveToDown;
    public 		event EventHandler		 OnMoveToHome;
    public 		event EventHandler		 OnMoveToEnd;
    public 		event EventHandler		 OnMoveToRowHome;
    public 		event EventHandler		 OnMoveToRowEnd;
    public 		event EventHandler		 OnMoveToColumnHome;
    public 		event EventHandler		 OnMoveToColumnEnd;
    public 		event EventHandler		 OnGotoFirstPage;
    public 		event EventHandler		 OnGotoLastPage;
    public 		event EventHandler		 OnGotoPriorPage;
    public 		event EventHandler		 OnGotoNextPage;

    /// <summary>
    /// The four integer events carry the value passed to the matching method: the absolute size for
    /// Set, the signed step for Resize.
    /// </summary>
    public 		event IntegerValueEventHandler	OnSetColumnWidth;
    public 		event IntegerValueEventHandler	OnResizeColumnWidth;
    public 		event IntegerValueEventHandler	OnSetRowHeight;
    public 		event IntegerValueEventHandler	OnResizeRowHeight;
    public 		event EventHandler		 OnDeleteText;

    public ReportDesignSpace()
      : base()
		{
      BackColor = Color.White;
      FViewScale = 100;
      // Double buffering makes the full Invalidate calls after each resize repaint without
      // flicker.
      DoubleBuffered = true;
    }

    /// <summary>
    /// Each block compares ModifierKeys for equality, so a key counts only when exactly that
    /// modifier is held; Ctrl+Shift with an arrow matches no block and does nothing.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (Control.ModifierKeys == Keys.None)  {
        switch (e.KeyCode)  {
			    // Delete and Backspace both clear the selected text; Prior and Next
			    // (PageUp/PageDown) jump to the top or bottom of the current column.
			    case Keys.Delete:
          case Keys.Back:       DeleteText();      break;
          case Keys.Left:       MoveToLeft();      break;
          case Keys.Right:      MoveToRight();     break;
          case Keys.Up:         MoveToUp();        break;
          case Keys.Down:       MoveToDown();      break;
					case Keys.Prior:      MoveToColumnHome();break;
					case Keys.Next:       MoveToColumnEnd(); break;
					case Keys.Home:       MoveToRowHome();   break;
					case Keys.End:        MoveToRowEnd();    break;
          case Keys.BrowserBack:GotoPriorPage();break;
          case Keys.BrowserForward: GotoNextPage();break;
        }
      }

      if (Control.ModifierKeys == Keys.Control)  {
        switch (e.KeyCode)  {
          // With Control held, arrows resize the selection by ReportEnvironment.MaxSize, and the
          // sign picks shrink or grow; Shift uses MinSize for a finer step.
          case Keys.Left:       ResizeColumnWidth(-ReportGlobal.ReportEnvironment.MaxSize); break;
          case Keys.Right:      ResizeColumnWidth(ReportGlobal.ReportEnvironment.MaxSize);  break;
          case Keys.Up:         ResizeRowHeight(-ReportGlobal.ReportEnvironment.MaxSize);   break;
          case Keys.Down:       ResizeRowHeight(ReportGlobal.ReportEnvironment.MaxSize);    break;

          case Keys.Home:       MoveToHome();      break;
          case Keys.End:        MoveToEnd();       break;
          case Keys.BrowserBack:GotoFirstPage();   break;
          case Keys.BrowserForward:GotoLastPage(); break;
        }
      }

      if (Control.ModifierKeys == Keys.Shift)  {
        switch (e.KeyCode)  {
          case Keys.Left:       ResizeColumnWidth(-ReportGlobal.ReportEnvironment.MinSize);break;
          case Keys.Right:      ResizeColumnWidth(ReportGlobal.ReportEnvironment.MinSize); break;
          case Keys.Up:         ResizeRowHeight(-ReportGlobal.ReportEnvironment.MinSize);  break;
          case Keys.Down:       ResizeRowHeight(ReportGlobal.ReportEnvironment.MinSize);   break;
        }
      }
      base.OnKeyDown(e);
		}

    protected override void OnKeyUp(KeyEventArgs e)
    {
      base.OnKeyUp(e);
		}


    protected override void OnMouseMove(MouseEventArgs e)
    {
      // Hover with no button only updates the cursor, which also records FMovingRow or
      // FMovingColumn; a left-button move draws drag feedback.
      if (!ReferenceEquals(FReport, null) && State == DesignState.DataType.Design) {
        switch (e.Button) {
          case MouseButtons.None:{
            Cursor = GetCursorByPoint(e.X, e.Y);
            break;
          }
          case MouseButtons.Left:{
            Do_MouseLeftButton_MouseMove(e);
            break;
          }
        }
      }
      base.OnMouseMove(e);
		}

    protected override void OnMouseDown(MouseEventArgs e)
    {
      // The press point is stored before the report and state checks, so a later drag measures
      // from here even when no selection logic runs.
      FMouseDown = true;
      FMouseDownPoint = new Point(e.X, e.Y);

      if (!ReferenceEquals(FReport, null) && FState == DesignState.DataType.Design) {
        switch (e.Button)  {
          case MouseButtons.Left: {
            // Taking focus on click lets the following key presses reach OnKeyDown and switches
            // the grid to its focused colour.
            if (!this.Focused)  {
              this.Focus();
            }

            // Only single clicks change the selection; the second press of a double click is
            // ignored.
            if (e.Clicks == 1)  {
              switch (Control.ModifierKeys)  {
                case (Keys.None):   Do_KeyNone_MouseLeftButton(e); break;
                case (Keys.Control):Do_KeyControl_MouseLeftButton(e); break;
                case (Keys.Shift):  Do_KeyShift_MouseLeftButton(e);   break;
              }
            }
          break;
          }
        }
      }
      base.OnMouseDown(e);
		}

    protected override void OnMouseUp(MouseEventArgs e)
    {
      FMouseDown = false;
      // Nothing is applied unless a drag drew feedback, so a plain click without movement leaves
      // the selection and sizes unchanged. The cursor set during hover or drag chooses between
      // rubber-band select, row resize and column resize.
      if (FMouseMoveRect != Rectangle.Empty && !ReferenceEquals(FReport, null) && FState == DesignState.DataType.Design) {
        // Invalidating the inflated guide rectangle erases the focus rectangle drawn straight onto
        // the window during the drag.
        Invalidate(Rectangle.Inflate(FMouseMoveRect, 1, 1));
        if (Control.ModifierKeys == Keys.None && this.Cursor == Cursors.Cross) {
          Do_KeyNone_MouseUp_Select(e.X, e.Y);
        }
        if (Control.ModifierKeys == Keys.None && this.Cursor == Cursors.HSplit) {
          // New height is the old height plus the vertical travel: height 20, pressed at Y 100,
          // released at Y 85 gives 20 - 100 + 85 = 5; released at Y 70 gives -10, which is clamped
          // to 2.
          int value = FMovingRow.Height - FMouseDownPoint.Y + e.Y;
          if (value < 2)  { value = 2; }
          SetRowHeight(FMovingRow.Index, value);
        }
        if (Control.ModifierKeys == Keys.None && this.Cursor == Cursors.VSplit) {
          // Same rule horizontally: width 40, pressed at X 200, released at X 230 gives 70.
          int value = FMovingColumn.Width - FMouseDownPoint.X + e.X;
          if (value < 2)  { value = 2; }
          SetColumnWidth(FMovingColumn.Index, value);
        }
      }
      FMouseMoveRect = Rectangle.Empty;
      // Resetting to Default makes the next click take the plain-selection path again until hover
      // sets a split cursor.
      Cursor = Cursors.Default;
      base.OnMouseUp(e);
    }

    /// <summary>
    /// Selection changes only when the cursor is not over a resize edge, a cell is already selected
    /// and the clicked cell is a different one; with an empty selection the click does nothing.
    /// </summary>
    protected virtual void Do_KeyNone_MouseLeftButton(MouseEventArgs e)
    {
      if (this.Cursor == Cursors.Default && !ReferenceEquals(FReport, null) && FState == DesignState.DataType.Design) {
        ReportCell cell = Page.GetCellByPoint(e.X, e.Y);
        if (!ReferenceEquals(cell, null) && !ReferenceEquals(Page.SelectedCell, null) && !ReferenceEquals(cell, Page.SelectedCell)) {
          // The old selection area is invalidated before Select and the new one after it, so both
          // get repainted; the one-pixel inflation covers the selection border.
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          // Selecting the MasterCell makes a click anywhere inside a merged block select the
          // block's owning cell.
          Page.Selection.Select(cell.MasterCell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.SelectionChanged();
          if (OnSelect != null)  {
            OnSelect(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Same selection rules as the plain click, but without the cursor and state checks;
    /// OnMouseDown has already required a report in Design state.
    /// </summary>
    protected virtual void Do_KeyControl_MouseLeftButton(MouseEventArgs e)
    {
      ReportCell cell = Page.GetCellByPoint(e.X, e.Y);
      if (!ReferenceEquals(cell, null) && !ReferenceEquals(Page.SelectedCell, null) && !ReferenceEquals(cell, Page.SelectedCell)) {
        Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
        Report.Page.Selection.Select(cell.MasterCell);
        Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
        Report.SelectionChanged();
        if (OnSelect != null)  {
          OnSelect(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Extends the selection from the first selected cell to the clicked cell. The two are ordered
    /// by Index so GetCellsBy always gets the lower-index cell first, whichever direction the click
    /// is in.
    /// </summary>
    protected virtual void Do_KeyShift_MouseLeftButton(MouseEventArgs e)
    {
      ReportCell cell = Page.GetCellByPoint(e.X, e.Y);
      if (!ReferenceEquals(cell, null) && Page.Selection.Count > 0) {
        ReportCell startCell;
        ReportCell endCell;
        if (SelectedCell.Index < cell.Index)  {
          startCell = SelectedCell; endCell = cell;
        }
        else {
          startCell = cell; endCell = SelectedCell;
        }
        ReportCell[] cells = Page.GetCellsBy(startCell, endCell);
        Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
        Report.Page.Selection.SelectRange(cells);
        Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
        Invalidate(FReport.Page.Selection.ClientRect);
        FReport.SelectionChanged();
        if (OnSelectRange != null)  {
          OnSelectRange(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// The previous feedback rectangle is invalidated first so that only the current one remains
    /// visible after the next paint.
    /// </summary>
    protected virtual void Do_MouseLeftButton_MouseMove(MouseEventArgs e)
    {
      if (FMouseMoveRect != Rectangle.Empty) {
        Invalidate(Rectangle.Inflate(FMouseMoveRect, 1, 1));
      }
      // A drag becomes a rubber band when the press happened away from a split edge, and once the
      // cursor is Cross it stays one for the rest of the drag.
      if ((FMouseDown && this.Cursor == Cursors.Default) || (this.Cursor == Cursors.Cross)) {
        ReportCell cell = Page.GetCellByPoint(e.X, e.Y);
        // Over empty space the rectangle is not updated, so the last rubber band is drawn again
        // unchanged.
        if (!ReferenceEquals(cell, null)) {
          this.Cursor = Cursors.Cross;
          int x, y, width, height;
          // The rectangle is normalised so width and height are never negative: pressed at (50,40)
          // and moved to (30,70) gives x 30, width 20, y 40, height 30.
          if (e.X > FMouseDownPoint.X)  {
            x = FMouseDownPoint.X; width= e.X - FMouseDownPoint.X;
          }
          else {
            x = e.X; width = FMouseDownPoint.X - e.X;
          }

          if (e.Y > FMouseDownPoint.Y)  {
            y = FMouseDownPoint.Y; height= e.Y - FMouseDownPoint.Y;
          }
          else {
            y = e.Y; height = FMouseDownPoint.Y - e.Y;
          }
          FMouseMoveRect = new Rectangle(x, y, width, height);
        }
      }
      else if (this.Cursor == Cursors.HSplit && !ReferenceEquals(FMovingRow, null)) {
        // Row and column guides are 2 pixels thick and span the row width or the column height at
        // the pointer position.
        FMouseMoveRect = new Rectangle(FMovingRow.Page.ClientRect.Left, e.Y, FMovingRow.ClientRect.Width, 2);
      }
      else if (this.Cursor == Cursors.VSplit && !ReferenceEquals(FMovingColumn, null)) {
        FMouseMoveRect = new Rectangle(e.X, FMovingColumn.ClientRect.Top, 2, FMovingColumn.ClientRect.Height);
      }
      if (FMouseMoveRect != Rectangle.Empty) {
        // The focus rectangle is drawn straight on the window handle, not in OnPaint, so it lasts
        // only until the next repaint of that area.
        using (Graphics g = Graphics.FromHwnd(this.Handle)) {
          ControlPaint.DrawFocusRectangle(g, FMouseMoveRect);
        }
      }
    }

    /// <summary>
    /// Called on mouse-up after a rubber-band drag and selects every cell that GetCellsBy returns
    /// for the rectangle between the release point and the press point.
    /// </summary>
    protected void Do_KeyNone_MouseUp_Select(int x, int y)
    {
      ReportCell[] cells = Page.GetCellsBy(x, y, FMouseDownPoint.X, FMouseDownPoint.Y);
      if (!ReferenceEquals(cells, null) && cells.Length > 0) {
        // If the band covers only the cell already selected, the method returns without
        // invalidating or raising OnSelectRange.
        if (cells.Length == 1 && ReferenceEquals(cells[0], Page.SelectedCell)) {
          return;
        }
        Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
        Page.Selection.SelectRange(cells);
        Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
        FReport.SelectionChanged();
        if (OnSelectRange != null)  {
          OnSelectRange(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Returns HSplit or VSplit when the point lies in a row or column edge's sensitivity
    /// rectangle, and records that row or column for a later resize.
    /// </summary>
    protected Cursor GetCursorByPoint(int x, int y)
		{
      ReportCell cell = Page.GetCellByPoint(x, y);
      if (ReferenceEquals(cell, null)) {
        return Cursors.Default;
      }

      // The edges used are those of the merge's bottom-right cell, so over a merged block the last
      // row and column it spans are the ones that get resized.
      int row = cell.MergeBottomRightCell.RowIndex;
      int col = cell.MergeBottomRightCell.ColumnIndex;
      Point point = new Point(x, y);
      // The row edge is tested first, so where a row edge and a column edge overlap the row wins.
      Rectangle rect = Page.GetRowMouseSensitivityRectangle(row);
      if (rect.Contains(point)) {
        FMovingRow = Page.Rows[row];
			  return Cursors.HSplit;
		  }
      rect = Page.GetColumnMouseSensitivityRectangle(col);
      if (rect.Contains(point)) {
        FMovingColumn = Page.Columns[col];
			  return Cursors.VSplit;
		  }

  	  return Cursors.Default;
  	}

    /// <summary>
    /// Moves the selection to the neighbour that NextCell returns for the given direction; at the
    /// edge of the page NextCell returns null and nothing changes. The selection is cleared first,
    /// and then the neighbour's master cell is selected.
    /// </summary>
    protected void MoveToLeft()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = SelectedCell.NextCell(ContentAlignment.MiddleLeft);
        if (!ReferenceEquals(cell, null)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Clear();
          Report.Page.Selection.Select(cell.MasterCell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToLeft != null)  {
            OnMoveToLeft(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Right, up and down follow the same pattern with MiddleRight, TopCenter and BottomCenter as
    /// the direction.
    /// </summary>
    protected void MoveToRight()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = SelectedCell.NextCell(ContentAlignment.MiddleRight);
        if (!ReferenceEquals(cell, null)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell.MasterCell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToRight != null)  {
            OnMoveToRight(this, new EventArgs());
          }
        }
      }
    }

    protected void MoveToUp()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = SelectedCell.NextCell(ContentAlignment.TopCenter);
        if (!ReferenceEquals(cell, null)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell.MasterCell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToUp != null)  {
            OnMoveToUp(this, new EventArgs());
          }
        }
      }
    }

    protected void MoveToDown()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = SelectedCell.NextCell(ContentAlignment.BottomCenter);
        if (!ReferenceEquals(cell, null)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell.MasterCell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToDown != null)  {
            OnMoveToDown(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Jumps to column 0 of the current row. The move is skipped when the target cell belongs to a
    /// PageFreeBand, and unlike the arrow moves it selects the cell itself and not its MasterCell.
    /// </summary>
    protected void MoveToRowHome()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = Page.CellOf(SelectedCell.RowIndex, 0);
        if (!(cell.PageBand is PageFreeBand)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToRowHome != null)  {
            OnMoveToRowHome(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Targets the last column, ColumnCount - 1; with five columns that is index 4.
    /// </summary>
    protected void MoveToRowEnd()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = Page.CellOf(SelectedCell.RowIndex, Page.ColumnCount - 1);
        if (!(cell.PageBand is PageFreeBand)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToRowEnd != null)  {
            OnMoveToRowEnd(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Jumps to row 0 of the selected cell's column, reached by PageUp.
    /// </summary>
    protected void MoveToColumnHome()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = Page.CellOf(0, SelectedCell.ColumnIndex);
        if (!(cell.PageBand is PageFreeBand)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToColumnHome != null)  {
            OnMoveToColumnHome(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Jumps to the last row, RowCount - 1, of the selected cell's column, reached by PageDown.
    /// </summary>
    protected void MoveToColumnEnd()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = Page.CellOf(Page.RowCount-1, SelectedCell.ColumnIndex);
        if (!(cell.PageBand is PageFreeBand)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToColumnEnd != null)  {
            OnMoveToColumnEnd(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Ctrl+Home target: the page's first cell, under the same PageFreeBand rule. A current
    /// selection is still required even though the target does not depend on it.
    /// </summary>
    protected void MoveToHome()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = Page.Cells.FirstCell;
        if (!(cell.PageBand is PageFreeBand)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToHome != null)  {
            OnMoveToHome(this, new EventArgs());
          }
        }
      }
    }

    protected void MoveToEnd()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        ReportCell cell = Page.Cells.LastCell;
        if (!(cell.PageBand is PageFreeBand)) {
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          Report.Page.Selection.Select(cell);
          Invalidate(Rectangle.Inflate(FReport.Page.Selection.ClientRect, 1, 1));
          FReport.SelectionChanged();
          if (OnMoveToEnd != null)  {
            OnMoveToEnd(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// All four page moves do nothing on a one-page report or when already at the target page.
    /// PageChanged tells the report to refresh before the event is raised.
    /// </summary>
    protected void GotoFirstPage()
    {
      if (!ReferenceEquals(Report, null)) {
        if (Report.PageCount > 1 && Report.PageIndex != 0) {
          Report.PageIndex = 0;
          Report.PageChanged();
          if (OnGotoFirstPage != null)  {
            OnGotoFirstPage(this, new EventArgs());
          }
        }
      }
    }

    protected void GotoLastPage()
    {
      if (!ReferenceEquals(Report, null)) {
        if (Report.PageCount > 1 && Report.PageIndex != Report.PageCount - 1) {
          Report.PageIndex = Report.PageCount - 1;
          Report.PageChanged();
          if (OnGotoLastPage != null)  {
            OnGotoLastPage(this, new EventArgs());
          }
        }
      }
    }

    protected void GotoPriorPage()
    {
      if (!ReferenceEquals(Report, null)) {
        if (Report.PageCount > 1 && Report.PageIndex > 0) {
          Report.PageIndex = Report.PageIndex - 1;
          Report.PageChanged();
          if (OnGotoPriorPage != null)  {
            OnGotoPriorPage(this, new EventArgs());
          }
        }
      }
    }

    protected void GotoNextPage()
    {
      if (!ReferenceEquals(Report, null)) {
        // With PageCount 3 and PageIndex 2 the test 2 < 2 fails, so the next-page key has no
        // effect on the last page.
        if (Report.PageCount > 1 && Report.PageIndex < Report.PageCount - 1) {
          Report.PageIndex = Report.PageIndex + 1;
          Report.PageChanged();
          if (OnGotoNextPage != null)  {
            OnGotoNextPage(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Sets the text of every selected cell at once through the selection, and then has the report
    /// refresh.
    /// </summary>
    protected void DeleteText()
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        Report.Page.Selection.SetText("");
        Report.SelectionChanged();
        if (OnDeleteText != null)  {
          OnDeleteText(this, new EventArgs());
        }
      }
    }

    /// <summary>
    /// Claiming every key as an input key keeps arrows, Tab and similar keys from being used for
    /// focus navigation, so they reach OnKeyDown.
    /// </summary>
    protected override bool IsInputKey(Keys keyData)
    {
      return true;
    }

    /// <summary>
    /// Sets an absolute width for one column, as used by the mouse drag; the whole control is
    /// repainted.
    /// </summary>
    protected virtual void SetColumnWidth(int col, int Value)
    {
      Page.Columns[col].Width = Value;
      Invalidate();
      if (OnSetColumnWidth != null)  {
        OnSetColumnWidth(this, new IntegerEventArgs(Value));
      }
    }

    /// <summary>
    /// Applies a signed width step to the selected columns through the selection; nothing happens
    /// without a selected cell.
    /// </summary>
    protected virtual void ResizeColumnWidth(int Value)
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        Page.Selection.ResizeColumnWidth(Value);
        Invalidate();
        if (OnResizeColumnWidth != null)  {
          OnResizeColumnWidth(this, new IntegerEventArgs(Value));
        }
      }
    }

    /// <summary>
    /// Sets an absolute height for one row, as used by the mouse drag; the whole control is
    /// repainted.
    /// </summary>
    protected virtual void SetRowHeight(int row, int Value)
    {
      Page.Rows[row].Height = Value;
      Invalidate();
      if (OnSetRowHeight != null)  {
        OnSetRowHeight(this, new IntegerEventArgs(Value));
      }
    }

    /// <summary>
    /// Applies a signed height step to the selected rows, under the same rule as ResizeColumnWidth.
    /// </summary>
    protected virtual void ResizeRowHeight(int Value)
    {
      if (!ReferenceEquals(SelectedCell, null)) {
        Page.Selection.ResizeRowHeight(Value);
        Invalidate();
        if (OnResizeRowHeight != null)  {
          OnResizeRowHeight(this, new IntegerEventArgs(Value));
        }
      }
    }

    /// <summary>
    /// Grid lines use GridColor while focused and SkyBlue otherwise, so a change of focus needs a
    /// full repaint.
    /// </summary>
    protected override void OnGotFocus(EventArgs e)
    {
      Invalidate();
      base.OnGotFocus(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
      Invalidate();
      base.OnLostFocus(e);
    }

    /// <summary>
    /// The base handling runs first, and then this control's MouseWheel event is raised with the
    /// same arguments.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e)
    {
      base.OnMouseWheel(e);
      if (MouseWheel != null) {
        MouseWheel(this, e);
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // The grid is painted before the page, so page content covers the grid lines.
      PaintGrids(e);
      if (!ReferenceEquals(FReport, null) && !ReferenceEquals(FReport.Page, null)) {
        FReport.Page.Paint(e);
      }
    }

		/// <summary>
		/// Draws the guide grid only in Design state, and not at all when the configured line style
		/// is Custom.
		/// </summary>
		protected void PaintGrids(PaintEventArgs e)
    {
      if (!GridVisible || State != DesignState.DataType.Design || ReportGlobal.ReportEnvironment.GridLine.Style == DashStyle.Custom) {
        return;
      }
      Rectangle rect;

      // Lines cover the page area when a report is attached, otherwise the whole control.
      if (!ReferenceEquals(Page, null)) {
        rect = Page.ClientRect;
      }
      else {
        rect = this.ClientRectangle;
      }

      int row = 1;
      Point point1 = new Point();
      Point point2 = new Point();
 	    SolidBrush brush;

      // Brush colour tracks focus; OnGotFocus and OnLostFocus invalidate so this choice is
      // redrawn.
      if (this.Focused) {
        brush = new SolidBrush(GridColor);
      }
      else {
        brush = new SolidBrush(Color.SkyBlue);
      }

      Pen pen = new Pen(brush);
      pen.DashStyle = ReportGlobal.ReportEnvironment.GridLine.Style;
      do {
        point1.X = rect.Left;
        // Spacing is ViewScale times a fixed factor times GridWidth over 100: at scale 100 and
        // width 10 that is about 37.8 before rounding. The first line is one spacing below the
        // top; the loop test uses the unrounded spacing, and being a do-while it draws at least
        // one line even when the area is smaller.
        point1.Y = rect.Top + row * MathUtils.Round(FViewScale * 3.779679F * GridWidth /100);
        point2.X = rect.Right;
        point2.Y = point1.Y;
        e.Graphics.DrawLine(pen, point1, point2);
        row++;
      }
      while (point1.Y + FViewScale * 3.779679F * GridWidth /100 <= rect.Bottom);

      row = 1;
      // Vertical lines follow the same spacing rule across the width.
      do {
        point1.Y = rect.Top;
        point1.X = rect.Left + row * MathUtils.Round(FViewScale * 3.779679F * GridWidth /100);
        point2.Y = rect.Bottom;
        point2.X = point1.X;
        e.Graphics.DrawLine(pen, point1, point2);
        row++;
      }
      while (point1.X + FViewScale * 3.779679F * GridWidth /100 <= rect.Right);

      // The four edges are drawn last, so the area is outlined even when the spacing does not
      // divide its size.
      e.Graphics.DrawLine(pen, rect.X, rect.Y, rect.X, rect.Bottom);
      e.Graphics.DrawLine(pen, rect.X, rect.Y, rect.Right, rect.Y);
      e.Graphics.DrawLine(pen, rect.Right, rect.Y, rect.Right, rect.Bottom);
	    e.Graphics.DrawLine(pen, rect.X, rect.Bottom, rect.Right, rect.Bottom);
    }

    /// <summary>
    /// Sizes the control to the paper at the current zoom with integer maths: PaperHeight 1100 at
    /// ViewScale 150 gives 1650, and at 33 gives 363, with any remainder dropped.
    /// </summary>
    public void AdjustAppearance()
    {
      if (!ReferenceEquals(Page, null)) {
        BackColor = FReport.Page.BackColor.Color;
        Height  = FReport.Page.PaperHeight * ViewScale / 100;
        Width   = FReport.Page.PaperWidth  * ViewScale / 100;
      }
      UpdateBounds();
      Invalidate();
    }

    public GridReport Report
    {
      get { return FReport; }
      // The old report's back-link is cleared before the new one is set, so only one report points
      // at this control. Setting null detaches without resizing the control.
      set {
        if (!ReferenceEquals(FReport, value)) {
          if (!ReferenceEquals(FReport, null) && !ReferenceEquals(FReport.DesignWorkSpace, null)) {
            FReport.DesignWorkSpace = null;
          }
          FReport = value;
          if (!ReferenceEquals(FReport, null)) {
            FReport.DesignWorkSpace = this;
            AdjustAppearance();
          }
        }
      }
    }

    [DefaultValue(10)]
    public int GridWidth {
      // The grid properties are read-only views of the shared ReportEnvironment.GridLine settings,
      // so changing those settings affects every design surface.
      get { return ReportGlobal.ReportEnvironment.GridLine.Width; }
    }

    [DefaultValue(10)]
    public Color GridColor {
      get { return ReportGlobal.ReportEnvironment.GridLine.Color.Color; }
    }

    [DefaultValue(10)]
    public DashStyle GridStyle {
      get { return ReportGlobal.ReportEnvironment.GridLine.Style; }
    }

    [DefaultValue(true)]
    public bool GridVisible {
      // Visibility is derived from the style alone: Custom means hidden.
      get { return ReportGlobal.ReportEnvironment.GridLine.Style != DashStyle.Custom; }
    }

    internal ReportPage Page
    {
      get {
        if (!ReferenceEquals(FReport, null)) {
          return FReport.Page;
        }
        return null;
      }
    }

    /// <summary>
    /// Treats the first entry of the selection as the current cell; it is null when no report is
    /// attached or the selection is empty, and every keyboard action checks it.
    /// </summary>
    internal ReportCell SelectedCell
    {
      get {
        if (!ReferenceEquals(Page, null) && FReport.Page.Selection.Count > 0) {
          if (FReport.Page.Selection[0] != null) {
            return FReport.Page.Selection[0];
          }
        }
        return null;
      }
    }

    public DesignState.DataType State
    {
      get { return FState; }
      // The new state is pushed to the report and the control repainted; mouse editing and grid
      // drawing only happen in Design.
      set {
        if (FState != value) {
          FState = value;
          if (!ReferenceEquals(FReport, null)) {
            FReport.State = FState;
            Invalidate();
          }
        }
      }
    }

    public int ViewScale
    {
      get { return FViewScale; }
      // Values are clamped to 25 to 500, so 600 becomes 500 and 10 becomes 25. The report's Scale
      // is updated before AdjustAppearance resizes the control.
      set {
        if (FViewScale != value)  {
          FViewScale = value;
          if (FViewScale < 25)  { FViewScale = 25; }
          if (FViewScale > 500)  { FViewScale = 500; }
          if (!ReferenceEquals(FReport, null)) { FReport.Scale = FViewScale; }
          AdjustAppearance();
        }
      }
    }


	}
}
