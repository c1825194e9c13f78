/*
 * Maps the two schedule day kinds, match day and non-match day, to local display text and to a
 * marker symbol. It also builds SQL fragments that turn the stored integer flag into either form.
 * ToLocal and ToSymbol are handed as converters to the shared StringTool and Provider helpers, so
 * the name list and both command-text methods follow whatever these two switches return.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;

namespace Province.CYSAVEX.Schedule.Database
{
    /// <summary>
    /// 竞赛日程类型目录[竞赛日程]
    /// </summary>
    public static class ScheduleFlag
    {
        /// <summary>
        /// These numbers are what the F_Flag column holds; ScheduleIntf selects them raw and
        /// decodes them through GetEnumCommandText.
        /// </summary>
        public enum DataType { NoMatchDay = 0
                             , MatchDay = 1
                             };

        /// <summary>
        /// 自然语言描述
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }
        /// <summary>
        /// 自然语言描述
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ToLocal(int dt)
        {
            // The int is cast with no range check, so any value other than 0 or 1 falls to default
            // and yields no text, e.g. ToLocal(5) gives an empty name.
            switch ((DataType)dt)
            {
                case DataType.NoMatchDay:
                    return "非比赛日";
                case DataType.MatchDay:
                    return "比赛日";
                default:
                    return "";
            }
        }

        public static string ToSymbol(int dt)
        {
            // Only a match day gets a marker, "*"; a non-match day and an unknown value both
            // return nothing, so the symbol alone cannot tell those two apart.
            switch ((DataType)dt)
            {
                case DataType.NoMatchDay:
                    return "";
                case DataType.MatchDay:
                    return "*";
                default:
                    return "";
            }
        }

        public static string[] GetNameList()
        {
            // ToLocal is passed as the naming converter, so the list carries the local names
            // rather than the enum identifiers.
            return StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// 取标准的枚举字符串(String, Word or Oracle).
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="EnumField"></param>
        /// <param name="NameField"></param>
        /// <returns></returns>
        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }

        /// <summary>
        /// Same as GetEnumCommandText except that ToSymbol is the converter, so the generated
        /// expression yields the "*" marker instead of the local name.
        /// </summary>
        public static string GetEnumCommandTextBySymbol(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToSymbol);
        }

    }
}
