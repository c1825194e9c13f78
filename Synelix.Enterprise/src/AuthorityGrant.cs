/*
 * Maps an access level among the four GrantType values and its integer, decimal-string, English
 * and Chinese forms. The string and integer paths chain: ToValue goes through ToInteger, and
 * ToGrantType(string) parses and then casts through ToGrantType(int).
 */
using System;

namespace Synelix.Enterprise
{
    public static class AuthorityGrant
    {
        public enum GrantType
        {
            Unknown = 0,
            None = 1,
            Readonly = 2,
            Write = 3            
        }

        /// <summary>
        /// 转换为整型
        /// </summary>
        /// <param name="gt"></param>
        /// <returns></returns>
        public static int ToInteger(GrantType gt)
        {
            return (int)gt;
        }

        /// <summary>
        /// 转换为值
        /// </summary>
        /// <param name="gt"></param>
        /// <returns></returns>
        public static string ToValue(GrantType gt)
        {
            return ToInteger(gt).ToString();
        }

        /// <summary>
        /// The cast does no range check, so 7 becomes GrantType 7, which ToEnglish and ToChinese
        /// then report as None through their default branches.
        /// </summary>
        public static GrantType ToGrantType(int gt)
        {
            return (GrantType)gt;
        }

        public static GrantType ToGrantType(string gt)
        {
            // Convert.ToInt16 turns null into 0, which is Unknown. It throws FormatException on
            // non-numeric text and OverflowException outside -32768..32767.
            return ToGrantType(Convert.ToInt16(gt));
        }

        public static string ToEnglish(GrantType gt)
        {
            switch (gt)
            {
                case GrantType.Unknown: return "Unknown";
                case GrantType.None: return "None";
                case GrantType.Readonly: return "Readonly";
                case GrantType.Write: return "Write";
                default: return "None";
            }
        }

        public static string ToChinese(GrantType gt)
        {
            switch (gt)
            {
                case GrantType.Unknown: return "未知";
                case GrantType.None: return "未授权";
                case GrantType.Readonly: return "只读";
                case GrantType.Write: return "读写";
                default: return "未授权";
            }
        }
    }
}
