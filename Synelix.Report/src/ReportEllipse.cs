/*
 * Draws an ellipse as the image of a report cell. Its size, line and fill settings live in a
 * nested InnerObject, which GetEditObject hands to the property editor, and the ellipse's own
 * properties forward to it. GetImage paints a fresh bitmap from those settings on each call. The
 * XML methods store each setting as its own attribute under Prefix. InnerObject keeps the sizes at
 * 1 or more and the line width between 1 and half the cell's width.
 */
using System.Xml;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using System.Drawing;
using System.Drawing.Drawing2D;

using Synelix.Enterprise;

namespace Synelix.Report
{
    public class ReportEllipse : EmbedObject
    {
        /// <summary>
        /// Holds the editable settings; the attributes give the display name, category and
        /// description shown when this object is edited.
        /// </summary>
        public class InnerObject
        {
            private int FHeight;
            private int FWidth;
            private ReportColor FLineColor;
            private ReportColor FFillColor;

            private int FLineWidth;
            private DashStyle FLineStyle;

            /// <summary>
            /// The owning cell, whose current width bounds LineWidth.
            /// </summary>
            private ReportCell FCell;

            public InnerObject(ReportCell cell)
            {
                FCell = cell;
            }

            [DisplayName("高度")]
            [Category("外观")]
            [Description("椭圆形的高度")]
            public int Height
            {
                get
                {
                    return FHeight;
                }
                set
                {
                    FHeight = value;
                    // Zero or negative heights become 1, so the bitmap size in GetImage stays
                    // positive.
                    if (FHeight < 1)
                    {
                        FHeight = 1;
                    }
                }
            }

            [DisplayName("宽度")]
            [Description("椭圆形的宽度")]
            [Category("外观")]
            public int Width
            {
                get
                {
                    return FWidth;
                }
                set
                {
                    FWidth = value;
                    if (FWidth < 1)
                    {
                        FWidth = 1;
                    }
                }
            }

            [Category("外观")]
            [Description("线条的宽度")]
            [DisplayName("线宽")]
            public int LineWidth
            {
                get
                {
                    // The getter applies the clamp again because the cell's width can change after
                    // the value was set; narrowing a cell from 20 to 6 turns a stored 8 into 3.
                    if (FLineWidth > FCell.Width / 2)
                    {
                        FLineWidth = FCell.Width / 2;
                    }
                    // The lower bound is checked last, so it wins when the cell is narrower than
                    // 2: half its width is then 0, and the result is 1.
                    if (FLineWidth < 1)
                    {
                        FLineWidth = 1;
                    }
                    return FLineWidth;
                }
                set
                {
                    // For a cell of width 9 the limit is 9 / 2 = 4 in integer division, so setting
                    // 10 stores 4 and setting 0 stores 1.
                    FLineWidth = value;
                    if (FLineWidth > FCell.Width / 2)
                    {
                        FLineWidth = FCell.Width / 2;
                    }
                    if (FLineWidth < 1)
                    {
                        FLineWidth = 1;
                    }
                }
            }

            [DisplayName("线色")]
            [Category("外观")]
            [Description("线条的颜色")]
            public ReportColor LineColor
            {
                get
                {
                    return FLineColor;
                }
                set
                {
                    FLineColor = value;
                }
            }

            [Category("外观")]
            [Description("填充的颜色")]
            [DisplayName("底色")]
            public ReportColor FillColor
            {
                get
                {
                    return FFillColor;
                }
                set
                {
                    FFillColor = value;
                }
            }

            [Description("线条的风格类型")]
            [DisplayName("线型")]
            [Category("外观")]
            public DashStyle LineStyle
            {
                get
                {
                    return FLineStyle;
                }
                set
                {
                    FLineStyle = value;
                }
            }

        }

        private InnerObject FInnerObject;

        /// <summary>
        /// Starts as a solid black outline of width 1 with a transparent fill, sized to the cell;
        /// every value passes through the InnerObject setters, so their clamps apply.
        /// </summary>
        public ReportEllipse(ReportCell cell) : base(cell)
        {
            FInnerObject = new InnerObject(cell);
            FInnerObject.Height = cell.Height;
            FInnerObject.Width = cell.Width;
            FInnerObject.LineWidth = 1;
            FInnerObject.LineColor = ReportColor.Black;
            FInnerObject.FillColor = ReportColor.Transparent;
            FInnerObject.LineStyle = DashStyle.Solid;
        }

