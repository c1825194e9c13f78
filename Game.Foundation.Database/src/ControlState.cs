namespace Game.Foundation.Database
{
    /// <summary>
    /// 成绩报告控制状态
    /// </summary>
    public static class ControlState
    {
        /// <summary>
        /// 成绩报告控制状态枚举
        /// A protected report can no longer be changed by result gathering.
        /// </summary>
        public enum DataType
        {
            Start = 0,
            Protected = 1
        }

        /// <summary>
        /// 成绩报告控制状态显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 成绩报告控制状态显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "正常";
                case 1:
                    return "保护";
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
