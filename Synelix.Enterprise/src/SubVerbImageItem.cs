/*
 * Holds one entry of a sub-action icon collection: an action name, its action index and an icon
 * index, plus a read-only link back to the collection that owns it.
 */
namespace Synelix.Enterprise
{
    #region 子动作图标集合项
    /// <summary>
    /// 子动作图标集合项
    /// </summary>
    public class SubVerbImageItem
    {
        private SubVerbImageCollection FCollection;
        /// <summary>
        /// The owning collection is fixed here, because Collection has no setter, so an item cannot
        /// be moved to another collection later.
        /// </summary>
        public SubVerbImageItem(SubVerbImageCollection collection)
        {
            this.FCollection = collection;
        }

        /// <summary>
        /// 动作名称
        /// </summary>
        public string VerbName { get; set; }

        /// <summary>
        /// 图标索引
        /// </summary>
        public int ImageIndex { get; set; }

        /// <summary>
        /// 集合
        /// </summary>
        public SubVerbImageCollection Collection
        {
            get
            {
                return FCollection;
            }
        }

        /// <summary>
        /// 动作索引
        /// </summary>
        public int VerbIndex { get; set; }
    }
    #endregion
}
