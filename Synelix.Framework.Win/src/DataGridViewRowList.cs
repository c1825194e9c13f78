/*
 * Holds an ordered list of grid rows in an untyped ArrayList, with add, remove, clear, lookup by
 * position and a copy to a typed array. Members guard against a null list, so after the finalizer
 * drops it, reads give 0, -1 or null and writes do nothing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Synelix.Framework.Win
{
	public class DataGridViewRowList
	{
		private ArrayList FList;

		public DataGridViewRowList()
		{
			FList = new ArrayList();
		}

		~DataGridViewRowList()
		{
			Clear();
			FList = null;
		}

		public virtual void Add(DataGridViewRow Value)
		{
			if(FList != null)
			{
				FList.Add(Value);
			}
		}

		public virtual void Remove(DataGridViewRow Value)
		{
			if(FList != null)
			{
				// Only the first matching entry goes; Add accepts duplicates, so a row added twice
				// needs two Remove calls.
				FList.Remove(Value);
			}
		}

		public virtual void Clear()
		{
			if(FList != null)
			{
				FList.Clear();
			}
		}

		public int IndexOf(DataGridViewRow Value)
		{
			if( FList != null )
			{
				return FList.IndexOf(Value);
			}
			else
			{
				return -1;
			}
		}

		public DataGridViewRow[] ToDataGridViewRows()
		{
			DataGridViewRow[] Result = new DataGridViewRow[Count];

			for (int i = 0; i < Count; i++)
			{
				Result[i] = this[i];
			}

			return Result;
		}

		public int Count
		{
			get
			{
				if(FList != null)
				{
					return FList.Count;
				}
				else
				{
					return 0;
				}
			}
		}

		public virtual DataGridViewRow this[int Index]
		{
			get
			{
				if(FList != null)
				{
					return (DataGridViewRow)FList[Index];
				}
				else
				{
					return null;
				}
			}
		}
	}
}
