/*
 * Keeps the cell merges of one preview page in an untyped ArrayList and exposes them through
 * ICollection and enumeration. Merges are added one at a time. The internal indexer returns null
 * instead of throwing for an out-of-range index such as -1 or Count. Count reports zero once the
 * finalizer has dropped the list. Clear asks each merge to clear itself, last first, before
 * emptying the list.
 */
namespace Synelix.Report
{
	using System;
	using System.Collections;

	internal class PreviewCellMergeCollection: ICollection
	{
		ArrayList FInnerList;
		private PreviewPage FPage;
		
		internal PreviewCellMergeCollection(PreviewPage Page)
		{
			FPage = Page;
			FInnerList = new ArrayList();
		}
		
		~PreviewCellMergeCollection()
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
				// The loop ends only when Count reaches zero, so each merge's Clear must shrink
				// this collection.
				while (Count > 0)
				{
					this[Count - 1].Clear();
				}
				FInnerList.Clear();
			}
		}

		internal void Add(PreviewCellMerge Merge)
		{
			FInnerList.Add(Merge);
		}

		internal PreviewCellMerge this[int index]
		{
			get
			{
				if (Object.ReferenceEquals(FInnerList, null))
					return null;
				else
				{
					if (index >= 0 && index < FInnerList.Count) 
						return (PreviewCellMerge) FInnerList[index];
					else
						return null;
				}
			}
		}
		
		internal PreviewPage Page
		{
			get { return FPage; }
		}

		#endregion
	}
}
