using Synelix.Database;

using Game.Foundation.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 人员类型
    /// </summary>
    public static class ScoreMemberType
    {
        /// <summary>
        /// 类型
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// 指定个数
            /// </summary>
            Special = 0,
            /// <summary>
            /// 前多个平均
            /// </summary>
            Average = 1            
        }
        /// <summary>
        /// 本地化
        /// </summary>
        /// <param name="dt">类型</param>
        /// <returns>字符串</returns>
        public static string ToLocal(DataType dt)
        {
            // Forwards to the int overload, so both overloads always return the same text for a
            // given value.
            return ToLocal((int)dt);
        }
        /// <summary>
        /// 本地化
        /// </summary>
        /// <param name="dt">类型</param>
        /// <returns>字符串</returns>
        public static string ToLocal(int dt)
        {
            // Any value outside the enum, stored or passed in, falls back to the average label
            // rather than failing.
            switch (dt)
            {
                case (int)DataType.Special: return "指定";
                case (int)DataType.Average: return "平均";
                // Unknown values read as "平均", so a list or query can never show an empty name.
                default: return "平均";
            }
        }
        /// <summary>
        /// 获取文本列表
        /// </summary>
        /// <returns>文本列表</returns>
        public static string[] GetNameList()
        {
            // The names come from the enum's members, each run through ToLocal.
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }
        /// <summary>
        /// 获取命令文本
        /// </summary>
        /// <param name="pt">类型</param>
        /// <param name="EnumField">枚举字段</param>
        /// <param name="NameField">枚举字段</param>
        /// <returns>命令文本</returns>
        public static string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            // Builds a SQL expression that turns the stored int in EnumField into its localized
            // name, aliased as NameField.
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }        
    }
}
