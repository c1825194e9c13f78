namespace Game.Foundation.Database
{
    /// <summary>
    /// 开关状态
    /// </summary>
    public static class SwitchState
    {
        /// <summary>
        /// 开关状态枚举
        /// 0 marks the current (open) registration year.
        /// </summary>
        public enum DataType
        {
            Valid = 0,
            Invalid = 1
        }

        /// <summary>
        /// 开关状态显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 开关状态显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "有效";
                case 1:
                    return "无效";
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
