/*
 * Maps the stored publish flag, 0 or 1, to a display name and passes that mapping to the Synelix
 * helpers for a name list and an enum command text.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 信息发布类型
    /// </summary>
    public static class DiffusionType
    {
        /// <summary>
        /// 信息发布类型枚举
        /// </summary>
        public enum DataType
        {
            None = 0,
            Diffusion = 1
        }

        /// <summary>
        /// 信息发布类型显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // DataType.Diffusion becomes 1 here and takes the second case.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 信息发布类型显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "不发布";
                case 1:
                    return "发布";
                default:
                    // Any stored value other than 0 or 1, such as 2, lands here.
                    return "";
            }
        }

        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// Uses the same ToLocal method group as GetNameList for its names.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
