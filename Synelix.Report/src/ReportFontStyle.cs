/*
 * Converts FontStyle flags to and from bracketed, pipe-separated text. One writer produces
 * localized labels for the designer, the other produces English names for storage, and the parser
 * accepts either form. Flags are tested and written in the fixed order Bold, Italic, Underline,
 * Strikeout, and Regular becomes "[]".
 */
using System;
using System.Drawing;

namespace Synelix.Report
{
    /// <summary>
    /// 字体样式全局资源访问类。
    /// </summary>
    public class ReportFontStyle
    {

        /// <summary>
        /// 根据类型转换成字符串描述,用于设计展示
        /// </summary>
        /// <returns></returns>
        public static string ToLocalString(FontStyle fs)
        {
            string s = "";
            // OR-ing the flag in leaves fs unchanged only when that bit is already set, so this
            // tests for Bold; the same pattern tests each later flag.
            if ((fs) == (((FontStyle)((int)(fs) | (int)(FontStyle.Bold)))))
            {
                s += s == string.Empty ? "粗体" : "|粗体";
            }
            if ((fs) == (((FontStyle)((int)(fs) | (int)(FontStyle.Italic)))))
            {
                s += s == string.Empty ? "斜体" : "|斜体";
            }
            if ((fs) == (((FontStyle)((int)(fs) | (int)(FontStyle.Underline)))))
            {
                s += s == string.Empty ? "下划线" : "|下划线";
            }
            if ((fs) == (((FontStyle)((int)(fs) | (int)(FontStyle.Strikeout)))))
            {
                s += s == string.Empty ? "删除线" : "|删除线";
            }
            return "[" + s + "]";
        }


        /// <summary>
        /// 根据类型转换成字符串描述,用于存入DataXml 
        /// </summary>
        /// <returns></returns>
        public static string ToDefaultString(FontStyle fs)
        {
            string s = "";
            if ((fs) == (((FontStyle)((int)(fs) | (int)(FontStyle.Bold)))))
            {
                s += s == string.Empty ? "Bold" : "|Bold";
            }
            if ((fs) == (((FontStyle)((int)(fs) | (int)(FontStyle.Italic)))))
            {
                s += s == string.Empty ? "Italic" : "|Italic";
            }
            if ((fs) == (((FontStyle)((int)(fs) | (int)(FontStyle.Underline)))))
            {
                s += s == string.Empty ? "Underline" : "|Underline";
            }
            if ((fs) == (((FontStyle)((int)(fs) | (int)(FontStyle.Strikeout)))))
            {
                s += s == string.Empty ? "Strikeout" : "|Strikeout";
            }
            // Bold|Italic gives "[Bold|Italic]".
            return "[" + s + "]";
        }


        /// <summary>
        /// 根据字符串转化成类型
        /// </summary>
        /// <param name="fs"></param>
        /// <returns></returns>
        public static FontStyle ToDataType(string fs)
        {
            FontStyle fs1 = FontStyle.Regular;
            string sfs = fs;
            // Brackets are stripped only when something lies between them, so "[]" stays as it is,
            // matches no case and yields Regular.
            if (fs.Length > 2 && fs[0] == '[' && fs[fs.Length - 1] == ']')
                sfs = fs.Substring(1, fs.Length - 2);
            // Each piece is parsed by recursion and OR-ed in, so "[Bold|Italic]" becomes
            // Bold|Italic; unknown or empty pieces add nothing.
            if (sfs.IndexOf('|') >= 0)
            {
                string[] ss = sfs.Split('|');
                for (int i = 0; i < ss.Length; i++)
                {
                    fs1 |= ReportFontStyle.ToDataType(ss[i]);
                }
                return fs1;
            }
            // Matching is exact and case-sensitive, and the localized and English names map to the
            // same flag, so text from either writer round-trips.
            switch (sfs)
            {
                case "粗体":
                case "Bold": return FontStyle.Bold;
                case "斜体":
                case "Italic": return FontStyle.Italic;
                case "下划线":
                case "Underline": return FontStyle.Underline;
                case "删除线":
                case "Strikeout": return FontStyle.Strikeout;
            }

            return FontStyle.Regular;
        }
    }
}
