/*
 * Maps the stored education level numbers 0 to 6 to display names, in the same pattern as the
 * other enum helper classes, and passes the mapping to the Synelix name list and enum command text
 * helpers.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 文化程度
    /// </summary>
    public static class EducationType
    {
        /// <summary>
        /// 文化程度枚举
        /// </summary>
        public enum DataType
        {
            Primary = 0,
            Junior = 1,
            Senior = 2,
            Secondary = 3,
            College = 4,
            Bachelor = 5,
            Postgraduate = 6
        }

        /// <summary>
        /// 文化程度显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // Routes the enum through the int overload; DataType.Bachelor, for instance, becomes 5
            // and matches case 5.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 文化程度显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "小学";
                case 1:
                    return "初中";
                case 2:
                    return "高中";
                case 3:
                    return "中专";
                case 4:
                    return "大专";
                case 5:
                    return "本科";
                case 6:
                    return "研究生";
                default:
                    // Values outside 0 to 6, for example 7, give an empty name.
                    return "";
            }
        }

        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// pt picks the provider; EnumField and NameField are handed on unchanged with this enum's
        /// type and ToLocal.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
