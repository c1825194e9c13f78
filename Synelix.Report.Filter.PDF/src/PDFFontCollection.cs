/*
 * Keeps a cache of PDFFontItem entries, each pairing an iText font name and an encoding with a
 * created BaseFont, so a font built once can be found again by that pair. Entries are only created
 * through Add, which builds the item itself. Lookups scan the inner ArrayList from the start and
 * return the first match, so if a pair is added twice only the first entry is ever found. Count,
 * the indexer, Clear, Remove and Delete check for a null inner list, which the finalizer leaves
 * behind.
 */
using System;
using System.Collections;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Synelix.Report.Filter.PDF
{
    // 打印用的字体列表
    internal class PDFFontCollection : ICollection
    {
        // 列表
        private ArrayList FInnerList;

        // 构造方法
        public PDFFontCollection()
        {
            FInnerList = new ArrayList();
        }

        /// <summary>
        /// The finalizer empties and drops the inner list; the BaseFont objects are released only
        /// as references, not disposed.
        /// </summary>
        ~PDFFontCollection()
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Clear();
                FInnerList = null;
            }
        }

        public void CopyTo(Array array, Int32 index)
        {
            FInnerList.CopyTo(array, index);
        }


        /// <summary>
        /// Returning 0 for a null list makes the loops in IndexOf(string, string) and ItemOf run
        /// zero times and return -1 or null.
        /// </summary>
        public Int32 Count
        {
            get
            {
                if (Object.ReferenceEquals(FInnerList, null))
                {
                    return 0;
                }
                return FInnerList.Count;
            }
        }


        public Boolean IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// SyncRoot returns the collection itself and IsSynchronized is false, so callers sharing
        /// an instance across threads must lock on this object themselves.
        /// </summary>
        public Object SyncRoot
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

        // 清除列表
        internal void Clear()
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Clear();
            }
        }

        // 从列表中删除
        internal void Remove(PDFFontItem value)
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Remove(value);
            }
        }

        // 将指定位置的要素从列表中删除
        internal void Delete(int index)
        {
            if (!Object.ReferenceEquals(FInnerList, null))
            {
                // The element at index is fetched first and then removed by value, so ArrayList
                // removes its first equal occurrence; an index outside the list throws from the
                // ArrayList indexer.
                FInnerList.Remove(FInnerList[index]);
            }
        }

        // 向列表中添加
        internal PDFFontItem Add(string fontname, string encoding, BaseFont font)
        {
            // No duplicate check is made here; callers look the pair up with ItemOf or BaseFontOf
            // before adding.
            PDFFontItem x = new PDFFontItem(fontname, encoding, font);
            FInnerList.Add(x);
            return (x);
        }

        // 检索指定要素在列表中的位置
        internal int IndexOf(PDFFontItem value)
        {
            return (FInnerList.IndexOf(value));
        }

        // 检索指定要素在列表中的位置
        public int IndexOf(string fontname, string encoding)
        {
            // Matching uses string ==, which is case-sensitive and ordinal: "STSong-Light,Bold"
            // with "UniGB-UCS2-H" does not match "stsong-light,bold" with the same encoding.
            for (int i = 0; i < Count; i++)
            {
                // 字体名与编码一致
                if (this[i].FontName == fontname && this[i].Encoding == encoding)
                {
                    return i;
                }
            }
            // 无对应元素存在
            return -1;
        }

        // 检索指定元素
        internal PDFFontItem ItemOf(string fontname, string encoding)
        {
            for (int i = 0; i < Count; i++)
            {
                // 字体名与编码一致
                if (this[i].FontName == fontname && this[i].Encoding == encoding)
                {
                    return this[i];
                }
            }
            // 无对应元素存在
            return null;
        }

        // 检索指定字体名的BaseFont
        internal BaseFont BaseFontOf(string fontname, string encoding)
        {
            // A null result means no cached font for the pair; the caller is then expected to
            // create and Add one.
            PDFFontItem x = this.ItemOf(fontname, encoding);
            if (!Object.ReferenceEquals(x, null))
            {
                return x.BaseFont;
            }
            return null;
        }


        // 取指定位置的要素
        internal PDFFontItem this[int index]
        {
            get
            {
                if (Object.ReferenceEquals(FInnerList, null))
                    return null;
                // An out-of-range index yields null rather than an exception, unlike Delete.
                if (index >= 0 && index < FInnerList.Count)
                    return (PDFFontItem)FInnerList[index];
                else
                    return null;
            }
        }
    }
}
