/*
 * Maps how a result stands against a record (broken, equalled or exceeded) between its stored
 * integer and a Chinese label, and hands that mapping to the library's list and query helpers.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 破纪录类型
    /// </summary>
    public static class RecordBreakingType
    {
        /// <summary>
        /// 破纪录类型枚举
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// Break is 0, the enum default, so an unset value reads as a broken record.
            /// </summary>
            Break = 0,
            Equal = 1,
            Exceed = 2
        }

        /// <summary>
        /// 破纪录类型显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // ToLocal(DataType.Exceed) casts to 2 and returns the exceeded label.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 破纪录类型显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "破纪录";
                case 1:
                    return "平纪录";
                case 2:
                    return "超纪录";
                // Any stored integer beyond 0–2 gets an empty name, since casting to DataType does
                // not check the range.
                default:
                    return "";
            }
        }

        /// <summary>
        /// The names come from ToLocal, so the list matches the switch.
        /// </summary>
        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// The provider type and column names are passed through unchanged.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
