namespace Game.Foundation.Database
{
    /// <summary>
    /// 成绩格式
    /// </summary>
    public static class GameResultFormat
    {
        /// <summary>
        /// 成绩格式枚举
        /// Time results are shown and compared as times, all others as plain numbers.
        /// </summary>
        public enum DataType
        {
            Number = 0,
            Time = 1
        }

        /// <summary>
        /// 成绩格式显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 成绩格式显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "数值";
                case 1:
                    return "时间";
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
