/*
 * Defines lane-order modes, maps each mode to a Chinese display label, and turns a member count
 * into a comma-separated list of lane numbers in that order. The two middle-first modes start from
 * a midpoint MidNo and fan outwards, alternating sides. The ascending and descending modes list
 * lanes 1 to MaxMember. Custom, like any other mode value, produces an empty string.
 */
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Province.VRS.Tools
{
    /// <summary>
    /// 顺序
    /// </summary>
    public static class LineSplitMode
    {
        public enum DataType
        {
            /// <summary>
            /// 中间优先，两边次之，左优于右
            /// </summary>
            MidLeftRight = 0,
            /// <summary>
            /// 中间优先，两边次之，右优于左
            /// </summary>
            MidRightLeft = 1,
            /// <summary>
            /// 从小到大
            /// </summary>
            MinToMax = 2,
            /// <summary>
            /// 从大到小
            /// </summary>
            MaxToMin = 3,
            /// <summary>
            /// 自定义
            /// </summary>
            Custom = 4
        }
        /// <summary>
        /// 字符串
        /// </summary>
        public static string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        public static string ToLocal(int dt)
        {
            // Any integer outside 0 to 3, including Custom's 4, gets the custom label.
            switch (dt)
            {
                case (int)DataType.MidLeftRight:
                    return "中间优先，两边次之，左优于右";
                case (int)DataType.MidRightLeft:
                    return "中间优先，两边次之，右优于左";
                case (int)DataType.MinToMax:
                    return "从小到大";
                case (int)DataType.MaxToMin:
                    return "从大到小";
                default:
                    return "自定义";
            }
        }

        /// <summary>
        /// 根据成员个数分配线道
        /// </summary>
        /// <param name="MaxMember">成员个数</param>
        /// <param name="dt">线道分配类型</param>
        public static string GetLines(int MaxMember, DataType dt)
        {
            int MidNo = 0;
            int i, j;
            string LineNo = "";
            switch (dt)
            {
                case DataType.MidLeftRight:
                    // MidNo is the lane the order grows from; the traces below assume it comes out
                    // as 3 for 5 members and 4 for 8.
                    MidNo = MathUtils.Ceil((double)MaxMember, 2.0);
                    // With an odd count, MidNo is listed first on its own and each side starts one
                    // lane away. With an even count, i starts at MidNo and j just above it, so the
                    // two middle lanes lead as a pair.
                    if (MaxMember % 2 == 1)
                    {
                        LineNo = MidNo.ToString();
                        i = MidNo - 1;
                        j = MidNo + 1;
                    }
                    else
                    {
                        i = MidNo;
                        j = MidNo + 1;
                    }
                    // The loop runs MidNo+1 times, and the i>0 and j<=MaxMember checks drop lanes
                    // past either edge. For 5 members with MidNo 3 the result is 3,2,4,1,5; for 8
                    // members with MidNo 4 it is 4,5,3,6,2,7,1,8.
                    for (int k = 0; k <= MidNo; k++)
                    {
                        if (i > 0)
                        {
                            // The length check avoids a leading comma when no lane has been
                            // written yet, as happens in the even case.
                            if (LineNo.Length == 0)
                                LineNo += string.Format("{0}", i);
                            else
                                LineNo += string.Format(",{0}", i);
                        }
                        if (j <= MaxMember)
                        {
                            if (LineNo.Length == 0)
                                LineNo += string.Format("{0}", j);
                            else
                                LineNo += string.Format(",{0}", j);
                        }
                        i--;
                        j++;
                    }
                    return LineNo;
                case DataType.MidRightLeft:
                    MidNo = MathUtils.Ceil((double)MaxMember, 2.0);
                    if (MaxMember % 2 == 1)
                    {
                        LineNo = MidNo.ToString();
                        i = MidNo - 1;
                        j = MidNo + 1;
                    }
                    else
                    {
                        i = MidNo;
                        j = MidNo + 1;
                    }
                    // This is the same walk with the right side taken first: 5 members with MidNo
                    // 3 give 3,4,2,5,1, and 8 members with MidNo 4 give 5,4,6,3,7,2,8,1.
                    for (int k = 0; k <= MidNo; k++)
                    {
                        if (j <= MaxMember)
                        {
                            if (LineNo.Length == 0)
                                LineNo += string.Format("{0}", j);
                            else
                                LineNo += string.Format(",{0}", j);
                        }
                        if (i > 0)
                        {
                            if (LineNo.Length == 0)
                                LineNo += string.Format("{0}", i);
                            else
                                LineNo += string.Format(",{0}", i);
                        }
                        i--;
                        j++;
                    }
                    return LineNo;
                case DataType.MinToMax:
                    // For 4 members the result is 1,2,3,4; a count of 0 or less never enters the
                    // loop and returns an empty string.
                    for (int k = 0; k < MaxMember; k++)
                    {
                        if (k == 0)
                            LineNo = (k + 1).ToString();
                        else
                            LineNo += string.Format(",{0}", (k + 1));
                    }
                    return LineNo;
                case DataType.MaxToMin:
                    // Counts down from the top lane, so 4 members give 4,3,2,1; the first pass,
                    // where k equals MaxMember-1, starts the string without a comma.
                    for (int k = MaxMember - 1; k >= 0; k--)
                    {
                        if (k == MaxMember - 1)
                            LineNo = (k + 1).ToString();
                        else
                            LineNo += string.Format(",{0}", (k + 1));
                    }
                    return LineNo;
                // Custom has no generated order here, so it returns an empty string.
                default:
                    return "";
            }
        }
    }
}
