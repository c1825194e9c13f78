/*
 * Maps the review state of a result report, unchecked or checked, to its Chinese label and gives
 * that mapping to the library's list and query helpers.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 成绩报告审核状态
    /// </summary>
    public static class OfficialState
    {
        /// <summary>
        /// 成绩报告审核状态枚举
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// UnChecked is 0, the enum default, so a report whose state was never set counts as
            /// not reviewed.
            /// </summary>
            UnChecked = 0,
            Checked = 1
        }

        /// <summary>
        /// 成绩报告审核状态显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // ToLocal(DataType.Checked) casts to 1 and returns the reviewed label.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 成绩报告审核状态显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "未审核";
                case 1:
                    return "已审核";
                // Stored values other than 0 or 1 show as an empty name, because the cast does no
                // range check.
                default:
                    return "";
            }
        }

        /// <summary>
        /// The list names come from ToLocal above.
        /// </summary>
        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// The provider type and column names pass through; this class adds only the enum type and
        /// ToLocal.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
