/*
 * Gives the template property enum its local labels and exposes them as a name list and as enum
 * SQL text for a provider type.
 */
using Synelix.Enterprise;
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public static class TemplateProperty
    {
        public enum DataType
        {
            /// <summary>
            /// 通用
            /// </summary>
            General,

            /// <summary>
            /// 预赛
            /// </summary>
            Preliminary,

            /// <summary>
            /// 决赛
            /// </summary>
            Final
        }

        public static string ToLocal(DataType type)
        {
            return ToLocal((int)type);
        }

        /// <summary>
        /// Any value outside the enum falls back to the General label, so ToLocal(5) returns the
        /// same text as ToLocal(0).
        /// </summary>
        public static string ToLocal(int type)
        {
            switch (type)
            {
                case (int)DataType.General: return "通用";

                case (int)DataType.Preliminary: return "预赛";
                case (int)DataType.Final: return "决赛";

                default: return "通用";
            }
        }

        /// <summary>
        /// Hands ToLocal to StringTool.GetEnumNameList as the label source.
        /// </summary>
        public static string[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// Passes the enum type and ToLocal to Provider.GetEnumCommandText with the provider type
        /// and column names.
        /// </summary>
        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }

    }
}
