/*
 * Defines the per-page containers of the preview model: a cell that records a report cell's print
 * text and image, and several ICollection wrappers over an ArrayList. Each wrapper is tied to the
 * PreviewPage passed to its constructor. PreviewCellCollection creates cells from ReportCell
 * objects and sets each cell's back reference, so the cell can report its own index.
 * PreviewCellMerge holds existing cells without changing that reference, and the two group types
 * hold row collections and merge collections. In every wrapper a finalizer clears and nulls the
 * list, after which Count reports 0 and the indexers return null.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Synelix.Enterprise;


namespace Synelix.Report
{
    /// <summary>
    /// 行集合组,多行公用一个单元格集合
    /// </summary>
    class PreviewRowCollectionGroup : System.Collections.ICollection
    {
        /// <summary>
        /// Untyped storage; Add accepts only PreviewRowCollection, so the cast in the indexer holds
        /// for every item added through this class.
        /// </summary>
        private System.Collections.ArrayList FInnerList;
        private PreviewPage FPage;

        #region 构造析构
        /// <summary>
        /// 构造对象实例
        /// </summary>
        internal PreviewRowCollectionGroup(PreviewPage Page)
        {
            // The page is only stored here and returned through Page.
            FPage = Page;
            FInnerList = new System.Collections.ArrayList();
        }
        /// <summary>
        /// 释放对象实例
        /// </summary>
        ~PreviewRowCollectionGroup()
        {
            if (FInnerList != null)
            {
                FInnerList.Clear();
                FInnerList = null;
            }
        }
        #endregion 构造析构

        #region ICollection 成员
        public void CopyTo(System.Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                if (FInnerList == null)
                    return 0;
                else
                    return FInnerList.Count;
            }
        }

        public bool IsSynchronized
        {
            // Not synchronized; callers that share an instance across threads have to lock on
            // SyncRoot, which is the collection itself.
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }
        #endregion
        #region IEnumerable 成员
        public System.Collections.IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }
        #endregion

        internal void Clear()
        {
            if (FInnerList != null)
                FInnerList.Clear();
        }

        internal void Add(PreviewRowCollection rowcollection)
        {
            FInnerList.Add(rowcollection);
        }

        /// <summary>
        /// This indexer has no range check: an index outside 0..Count-1 makes ArrayList throw
        /// ArgumentOutOfRangeException, whereas the cell indexers return null.
        /// </summary>
        internal PreviewRowCollection this[int index]
        {
            get
            {
                if (FInnerList == null)
                    return null;
                return (PreviewRowCollection)FInnerList[index];
            }
        }

        internal PreviewPage Page
        {
            get
            {
                return FPage;
            }
        }
    }

    /// <summary>
    /// 单元格合并集合组,多个单元格公用一个集合
    /// </summary>
    class PreviewCellMergeCollectionGroup : System.Collections.ICollection
    {
        /// <summary>
        /// Holds only PreviewCellMergeCollection items, since Add takes no other type.
        /// </summary>
        private System.Collections.ArrayList FInnerList;
        private PreviewPage FPage;

        #region 构造析构
        /// <summary>
        /// 构造对象实例
        /// </summary>
        internal PreviewCellMergeCollectionGroup(PreviewPage Page)
        {
            FPage = Page;
            FInnerList = new System.Collections.ArrayList();
        }
        /// <summary>
        /// 释放对象实例
        /// </summary>
        ~PreviewCellMergeCollectionGroup()
        {
            if (FInnerList != null)
            {
                FInnerList.Clear();
                FInnerList = null;
            }
        }
        #endregion 构造析构

        #region ICollection 成员
        public void CopyTo(System.Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                if (FInnerList == null)
                    return 0;
                else
                    return FInnerList.Count;
            }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }
        #endregion
        #region IEnumerable 成员
        public System.Collections.IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }
        #endregion

        internal void Clear()
        {
            if (FInnerList != null)
                FInnerList.Clear();
        }

        internal void Add(PreviewCellMergeCollection mergecollection)
        {
            FInnerList.Add(mergecollection);
        }

        /// <summary>
        /// As in the row group, a bad index throws from ArrayList instead of returning null.
        /// </summary>
        internal PreviewCellMergeCollection this[int index]
        {
            get
            {
                if (FInnerList == null)
                    return null;
                return (PreviewCellMergeCollection)FInnerList[index];
            }
        }

        internal PreviewPage Page
        {
            get
            {
                return FPage;
            }
        }
    }

    /// <summary>
    /// 预览单元格
    /// </summary>
    class PreviewCell : PreviewElement
    {
        /// <summary>
        /// Fixed at construction; because it is a string, later changes to the report cell's values
        /// do not reach it.
        /// </summary>
        private string FText;
        /// <summary>
        /// Owned by this cell: created in the constructor and released in Dispose.
        /// </summary>
        private EmbedImage FEmbedImage;
        private ReportCell FCell;
        /// <summary>
        /// Set by PreviewCellCollection.Add; Index depends on it.
        /// </summary>
        private PreviewCellCollection FCells;

        #region 构造析构
        /// <summary>
        /// 构造对象实例
        /// </summary>
        internal PreviewCell(ReportCell cell)
        {
            FCell = cell;
            // A null print value gives an empty string, so Text never returns null. GetPrintValues
            // is called once for the test and again for the text.
            if (cell.GetPrintValues() != null)
                FText = cell.GetPrintValues().ToString();
            else
                FText = "";

            // Without an embedded object FEmbedImage stays null, and EmbedImage returns null for
            // this cell.
            if (cell.EmbedObject != null)
            {
                // A separate EmbedImage, filled through Assign, belongs to this preview cell and
                // is disposed with it.
                FEmbedImage = new EmbedImage();
                FEmbedImage.Assign(cell.EmbedObject);
            }
        }
        /// <summary>
        /// 释放对象实例
        /// </summary>
        protected override void Dispose()
        {
            // The image is released before base cleanup and the field is nulled, so a second
            // Dispose skips it.
            if (FEmbedImage != null)
            {
                FEmbedImage.Dispose();
                FEmbedImage = null;
            }
            base.Dispose();
        }
        #endregion 构造析构

        #region 属性
        /// <summary>
        /// 获取单元格的打印文本
        /// </summary>
        internal string Text
        {
            get
            {
                return FText;
            }
        }

        /// <summary>
        /// 获取单元格的嵌入图片
        /// </summary>
        internal EmbedImage EmbedImage
        {
            get
            {
                return FEmbedImage;
            }
        }

        /// <summary>
        /// 获取对应的报表单元格
        /// </summary>
        internal ReportCell Cell
        {
            get
            {
                return FCell;
            }
        }

        /// <summary>
        /// 获取单元格在集合中的索引
        /// </summary>
        internal int Index
        {
            get
            {
                // Needs Cells to be set, which PreviewCellCollection.Add does; returns -1 once the
                // cell is no longer in that collection, for example after Clear.
                return FCells.IndexOf(this);
            }
        }

        /// <summary>
        /// 获取或设置所属的单元格集合
        /// </summary>
        public PreviewCellCollection Cells
        {
            get
            {
                return FCells;
            }
            set
            {
                FCells = value;
            }
        }
        #endregion 属性

        internal void PrintTo(ReportCell cell)
        {
            // The target report cell takes its print state from the report cell that this preview
            // cell wraps.
            cell.PrintFrom(FCell);
        }
    }

    /// <summary>
    /// 预览单元格集合
    /// </summary>
    class PreviewCellCollection : System.Collections.ICollection
    {
        private System.Collections.ArrayList FInnerList;
        private PreviewPage FPage;

        #region 构造析构
        /// <summary>
        /// 构造对象实例
        /// </summary>
        internal PreviewCellCollection(PreviewPage Page)
        {
            FPage = Page;
            FInnerList = new System.Collections.ArrayList();
        }
        /// <summary>
        /// 释放对象实例
        /// </summary>
        ~PreviewCellCollection()
        {
            if (FInnerList != null)
            {
                FInnerList.Clear();
                FInnerList = null;
            }
        }
        #endregion 构造析构

        #region ICollection 成员
        public void CopyTo(System.Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                if (FInnerList == null)
                    return 0;
                else
                    return FInnerList.Count;
            }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }
        #endregion
        #region IEnumerable 成员
        public System.Collections.IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }
        #endregion

        internal void Clear()
        {
            if (FInnerList != null)
                FInnerList.Clear();
        }

        /// <summary>
        /// Appends the new cell and then sets its Cells back reference, so Index already works on
        /// the returned cell.
        /// </summary>
        internal PreviewCell Add(ReportCell cell)
        {
            PreviewCell previewCell = new PreviewCell(cell);
            FInnerList.Add(previewCell);
            previewCell.Cells = this;
            return previewCell;
        }

        internal PreviewCell this[int index]
        {
            get
            {
                if (FInnerList == null)
                    return null;
                // Out-of-range indexes return null instead of throwing; on an empty collection
                // even index 0 returns null.
                if (index >= 0 && index < FInnerList.Count)
                    return (PreviewCell)FInnerList[index];
                return null;
            }
        }

        internal PreviewPage Page
        {
            get
            {
                return FPage;
            }
        }

        /// <summary>
        /// ArrayList.IndexOf searches from the start and returns -1 when the cell is absent.
        /// </summary>
        internal int IndexOf(PreviewCell value)
        {
            return FInnerList.IndexOf(value);
        }
    }

    /// <summary>
    /// 单元格合并集合
    /// </summary>
    class PreviewCellMerge : System.Collections.ICollection
    {
        /// <summary>
        /// Cells added here keep their Cells property pointing at the collection that created them,
        /// so a cell's Index refers to that collection, not to its position in this one.
        /// </summary>
        private System.Collections.ArrayList FInnerList;
        private PreviewPage FPage;

        #region 构造析构
        /// <summary>
        /// 构造对象实例
        /// </summary>
        internal PreviewCellMerge(PreviewPage Page)
        {
            FPage = Page;
            FInnerList = new System.Collections.ArrayList();
        }
        /// <summary>
        /// 释放对象实例
        /// </summary>
        ~PreviewCellMerge()
        {
            if (FInnerList != null)
            {
                FInnerList.Clear();
                FInnerList = null;
            }
        }
        #endregion 构造析构

        #region ICollection 成员
        public void CopyTo(System.Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                if (FInnerList == null)
                    return 0;
                else
                    return FInnerList.Count;
            }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }
        #endregion
        #region IEnumerable 成员
        public System.Collections.IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }
        #endregion

        internal void Clear()
        {
            if (FInnerList != null)
                FInnerList.Clear();
        }

        /// <summary>
        /// Stores the existing cell unchanged and allows duplicates, since ArrayList does not check
        /// for them.
        /// </summary>
        internal void Add(PreviewCell cell)
        {
            FInnerList.Add(cell);
        }

        internal PreviewCell this[int index]
        {
            get
            {
                if (FInnerList == null)
                    return null;
                // Follows the same bounds rule as PreviewCellCollection: any index outside
                // 0..Count-1 yields null.
                if (index >= 0 && index < FInnerList.Count)
                    return (PreviewCell)FInnerList[index];
                return null;
            }
        }

        internal PreviewPage Page
        {
            get
            {
                return FPage;
            }
        }
    }
}
