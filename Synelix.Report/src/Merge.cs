/*
 * Groups report cells into one merged region and answers geometry questions about it. Cells are
 * kept in FInnerList in the order they were added, and the first one is treated as the master
 * cell. The row and column bounds are recomputed by scanning every member on each call, with -1
 * meaning the merge is empty. Pixel sizes combine those bounds with the page's column widths and
 * row heights. ClientRect also applies the report's Scale, reached through the owning collection,
 * page, page collection and report. Membership is saved as cell indexes and rebuilt on load or
 * copy by calling each cell's MergeTo with this merge.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Collections;

namespace Synelix.Report
{
    public class Merge : ReportElement
    {
        /// <summary>
        /// Member cells in the order they were added; index 0 is MasterCell, and Add keeps each
        /// cell at most once.
        /// </summary>
        private ArrayList FInnerList;
        /// <summary>
        /// Owning collection; Page, Pages, Report and Scale are all reached through it, so none of
        /// them can be used after Dispose sets it to null.
        /// </summary>
        private MergeCollection FCollection;

        public Merge(MergeCollection collection)
        {
            FInnerList = new ArrayList();
            FCollection = collection;
        }

        public override string Name
        {
            get { return "Merge"; }
        }

        #region --属性Display--
        public override string Display
        {
            get
            {
                return "合并项";
            }
        }
        #endregion

        #region public void Add(ReportCell Cell)    -- 添加
        /// <summary>
        /// Adding a cell that is already a member does nothing, so the list never holds the same
        /// cell twice and the first added cell stays the master.
        /// </summary>
        public void Add(ReportCell Cell)
        {
            if (FInnerList.IndexOf(Cell) == -1)
            {
                FInnerList.Add(Cell);
            }
        }
        #endregion

        #region public void Remove(ReportCell Cell) -- 删除
        /// <summary>
        /// A cell that is not a member is ignored; removing the master makes the next cell in the
        /// list the new MasterCell.
        /// </summary>
        public void Remove(ReportCell Cell)
        {
            if (FInnerList.IndexOf(Cell) >= 0)
            {
                FInnerList.Remove(Cell);
            }
        }
        #endregion

        #region public void Clear() -- 清除
        /// <summary>
        /// Detaches every member by setting its Merge reference to null before emptying the list,
        /// so no cell keeps pointing at this merge; unlike UnMerge it does not call the cells' own
        /// UnMerge.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Merge = null;
            }
            FInnerList.Clear();
        }
        #endregion

        #region public void UnMerge() -- 取消合并
        public void UnMerge()
        {
            // Always works on the first cell, and the loop ends only when each ReportCell.UnMerge
            // call removes that cell from this list and so lowers Count.
            while (Count>0)
            {
                this[0].UnMerge();
            }
        }
        #endregion

        #region public int IndexOf(ReportCell Value)     -- 判断位置
        public int IndexOf(ReportCell Value)
        {
            return FInnerList.IndexOf(Value);
        }
        #endregion

        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }
        public void CopyTo(Array array)
        {
            FInnerList.CopyTo(array);
        }
        public void CopyTo(int index, Array array, int arrayindex, int count)
        {
            FInnerList.CopyTo(index, array, arrayindex, count);
        }

        #region public void InsertColumn(int ColumnIndex)  -- 插入列
        /// <summary>
        /// Walks every row of the given column and merges in each cell whose row and column lie
        /// inside the current bounding box. On an empty merge all bounds are -1, so no cell with
        /// non-negative indexes qualifies. If MergeTo adds the cell to this list, a cell already
        /// inside the box leaves the bounds unchanged, so re-reading them on each pass gives the
        /// same box throughout.
        /// </summary>
        public void InsertColumn(int ColumnIndex)
        {
            for (int i = 0; i < Collection.Page.RowCount; i++)
            {
                ReportCell Cell = Collection.Page.CellOf(i, ColumnIndex);
                if (Cell.RowIndex >= MinRowIndex && Cell.RowIndex <= MaxRowIndex && Cell.ColumnIndex >= MinColumnIndex && Cell.ColumnIndex <= MaxColumnIndex)
                {
                    Cell.MergeTo(this);
                }
            }

        }
        #endregion

        #region public void InsertRow(int RowIndex)     -- 插入行
        /// <summary>
        /// Same test as InsertColumn but across every column of one row; with bounds rows 2..5 and
        /// columns 1..3, calling it for row 4 merges the cells at columns 1, 2 and 3 of that row
        /// and skips the rest.
        /// </summary>
        public void InsertRow(int RowIndex)
        {
            for (int i = 0; i < Collection.Page.ColumnCount; i++)
            {
                ReportCell Cell = Collection.Page.CellOf(RowIndex, i);
                if (Cell.RowIndex >= MinRowIndex && Cell.RowIndex <= MaxRowIndex && Cell.ColumnIndex >= MinColumnIndex && Cell.ColumnIndex <= MaxColumnIndex)
                {
                    Cell.MergeTo(this);
                }
            }
        }
        #endregion

        #region 属性

        #region --属性Collection--
        /// <summary>
        /// * 模版对象集合
        /// </summary>
        public MergeCollection Collection
        {
            get
            {
                return FCollection;
            }
        }
        #endregion

        #region public ReportPage Page  -- 属性Page
        public ReportPage Page
        {
            get
            {
                return FCollection.Page;
            }
        }
        #endregion

        #region --属性Pages--
        /// <summary>
        /// * 获取表格页集合
        /// </summary>
        public ReportPageCollection Pages
        {
            get
            {
                return Page.Pages;
            }
        }

        #endregion

        #region public GridReport Report    -- 属性Report
        public GridReport Report
        {
            get
            {
                return Pages.Report;
            }
        }
        #endregion

        #region --属性Scale--
        /// <summary>
        /// * 获取缩放比例
        /// </summary>
        public int Scale
        {
            get
            {
                return Report.Scale;
            }
        }
        #endregion

        #region public ReportCell this[int Index]   -- 属性this[int Index]
        /// <summary>
        /// Casts the stored object back to ReportCell; an index outside 0..Count-1 throws from the
        /// underlying ArrayList.
        /// </summary>
        public ReportCell this[int Index]
        {
            get
            {
                return (ReportCell)FInnerList[Index];
            }
        }
        #endregion

        #region --属性GetObjects--

        /// <summary>
        /// Returns a copy of the members in list order, or null rather than an empty array when
        /// there are none, so callers must check for null.
        /// </summary>
        public ReportCell[] GetObjects()
        {
            if (Count > 0)
            {
                ReportCell[] FObjects = new ReportCell[Count];
                CopyTo(FObjects);
                return FObjects;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region public ReportCell MasterCell -- 属性MasterCell(主单元格)
        /// <summary>
        /// The master is the first cell added, not the one at the smallest position, so it is the
        /// top-left cell only when the top-left cell was added first.
        /// </summary>
        public ReportCell MasterCell
        {
            get
            {
                if (Count > 0)
                {
                    return this[0];
                }
                return null;
            }
        }
        #endregion

        #region public ReportCell TopLeftCell    -- 左上，同MasterCell
        public ReportCell TopLeftCell
        {
            get
            {
                return MasterCell;
            }
        }
        #endregion

        #region public int MinRowIndex           -- 行下标的最小值
        public int MinRowIndex
        {
            get
            {
                if (Count == 0)
                {
                    return -1;
                }
                // Starts from the last row index of the master's page and lowers it to the
                // smallest member row; for members in rows 3, 1 and 4 the result is 1.
                int min = MasterCell.Page.RowCount - 1;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].RowIndex < min)
                    {
                        min = this[i].RowIndex;
                    }
                }
                return min;
            }
        }
        #endregion

        #region public int MaxRowIndex            -- 行下标的最大值
        public int MaxRowIndex
        {
            get
            {
                if (Count == 0)
                {
                    return -1;
                }
                // Starts at 0, which is no greater than any member row index, and raises it to the
                // largest; for rows 3, 1 and 4 the result is 4.
                int max = 0;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].RowIndex > max)
                    {
                        max = this[i].RowIndex;
                    }
                }
                return max;
            }
        }
        #endregion

        #region public int MinColumnIndex        -- 列下标的最小值
        public int MinColumnIndex
        {
            get
            {
                if (Count == 0)
                {
                    return -1;
                }
                // Same scan as MinRowIndex but over column indexes, starting from the page's last
                // column index.
                int min = MasterCell.Page.ColumnCount - 1;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].ColumnIndex < min)
                    {
                        min = this[i].ColumnIndex;
                    }
                }
                return min;
            }
        }
        #endregion

        #region public int MaxColumnIndex        -- 列下标的最大值
        public int MaxColumnIndex
        {
            get
            {
                if (Count == 0)
                {
                    return -1;
                }
                // Same scan as MaxRowIndex but over column indexes.
                int max = 0;
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].ColumnIndex > max)
                    {
                        max = this[i].ColumnIndex;
                    }
                }
                return max;
            }
        }
        #endregion

        #region public ReportCell TopRightCell   -- 获取Merge对象的TopRightCell坐标
        public ReportCell TopRightCell
        {
            get
            {
                if (Count == 0)
                {
                    return null;
                }
                // Corners are looked up on the page from the computed bounds, so they are the
                // box's corners even when that page cell was never added to the merge.
                return MasterCell.Page.CellOf(MinRowIndex, MaxColumnIndex);
            }
        }
        #endregion

        #region public ReportCell BottomRightCell-- 获取Merge对象的BottomRightCell坐标
        public ReportCell BottomRightCell
        {
            get
            {
                if (Count == 0)
                {
                    return null;
                }
                return MasterCell.Page.CellOf(MaxRowIndex, MaxColumnIndex);
            }
        }
        #endregion

        #region public ReportCell BottomLeftCell -- 获取Merge对象的BottomLeft坐标
        public ReportCell BottomLeftCell
        {
            get
            {
                if (Count == 0)
                {
                    return null;
                }
                return MasterCell.Page.CellOf(MaxRowIndex, MinColumnIndex);
            }
        }
        #endregion

        #region --属性ClientRect--
        /// <summary>
        /// * 真实合拼Cell区域
        /// </summary>
        public Rectangle ClientRect
        {
            get
            {
                if (Count == 0)
                {
                    return Rectangle.Empty;
                }
                // Left, top, width and height are each scaled by Scale as a percentage with
                // integer division; with Scale 150 a Width of 33 becomes 4950 / 100 = 49.
                return new Rectangle(Left * Scale / 100, Top * Scale / 100, Width * Scale / 100, Height * Scale / 100);
            }

        }
        #endregion

        #region public int Width -- 获取Merge所合并对象的宽度
        public int Width
        {
            get
            {
                if (Count == 0)
                {
                    return 0;
                }
                int result = 0;
                // Sums every page column between the bounds, including columns with no member
                // cell; members in columns 2 and 4 with column widths 50, 60 and 70 give 180.
                for (int i = MinColumnIndex; i <= MaxColumnIndex; i++)
                {
                    result += MasterCell.Page.Columns[i].Width;
                }
                return result;
            }
        }
        #endregion

        #region public int Height -- 获取Merge所合并对象的高度
        public int Height
        {
            get
            {
                if (Count == 0)
                {
                    return 0;
                }
                int result = 0;
                // Sums row heights from MinRowIndex to MaxRowIndex inclusive, the same way Width
                // sums columns.
                for (int i = MinRowIndex; i <= MaxRowIndex; i++)
                {
                    result += MasterCell.Page.Rows[i].Height;
                }
                return result;
            }
        }
        #endregion

        #region public int Top   -- 属性Top
        public int Top
        {
            get
            {
                if (Count == 0)
                {
                    return 0;
                }
                // Top and Left come from MasterCell rather than from the minimum bounds, while
                // Bottom and Right come from BottomRightCell.
                return MasterCell.Top;
            }
        }
        #endregion

        #region public int Bottom        -- 属性Bottom
        public int Bottom
        {
            get
            {
                if (Count == 0)
                {
                    return 0;
                }
                return BottomRightCell.Bottom;
            }
        }
        #endregion

        #region public int Left  -- 属性Left
        public int Left
        {
            get
            {
                if (Count == 0)
                {
                    return 0;
                }
                return MasterCell.Left;
            }
        }
        #endregion

        #region public int Right -- 属性Right
        public int Right
        {
            get
            {
                if (Count == 0)
                {
                    return 0;
                }
                return BottomRightCell.Right;
            }
        }
        #endregion

        #region public int Count -- 属性Count
        public int Count
        {
            get
            {
                return FInnerList.Count;
            }
        }
        #endregion

        #endregion

        #region public override void SaveToXmlNode(XmlElement Node) -- 保存
        /// <summary>
        /// Writes one Cell child per member, in list order, carrying the cell's Index, after the
        /// base element has saved its own data.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            XmlElement key;
            for (int i = 0; i < Count; i++)
            {
                key = Node.OwnerDocument.CreateElement("Cell");
                Node.AppendChild(key);
                key.SetAttribute("Index", this[i].Index.ToString());
            }
        }
        #endregion

        #region public override void LoadFromXmlNode(XmlElement Node) -- 加载xml
        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // Clears first so the loaded members replace the existing ones instead of adding to
            // them.
            Clear();
            int Index;
            XmlElement key;
            ReportCell Cell;
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                key = Node.ChildNodes[i] as XmlElement;
                // Only children with an Index attribute are used; each index is resolved against
                // the owning collection's page, with 0 passed as the default argument to the
                // attribute reader.
                if (key.HasAttribute("Index"))
                {
                    Index = Enterprise.XmlUtils.GetAttributeAsInteger(key, "Index", 0);
                    Cell = Collection.Page.Cells[Index];
                    // Membership is restored through the cell's MergeTo rather than by adding to
                    // FInnerList directly.
                    Cell.MergeTo(this);
                }
            }
        }
        #endregion

        #region public override void Assign(ReportElement Source, bool Recursion = false)  -- 赋值
        /// <summary>
        /// Copies membership by cell Index rather than by reference. Each source cell's Index is
        /// looked up in this merge's own Page, so a copy on another page takes the cells at the
        /// same positions there. Existing members are cleared first, and a source that is not a
        /// Merge only gets the base copy.
        /// </summary>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            base.Assign(Source, Recursion);
            if (Source is Merge)
            {
                Clear();
                for (int i = 0; i < (Source as Merge).Count; i++)
                {
                    int Index = (Source as Merge)[i].Index;
                    Page.Cells[Index].MergeTo(this);
                }
            }
        }
        #endregion

        #region public override void Dispose() -- 释放
        public override void Dispose()
        {
            // Clear runs first, so the cells are detached while they are still listed.
            Clear();
            FCollection = null;
            base.Dispose();
        }
        #endregion
    }
}
