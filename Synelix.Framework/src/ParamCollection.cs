/*
 * Keeps an ordered list of named parameter items, each created with this collection as its owner.
 * Items are appended in call order, looked up by position or by a name compared without regard to
 * case, and disposed when removed. Dispose clears and disposes every item, after which Count
 * reports 0.
 */
using System;
using System.Collections;

#pragma warning disable 1591

namespace Synelix.Framework
{
	public class ParamCollection : ICollection, IDisposable
	{
		private ArrayList FInnerList = new ArrayList();

		public void Dispose()
		{
			Clear();
			FInnerList = null;
			GC.Collect();
		}
		
		/// <summary>
		/// No duplicate check is made, so two items may share a name, and the name lookups return
		/// the first one.
		/// </summary>
		public ParamItem Add(string ParamItemName, object ParamItemValue)
		{
			ParamItem objNew = new ParamItem(this);
			objNew.ParamName = ParamItemName;
			objNew.ParamValue = ParamItemValue;
			
			FInnerList.Add(objNew);

			return objNew;
		}

		public ParamItem Add(string ParamItemName)
		{
			ParamItem objNew = new ParamItem(this);
			objNew.ParamName = ParamItemName;
			
			FInnerList.Add(objNew);
			
			return objNew;
		}

		public void AddRange(params string[] ParamItemNames)
		{
			for (int i = 0; i < ParamItemNames.Length; i++)
				Add(ParamItemNames[i]);
		}
		
		/// <summary>
		/// Values are paired with names by position, so the values array must be at least as long
		/// as the names array or this throws.
		/// </summary>
		public void AddRange(string[] ParamItemNames, object[] ParamItemValues)
		{
			for (int i = 0; i < ParamItemNames.Length; i++)
				Add(ParamItemNames[i], ParamItemValues[i]);
		}

		public void Delete(int Index)
		{
			ParamItem Item = this[Index];

			Remove(Item);
		}
		
		public void Remove(ParamItem Value)
		{
			FInnerList.Remove(Value);

			if ((Value != null)) 
			{
				Value.Dispose();
				Value = null;
				GC.Collect();
			}
		}

		public virtual void Clear()
		{
			// Removes from the end so each removal disposes one item until none remain.
			while (Count > 0)
				Remove(this[Count-1]);
			FInnerList.Clear();
		}

		public int IndexOf(ParamItem Value)
		{
			return FInnerList.IndexOf(Value);
		}

		public int IndexOfName(string Value)
		{
			for(int i = 0; i < Count; i++)
			{
				// Both sides are upper-cased, so "id" matches "ID"; a null Value throws here.
				if (this[i].ParamName.ToUpper() == Value.ToUpper())
					return i;
			}
			return -1;
		}

		public ParamItem ItemOfName(string Value)
		{
			for(int i = 0; i < Count; i++)
			{
				if (this[i].ParamName.ToUpper() == Value.ToUpper())
					return this[i];
			}
			return null;
		}
		
		/// <summary>
		/// Returns a new array of the items in list order, e.g. three items give a three-element
		/// array.
		/// </summary>
		public object[] GetObjects()
		{
			object[] objects = new object[Count];
			
			CopyTo(objects, 0);

			return objects;
		}

		public ParamItem this[int Index]
		{
			get 
			{
				return (ParamItem)FInnerList[Index];
			}
		}
		
        public void CopyTo(System.Array array, int index)
		{ 
			FInnerList.CopyTo(array, index);
		}

        public int Count
        {
            get
            {
                if ((FInnerList == null))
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

		public System.Collections.IEnumerator GetEnumerator()
		{
			return FInnerList.GetEnumerator();
		}
	}
}
