/*
 * Two ICollection types backed by an ArrayList hold frames and modules, and each has protected
 * hooks that subclasses override. FrameList disposes a frame once it is removed. ModuleList sets a
 * module's ParentModule to its owner when the module is added, and clears that link before
 * disposing the module on removal. Delete, Clear and Dispose all go through Remove, so the removal
 * hook runs for each item. Lookup by name scans the list and returns the first match.
 */
using System;
using System.Collections;
using Synelix.Enterprise;

namespace Synelix.Framework
{
	public class FrameCollection : ICollection, IDisposable
	{
		private ArrayList FInnerList;
		
		public FrameCollection()
		{
			FInnerList = new ArrayList();
		}
		
		/// <summary>
		/// After Dispose the inner list is null. Count then reports 0, but Add, Remove and the
		/// indexer need a live list.
		/// </summary>
		public void Dispose()
		{
			Clear();
			FInnerList = null;
			GC.Collect();
		}
		
		/// <summary>
		/// In the base class this does nothing, so removed frames are left alive unless a subclass
		/// overrides it.
		/// </summary>
		protected virtual void DoAfterRemove(BSFrame Value) {}
		
		public void Add(BSFrame Value)
		{
			FInnerList.Add(Value);
		}
		
		/// <summary>
		/// An out-of-range index throws from the indexer before anything is removed.
		/// </summary>
		public void Delete(int Index)
		{
			BSFrame frame = this[Index];
			Remove(frame);
		}
		
		/// <summary>
		/// ArrayList.Remove ignores a value it does not hold, but DoAfterRemove still runs with
		/// that value.
		/// </summary>
		public void Remove(BSFrame Value)
		{
			FInnerList.Remove(Value);
			DoAfterRemove(Value);
		}
		
		public virtual void Clear()
		{
			// Items are removed one at a time so the hook sees each of them. Count drops by one on
			// each pass, so the loop ends.
			while(Count>0)
				Remove(this[Count-1]);
			FInnerList.Clear();
		}
		
		public int IndexOf(BSFrame Value)
		{
			return FInnerList.IndexOf(Value);
		}
		
		/// <summary>
		/// Compares FrameName with string ==, which is case-sensitive. It returns the first
		/// matching index, or -1 when no frame matches.
		/// </summary>
		public int IndexOfName(string Value)
		{
			for(int i=0;i<Count;i++)
			{
				if(this[i].FrameName==Value)
					return i;
			}
			return -1;
		}
		
		public BSFrame ItemOfFrameName(string Value)
		{
			for(int i=0;i<Count;i++)
			{
				if(this[i].FrameName==Value)
					return this[i];
			}
			return null;
		}

		/// <summary>
		/// Returns a new array of the items in list order, so later changes to the collection do
		/// not affect it.
		/// </summary>
		public object[] GetObjects()
		{
			object[] list = new Object[Count];
			CopyTo(list, 0);
			return list;
		}
		
		public BSFrame this[int Index]
		{
			get { return (BSFrame)FInnerList[Index]; }
		}
		
		public void CopyTo(Array array, int index)
		{
			FInnerList.CopyTo(array, index);
		}
		
		public int Count
		{
			get 
			{
				// The null check lets Count, and so Clear, run after Dispose has set the list to
				// null.
				if(Object.ReferenceEquals(FInnerList, null))
					return 0;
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
		
		public IEnumerator GetEnumerator()
		{
			return FInnerList.GetEnumerator();
		}
	}

	/// <summary>
	///		默认框架列表
	/// </summary>
	public class FrameList : FrameCollection
	{
		private BSModule FModule;
		
		/// <summary>
		/// The module is kept only so the Module property can return it; frames are not linked to
		/// it.
		/// </summary>
		public FrameList(BSModule module)
		{
			FModule = module;
		}
		
		/// <summary>
		/// Disposes the removed frame. Setting the parameter to null only clears this local copy of
		/// the reference.
		/// </summary>
		protected override void DoAfterRemove(BSFrame Value)
		{
			if(!Object.ReferenceEquals(Value, null))
			{
				Value.Dispose();
				Value = null;
				GC.Collect();
			}
		}
		
		public BSModule Module
		{
			get { return FModule;}
		}
	}

	public class ModuleCollection : ICollection, IDisposable
	{
		private ArrayList FInnerList;
		
		public ModuleCollection()
		{
			FInnerList = new ArrayList();
		}
		
		public void Dispose()
		{
			Clear();
			FInnerList = null;
			GC.Collect();
		}
		
		protected virtual void DoAfterRemove(BSModule Value) {}
		/// <summary>
		/// Runs after the value has been appended. This hook exists only on the module collection.
		/// </summary>
		protected virtual void DoAdded(BSModule Value) {}
		
		public void Add(BSModule Value)
		{
			FInnerList.Add(Value);
			DoAdded(Value);
		}
		
		public void Delete(int Index)
		{
			BSModule module = this[Index];
			Remove(module);
		}
		
		public void Remove(BSModule Value)
		{
			FInnerList.Remove(Value);
			DoAfterRemove(Value);
		}
		
		public virtual void Clear()
		{
			while(Count>0)
				Remove(this[Count-1]);
			FInnerList.Clear();
		}
		
		public int IndexOf(BSModule Value)
		{
			return FInnerList.IndexOf(Value);
		}
		
		public int IndexOfName(string Value)
		{
			for(int i=0;i<Count;i++)
			{
				if(this[i].ModuleName==Value)
					return i;
			}
			return -1;
		}
		
		public BSModule ItemOfModuleName(string Value)
		{
			for(int i=0;i<Count;i++)
			{
				if(this[i].ModuleName==Value)
					return this[i];
			}
			return null;
		}

		public object[] GetObjects()
		{
			object[] list = new Object[Count];
			CopyTo(list, 0);
			return list;
		}
		
		public BSModule this[int Index]
		{
			get { return (BSModule)FInnerList[Index]; }
		}
		
		public void CopyTo(Array array, int index)
		{
			FInnerList.CopyTo(array, index);
		}
		
		public int Count
		{
			get 
			{
				if(Object.ReferenceEquals(FInnerList, null))
					return 0;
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
		
		public IEnumerator GetEnumerator()
		{
			return FInnerList.GetEnumerator();
		}
	}

	/// <summary>
	///		默认模块列表
	/// </summary>
	public class ModuleList : ModuleCollection
	{
		private BSModule FModule;
		
		public ModuleList(BSModule module)
		{
			FModule = module;
		}
		
		protected override void DoAfterRemove(BSModule Value)
		{
			if(!Object.ReferenceEquals(Value, null))
			{
				// The parent link is cleared before Dispose, so the module no longer points at its
				// former owner while it is torn down.
				Value.ParentModule = null;
				Value.Dispose();
				Value = null;
				GC.Collect();
			}
		}
		
		protected override void DoAdded(BSModule Value)
		{
			// A null value is still appended to the list, but it is given no parent.
			if(!Object.ReferenceEquals(Value, null))
				Value.ParentModule = FModule;
		}
		
		public BSModule Module
		{
			get { return FModule;}
		}
	}
}
