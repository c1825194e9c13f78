/*
 * Maps the yes/no flag values 0 and 1 to display names. The same ToLocal mapping is handed to the
 * shared enum helpers, which build a name list and an SQL expression that turns a stored flag
 * column into its name.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 是否
    /// </summary>
    public static class YesOrNo
    {
        /// <summary>
        /// 是否枚举
        /// </summary>
        public enum DataType
        {
            No = 0,
            Yes = 1
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // Casts to the stored integer so that both overloads share the one switch below.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "否";
                case 1:
                    return "是";
                default:
                    return "";
            }
        }

        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// pt selects the database provider, EnumField is the column expression to translate, and
        /// NameField is the name the result is returned under, as SportItemIntf.GetCommandText does
        /// with its own enums.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
