/*
 * Maps an employee state (in service 0, left 1) between enum, integer, string and local label
 * forms, and hands its enum and labels to Provider for building an enum command text.
 */
using System;

namespace Synelix.Database
{
    /// <summary>
    /// 职工状态: 0-在职, 1-离职
    /// </summary>
    public struct OperatorState
    {
        public enum DataType
        {
            Incumbency = 0,     //在职
            Dimission = 1,       //离职
        }

        public static int ToInteger(DataType at)
        {
            return (int)at;
        }

        public static string ToValue(DataType at)
        {
            return ToInteger(at).ToString();
        }

        public static DataType ToDataType(int at)
        {
            // Plain cast with no range check, so 5 gives an undefined DataType rather than an
            // error.
            return (DataType)at;
        }

        public static DataType ToDataType(string at)
        {
            // A null string converts to 0, so Incumbency; non-numeric text such as "a" throws a
            // FormatException.
            return ToDataType(Convert.ToInt32(at));
        }

        public static string ToLocal(DataType at)
        {
            switch (at)
            {
                case DataType.Incumbency :
                    return "在职";
                case DataType.Dimission:
                    return "离职";
                // Any value outside the two members, such as a cast 5, gets the in-service label.
                default:
                    return "在职";
            }
        }

        public static string ToLocal(int at)
        {
            switch (at)
            {
                case 0:
                    return "在职";
                case 1:
                    return "离职";
                default:
                    return "在职";
            }
        }

        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
