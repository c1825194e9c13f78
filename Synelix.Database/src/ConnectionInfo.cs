/*
 * Maps the two-member connection kind to and from int and string codes and to English or Chinese
 * display text, beside two public writable key strings; every conversion is a plain cast or
 * Convert call with no range check.
 */
using System;

namespace Synelix.Database
{
    public static class ConnectionInfo
    {
        #region ConnectionType
        public static string Key = "CHANGEKY";
        public static string IV = "CHANGEIV";

        /// <summary>
        /// 连接
        /// </summary>
        public enum ConnectionType
        {
            Local = 0,
            Remote = 1,
        };
        /// <summary>
        /// 将枚举转换为int
        /// </summary>
        public static int ToInteger(ConnectionType ct)
        {
            return ((int)ct);
        }
        /// <summary>
        /// 将枚举转换为String
        /// </summary>
        public static string ToValue(ConnectionType ct)
        {
            // Gives the decimal code of the kind, e.g. Remote → 1 → "1", which
            // ToConnectionType(string) turns back into Remote.
            return Convert.ToString(ToInteger(ct));
        }
        /// <summary>
        /// 将int转换为Type
        /// </summary>
        public static ConnectionType ToConnectionType(int ct)
        {
            return (ConnectionType)ct;
        }
        /// <summary>
        /// 将String转换为Type
        /// </summary>
        public static ConnectionType ToConnectionType(string ct)
        {
            // A non-numeric string makes Convert.ToInt32 throw FormatException, and a null string
            // becomes 0, i.e. Local; an out-of-range number such as "5" is cast without error.
            return (ConnectionType)Convert.ToInt32(ct);
        }
        #endregion

        #region DisplayName

        /// <summary>
        /// English
        /// </summary>
        public static string ToEnglish(ConnectionType ct)
        {
            // Values outside the enum, such as a cast 5, fall to the default and read as Local.
            switch (ct)
            {
                case ConnectionType.Local: return "Local";
                case ConnectionType.Remote: return "Remote";

                default: return "Local";
            }
        }
        /// <summary>
        /// 中文
        /// </summary>
        public static string ToChinese(ConnectionType ct)
        {
            switch (ct)
            {
                case ConnectionType.Local: return "本地";
                case ConnectionType.Remote: return "远程";

                default: return "本地";
            }
        }
        #endregion

    }
}
