namespace Game.Foundation.Database
{
    /// <summary>
    /// 奖牌排名方式
    /// </summary>
    public static class MedalRKType
    {
        /// <summary>
        /// 奖牌排名方式枚举
        /// Gold ranks by gold medals first, Medal by the medal total, Score by points.
        /// </summary>
        public enum DataType
        {
            Gold = 0,
            Medal = 1,
            Score = 2
        }

        /// <summary>
        /// 奖牌排名方式显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 奖牌排名方式显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "金牌";
                case 1:
                    return "奖牌";
                case 2:
                    return "总分";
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
