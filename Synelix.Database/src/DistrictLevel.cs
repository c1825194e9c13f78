/*
 * Gives each of the four district levels a display label and passes ToLocal as the name callback
 * to shared helpers that build a name list or a query column. The enum overload forwards to the
 * int overload, so one switch holds every label and both overloads always agree.
 */
namespace Synelix.Database
{
    using Synelix.Enterprise;

    /// <summary>
    /// 行政区划级别
    /// </summary>
    public static class DistrictLevel 
    {
        public enum DataType
        {
            /// <summary>国家级</summary>
            Nation = 0,
            /// <summary>省级</summary>
            Province = 1,
            /// <summary>地级</summary>
            City = 2, 
            /// <summary>县级</summary>
            County = 3 
        }

        public static string ToLocal(DistrictLevel.DataType type)
        {
            return ToLocal((int)type);
        }

        public static string ToLocal(int type)
        {
            // Each case compares against the enum cast to int, so the enum's numbering (Nation 0
            // through County 3) decides which label a raw int gets.
            switch (type) 
            {
                case (int)DistrictLevel.DataType.Nation: 
                    return "国家级";
                case (int)DistrictLevel.DataType.Province: 
                    return "省级";
                case (int)DistrictLevel.DataType.City: 
                    return "地级";
                case (int)DistrictLevel.DataType.County: 
                    return "县级";
                // Unlike AuthorityState, an out-of-range level such as 4 or -1 yields an empty
                // string instead of a fallback label.
                default: 
                    return "";
            }
        }

        public static string[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(DistrictLevel.DataType), new GetEnumNameEventHandle(DistrictLevel.ToLocal));
        }

        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DistrictLevel.DataType), new GetEnumNameEventHandle(DistrictLevel.ToLocal));
        }

    }

}
