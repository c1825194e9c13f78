/*
 * Names the five ways a value can be displayed and converts between the enum, its Chinese labels
 * and its English names. ToLocal and ToDataType map each defined value both ways, with None as the
 * fallback for anything not recognized, and the two list methods return labels or names in the
 * enum's declaration order.
 */
using System;

namespace Synelix.Report
{
    /// <summary>
    /// 值显示模式
    /// </summary>
    public class ValueDisplayMode
    {
        /// <summary>
        /// 值显示模式
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// None
            /// </summary>
            None,
            /// <summary>
            /// Prefix
            /// </summary>
            Prefix,
            /// <summary>
            /// After
            /// </summary>
            After,
            /// <summary>
            /// Both
            /// </summary>
            Both,
            /// <summary>
            /// Value
            /// </summary>
            Value
        }

        /// <summary>
        /// 获取指定值显示模式的本地名称
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ToLocal(DataType dt)
        {
            switch (dt)
            {
                case DataType.Prefix:
                    return "前缀";

                case DataType.After:
                    return "后缀";

                case DataType.Both:
                    return "双缀";

                case DataType.Value:
                    return "定值";

                // Covers None and also any integer cast to DataType outside the declared values,
                // so such values read as the None label.
                default:
                    return "无";

            }
        }

        /// <summary>
        /// 获取指定值显示模式的中文名称
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ToChinese(int dt)
        {
            // The int is cast without a range check; e.g. 3 gives the Both label and 9 falls
            // through to the None label.
            return ToLocal((DataType)dt);
        }

        /// <summary>
        /// 获取值显示模式
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DataType ToDataType(string dt)
        {
            // Accepts either the Chinese label or the English enum name, matched case-sensitively;
            // a null, empty or unknown string gives None.
            switch (dt)
            {
                case "无":  
                case "None": 
                    return DataType.None;
                case "前缀": 
                case "Prefix": 
                    return DataType.Prefix;

                case "后缀": 
                case "After": 
                    return DataType.After;

                case "双缀": 
                case "Both": 
                    return DataType.Both;

                case "定值": 
                case "Value": 
                    return DataType.Value;

                default:
                    return DataType.None;

            }
        }

        /// <summary>
        /// 获取本地名称列表
        /// </summary>
        /// <returns></returns>
        public static string[] GetLocalNameList()
        {
            string names = "";
            // Builds a comma-joined string in declaration order and splits it back, giving one
            // entry per value because no label contains a comma; the result has five entries, the
            // None label first.
            foreach (DataType d in Enum.GetValues(typeof(DataType)))
            {
                if (object.ReferenceEquals(names, null) || (names.Length == 0))
                {
                    names = ToLocal(d);
                }
                else
                {
                    names = names + "," + ToLocal(d);
                }
            }
            return names.Split(',');
        }

        /// <summary>
        /// 获取名称列表
        /// </summary>
        /// <returns></returns>
        public static string[] GetNameList()
        {
            string names = "";
            // Same construction with the enum names, giving None, Prefix, After, Both and Value.
            foreach (DataType d in Enum.GetValues(typeof(DataType)))
            {
                if (object.ReferenceEquals(names, null) || (names.Length == 0))
                {
                    names = d.ToString();
                }
                else
                {
                    names = names + "," + d.ToString();
                }
            }
            return names.Split(',');
        }
    }
}
