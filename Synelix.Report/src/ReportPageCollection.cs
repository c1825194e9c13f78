/*
 * Keeps the ordered pages of one GridReport in an ArrayList. Add and Insert create each page with
 * this collection as its owner, while Remove, Delete, Clear and Dispose dispose every page they
 * drop. SaveToXmlNode writes one child element per page, named after the page's runtime type, and
 * LoadFromXmlNode clears the list and rebuilds one page per child node in document order.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Xml;

using Synelix.Enterprise;

namespace Synelix.Report
{
    /// <summary>
    /// 对象集合
    /// </summary>
    public class ReportPageCollection : ReportElement
    {
        /// <summary>
        /// 内部对象集
        /// </summary>
        ArrayList FInnerList = null;

        /// <summary>
        /// 源报表
        /// </summary>
        GridReport FReport = null;

        /// <summary>
        ///  构造函数
        /// </summary>
        public ReportPageCollection(GridReport report)
            : base()
        {
            // The owning report is kept for the Report property and cleared in Dispose.
            FReport = report;
            FInnerList = new ArrayList();
        }

        #region 操作
        /// <summary>
        /// 增加一个对象
        /// </summary>
        /// <returns>增加的对象</returns>
        public ReportPage Add()
        {
            ReportPage vItem = new ReportPage(this);
            FInnerList.Add(vItem);
            return vItem;
        }

        /// <summary>
        /// 插入一个对象
        /// </summary>
        /// <param name="Index">插入的位置</param>
        /// <returns>插入的对象</returns>
        public ReportPage Insert(int Index)
        {
            ReportPage vItem = new ReportPage(this);
            // Index may range from 0 to Count; ArrayList throws for anything outside that.
            FInnerList.Insert(Index, vItem);
            return vItem;
        }

        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="Index"></param>
        public void Delete(int Index)
        {
            // An out-of-range index throws from the indexer before anything is removed.
            Remove(this[Index]);
        }

        /// <summary>
        /// 移除一个对象
        /// </summary>
        /// <param name="Value"></param>
        public void Remove(ReportPage Value)
        {
            // The page is disposed even when it was not in the list; a null value is only passed
            // to ArrayList.Remove.
            FInnerList.Remove(Value);
            if (Value != null)
            {
                Value.Dispose();
                Value = null;
            }
        }

        /// <summary>
        /// 清空对象
        /// </summary>
        public virtual void Clear()
        {
            // Pages are removed from the end so each removal is cheap and the next index stays
            // valid; every page is disposed, and the final ArrayList.Clear finds nothing left.
            while (Count > 0)
            {
                //删除时加入额外的操作
                Remove(this[Count - 1]);
            }
            FInnerList.Clear();
        }

        /// <summary>
        /// 检索一个对象的位置
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public int IndexOf(ReportPage Value)
        {
            return FInnerList.IndexOf(Value);
        }

        /// <summary>
        /// 得到页名为PageName的页对象
        /// </summary>
        /// <param name="PageName"></param>
        /// <returns></returns>
        public ReportPage ItemOf(string PageName)
        {
            for (int vIndex = 0; vIndex < Count; vIndex++)
            {
                // Pages are matched by ToString(), and the first match in index order wins.
                if (this[vIndex].ToString() == PageName)
                    return this[vIndex];
            }
            return null;
        }

        /// <summary>
        /// 得到对象列表
        /// </summary>
        public object[] GetObjects()
        {
            // A new array is built on each call, so later changes to the list do not affect it.
            object[] vObjects = new object[Count];
            CopyTo(vObjects, 0);
            return vObjects;
        }

        public void Move(int Source, int Dest)
        {
            // The two positions are swapped, using a snapshot so the second assignment still sees
            // the original item; e.g. pages A, B, C, D with Move(0, 2) become C, B, A, D.
            object[] vObjects = FInnerList.ToArray();
            FInnerList[Source] = vObjects[Dest];
            FInnerList[Dest] = vObjects[Source];
        }

        /// <summary>
        /// 复制到数组
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        /// <summary>
        /// 复制到数组
        /// </summary>
        /// <param name="array"></param>
        public void CopyTo(Array array)
        {
            FInnerList.CopyTo(array);
        }

        /// <summary>
        /// 复制到数组
        /// </summary>
        /// <param name="index"></param>
        /// <param name="array"></param>
        /// <param name="arrayindex"></param>
        /// <param name="count"></param>
        public void CopyTo(Int32 index, Array array, Int32 arrayindex, Int32 count)
        {
            FInnerList.CopyTo(index, array, arrayindex, count);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 对象项目
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public new ReportPage this[int Index]
        {
            get
            {
                return (ReportPage)FInnerList[Index];
            }
        }
        
        public GridReport Report
		{
			get
			{
				return FReport;
			}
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
        #endregion

		#region 接口规范	
		public override string Name
		{
			get
			{
				return "Pages";
			}
		}

		public override string Display
        {
            get
            {
                return "页集合";
            }
        }

		public override void LoadFromXmlNode(XmlElement Node)
		{
			Clear();
			// Clear disposes the existing pages first. Each child node becomes one page, appended
			// through the owning report's Pages; a child that is not an element is passed on as
			// null.
			for (int vIndex = 0; vIndex < Node.ChildNodes.Count; vIndex++)
			{
				ReportPage vPage = Report.Pages.Add();
				XmlElement vFragment = Node.ChildNodes[vIndex] as XmlElement;
				vPage.LoadFromXmlNode(vFragment);
			}
		}

		public override void SaveToXmlNode(XmlElement Node)
		{
			for (int vIndex = 0; vIndex < Count; vIndex++)
			{
				// The element is named after the page's runtime type, so a page subclass produces
				// a differently named element.
				XmlElement vElement = Node.OwnerDocument.CreateElement(this[vIndex].GetType().Name);
				Node.AppendChild(vElement);
				this[vIndex].SaveToXmlNode(vElement);
			}
		}

		/// <summary>
		/// 复制对象
		/// </summary>
		/// <param name="Source">源对象</param>
		/// <param name="Recursion">是否复制其下面的子对象</param>
        public override void Assign(ReportElement Source, bool Recursion = false)
		{
			base.Assign(Source, Recursion);
			if (Source is ReportPageCollection)
			{
				// Without Recursion only the base copy runs and the page list is kept; with it the
				// list is emptied, disposing its pages, and rebuilt with fresh pages.
				if (Recursion)
				{
					Clear();
					for (int vIndex = 0; vIndex < (Source as ReportPageCollection).Count; vIndex++)
					{
						ReportPage vItem = Add();
						// Each page is copied with Recursion true, so its children are copied too.
						vItem.Assign((Source as ReportPageCollection)[vIndex], true);
					}
				}
			}
		}

		/// <summary>
		/// 释放对象
		/// </summary>
		public override void Dispose()
		{
			// Clear disposes every page before the owner reference is dropped.
			if (FInnerList != null)
				Clear();
			FReport = null;
			base.Dispose();
		}
		#endregion
	}
}
