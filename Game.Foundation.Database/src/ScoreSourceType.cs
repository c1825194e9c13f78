/*
 * Maps the source that scores are credited to (delegation, sending unit or agreement unit) between
 * its stored integer and a Chinese label, and hands that mapping to the library's list and query
 * helpers.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 得分来源
    /// </summary>
    public static class ScoreSourceType
    {
        /// <summary>
        /// 得分来源枚举
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// Delegation is 0, the enum default, so an unset source credits the delegation.
            /// </summary>
            Delegation = 0,
            Unit = 1,
            FriendUnit = 2
        }

        /// <summary>
        /// 得分来源显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // ToLocal(DataType.FriendUnit) casts to 2 and returns the agreement-unit label.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 得分来源显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "代表团";
                case 1:
                    return "输送单位";
                case 2:
                    return "协议单位";
                // A stored value beyond 0–2 shows as an empty name; the cast does not check the
                // range.
                default:
                    return "";
            }
        }

        /// <summary>
        /// The names in the list come from ToLocal above.
        /// </summary>
        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// Only the enum type and ToLocal come from this class; the other arguments pass through.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
