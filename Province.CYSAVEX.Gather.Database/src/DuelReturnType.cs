/*
 * Maps duel return values to local labels and offers them as a name list and as enum SQL text for
 * a given provider type; None and any unknown value give an empty label.
 */
using Synelix.Enterprise;
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public static class DuelReturnType
    {
        public enum DataType
        {
            None,

            /// <summary>
            /// 胜
            /// </summary>
            Win,
            /// <summary>
            /// 负
            /// </summary>
            Lost,
            /// <summary>
            /// 平
            /// </summary>
            Tie,
            /// <summary>
            /// 弃权
            /// </summary>
            Waiver,
            /// <summary>
            /// 轮空
            /// </summary>
            Bye
        }

        /// <summary>
        /// Casts to int and uses the int overload, so both forms give the same label.
        /// </summary>
        public static string ToLocal(DataType type)
        {
            return ToLocal((int)type);
        }

        public static string ToLocal(int type)
        {
            switch (type)
            {
                case (int)DataType.None: return "";

                case (int)DataType.Win: return "胜";
                case (int)DataType.Lost: return "负";
                case (int)DataType.Tie: return "平";
                case (int)DataType.Waiver: return "弃权";
                case (int)DataType.Bye: return "轮空";

                // Out-of-range values such as 9 give an empty string, the same as None.
                default: return "";
            }
        }

        /// <summary>
        /// Hands ToLocal to StringTool.GetEnumNameList as the label source for the enum.
        /// </summary>
        public static string[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// Hands the enum type and ToLocal to Provider.GetEnumCommandText together with the
        /// provider type and column names.
        /// </summary>
        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
