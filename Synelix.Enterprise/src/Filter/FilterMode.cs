/*
 * Converts a three-value filter mode enum to and from integers, English names and localized
 * display names; text it does not recognize maps to None.
 */
using System;

namespace Synelix.Enterprise.Filter {
    /// <summary>
    /// FilterMode 的摘要说明。
    /// </summary>
    public static class FilterMode {
        public enum Mode {
            None,       // 未定义
            File,       // 文件
            Stream,     // 流
        }

        /// <summary>
        /// Gives the declaration position: None is 0, File is 1 and Stream is 2.
        /// </summary>
        public static int ToInteger(Mode Value) {
            return (int)Value;
        }

        public static string ToString(Mode Value) {
            return Value.ToString();
        }

        /// <summary>
        /// Integer ==> Mode
        /// </summary>
        public static Mode ToMode(int Value) {
            // Casts without a range check, so 5 yields an undefined Mode whose ToString is "5" and
            // whose ToChinese result is empty.
            return (Mode)Value;
        }

        /// <summary>
        /// 模型转化成中文
        /// </summary>
        public static string ToChinese(Mode Value) {
            switch (Value) {
                case Mode.File:
                    return "文件";
                case Mode.Stream:
                    return "流";
                case Mode.None:
                    return "未定义";
                default:
                    return "";
            }
        }

        /// <summary>
        /// String ==> Mode
        /// </summary>
        public static Mode ToMode(string Value) {
            // Accepts either the English names or the localized names returned by ToChinese,
            // matched case-sensitively. Anything else, such as "file", returns None.
            switch (Value) {
                case "File":
                case "文件":
                    return Mode.File;
                case "Stream":
                case "流":
                    return Mode.Stream;
                case "None":
                case "未定义":
                case "":
                default:
                    return Mode.None;
            }
        }
    }
}
