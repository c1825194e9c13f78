/*
 * Maps the stored athlete technical rank numbers 0 to 5 to display names, and hands that mapping
 * to the Synelix helpers that build a name list and a provider-specific enum command text.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 运动员技术等级
    /// </summary>
    public static class AthleteTechRank
    {
        /// <summary>
        /// 运动员技术等级枚举
        /// The stored value is the position in GetNameList.
        /// </summary>
        public enum DataType
        {
            None = 0,
            Third = 1,
            Second = 2,
            First = 3,
            Master = 4,
            InternationalMaster = 5
        }

        /// <summary>
        /// 运动员技术等级显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // Casts to the stored number so both overloads share one switch; for example
            // DataType.Master becomes 4.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 运动员技术等级显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "无";
                case 1:
                    return "三级";
                case 2:
                    return "二级";
                case 3:
                    return "一级";
                case 4:
                    return "健将";
                case 5:
                    return "国际级健将";
                default:
                    // For example a stored 6 or -1 falls through to here.
                    return "";
            }
        }

        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// pt selects the database provider; ToLocal is passed as the naming function, as in
        /// GetNameList.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
