/*
 * Sorts a list of key and result pairs by their Result values and assigns competition ranks. Sort
 * picks the ascending or descending path. Each path repeatedly finds the smallest or largest
 * remaining item, moves it to a new list and finally copies that list back. SetRank then numbers
 * the sorted items. Values are compared as text left-padded with '0' to equal length, so digit
 * strings order by numeric size. FNullLast, set by Sort, decides whether blank results are held
 * apart with rank 0 or compared as empty text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Synelix.Enterprise.Tools
{
    public class SortRankTool
    {
        List<SortData> FList;
        /// <summary>
        /// Set on each Sort call before any scan; GetMinValueIndex, GetMaxValueIndex and SetRank
        /// all read it.
        /// </summary>
        bool FNullLast;

        public SortRankTool()
        {
            this.FList = new List<SortData>();
        }

        public int Count
        {
            get
            { return FList.Count; }
        }

        public SortData this[int Index]
        {
            get { return this.FList[Index]; }
        }

        /// <summary>
        /// Blank means null or whitespace-only text. A blank current minimum is replaced by the
        /// next item, and a blank item never replaces a non-blank minimum. So a blank is returned
        /// only when every remaining item is blank, and then it is the last of them. For results
        /// blank, "5", "3", the scan moves to "5" at index 1, then to "3" at index 2.
        /// </summary>
        private int GetMinValueIndexNullLast()
        {
            if (this.Count == 0)
                return -1;

            var min = this.FList[0].Result;
            int minIndex = 0;

            var minText = "";
            var itemText = "";
            int JustLength = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (min == null || min.ToString().Trim().Length == 0)
                {
                    min = this[i].Result;
                    minIndex = i;
                }
                else
                {
                    minText = min.ToString();
                    if (this[i].Result != null && this[i].Result.ToString().Trim().Length > 0)
                    {
                        itemText = this[i].Result.ToString();

                        // Text goes through ASCII and back, so non-ASCII characters become '?'
                        // before comparing. Padding makes "9" against "10" compare as "09" against
                        // "10", so 9 is smaller. "b" against "aa" becomes "0b" against "aa", so
                        // "b" is smaller.
                        var minBytes = Encoding.ASCII.GetBytes(minText);
                        var itemBytes = Encoding.ASCII.GetBytes(itemText);

                        JustLength = minBytes.Length;
                        if (JustLength < itemBytes.Length)
                            JustLength = itemBytes.Length;

                        minText = Encoding.ASCII.GetString(minBytes).PadLeft(JustLength, '0');
                        itemText = Encoding.ASCII.GetString(itemBytes).PadLeft(JustLength, '0');

                        // Only a strictly smaller value moves the minimum, so among equal values
                        // the earliest index wins and ties keep their input order.
                        if (String.CompareOrdinal(minText, itemText) > 0)
                        {
                            min = this[i].Result;
                            minIndex = i;
                        }
                    }
                }
            }
            return minIndex;
        }

        /// <summary>
        /// Null is read as empty text, which pads to all zeros and ties with "0". Null against "5"
        /// compares "0" with "5", so null counts as lowest. Whitespace gets no special handling.
        /// </summary>
        private int GetMinValueIndexNullAsEmpty()
        {
            if (this.Count == 0)
                return -1;

            var min = this.FList[0].Result;
            int minIndex = 0;

            var minText = "";
            var itemText = "";
            int JustLength = 0;
            for (int i = 0; i < this.Count; i++)
            {
                if (min == null)
                    minText = "";
                else
                    minText = min.ToString();

                if (this[i].Result == null)
                    itemText = "";
                else
                    itemText = this[i].Result.ToString();

                var minBytes = Encoding.ASCII.GetBytes(minText);
                var itemBytes = Encoding.ASCII.GetBytes(itemText);

                JustLength = minBytes.Length;
                if (JustLength < itemBytes.Length)
                    JustLength = itemBytes.Length;

                minText = Encoding.ASCII.GetString(minBytes).PadLeft(JustLength, '0');
                itemText = Encoding.ASCII.GetString(itemBytes).PadLeft(JustLength, '0');

                if (String.CompareOrdinal(minText, itemText) > 0)
                {
                    min = this[i].Result;
                    minIndex = i;
                }
            }
            return minIndex;
        }

        /// <summary>
        /// Returns at once the index of the first blank result it meets, including index 0. A
        /// descending sort therefore takes blanks out first, in input order, ahead of all other
        /// values. Otherwise it keeps the largest value by the padded comparison.
        /// </summary>
        private int GetMaxValueIndexNullLast()
        {
            if (this.Count == 0)
                return -1;

            var max = this.FList[0].Result;
            int maxIndex = 0;

            var maxText = "";
            var itemText = "";
            int JustLength = 0;

            for (int i = 0; i < this.Count; i++)
            {
                if (max == null || max.ToString().Trim().Length == 0)
                {
                    return i;
                }
                else
                {
                    if (this[i].Result == null || this[i].Result.ToString().Trim().Length == 0)
                    {
                        max = this[i].Result;
                        return i;
                    }
                    else
                    {
                        maxText = max.ToString();
                        itemText = this[i].Result.ToString();

                        var maxBytes = Encoding.ASCII.GetBytes(maxText);
                        var itemBytes = Encoding.ASCII.GetBytes(itemText);

                        JustLength = maxBytes.Length;
                        if (JustLength < itemBytes.Length)
                            JustLength = itemBytes.Length;

                        maxText = Encoding.ASCII.GetString(maxBytes).PadLeft(JustLength, '0');
                        itemText = Encoding.ASCII.GetString(itemBytes).PadLeft(JustLength, '0');

                        // Strictly larger only, so the earliest of equal maxima is kept.
                        if (String.CompareOrdinal(maxText, itemText) < 0)
                        {
                            max = this[i].Result;
                            maxIndex = i;
                        }
                    }
                }
            }
            return maxIndex;
        }

        /// <summary>
        /// Padding and null handling match GetMinValueIndexNullAsEmpty with the comparison
        /// reversed, so null ties with "0" as the lowest value.
        /// </summary>
        private int GetMaxValueIndexNullAsEmpty()
        {
            if (this.Count == 0)
                return -1;

            var max = this.FList[0].Result;
            int maxIndex = 0;

            var maxText = "";
            var itemText = "";
            int JustLength = 0;

            for (int i = 0; i < this.Count; i++)
            {
                if (max == null)
                    maxText = "";
                else
                    maxText = max.ToString();

                if (this[i].Result == null)
                    itemText = "";
                else
                    itemText = this[i].Result.ToString();

                var maxBytes = Encoding.ASCII.GetBytes(maxText);
                var itemBytes = Encoding.ASCII.GetBytes(itemText);

                JustLength = maxBytes.Length;
                if (JustLength < itemBytes.Length)
                    JustLength = itemBytes.Length;

                maxText = Encoding.ASCII.GetString(maxBytes).PadLeft(JustLength, '0');
                itemText = Encoding.ASCII.GetString(itemBytes).PadLeft(JustLength, '0');

                if (String.CompareOrdinal(maxText, itemText) < 0)
                {
                    max = this[i].Result;
                    maxIndex = i;
                }
            }
            return maxIndex;
        }



        public void Add(SortData Item)
        {
            this.FList.Add(Item);
        }

        /// <summary>
        /// Result is the value that ordering and ranking read.
        /// </summary>
        public SortData Add(object Key, object Result)
        {
            SortData sd = new SortData();
            sd.Key = Key;
            sd.Result = Result;
            sd.SortValue = Result;
            this.Add(sd);

            return sd;
        }

        public SortData Add(object Key, object Result, object Value)
        {
            SortData sd = new SortData();
            sd.Key = Key;
            sd.Result = Result;
            sd.Value = Value;
            sd.SortValue = Result;
            this.Add(sd);

            return sd;
        }

        public void Clear()
        {
            this.FList.Clear();
        }

        public void RemoveAt(int Index)
        {
            FList.RemoveAt(Index);
        }


        public int GetMaxValueIndex()
        {
            if (this.FNullLast)
            {
                return this.GetMaxValueIndexNullLast();
            }
            else
            {
                return this.GetMaxValueIndexNullAsEmpty();
            }
        }

        public int GetMinValueIndex()
        {
            if (this.FNullLast)
            {
                return this.GetMinValueIndexNullLast();
            }
            else
            {
                return this.GetMinValueIndexNullAsEmpty();
            }
        }

        /// <summary>
        /// Matches by the ToString text of both keys, so 1 and "1" count as the same key. Returns
        /// the first match, or -1.
        /// </summary>
        public int IndexOfKey(object Key)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Key.ToString() == Key.ToString())
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Gives competition ranks over the list in its current order, so it relies on Sort having
        /// just ordered it. Results 90, 85, 85, 70 get ranks 1, 2, 2, 4: the repeated 85 raises
        /// LastMulti to 1, and the next different value jumps to 2 + 1 + 1.
        /// </summary>
        public void SetRank()
        {
            int Rank = 0;
            object LastResult = 0;
            int LastMulti = 0;
            for (int i = 0; i < this.Count; i++)
            {
                // With blanks held apart, blanks get rank 0 and are skipped without updating
                // LastResult or the running rank, so the first non-blank item still gets rank 1.
                if (this.FNullLast)
                {
                    if (this[i].Result == null || this[i].Result.ToString().Trim().Length == 0)
                    {
                        this[i].Rank = 0;
                        continue;
                    }
                }
                // The first ranked item takes this branch, so the starting LastResult of 0 is
                // never compared.
                if (Rank == 0)
                {
                    Rank = 1;
                }
                else
                {
                    // Ties are detected by text, so 5 and "5" share a rank. A null Result reached
                    // here when blanks are not last counts as empty text.
                    if (Convert.ToString(LastResult) == Convert.ToString(this[i].Result))
                    {
                        LastMulti++;
                    }
                    else
                    {
                        Rank = Rank + LastMulti + 1;
                        LastMulti = 0;
                    }
                }
                LastResult = this[i].Result;
                this[i].Rank = Rank;
            }
        }

        /// <summary>
        /// Drains this list into AList smallest first, then copies AList back. AList has to start
        /// empty, because any items already in it stay at the front of the result.
        /// </summary>
        public void SetSortAsc(List<SortData> AList)
        {
            while (this.Count > 0)
            {
                int ListIndex = this.GetMinValueIndex();
                AList.Add(this[ListIndex]);
                this.RemoveAt(ListIndex);
            }
            //排序结果重新复制到FList列表
            this.Assign(AList);
        }

        /// <summary>
        /// Same as SetSortAsc, but it takes the largest remaining item each time.
        /// </summary>
        public void SetSortDesc(List<SortData> AList)
        {
            //循环获取值最大的但还未排序的数据
            while (this.Count > 0)
            {
                int ListIndex = this.GetMaxValueIndex();
                AList.Add(this[ListIndex]);
                this.RemoveAt(ListIndex);
            }
            //排序结果重新复制回FList列表
            this.Assign(AList);
        }

        //公共方法 开始排序
        public void Sort(SortMode Mode = SortMode.ASC, bool NullBeLast = true)
        {
            // Each pass scans all remaining items, so sorting n items costs about n²/2
            // comparisons. Ranks are assigned only after the order is final.
            this.FNullLast = NullBeLast;

            List<SortData> SortList = new List<SortData>();

            if (Mode == SortMode.ASC)
            {
                this.SetSortAsc(SortList);
            }
            else
            {
                this.SetSortDesc(SortList);
            }

            this.SetRank();
        }

        /// <summary>
        /// Replaces the contents with Source's items, in Source's order.
        /// </summary>
        public void Assign(List<SortData> Source)
        {
            this.Clear();
            //排序结果重新复制回FList列表
            for (int i = 0; i < Source.Count; i++)
            {
                this.Add(Source[i]);
            }
        }
    }
}
