/*
 * Maps a competition level between its stored integer and its Chinese label. The enum overload
 * casts to int and uses the integer switch. Both list helpers give that switch to library code as
 * the naming function, so a label changed here changes the lists and queries built from it.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 赛事级别
    /// </summary>
    public static class GameLevel
    {
        /// <summary>
        /// 赛事级别枚举
        /// The stored level is the position in GetNameList.
        /// </summary>
        public enum DataType
        {
            International = 0,
            National = 1,
            Province = 2,
            City = 3,
            County = 4
        }

        /// <summary>
        /// 赛事级别显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 赛事级别显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                // Each case number must equal its enum value, so a new level needs both a member
                // and a case; for example, ToLocal(DataType.City) casts to 3 and returns the city
                // label.
                case 0:
                    return "国际";
                case 1:
                    return "全国";
                case 2:
                    return "省级";
                case 3:
                    return "市级";
                case 4:
                    return "县级";
                default:
                    return "";
            }
        }

        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
