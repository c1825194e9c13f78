/*
 * Keeps a page's report columns in an ArrayList and lets callers add, insert, remove, swap and
 * copy them, and persist them as XML. Columns added here are created with the owning page, at a
 * default or a given width. Width sums the column widths, Height comes from the page's rows, and
 * GetSelection maps the page's selected cells back to their columns. Saving writes one "Column"
 * child per column in list order, and loading clears the list and rebuilds one column per child
 * node, so order and count survive a round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace Synelix.Report
{
    /// <summary>
    /// 报表列集合
    /// </summary>
    public class ReportColumnCollection : ReportElement
    {
        /// <summary>
        /// Columns in index order, stored untyped and cast to ReportColumn when read.
        /// </summary>
        ArrayList FInnerList;
        ReportPage FPage;

        /// <summary>
        /// 创建一个实例
        /// </summary>
        /// <param name="Page">集合所属的页面</param>
        public ReportColumnCollection(ReportPage Page)
		{
            FPage = Page;
            FInnerList = new ArrayList();
		}

        /// <summary>
        /// 将列复制到数组的指定位置
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }
        /// <summary>
        /// 将列复制到数组
        /// </summary>
        /// <param name="array"></param>
        public void CopyTo(Array array)
        {
            FInnerList.CopyTo(array);
        }
        /// <summary>
        /// 将指定范围的列复制到数组的指定位置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="array"></param>
        /// <param name="arrayindex"></param>
        /// <param name="count"></param>
        public void CopyTo(int index, Array array, int arrayindex, int count)
        {
            FInnerList.CopyTo(index, array, arrayindex, count);
        }

        //////////////公共方法//////////////////////////////

        /// <summary>
        /// 清空列集合中的所有列
        /// </summary>
        public void Clear()
        {
            if (!object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Clear();
            }
        }

        /// <summary>
        /// 删除指定列
        /// </summary>
        /// <param name="value">删除的列对象</param>
        public void Remove(ReportColumn value)
        {
            if (!object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Remove(value);
            }
        }

        /// <summary>
        /// 根据索引删除列
        /// </summary>
        /// <param name="index">索引</param>
        public void Delete(int index)
        {
            if (!object.ReferenceEquals(FInnerList, null))
            {
                // Reads the ArrayList indexer directly, so an index outside 0..Count-1 throws
                // ArgumentOutOfRangeException instead of being ignored; removal is then by value,
                // taking the first matching entry.
                FInnerList.Remove(this.FInnerList[index]);
            }
        }

        /// <summary>
        /// 添加一个默认宽度的列
        /// </summary>
        /// <returns></returns>
        public ReportColumn Add()
        {
            ReportColumn e = new ReportColumn(this.Page);
            FInnerList.Add(e);
            return e;

        }
        /// <summary>
        /// 添加一个指定宽度的列
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        public ReportColumn Add(int width)
        {
            ReportColumn e = new ReportColumn(this.Page, width);
            FInnerList.Add(e);
            return e;
        }
        /// <summary>
        /// 添加指定数量与参考列同宽的列
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="count"></param>
        public void Add(ReportColumn reference, int count)
        {
            // Reads reference.Width on each pass, so all the new columns get the width the
            // reference has now; a count of zero or less adds nothing.
            for (int i = 0; i < count; i++)
            {
                Add(reference.Width);
            }
        }
        /// <summary>
        /// 添加一定数量的默认列
        /// </summary>
        /// <param name="count"></param>
        public void AddCount(int count)
        {
            for (int i = 0; i < count; i++)
            {
                this.Add();
            }

        }
        /// <summary>
        /// 添加一定数量的指定宽度的列
        /// </summary>
        /// <param name="count"></param>
        /// <param name="width"></param>
        public void AddCount(int count, int width)
        {
            for (int i = 0; i < count; i++)
            {
                this.Add(width);
            }

        }

        /// <summary>
        /// 在指定索引位置插入一个列对象
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ReportColumn Insert(int index)
        {
            ReportColumn e = new ReportColumn(this.Page);
            FInnerList.Insert(index, e);
            return e;
        }
        /// <summary>
        /// 在指定索引位置插入一个列对象,指定初始宽度
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ReportColumn Insert(int index,int width)
        {
            ReportColumn e = new ReportColumn(this.Page,width);
            FInnerList.Insert(index, e);
            return e;
        }
        /// <summary>
        /// 在参考列的位置插入指定数量与参考列同宽的列
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="count"></param>
        public void Insert(ReportColumn reference, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Each pass inserts at reference.Index as read at that moment, copying its width;
                // a count of zero or less inserts nothing.
                Insert(reference.Index, reference.Width);
            }
        }

        /// <summary>
        /// 交换两个列的位置,所属的单元序号一起移动
        /// </summary>
        /// <param name="oldindex">原始位置索引</param>
        /// <param name="newindex">新的位置索引</param>
        public void MoveTo(int oldindex, int newindex)
        {
            // The snapshot is taken before either slot is written, so the second assignment still
            // sees the original column; equal indexes leave the list unchanged.
            object[] o = this.FInnerList.ToArray();
            this.FInnerList[oldindex] = o[newindex];
            this.FInnerList[newindex] = o[oldindex];
            // After the swap these lookups give the columns now at each index, and their cells are
            // paired by position and moved in the page's cell collection; newcells needs at least
            // as many entries as oldcells.
            ReportCell[] oldcells = this[oldindex].ColumnCells;
            ReportCell[] newcells = this[newindex].ColumnCells;
            for (int i = 0; i < oldcells.Length; i++)
            {
                this.Page.Cells.MoveTo(oldcells[i].Index, newcells[i].Index);
            }
        }

        /// <summary>
        /// 返回指定列在集合中的索引,不存在则返回-1
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public int IndexOf(ReportColumn cell)
        {
            return FInnerList.IndexOf(cell);
        }

        /// <summary>
        /// 返回一个列的列表，列表中的内容为用户已经选择了的列
        /// </summary>
        /// <returns></returns>
        public ReportColumn[] GetSelection()
        {
            ArrayList al = new ArrayList();
            int cc;
            // Each selected cell's column index is recorded once, in first-seen order; e.g. cells
            // in columns 2, 2 and 0 give the columns at indexes 2 and 0.
            for (cc = 0; cc < Page.Selection.Count; cc++)
            {
                if (al.IndexOf(Page.Selection[cc].ColumnIndex) == -1) { al.Add(Page.Selection[cc].ColumnIndex); }
            }
            // An empty selection yields null rather than an empty array, so callers must test for
            // null.
            if (al.Count == 0) { return null; }
            ReportColumn[] a = new ReportColumn[al.Count];
            for (int i = 0; i < al.Count; i++)
            {
                // The values are boxed ints; an index outside the list gives a null element
                // because the indexer returns null out of range.
                a[i] = this[Convert.ToInt32(al[i])];
            }
            return a;

        }
        /// <summary>
        /// 列数量
        /// </summary>
        public int Count
        {
            get 
            {
                if (object.ReferenceEquals(FInnerList,null))
                {
                    return 0;
                }
                else
                {
                    return FInnerList.Count;
                }}
        }
        /// <summary>
        /// 访问指定索引（序号）的列对象
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ReportColumn this[int index]
        {
            get
            {
                if (object.ReferenceEquals(FInnerList,null))
                {
                    return null;
                }
                else if ((index >= 0) && (index < FInnerList.Count))
                {
                    return (ReportColumn)FInnerList[index];
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// 获取所属页面
        /// </summary>
        public ReportPage Page
        {
            get { return FPage; }
        }

        /// <summary>
        /// 遍历循环全部的列WIdth属性并且累加得到这些列的总宽度
        /// </summary>
        public int Width
        {
            get {
                int a = 0;
                // Adds each column's width; e.g. widths 80, 120 and 100 give 300, and an empty
                // collection gives 0.
                for (int i = 0; i < Count; i++)
                {
                    a += this[i].Width;
                }
                return a;
            }
        }

        /// <summary>
        /// 获取所属页面行集合的高度
        /// </summary>
        public int Height
        {
            get { return FPage.Rows.Height; }
        }

        /// <summary>
        /// 从一个报表元素列表中加载列信息
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="Recursion"></param>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            // The base copy always uses Recursion false, whatever the caller passes.
            base.Assign(Source, false);
            if (Source is ReportColumnCollection)
            {
                // Existing columns are dropped first, then one default column is added per source
                // column and filled from it, so the count and order match the source while the
                // column objects are new.
                Clear();
                for (int i = 0; i < (Source as ReportColumnCollection).Count; i++)
                {
                    ReportColumn r = Add();
                    r.Assign((Source as ReportColumnCollection)[i], false);
                }
            }
        }
        /// <summary>
        /// 将列信息保存到一个指定的XML节点中
        /// </summary>
        /// <param name="Node"></param>
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            for (int i = 0; i < Count; i++)
            {
                // Each column gets its own new "Column" element under Node, in index order, the
                // order LoadFromXmlNode rebuilds them in.
                XmlElement e = Node.OwnerDocument.CreateElement("Column");
                Node.AppendChild(e);

                this[i].SaveToXmlNode(e);
            }

        }
        /// <summary>
        /// 从一个指定的XML节点中加载列信息
        /// 调用了Clear()方法
        /// </summary>
        /// <param name="Node"></param>
        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            this.Clear();
            // Every child node becomes a column whatever its name; a child that is not an
            // XmlElement reaches the column as null through the as cast.
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                ReportColumn e = this.Add();
                e.LoadFromXmlNode(Node.ChildNodes[i] as XmlElement);
            }

        }
        /// <summary>
        /// 返回该列集合的名称
        /// </summary>
        public override string Name
        {
            get { return "Columns"; }
        }
        /// <summary>
        /// 返回该列集合的显示名称
        /// </summary>
        public override string Display
        {
            get { return "列集合"; }
        }
        /// <summary>
        /// 释放资源,首先调用自己内保存的Clear()方法(清空列集合中的所有列),然后清除数据并释放父类占用的资源
        /// </summary>
        public override void Dispose()
        {
            Clear();
            if (!object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Clear();
            }
            base.Dispose();
        }

    }
}
