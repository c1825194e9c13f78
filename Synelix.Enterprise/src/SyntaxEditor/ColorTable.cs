/*
 * A list of Color values kept in an ArrayList, with an indexer, an enumerator and an array copy.
 * Lookups use two different rules. IndexOf compares ARGB values, while Remove and Delete go
 * through ArrayList.Remove, which uses Color equality and removes the first equal entry.
 */
using System;
using System.Collections;
using System.Drawing;
namespace Synelix.Enterprise.SyntaxEditor
{
    public class ColorTable
    {
        private ArrayList FInnerList;
        public ColorTable()
        {
            FInnerList = new ArrayList();
        }
        public void Add(Color Value)
        {
            FInnerList.Add(Value);
        }
        public virtual void Delete(int Index)
        {
            // Removes by value, so with duplicates the first equal colour is removed, which may
            // not be the one at Index.
            Color val = this[Index];
            Remove(val);
        }
        public virtual void Remove(Color Value)
        {
            FInnerList.Remove(Value);
        }
        public virtual void Clear()
        {
            FInnerList.Clear();
        }
        public int IndexOf(Color Value)
        {
            for (int i = 0; i < Count; i++)
            {
                // Comparing ARGB values treats Color.Red and Color.FromArgb(255, 255, 0, 0) as the
                // same, although Color.Equals treats them as different.
                if (this[i].ToArgb() == Value.ToArgb())
                {
                    return i;
                }
            }
            return -1;
        }
        public object[] GetObjects()
        {
            object[] result = new object[Count];
            CopyTo(result, 0);
            return result;
        }
        public void Move(int Source, int Dest)
        {
            // Swaps the two entries using a snapshot, with no shifting: Move(0, 2) on [A, B, C]
            // gives [C, B, A].
            object[] values = FInnerList.ToArray();
            FInnerList[Source] = values[Dest];
            FInnerList[Dest] = values[Source];
        }

        public virtual Color this[int Index]
        {
            get
            {
                return (Color)FInnerList[Index];
            }
        }
        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                if (FInnerList == null)
                {
                    return 0;
                }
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
        public IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }
    }
}
