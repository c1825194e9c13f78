namespace Game.Foundation.Database
{
    /// <summary>
    /// 性别
    /// </summary>
    public static class GenderType
    {
        /// <summary>
        /// 性别枚举
        /// Stored values: 0 = female, 1 = male (the registration data uses the same coding).
        /// </summary>
        public enum DataType
        {
            女 = 0,
            男 = 1
        }

        /// <summary>
        /// 性别显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 性别显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "女";
                case 1:
                    return "男";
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
