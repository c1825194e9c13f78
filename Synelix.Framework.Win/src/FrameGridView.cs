/*
 * Extends DataGridView to show the rows of a BSFrame, adding up to three extra columns that it
 * finds by type, position and Tag text: a check-box column and an image column at the front, and a
 * blank filler column at the end. Assigning DataFrame subscribes the grid to the frame's events.
 * When the frame fills its data set, the grid rebuilds the extra columns, binds DataSource to the
 * page table, lets the frame set up the columns, and rebuilds the checked-row list. Check-box
 * edits flow through DoCheckBoxCellValueChanged into RefreshCheckedList, which sets the header
 * check box state; a click on the top-left cell checks, unchecks or inverts every row. The frame
 * in turn calls back for the current row and the checked rows, matched to its own rows by the ID
 * field.
 */
namespace Synelix.Framework.Win;

using Database;
using Enterprise;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public class FrameGridView : DataGridView
{
    /// <summary>
    /// The bound frame. It is only replaced through the DataFrame setter, so subscribing and
    /// unsubscribing its events always happen in pairs.
    /// </summary>
    private BSFrame? FDataFrame;
    /// <summary>
    /// Decides which extra column takes index 0 when both exist; the ImageColumn and CheckBoxColumn
    /// getters read it to know where to look.
    /// </summary>
    private CheckColumnMode fCheckColumnMode;
    /// <summary>
    /// Child control drawn over the check-box column header, and the backing store of the
    /// CheckState property. It is created in the constructor and nulled only in Dispose, so most
    /// members use it without a null check.
    /// </summary>
    private FrameGridViewCheckBox? FCheckBox;
    /// <summary>
    /// Rows whose check-box cell currently reads true. RefreshCheckedList rebuilds it from scratch
    /// each time; it is never updated row by row.
    /// </summary>
    private DataGridViewRowList FCheckedList;

    /// <summary>
    /// 构造函数
    /// </summary>
    public FrameGridView()
    {
        // Stays hidden until SetCheckBoxHeaders places it over a check-box column during painting.
        FCheckBox = new FrameGridViewCheckBox();
        FCheckBox.Visible = false;
        FCheckBox.Parent = this;

        // These values match the [DefaultValue] attributes on the property shadows further down,
        // so the designer treats them as defaults and does not write them out.
        AllowUserToAddRows = false;
        AllowUserToDeleteRows = false;
        AllowUserToResizeRows = false;
        BackgroundColor = SystemColors.Window;
        CausesValidation = false;
        ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        MultiSelect = false;
        ReadOnly = false;
        AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle { BackColor = Color.PaleTurquoise };

        // Only a starting value: the RowHeadersWidth getter recomputes the width from the row
        // count every time it is read.
        RowHeadersWidth = 25;
        RowTemplate.Height = 23;
        RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
        ShowEditingIcon = false;

        // With the check-box column first, adding both extra columns gives the order [check,
        // image, data columns...].
        fCheckColumnMode = CheckColumnMode.CheckBoxColumnFirst;
        FCheckedList = new DataGridViewRowList();
        ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
    }

    /// <summary>
    /// 释放使用资源
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The header check box is disposed before the base grid, and only on an explicit
        // Dispose: from the finalizer it may already be gone (Mono's X11 driver then crashes).
        if (disposing)
        {
            FCheckBox.Dispose();
            FCheckedList.Clear();
            FCheckedList = null;
            FCheckBox = null;
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 获取指定列在头部的矩形区
    /// </summary>
    private RectangleF GetColumnCellRectF(int ColIndex)
    {
        // Adds the widths of the visible columns before ColIndex, then shifts right by the
        // row-header width. Example: header 25 with visible columns of 40 and 60 before the target
        // gives a left edge of 125. The top is always 0 and the height is the header height.
        float Width = 0f;
        for (int i = 0; i < ColIndex; i++)
        {
            if (Columns[i].Visible) Width = Width + Columns[i].Width;
        }

        return new RectangleF(Width + RowHeadersWidth, 0f, Columns[ColIndex].Width, ColumnHeadersHeight);
    }

    /// <summary>
    /// 获取指定列在头部的矩形区
    /// </summary>
    private Rectangle GetColumnCellRect(int ColIndex)
    {
        var Rect = GetColumnCellRectF(ColIndex);
        // Convert.ToInt16 rounds each float to the nearest integer, with halves going to even, and
        // throws OverflowException above 32767.
        return new Rectangle(Convert.ToInt16(Rect.Left), Convert.ToInt16(Rect.Top)
            , Convert.ToInt16(Rect.Width), Convert.ToInt16(Rect.Height));
    }

    /// <summary>
    /// 获取文本居中时的区域
    /// </summary>
    private Rectangle GetTextBounds(string Value, Rectangle Rect)
    {
        // Measures Value in the column-header font, then centres it in Rect. Example: a rect 30
        // wide and text 14 wide give a left offset of (30-14)/2 = 8 by integer division.
        var g = CreateGraphics();
        var s = g.MeasureString(Value, ColumnHeadersDefaultCellStyle.Font);
        var Width = Convert.ToInt16(s.Width);
        var Height = Convert.ToInt16(s.Height);
        var Left = Rect.Left + Convert.ToInt16((Rect.Width - Width) / 2);
        var Top = Rect.Top + Convert.ToInt16((Rect.Height - Height) / 2);

        var Right = Left + Width - 1;
        var Bottom = Top + Height - 1;
        return new Rectangle(Left, Top, Right, Bottom);
    }

    /// <summary>
    /// 获取顶部左上角单元格的区域
    /// </summary>
    private Rectangle GetTopCellBounds()
    {
        // The top-left corner cell, taken 4 pixels taller than the header row. OnMouseDown uses it
        // to hit-test clicks.
        return new Rectangle(0, 0, RowHeadersWidth, ColumnHeadersHeight + 4);
    }

    private Rectangle GetTopCellTextBounds()
    {
        var Rect = GetTopCellBounds();
        return new Rectangle(Rect.Left + 8, Rect.Top, Rect.Width - 8, Rect.Height);
    }

    private Rectangle GetRowHeaderCellTextBounds(Rectangle Rect)
    {
        // Insets the row's header area by 8 pixels on the left and keeps the row's full height;
        // DrawRowHeaders then centres the row number inside this area.
        return new Rectangle(Rect.Left + 8, Rect.Top, RowHeadersWidth - 8, Rect.Height);
    }

    /// <summary>
    /// 计算可见列的宽度
    /// </summary>
    private int CalcVisibleColumnsWidth()
    {
        // Skips the blank filler column, so the total covers only the visible data and extra
        // columns.
        var BColumn = BlankColumn;
        var ColumnsWidth = 0;
        for (int i = 0; i < Columns.Count; i++)
        {
            if (Columns[i] != BColumn)
            {
                if (Columns[i].Visible) ColumnsWidth = ColumnsWidth + Columns[i].Width;
            }
        }
        return ColumnsWidth;
    }

    /// <summary>
    /// 单元格渲染前
    /// </summary>
    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
    {
        base.OnCellFormatting(e);
        // Acts only on cells of the image column. The image from GetImageColumnCellImage replaces
        // the bound value; when that image is null, the bound value stays.
        var IColumn = ImageColumn;
        if (!ReferenceEquals(IColumn, null) && e.ColumnIndex == IColumn.Index)
        {
            // Repackages the column and row indexes as DataGridViewCellEventArgs because the image
            // callback takes that type.
            var CellStyle = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
            var Image = GetImageColumnCellImage(CellStyle);
            if (!ReferenceEquals(Image, null)) e.Value = Image;
        }
    }

    /// <summary>
    /// 绘制行标题
    /// </summary>
    protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
    {
        base.OnRowPostPaint(e);
        // Runs after the base row paint so the row number is drawn on top of the finished header.
        DrawRowHeaders(e);
    }

    /// <summary>
    /// 绘制
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        // The header image and check box are placed after the base paint on every repaint, so they
        // follow changes in column width and order.
        base.OnPaint(e);
        DrawImageColumnHeader(e);
        SetCheckBoxHeaders(e);
    }

    /// <summary>
    /// 当前单元格发生改变
    /// </summary>
    protected override void OnCurrentCellChanged(EventArgs e)
    {
        base.OnCurrentCellChanged(e);
        DoOnCurrentCellChanged();
    }

    /// <summary>
    /// Fallback used when no OnGetImageColumnCellImage handler is attached. Returning null leaves
    /// the cell's bound value in place; subclasses can override it.
    /// </summary>
    protected virtual Image? DoGetImageColumnCellImage(DataGridViewCellEventArgs e)
    {
        return null;
    }

    /// <summary>
    /// 绘制行标记
    /// </summary>
    protected virtual void DrawRowHeaders(DataGridViewRowPostPaintEventArgs e)
    {
        if (!DesignMode)
        {
            // Row numbers start at one, so row index 0 shows "1". Design mode draws nothing.
            var RowText = (e.RowIndex + 1).ToString();
            var TextBounds = GetTextBounds(RowText, GetRowHeaderCellTextBounds(e.RowBounds));
            // Uses the row's inherited font when there is one, otherwise the control's own font.
            e.Graphics.DrawString(RowText, e.InheritedRowStyle.Font ?? Font, new SolidBrush(RowHeadersDefaultCellStyle.ForeColor), TextBounds);
        }
    }

    /// <summary>
    /// 绘制图像列的标题
    /// </summary>
    protected virtual void DrawImageColumnHeader(PaintEventArgs e)
    {
        // Centres the column's Image inside the header rectangle. Example: a 40-pixel cell with a
        // 16-pixel image puts the image at x offset (40-16)/2 = 12.
        if (!ReferenceEquals(ImageColumn, null) && !ReferenceEquals(ImageColumn.Image, null))
        {
            var Rect = GetColumnCellRect(ImageColumn.Index);
            e.Graphics.DrawImage(ImageColumn.Image, Rect.Left + (Rect.Width - ImageColumn.Image.Width) / 2
                , Rect.Top + (Rect.Height - ImageColumn.Image.Height) / 2, ImageColumn.Image.Width, ImageColumn.Image.Height);
        }
    }

    /// <summary>
    /// 设置选择框列的标题属性
    /// </summary>
    protected virtual void SetCheckBoxHeaders(PaintEventArgs e)
    {
        if (!ReferenceEquals(CheckBoxColumn, null))
        {
            // Centres FCheckBox on the check-box column's header cell. When there is no such
            // column the box is hidden, so it never floats over another column.
            var Rect = GetColumnCellRect(CheckBoxColumn.Index);
            FCheckBox.Location = new Point(Rect.Left + Convert.ToInt16((Rect.Width - FCheckBox.Width) / 2)
                , Rect.Top + Convert.ToInt16((Rect.Height - FCheckBox.Height) / 2));
            FCheckBox.Visible = true;
        }
        else
        {
            FCheckBox.Visible = false;
        }
    }

    /// <summary>
    /// 数据出错
    /// </summary>
    protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
    {
        // Turns off both the error dialog and the rethrow, so a data error is silent unless a
        // DataError handler deals with it.
        displayErrorDialogIfNoHandler = false;
        e.ThrowException = false;
        base.OnDataError(displayErrorDialogIfNoHandler, e);
    }

    /// <summary>
    /// 当Check状态发生改变时发生
    /// </summary>
    protected virtual void DoCheckStateChanged()
    {
        if (!ReferenceEquals(OnCheckStateChange, null))
        {
            // Builds the event arguments from the current header CheckState.
            var Args = new CheckStateEventArgs(CheckState);
            OnCheckStateChange(this, Args);
        }
    }

    /// <summary>
    /// 当列发生改变是发生
    /// </summary>
    protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
    {
        base.OnColumnAdded(e);
        // Every column added other than the check-box column is forced read-only, so the check
        // boxes are the only cells a user can edit. CheckBoxColumn is looked up after the insert,
        // so a newly added check-box column is already found at its place.
        if (ReferenceEquals(e.Column, CheckBoxColumn))
        {
            e.Column.ReadOnly = false;
        }
        else
        {
            e.Column.ReadOnly = true;
        }
    }

    protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
    {
        base.OnCellValueChanged(e);
        // Passes on only value changes in the check-box column; changes in other columns go no
        // further.
        if (!ReferenceEquals(CheckBoxColumn, null) && e.ColumnIndex == CheckBoxColumn.Index)
        {
            DoCheckBoxCellValueChanged(e.RowIndex);
        }
    }


    /// <summary>
    /// 内容值发生改变
    /// </summary>
    protected override void OnCellContentClick(DataGridViewCellEventArgs e)
    {
        base.OnCellContentClick(e);
        if (!ReferenceEquals(CheckBoxColumn, null) && e.ColumnIndex == CheckBoxColumn.Index)
        {
            // BeginEdit followed by EndEdit commits the clicked check box at once, so
            // OnCellValueChanged runs on the click itself rather than when the cell later loses
            // focus.
            BeginEdit(false);
            EndEdit();
        }
    }

    /// <summary>
    /// 当Check状态发生改变时发生
    /// </summary>
    protected virtual void DoCheckBoxCellValueChanged(int RowIndex)
    {
        // Fixed order: the cell event fires, then the row event, then RefreshCheckedList updates
        // the header state and raises OnCheckStateChange.
        if (!ReferenceEquals(CheckBoxColumn, null))
        {
            if (!ReferenceEquals(OnCheckBoxCellValueChanged, null))
            {
                var Args = new DataGridViewCellEventArgs(CheckBoxColumn.Index, RowIndex);
                OnCheckBoxCellValueChanged(this, Args);
            }

            if (!ReferenceEquals(OnRowCheckStateChange, null))
            {
                var Args = new DataGridViewRowEventArgs(Rows[RowIndex]);
                OnRowCheckStateChange(this, Args);
            }
            RefreshCheckedList();
        }
    }


    /// <summary>
    /// 双击单元格时发生
    /// </summary>
    protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
    {
        base.OnCellDoubleClick(e);
        // RowIndex is -1 for a header double-click; the range check keeps those clicks from
        // reaching DataFrame.Expand.
        if (!ReferenceEquals(DataFrame, null) && e.RowIndex >= 0 && e.RowIndex < Rows.Count)
        {
            DataFrame.Expand(e.RowIndex);
        }
    }

    /// <summary>
    /// 鼠标按下时
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (e.Button == MouseButtons.Left)
        {
            // Only a left-button press inside the corner cell's bounds counts as a click on the
            // top-left cell.
            var TopCellBounds = GetTopCellBounds();
            if (TopCellBounds.Contains(e.Location))
            {
                DoTopCellClick();
            }
        }
    }

    /// <summary>
    /// 当顶部左侧的按钮按下时
    /// </summary>
    protected virtual void DoTopCellClick()
    {
        // Cycles on the header state. Checked unchecks every row, Unchecked checks every row, and
        // Indeterminate inverts each row. Example: with 3 rows and 1 checked, inverting leaves 2
        // checked and the state stays Indeterminate.
        if (Rows.Count > 0 && !ReferenceEquals(CheckBoxColumn, null))
        {
            if (CheckState == CheckState.Checked)
            {
                UnCheckedAll();
            }
            else if (CheckState == CheckState.Unchecked)
            {
                CheckedAll();
            }
            else
            {
                InvertChecked();
            }
        }

        // Raised on every corner click, even when there are no rows or no check-box column.
        if (!ReferenceEquals(OnTopLeftCellCick, null))
        {
            var Args = new EventArgs();
            OnTopLeftCellCick(this, Args);
        }
    }

    /// <summary>
    /// 行被添加时发生
    /// </summary>
    protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
    {
        base.OnRowsAdded(e);
        // The top-left header cell shows the row count, and is updated again when rows are
        // removed.
        TopLeftHeaderCell.Value = Rows.Count.ToString();
    }

    /// <summary>
    /// 行被删除时发生
    /// </summary>
    protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
    {
        base.OnRowsRemoved(e);
        TopLeftHeaderCell.Value = Rows.Count.ToString();
    }

    /// <summary>
    /// 当前数据行发生改变时
    /// </summary>
    protected virtual void DoOnCurrentCellChanged()
    {
        // Matches the grid's current row to the frame's page table by ID, not by position, so
        // sorting in the grid does not shift it. The ID cell value is turned into an integer (0
        // when it cannot be) and used in a DataTable.Select filter such as "<IdField> = 42". The
        // position of the first matching row becomes DataFrame.RowIndex. The ID column must exist
        // both in the page table and in the grid.
        if (!ReferenceEquals(CurrentRow, null) && !ReferenceEquals(DataFrame, null) && !ReferenceEquals(DataFrame.PageTable, null)
            && !ReferenceEquals(DataFrame.PageTable.Columns[DataFrame.TableIntf.ID.FieldName], null)
            && !ReferenceEquals(Columns[DataFrame.TableIntf.ID.FieldName], null))
        {
            var Rows = DataFrame.PageTable.Select($"{DataFrame.TableIntf.ID.FieldName} = {ConvertTool.TryToInt32(CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value, 0)}");
            if (!ReferenceEquals(Rows, null) && Rows.Length > 0)
            {
                DataFrame.RowIndex = DataFrame.PageTable.Rows.IndexOf(Rows[0]);
            }
        }
    }


    /// <summary>
    /// 点击列头时发生
    /// </summary>
    protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
    {
        // Only data-set frames respond; for any other frame the base handler is skipped as well,
        // so header clicks do nothing.
        if (!ReferenceEquals(DataFrame, null) && DataFrame is BSDataSetFrame)
        {
            base.OnColumnHeaderMouseClick(e);
            // Reads the sort glyph the base handler just set and copies it into DefaultView.Sort
            // using the column's DataPropertyName. The page table is then replaced by ToTable(), a
            // copy in the sorted order, so the frame's row positions follow the displayed order.
            switch (Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection)
            {
                case SortOrder.Ascending:
                    DataFrame.PageTable.DefaultView.Sort = Columns[e.ColumnIndex].DataPropertyName + " ASC";
                    break;
                case SortOrder.Descending:
                    DataFrame.PageTable.DefaultView.Sort = Columns[e.ColumnIndex].DataPropertyName + " DESC";
                    break;
                case SortOrder.None:
                    DataFrame.PageTable.DefaultView.Sort = "";
                    break;
            }
            (DataFrame as BSDataSetFrame).PageTable = (DataFrame as BSDataSetFrame).PageTable.DefaultView.ToTable();
        }
    }

    /// <summary>
    /// 当Frame发生改变时
    /// </summary>
    private void DataFrameChanged(object? sender)
    {
        // Brings both extra columns into line with the frame's ShowCheckBoxColumn and
        // ShowImageColumn flags; with no frame, both are removed.
        if (!ReferenceEquals(FDataFrame, null))
        {
            if (FDataFrame.ShowCheckBoxColumn)
                AddCheckBoxColumn();
            else
                RemoveCheckBoxColumn();

            if (FDataFrame.ShowImageColumn)
                AddImageColumn();
            else
                RemoveImageColumn();
        }
        else
        {
            RemoveCheckBoxColumn();
            RemoveImageColumn();
        }
    }


    /// <summary>
    /// 设置显示基本参数时发生
    /// </summary>
    private void DataFrameShowCheckBoxColumnChanged(object? sender, EventArgs e)
    {
        // Handler for the frame's ShowCheckBoxColumn flag. A missing frame is treated the same as
        // the flag being off.
        if (!ReferenceEquals(FDataFrame, null) && FDataFrame.ShowCheckBoxColumn)
            AddCheckBoxColumn();
        else
            RemoveCheckBoxColumn();
    }

    /// <summary>
    /// 设置显示基本参数时发生
    /// </summary>
    private void DataFrameShowImageColumnChanged(object? sender, EventArgs e)
    {
        // Same rule as above, for the frame's image column flag.
        if (!ReferenceEquals(FDataFrame, null) && FDataFrame.ShowImageColumn)
            AddImageColumn();
        else
            RemoveImageColumn();
    }

    /// <summary>
    /// 查询时发生
    /// </summary>
    private void DataFrameFillDataSet(object? sender, DataSetEventArgs e)
    {
        // FDataFrame is not null-checked here because this handler is subscribed only while a
        // frame is set.
        if (FDataFrame.ShowCheckBoxColumn)
            AddCheckBoxColumn();
        else
            RemoveCheckBoxColumn();

        if (FDataFrame.ShowImageColumn)
            AddImageColumn();
        else
            RemoveImageColumn();

        // The blank column is removed before binding and before SetGridViewColumns, so the frame
        // never sees it. It is re-added last, after auto-sizing, so it takes up the remaining
        // width.
        RemoveBlankColumn();
        if (!ReferenceEquals(FDataFrame.PageTable, null))
        {
            DataSource = FDataFrame.PageTable;
        }
        FDataFrame.SetGridViewColumns(this);
        // AllCells measures every row, so the sizing cost grows with the row count.
        AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        if (!ReferenceEquals(DataSource, null))
        {
            // The filler column is added only when a data source is bound.
            AddBlankColumn();
        }

        RefreshCheckedList();
    }

    /// <summary>
    /// 数据集发生错误时
    /// </summary>
    private void DataFrameFillDataSetError(object? sender, EventArgs e)
    {
        // Fill failed: both extra columns are dropped and the page table's DefaultView is bound.
        RemoveCheckBoxColumn();
        RemoveImageColumn();
        RemoveBlankColumn();
        if (!ReferenceEquals(FDataFrame.PageTable, null))
        {
            DataSource = FDataFrame.PageTable.DefaultView;
        }

        // When the frame reports FillDataSetError, the columns are set up by the frame's
        // TableIntf, or by a new TableIntf when the frame has none.
        if (FDataFrame is BSDataSetFrame && (FDataFrame as BSDataSetFrame)!.FillDataSetError)
        {
            if (!ReferenceEquals(FDataFrame.TableIntf, null))
            {
                FDataFrame.TableIntf.SetGridViewColumns(this);
            }
            else
            {
                var Table = new TableIntf();
                Table.SetGridViewColumns(this);
            }
        }

        AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        AddBlankColumn();
        RefreshCheckedList();
    }

    /// <summary>
    /// Tells the frame where the grid's current row sits in its data by calling Locate with that
    /// row's ID value. Returns -1 when there is no current row or the frame is not a
    /// BSDataSetFrame.
    /// </summary>
    private int OnGetCurrentRowIndex(object? sender, IntegerEventArgs e)
    {
        if (!ReferenceEquals(CurrentRow, null) && !ReferenceEquals(DataFrame, null) && DataFrame is BSDataSetFrame)
        {
            string IdFieldName = (DataFrame as BSDataSetFrame)!.TableIntf.ID!.FieldName;
            object IdValue = CurrentRow.Cells[IdFieldName].Value;

            return (DataFrame as BSDataSetFrame)!.Locate(new []{IdFieldName}, new []{IdValue});
        }
        return -1;
    }

    /// <summary>
    /// 获取当前用户选择的行列表
    /// </summary>
    private int[]? OnGetSelectedList(object? sender, ValueEventArgs e)
    {
        // Returns one frame position per checked row, in grid order, each found by calling Locate
        // with the row's ID value. Returns null when nothing is checked or the frame is not a
        // data-set frame.
        if (!ReferenceEquals(DataFrame, null) && DataFrame is BSDataSetFrame && CheckedList.Count > 0)
        {
            var IdFieldName = (DataFrame as BSDataSetFrame)!.TableIntf.ID!.FieldName;
            var IndexArray = new int[CheckedList.Count];
            for (var i = 0; i < CheckedList.Count; i++)
            {
                IndexArray[i] = (DataFrame as BSDataSetFrame)!.Locate(new[] { IdFieldName }
                    , new[] { CheckedList[i].Cells[IdFieldName].Value });
            }
            return IndexArray;
        }
        return null;
    }

    /// <summary>
    /// 当插入数据时
    /// </summary>
    private void DataFrameInsertRecord(object? sender)
    {
        //找到插入后的光标位置
        CurrentCell = Rows[Rows.Count - 1].Cells[CurrentCell!.ColumnIndex];
        RefreshCheckedList();
    }

    /// <summary>
    /// 更新记录后
    /// </summary>
    private void DataFrameUpdateRecord(object? sender)
    {
        // Repaints so the updated values show, then brings the check state up to date.
        Invalidate();
        RefreshCheckedList();
    }

    /// <summary>
    /// 获取当前光标行
    /// </summary>
    private void DataFrameGetCurrentRowIndex(object? sender)
    {
        // Gives the frame the grid's row index directly, with no ID matching, unlike
        // DoOnCurrentCellChanged. It assumes there is a current row.
        FDataFrame!.RowIndex = CurrentRow!.Index;
    }

    /// <summary>
    /// 删除当前行
    /// </summary>
    private void DataFrameDeleteCurrentRow(object? sender)
    {
        // Deletes by grid row index, then rebuilds the checked list so it drops the removed row.
        if (FDataFrame is BSDataSetFrame)
        {
            (FDataFrame as BSDataSetFrame)!.DeleteRow(CurrentRow!.Index);
            RefreshCheckedList();
        }
    }

    /// <summary>
    /// 删除所有选择行
    /// </summary>
    private void DataFrameDeleteSelectedRows(object? sender)
    {
        if (FDataFrame is BSDataSetFrame)
        {
            // Refreshing first makes the list match the cells as they are now. The frame receives
            // grid row indexes, not the Locate positions that OnGetSelectedList returns.
            RefreshCheckedList();
            var Lst = CheckedList;
            if (Lst.Count > 0)
            {
                var IndexArray = new int[Lst.Count];
                for (var i = 0; i < Lst.Count; i++)
                {
                    IndexArray[i] = Lst[i].Index;
                }
                (FDataFrame as BSDataSetFrame)!.DeleteSelectedRows(IndexArray);
            }
        }
    }

    /// <summary>
    /// 添加图像列
    /// </summary>
    public void AddImageColumn()
    {
        // Adds at most one image column, and none in design mode. The image is the frame's own
        // Image, otherwise its Module's Image.
        if (!DesignMode && ImageColumn == null)
        {
            var IColumn = new DataGridViewImageColumn
            {
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Resizable = DataGridViewTriState.False,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Frozen = true,
                MinimumWidth = ColumnHeadersHeight,
                DefaultCellStyle = { NullValue = null },
                Tag = "ImageColumn",
                ReadOnly = true,
                Visible = true
            };
            // Replaces the MinimumWidth set in the initializer above with a fixed 23.
            IColumn.MinimumWidth = 23;
            IColumn.HeaderText = "";
            if (DataFrame is not null)
            {
                if (DataFrame.Image is not null)
                {
                    IColumn.Image = DataFrame.Image;
                }
                else if (DataFrame.Module is not null)
                {
                    IColumn.Image = DataFrame.Module.Image;
                }
            }
            // In ImageColumnFirst mode the image column goes to index 0. Otherwise it goes to
            // index 1 when a check-box column holds index 0, else to index 0. Example: [Check,
            // Name] in CheckBoxColumnFirst mode becomes [Check, Image, Name].
            if (fCheckColumnMode == CheckColumnMode.ImageColumnFirst)
            {
                if (Columns.Count == 0) Columns.Add(IColumn); else Columns.Insert(0, IColumn);
            }
            else
            {
                if (CheckBoxColumn == null)
                    if (Columns.Count == 0) Columns.Add(IColumn); else Columns.Insert(0, IColumn);
                else
                    if (Columns.Count == 1) Columns.Add(IColumn); else Columns.Insert(1, IColumn);
            }
        }
    }

    /// <summary>
    /// 添加选择框列
    /// </summary>
    public void AddCheckBoxColumn()
    {
        // Mirror of AddImageColumn: check-box first, or after an existing image column at index 0.
        if (!DesignMode && CheckBoxColumn == null)
        {
            var CColumn = new DataGridViewCheckBoxColumn
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells,
                ReadOnly = false,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Resizable = DataGridViewTriState.False,
                ThreeState = false,
                Frozen = true,
                HeaderText = "",
                Visible = true,
                MinimumWidth = 23,
                Tag = "CheckBoxColumn"
            };
            if (fCheckColumnMode == CheckColumnMode.CheckBoxColumnFirst)
            {
                if (Columns.Count == 0) Columns.Add(CColumn); else Columns.Insert(0, CColumn);
            }
            else
            {
                if (ImageColumn == null)
                    if (Columns.Count == 0) Columns.Add(CColumn); else Columns.Insert(0, CColumn);
                else
                    if (Columns.Count == 1) Columns.Add(CColumn); else Columns.Insert(1, CColumn);
            }
        }
        // Runs even when no column was added, whether because one already existed or because of
        // design mode.
        FCheckBox.Visible = true;
    }

    public DataGridViewTextBoxColumn? AddBlankColumn()
    {
        // Reuses an existing filler column. In design mode it returns null when there is none.
        var BColumn = BlankColumn;
        if (!DesignMode && BColumn == null)
        {
            // Fill auto-size makes this last column take up whatever width the other columns
            // leave.
            BColumn = new DataGridViewTextBoxColumn
            {
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                ReadOnly = true,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                Resizable = DataGridViewTriState.False,
                Frozen = false,
                HeaderText = "",
                Visible = true,
                Tag = "BlankColumn"
            };
            Columns.Add(BColumn);
        }

        return BColumn;
    }

    /// <summary>
    /// 移除图像列
    /// </summary>
    public void RemoveImageColumn()
    {
        if (ImageColumn != null)
        {
            Columns.Remove(ImageColumn);
        }
    }

    /// <summary>
    /// 移除选择框列
    /// </summary>
    public void RemoveCheckBoxColumn()
    {
        if (CheckBoxColumn != null)
        {
            Columns.Remove(CheckBoxColumn);
        }
        // FCheckBox is null once Dispose has run, hence the check.
        if (!ReferenceEquals(FCheckBox, null))
        {
            FCheckBox.Visible = false;
        }
    }

    /// <summary>
    /// 移除空白列
    /// </summary>
    public void RemoveBlankColumn()
    {
        // BlankColumn searches all positions, so the filler column is removed wherever it sits.
        if (null != BlankColumn)
        {
            Columns.Remove(BlankColumn);
        }
    }

    public bool GetRowChecked(int Index)
    {
        if (Index >= 0 && Index < Rows.Count && CheckBoxColumn != null)
        {
            // Compares the cell value's text with "TRUE" ignoring case, so both the bool true and
            // the string "true" count as checked. A null value, an index out of range, or having
            // no check-box column gives false.
            return ((DataGridViewCheckBoxCell)Rows[Index].Cells[CheckBoxColumn.Index]).Value?.ToString().ToUpper() == true.ToString().ToUpper();
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 刷新选择行
    /// </summary>
    public void RefreshCheckedList()
    {
        // Rebuilt from every row each time. State rules: 0 checked gives Unchecked, all rows
        // checked gives Checked, anything else gives Indeterminate. An empty grid, or a grid with
        // no check-box column, ends up Unchecked. The CheckState setter raises OnCheckStateChange
        // even when the state has not changed.
        FCheckedList.Clear();
        if (CheckBoxColumn != null)
        {
            for (var i = 0; i < Rows.Count; i++)
                if (GetRowChecked(i)) FCheckedList.Add(Rows[i]);
        }
        if (FCheckedList.Count == 0)
            CheckState = CheckState.Unchecked;
        else if (FCheckedList.Count == Rows.Count)
            CheckState = CheckState.Checked;
        else
            CheckState = CheckState.Indeterminate;
    }

    /// <summary>
    /// 将所有可见的列全部选中
    /// </summary>
    public void CheckedAll()
    {
        if (CheckBoxColumn != null)
        {
            // Values are written only while there is a current cell. Without one, nothing changes,
            // but the list is still refreshed.
            if (CurrentCell != null)
            {
                var Index = CheckBoxColumn.Index;

                BeginEdit(false);
                for (var i = 0; i < Rows.Count; i++)
                {
                    // Each assignment goes through OnCellValueChanged, so the per-row check events
                    // and a full refresh run once for every row.
                    Rows[i].Cells[Index].Value = true;
                }

                EndEdit();

            }
            RefreshCheckedList();
        }
    }

    /// <summary>
    /// 将所有可见的列全部取消选择
    /// </summary>
    public void UnCheckedAll()
    {
        if (CheckBoxColumn != null)
        {
            if (CurrentCell != null)
            {
                var Index = CheckBoxColumn.Index;

                BeginEdit(false);
                for (var i = 0; i < Rows.Count; i++)
                {
                    Rows[i].Cells[Index].Value = false;
                }
                EndEdit();
            }
            RefreshCheckedList();
        }
    }

    /// <summary>
    /// 将所有可见的列全部反选
    /// </summary>
    public void InvertChecked()
    {
        if (CheckBoxColumn != null)
        {
            if (CurrentCell != null)
            {
                var Index = CheckBoxColumn.Index;

                BeginEdit(false);
                for (var i = 0; i < Rows.Count; i++)
                {
                    // Reads the old state through GetRowChecked, so a row with a null value
                    // becomes checked.
                    var Value = GetRowChecked(i);
                    Rows[i].Cells[Index].Value = !Value;
                }
                EndEdit();

            }
            RefreshCheckedList();
        }
    }

    /// <summary>
    /// 获取数据行图标列的图标
    /// </summary>
    public virtual Image? GetImageColumnCellImage(DataGridViewCellEventArgs e)
    {
        Image? result;
        // An attached handler takes priority over the virtual DoGetImageColumnCellImage.
        if (OnGetImageColumnCellImage is not null)
        {
            result = OnGetImageColumnCellImage(this, e);
        }
        else
        {
            result = DoGetImageColumnCellImage(e);
        }
        return result;
    }

    /// <summary>
    /// 根据列名获取列
    /// </summary>
    public DataGridViewColumn? GetColumnByName(string colname)
    {
        for (var i = 0; i < Columns.Count; i++)
        {
            // Case-insensitive comparison by ToUpper; the first matching column is returned, or
            // null when none matches.
            if (Columns[i].Name.ToUpper() == colname.ToUpper())
            {
                return Columns[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 图像列
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataGridViewImageColumn? ImageColumn
    {
        get
        {

            // Only indexes 0 and 1 are checked, and a column counts only if both its type and its
            // Tag "ImageColumn" match. In ImageColumnFirst mode only index 0 is looked at.
            // Otherwise index 1 is used when a tagged check-box column holds index 0, else index
            // 0.
            if (Columns.Count == 0)
            {
                return null;
            }

            if (CheckColumnMode == CheckColumnMode.ImageColumnFirst)
            {
                return (Columns[0] is DataGridViewImageColumn && Columns[0].Tag?.ToString() == "ImageColumn") ? Columns[0] as DataGridViewImageColumn : null;
            }

            if (Columns[0] is DataGridViewCheckBoxColumn && Columns[0].Tag?.ToString() == "CheckBoxColumn")
            {
                return Columns.Count > 1 ? (Columns[1] is DataGridViewImageColumn && Columns[1].Tag?.ToString() == "ImageColumn") ? Columns[1] as DataGridViewImageColumn : null : null;
            }

            return (Columns[0] is DataGridViewImageColumn && Columns[0].Tag?.ToString() == "ImageColumn") ? Columns[0] as DataGridViewImageColumn : null;

        }
    }

    /// <summary>
    /// 选择框列
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataGridViewCheckBoxColumn? CheckBoxColumn
    {
        get
        {

            // Same rules as ImageColumn with the roles swapped: Tag "CheckBoxColumn", index 0 in
            // CheckBoxColumnFirst mode, otherwise index 1 after a tagged image column.
            if (Columns.Count == 0)
            {
                return null;
            }

            if (CheckColumnMode == CheckColumnMode.CheckBoxColumnFirst)
            {
                return (Columns[0] is DataGridViewCheckBoxColumn && Columns[0].Tag?.ToString() == "CheckBoxColumn") ? Columns[0] as DataGridViewCheckBoxColumn : null;
            }

            if (Columns[0] is DataGridViewImageColumn && Columns[0].Tag?.ToString() == "ImageColumn")
            {
                return Columns.Count > 1 ? (Columns[1] is DataGridViewCheckBoxColumn && Columns[1].Tag?.ToString() == "CheckBoxColumn") ? Columns[1] as DataGridViewCheckBoxColumn : null : null;
            }

            return (Columns[0] is DataGridViewCheckBoxColumn && Columns[0].Tag?.ToString() == "CheckBoxColumn") ? Columns[0] as DataGridViewCheckBoxColumn : null;

        }
    }

    /// <summary>
    /// 空白列
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataGridViewTextBoxColumn? BlankColumn
    {
        get
        {
            // Unlike the two getters above, this one searches every position for the "BlankColumn"
            // tag.
            for (var i = 0; i < Columns.Count; i++)
            {
                if (Columns[i] is DataGridViewTextBoxColumn && Columns[i].Tag != null && Columns[i].Tag.ToString() == "BlankColumn")
                    return Columns[i] as DataGridViewTextBoxColumn;
            }
            return null;
        }
    }

    /// <summary>
    /// 数据框架
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public BSFrame? DataFrame
    {
        get => FDataFrame;
        set
        {
            // Detaches every handler from the old frame and clears its WorkControl before
            // attaching to the new one, so no handler is ever attached twice. The three data-set
            // callbacks are wired only for BSDataSetFrame.
            if (!ReferenceEquals(FDataFrame, null))
            {
                FDataFrame.OnFillDataSet -= DataFrameFillDataSet;
                FDataFrame.OnShowCheckBoxColumnChanged -= DataFrameShowCheckBoxColumnChanged;
                FDataFrame.OnShowImageColumnChanged -= DataFrameShowImageColumnChanged;
                FDataFrame.WorkControl = null;
                if (FDataFrame is BSDataSetFrame)
                {
                    (FDataFrame as BSDataSetFrame)!.OnGetCurrentRowIndex -= OnGetCurrentRowIndex;
                    (FDataFrame as BSDataSetFrame)!.OnGetSelectedList -= OnGetSelectedList;
                    (FDataFrame as BSDataSetFrame)!.OnFillDataSetError -= DataFrameFillDataSetError;
                }
            }
            FDataFrame = value;
            if (!ReferenceEquals(FDataFrame, null))
            {
                FDataFrame.OnFillDataSet += DataFrameFillDataSet;
                FDataFrame.OnShowCheckBoxColumnChanged += DataFrameShowCheckBoxColumnChanged;
                FDataFrame.OnShowImageColumnChanged += DataFrameShowImageColumnChanged;
                // Registers this grid as the frame's working control; the old frame's link was set
                // to null above.
                FDataFrame.WorkControl = this;
                if (FDataFrame is BSDataSetFrame)
                {
                    (FDataFrame as BSDataSetFrame)!.OnGetCurrentRowIndex += OnGetCurrentRowIndex;
                    (FDataFrame as BSDataSetFrame)!.OnGetSelectedList += OnGetSelectedList;
                    (FDataFrame as BSDataSetFrame)!.OnFillDataSetError += DataFrameFillDataSetError;
                }
            }
        }
    }

    /// <summary>
    /// 选择的行列表
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DataGridViewRowList CheckedList => FCheckedList;

    /// <summary>
    /// 发生选择状态改变时发生
    /// </summary>
    [Description("选择状态改变时发生")]
    public event CheckStateEventHandler? OnCheckStateChange;

    /// <summary>
    /// 选择框列的数据单元格单击时发生
    /// </summary>
    [Description("选择框列的数据单元格单击时发生")]
    public event DataGridViewCellEventHandler? OnCheckBoxCellValueChanged;

    /// <summary>
    /// 数据行的选择状态改变进发生
    /// </summary>
    [Description("数据行的选择状态改变进发生")]
    public event DataGridViewRowEventHandler? OnRowCheckStateChange;

    /// <summary>
    /// 顶部左测按钮被点击时发生
    /// </summary>
    [Description("数据行的选择状态改变进发生")]
    public event EventHandler? OnTopLeftCellCick;

    /// <summary>
    /// 图标列获取图片时发生
    /// </summary>
    [Description("图标列的数据行获取图标时发生")]
    public event GetCellImageEventHandler? OnGetImageColumnCellImage;

    /// <summary>
    /// 默认不允许数据列表添加行
    /// </summary>
    [DefaultValue(false)]
    public new bool AllowUserToAddRows
    {
        get
        {
            return base.AllowUserToAddRows;
        }
        set
        {
            base.AllowUserToAddRows = value;
        }
    }

    /// <summary>
    /// 默认不允许数据列表删除行
    /// </summary>				
    [DefaultValue(false)]
    public new bool AllowUserToDeleteRows
    {
        get
        {
            return base.AllowUserToDeleteRows;
        }
        set
        {
            base.AllowUserToDeleteRows = value;
        }
    }

    /// <summary>
    /// 默认不允许数据列表调节行的可见性
    /// </summary>	
    [DefaultValue(false)]
    public new bool AllowUserToResizeRows
    {
        get
        {
            return base.AllowUserToResizeRows;
        }
        set
        {
            base.AllowUserToResizeRows = value;
        }
    }

    /// <summary>
    /// Shadowed only so that [DefaultValue(false)] matches the constructor's setting; reading and
    /// writing go straight to the base property.
    /// </summary>
    [DefaultValue(false)]
    public new bool CausesValidation
    {
        get
        {
            return base.CausesValidation;
        }
        set
        {
            base.CausesValidation = value;
        }
    }

    /// <summary>
    /// 头部的高度由系统自己处理
    /// </summary>				
    [DefaultValue(DataGridViewColumnHeadersHeightSizeMode.DisableResizing)]
    public new DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode
    {
        get
        {
            return base.ColumnHeadersHeightSizeMode;
        }
        set
        {
            base.ColumnHeadersHeightSizeMode = value;
        }
    }

    /// <summary>
    /// 默认并不允许多选
    /// </summary>				
    [DefaultValue(false)]
    public new bool MultiSelect
    {
        get
        {
            return base.MultiSelect;
        }
        set
        {
            base.MultiSelect = value;
        }
    }

    /// <summary>
    /// 缺省选择方式为选择行头
    /// </summary>
    [DefaultValue(DataGridViewSelectionMode.RowHeaderSelect)]
    public new DataGridViewSelectionMode SelectionMode
    {
        get
        {
            return base.SelectionMode;
        }
        set
        {
            base.SelectionMode = value;
        }
    }

    /// <summary>
    /// 当更改单元格的内容时，默认不显示铅笔图标
    /// </summary>
    [DefaultValue(false)]
    public new bool ShowEditingIcon
    {
        get
        {
            return base.ShowEditingIcon;
        }
        set
        {
            base.ShowEditingIcon = value;
        }
    }

    /// <summary>
    /// 行宽度根据行数自动调节
    /// </summary>
    [DefaultValue(25)]
    public new int RowHeadersWidth
    {
        get
        {
            // Each read resets the width to the measured text of the row count plus "00", plus 2
            // pixels. Example: 150 rows measures "15000". Reading the property therefore also
            // calls the setter.
            RowHeadersWidth = Convert.ToInt16(CreateGraphics().MeasureString(Rows.Count + "00", RowHeadersDefaultCellStyle.Font).Width + 2);
            return base.RowHeadersWidth;
        }
        set
        {
            base.RowHeadersWidth = value;
        }
    }

    /// <summary>
    /// 将宽度调节方式设为不可调
    /// </summary>
    [DefaultValue(DataGridViewRowHeadersWidthSizeMode.DisableResizing)]
    public new DataGridViewRowHeadersWidthSizeMode RowHeadersWidthSizeMode
    {
        get
        {
            return base.RowHeadersWidthSizeMode;
        }
        set
        {
            base.RowHeadersWidthSizeMode = value;
        }
    }

    /// <summary>
    /// checkbox列与image列的先后位置
    /// </summary>
    [Category("布局")]
    public CheckColumnMode CheckColumnMode
    {
        get => fCheckColumnMode;
        set
        {
            // Changing the mode removes both extra columns and adds both back in the new order,
            // inside SuspendLayout/ResumeLayout. Both are added back whatever the frame's Show
            // flags say.
            if (fCheckColumnMode != value)
            {
                fCheckColumnMode = value;
                SuspendLayout();
                RemoveCheckBoxColumn();
                RemoveImageColumn();
                AddCheckBoxColumn();
                AddImageColumn();
                ResumeLayout();
            }

        }
    }

    /// <summary>
    /// 设置列表选择状态
    /// </summary>
    public CheckState CheckState
    {
        // Reads FCheckBox without a null check, unlike the setter below.
        get => FCheckBox.CheckState;
        set
        {
            if (FCheckBox != null)
            {
                // Raises OnCheckStateChange on every assignment, even when the value is unchanged.
                FCheckBox.CheckState = value;
                if (OnCheckStateChange is not null)
                {
                    var Args = new CheckStateEventArgs(FCheckBox.CheckState);
                    OnCheckStateChange(this, Args);
                }

            }
        }
    }
}
