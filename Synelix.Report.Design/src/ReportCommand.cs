/*
 * Provides the command layer of a grid report designer on top of one GridReport. Most public
 * methods first check that there is a current page with a selected cell, or at least a report.
 * They then act on the current page's selection, rows, columns or page list. Afterwards they raise
 * SelectionChanged, PageChanged or ReportChanged on the report and set Modified. Editing commands
 * also add a label and a call-style command string to an optional UndoCollection, then call its
 * Changed. Report, Page and SelectedCell are read through the wrapped report each time, so
 * switching pages changes what every later command acts on. Find and replace walk cells in index
 * order, wrapping until they come back to the start cell.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
namespace Synelix.Report.Design
{
    public class ReportCommand
    {
        /// <summary>
        /// The wrapped report, set only by the constructor; the Report, Page and SelectedCell
        /// properties all derive from it on every read.
        /// </summary>
        private GridReport FReport;
        /// <summary>
        /// Optional undo log, assigned through UndoList; every command that uses it tests it for
        /// null first, so commands still run without undo support.
        /// </summary>
        private UndoCollection FUndoList;
        /// <summary>
        /// Find/replace panel, assigned through TextFindTool; ShowFindText and ShowReplaceText
        /// dereference it without a null check, so it has to be set before they are called.
        /// </summary>
        private TextFindForm FTextFindTool;
        /// <summary>
        /// Clipboard helper, assigned through the ReportClipboard property; Copy, CopyPage and
        /// Paste call it without a null check.
        /// </summary>
        private ReportClipboard FReportClipboard;
        /// <summary>
        /// Stores only the report; the undo list, find tool and clipboard stay null until their
        /// properties are assigned by the caller.
        /// </summary>
        public ReportCommand(GridReport report)
            : base()
        {
            FReport = report;
        }
        /// <summary>
        /// Passes the current selected cell back to Page.Selection.Select and raises
        /// SelectionChanged; with no page or no selected cell nothing happens.
        /// </summary>
        public void Select()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {                
                Page.Selection.Select(SelectedCell);
                FReport.SelectionChanged();
            }
        }
        /// <summary>
        /// Selects by flat position in Page.Cells, accepting 0..CellCount-1 and ignoring anything
        /// else. The MasterCell of the indexed cell is passed on, as in the other index-based
        /// selectors. A selected cell must already exist even though it is not used.
        /// </summary>
        public void Select(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Index >= 0 && Index < Page.CellCount)
                {
                    Page.Selection.Select(Page.Cells[Index].MasterCell);
                    FReport.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Selects the given cell's MasterCell; a null cell is ignored, and unlike the overloads
        /// above, no existing selection is required.
        /// </summary>
        public void Select(ReportCell cell)
        {
            if (!Object.ReferenceEquals(cell, null))
            {
                Page.Selection.Select(cell.MasterCell);
                FReport.SelectionChanged();
            }
        }
        /// <summary>
        /// Resolves a grid position with Page.CellOf and selects its MasterCell once the row and
        /// column indices pass the bounds checks below. GotoRight(int), GotoUp and GotoDown route
        /// through this method, so it is also their bounds check.
        /// </summary>
        public void Select(int RowIndex, int ColumnIndex)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (RowIndex >= 0 && RowIndex < Page.RowCount)
                {
                    if (ColumnIndex >= 0 && ColumnIndex < Page.CellCount)
                    {
                        Page.Selection.Select(Page.CellOf(RowIndex, ColumnIndex).MasterCell);
                        FReport.SelectionChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Selects a rectangular range from two corner positions: CellOf resolves each corner and
        /// GetCellsBy returns the cells between them. A null result leaves the selection unchanged.
        /// The four indices are passed to CellOf with no range checks here.
        /// </summary>
        public void Select(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                ReportCell tmpStart = Page.CellOf(StartRowIndex, StartColumnIndex);
                ReportCell tmpEnd = Page.CellOf(EndRowIndex, EndColumnIndex);
                ReportCell[] cells = Page.GetCellsBy(tmpStart, tmpEnd);
                if (!Object.ReferenceEquals(cells, null))
                {
                    Page.Selection.SelectRange(cells);
                    FReport.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Selects the whole row of the current cell by asking GetCellsBy for the cells between
        /// that row's FirstCell and LastCell.
        /// </summary>
        public void SelectRow()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                ReportCell tmpStart = SelectedCell.Row.FirstCell;
                ReportCell tmpEnd = SelectedCell.Row.LastCell;
                ReportCell[] cells = Page.GetCellsBy(tmpStart, tmpEnd);
                if (!Object.ReferenceEquals(cells, null))
                {
                    Page.Selection.SelectRange(cells);
                    FReport.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Like SelectRow() but for row Index, which must lie in 0..RowCount-1; other values are
        /// ignored.
        /// </summary>
        public void SelectRow(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Index >= 0 && Index < Page.RowCount)
                {
                    ReportCell tmpStart = Page.Rows[Index].FirstCell;
                    ReportCell tmpEnd = Page.Rows[Index].LastCell;
                    ReportCell[] cells = Page.GetCellsBy(tmpStart, tmpEnd);
                    if (!Object.ReferenceEquals(cells, null))
                    {
                        Page.Selection.SelectRange(cells);
                        FReport.SelectionChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Selects rows StartIndex through EndIndex inclusive, from the first cell of the start row
        /// to the last cell of the end row. Both must be in range and StartIndex &lt;= EndIndex:
        /// (2, 4) spans three rows, while (4, 2) does nothing.
        /// </summary>
        public void SelectRow(int StartIndex, int EndIndex)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (StartIndex >= 0 && StartIndex < Page.RowCount)
                {
                    if (EndIndex >= 0 && EndIndex < Page.RowCount)
                    {
                        if (StartIndex <= EndIndex)
                        {
                            ReportCell tmpStart = Page.Rows[StartIndex].FirstCell;
                            ReportCell tmpEnd = Page.Rows[EndIndex].LastCell;
                            ReportCell[] cells = Page.GetCellsBy(tmpStart, tmpEnd);
                            if (!Object.ReferenceEquals(cells, null))
                            {
                                Page.Selection.SelectRange(cells);
                                FReport.SelectionChanged();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Selects the whole column of the current cell, spanning that column's FirstCell to
        /// LastCell through GetCellsBy.
        /// </summary>
        public void SelectColumn()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                ReportCell tmpStart = SelectedCell.Column.FirstCell;
                ReportCell tmpEnd = SelectedCell.Column.LastCell;
                ReportCell[] cells = Page.GetCellsBy(tmpStart, tmpEnd);
                if (!Object.ReferenceEquals(cells, null))
                {
                    Page.Selection.SelectRange(cells);
                    FReport.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Like SelectColumn() but for column Index, which must lie in 0..ColumnCount-1.
        /// </summary>
        public void SelectColumn(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Index >= 0 && Index < Page.ColumnCount)
                {
                    ReportCell tmpStart = Page.Columns[Index].FirstCell;
                    ReportCell tmpEnd = Page.Columns[Index].LastCell;
                    ReportCell[] cells = Page.GetCellsBy(tmpStart, tmpEnd);
                    if (!Object.ReferenceEquals(cells, null))
                    {
                        Page.Selection.SelectRange(cells);
                        FReport.SelectionChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Selects columns StartIndex through EndIndex inclusive. Both must be in range and
        /// StartIndex &lt;= EndIndex; for example (1, 3) covers three columns, and a reversed pair
        /// is ignored.
        /// </summary>
        public void SelectColumn(int StartIndex, int EndIndex)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (StartIndex >= 0 && StartIndex < Page.ColumnCount)
                {
                    if (EndIndex >= 0 && EndIndex < Page.ColumnCount)
                    {
                        if (StartIndex <= EndIndex)
                        {
                            ReportCell tmpStart = Page.Columns[StartIndex].FirstCell;
                            ReportCell tmpEnd = Page.Columns[EndIndex].LastCell;
                            ReportCell[] cells = Page.GetCellsBy(tmpStart, tmpEnd);
                            if (!Object.ReferenceEquals(cells, null))
                            {
                                Page.Selection.SelectRange(cells);
                                FReport.SelectionChanged();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Selects Page.Cells[Index] itself rather than its MasterCell and needs no existing
        /// selection. The accepted range is 0..CellCount-2, so with CellCount 10, indices 0 to 8
        /// are taken and 9 is ignored.
        /// </summary>
        public void Goto(int Index)
        {
            if (Index >= 0 && Index < Page.CellCount - 1)
            {
                Page.Selection.Select(Page.Cells[Index]);
                FReport.SelectionChanged();
            }
        }
        /// <summary>
        /// Performs the same checks and selection as Select(int, int).
        /// </summary>
        public void Goto(int RowIndex, int ColumnIndex)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (RowIndex >= 0 && RowIndex < Page.RowCount)
                {
                    if (ColumnIndex >= 0 && ColumnIndex < Page.CellCount)
                    {
                        Page.Selection.Select(Page.CellOf(RowIndex, ColumnIndex).MasterCell);
                        FReport.SelectionChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Jumps to Page.Cells.FirstCell, the first cell of the page's cell collection, regardless
        /// of where the selection is.
        /// </summary>
        public void GotoHome()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.Select(Page.Cells.FirstCell);
                FReport.SelectionChanged();
            }
        }
        /// <summary>
        /// Jumps to Page.Cells.LastCell.
        /// </summary>
        public void GotoEnd()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.Select(Page.Cells.LastCell);
                FReport.SelectionChanged();
            }
        }
        /// <summary>
        /// Moves to the first cell of the row that holds the current cell.
        /// </summary>
        public void GotoRowHome()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.Select(SelectedCell.Row.FirstCell);
                FReport.SelectionChanged();
            }
        }
        /// <summary>
        /// Moves to the last cell of the current cell's row.
        /// </summary>
        public void GotoRowEnd()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.Select(SelectedCell.Row.LastCell);
                FReport.SelectionChanged();
            }
        }
        /// <summary>
        /// Moves to the first cell of the current cell's column.
        /// </summary>
        public void GotoColumnHome()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.Select(SelectedCell.Column.FirstCell);
                FReport.SelectionChanged();
            }
        }
        /// <summary>
        /// Moves to the last cell of the current cell's column.
        /// </summary>
        public void GotoColumnEnd()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(SelectedCell, null))
                {
                    Page.Selection.Select(SelectedCell.Column.LastCell);
                    FReport.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Switches to page 0 only when another page is current. Setting PageIndex changes what
        /// Page and SelectedCell return, so the Select that follows acts on the new page's own
        /// selected cell, and PageChanged then refreshes the views.
        /// </summary>
        public void GotoPageFirst()
        {
            if (!Object.ReferenceEquals(Report, null))
            {
                if (Report.PageIndex != 0)
                {
                    Report.PageIndex = 0;
                    Page.Selection.Select(SelectedCell);
                    Report.PageChanged();
                }
            }
        }
        /// <summary>
        /// The last page index is PageCount - 1; with a single page that equals the current index
        /// 0, so nothing happens.
        /// </summary>
        public void GotoPageLast()
        {
            if (!Object.ReferenceEquals(Report, null))
            {
                if (Report.PageIndex != Report.PageCount - 1)
                {
                    Report.PageIndex = Report.PageCount - 1;
                    Page.Selection.Select(SelectedCell);
                    Report.PageChanged();
                }
            }
        }
        /// <summary>
        /// Switches to page Index when it is in 0..PageCount-1 and not already current; the new
        /// page's selected cell is reselected before PageChanged.
        /// </summary>
        public void GotoPage(int Index)
        {
            if (!Object.ReferenceEquals(Report, null))
            {
                if (Index >= 0 && Index < Report.PageCount)
                {
                    if (Report.PageIndex != Index)
                    {
                        Report.PageIndex = Index;
                        Page.Selection.Select(SelectedCell);
                        Report.PageChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Moves forward one page and stops at the last page without wrapping; a one-page report is
        /// left alone.
        /// </summary>
        public void GotoNextPage()
        {
            if (!Object.ReferenceEquals(Report, null))
            {
                if (Report.PageCount > 1)
                {
                    if (Report.PageIndex < Report.PageCount - 1)
                    {
                        Report.PageIndex++;
                        Page.Selection.Select(SelectedCell);
                        Report.PageChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Moves back one page and stops at page 0 without wrapping.
        /// </summary>
        public void GotoPriorPage()
        {
            if (!Object.ReferenceEquals(Report, null))
            {
                if (Report.PageCount > 1)
                {
                    if (Report.PageIndex > 0)
                    {
                        Report.PageIndex--;
                        Page.Selection.Select(SelectedCell);
                        Report.PageChanged();
                    }
                }
            }
        }
        /// <summary>
        /// Moves one column left in the same row; at column 0 nothing happens. The cell from CellOf
        /// is selected as is, not its MasterCell.
        /// </summary>
        public void GotoLeft()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (SelectedCell.ColumnIndex > 0)
                {
                    Page.Selection.Select(Page.CellOf(SelectedCell.RowIndex, SelectedCell.ColumnIndex - 1));
                    Report.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Step must be positive and must keep the column at 0 or more: from column 5, Step 3 lands
        /// on column 2, while Step 6 is ignored. This uses the Selection.Select(row, column)
        /// overload.
        /// </summary>
        public void GotoLeft(int Step)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Step > 0 && SelectedCell.ColumnIndex - Step >= 0)
                {
                    Page.Selection.Select(SelectedCell.RowIndex, SelectedCell.ColumnIndex - Step);
                    Report.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Moves one column right while the current column is below the last one, ColumnCount - 1.
        /// </summary>
        public void GotoRight()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (SelectedCell.ColumnIndex < Page.ColumnCount - 1)
                {
                    Page.Selection.Select(SelectedCell.RowIndex, SelectedCell.ColumnIndex + 1);
                    Report.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// From column 2 with 6 columns, Step 3 reaches column 5 and Step 4 is ignored. Select(int,
        /// int) already raises SelectionChanged, and it is raised again below.
        /// </summary>
        public void GotoRight(int Step)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Step > 0 && SelectedCell.ColumnIndex + Step < Page.ColumnCount)
                {
                    Select(SelectedCell.RowIndex, SelectedCell.ColumnIndex + Step);
                    Report.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Moves up one row through Select(int, int); at row 0 nothing happens.
        /// </summary>
        public void GotoUp()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (SelectedCell.RowIndex > 0)
                {
                    Select(SelectedCell.RowIndex - 1, SelectedCell.ColumnIndex);
                    Report.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Step must be positive and the target row at least 0: from row 4, Step 4 reaches row 0.
        /// </summary>
        public void GotoUp(int Step)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Step > 0 && SelectedCell.RowIndex - Step >= 0)
                {
                    Select(SelectedCell.RowIndex - Step, SelectedCell.ColumnIndex);
                    Report.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// Moves down one row while the current row is below RowCount - 1.
        /// </summary>
        public void GotoDown()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (SelectedCell.RowIndex < Page.RowCount - 1)
                {
                    Select(SelectedCell.RowIndex + 1, SelectedCell.ColumnIndex);
                    Report.SelectionChanged();
                }
            }
        }
        /// <summary>
        /// The target row must stay below RowCount; SelectionChanged comes only from the
        /// Select(int, int) call here.
        /// </summary>
        public void GotoDown(int Step)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Step > 0 && SelectedCell.RowIndex + Step < Page.RowCount)
                {
                    Select(SelectedCell.RowIndex + Step, SelectedCell.ColumnIndex);
                }
            }
        }
        /// <summary>
        /// Shows the pattern most editing commands follow. The undo entry goes in first, with the
        /// new text embedded in its command string. The text is then applied through
        /// Page.Selection, SelectionChanged refreshes the views and Modified marks the report
        /// dirty.
        /// </summary>
        public void SetText(string Text)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置文本", string.Format("SetText({0})", Text));
                    FUndoList.Changed();
                }
                Page.Selection.SetText(Text);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the data type from the enum value; the undo string records its enum name.
        /// </summary>
        public void SetDataType(ReportDataType.DataType dt)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置数据类型", string.Format("SetDataType({0})", dt.ToString()));
                    FUndoList.Changed();
                }
                Page.Selection.SetDataType(dt);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Integer form; the value is cast to ReportDataType.DataType with no range check, which C#
        /// permits for any int.
        /// </summary>
        public void SetDataType(int dt)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置数据类型", string.Format("SetDataType({0})", dt));
                    FUndoList.Changed();
                }
                Page.Selection.SetDataType((ReportDataType.DataType)dt);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form; ReportDataType.ToDataType converts the text, while the undo string keeps
        /// the text as given.
        /// </summary>
        public void SetDataType(string dt)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置数据类型", string.Format("SetDataType({0})", dt));
                    FUndoList.Changed();
                }
                Page.Selection.SetDataType(ReportDataType.ToDataType(dt));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the cell type from ReportCellType.DataType; the same undo, apply and notify order
        /// as SetText.
        /// </summary>
        public void SetCellType(ReportCellType.DataType dt)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置单元类型", string.Format("SetCellType({0})", dt.ToString()));
                    FUndoList.Changed();
                }
                Page.Selection.SetCellType(dt);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Integer form, cast straight to ReportCellType.DataType.
        /// </summary>
        public void SetCellType(int dt)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置单元类型", string.Format("SetCellType({0})", dt));
                    FUndoList.Changed();
                }
                Page.Selection.SetCellType((ReportCellType.DataType)dt);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ReportCellType.ToDataType.
        /// </summary>
        public void SetCellType(string dt)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置单元类型", string.Format("SetCellType({0})", dt));
                    FUndoList.Changed();
                }
                Page.Selection.SetCellType(ReportCellType.ToDataType(dt));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Stores the data source name on the selection; the undo string embeds the name.
        /// </summary>
        public void SetDataSource(string DataSource)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置数据源", string.Format("SetDataSource({0})", DataSource));
                    FUndoList.Changed();
                }
                Page.Selection.SetDataSource(DataSource);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Stores the data column name on the selection.
        /// </summary>
        public void SetDataColumn(string DataColumn)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置数据列", string.Format("SetDataColumn({0})", DataColumn));
                    FUndoList.Changed();
                }
                Page.Selection.SetDataColumn(DataColumn);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the decimal-place count; the value is passed to Selection.SetDec unchanged, with no
        /// range check.
        /// </summary>
        public void SetDec(int Dec)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置小数点位", string.Format("SetDec({0})", Dec));
                    FUndoList.Changed();
                }
                Page.Selection.SetDec(Dec);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Forwards the flag to Selection.SetSecond; the undo string keeps the SetSecondCalc name.
        /// </summary>
        public void SetSecondCalc(bool SecondCalc)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置二次运算", string.Format("SetSecondCalc({0})", SecondCalc));
                    FUndoList.Changed();
                }
                Page.Selection.SetSecond(SecondCalc);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the zero-value display mode and its text together in one call and one undo entry.
        /// </summary>
        public void SetZero(ValueDisplayMode.DataType mode, string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置零值模式", string.Format("SetZero({0},{1})", mode, value));
                    FUndoList.Changed();
                }
                Page.Selection.SetZero(mode, value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets only the zero-value mode, leaving the text alone.
        /// </summary>
        public void SetZeroMode(ValueDisplayMode.DataType mode)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置零值模式", string.Format("SetZeroMode({0})", mode));
                    FUndoList.Changed();
                }
                Page.Selection.SetZeroMode(mode);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Integer form of SetZeroMode, cast to ValueDisplayMode.DataType.
        /// </summary>
        public void SetZeroMode(int mode)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置零值模式", string.Format("SetZeroMode({0})", mode));
                    FUndoList.Changed();
                }
                Page.Selection.SetZeroMode((ValueDisplayMode.DataType)mode);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form of SetZeroMode, converted by ValueDisplayMode.ToDataType.
        /// </summary>
        public void SetZeroMode(string mode)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置零值模式", string.Format("SetZeroMode({0})", mode));
                    FUndoList.Changed();
                }
                Page.Selection.SetZeroMode(ValueDisplayMode.ToDataType(mode));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets only the text shown under the zero-value mode.
        /// </summary>
        public void SetZeroValue(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置零值显示值", string.Format("SetZeroValue({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetZeroValue(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the same-value display mode and its text together, parallel to SetZero.
        /// </summary>
        public void SetSame(ValueDisplayMode.DataType mode, string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置同值模式", string.Format("SetSame({0},{1})", mode, value));
                    FUndoList.Changed();
                }
                Page.Selection.SetSame(mode, value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets only the same-value mode; the undo string is written as SetSame with one argument.
        /// </summary>
        public void SetSameMode(ValueDisplayMode.DataType mode)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置同值模式", string.Format("SetSame({0})", mode));
                    FUndoList.Changed();
                }
                Page.Selection.SetSameMode(mode);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Integer form, cast to ValueDisplayMode.DataType.
        /// </summary>
        public void SetSameMode(int mode)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置同值模式", string.Format("SetSame({0})", mode));
                    FUndoList.Changed();
                }
                Page.Selection.SetSameMode((ValueDisplayMode.DataType)mode);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ValueDisplayMode.ToDataType.
        /// </summary>
        public void SetSameMode(string mode)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置同值模式", string.Format("SetSame({0})", mode));
                    FUndoList.Changed();
                }
                Page.Selection.SetSameMode(ValueDisplayMode.ToDataType(mode));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets only the text shown under the same-value mode.
        /// </summary>
        public void SetSameValue(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置同值显示值", string.Format("SetSameValue({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetSameValue(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Applies every content property in one step, so a single undo entry covers them all. The
        /// command string carries a fixed placeholder rather than the argument values. The setters
        /// run in the order below, and the views refresh once at the end.
        /// </summary>
        public void SetCellContent(string Text, ReportDataType.DataType DataType, ReportCellType.DataType CellType, string DataSource, string DataColumn, int Dec, bool SecondCalc, ValueDisplayMode.DataType ZeroMode, string ZeroValue, ValueDisplayMode.DataType SameMode, string SameValue, bool ReadOnly, int Group)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置单元文本内容", string.Format("SetCellContent({0})", "共10个参数"));
                    FUndoList.Changed();
                }
                Page.Selection.SetText(Text);
                Page.Selection.SetDataType(DataType);
                Page.Selection.SetCellType(CellType);
                Page.Selection.SetDataSource(DataSource);
                Page.Selection.SetDataColumn(DataColumn);
                Page.Selection.SetDec(Dec);
                Page.Selection.SetSecond(SecondCalc);
                Page.Selection.SetZero(ZeroMode, ZeroValue);
                Page.Selection.SetSame(SameMode, SameValue);
                Page.Selection.SetReadOnly(ReadOnly);
                Page.Selection.SetGroup(Group);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the character spacing on the selection.
        /// </summary>
        public void SetCharGap(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置字距", string.Format("SetCharGap({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetCharGap(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the line spacing on the selection.
        /// </summary>
        public void SetLineGap(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置行距", string.Format("SetLineGap({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetLineGap(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the paragraph spacing on the selection.
        /// </summary>
        public void SetParagraphGap(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置段距", string.Format("SetParagraphGap({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetParagraphGap(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Builds a ReportPadding in the order left, right, top, bottom; SetPadding(1, 2, 3, 4)
        /// gives left 1, right 2, top 3, bottom 4.
        /// </summary>
        public void SetPadding(int left, int right, int top, int bottom)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置内缩进", string.Format("SetPadding({0},{1},{2},{3})", left, right, top, bottom));
                    FUndoList.Changed();
                }
                Page.Selection.SetPadding(new ReportPadding(left, right, top, bottom));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Applies a ready-made ReportPadding; the undo string uses its ToString.
        /// </summary>
        public void SetPadding(ReportPadding value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置内缩进", string.Format("SetPadding({0})", value.ToString()));
                    FUndoList.Changed();
                }
                Page.Selection.SetPadding(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Turns automatic line wrapping on or off for the selection.
        /// </summary>
        public void SetAutoWrap(bool AutoWrap)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置自动折行", string.Format("SetAutoWrap({0})", AutoWrap));
                    FUndoList.Changed();
                }
                Page.Selection.SetAutoWrap(AutoWrap);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Turns clipping of overlong content on or off for the selection.
        /// </summary>
        public void SetCliped(bool Cliped)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置超长截断", string.Format("SetCliped({0})", Cliped));
                    FUndoList.Changed();
                }
                Page.Selection.SetCliped(Cliped);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the content alignment; the undo string uses the ContentAlignment name, for example
        /// MiddleCenter.
        /// </summary>
        public void SetAlign(ContentAlignment value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置对齐方式", string.Format("SetAlign({0})", value.ToString()));
                    FUndoList.Changed();
                }
                Page.Selection.SetAlign(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Applies the spacing, padding, wrap and clip settings below as one undo step with one
        /// view refresh.
        /// </summary>
        public void SetParagraph(int CharGap, int LineGap, int ParagraphGap, int PaddingLeft, int PaddingRight, int PaddingTop, int PaddingBottom, bool AutoWrap, bool Cliped, ContentAlignment value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置段落", string.Format("SetParagraph({0})", "共10个组合参数"));
                    FUndoList.Changed();
                }
                Page.Selection.SetCharGap(CharGap);
                Page.Selection.SetLineGap(LineGap);
                Page.Selection.SetParagraphGap(ParagraphGap);
                Page.Selection.SetPadding(
                    new ReportPadding(PaddingLeft, PaddingRight, PaddingTop, PaddingBottom));
                Page.Selection.SetAutoWrap(AutoWrap);
                Page.Selection.SetCliped(Cliped);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Applies a Frame object and a background colour together. In the frame commands the undo
        /// entry is added after the change rather than before it.
        /// </summary>
        public void SetFrame(Frame frame, ReportColor BackColor)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.SetFrame(frame);
                Page.Selection.SetBackColor(BackColor);
                Report.SelectionChanged();
                Report.Modified = true;
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置边框", string.Format("SetFrame({0})", "对象参数"));
                    FUndoList.Changed();
                }
            }
        }
        /// <summary>
        /// Applies a Frame object alone, recording undo after the change.
        /// </summary>
        public void SetFrame(Frame frame)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.SetFrame(frame);
                Report.SelectionChanged();
                Report.Modified = true;
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置边框", string.Format("SetFrame({0})", "对象参数"));
                    FUndoList.Changed();
                }
            }
        }
        /// <summary>
        /// Calls SetFrameAll on the selection, then records a fixed undo entry.
        /// </summary>
        public void SetFrameAll()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.SetFrameAll();
                Report.SelectionChanged();
                Report.Modified = true;

                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("全框", "SetFrameAll()");
                    FUndoList.Changed();
                }
            }
        }
        /// <summary>
        /// Calls SetFrameNone on the selection, then records a fixed undo entry.
        /// </summary>
        public void SetFrameNone()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.SetFrameNone();
                Report.SelectionChanged();
                Report.Modified = true;
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("无框", "SetFrameNone()");
                    FUndoList.Changed();
                }
            }
        }
        /// <summary>
        /// Shows or hides the left diagonal line of the selected cells.
        /// </summary>
        public void SetFrameLeftDiagonal(bool visible)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.SetLeftDiagonalVisible(visible);
                Report.SelectionChanged();
                Report.Modified = true;
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("左框", string.Format("SetLeftDiagonalVisible({0})", visible));
                    FUndoList.Changed();
                }
            }
        }
        /// <summary>
        /// Shows or hides the right diagonal line of the selected cells.
        /// </summary>
        public void SetFrameRightDiagonal(bool visible)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                Page.Selection.SetRightDiagonalVisible(visible);
                Report.SelectionChanged();
                Report.Modified = true;
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("左框", string.Format("SetRightDiagonalVisible({0})", visible));
                    FUndoList.Changed();
                }
            }
        }
        /// <summary>
        /// Replaces the left border line from a FrameLine object; the undo string uses its
        /// ToString.
        /// </summary>
        public void SetLeftLine(FrameLine Line)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置左框", string.Format("SetLeftLine({0})", Line.ToString()));
                    FUndoList.Changed();
                }
                Page.Selection.SetLeftLine(Line);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the left border colour from a ReportColor; the undo string records value.Name.
        /// </summary>
        public void SetLeftLineColor(ReportColor value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置左框颜色", string.Format("SetLeftLineColor({0})", value.Name));
                    FUndoList.Changed();
                }
                Page.Selection.SetLeftLineColor(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form; ReportColors.ToReportColor turns the text into a ReportColor.
        /// </summary>
        public void SetLeftLineColor(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置左框颜色", string.Format("SetLeftLineColor({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetLeftLineColor(ReportColors.ToReportColor(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the left border width, passed through unchanged.
        /// </summary>
        public void SetLeftLineWidth(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置左框宽度", string.Format("SetLeftLineWidth({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetLeftLineWidth(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the left border dash style from a GDI+ DashStyle value.
        /// </summary>
        public void SetLeftLineStyle(System.Drawing.Drawing2D.DashStyle value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置左框风格", string.Format("SetLeftLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetLeftLineStyle(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Integer form, cast to DashStyle with no range check.
        /// </summary>
        public void SetLeftLineStyle(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置左框风格", string.Format("SetLeftLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetLeftLineStyle((System.Drawing.Drawing2D.DashStyle)value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ReportDashStyle.ToDataType.
        /// </summary>
        public void SetLeftLineStyle(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置左框风格", string.Format("SetLeftLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetLeftLineStyle(ReportDashStyle.ToDataType(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Shows or hides the left border of the selection.
        /// </summary>
        public void SetFrameLeft(bool visible)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("左框", string.Format("SetLeftVisible({0})", visible));
                    FUndoList.Changed();
                }
                Page.Selection.SetLeftVisible(visible);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Replaces the top border line from a FrameLine object.
        /// </summary>
        public void SetTopLine(FrameLine Line)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置上框", string.Format("SetTopLine({0})", Line.ToString()));
                    FUndoList.Changed();
                }
                Page.Selection.SetTopLine(Line);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the top border colour; the undo string records value.Name.
        /// </summary>
        public void SetTopLineColor(ReportColor value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置上框颜色", string.Format("SetTopLineColor({0})", value.Name));
                    FUndoList.Changed();
                }
                Page.Selection.SetTopLineColor(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ReportColors.ToReportColor.
        /// </summary>
        public void SetTopLineColor(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置上框颜色", string.Format("SetTopLineColor({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetTopLineColor(ReportColors.ToReportColor(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the top border width.
        /// </summary>
        public void SetTopLineWidth(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置上框宽度", string.Format("SetTopLineWidth({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetTopLineWidth(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the top border dash style from a DashStyle value.
        /// </summary>
        public void SetTopLineStyle(System.Drawing.Drawing2D.DashStyle value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置上框风格", string.Format("SetTopLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetTopLineStyle(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Integer form, cast to DashStyle.
        /// </summary>
        public void SetTopLineStyle(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置上框风格", string.Format("SetTopLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetTopLineStyle((System.Drawing.Drawing2D.DashStyle)value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ReportDashStyle.ToDataType.
        /// </summary>
        public void SetTopLineStyle(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置上框风格", string.Format("SetTopLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetTopLineStyle(ReportDashStyle.ToDataType(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Shows or hides the top border of the selection.
        /// </summary>
        public void SetFrameTop(bool visible)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("上框", string.Format("SetTopVisible({0})", visible));
                    FUndoList.Changed();
                }
                Page.Selection.SetTopVisible(visible);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Replaces the right border line from a FrameLine object.
        /// </summary>
        public void SetRightLine(FrameLine Line)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置右框", string.Format("SetRightLine({0})", Line.ToString()));
                    FUndoList.Changed();
                }
                Page.Selection.SetRightLine(Line);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the right border colour; the undo string records value.Name.
        /// </summary>
        public void SetRightLineColor(ReportColor value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置右框颜色", string.Format("SetRightLineColor({0})", value.Name));
                    FUndoList.Changed();
                }
                Page.Selection.SetRightLineColor(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ReportColors.ToReportColor.
        /// </summary>
        public void SetRightLineColor(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置右框颜色", string.Format("SetRightLineColor({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetRightLineColor(ReportColors.ToReportColor(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the right border width.
        /// </summary>
        public void SetRightLineWidth(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置右框宽度", string.Format("SetRightLineWidth({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetRightLineWidth(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the right border dash style from a DashStyle value.
        /// </summary>
        public void SetRightLineStyle(System.Drawing.Drawing2D.DashStyle value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置右框风格", string.Format("SetRightLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetRightLineStyle(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Integer form, cast to DashStyle.
        /// </summary>
        public void SetRightLineStyle(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置右框风格", string.Format("SetRightLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetRightLineStyle((System.Drawing.Drawing2D.DashStyle)value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ReportDashStyle.ToDataType.
        /// </summary>
        public void SetRightLineStyle(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置右框风格", string.Format("SetRightLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetRightLineStyle(ReportDashStyle.ToDataType(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Shows or hides the right border of the selection.
        /// </summary>
        public void SetFrameRight(bool visible)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("右框", string.Format("SetRightVisible({0})", visible));
                    FUndoList.Changed();
                }
                Page.Selection.SetRightVisible(visible);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Replaces the bottom border line from a FrameLine object.
        /// </summary>
        public void SetBottomLine(FrameLine Line)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置下框", string.Format("SetBottomLine({0})", Line.ToString()));
                    FUndoList.Changed();
                }
                Page.Selection.SetBottomLine(Line);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the bottom border colour; the undo string records value.Name.
        /// </summary>
        public void SetBottomLineColor(ReportColor value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置下框颜色", string.Format("SetBottomLineColor({0})", value.Name));
                    FUndoList.Changed();
                }
                Page.Selection.SetBottomLineColor(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ReportColors.ToReportColor.
        /// </summary>
        public void SetBottomLineColor(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置下框颜色", string.Format("SetBottomLineColor({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetBottomLineColor(ReportColors.ToReportColor(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the bottom border width.
        /// </summary>
        public void SetBottomLineWidth(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置下框宽度", string.Format("SetBottomLineWidth({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetBottomLineWidth(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the bottom border dash style from a DashStyle value.
        /// </summary>
        public void SetBottomLineStyle(System.Drawing.Drawing2D.DashStyle value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置下框风格", string.Format("SetBottomLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetBottomLineStyle(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Integer form, cast to DashStyle.
        /// </summary>
        public void SetBottomLineStyle(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置下框风格", string.Format("SetBottomLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetBottomLineStyle((System.Drawing.Drawing2D.DashStyle)value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form, converted by ReportDashStyle.ToDataType.
        /// </summary>
        public void SetBottomLineStyle(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置下框风格", string.Format("SetBottomLineStyle({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetBottomLineStyle(ReportDashStyle.ToDataType(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Shows or hides the bottom border of the selection.
        /// </summary>
        public void SetFrameBottom(bool visible)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("下框", string.Format("SetBottomVisible({0})", visible));
                    FUndoList.Changed();
                }
                Page.Selection.SetBottomVisible(visible);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the background colour from a ReportColor; the undo string records its Name.
        /// </summary>
        public void SetBackColor(ReportColor color)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置背景色", string.Format("SetBackColor({0})", color.Name));
                    FUndoList.Changed();
                }
                Page.Selection.SetBackColor(color);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form of SetBackColor, converted by ReportColors.ToReportColor.
        /// </summary>
        public void SetBackColor(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置背景色", string.Format("SetBackColor({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetBackColor(ReportColors.ToReportColor(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Stores the before-print event text on the selection; find and replace search this same
        /// text through Cell.BeforePrintEvent.
        /// </summary>
        public void SetBeforePrint(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置打印前事件", string.Format("SetBeforePrint({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetBeforePrint(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Stores the after-print event text, which find and replace reach through
        /// Cell.AfterPrintEvent.
        /// </summary>
        public void SetAfterPrint(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置打印后事件", string.Format("SetAfterPrint({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetAfterPrint(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the font family name on the selection.
        /// </summary>
        public void SetFontName(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置字体名称", string.Format("SetFontName({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetFontName(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the font size as a whole number.
        /// </summary>
        public void SetFontSize(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置字体大小", string.Format("SetFontSize({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetFontSize(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Sets the foreground colour from a ReportColor through Selection.SetForceColor.
        /// </summary>
        public void SetForceColor(ReportColor value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置前景色", string.Format("SetForceColor({0})", value.Name));
                    FUndoList.Changed();
                }
                Page.Selection.SetForceColor(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// String form of SetForceColor, converted by ReportColors.ToReportColor.
        /// </summary>
        public void SetForceColor(string value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置前景色", string.Format("SetForceColor({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetForceColor(ReportColors.ToReportColor(value));
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Turns bold on or off through Selection.SetBold.
        /// </summary>
        public void SetFontBold(bool value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置粗体", string.Format("SetFontBold({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetBold(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Turns italic on or off through Selection.SetItalic.
        /// </summary>
        public void SetFontItalic(bool value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置斜体", string.Format("SetFontItalic({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetItalic(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Turns underline on or off through Selection.SetUnderline.
        /// </summary>
        public void SetFontUnderline(bool value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置下划线", string.Format("SetFontUnderline({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetUnderline(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Turns strikeout on or off through Selection.SetStrikeout.
        /// </summary>
        public void SetFontStrikeout(bool value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置删除线", string.Format("SetFontStrikeout({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetStrikeout(value);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Merges the selection only when Selection.CanMerge allows it; a refused merge writes no
        /// undo entry and leaves Modified alone.
        /// </summary>
        public void Merge()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMerge)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("合并单元格", "Merge()");
                        FUndoList.Changed();
                    }
                    Page.Selection.Merge();
                    Report.SelectionChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Splits merged cells only when Selection.CanUnMerge allows it, with the same undo rule as
        /// Merge.
        /// </summary>
        public void UnMerge()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanUnMerge)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("拆分单元格", "UnMerge()");
                        FUndoList.Changed();
                    }
                    Page.Selection.UnMerge();
                    Report.SelectionChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Moves the selected cells one column left when CanMoveCellToLeft allows it. PageChanged
        /// is raised rather than SelectionChanged because the page layout itself has changed.
        /// </summary>
        public void CellMoveLeft()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMoveCellToLeft())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("单元格左移", "CellMoveLeft()");
                        FUndoList.Changed();
                    }
                    Page.Selection.MoveToLeft();
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Moves the selected cells one row up, guarded by CanMoveCellToUp.
        /// </summary>
        public void CellMoveUp()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMoveCellToUp())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("单元格上移", "CellMoveUp()");
                        FUndoList.Changed();
                    }
                    Page.Selection.MoveToUp();
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Moves the selected cells one column right, guarded by CanMoveCellToRight.
        /// </summary>
        public void CellMoveRight()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMoveCellToRight())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("单元格右移", "CellMoveRight()");
                        FUndoList.Changed();
                    }
                    Page.Selection.MoveToRight();
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Moves the selected cells one row down, guarded by CanMoveCellToDown.
        /// </summary>
        public void CellMoveDown()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMoveCellToDown())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("单元格下移", "CellMoveDown()");
                        FUndoList.Changed();
                    }
                    Page.Selection.MoveToDown();
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Adds a row through the selection when the page's CanInsertRow allows it; PageChanged
        /// follows because the row count changes.
        /// </summary>
        public void AddRow()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.CanInsertRow())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("添加行", "AddRow()");
                        FUndoList.Changed();
                    }
                    Page.Selection.AddRow();
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Same as AddRow() with an explicit Index, which is passed to Selection.AddRow unchecked.
        /// </summary>
        public void AddRow(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.CanInsertRow())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("添加行", string.Format("AddRow({0})", Index));
                        FUndoList.Changed();
                    }
                    Page.Selection.AddRow(Index);
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Inserts a row through the selection, guarded by Page.CanInsertRow.
        /// </summary>
        public void InsertRow()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.CanInsertRow())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("插入行", "InsertRow()");
                        FUndoList.Changed();
                    }
                    Page.Selection.InsertRow();
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Inserts at Index, passed to Selection.InsertRow unchecked.
        /// </summary>
        public void InsertRow(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.CanInsertRow())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("插入行", string.Format("InsertRow({0})", Index));
                        FUndoList.Changed();
                    }
                    Page.Selection.InsertRow(Index);
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Refuses when the page has a single row, so at least one row always remains. If deletion
        /// empties the selection, SelectedCell is read again and added, so the page keeps a
        /// selected cell.
        /// </summary>
        public void DeleteRow()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.RowCount > 1)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("删除行", "DeleteRow()");
                        FUndoList.Changed();
                    }
                    Page.Selection.DeleteRow();
                    if (Page.Selection.Count == 0)
                    {
                        Page.Selection.Add(SelectedCell);
                    }
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Deletes row Index under the same one-row minimum; the selection is not refilled here.
        /// </summary>
        public void DeleteRow(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.RowCount > 1)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("删除行", string.Format("DeleteRow({0})", Index));
                        FUndoList.Changed();
                    }
                    Page.Selection.DeleteRow(Index);
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Sets the height of the selected rows to value.
        /// </summary>
        public void SetRowHeight(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置行高", string.Format("SetRowHeight({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetRowHeight(value);
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Resizes the selected rows' height by value through Selection.ResizeRowHeight.
        /// </summary>
        public void ResizeRowHeight(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("调整行高", string.Format("ResizeRowHeight({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.ResizeRowHeight(value);
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Evens out the heights of the selected rows through Selection.AverRowHeight.
        /// </summary>
        public void AverRowHeight()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("平均行高", "AverRowHeight()");
                    FUndoList.Changed();
                }
                Page.Selection.AverRowHeight();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Gives the selected rows the same height through Selection.SameRowHeight.
        /// </summary>
        public void SameRowHeight()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("相同行高", "SameRowHeight()");
                    FUndoList.Changed();
                }
                Page.Selection.SameRowHeight();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Applies Selection.ToMaxRowHeight to the selected rows.
        /// </summary>
        public void ToMaxRowHeight()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("最大行高", "ToMaxRowHeight()");
                    FUndoList.Changed();
                }
                Page.Selection.ToMaxRowHeight();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Applies Selection.ToMinRowHeight to the selected rows.
        /// </summary>
        public void ToMinRowHeight()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("最小行高", "ToMinRowHeight()");
                    FUndoList.Changed();
                }
                Page.Selection.ToMinRowHeight();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Moves the selected rows up past the nearest row above the current cell's row that is not
        /// in a PageFreeBand. The first selected row is moved to that target and each further row
        /// moves up by one. Row indices are read again on each pass, so every move sees the earlier
        /// ones.
        /// </summary>
        public void RowMoveUp()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMoveRowToUp())
                {
                    ReportRow Row = SelectedCell.Row;
                    if (Row.Index > 0)
                    {
                        int TargetRowIndex = Row.Index - 1;
                        // Skips rows above that belong to a PageFreeBand. With the current cell in
                        // row 5, row 4 in a free band and row 3 not, the target is 3. If rows 4 to
                        // 0 were all free bands, the index reaches -1 and the method returns
                        // before any undo entry or change.
                        while (Page.Rows[TargetRowIndex].PageBand is PageFreeBand)
                        {
                            TargetRowIndex--;
                            if (TargetRowIndex < 0) { return; }
                        }
                        ReportRow[] Rows = Page.Selection.Rows;
                        if (!Object.ReferenceEquals(Rows, null) && Rows.Length > 0)
                        {
                            if (!Object.ReferenceEquals(FUndoList, null))
                            {
                                FUndoList.Add("行上移", "RowMoveUp()");
                                FUndoList.Changed();
                            }
                            for (int i = 0; i < Rows.Length; i++)
                            {
                                if (i == 0)
                                {
                                    Page.Rows.MoveTo(Rows[i].Index, TargetRowIndex);
                                }
                                else
                                {
                                    Page.Rows.MoveTo(Rows[i].Index, Rows[i].Index - 1);
                                }
                            }
                            Report.PageChanged();
                            Report.Modified = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of RowMoveUp. The starting row is the row of the selection's LastCell, and the
        /// target is the first row below it that is not in a PageFreeBand. Rows are processed from
        /// last to first, with the last one going to the target.
        /// </summary>
        public void RowMoveDown()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMoveRowToDown())
                {
                    ReportRow Row = Page.Selection.LastCell.Row;
                    if (Row.Index < Page.Rows.Count - 1)
                    {
                        int TargetRowIndex = Row.Index + 1;
                        // Walks down past free-band rows; if it runs beyond the last row, the
                        // method returns without changes.
                        while (Page.Rows[TargetRowIndex].PageBand is PageFreeBand)
                        {
                            TargetRowIndex++;
                            if (TargetRowIndex > Page.Rows.Count - 1) { return; }
                        }
                        ReportRow[] Rows = Page.Selection.Rows;
                        if (!Object.ReferenceEquals(Rows, null) && Rows.Length > 0)
                        {
                            if (!Object.ReferenceEquals(FUndoList, null))
                            {
                                FUndoList.Add("行上移", "RowMoveDown()");
                                FUndoList.Changed();
                            }
                            for (int i = Rows.Length - 1; i >= 0; i--)
                            {
                                if (i == Rows.Length - 1)
                                {
                                    Page.Rows.MoveTo(Rows[i].Index, TargetRowIndex);
                                }
                                else
                                {
                                    Page.Rows.MoveTo(Rows[i].Index, Rows[i].Index + 1);
                                }
                            }
                            Report.PageChanged();
                            Report.Modified = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds a column through the selection; unlike AddRow there is no capability check.
        /// </summary>
        public void AddColumn()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("添加列", "AddColumn()");
                    FUndoList.Changed();
                }
                Page.Selection.AddColumn();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Adds a column at Index, passed to Selection.AddColumn unchecked.
        /// </summary>
        public void AddColumn(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("添加列", string.Format("AddColumn({0})", Index));
                    FUndoList.Changed();
                }
                Page.Selection.AddColumn(Index);
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Inserts a column through the selection.
        /// </summary>
        public void InsertColumn()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("插入列", "InsertColumn()");
                    FUndoList.Changed();
                }
                Page.Selection.InsertColumn();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Inserts a column at Index, passed to Selection.InsertColumn unchecked.
        /// </summary>
        public void InsertColumn(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("插入列", string.Format("InsertColumn({0})", Index));
                    FUndoList.Changed();
                }
                Page.Selection.InsertColumn(Index);
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Refuses when the page has a single column, so at least one column always remains.
        /// </summary>
        public void DeleteColumn()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.ColumnCount > 1)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("删除列", "DeleteColumn()");
                        FUndoList.Changed();
                    }
                    Page.Selection.DeleteColumn();
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Deletes column Index under the same one-column minimum.
        /// </summary>
        public void DeleteColumn(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.ColumnCount > 1)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("删除列", string.Format("DeleteColumn({0})", Index));
                        FUndoList.Changed();
                    }
                    Page.Selection.DeleteColumn(Index);
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Sets the width of the selected columns to value.
        /// </summary>
        public void SetColumnWidth(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("设置列宽", string.Format("SetColumnWidth({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.SetColumnWidth(value);
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Resizes the selected columns' width by value through Selection.ResizeColumnWidth.
        /// </summary>
        public void ResizeColumnWidth(int value)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("调整列宽", string.Format("ResizeColumnWidth({0})", value));
                    FUndoList.Changed();
                }
                Page.Selection.ResizeColumnWidth(value);
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Evens out the widths of the selected columns through Selection.AverColumnWidth.
        /// </summary>
        public void AverColumnWidth()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("平均列宽", "AverColumnWidth()");
                    FUndoList.Changed();
                }
                Page.Selection.AverColumnWidth();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Gives the selected columns the same width through Selection.SameColumnWidth.
        /// </summary>
        public void SameColumnWidth()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("相同列宽", "SameColumnWidth()");
                    FUndoList.Changed();
                }
                Page.Selection.SameColumnWidth();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Applies Selection.ToMaxColumnWidth to the selected columns.
        /// </summary>
        public void ToMaxColumnWidth()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("最大列宽", "ToMaxColumnWidth()");
                    FUndoList.Changed();
                }
                Page.Selection.ToMaxColumnWidth();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Applies Selection.ToMinColumnWidth to the selected columns.
        /// </summary>
        public void ToMinColumnWidth()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("最小列宽", "ToMinColumnWidth()");
                    FUndoList.Changed();
                }
                Page.Selection.ToMinColumnWidth();
                Report.PageChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Moves each selected column one place left, working from first to last. The first-column
        /// test uses the current cell's column and comes on top of CanMoveColumnToLeft. The undo
        /// entry is written before the column list is read.
        /// </summary>
        public void ColumnMoveLeft()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMoveColumnToLeft())
                {
                    ReportColumn Column = SelectedCell.Column;
                    if (Column.Index > 0)
                    {
                        if (!Object.ReferenceEquals(FUndoList, null))
                        {
                            FUndoList.Add("列左移", "ColumnMoveLeft()");
                            FUndoList.Changed();
                        }
                        ReportColumn[] Columns = Page.Selection.Columns;
                        if (!Object.ReferenceEquals(Columns, null) && Columns.Length > 0)
                        {
                            for (int i = 0; i < Columns.Length; i++)
                            {
                                Page.Columns.MoveTo(Columns[i].Index, Columns[i].Index - 1);
                            }
                        }
                        Report.PageChanged();
                        Report.Modified = true;
                    }
                }
            }
        }
        /// <summary>
        /// Moves each selected column one place right, working from last to first, the reverse of
        /// ColumnMoveLeft's order. The current cell's column must be below ColumnCount - 1.
        /// </summary>
        public void ColumnMoveRight()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanMoveColumnToRight())
                {
                    ReportColumn Column = SelectedCell.Column;
                    if (Column.Index < Page.ColumnCount - 1)
                    {
                        if (!Object.ReferenceEquals(FUndoList, null))
                        {
                            FUndoList.Add("列右移", "ColumnMoveRight()");
                            FUndoList.Changed();
                        }
                        ReportColumn[] Columns = Page.Selection.Columns;
                        if (!Object.ReferenceEquals(Columns, null) && Columns.Length > 0)
                        {
                            for (int i = Columns.Length - 1; i >= 0; i--)
                            {
                                Page.Columns.MoveTo(Columns[i].Index, Columns[i].Index + 1);
                            }
                        }
                        Report.PageChanged();
                        Report.Modified = true;
                    }
                }
            }
        }
        /// <summary>
        /// Appends a page and makes it current; ReportChanged is raised because the page list
        /// itself changed. The local variable Page hides the Page property for the rest of the
        /// method.
        /// </summary>
        public void AddPage()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("添加页", "AddPage()");
                    FUndoList.Changed();
                }
                ReportPage Page = Report.Pages.Add();
                Report.PageIndex = Page.Index;
                Report.ReportChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Inserts a page at the current page's index and makes it current. this.Page is needed
        /// because C# does not allow the simple name Page to mean the property in a block that also
        /// declares a local named Page.
        /// </summary>
        public void InsertPage()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("插入页", "InsertPage()");
                    FUndoList.Changed();
                }
                ReportPage Page = Report.Pages.Insert(this.Page.Index);
                Report.PageIndex = Page.Index;
                Report.ReportChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Inserts a page at Index, passed to Pages.Insert unchecked, and makes the new page
        /// current.
        /// </summary>
        public void InsertPage(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("插入页", string.Format("InsertPage({0})", Index));
                    FUndoList.Changed();
                }
                ReportPage Page = Report.Pages.Insert(Index);
                Report.PageIndex = Page.Index;
                Report.ReportChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Deletes the current page unless it is the only one. PageIndex is not set here, so which
        /// page is current afterwards depends on Pages.Delete and the report.
        /// </summary>
        public void DeletePage()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Report.PageCount > 1)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("删除页", "DeletePage()");
                        FUndoList.Changed();
                    }
                    Report.Pages.Delete(Page.Index);
                    Report.ReportChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Deletes page Index, which is not range-checked, keeping at least one page.
        /// </summary>
        public void DeletePage(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Report.PageCount > 1)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("删除页", string.Format("DeletePage({0})", Index));
                        FUndoList.Changed();
                    }
                    Report.Pages.Delete(Index);
                    Report.ReportChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Moves the current page to NewIndex and keeps it current by setting PageIndex to
        /// NewIndex. The same position or an out-of-range index is ignored.
        /// </summary>
        public void MovePage(int NewIndex)
        {
            if (!Object.ReferenceEquals(Page, null))
            {
                if (Page.Index != NewIndex && NewIndex >= 0 && NewIndex < Report.PageCount)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("移动页", string.Format("MovePage({0})", NewIndex));
                        FUndoList.Changed();
                    }
                    Report.Pages.Move(Page.Index, NewIndex);
                    Report.PageIndex = NewIndex;
                    Report.ReportChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Moves page OldIndex to NewIndex when both are in range, then makes NewIndex current;
        /// equal indices are not filtered out here.
        /// </summary>
        public void MovePage(int OldIndex, int NewIndex)
        {
            if (!Object.ReferenceEquals(Page, null))
            {
                if (OldIndex >= 0 && OldIndex < Report.PageCount && NewIndex >= 0 && NewIndex < Report.PageCount)
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("移动页", string.Format("MovePage({0},{1})", OldIndex, NewIndex));
                        FUndoList.Changed();
                    }
                    Report.Pages.Move(OldIndex, NewIndex);
                    Report.PageIndex = NewIndex;
                    Report.ReportChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Shows the modal page setup dialog for the current page. The undo entry and changes apply
        /// only when the user confirms with OK. Paper is copied with Assign, and the form's height
        /// and width are taken only for PaperKind.Custom, since the other kinds carry their own
        /// size. Orientation and all four margins are then copied.
        /// </summary>
        public void PageSetup()
        {
            if (!Object.ReferenceEquals(Page, null))
            {
                using (PageSetupForm frm = new PageSetupForm())
                {
                    if (frm.ShowEditor(Page, null) == DialogResult.OK)
                    {
                        if (!Object.ReferenceEquals(FUndoList, null))
                        {
                            FUndoList.Add("页面设置", "PageSetup()");
                            FUndoList.Changed();
                        }
                        Page.Paper.Assign(frm.Paper);
                        if (Page.Paper.Kind == PaperKind.Custom)
                        {
                            Page.Paper.Height = frm.PaperHeight;
                            Page.Paper.Width = frm.PaperWidth;
                        }
                        Page.Paper.Landscape = frm.Landscape;
                        Page.Margins.Left = frm.LeftMargin;
                        Page.Margins.Top = frm.TopMargin;
                        Page.Margins.Right = frm.RightMargin;
                        Page.Margins.Bottom = frm.BottomMargin;
                        FReport.PageChanged();
                        Report.Modified = true;
                    }
                }
            }
        }
        /// <summary>
        /// Same as PageSetup() but passes PF to the dialog as its parent form.
        /// </summary>
        public void PageSetup(Form PF)
        {
            if (!Object.ReferenceEquals(Page, null))
            {
                using (PageSetupForm frm = new PageSetupForm())
                {
                    if (frm.ShowEditor(Page, PF) == DialogResult.OK)
                    {
                        if (!Object.ReferenceEquals(FUndoList, null))
                        {
                            FUndoList.Add("页面设置", "PageSetup()");
                            FUndoList.Changed();
                        }
                        Page.Paper.Assign(frm.Paper);
                        if (Page.Paper.Kind == PaperKind.Custom)
                        {
                            Page.Paper.Height = frm.PaperHeight;
                            Page.Paper.Width = frm.PaperWidth;
                        }
                        Page.Paper.Landscape = frm.Landscape;
                        Page.Margins.Left = frm.LeftMargin;
                        Page.Margins.Top = frm.TopMargin;
                        Page.Margins.Right = frm.RightMargin;
                        Page.Margins.Bottom = frm.BottomMargin;
                        FReport.PageChanged();
                        Report.Modified = true;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the layout dialog on the current page. The undo entry is written before the dialog
        /// and its result is not checked, so PageChanged and Modified follow whether or not the
        /// user confirms.
        /// </summary>
        public void PageMakeup()
        {
            if (!Object.ReferenceEquals(Page, null))
            {
                using (MakeupForm frm = new MakeupForm())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("版面设置", "PageMakeup()");
                        FUndoList.Changed();
                    }
                    frm.ShowEditor(Page, null);
                    FReport.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Same as PageMakeup() with PF as the dialog's parent form.
        /// </summary>
        public void PageMakeup(Form PF)
        {
            if (!Object.ReferenceEquals(Page, null))
            {
                using (MakeupForm frm = new MakeupForm())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("版面设置", "PageMakeup()");
                        FUndoList.Changed();
                    }
                    frm.ShowEditor(Page, PF);
                    FReport.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// If an OnSaveReport handler is assigned, it replaces the built-in file save and receives
        /// the report as sender. Either way, Modified is cleared once the call returns.
        /// </summary>
        public void Save()
        {
            if (FReport.OnSaveReport != null)
            {
                FReport.OnSaveReport(FReport, new EventArgs());
            }
            else
            {
                FReport.SaveToFile();
            }
            FReport.Modified = false;
        }
        /// <summary>
        /// Delegates to GridReport.SaveAs; Modified is not touched here.
        /// </summary>
        public void SaveAs()
        {
            FReport.SaveAs();
        }
        /// <summary>
        /// Saves to the given file name, then clears Modified.
        /// </summary>
        public void Save(string FileName)
        {
            FReport.SaveToFile(FileName);
            FReport.Modified = false;
        }
        /// <summary>
        /// Loads through GridReport.LoadFromFile, marks the report modified and raises
        /// ReportChanged. The undo entry is added after loading.
        /// </summary>
        public void Open()
        {
            FReport.LoadFromFile();
            FReport.Modified = true;
            FReport.ReportChanged();
            if (!Object.ReferenceEquals(FUndoList, null))
            {
                FUndoList.Add("打开文件", "Open()");
                FUndoList.Changed();
            }
        }
        /// <summary>
        /// Loads the named file and marks the report modified; unlike Open(), it does not call
        /// ReportChanged here.
        /// </summary>
        public void Open(string FileName)
        {
            FReport.LoadFromFile(FileName);
            FReport.Modified = true;
            if (!Object.ReferenceEquals(FUndoList, null))
            {
                FUndoList.Add("打开文件", string.Format("Open({0})", FileName));
                FUndoList.Changed();
            }
        }
        /// <summary>
        /// Shows the print preview with no parent form.
        /// </summary>
        public void Preview()
        {
            Report.ShowPreview(null);
        }
        /// <summary>
        /// Shows the print preview with PF as its parent form.
        /// </summary>
        public void Preview(Form PF)
        {
            Report.ShowPreview(PF);
        }
        /// <summary>
        /// Opens printing with no parent form.
        /// </summary>
        public void Print()
        {
            Report.ShowPrint(null, true);
        }
        /// <summary>
        /// Opens printing with PF as its parent form.
        /// </summary>
        public void Print(Form PF)
        {
            Report.ShowPrint(PF, true);
        }
        /// <summary>
        /// Copies the current selection to the clipboard helper; no undo entry or Modified, since
        /// the report does not change.
        /// </summary>
        public void Copy()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {                
                FReportClipboard.CopyToClipboard(Page.Selection);
            }
        }
        /// <summary>
        /// Copies the whole current page rather than the selection.
        /// </summary>
        public void CopyPage()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                FReportClipboard.CopyToClipboard(Page);
            }
        }
        /// <summary>
        /// Pastes only when the clipboard helper reports CanPaste. Pasted cells have
        /// SetCalced(false) applied, and both SelectionChanged and PageChanged are raised because
        /// the paste can change content and layout.
        /// </summary>
        public void Paste()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (FReportClipboard.CanPaste())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("粘贴", "Paste()");
                        FUndoList.Changed();
                    }
                    ReportClipboard.PasteFromClipboard(Page);
                    Page.Selection.SetCalced(false);
                    Report.SelectionChanged();
                    Report.PageChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Runs one undo step when the list exists and CanUndo is true. ReportChanged is raised
        /// because an undone command may have touched any page.
        /// </summary>
        public void Undo()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    if (FUndoList.CanUndo)
                    {
                        FUndoList.Undo();
                        FUndoList.Changed();
                        Report.ReportChanged();
                        Report.Modified = true;
                    }
                }
            }
        }
        /// <summary>
        /// Brings the find panel forward. On a tab page it selects that tab in its TabControl; in a
        /// form it shows it. Otherwise it is docked into a control or form, chosen by
        /// DockInControl, and the method runs again so the new parent is handled by the branches
        /// above. The early return skips the tab selection on this outer call because the inner
        /// call sets it.
        /// </summary>
        public void ShowFindText()
        {
            if (FTextFindTool.Parent is TabPage)
            {
                (((FTextFindTool.Parent as TabPage).Parent as TabControl)).SelectedTab = FTextFindTool.Parent as TabPage;
            }
            else if (FTextFindTool.Parent is Form)
            {
                FTextFindTool.Show();
            }
            else
            {
                if (FTextFindTool.DockInControl)
                {
                    FTextFindTool.DockToDockControl();
                }
                else
                {
                    FTextFindTool.DockToDockForm();
                }
                ShowFindText();
                return;
            }
            // Page 0 of the panel is the tab shown by this method; ShowReplaceText uses 1.
            FTextFindTool.Pages.SelectedIndex = 0;
        }
        /// <summary>
        /// Same steps as ShowFindText but ends on page 1 of the panel.
        /// </summary>
        public void ShowReplaceText()
        {
            if (FTextFindTool.Parent is TabPage)
            {
                (((FTextFindTool.Parent as TabPage).Parent as TabControl)).SelectedTab = FTextFindTool.Parent as TabPage;
            }
            else if (FTextFindTool.Parent is Form)
            {
                FTextFindTool.Show();
            }
            else
            {
                if (FTextFindTool.DockInControl)
                {
                    FTextFindTool.DockToDockControl();
                }
                else
                {
                    FTextFindTool.DockToDockForm();
                }
                ShowReplaceText();
                return;
            }
            FTextFindTool.Pages.SelectedIndex = 1;
        }
        /// <summary>
        /// Rejects an empty or null search text with an information box. It then runs the search
        /// for the chosen scope, and a scope value outside the three cases searches nothing.
        /// SelectionChanged is raised at the end even when nothing was found.
        /// </summary>
        public void FindText(string FindText, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption, FindTextOption.ScopeOption ScopeOption)
        {
            if (FindText == null || FindText.Length==0)
            {
                MessageBox.Show("查找内容不得为空!","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }
            if (Object.ReferenceEquals(FindText, null) || FindText.Length==0) { return; }
            switch (ScopeOption)
            {
                case FindTextOption.ScopeOption.Page://搜索当前页
                    DoFindTextFromCurrentPage(FindText, TextOption, ContentOption);
                    break;
                case FindTextOption.ScopeOption.All://搜索所有页
                    DoFindTextFromAllPage(FindText, TextOption, ContentOption);
                    break;
                case FindTextOption.ScopeOption.Selection://搜索选取
                    DoFindTextFromSelection(FindText, TextOption, ContentOption);
                    break;
            }
            FReport.SelectionChanged();
        }
        /// <summary>
        /// Searches the current page, starting at the cell after (or, with Up, before) the selected
        /// cell and wrapping around. It stops when it returns to the start, so the selected cell
        /// itself is never tested. With 5 cells and cell 3 selected, a downward search tests 4, 0,
        /// 1, 2. A match becomes the selection; no match leaves the selection unchanged.
        /// </summary>
        private void DoFindTextFromCurrentPage(string FindText, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption)
        {
            int CurrentIndex;
            int Index;
            // Up is a flag within TextOption, so it is tested with a bitwise AND and
            // can combine with Case and Word.
            if ((FindTextOption.TextOption.Up & TextOption) == FindTextOption.TextOption.Up)//向上搜索
            {
                // SelectedCell.Index is the cell's position in Page.Cells, the order this loop
                // walks.
                CurrentIndex = Report.Page.SelectedCell.Index;
                Index = CurrentIndex;
                while (true)
                {
                    Index--;
                    if (Index < 0) { Index = Report.Page.CellCount - 1; }
                    if (Index == CurrentIndex)
                    {
                        return;
                    }
                    // Inside a merged block, only the master cell is searched, so a hit is never
                    // reported on a covered cell.
                    if (Report.Page.Cells[Index].Merged)
                    {
                        if (!Report.Page.Cells[Index].Merged) { continue; }
                        if (!Report.Page.Cells[Index].IsMastrCell) { continue; }
                    }
                    if (DoFindTextFromCell(FindText, Report.Page.Cells[Index], TextOption, ContentOption))
                    {
                        break;
                    }
                }
                Report.Page.Selection.Select(Report.Page.Cells[Index]);
                Report.SelectionChanged();
                return;
            }
            else//默认向下搜索
            {
                CurrentIndex = Report.Page.SelectedCell.Index;
                Index = CurrentIndex;
                while (true)
                {
                    Index++;
                    if (Index > Report.Page.CellCount - 1) { Index = 0; }
                    if (Index == CurrentIndex)
                    {
                        return;
                    }
                    if (Report.Page.Cells[Index].Merged)
                    {
                        if (!Report.Page.Cells[Index].Merged) { continue; }
                        if (!Report.Page.Cells[Index].IsMastrCell) { continue; }
                    }
                    if (DoFindTextFromCell(FindText, Report.Page.Cells[Index], TextOption, ContentOption))
                    {
                        break;
                    }
                }
                Report.Page.Selection.Select(Report.Page.Cells[Index]);
                Report.SelectionChanged();
                return;
            }
        }
        /// <summary>
        /// Searches every page, moving cell by cell and page by page. Upward it wraps from page 0
        /// to the last page; downward, from the last page back to page 0. The search ends when it
        /// reaches the starting cell again.
        /// </summary>
        private void DoFindTextFromAllPage(string FindText, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption)
        {
            int CurrentPageIndex;
            int CurrentCellIndex;
            int PageIndex;
            int CellIndex;
            int newPageIndex;
            if ((FindTextOption.TextOption.Up & TextOption) == FindTextOption.TextOption.Up)//向上搜索
            {
                CurrentPageIndex = Report.PageIndex;
                CurrentCellIndex = Report.Page.SelectedCell.Index;
                CellIndex = CurrentCellIndex;
                PageIndex = CurrentPageIndex;
                // newPageIndex starts as the current page and is set to an out-of-range value (-1
                // or PageCount) when the search wraps. Any match on a page other than newPageIndex
                // therefore switches pages; once wrapped, this includes a match on the starting
                // page.
                newPageIndex = CurrentPageIndex;
                while (true)
                {
                    CellIndex--;
                    if (CellIndex < 0)
                    {
                        PageIndex--;
                        if (PageIndex < 0)
                        {
                            newPageIndex = PageIndex;
                            PageIndex = Report.PageCount - 1;
                        }
                        CellIndex = Report.Pages[PageIndex].CellCount - 1;
                    }
                    if (PageIndex == CurrentPageIndex && CellIndex == CurrentCellIndex)
                    {
                        return;
                    }
                    if (Report.Pages[PageIndex].Cells[CellIndex].Merged)
                    {
                        if (!Report.Pages[PageIndex].Cells[CellIndex].Merged) { continue; }
                        if (!Report.Pages[PageIndex].Cells[CellIndex].IsMastrCell) { continue; }
                    }
                    if (DoFindTextFromCell(FindText, Report.Pages[PageIndex].Cells[CellIndex], TextOption, ContentOption))
                    {
                        if (newPageIndex != PageIndex)
                        {
                            // Switching PageIndex first makes Report.Page the found page, so Clear
                            // and Select act on that page's selection. PageChanged is raised
                            // because the displayed page changed.
                            Report.PageIndex = PageIndex;
                            Report.Page.Selection.Clear();
                            Report.Page.Selection.Select(Report.Page.Cells[CellIndex]);
                            Report.PageChanged();
                        }
                        else
                        {
                            Report.Page.Selection.Select(Report.Page.Cells[CellIndex]);
                            Report.SelectionChanged();
                        }
                        break;
                    }
                }
                return;
            }
            else//默认向下搜索
            {
                CurrentPageIndex = Report.PageIndex;
                CurrentCellIndex = Report.Page.SelectedCell.Index;
                CellIndex = CurrentCellIndex;
                PageIndex = CurrentPageIndex;
                newPageIndex = CurrentPageIndex;
                // With 3 pages and cell 7 of page 1 selected, the walk finishes page 1 and then
                // goes to page 2, cell 0. After the last page it wraps to page 0 and ends on
                // reaching page 1, cell 7.
                while (true)
                {
                    CellIndex++;
                    if (CellIndex > Report.Pages[PageIndex].CellCount - 1)
                    {
                        PageIndex++;
                        if (PageIndex > Report.PageCount - 1)
                        {
                            newPageIndex = PageIndex;
                            PageIndex = 0;
                        }
                        CellIndex = 0;
                    }
                    if (PageIndex == CurrentPageIndex && CellIndex == CurrentCellIndex)
                    {
                        return;
                    }
                    if (Report.Pages[PageIndex].Cells[CellIndex].Merged)
                    {
                        if (!Report.Pages[PageIndex].Cells[CellIndex].Merged) { continue; }
                        if (!Report.Pages[PageIndex].Cells[CellIndex].IsMastrCell) { continue; }
                    }
                    if (DoFindTextFromCell(FindText, Report.Pages[PageIndex].Cells[CellIndex], TextOption, ContentOption))
                    {
                        if (newPageIndex != PageIndex)
                        {
                            Report.PageIndex = PageIndex;
                            Report.Page.Selection.Clear();
                            Report.Page.Selection.Select(Report.Page.Cells[CellIndex]);
                            Report.PageChanged();
                        }
                        else
                        {
                            Report.Page.Selection.Select(Report.Page.Cells[CellIndex]);
                            Report.SelectionChanged();
                        }
                        break;
                    }
                }
                return;
            }
        }
        /// <summary>
        /// Scans only the selected cells, in Selection order or in reverse with Up, and does not
        /// wrap or start from the current cell. The first matching master or unmerged cell is
        /// selected.
        /// </summary>
        private void DoFindTextFromSelection(string FindText, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption)
        {
            int Index;
            if ((FindTextOption.TextOption.Up & TextOption) == FindTextOption.TextOption.Up)//向上搜索
            {
                for (Index = (Report.Page.Selection.Count - 1); Index >= 0; Index--)
                {
                    if (!(Report.Page.Selection[Index].Merged) || ((Report.Page.Selection[Index].Merged && Report.Page.Selection[Index].IsMastrCell)))
                    {
                        if (DoFindTextFromCell(FindText, Report.Page.Selection[Index], TextOption, ContentOption))
                        {
                            Report.Page.Selection.Select(Report.Page.Selection[Index]);
                            Report.SelectionChanged();
                            return;
                        }
                    }
                }
                return;
            }
            else//默认向下搜索
            {
                for (Index = 0; Index < Report.Page.Selection.Count; Index++)
                {
                    if (!(Report.Page.Selection[Index].Merged) || ((Report.Page.Selection[Index].Merged && Report.Page.Selection[Index].IsMastrCell)))
                    {
                        if (DoFindTextFromCell(FindText, Report.Page.Selection[Index], TextOption, ContentOption))
                        {
                            Report.Page.Selection.Select(Report.Page.Selection[Index]);
                            Report.SelectionChanged();
                            return;
                        }
                    }
                }
                return;
            }
        }
        /// <summary>
        /// Dispatches on which cell content to search. All tries Text, then BeforePrintEvent, then
        /// AfterPrintEvent and stops at the first hit; DataSource is searched only when chosen on
        /// its own.
        /// </summary>
        private bool DoFindTextFromCell(string FindText, ReportCell Cell, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption)
        {
            switch (ContentOption)
            {
                case FindTextOption.ContentOption.All:
                    if (DoFindTextFroCell_ByText(FindText, Cell, TextOption)) { return true; }
                    if (DoFindTextFroCell_ByBeforePrint(FindText, Cell, TextOption)) { return true; }
                    if (DoFindTextFroCell_ByAfterPrint(FindText, Cell, TextOption)) { return true; }
                    return false;
                case FindTextOption.ContentOption.Text:
                    return DoFindTextFroCell_ByText(FindText, Cell, TextOption);
                case FindTextOption.ContentOption.DataSource:
                    return DoFindTextFroCell_ByDataSource(FindText, Cell, TextOption);
                case FindTextOption.ContentOption.BeforePrint:
                    return DoFindTextFroCell_ByBeforePrint(FindText, Cell, TextOption);
                case FindTextOption.ContentOption.AfterPrint:
                    return DoFindTextFroCell_ByAfterPrint(FindText, Cell, TextOption);
            }
            return false;
        }
        /// <summary>
        /// Without the Case flag, both strings are uppercased so the comparison ignores case. The
        /// Word flag switches on whole-word matching in DoFindTextFormString.
        /// </summary>
        private bool DoFindTextFroCell_ByText(string FindText, ReportCell Cell,FindTextOption.TextOption Option)
        {
            string SourceText = Cell.Text;
            string pFindText = FindText;
            if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
            {
                SourceText = SourceText.ToUpper();
                pFindText = pFindText.ToUpper();
            }
            bool MatchWord=((FindTextOption.TextOption.Word & Option)== FindTextOption.TextOption.Word);
            return DoFindTextFormString(pFindText, SourceText, MatchWord);
        }
        /// <summary>
        /// Either a DataSource or a DataColumn hit counts as a match.
        /// </summary>
        private bool DoFindTextFroCell_ByDataSource(string FindText, ReportCell Cell, FindTextOption.TextOption Option)
        {
            bool AnyFind=false;
            // DataSource and DataColumn are searched only for DataSource cells. For every other cell
            // type this returns false.
            if(Cell.CellType==ReportCellType.DataType.DataSource)
            {
                string SourceText = Cell.DataSource;
                string pFindText = FindText;
                if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
                {
                    SourceText = SourceText.ToUpper();
                    pFindText = pFindText.ToUpper();
                }
                bool MatchWord = ((FindTextOption.TextOption.Word & Option) == FindTextOption.TextOption.Word);
                if (DoFindTextFormString(pFindText, SourceText, MatchWord)) { AnyFind = true; }
                SourceText = Cell.DataColumn;
                if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
                {
                    SourceText = SourceText.ToUpper();
                }
                if (DoFindTextFormString(pFindText, SourceText, MatchWord)) { AnyFind = true; }
            }
            return AnyFind;
        }
        /// <summary>
        /// Searches the before-print event text with the same case and whole-word rules as the text
        /// search.
        /// </summary>
        private bool DoFindTextFroCell_ByBeforePrint(string FindText, ReportCell Cell, FindTextOption.TextOption Option)
        {
            string SourceText = Cell.BeforePrintEvent;
            string pFindText = FindText;
            if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
            {
                SourceText = SourceText.ToUpper();
                pFindText = pFindText.ToUpper();
            }
            bool MatchWord = ((FindTextOption.TextOption.Word & Option) == FindTextOption.TextOption.Word);
            return DoFindTextFormString(pFindText, SourceText, MatchWord);
        }
        /// <summary>
        /// Searches the after-print event text with the same rules.
        /// </summary>
        private bool DoFindTextFroCell_ByAfterPrint(string FindText, ReportCell Cell, FindTextOption.TextOption Option)
        {
            string SourceText = Cell.AfterPrintEvent;
            string pFindText = FindText;
            if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
            {
                SourceText = SourceText.ToUpper();
                pFindText = pFindText.ToUpper();
            }
            bool MatchWord = ((FindTextOption.TextOption.Word & Option) == FindTextOption.TextOption.Word);
            return DoFindTextFormString(pFindText, SourceText, MatchWord);
        }
        /// <summary>
        /// Tests only the first occurrence, found by culture-sensitive String.IndexOf. Whole-word
        /// mode requires the character on each side of that hit to be absent or a separator from
        /// Exp. Finding "b" in "a+b" gives position 2, preceded by '+' and followed by the end, so
        /// it matches; in "ab" the preceding 'a' makes it fail. Empty or null input returns false.
        /// </summary>
        private bool DoFindTextFormString(string FindText, string Source, bool MatchWord)
        {
            if(Source==null || Source.Length==0 || FindText==null || FindText.Length==0){return false;}
            // Word separators: space, ASCII punctuation, CR and LF, the full-width punctuation
            // that follows, and a tab appended at the end.
            string Exp=" `~!@#$%^&*()-_=+[{]}\\|;:'\",<.>/?\r\n～·！＠＃￥％…＆×（）－—＋＝【】｛｝＼｜：；‘’“”，《。》？、"+"\t";
            int iPos = Source.IndexOf(FindText);
            if (iPos < 0) { return false; }
            if (MatchWord)
            {
                string preText = string.Empty;
                string sufText = string.Empty;
                if (iPos > 0)
                {
                    preText = Source.Substring(iPos - 1, 1);
                    if (Exp.IndexOf(preText) >= 0) { preText = string.Empty; }
                }
                if (iPos + FindText.Length < Source.Length)
                {
                    sufText = Source.Substring(iPos + FindText.Length, 1);
                    if (Exp.IndexOf(sufText) >= 0) { sufText = string.Empty; }
                }
                if (preText == string.Empty && sufText == string.Empty) { return true; }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects an empty search text and a replacement equal to the search text, each with an
        /// information box. The undo entry records every argument, with the three enums as
        /// integers. After the scope's replace runs, SelectionChanged and Modified are set whether
        /// or not anything was replaced.
        /// </summary>
        public void ReplaceText(string FindText, string ReplaceText, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption,FindTextOption.ScopeOption ScopeOption,bool AllReplace)
        {
            if (FindText == null || FindText.Length==0)
            {
                MessageBox.Show("查找内容不得为空!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (FindText == ReplaceText)
            {
                MessageBox.Show("查找与替换的内容不得相同!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!Object.ReferenceEquals(FUndoList, null))
            {
                FUndoList.Add("替换", string.Format("ReplaceText({0},{1},{2},{3},{4},{5})",
                    FindText, ReplaceText, (int)TextOption, (int)ContentOption, (int)ScopeOption, AllReplace));
                FUndoList.Changed();
            }
            switch (ScopeOption)
            {
                case FindTextOption.ScopeOption.Page://搜索当前页
                    DoReplaceTextFromCurrentPage(FindText, ReplaceText, TextOption, ContentOption, AllReplace);
                    break;
                case FindTextOption.ScopeOption.All://搜索所有页
                    DoReplaceTextFromAllPage(FindText, ReplaceText, TextOption, ContentOption, AllReplace);
                    break;
                case FindTextOption.ScopeOption.Selection://搜索选取
                    DoReplaceTextFromSelection(FindText, ReplaceText, TextOption, ContentOption, AllReplace);
                    break;
            }
            FReport.SelectionChanged();
            FReport.Modified = true;
        }
        /// <summary>
        /// Walks the current page like DoFindTextFromCurrentPage. Each replaced cell is selected as
        /// it is reached; without AllReplace the walk stops at the first, and with it the walk goes
        /// on until it returns to the start cell, leaving the last replaced cell selected.
        /// </summary>
        private void DoReplaceTextFromCurrentPage(string FindText, string ReplaceText, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption, bool AllReplace)
        {
            int CurrentIndex;
            int Index;
            if ((FindTextOption.TextOption.Up & TextOption) == FindTextOption.TextOption.Up)//向上搜索
            {
                CurrentIndex = Report.Page.SelectedCell.Index;
                Index = CurrentIndex;
                while (true)
                {
                    Index--;
                    if (Index < 0) { Index = Report.Page.CellCount - 1; }
                    if (Index == CurrentIndex)
                    {
                        return;
                    }
                    if (Report.Page.Cells[Index].Merged)
                    {
                        if (!Report.Page.Cells[Index].Merged) { continue; }
                        if (!Report.Page.Cells[Index].IsMastrCell) { continue; }
                    }
                    if (DoReplaceTextFromCell(FindText, ReplaceText, Report.Page.Cells[Index],
                        TextOption, ContentOption))
                    {
                        Report.Page.Selection.Select(Report.Page.Cells[Index]);
                        Report.SelectionChanged();
                        if (!AllReplace) { break; }
                    }
                }
                return;
            }
            else//默认向下搜索
            {
                CurrentIndex = Report.Page.SelectedCell.Index;
                Index = CurrentIndex;
                while (true)
                {
                    Index++;
                    if (Index > Report.Page.CellCount - 1) { Index = 0; }
                    if (Index == CurrentIndex)
                    {
                        return;
                    }
                    if (Report.Page.Cells[Index].Merged)
                    {
                        if (!Report.Page.Cells[Index].Merged) { continue; }
                        if (!Report.Page.Cells[Index].IsMastrCell) { continue; }
                    }
                    if (DoReplaceTextFromCell(FindText, ReplaceText, Report.Page.Cells[Index],
                        TextOption, ContentOption))
                    {
                        Report.Page.Selection.Select(Report.Page.Cells[Index]);
                        Report.SelectionChanged();
                        if (!AllReplace) { break; }
                    }
                }
                return;
            }
        }
        /// <summary>
        /// Walks all pages like DoFindTextFromAllPage, replacing in each matching master or
        /// unmerged cell. Without AllReplace it stops at the first replacement; otherwise it runs
        /// back to the start cell, switching pages for matches as it goes.
        /// </summary>
        private void DoReplaceTextFromAllPage(string FindText, string ReplaceText, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption, bool AllReplace)
        {
            int CurrentPageIndex;
            int CurrentCellIndex;
            int PageIndex;
            int CellIndex;
            int newPageIndex;
            if ((FindTextOption.TextOption.Up & TextOption) == FindTextOption.TextOption.Up)//向上搜索
            {
                CurrentPageIndex = Report.PageIndex;
                CurrentCellIndex = Report.Page.SelectedCell.Index;
                CellIndex = CurrentCellIndex;
                PageIndex = CurrentPageIndex;
                newPageIndex = CurrentPageIndex;
                while (true)
                {
                    CellIndex--;
                    if (CellIndex < 0)
                    {
                        PageIndex--;
                        if (PageIndex < 0)
                        {
                            newPageIndex = PageIndex;
                            PageIndex = Report.PageCount - 1;
                        }
                        CellIndex = Report.Pages[PageIndex].CellCount - 1;
                    }
                    if (PageIndex == CurrentPageIndex && CellIndex == CurrentCellIndex)
                    {
                        return;
                    }
                    if (Report.Pages[PageIndex].Cells[CellIndex].Merged)
                    {
                        if (!Report.Pages[PageIndex].Cells[CellIndex].Merged) { continue; }
                        if (!Report.Pages[PageIndex].Cells[CellIndex].IsMastrCell) { continue; }
                    }
                    if (DoReplaceTextFromCell(FindText, ReplaceText, Report.Pages[PageIndex].Cells[CellIndex],
                        TextOption, ContentOption))
                    {
                        if (newPageIndex != PageIndex)
                        {
                            Report.PageIndex = PageIndex;
                            Report.Page.Selection.Clear();
                            Report.Page.Selection.Select(Report.Page.Cells[CellIndex]);
                            Report.PageChanged();
                        }
                        else
                        {
                            Report.Page.Selection.Select(Report.Page.Cells[CellIndex]);
                            Report.SelectionChanged();
                        }
                        if (!AllReplace) { break; }
                    }
                }
                return;
            }
            else//默认向下搜索
            {
                CurrentPageIndex = Report.PageIndex;
                CurrentCellIndex = Report.Page.SelectedCell.Index;
                CellIndex = CurrentCellIndex;
                PageIndex = CurrentPageIndex;
                newPageIndex = CurrentPageIndex;
                while (true)
                {
                    CellIndex++;
                    if (CellIndex > Report.Pages[PageIndex].CellCount - 1)
                    {
                        PageIndex++;
                        if (PageIndex > Report.PageCount - 1)
                        {
                            newPageIndex = PageIndex;
                            PageIndex = 0;
                        }
                        CellIndex = 0;
                    }
                    if (PageIndex == CurrentPageIndex && CellIndex == CurrentCellIndex)
                    {
                        return;
                    }
                    if (Report.Pages[PageIndex].Cells[CellIndex].Merged)
                    {
                        if (!Report.Pages[PageIndex].Cells[CellIndex].Merged) { continue; }
                        if (!Report.Pages[PageIndex].Cells[CellIndex].IsMastrCell) { continue; }
                    }
                    if (DoReplaceTextFromCell(FindText, ReplaceText, Report.Pages[PageIndex].Cells[CellIndex],
                        TextOption, ContentOption))
                    {
                        if (newPageIndex != PageIndex)
                        {
                            Report.PageIndex = PageIndex;
                            Report.Page.Selection.Select(Report.Page.Cells[CellIndex]);
                            Report.PageChanged();
                        }
                        else
                        {
                            Report.Page.Selection.Select(Report.Page.Cells[CellIndex]);
                            Report.SelectionChanged();
                        }
                        if (!AllReplace) { break; }
                    }
                }
                return;
            }
        }
        /// <summary>
        /// Processes only the selected cells. With AllReplace, every match is replaced and the
        /// selection is kept; otherwise the first replaced cell becomes the selection and the loop
        /// ends. SelectionChanged is raised once at the end.
        /// </summary>
        private void DoReplaceTextFromSelection(string FindText, string ReplaceText, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption, bool AllReplace)
        {
            int Index;
            if ((FindTextOption.TextOption.Up & TextOption) == FindTextOption.TextOption.Up)//向上搜索
            {
                for (Index = (Report.Page.Selection.Count - 1); Index >= 0; Index--)
                {
                    if (!(Report.Page.Selection[Index].Merged) || ((Report.Page.Selection[Index].Merged && Report.Page.Selection[Index].IsMastrCell)))
                    {
                        if (DoReplaceTextFromCell(FindText, ReplaceText, Report.Page.Selection[Index],
                            TextOption, ContentOption))
                        {
                            if (!AllReplace)
                            {
                                Report.Page.Selection.Select(Report.Page.Selection[Index]);
                                break;
                            }
                        }
                    }
                }
            }
            else//默认向下搜索
            {
                for (Index = 0; Index < Report.Page.Selection.Count; Index++)
                {
                    if (!(Report.Page.Selection[Index].Merged) || ((Report.Page.Selection[Index].Merged && Report.Page.Selection[Index].IsMastrCell)))
                    {
                        if (DoReplaceTextFromCell(FindText, ReplaceText, Report.Page.Selection[Index],
                            TextOption, ContentOption))
                        {
                            if (!AllReplace)
                            {
                                Report.Page.Selection.Select(Report.Page.Selection[Index]);
                                break;
                            }
                        }
                    }
                }
            }
            Report.SelectionChanged();
        }
        /// <summary>
        /// Unlike the search dispatcher, All here also covers DataSource, and every part is
        /// attempted. AndAny collects the results, so a hit in Text does not stop the replacement
        /// in the other parts.
        /// </summary>
        private bool DoReplaceTextFromCell(string FindText, string ReplaceText, ReportCell Cell, FindTextOption.TextOption TextOption, FindTextOption.ContentOption ContentOption)
        {
            switch (ContentOption)
            {
                case FindTextOption.ContentOption.All:
                    bool AndAny = false;
                    if (DoReplaceTextFroCell_ByText(FindText, ReplaceText, Cell, TextOption)) { AndAny = true; }
                    if (DoReplaceTextFroCell_ByDataSource(FindText, ReplaceText, Cell, TextOption)) { AndAny = true; }
                    if (DoReplaceTextFroCell_ByBeforePrint(FindText, ReplaceText, Cell, TextOption)) { AndAny = true; }
                    if (DoReplaceTextFroCell_ByAfterPrint(FindText, ReplaceText, Cell, TextOption)) { AndAny = true; }
                    return AndAny;
                case FindTextOption.ContentOption.Text:
                    return DoReplaceTextFroCell_ByText(FindText, ReplaceText,Cell, TextOption);
                case FindTextOption.ContentOption.DataSource:
                    return DoReplaceTextFroCell_ByDataSource(FindText, ReplaceText, Cell, TextOption);
                case FindTextOption.ContentOption.BeforePrint:
                    return DoReplaceTextFroCell_ByBeforePrint(FindText, ReplaceText, Cell, TextOption);
                case FindTextOption.ContentOption.AfterPrint:
                    return DoReplaceTextFroCell_ByAfterPrint(FindText, ReplaceText, Cell, TextOption);
            }
            return false;
        }
        /// <summary>
        /// Derives the case and whole-word switches from the Case and Word flags, and writes
        /// Cell.Text only when DoReplaceTextFormString reports a replacement.
        /// </summary>
        private bool DoReplaceTextFroCell_ByText(string FindText, string ReplaceText,ReportCell Cell, FindTextOption.TextOption Option)
        {
            string SourceText = Cell.Text;
            string pFindText = FindText;
            if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
            {
                SourceText = SourceText.ToUpper();
                pFindText = pFindText.ToUpper();
            }
            bool MatchWord = ((FindTextOption.TextOption.Word & Option) == FindTextOption.TextOption.Word);
            bool ReplaceIgnoreCase = ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case);
            string DesText = SourceText;
            if(DoReplaceTextFormString(pFindText,ReplaceText, SourceText, ReplaceIgnoreCase, MatchWord,out DesText))
            {
                Cell.Text = DesText;
                return true;
            }
            return false ;
        }
        /// <summary>
        /// Replaces in DataSource and DataColumn independently, writing back each one that changed;
        /// either success returns true.
        /// </summary>
        private bool DoReplaceTextFroCell_ByDataSource(string FindText, string ReplaceText,ReportCell Cell, FindTextOption.TextOption Option)
        {
            bool AnyReplace = false;
            string pFindText = FindText;
            string SourceText = Cell.DataSource;
            if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
            {
                SourceText = SourceText.ToUpper();
                pFindText = pFindText.ToUpper();
            }
            bool MatchWord = ((FindTextOption.TextOption.Word & Option) == FindTextOption.TextOption.Word);
            bool ReplaceIgnoreCase = ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case);
            string DesText = SourceText;
            if (DoReplaceTextFormString(pFindText, ReplaceText, SourceText, ReplaceIgnoreCase, MatchWord, out DesText))
            {
                Cell.DataSource = DesText;
                AnyReplace = true;
            }
            SourceText = Cell.DataColumn;
            if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
            {
                SourceText = SourceText.ToUpper();
                pFindText = pFindText.ToUpper();
            }
            DesText = SourceText;
            if (DoReplaceTextFormString(pFindText, ReplaceText, SourceText, ReplaceIgnoreCase, MatchWord, out DesText))
            {
                Cell.DataColumn = DesText;
                AnyReplace = true;
            }
            return AnyReplace;
        }
        /// <summary>
        /// Replaces in the before-print event text and writes it back only on success.
        /// </summary>
        private bool DoReplaceTextFroCell_ByBeforePrint(string FindText, string ReplaceText,ReportCell Cell, FindTextOption.TextOption Option)
        {
            string SourceText = Cell.BeforePrintEvent;
            string pFindText = FindText;
            if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
            {
                SourceText = SourceText.ToUpper();
                pFindText = pFindText.ToUpper();
            }
            bool MatchWord = ((FindTextOption.TextOption.Word & Option) == FindTextOption.TextOption.Word);
            bool ReplaceIgnoreCase = ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case);
            string DesText = SourceText;
            if (DoReplaceTextFormString(pFindText, ReplaceText, SourceText, ReplaceIgnoreCase, MatchWord, out DesText))
            {
                Cell.BeforePrintEvent = DesText;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Replaces in the after-print event text and writes it back only on success.
        /// </summary>
        private bool DoReplaceTextFroCell_ByAfterPrint(string FindText, string ReplaceText,ReportCell Cell, FindTextOption.TextOption Option)
        {
            string SourceText = Cell.AfterPrintEvent;
            string pFindText = FindText;
            if ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case)
            {
                SourceText = SourceText.ToUpper();
                pFindText = pFindText.ToUpper();
            }
            bool MatchWord = ((FindTextOption.TextOption.Word & Option) == FindTextOption.TextOption.Word);
            bool ReplaceIgnoreCase = ((FindTextOption.TextOption.Case & Option) != FindTextOption.TextOption.Case);
            string DesText = SourceText;
            if (DoReplaceTextFormString(pFindText, ReplaceText, SourceText, ReplaceIgnoreCase, MatchWord, out DesText))
            {
                Cell.AfterPrintEvent = DesText;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Without whole-word matching, String.Replace (ordinal) swaps every occurrence in one
        /// call. In whole-word mode it replaces the first whole-word hit, then recurses on the rest
        /// of the string. Replacing "a" with "x" in "a b a": the hit at 0 is followed by a space,
        /// so the result is "x" plus the recursion on " b a". That finds "a" at 3 between a space
        /// and the end, giving " b x", so the total is "x b x".
        /// </summary>
        private bool DoReplaceTextFormString(string FindText,string ReplaceText, string Source, bool IgoneCase, bool MatchWord, out string ResultText)
        {
            if (Source == null || Source.Length == 0 || FindText == null || FindText.Length == 0) { ResultText = Source; return false;}
            string Exp = " `~!@#$%^&*()-_=+[{]}\\|;:'\",<.>/?\r\n～·！＠＃￥％…＆×（）－—＋＝【】｛｝＼｜：；‘’“”，《。》？、" + "\t";
            int iPos;
            if (IgoneCase)
            {
                // With IgoneCase, only the position search uppercases both strings; the substrings
                // cut below come from Source as passed.
                iPos = Source.ToUpper().IndexOf(FindText.ToUpper());
            }
            else
            {
                iPos = Source.IndexOf(FindText);
            }
            if (iPos < 0) { ResultText = Source; return false; }
            if (MatchWord)
            {
                string preText = string.Empty;
                string sufText = string.Empty;
                if (iPos > 0)
                {
                    preText = Source.Substring(iPos - 1, 1);
                    if (Exp.IndexOf(preText) >= 0) { preText = string.Empty; }
                }
                if (iPos + FindText.Length < Source.Length)
                {
                    sufText = Source.Substring(iPos + FindText.Length, 1);
                    if (Exp.IndexOf(sufText) >= 0) { sufText = string.Empty; }
                }
                if (preText == string.Empty && sufText == string.Empty) 
                {
                    string pre=string.Empty;
                    string suf=string.Empty;
                    if(iPos>0){pre=Source.Substring(0, iPos);}
                    if(iPos+FindText.Length<Source.Length){suf=Source.Substring(iPos + FindText.Length);}
                    ResultText=pre+ReplaceText;
                    // The recursive call's out value replaces suf even when it reports no match,
                    // because it then returns its input unchanged.
                    DoReplaceTextFormString(FindText, ReplaceText, suf, IgoneCase, MatchWord, out suf);
                    ResultText += suf;
                    return true; 
                }
                ResultText=Source;return false;
            }
            ResultText = Source.Replace(FindText, ReplaceText); 
            return true;
        }
        /// <summary>
        /// Looks up registry entry Index in ReportGlobal.EmbedRegistry, ignoring out-of-range
        /// values, and hands it to the item overload, which repeats the selection and
        /// CanInsertEmbedObject checks.
        /// </summary>
        public void InsertEmbedObject(int Index)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanInsertEmbedObject())
                {
                    if (Index >= 0 && Index < ReportGlobal.EmbedRegistry.Count)
                    {
                        EmbedRegistryItem RegItem = ReportGlobal.EmbedRegistry[Index];
                        InsertEmbedObject(RegItem);
                    }
                }
            }
        }
        /// <summary>
        /// Inserts an embedded object of the registry item's type into the selection when
        /// CanInsertEmbedObject allows it; the undo string records the type's Name.
        /// </summary>
        public void InsertEmbedObject(EmbedRegistryItem RegItem)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (Page.Selection.CanInsertEmbedObject())
                {
                    if (!Object.ReferenceEquals(FUndoList, null))
                    {
                        FUndoList.Add("嵌入对象", string.Format("InsertEmbedObject({0})", RegItem.EmbedType.Name));
                        FUndoList.Changed();
                    }
                    Page.Selection.InsertEmbedObject(RegItem);
                    Report.SelectionChanged();
                    Report.Modified = true;
                }
            }
        }
        /// <summary>
        /// Opens the selected cell's own editor through ShowEdit. Only an OK result with a non-null
        /// object is applied through EditEmbedObject(obj), so the undo entry is written only after
        /// the user confirms.
        /// </summary>
        public void EditEmbedObject()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(SelectedCell.EmbedObject, null))
                {
                    EmbedObject ToObj;
                    if (SelectedCell.EmbedObject.ShowEdit(out ToObj) == DialogResult.OK)
                    {
                        if (!Object.ReferenceEquals(ToObj, null))
                        {
                            EditEmbedObject(ToObj);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies the edited object to the selection, with an undo entry first.
        /// </summary>
        public void EditEmbedObject(EmbedObject obj)
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("编辑对象", "EditEmbedObject()");
                    FUndoList.Changed();
                }
                Page.Selection.EditEmbedObject(obj);
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        /// <summary>
        /// Removes embedded objects from the selection through Selection.DeleteEmbedObject.
        /// </summary>
        public void DeleteEmbedObject()
        {
            if (!Object.ReferenceEquals(SelectedCell, null))
            {
                if (!Object.ReferenceEquals(FUndoList, null))
                {
                    FUndoList.Add("删除对象", "DeleteEmbedObject()");
                    FUndoList.Changed();
                }
                Page.Selection.DeleteEmbedObject();
                Report.SelectionChanged();
                Report.Modified = true;
            }
        }
        #region 公共属性
        /// <summary>
        /// The wrapped report, as passed to the constructor.
        /// </summary>
        public GridReport Report
        {
            get { return FReport; }
        }
        /// <summary>
        /// The report's current page, read fresh on each access so it follows PageIndex changes;
        /// null when there is no report.
        /// </summary>
        public ReportPage Page
        {
            get 
            { 
                if(!Object.ReferenceEquals(FReport,null))
                {
                    return FReport.Page; 
                }
                return null;
            }
        }
        /// <summary>
        /// The current page's selected cell, or null when there is no page. Most commands test this
        /// null to decide whether to act at all.
        /// </summary>
        public ReportCell SelectedCell
        {
            get
            {
                if (!Object.ReferenceEquals(Page, null))
                {
                    return Page.SelectedCell;
                }
                return null;
            }
        }
        /// <summary>
        /// Undo log used by the editing commands; may be left null to run them without undo
        /// entries.
        /// </summary>
        public UndoCollection UndoList
        {
            get { return FUndoList; }
            set { FUndoList = value; }
        }
        /// <summary>
        /// Find/replace panel used by ShowFindText and ShowReplaceText.
        /// </summary>
        public TextFindForm TextFindTool
        {
            get { return FTextFindTool; }
            set { FTextFindTool = value; }
        }
        /// <summary>
        /// Clipboard helper used by Copy, CopyPage and Paste.
        /// </summary>
        public ReportClipboard ReportClipboard
        {
            get { return FReportClipboard; }
            set { FReportClipboard = value; }
        }
        #endregion

    }
}
