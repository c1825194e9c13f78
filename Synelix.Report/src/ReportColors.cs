/*
 * Holds a fixed palette of report colors and converts strings, integers and System.Drawing colors
 * into ReportColor entries. The palette array is built on the first read of Colors and then
 * reused. Each ToReportColor overload scans that array in order and returns the first match. Input
 * that matches nothing becomes Transparent for unknown names, or a new custom entry from
 * CreateCustomReportColor for colors and integers. ColorEditList lays out one swatch per entry in
 * this order and treats index 0 specially.
 */
using System;
using System.Drawing;
using Synelix.Enterprise;

namespace Synelix.Report
{
    /// <summary>
    /// 报表颜色
    /// </summary>
    public class ReportColors
    {
        /// <summary>
        /// Null until Colors is first read; after that it holds the array Colors returns.
        /// </summary>
        private static ReportColor[] FColors;

        /// <summary>
        /// Builds the array once and returns the same instance on every later call, so an entry
        /// changed by one caller is seen by all. Transparent must stay at index 0, because
        /// ColorEditList paints that swatch white with a cross.
        /// </summary>
        public static ReportColor[] Colors
        {
            get
            {
                if (FColors == null)
                {
                    FColors = new ReportColor[]
                    {
                        ReportColor.Transparent,
                        ReportColor.Black,
                        ReportColor.Navy,
                        ReportColor.DarkBlue,
                        ReportColor.MediumBlue,
                        ReportColor.Blue,
                        ReportColor.DarkGreen,
                        ReportColor.Green,
                        ReportColor.Teal,
                        ReportColor.DarkCyan,
                        ReportColor.DeepSkyBlue,
                        ReportColor.DarkTurquoise,
                        ReportColor.MediumSpringGreen,
                        ReportColor.Lime,
                        ReportColor.SpringGreen,
                        ReportColor.Cyan,
                        ReportColor.Aqua,
                        ReportColor.MidnightBlue,
                        ReportColor.DodgerBlue,
                        ReportColor.LightSeaGreen,
                        ReportColor.ForestGreen,
                        ReportColor.SeaGreen,
                        ReportColor.DarkSlateGray,
                        ReportColor.LimeGreen,
                        ReportColor.MediumSeaGreen,
                        ReportColor.Turquoise,
                        ReportColor.RoyalBlue,
                        ReportColor.SteelBlue,
                        ReportColor.DarkSlateBlue,
                        ReportColor.MediumTurquoise,
                        ReportColor.Indigo,
                        ReportColor.DarkOliveGreen,
                        ReportColor.CadetBlue,
                        ReportColor.CornflowerBlue,
                        ReportColor.MediumAquamarine,
                        ReportColor.DimGray,
                        ReportColor.SlateBlue,
                        ReportColor.OliveDrab,
                        ReportColor.SlateGray,
                        ReportColor.LightSlateGray,
                        ReportColor.MediumSlateBlue,
                        ReportColor.LawnGreen,
                        ReportColor.Chartreuse,
                        ReportColor.Aquamarine,
                        ReportColor.Maroon,
                        ReportColor.Purple,
                        ReportColor.Olive,
                        ReportColor.Gray,
                        ReportColor.SkyBlue,
                        ReportColor.LightSkyBlue,
                        ReportColor.BlueViolet,
                        ReportColor.DarkRed,
                        ReportColor.DarkMagenta,
                        ReportColor.SaddleBrown,
                        ReportColor.DarkSeaGreen,
                        ReportColor.LightGreen,
                        ReportColor.MediumPurple,
                        ReportColor.DarkViolet,
                        ReportColor.PaleGreen,
                        ReportColor.DarkOrchid,
                        ReportColor.YellowGreen,
                        ReportColor.Sienna,
                        ReportColor.Brown,
                        ReportColor.DarkGray,
                        ReportColor.LightBlue,
                        ReportColor.GreenYellow,
                        ReportColor.PaleTurquoise,
                        ReportColor.LightSteelBlue,
                        ReportColor.PowderBlue,
                        ReportColor.Firebrick,
                        ReportColor.DarkGoldenrod,
                        ReportColor.MediumOrchid,
                        ReportColor.RosyBrown,
                        ReportColor.DarkKhaki,
                        ReportColor.Silver,
                        ReportColor.MediumVioletRed,
                        ReportColor.IndianRed,
                        ReportColor.Peru,
                        ReportColor.Chocolate,
                        ReportColor.Tan,
                        ReportColor.LightGray,
                        ReportColor.Thistle,
                        ReportColor.Orchid,
                        ReportColor.Goldenrod,
                        ReportColor.PaleVioletRed,
                        ReportColor.Gainsboro,
                        ReportColor.Plum,
                        ReportColor.BurlyWood,
                        ReportColor.LightCyan,
                        ReportColor.Lavender,
                        ReportColor.DarkSalmon,
                        ReportColor.Crimson,
                        ReportColor.Violet,
                        ReportColor.PaleGoldenrod,
                        ReportColor.LightCoral,
                        ReportColor.Khaki,
                        ReportColor.AliceBlue,
                        ReportColor.HoneyDew,
                        ReportColor.Azure,
                        ReportColor.SandyBrown,
                        ReportColor.Wheat,
                        ReportColor.Beige,
                        ReportColor.WhiteSmoke,
                        ReportColor.MintCream,
                        ReportColor.GhostWhite,
                        ReportColor.Salmon,
                        ReportColor.AntiqueWhite,
                        ReportColor.Linen,
                        ReportColor.LightGoldenRodYellow,
                        ReportColor.OldLace,
                        ReportColor.Red,
                        ReportColor.Fuchsia,
                        ReportColor.DeepPink,
                        ReportColor.OrangeRed,
                        ReportColor.Tomato,
                        ReportColor.HotPink,
                        ReportColor.Coral,
                        ReportColor.DarkOrange,
                        ReportColor.LightSalmon,
                        ReportColor.Orange,
                        ReportColor.LightPink,
                        ReportColor.Pink,
                        ReportColor.Gold,
                        ReportColor.PeachPuff,
                        ReportColor.NavajoWhite,
                        ReportColor.Moccasin,
                        ReportColor.Bisque,
                        ReportColor.MistyRose,
                        ReportColor.BlanchedAlmond,
                        ReportColor.PapayaWhip,
                        ReportColor.LavenderBlush,
                        ReportColor.SeaShell,
                        ReportColor.Cornsilk,
                        ReportColor.LemonChiffon,
                        ReportColor.FloralWhite,
                        ReportColor.Snow,
                        ReportColor.Yellow,
                        ReportColor.LightYellow,
                        ReportColor.Ivory,
                        ReportColor.White
                    };
                }
                return FColors;
            }
        }

