/*
 * Converts the two font character-set modes between the enum, display labels and stored text.
 */
using System;

namespace Synelix.Report
{
    public static class FontCharSet
    {
        public enum DataType
        {
            Default = 0,
            Local = 1
        }
        /// <summary>
        /// Returns the Chinese label for default or local language; values outside the enum also
        /// get the local label.
        /// </summary>
        public static String ToLocalString(DataType dt)
        {
            switch(dt)
            {
                case DataType.Default : return "默认语言";
                case DataType.Local : return "本地语言";
                default :return "本地语言";
            }
        }
        /// <summary>
        /// Accepts the number, English name or Chinese label of either mode; any other text,
        /// including null, yields Default.
        /// </summary>
        public static DataType ToDataType(String dt)
        {
            switch (dt)
            {
                case "0":
                case "默认语言":
                case "Default":
                    return DataType.Default ;
                case "1":
                case "Local":
                case "本地语言":
                    return DataType.Local ;
                default:
                    return DataType.Default ;
            }
        }
    }
}
