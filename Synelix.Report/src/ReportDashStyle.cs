/*
 * Converts GDI+ DashStyle values to and from text: ToDefaultString gives the enum name,
 * ToLocalStirng gives a localized label, and ToDataType accepts either form. The five named styles
 * round-trip exactly through both forms. Custom and every other value collapse to Custom.
 */
using System.Drawing.Drawing2D;

namespace Synelix.Report
{
    public class ReportDashStyle
    {
        public static string ToDefaultString(DashStyle Value)
        {
            // Gives the enum name, such as "DashDot"; ToDataType parses this form back, and the
            // polygon's XML writer stores it.
            return Value.ToString();
        }
        public static string ToLocalStirng(DashStyle Value)
        {
            switch (Value)
            {
                case DashStyle.Solid:
                    return "实线";
                case DashStyle.Dash:
                    return "划线";
                case DashStyle.Dot:
                    return "点线";
                case DashStyle.DashDot:
                    return "单点划线";
                case DashStyle.DashDotDot:
                    return "双点划线";
                // Custom shares its label with the default branch, so ToDataType maps that label
                // back to Custom.
                case DashStyle.Custom:
                    return "无";
                default:
                    return "无";
            }
        }
        public static DashStyle ToDataType(string Value)
        {
            switch (Value)
            {
                case "实线":
                    return DashStyle.Solid;
                case "Solid":
                    return DashStyle.Solid;
                case "划线":
                    return DashStyle.Dash;
                case "Dash":
                    return DashStyle.Dash;
                case "点线":
                    return DashStyle.Dot;
                case "Dot":
                    return DashStyle.Dot;
                case "单点划线":
                    return DashStyle.DashDot;
                case "DashDot":
                    return DashStyle.DashDot;
                case "双点划线":
                    return DashStyle.DashDotDot;
                case "DashDotDot":
                    return DashStyle.DashDotDot;
                case "无":
                    return DashStyle.Custom;
                case "Custom":
                    return DashStyle.Custom;
                // Unknown text, including null or a name with different casing, yields Custom
                // instead of throwing.
                default:
                    return DashStyle.Custom;
            }
        }
    }
}
