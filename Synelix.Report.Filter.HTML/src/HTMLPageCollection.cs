/*
 * Holds the HTMLPage wrappers of one HTMLFilter in an ArrayList, in report page order, and gives
 * each page its way back to the filter. Add creates the wrapper itself with this collection as
 * owner, so a page's Filter and Index both come from here. IndexOf matches by reference, since
 * HTMLPage does not override Equals.
 */
using System;
using System.Collections;

namespace Synelix.Report.Filter.HTML
{
    /// <summary>
    /// HTML页集合
    /// </summary>
    public class HTMLPageCollection : ICollection
    {
        //内部数组
        private ArrayList FInnerList;

        //所属的报表过滤器
        private HTMLFilter FFilter;

        /// <summary>
        /// filter is stored as given and handed out unchanged through Filter to every page.
        /// </summary>
        public HTMLPageCollection(HTMLFilter filter)
        {
            FInnerList = new ArrayList();
            FFilter = filter;
        }

        public int Count { get { return (Object.ReferenceEquals(FInnerList, null)) ? 0 : FInnerList.Count; } }

        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return this; } }
        internal HTMLFilter Filter { get { return FFilter; } }

        /// <summary>
        /// Returns null for an index outside 0..Count-1 rather than throwing.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Pages")]
        public HTMLPage this[int index]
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
                        return (HTMLPage)(FInnerList[index]);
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
        internal void Remove(HTMLPage value)
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Remove(value);
            }
        }
        /// <summary>
        /// Unlike the indexer, FInnerList[index] throws ArgumentOutOfRangeException when index is
        /// out of range.
        /// </summary>
        internal void Delete(int index)
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Remove(FInnerList[index]);
            }
        }
        /// <summary>
        /// Appends without a duplicate check; HTMLFilter.SetReport clears the list before adding,
        /// so positions line up with Report.Pages.
        /// </summary>
        internal HTMLPage Add(ReportPage reportpage)
        {
            HTMLPage APage = new HTMLPage(this, reportpage);
            FInnerList.Add(APage);
            return APage;
        }
        internal int IndexOf(HTMLPage Value)
        {
            return FInnerList.IndexOf(Value);
        }
    }
}
