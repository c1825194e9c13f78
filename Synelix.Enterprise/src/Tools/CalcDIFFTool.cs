using System;
using System.Collections.Generic;

namespace Synelix.Enterprise.Tools
{
    /// <summary>
    /// One keyed result and its gap (DIFF) to the leader.
    /// </summary>
    public class CalcDIFFData
    {
        public object Key;
        public object Result;
        /// <summary>
        /// The result in thousandths (milliseconds for times), set by CalcDIFF.
        /// </summary>
        public int Value;
        /// <summary>
        /// The gap to the leader as text with the requested decimals; "" when there is none.
        /// </summary>
        public object DIFF = "";

        public CalcDIFFData Clone()
        {
            CalcDIFFData Item = new CalcDIFFData();
            Item.Key = this.Key;
            Item.Result = this.Result;
            Item.Value = this.Value;
            Item.DIFF = this.DIFF;
            return Item;
        }
    }

    /// <summary>
    /// 计算与领先者的差距: 按排序方式找出最好的成绩(升序时最小, 降序时最大),
    /// 每个成绩与它的差(绝对值)按给定小数位写入DIFF。时间成绩按毫秒比较, 数值成绩按千分之一比较。
    /// </summary>
    public class CalcDIFFTool
    {
        private List<CalcDIFFData> FList;

        public CalcDIFFTool()
        {
            this.FList = new List<CalcDIFFData>();
        }

        public int Count
        {
            get { return this.FList.Count; }
        }

        public CalcDIFFData this[int Index]
        {
            get { return this.FList[Index]; }
        }

        public void Add(CalcDIFFData Item)
        {
            this.FList.Add(Item);
        }

        public CalcDIFFData Add(object Key, object Result)
        {
            CalcDIFFData Item = new CalcDIFFData();
            Item.Key = Key;
            Item.Result = Result;
            this.Add(Item);
            return Item;
        }

        public void Clear()
        {
            this.FList.Clear();
        }

        /// <summary>
        /// Keys are compared by their ToString text, as in SortRankTool.IndexOfKey.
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

        public CalcDIFFData ItemOfKey(object Key)
        {
            int i = this.IndexOfKey(Key);
            if (i < 0)
                return null;
            return this[i];
        }

        private static bool IsBlank(object Result)
        {
            return Result == null || Result == DBNull.Value || Result.ToString().Trim().Length == 0;
        }

        /// <summary>
        /// 计算差距
        /// </summary>
        /// <param name="ResultDec">差距的小数位数</param>
        /// <param name="NullBeLast">为true时空成绩不参与比较, 其差距为空; 否则空成绩按0计</param>
        /// <param name="Mode">ASC: 成绩越小越好; DESC: 成绩越大越好</param>
        /// <param name="Format">Time: 成绩是时间文本(如"1:02.35"); Value: 成绩是数值</param>
        public void CalcDIFF(int ResultDec, bool NullBeLast, SortMode Mode, ResultFormat Format)
        {
            bool HasBest = false;
            int Best = 0;
            for (int i = 0; i < this.Count; i++)
            {
                CalcDIFFData Item = this[i];
                Item.DIFF = "";
                if (IsBlank(Item.Result))
                {
                    Item.Value = 0;
                    if (NullBeLast)
                        continue;
                }
                else if (Format == ResultFormat.Time)
                {
                    Item.Value = ConvertTool.StringTime2Millisecond(Item.Result.ToString().Trim());
                }
                else
                {
                    Item.Value = ConvertTool.StringResult2Integer(Item.Result.ToString().Trim());
                }

                if (!HasBest || (Mode == SortMode.ASC ? Item.Value < Best : Item.Value > Best))
                {
                    Best = Item.Value;
                    HasBest = true;
                }
            }

            for (int i = 0; i < this.Count; i++)
            {
                CalcDIFFData Item = this[i];
                if (NullBeLast && IsBlank(Item.Result))
                    continue;
                double Gap = Math.Abs((double)Item.Value - Best) / 1000d;
                Item.DIFF = Gap.ToString("F" + ResultDec);
            }
        }
    }
}
