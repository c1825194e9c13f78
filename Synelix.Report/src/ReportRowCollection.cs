/*
 * Keeps a page's rows as an ordered list and builds each new row for that page. Rows are added,
 * inserted, removed, reordered and counted here, and MoveTo also asks the page's cell collection
 * to move the matching cells. Clear runs through Delete and Remove, and XML loading, Assign and
 * Dispose all call Clear, so each rebuild begins from an empty list. The total height sums the row
 * heights, while the width comes from the page's columns.
 */
using System;
using System.Xml;
using System.Collections;

namespace Synelix.Report
{
	/// <summary>
	/// ReportRowCollection 的摘要说明。
	/// </summary>
	public class ReportRowCollection:ReportElement
	{
		private ArrayList FInnerList;
		private ReportPage FPage;

		#region 构造函数
		public ReportRowCollection(ReportPage Page)
		{
			FPage = Page;
			FInnerList = new ArrayList();
		}
		#endregion

		#region public函数 
		public void CopyTo(System.Array array, int index)
		{			
			FInnerList.CopyTo(array,index);
		}

		public void CopyTo(System.Array array)
		{			
			FInnerList.CopyTo(array);
		}

		public void CopyTo (int index, System.Array array, int arrayindex, int count)
		{			
			FInnerList.CopyTo(index,array,arrayindex,count);
		}

		// 清除所有行
		public void Clear() 
		{
			if (FInnerList != null) 
			{
				// Rows are taken off one at a time from the front through Delete, so each one goes
				// through Remove; the list's own Clear follows.
				while (this.Count > 0) 
				{
					Delete(0);
				}

				FInnerList.Clear();
			}
		}

		// 清除指定行
		public void Remove(ReportRow value) 
		{
			if (FInnerList != null) 
			{
				FInnerList.Remove(value);

				if (value != null)
				{
					value = null;
				}
			}
		}

		// 清除指定行
		public void Delete(int index) 
		{
			if (FInnerList != null) 
			{
				Remove(this[index]);
			}
		}

		// 加入一行
		public ReportRow Add() 
		{
			ReportRow RR = new ReportRow(Page);

			FInnerList.Add(RR);

			return RR;
		}

		// 加入一行
		public ReportRow Add(int height) 
		{
			ReportRow RCC = new ReportRow(Page,height);

			FInnerList.Add(RCC);

			return RCC;
		}

		// 加入多行
		public void Add(ReportRow reference, int count) 
		{
			for (int i = 0; i < count; i++) 
			{
				Add(reference.Height);
			}
		}

		// 加入多行
		public void AddCount(int count)
		{
			for (int i = 0; i < count; i=i+1) 
			{
				Add();
			}
		}

		// 加入多行
		public void AddCount(int count, int height)
		{
			for (int i = 0; i < count; i=i+1) 
			{
				Add(height);
			}
		}

		// 插入一行
		public ReportRow Insert(int index) 
		{
			ReportRow RR = new ReportRow(Page);

			FInnerList.Insert(index, RR);

			return RR;
		}

		// 插入一行
		public ReportRow Insert(int index, int height) 
		{
			ReportRow RR = new ReportRow(Page,height);

			FInnerList.Insert(index, RR);	// index 表示新插入行的位置
			return RR;
		}

		// 插入多行
		public void Insert(ReportRow reference, int count) 
		{
			for (int i = 0; i  < count; i=i+1) 
			{
				// Every copy is inserted at the reference row's Index, read again on each pass,
				// with the reference row's height.
				Insert(reference.Index, reference.Height);
			}
		}

		// 将坐标oldindex的行移至坐标为newindex的行
		public void MoveTo(int oldindex, int newindex)
		{
			Array TempArr = FInnerList.ToArray();

			// The two rows change places: with rows A, B, C, MoveTo(0,2) gives C, B, A. The
			// snapshot array supplies both values from before either write.
			FInnerList[oldindex] = TempArr.GetValue(newindex);
			FInnerList[newindex] = TempArr.GetValue(oldindex);

			ReportCell[] oldrow = this[oldindex].RowCells;
			ReportCell[] newrow = this[newindex].RowCells;

			// After the swap, the cells of the rows now at the two positions are passed in pairs,
			// by position within the row, to the page's cell collection. This relies on the row
			// now at newindex having at least as many cells as the one at oldindex.
			for (int i = 0; i < oldrow.Length;i++)
			{
				Page.Cells.MoveTo(oldrow[i].Index,newrow[i].Index);
			}
		}
		#endregion

		public int IndexOf(ReportRow row)
		{
			return FInnerList.IndexOf(row);
		}

		#region public属性
		public int Count
		{
			get
			{
				if (FInnerList == null) 
				{
					return 0;
				}
				else
				{
					return FInnerList.Count;
				}
			}
		}

		public ReportRow this[int index]
		{
			get
			{
				if (FInnerList == null) 
				{
					return null;
				}
				else
				{
					return (ReportRow)FInnerList[index];
				}
			}
		}

		public ReportPage Page
		{
			get
			{
				return FPage;
			}
		}

		// 总高度
		public int Height
		{
			get
			{
				// With rows of height 20 and 30 the total is 50; an empty collection gives 0.
				int I = 0;

				for (int i = 0; i < Count; i=i+1) 
				{
					I = I + this[i].Height;
				}

				return I;
			}
		}

		// 总宽度
		public int Width
		{
			get
			{
				return FPage.Columns.Width;
			}
		}
		#endregion

		#region 基类函数
		public override string Name
		{
			get
			{
				return "Rows";
			}
		}

		public override string Display
		{
			get
			{
				return "行集合";
			}
		}

		public override void SaveToXmlNode(XmlElement Node)
		{	
			// 保存其他数据
			base.SaveToXmlNode (Node);

			for (int i = 0; i < Count; i++)
			{
				XmlElement ele = Node.OwnerDocument.CreateElement("Row");
				Node.AppendChild(ele);
				this[i].SaveToXmlNode(ele);
			}
		}

		public override void LoadFromXmlNode(XmlElement Node)
		{
			base.LoadFromXmlNode (Node);

			// 清除原有数据

			Clear();

			// 加载数据

			for (int i = 0; i < Node.ChildNodes.Count; i++)
			{
				// One new row is added for each child node, in order, and that child's XML is
				// loaded into it.
				ReportRow  RR = this.Add();
				RR.LoadFromXmlNode(Node.ChildNodes[i] as XmlElement);
			}
		}

		public override void Assign(ReportElement Source, bool Recursion = false)
		{
			// The base copy runs with Recursion false. The rows are then rebuilt from the source,
			// each new row copying one source row with Recursion false.
			base.Assign(Source,false);

			if (Source is ReportRowCollection)
			{
				Clear();

				for (int i = 0; i < (Source as ReportRowCollection).Count; i++)
				{
					ReportRow R1 = Add();
					R1.Assign((Source as ReportRowCollection)[i],false);
				}
			}
		}

		// 删除所有行
		public override void Dispose()
		{
			Clear();
			base.Dispose ();
		}
		#endregion
	}
}
