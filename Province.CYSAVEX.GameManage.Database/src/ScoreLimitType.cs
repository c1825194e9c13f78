/*
 * Maps the ScoreLimitType codes stored in the Multi columns to display text. ToLocal(int) is the
 * single mapping, used directly, through the enum overload, and as the delegate for the name list
 * and the SQL expression builder.
 */
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameManage.Database
{
    public static class ScoreLimitType
    {
        /// <summary>
        /// The members take the implicit values AddCap = 0, AddUp = 1 and None = 2. Stored rows and
        /// ToLocal depend on those numbers, so reordering or inserting members changes what
        /// existing data means.
        /// </summary>
        public enum DataType
        {
            AddCap,
            AddUp,
            None
        }

        public static string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }
        /// <summary>
        /// Only 0 and 1 have their own text. 2 (None) and any other int, including negatives, fall
        /// to the default text.
        /// </summary>
        public static string ToLocal(int dt)
        {
            switch (dt)
            {
                case 0:
                    return "累计封顶";
                case 1:
                    return "累计不封顶";
                default:
                    return "不累计";
            }
        }

        /// <summary>
        /// The names come from the DataType members, with their text produced by ToLocal.
        /// </summary>
        public static string[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
        /// <summary>
        /// EnumField is the column holding the code and NameField is the name given to the text
        /// column. RankConfigIntf calls this once for each Multi column.
        /// </summary>
        public static string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
    }
}
