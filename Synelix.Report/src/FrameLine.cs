/*
 * Describes one frame line of a report cell as a dash style, a colour and a width, with a solid
 * black line of width 1 as the default. The three values travel as a comma-separated
 * "style,width,colour" string. FromString parses that string, and ToDefaultString writes it as the
 * single XML attribute named by Prefix. A Custom style marks a line as absent: such a line is not
 * saved, and a missing attribute loads back as a Custom, transparent line of width 0.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using Synelix.Enterprise;

namespace Synelix.Report
{
    public class FrameLine : DataElement
    {
        private DashStyle FStyle;
        private ReportColor FColor;
        private int FWidth;

        public FrameLine()
        {
            RestoreToDefault();
        }

        public override bool IsDefault
        {
            get
            {
                return FStyle == DashStyle.Solid && FColor == ReportColor.Black && FWidth == 1;
            }
        }

        public override string ToDefaultString()
        {
            return string.Format("{0},{1},{2}", ReportDashStyle.ToDefaultString(FStyle), FWidth, FColor.Value);
        }

        public override string ToLocalString()
        {
            return string.Format("{0},{1},{2}", ReportDashStyle.ToLocalStirng(FStyle), FWidth, FColor.ToLocalString());
        }

        public override void RestoreToDefault()
        {
            FStyle = DashStyle.Solid;
            FColor = ReportColor.Black;
            FWidth = 1;
        }

        public override void FromString(string Value)
        {
            // Strings that do not split into exactly three parts are ignored and leave all three
            // fields unchanged.
            string[] sList = Value.Split(new char[] { ',' });
            if (!ReferenceEquals(sList, null))
            {
                if (sList.Length == 3)
                {
                    FStyle = ReportDashStyle.ToDataType(sList[0]);
                    // Convert.ToInt32 throws FormatException when the middle part is not an
                    // integer, and by then the style has already been set.
                    FWidth = Convert.ToInt32(sList[1]);
                    // The colour is parsed into the current ReportColor object rather than
                    // replacing it.
                    FColor.FromString(sList[2]);
                }
            }
        }

        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            // Custom-styled lines write no attribute at all, which LoadFromXmlNode reads back as a
            // Custom line.
            if (FStyle != DashStyle.Custom)
            {
                Node.SetAttribute(Prefix, ToDefaultString());
            }
        }

        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            if (Node.HasAttribute(Prefix))
            {
                FromString(Node.GetAttribute(Prefix));
            }
            else
            {
                FStyle = DashStyle.Custom;
                FColor = ReportColor.Transparent;
                FWidth = 0;
            }
        }

        public override void Assign(DataElement Source)
        {
            base.Assign(Source);
            if (Source is FrameLine)
            {
                FStyle = (Source as FrameLine).FStyle;
                // The colour is copied into a new ReportColor, so neither line shares the other's.
                FColor = new ReportColor((Source as FrameLine).FColor);
                FWidth = (Source as FrameLine).FWidth;
            }
        }

        public override void Dispose()
        {
            // After disposal the colour reference is null, so the line no longer has a colour to
            // format or compare.
            if (!ReferenceEquals(FColor, null))
            {
                FColor.Dispose();
                FColor = null;
            }
            base.Dispose();
        }

        public DashStyle Style
        {
            get
            {
                return FStyle;
            }
            set
            {
                FStyle = value;
            }
        }

        public ReportColor Color
        {
            get
            {
                return FColor;
            }
            set
            {
                FColor = value;
            }
        }

        public int Width
        {
            get
            {
                return FWidth;
            }
            set
            {
                FWidth = value;
            }
        }
    }
}
