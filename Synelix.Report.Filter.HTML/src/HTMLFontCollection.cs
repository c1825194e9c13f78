/*
 * Keeps the distinct fonts of an export in an ArrayList, in the order they were added, and finds
 * them by comparing font settings rather than references. A font's position is the number in its
 * CSS class name ftN, so positions have to stay fixed from the moment HTMLPage.ExportFonts writes
 * the style rules until the page text looks the classes up.
 */
using System;
using System.Collections;
using Synelix.Report;

namespace Synelix.Report.Filter.HTML
{
    /// <summary>
    /// HTML用到的字体的集合
    /// </summary>
    public class HTMLFontCollection : ICollection
    {
        //内部数组
        private ArrayList FInnerList;

        //初始化类
        public HTMLFontCollection()
        {
            FInnerList = new ArrayList();
        }

        public int Count { get { return (Object.ReferenceEquals(FInnerList, null)) ? 0 : FInnerList.Count; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }

        /// <summary>
        /// Returns null instead of throwing for an index outside 0..Count-1.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Fonts")]
        public ReportFont this[int index]
        {
            get
            {
                if (Object.ReferenceEquals(FInnerList, null))
                {
                    return null;
                }
                else
                {
                    if ((index >= 0) && (index < FInnerList.Count))
                    {
                        return (ReportFont)(FInnerList[index]);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }
        public IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }

        internal void Clear()
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Clear();
            }
        }
        internal void Remove(ReportFont value)
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Remove(value);
            }
        }
        /// <summary>
        /// FInnerList[index] throws ArgumentOutOfRangeException for an index out of range, unlike
        /// this class's own indexer.
        /// </summary>
        internal void Delete(int index)
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Remove(FInnerList[index]);
            }
        }
        /// <summary>
        /// Adds without a duplicate check; HTMLPage.ExportFonts calls IndexOf first, so each
        /// settings combination is stored once.
        /// </summary>
        internal void Add(ReportFont font)
        {
            FInnerList.Add(font);
        }

        /// <summary>
        /// 得到某个字体的索引
        /// </summary>
        internal int IndexOf(ReportFont Value)
        {
            // Linear scan comparing name, size, char set and the four style flags, so two
            // different ReportFont objects with equal settings match; color is not part of the
            // match. Returns -1 when none matches.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Name == Value.Name
                    && this[i].Size == Value.Size
                    && this[i].CharSet == Value.CharSet
                    && this[i].Bold == Value.Bold
                    && this[i].Italic == Value.Italic
                    && this[i].Underline == Value.Underline
                    && this[i].Strikeout == Value.Strikeout)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