        protected override Image GetImage()
        {
            // Each call creates a new Width by Height bitmap. The pen, brush and graphics are
            // disposed here, but the returned bitmap is not.
            Bitmap result = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(result);

            Brush brush = new SolidBrush(FillColor.Color);
            // The pen is built from the fill brush and then given the line colour, dash style and
            // width explicitly.
            Pen pen = new Pen(brush);
            pen.Color = LineColor.Color;
            pen.DashStyle = LineStyle;
            pen.Width = LineWidth;

            // The fill is skipped when FillColor compares equal to ReportColor.Transparent.
            if (FillColor != ReportColor.Transparent)
            {
                // The shape is inset by LineWidth on every side; with Width 100 and LineWidth 4 it
                // starts at x = 4 and is 100 - 8 = 92 wide.
                g.FillEllipse(brush, LineWidth, LineWidth, Width - LineWidth * 2, Height - LineWidth * 2);
            }

            g.DrawEllipse(pen, LineWidth, LineWidth, Width - LineWidth * 2, Height - LineWidth * 2);

            pen.Dispose();
            brush.Dispose();
            g.Dispose();
            return result;
        }

        protected override object GetEditObject()
        {
            return FInnerObject;
        }

        public override void Assign(DataElement Source)
        {
            base.Assign(Source);
            // The colour objects are assigned, not copied, so after Assign both ellipses refer to
            // the same ReportColor instances.
            if (Source is ReportEllipse)
            {
                FInnerObject.Height = (Source as ReportEllipse).Height;
                FInnerObject.Width = (Source as ReportEllipse).Width;
                FInnerObject.LineWidth = (Source as ReportEllipse).LineWidth;
                FInnerObject.LineColor = (Source as ReportEllipse).LineColor;
                FInnerObject.FillColor = (Source as ReportEllipse).FillColor;
                FInnerObject.LineStyle = (Source as ReportEllipse).LineStyle;
            }
        }

        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            base.SaveToXmlNode(Node, Prefix);
            // LineWidth is read through its clamping getter, so the saved value is already limited
            // by the cell width.
            Node.SetAttribute(Prefix + ".Height", Height.ToString());
            Node.SetAttribute(Prefix + ".Width", Width.ToString());
            Node.SetAttribute(Prefix + ".LineWidth", LineWidth.ToString());
            LineColor.SaveToXmlNode(Node, Prefix + ".LineColor");
            FillColor.SaveToXmlNode(Node, Prefix + ".FillColor");
            Node.SetAttribute(Prefix + ".LineStyle", ReportDashStyle.ToDefaultString(LineStyle));
        }

        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            base.LoadFromXmlNode(Node, Prefix);
            // Each setting is read only when its attribute exists, so a missing attribute keeps
            // the value from the constructor or an earlier load. Loaded values pass through the
            // clamping setters.
            if (Node.HasAttribute(Prefix + ".Height"))
            {
                Height = XmlUtils.GetAttributeAsInt32(Node, Prefix + ".Height", Cell.Height);
            }
            if (Node.HasAttribute(Prefix + ".Width"))
            {
                Width = XmlUtils.GetAttributeAsInt32(Node, Prefix + ".Width", Cell.Width);
            }
            if (Node.HasAttribute(Prefix + ".LineWidth"))
            {
                LineWidth = XmlUtils.GetAttributeAsInt32(Node, Prefix + ".LineWidth", 1);
            }
            if (Node.HasAttribute(Prefix + ".LineColor"))
            {
                // The colour is loaded into the ReportColor object the ellipse already holds.
                LineColor.LoadFromXmlNode(Node, Prefix + ".LineColor");
            }
            if (Node.HasAttribute(Prefix + ".FillColor"))
            {
                FillColor.LoadFromXmlNode(Node, Prefix + ".FillColor");
            }
            if (Node.HasAttribute(Prefix + ".LineStyle"))
            {
                LineStyle = ReportDashStyle.ToDataType(Node.GetAttribute(Prefix + ".LineStyle"));
            }
        }

        /// <summary>
        /// These properties forward to InnerObject, so a change made in the property editor shows
        /// up here and in the next GetImage.
        /// </summary>
        public int Height
        {
            get
            {
                return FInnerObject.Height;
            }
            set
            {
                FInnerObject.Height = value;
            }
        }

        public int Width
        {
            get
            {
                return FInnerObject.Width;
            }
            set
            {
                FInnerObject.Width = value;
            }
        }


        public int LineWidth
        {
            get
            {
                return FInnerObject.LineWidth;
            }
            set
            {
                FInnerObject.LineWidth = value;
            }
        }

        public ReportColor LineColor
        {
            get
            {
                return FInnerObject.LineColor;
            }
            set
            {
                FInnerObject.LineColor = value;
            }
        }

        public ReportColor FillColor
        {
            get
            {
                return FInnerObject.FillColor;
            }
            set
            {
                FInnerObject.FillColor = value;
            }
        }

        public DashStyle LineStyle
        {
            get
            {
                return FInnerObject.LineStyle;
            }
            set
            {
                FInnerObject.LineStyle = value;
            }
        }
    }
}
