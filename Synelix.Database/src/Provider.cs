/*
 * Identifies the source database kind by an integer code and converts between that code, its
 * string form, the enum and a Chinese label. GetEnumCommandText builds an SQL select-list
 * expression that maps an integer column to display names in the dialect of the chosen database:
 * decode for Oracle, case for SQL Server and nested iif for Access. For any other kind it returns
 * an empty string.
 */
using Synelix.Enterprise;
using System;

namespace Synelix.Database
{
    public static class Provider
    {
        public enum DataType
        {
            /// <summary>Oracle 数据源</summary>
            Oracle = 0,
            /// <summary>MS SQL Server 数据源</summary>
            SQLServer = 1,
            /// <summary>Access 数据源</summary>
            Access = 2,
            /// <summary>其它数据源</summary>
            Other = 3
        }
        public static int ToInteger(DataType pt)
        {
            return (int)pt;
        }
        public static string ToValue(DataType pt)
        {
            return ToInteger(pt).ToString();
        }
        /// <summary>
        /// The cast does no validation. For example, 7 yields an unnamed DataType value, which
        /// ToLocal reports as "other database".
        /// </summary>
        public static DataType ToDataType(int pt)
        {
            return (DataType)pt;
        }
        /// <summary>
        /// Convert.ToInt32 throws FormatException on non-numeric text. It turns a null string into
        /// 0, which maps to Oracle.
        /// </summary>
        public static DataType ToDataType(string pt)
        {
            return ToDataType(Convert.ToInt32(pt));
        }
        public static string ToLocal(DataType pt)
        {
            switch (pt)
            {
                case DataType.Oracle:
                    return "Oracle 数据库";
                case DataType.SQLServer:
                    return "SQL Server 数据库";
                case DataType.Access:
                    return "Access 数据库";
                default:
                    return "其它数据库";
            }
        }
        public static string ToLocal(int pt)
        {
            return ToLocal((DataType)pt);
        }
        /// <summary>
        /// EnumType must be an enum whose values can be unboxed as int, or the foreach casts throw.
        /// Enum.GetValues returns the values in ascending numeric order, and the labels from
        /// EnumNameEvent are placed inside single quotes exactly as returned.
        /// </summary>
        public static string GetEnumCommandText(DataType pt,
            string EnumField,
            string NameField, Type EnumType,
            GetEnumNameEventHandle EnumNameEvent)
        {
            string commandText = string.Empty;
            int count;
            string closing;
            switch (pt)
            {
                case DataType.Oracle:
                    // Trace with values 0 and 1, labels A and B, field Kind and name KindName: the
                    // result is " decode(Kind , 0 , 'A' , 1 , 'B' ) as KindName".
                    commandText = " decode(" + EnumField;
                    foreach (int value in Enum.GetValues(EnumType))
                    {
                        string[] strArrays = new string[] { commandText, " , ", value.ToString(), " , '", EnumNameEvent(value), "'" };
                        commandText = string.Concat(strArrays);
                    }
                    commandText = commandText + " ) as " + NameField;
                    return commandText;
                case DataType.SQLServer:
                    // The same trace gives " case Kind when 0 then 'A' when 1 then 'B' end as
                    // KindName". With no else branch, an unmatched value yields NULL.
                    commandText = " case " + EnumField;
                    foreach (int value in Enum.GetValues(EnumType))
                    {
                        string[] strArrays = new string[] { commandText, " when ", value.ToString(), " then '", EnumNameEvent(value), "'" };
                        commandText = string.Concat(strArrays);
                    }
                    commandText = commandText + " end as " + NameField;
                    return commandText;
                case DataType.Access:
                    count = 0;
                    foreach (int value in Enum.GetValues(EnumType))
                    {
                        // The first value opens the chain. Every later value adds a comma and
                        // nests a new iif inside the previous one. For two values this gives "
                        // iif(Kind = 0, 'A' , iif(Kind = 1, 'B'".
                        if (count == 0)
                        {
                            string[] textArray6 = new string[] { commandText, " iif(", EnumField, " = ", value.ToString(), ", '", EnumNameEvent(value), "'" };
                            commandText = string.Concat(textArray6);
                        }
                        else
                        {
                            string[] textArray7 = new string[] { commandText, " , iif(", EnumField, " = ", value.ToString(), ", '", EnumNameEvent(value), "'" };
                            commandText = string.Concat(textArray7);
                        }
                        count = count + 1;
                    }
                    closing = ")";
                    // Pads to one closing parenthesis per iif opened. With two values, count is 2,
                    // so the closing text is "))" and the result ends "'B')) as KindName".
                    closing = closing.PadLeft(count, ')');
                    commandText = string.Concat(commandText, closing, " as ", NameField);
                    return commandText;
                default:
                    commandText = "";
                    return commandText;
            }
        }
        /// <summary>
        /// Builds the expression for a column that stores this class's own database-kind codes,
        /// labelled through the int ToLocal overload.
        /// </summary>
        public static string GetEnumCommandText(DataType pt, string EnumField, string NameField)
        {
            return GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
    }
}
