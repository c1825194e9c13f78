/*
 * Maps the two authority states to display labels and hands those labels to shared helpers that
 * build a name list or a name column for queries. Both ToLocal overloads serve as the name
 * callback for GetNameList and GetEnumCommandText.
 */
namespace Synelix.Database
{
    using Synelix.Enterprise;

    public struct AuthorityState
    {
        public enum DataType
        {
            /// <summary>只读</summary>
            Readonly = 0,
            /// <summary>读写</summary>
            Write   = 1,
        }

        public static string ToLocal(AuthorityState.DataType at)
        {
            switch (at)
            {
                case AuthorityState.DataType.Readonly: return "只读";
                case AuthorityState.DataType.Write: return "读写";
                default: return "只读";
            }
        }
        public static string ToLocal(int at)
        {
            // The int is cast without a range check, so any value other than 0 or 1, such as 5,
            // reaches default and still gets the Readonly label rather than an empty string.
            switch ((AuthorityState.DataType)at)
            {
                case AuthorityState.DataType.Readonly: return "只读";
                case AuthorityState.DataType.Write: return "读写";
                default: return "只读";
            }
        }

        public static string[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(AuthorityState.DataType), new GetEnumNameEventHandle(AuthorityState.ToLocal));
        }

        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(AuthorityState.DataType), new GetEnumNameEventHandle(AuthorityState.ToLocal));
        }
    }
}
