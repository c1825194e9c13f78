/*
 * Keeps a page's rows in order in an ArrayList, and a row's position in the list serves as its
 * index. Rows are either built from a height and bound to this collection's page, or added as
 * ready objects. Unlike the cell merge collection, the indexer casts directly, so an out-of-range
 * index raises ArrayList's ArgumentOutOfRangeException. Clear drops the rows without touching
 * them.
 */
namespace Synelix.Report
{
	using System;
	using System.Collections;

	internal class PreviewRowCollection: ICollection
	{
		private ArrayList FInnerList;
		private PreviewPage FPage;
		
		internal PreviewRowCollection(PreviewPage Page)
		{
			FPage = Page;
			FInnerList = new ArrayList();
		}
		
		~PreviewRowCollection()
		{
			if (!Object.ReferenceEquals(FInnerList, null))
			{
				FInnerList.Clear();
				FInnerList = null;
			}	
		}
		
		#region ICollection Members

		public void CopyTo(Array array, int index)
		{
			FInnerList.CopyTo(array, index);
		}

		public int Count
		{
			get 
			{
				if (Object.ReferenceEquals(FInnerList, null))
					return 0;
				else
					return FInnerList.Count;
			}
		}

		public bool IsSynchronized
		{
			get 
			{
				return false;
			}
		}

		public object SyncRoot
		{
			get 
			{ 
				return this;
			}
		}
		#endregion

		#region IEnumerable Members

		public System.Collections.IEnumerator GetEnumerator()
		{
			return FInnerList.GetEnumerator();
		}

		#endregion
		
		#region private functions
		
		internal void Clear()
		{
			if (!Object.ReferenceEquals(FInnerList, null))
			{
				FInnerList.Clear();
			}
		}

		/// <summary>
		/// Creates the row with this collection's page as its owner, appends it and returns it to
		/// the caller.
		/// </summary>
		internal PreviewRow Add(int h)
		{
			PreviewRow e = new PreviewRow(Page, h);
			FInnerList.Add(e);
			return e;
		}
		
		internal void Add(PreviewRow row)
		{
			FInnerList.Add(row);
		}
		
		internal PreviewRow this[int index]
		{
			get
			{
				if (FInnerList == null)
					return null;
				else	
					return (PreviewRow) FInnerList[index];
			}
		}

		internal PreviewPage Page
		{
			get { return FPage; }
		}
		
		internal int IndexOf(PreviewRow value)
		{
			return FInnerList.IndexOf(value);
		}

		#endregion
	}

}
