using System;

using System.Collections;
using System.ComponentModel;

namespace Synelix.Enterprise.SyntaxEditor
{
    //撤消队列
    public class UndoCollection : ICollection
    {
        private ArrayList FInnerList;
        private SyntaxRichEditor FEditor = null;

        /// <summary>
        /// Every snapshot reads from and restores to this editor, so it must not be null when Add()
        /// or Undo() runs.
        /// </summary>
        public UndoCollection(SyntaxRichEditor editor) 
        {
            FEditor = editor;

            // create the inner list
            FInnerList = new ArrayList();
        }

        //添加项
        public void Add(UndoItem Value) 
        {
            FInnerList.Add(Value);
        } // Add
        //添加
        public UndoItem Add() 
        {
            // Captures the current text and selection before an edit; a later Undo() restores this
            // state.
            UndoItem item = new UndoItem(this);
            item.Text = Editor.Text;
            item.SelStart = Editor.SelectionStart;
            item.SelLength = Editor.SelectionLength;
            Add(item);
            return item;
        } // Add

        //撤消
        public void Undo() 
        {
            // Works as a stack: the newest snapshot is restored and then removed, so repeated
            // calls step back one edit at a time. With nothing recorded, Undo does nothing.
            if (Count > 0) 
            {
                Editor.Text = this[Count - 1].Text;
                // Rebuilds the rich-text formatting after Text is replaced, so highlighting
                // matches the restored text.
                Editor.RebuildRTF(false);
                // Selection is restored after the rebuild so it applies to the final content; if
                // it were set earlier, the rebuild could reset it.
                Editor.SelectionStart = this[Count - 1].SelStart;
                Editor.SelectionLength = this[Count - 1].SelLength;
                Delete(Count - 1);
            }

        } // Undo

        //清除指定索引的项
        // Remove an UndoItem from the collection
        public virtual void Delete(int Index) {
            // Throws ArgumentOutOfRangeException for an index outside 0..Count-1.
            UndoItem item = this[Index];
            Remove(item);
        } // Delete

        //清除指定的项
        public virtual void Remove(UndoItem Value) {
            // ArrayList.Remove removes only the first match and ignores items that are not
            // present.
            FInnerList.Remove (Value);
        } // Remove

        //清除所有项
        public virtual void Clear() 
        {
            // Removes items through the virtual Remove one at a time, newest first, so overrides
            // of Remove see every item.
            while (Count > 0) 
            {
                Remove(this[Count-1]);
            }
            FInnerList.Clear();
        } // Clear

        //返回指定项的索引
        public int IndexOf(UndoItem Value) 
        {
            return FInnerList.IndexOf(Value);
        } // IndexOf
        //获得对象数组
        public object[] GetObjects() {
            // Returns a snapshot array; later adds or removes do not change it.
            object[] retVal = new object[Count];

            CopyTo(retVal, 0);

            return retVal;
        } // GetObjects
        //指定索引的对象
        public virtual UndoItem this [int Index] {
            get {
                return (UndoItem)FInnerList[Index];
            }
        } // this

        public SyntaxRichEditor Editor {get {return FEditor;}}
  
 
        #region ICollection Members

        /// <summary>
        /// Copies the contents of the collection starting at the specified index
        /// of the given array.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        } // CopyTo

        /// <summary>
        /// Gets the number of items in this collection.
        /// </summary>
        public int Count 
        {
            get 
            {
                // A null list counts as empty instead of throwing.
                if (ReferenceEquals(FInnerList, null))
                {
                    return 0;
                }
                else
                {
                    return FInnerList.Count;
                }
            } 
        } // Count

        /// <summary>
        /// Gets a flag indicating wherether access to this collection is
        /// synchronized across one or more threads.
        /// </summary>
        public bool IsSynchronized {get {return false;}}

        /// <summary>
        /// Gets an object used to synchronize non thread-safe collections.
        /// </summary>
        public object SyncRoot {get {return this;}}

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Gets an enumerator implementation.
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates oldest to newest; changing the collection while enumerating makes the
            // ArrayList enumerator throw.
            return FInnerList.GetEnumerator();
        } // GetEnumerator

        #endregion  

    } // UndoCollection
}
