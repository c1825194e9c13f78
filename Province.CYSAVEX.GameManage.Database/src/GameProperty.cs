using System;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 比赛属性
    /// </summary>
    public static class GameProperty
    {
        /// <summary>
        /// 比赛性质枚举
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// 单项
            /// </summary>
            Single = 0,
            /// <summary>
            /// 综合
            /// </summary>
            Multi = 1
        }

        /// <summary>
        /// 比赛性质显示
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }
        /// <summary>
        /// 比赛性质显示
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        static public string ToLocal(int dt)
        {
            // 0 shows as single event and every other value, including negatives and values above
            // 1, shows as multi-sport. For example, a stored 5 displays the same label as Multi.
            switch (dt)
            {
                case 0:
                    return "单项";
                case 1:
                    return "综合";
                default:
                    return "综合";
            }
        }

        /// <summary>
        /// 比赛性质
        /// </summary>
        /// <returns></returns>
        static public string[] GetNameList()
        {
            // One localized name for each enum member, generated via ToLocal.
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// 比赛性质
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="EnumField"></param>
        /// <param name="NameField"></param>
        /// <returns></returns>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            // Command text pairing EnumField values with their localized names in NameField, for
            // the given provider type.
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
