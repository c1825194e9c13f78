/*
 * Keeps a stack of report snapshots for undoing design edits. The constructor pushes a baseline
 * snapshot. Each Add captures the report's current state into an item through ReadFromReport and
 * then raises OnAdd. Undo writes the newest snapshot back into the report and pops it, but keeps
 * the last remaining one, so the baseline can be restored again and again. OnChanged is raised
 * only when Changed is called.
 */
using System;
using System.Collections;
using Synelix.Report;

namespace Synelix.Report.Design
{
	/// <summary>
	/// 集合
	/// </summary>
	public class UndoCollection : ICollection, IDisposable
	{
	  private ArrayList FInnerList;
	  private GridReport FReport;

    private EventHandler FOnAdd;
    private EventHandler FOnChanged;

	  public UndoCollection(GridReport report)
	  {
		  FReport = report;
		  FInnerList = new ArrayList();
		  // Baseline entry, so Count starts at 1 and Undo always has a state to fall back to.
		  this.Add("无","原始状态");
	  }

	  public void Dispose()
	  {
		  this.Clear();
		  FReport = null;
	  }

	  public void Add(UndoItem Value, string Action, string Description)
	  {
  		  FInnerList.Add(Value);
		  // The item is appended before it reads the report, so it already sits at index Count - 1
		  // when the snapshot is taken.
		  Value.ReadFromReport(FReport);
  		  Value.Action = Action;
  		  Value.Description = Description;
  		  if (FOnAdd != null) 
  			FOnAdd(this, new EventArgs());
	  }

	  public UndoItem Add(string Action, string Description)
	  {
  		  UndoItem E = new UndoItem(this);
  		  this.Add(E, Action, Description);
  		  return E;
  	  }

	  public void Undo()
	  {
  		  if (Count > 0)
  		  {
  			  // Example: with the baseline plus two edits (Count 3), Undo restores the third
  			  // snapshot and removes it, leaving Count 2. At Count 1 it restores the baseline and
  			  // keeps it.
  			  this[Count - 1].WriteToReport(FReport);
  			  if (Count > 1)
  				  this.Delete(Count - 1);
  		  }
	  }

	  public virtual void Delete(int Index)
	  {
  		  UndoItem E = this[Index];
  		  this.Remove(E);
  	  }

	  public virtual void Remove(UndoItem Value)
	  {
  		  FInnerList.Remove(Value);
		  if (Value != null) Value = null;
	  }

	  public virtual void Clear()
	  {
  		  while (Count > 0)
  			  this.Remove(this[Count - 1]);
  		  FInnerList.Clear();
  	  }

	  public int IndexOf(UndoItem Value)
	  {
  		  return FInnerList.IndexOf(Value);
	  }

	  public object[] GetObjects()
	  {
  		  object[] R = new object[Count];
  		  this.CopyTo(R, 0);
  		  return R;
  	  }

	  public virtual void Changed()
	  {
  		  if (FOnChanged != null) 
  			  FOnChanged(this, new EventArgs());
	  }

	  public virtual UndoItem this[int Index]
	  {
  		  get { return (UndoItem)FInnerList[Index]; }
	  }

	  public GridReport Report
	  {
		  get { return FReport; }
	  }

	  public bool CanUndo
	  {
		  // Stays true while the baseline is present, because Undo never removes the last item.
		  get { return Count > 0; }
	  }

    //公共事件

	  public event EventHandler OnAdd
    {
      add { FOnAdd = (EventHandler)Delegate.Combine(FOnAdd,value); }
      remove { FOnAdd = (EventHandler)Delegate.Remove(FOnAdd,value); }
    }

    //接口实现

	  public void CopyTo(Array array, int index)
	  {
		  FInnerList.CopyTo(array,index);
	  }

	  public int Count
	  {
		  get
		  {
			  return (FInnerList==null) ? 0 : FInnerList.Count;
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

//公共事件

    public event EventHandler OnChanged
    {
      add { FOnChanged = (EventHandler)Delegate.Combine(FOnChanged,value); }
      remove { FOnChanged = (EventHandler)Delegate.Remove(FOnChanged,value); }
    }

  }
}
