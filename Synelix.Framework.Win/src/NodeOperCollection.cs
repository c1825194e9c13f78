using System;
using System.Collections;
using System.Windows.Forms;

namespace Synelix.Framework.Win
{
	/// <summary>
	/// Nodeы группы
	/// </summary>
	public class NodeOperCollection: ICollection
  {
    /// <summary>
		/// 内部列表
		/// </summary>
    private ArrayList FInnerList;

    /// <summary>
    /// 该操作队列是否被锁定
    /// </summary>
    private bool FLocked;

    #region 构造函数
    /// <summary>
    /// 类构造函数
    /// </summary>
    public NodeOperCollection()
    {
      FInnerList = new ArrayList();
    }
    #endregion

    #region 方法
    /// <summary>
    /// 将指定的树节点添加到当前的树节点集合的结尾
    /// </summary>
    /// <param name="Value">要添加的TreeNode</param>
    public void Add(TreeNode Value)
    {
      FInnerList.Add(Value);
    }

    /// <summary>
    /// 删除指定下标的树节点
    /// </summary>
    /// <param name="Index">序号</param>
    public virtual void Delete(int Index) 
    {
      // Removes by value, so with duplicate entries the first equal one goes, which may sit before
      // Index; an override of Remove also applies here.
      Remove(this[Index]);
    }

    /// <summary>
    /// 删除指定的树节点
    /// </summary>
    /// <param name="Value">要删除的节点</param>
    public virtual void Remove(TreeNode Value) 
    {
      FInnerList.Remove(Value); 		
    }

    /// <summary>
    /// 删除集合中的全部节点
    /// </summary>
    public virtual void Clear()
    {
      FInnerList.Clear();
    }

    /// <summary>
    /// 在当前树节点集合中搜索指定树节点的从零开始的索引。
    /// </summary>
    /// <param name="Value">要定位的树节点。</param>
    /// <returns></returns>
    public int IndexOf(TreeNode Value)
    {
      return FInnerList.IndexOf(Value);
    }

    /// <summary>
    /// 将内存列表中的项目放入数组
    /// </summary>
    public object[] GetObjects()
    {
      object[] a = new object[this.Count];
      // The array is sized from Count, so an empty collection yields an empty array.
      this.CopyTo(a, 0);
      return a;
    }

    /// <summary>
    ///  锁定集合对象（这样集合就不会被增添节点）
    /// </summary>
    public void Lock()
    {
      FLocked = true;
    }

    /// <summary>
    /// （解锁）
    /// </summary>
    public void UnLock()
    {
      FLocked = false;
    }

    /// <summary>
    /// 搜索不是有效tree的节点，返回它的数组下标
    /// 如果没有找到返回-1
    /// </summary>
    /// <returns></returns>
    public int FindInvalidateNode()
    {
      for (int i = 0; i < Count; i++) 
      {
        // A node taken out of its tree has a null TreeView, so its entry can no longer be
        // selected.
        if (ReferenceEquals(this[i].TreeView, null))
          return i;
      }
      return -1;
    }

    /// <summary>
    /// 删除不是有效tree的节点
    /// </summary>
    public void CleanUp()
    {
      // Rescans from the start after each delete, because Delete shifts every later index down by
      // one.
      int i = FindInvalidateNode();
      while (i >= 0) 
      {
        Delete(i);
        i = FindInvalidateNode();
      }
    }

    /// <summary>
    /// 后退
    /// </summary>
    /// <param name="Node"></param>
    public void Back(TreeNode Node)
    {
      // While locked, AddOper does nothing, so selecting a history node here cannot move it to the
      // end of the list.
      Lock();
      try 
      {
        CleanUp();
        int i = IndexOf(Node);
        // A first entry (0) or a missing node (-1) leaves the selection unchanged.
        if (i > 0)
          Node.TreeView.SelectedNode = this[i - 1];
      }
      finally
      {
        // Runs even if setting SelectedNode throws, so the collection is never left locked.
        UnLock();
      }
    }

    /// <summary>
    /// 向前
    /// </summary>
    public void Forward(TreeNode Node)
    {
      Lock();
      try 
      {
        CleanUp();
        int i = IndexOf(Node);
        // The last entry or a missing node has no successor; with Count 3, i = 2 does nothing.
        if (i >= 0 && i < Count - 1)
          Node.TreeView.SelectedNode = this[i + 1];
      }
      finally
      {
        UnLock();
      }
    }

    /// <summary>
    /// 添加操作
    /// </summary>
    /// <param name="Node"></param>
    public void AddOper(TreeNode Node)
    {
      // A locked collection ignores the call entirely, including the cleanup.
      if (!Locked)
      {
        CleanUp();
        // Each node appears at most once: an existing entry moves to the end, so [A,B,C] plus A
        // gives [B,C,A].
        int i = IndexOf(Node);
        if (i >= 0) 
          Delete(i);
        Add(Node);
      }
    }
    #endregion

    #region 属性
    /// <summary>
		/// 按序号索引以获取集合中的元素
		/// </summary>
		public virtual TreeNode this[int Index]
		{
      get
      {
        return (TreeNode)(FInnerList[Index]);
      }
		}

    /// <summary>
    /// 获取集合对象是否已经被外部锁定（这样集合就不会被增添节点）
    /// </summary>
    public bool Locked
    {
      get
      {
        return FLocked;
      }
    }
    #endregion

    #region ICollection成员
    /// <summary>
		/// 从特定的数组索引开始，将 Array 的元素复制到 ICollection 中（数组类型）。
		/// </summary>
		/// <param name="array">从 ICollection 复制元素的复制目的地。</param>
		/// <param name="index">array 中从零开始的索引，从此处开始复制。</param>
		public void CopyTo(Array array, int index) 
		{
			FInnerList.CopyTo(array, index);
		}
		
		/// <summary>
		/// 获取集合中数据元素的数量。
		/// </summary>
		public int Count 
		{
			get 
			{
        // Returns 0 rather than throwing if the list is null.
        if (ReferenceEquals(FInnerList, null))
          return 0;
        else
				  return FInnerList.Count;
			}
		}
		
		/// <summary>
		/// 获取一个值，该值指示对 ICollection 的访问是否同步（线程安全）。
		/// </summary>
		public bool IsSynchronized 
		{
			get 
			{
				return false;
			}
		}	
		
		/// <summary>
		/// 获取可用于同步对 ICollection 的访问的对象。
		/// </summary>
		public object SyncRoot
		{
			get 
			{
				// IsSynchronized is false, so callers must lock on this object themselves.
				return this;
			}
		}
    #endregion

    #region 外部接口
    /// <summary>
    /// 将集合枚举器赋值给IEnumerator对象
    /// </summary>
    /// <returns>枚举器</returns>
    public IEnumerator GetEnumerator()
    {
      return FInnerList.GetEnumerator();
    }
    #endregion
  }
}
