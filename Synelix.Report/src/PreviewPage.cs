/*
 * Represents one preview page, which owns its cells, rows, merge group and row group. Each of
 * these is created once in the constructor with this page as owner, so every collection's Page
 * property leads back here. The fields are assigned nowhere else, so the properties return the
 * same instances for the page's whole lifetime. The finalizer empties the cells, the rows and the
 * merge group.
 */
namespace Synelix.Report
{
    /// <summary>
    /// 预览页面
    /// </summary>
    class PreviewPage : PreviewElement
    {
        PreviewCellCollection FCells = null;
        PreviewRowCollection FRows = null;

        /// <summary>
        /// 一维数组,多个单元格公用一个集合
        /// </summary>
        PreviewCellMergeCollectionGroup FMergeGroup = null;
        /// <summary>
        /// 一维数组,多行公用一个单元格集合
        /// </summary>
        PreviewRowCollectionGroup FRowGroup = null;

        #region 构造析构
        /// <summary>
        /// 构造对象实例
        /// </summary>
        internal PreviewPage()
        {
            // The page passes itself to each collection; the cell collection and both group
            // constructors only store that reference.
            FCells = new PreviewCellCollection(this);
            FRows = new PreviewRowCollection(this);

            FMergeGroup = new PreviewCellMergeCollectionGroup(this);
            FRowGroup = new PreviewRowCollectionGroup(this);
        }
        /// <summary>
        /// 释放对象实例
        /// </summary>
        ~PreviewPage()
        {
            FCells.Clear();
            FRows.Clear();

            FMergeGroup.Clear();
        }
        #endregion 构造析构
        #region 属性
        /// <summary>
        /// 获取页面的单元格集合
        /// </summary>
        internal PreviewCellCollection Cells
        {
            get
            {
                return FCells;
            }
        }

        /// <summary>
        /// 获取页面的行集合
        /// </summary>
        internal PreviewRowCollection Rows
        {
            get
            {
                return FRows;
            }
        }

        /// <summary>
        /// 获取单元格合并集合
        /// </summary>
        internal PreviewCellMergeCollectionGroup MergeGroup
        {
            get
            {
                return FMergeGroup;
            }
        }

        /// <summary>
        /// 获取行集合组
        /// </summary>
        internal PreviewRowCollectionGroup RowGroup
        {
            get
            {
                return FRowGroup;
            }
        }
        #endregion 属性
    }
}