        /// <summary>
        /// 根据名称或者整数值获得颜色值
        /// </summary>
        public static ReportColor ToReportColor(string s)
        {
            // Any string that ConvertTool.TryToInt32 accepts is treated as a number and sent to
            // the integer overload, so a numeric string is never compared against names.
            int value;
            if (ConvertTool.TryToInt32(s, out value))
            {
                return ToReportColor(value);
            }
            else
            {
                // Names are compared case-insensitively through ToUpper against both LocalName and
                // Name, so "navy" and "NAVY" find the same entry; the first match wins.
                for (int index = 0; index < Colors.Length; index++)
                {
                    if (Colors[index].LocalName.ToUpper() == s.ToUpper() || Colors[index].Name.ToUpper() == s.ToUpper())
                    {
                        return Colors[index];
                    }
                }
                // Unknown names give Transparent, not null or a custom entry.
                return ReportColor.Transparent;
            }
        }

        /// <summary>
        /// 根据颜色获得系统颜色值
        /// </summary>
        public static ReportColor ToReportColor(Color color)
        {
            // Compares ToArgb values rather than Color equality, so a color built with
            // Color.FromArgb still matches a palette entry with the same channels.
            // System.Drawing.Color's == also compares names and would miss it.
            for (int index = 0; index < Colors.Length; index++)
            {
                if (Colors[index].Color.ToArgb() == color.ToArgb())
                {
                    return Colors[index];
                }
            }
            // No palette entry has this ARGB value, so a custom entry is built around the given
            // color.
            return ReportColors.CreateCustomReportColor(color);
        }

        /// <summary>
        /// 根据值获得系统颜色
        /// </summary>
        public static ReportColor ToReportColor(int Value)
        {
            // Matches on the entry's Value field, not its ARGB, so the integer is first tried as a
            // palette value.
            for (int index = 0; index < Colors.Length; index++)
            {
                if (Colors[index].Value == Value)
                {
                    return Colors[index];
                }
            }
            // Only when no entry has that Value is the integer read as ARGB. For example,
            // -16776961 (0xFF0000FF) becomes opaque blue with Name "FF0000FF".
            return ReportColors.CreateCustomReportColor(Value);
        }

        /// <summary>
        /// 创建一个颜色
        /// </summary>
        public static ReportColor CreateCustomReportColor(Color color)
        {
            // The custom entry carries Value -2 and LocalName 自定义 whatever the color, and keeps
            // the given Color as is, alpha included.
            ReportColor result = new ReportColor();
            result.Value = -2;
            result.Color = color;
            result.Name = result.Value.ToString("X");
            result.LocalName = "自定义";
            return result;
        }

        /// <summary>
        /// 创建一个颜色
        /// </summary>
        public static ReportColor CreateCustomReportColor(int value)
        {
            // Color.FromArgb takes the top byte of value as alpha, so 0x00FF0000 gives a fully
            // transparent red while 0xFFFF0000 gives an opaque one. Name is the value in hex, e.g.
            // "FFFF0000".
            ReportColor result = new ReportColor();
            result.Value = -2;
            result.Color = Color.FromArgb(value);
            result.Name = value.ToString("X");
            result.LocalName = "自定义";
            return result;
        }

    }
}
