namespace Game.Foundation.Database
{
    /// <summary>
    /// 运动小项性别
    /// </summary>
    public static class SportItemGender
    {
        /// <summary>
        /// 运动小项性别枚举
        /// 0 and 1 match GenderType, so an athlete fits an item of his own gender; 2 and 3 take either.
        /// </summary>
        public enum DataType
        {
            女 = 0,
            男 = 1,
            混合 = 2,
            不限 = 3
        }

        /// <summary>
        /// 运动小项性别显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 运动小项性别显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "女子";
                case 1:
                    return "男子";
                case 2:
                    return "混合";
                case 3:
                    return "不限";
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
