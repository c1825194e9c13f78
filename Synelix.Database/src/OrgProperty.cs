/*
 * Turns the two organisation kinds into Chinese labels and hands that mapping to StringTool and
 * Provider. StringTool uses it to build a list of names, and Provider uses it to build an SQL
 * expression that converts the stored integer into its label.
 */
using Synelix.Enterprise;

namespace Synelix.Database
{
    public static class OrgProperty
    {
        public enum DataType
        {
            //行政单位
            Administration = 0,
            //直属单位
            Direct = 1
        }

        public static string ToLocal(DataType type)
        {
            return ToLocal((int)type);
        }
        /// <summary>
        /// The delegates built below bind to this int overload. Any value other than 0 or 1 maps to
        /// an empty string.
        /// </summary>
        public static string ToLocal(int type)
        {
            switch (type)
            {
                case (int)DataType.Administration:
                    return "行政机关";
                case (int)DataType.Direct:
                    return "直属单位";
                default:
                    return "";
            }
        }
        public static string[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
        /// <summary>
        /// Uses this class's enum and labels in place of Provider's own.
        /// Provider.GetEnumCommandText shows the per-dialect output.
        /// </summary>
        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
    }
}
