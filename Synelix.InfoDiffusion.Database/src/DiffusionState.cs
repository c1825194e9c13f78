/*
 * Maps DiffusionState.DataType codes to Chinese display labels and passes that mapping to shared
 * enum helpers, which build name lists and SQL snippets from it.
 */
using Synelix.Enterprise;
using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
    public static class DiffusionState
    {
        public enum DataType
        {
            None = 0,
            /// <summary>
            /// 完成的
            /// </summary>
            Complete = 1,
            /// <summary>
            /// 错误的
            /// </summary>
            Error = 2
            
        }

        public static string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// Takes the raw integer so database values can be labelled directly. Only 0 and 1 have
        /// their own labels; every other value falls to the default, including Error (2) and
        /// unknown codes such as 7.
        /// </summary>
        public static string ToLocal(int dt)
        {
            switch (dt)
            {
                case (int)DataType.None: return "待执行";
                case (int)DataType.Complete: return "已执行";
                default: return "错误";
            }
        }

        public static string[] GetNameList()
        {
            // Hands ToLocal to the shared helper as the name callback, so the list uses these
            // Chinese labels.
            return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }

        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            // Builds SQL text that turns EnumField codes into NameField labels for the given
            // provider type, using the same ToLocal mapping.
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
    }
}
