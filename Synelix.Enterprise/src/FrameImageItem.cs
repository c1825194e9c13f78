/*
 * Holds one frame type entry of a FrameImageCollection: its type name, frame and display names,
 * image index and its own list of verb images. Each item keeps a reference to the collection that
 * created it. The type name must not match another item in that collection, and Index is looked up
 * again on every read.
 */
using System;
using System.ComponentModel;

namespace Synelix.Enterprise
{
	/// <summary>
	/// 框体图形对象	
	/// </summary>
	public class FrameImageItem
	{
		private FrameImageCollection FCollection;
		private VerbImageCollection FVerbList;
		private string FFrameTypeName;

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="collection">集合对象</param>
		public FrameImageItem(FrameImageCollection collection)
		{
			FCollection = collection;
			FVerbList =new VerbImageCollection();
		}
		/// <summary>
		/// 类型名称
		/// </summary>
        public string FrameTypeName
		{
			get
			{
                return FFrameTypeName;
			}
			set
			{
                // A match at this item's own position is allowed, so setting the current name
                // again passes. A match at any other position throws, and the old name is kept.
                int i = Collection.IndexOfFrameTypeName(value);
				if (i>=0&i!=Index)
				{
					throw new System.Exception(string.Format("类型[{0}]已经存在!",value));
				}
                FFrameTypeName = value;
			}
		}
		/// <summary>
		/// 框体名称
		/// </summary>
		public string FrameName{get;set;}
		/// <summary>
		/// 显示名称
		/// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 图形索引
        /// </summary>
        public int ImageIndex { get; set; }
        /// <summary>
        /// 集合对象
        /// </summary>
        public FrameImageCollection Collection
        {
            get { return FCollection; }
        }
        /// <summary>
        /// 动作图形清单
        /// </summary>
        public VerbImageCollection VerbList
        {
            get { return FVerbList; }
        }
        /// <summary>
        /// 对象序号
        /// </summary>
        public int Index
		{
			get
			{
				// This is not cached, so it follows any reordering of the collection. It is
				// negative while the item is not in the collection.
				return FCollection.IndexOf(this);
			}
		}
	}
}
