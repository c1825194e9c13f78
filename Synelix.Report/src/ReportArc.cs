/*
 * Draws an arc as the image of an object embedded in a report cell, and keeps its drawing
 * settings. The settings live in a nested InnerObject. GetEditObject hands that object out for
 * editing, and the outer properties forward to it, so both views share the same fields and the
 * same clamping. GetImage renders the settings into a new bitmap of the arc's own Width and
 * Height. Assign, SaveToXmlNode and LoadFromXmlNode move the settings through the outer
 * properties, so copied and loaded values are clamped as well.
 */
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Imaging;

namespace Synelix.Report
{
    public class ReportArc : EmbedObject
    {
        #region ReportArc - InnerObject

        /// <summary>
        /// Holds the arc settings and applies the range rules in its setters. The Description,
        /// Category and DisplayName attributes are System.ComponentModel metadata that a property
        /// grid uses for labels and grouping. It keeps the owning cell because LineWidth's limit
        /// depends on that cell's width.
        /// </summary>
        public class InnerObject
        {
            private ReportCell FCell;

            public InnerObject(ReportCell cell)
            {
                FCell = cell;
            }

            #region --高度--
            private int FHeight;
            [Description("椭圆形的高度"), Category("外观"), DisplayName("高度")]
            public int Height
            {
                get
                {
                    return FHeight;
                }
                set
                {
                    // Values below 1 become 1, so GetImage never receives a zero or negative
                    // bitmap height.
                    FHeight = value;
                    if (FHeight < 1)
                    {
                        FHeight = 1;
                    }
                }
            }
            #endregion

            #region --宽度--
            private int FWidth;
            [Category("外观"), DisplayName("宽度"), Description("椭圆形的宽度")]
            public int Width
            {
                get
                {
                    return FWidth;
                }
                set
                {
                    // Same lower bound of 1 as Height, for the bitmap width.
                    FWidth = value;
                    if (FWidth < 1)
                    {
                        FWidth = 1;
                    }
                }
            }
            #endregion

            #region --线宽--
            private int FLineWidth;
            [DisplayName("线宽"), Category("外观"), Description("线条的宽度")]
            public int LineWidth
            {
                get
                {
                    // The getter applies the limits again because the cell's width can change
                    // after the value was set; the upper limit is half the cell width.
                    if (FLineWidth > FCell.Width / 2)
                    {
                        FLineWidth = FCell.Width / 2;
                    }
                    if (FLineWidth < 1)
                    {
                        FLineWidth = 1;
                    }
                    return FLineWidth;
                }
                set
                {
                    // The upper bound is applied before the lower one, so the lower bound wins on
                    // narrow cells. With a cell 9 wide, setting 7 gives 9 / 2 = 4; with a cell 1
                    // wide, the limit 1 / 2 = 0 is raised back to 1.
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
            #endregion

            #region --线色--
            private ReportColor FLineColor;
            [DisplayName("线色"), Category("外观"), Description("线条的颜色")]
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
            #endregion

            #region --底色--
            private ReportColor FFillColor;
            [Category("外观"), Description("填充的颜色"), DisplayName("底色")]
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
            #endregion

            #region --线型--
            private DashStyle FLineStyle;
            [Description("线条的风格类型"), Category("外观"), DisplayName("线型")]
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
            #endregion

            #region --起始角度--
            private int FStartAngle;
            [Description("从 x 轴到弧线的起始点沿顺时针方向度量的角（以度为单位）"), Category("外观"),
DisplayName("起始角度")]
            public int StartAngle
            {
                get
                {
                    // Both getter and setter keep the angle within 0..360 degrees; setting -30
                    // stores 0 and setting 400 stores 360.
                    if (FStartAngle<0)
                    {
                        FStartAngle=0;
                    }
                    if (FStartAngle>360)
                    {
                        FStartAngle=360;
                    }
                    return FStartAngle;
                }
                set
                {
                    FStartAngle = value;
                    if (FStartAngle < 0)
                    {
                        FStartAngle = 0;
                    }
                    if (FStartAngle > 360)
                    {
                        FStartAngle = 360;
                    }
                }
            }
            #endregion

            #region --弧线角度--
            private int FSweepAngle;
            [DisplayName("弧线角度"), Description("从起始点到弧线的结束点沿顺时针方向度量的角（以度为单位）"), Category("外观")]
            public int SweepAngle
            {
                get
                {
                    // Same 0..360 range as StartAngle, so a sweep covers at most one full turn and
                    // is never negative, which GDI+ would draw counterclockwise.
                    if (FSweepAngle < 0)
                    {
                        FSweepAngle = 0;
                    }
                    if (FSweepAngle > 360)
                    {
                        FSweepAngle = 360;
                    }
                    return FSweepAngle;
                }
                set
                {
                    FSweepAngle = value;
                    if (FSweepAngle < 0)
                    {
                        FSweepAngle = 0;
                    }
                    if (FSweepAngle > 360)
                    {
                        FSweepAngle = 360;
                    }
                }
            }
            #endregion
        }

        #endregion

        #region FInnerObject -- 内部对象
        /// <summary>
        /// Single store for all arc settings; every public property further down reads and writes
        /// it.
        /// </summary>
        private InnerObject FInnerObject;
        #endregion

        public ReportArc(ReportCell cell)
            : base(cell)
        {
            #region --初始化属性--
            // The arc starts at the cell's size with a 1-wide solid black line, a transparent fill
            // and a quarter arc from 0 to 90 degrees. Each value goes through the InnerObject
            // setters, so their clamps apply from the start.
            FInnerObject = new InnerObject(cell);
            FInnerObject.Height = cell.Height;  //矩形高
            FInnerObject.Width = cell.Width;    //矩形宽

            FInnerObject.LineWidth = 1;        //线宽
            FInnerObject.LineColor = ReportColor.Black; //线色
            FInnerObject.FillColor = ReportColor.Transparent; //底色
            FInnerObject.LineStyle = DashStyle.Solid;  //线型

            FInnerObject.StartAngle = 0;  //起始角度
            FInnerObject.SweepAngle = 90; //弧线角度
            #endregion
        }

        #region protected override Image GetImage()
        protected override Image GetImage()
        {
            // The bitmap is sized from the arc's own Width and Height, not the cell's, and the
            // caller owns the returned image.
            Bitmap rInnerImage = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(rInnerImage);

            Brush B;
            Pen P;

            B = new System.Drawing.SolidBrush(FillColor.Color);
            // The pen is built from the fill brush, but its color is then replaced by LineColor,
            // so the stroke uses the line color, style and width.
            P = new Pen(B);
            P.Color = LineColor.Color;
            P.DashStyle = LineStyle;
            P.Width = LineWidth;

            // Filling is skipped for a transparent fill. Filling a path that holds only an arc
            // closes the figure with a straight line, so the painted area lies between the arc and
            // the chord joining its ends.
            if (FillColor != ReportColor.Transparent)
            {
                GraphicsPath myPath = new GraphicsPath();
                // The arc's bounding box is inset by LineWidth on every side. For Width 100 and
                // LineWidth 4 it spans x from 4 to 96, which keeps the stroke, centered on the arc
                // by GDI+, inside the bitmap.
                myPath.AddArc(LineWidth, LineWidth, Width - LineWidth * 2, Height - LineWidth * 2, StartAngle, SweepAngle);
                g.FillPath(B, myPath);
                myPath.Dispose();
            }

            // The outline is drawn after the fill so it stays on top, using the same inset box and
            // angles.
            g.DrawArc(P,LineWidth,LineWidth,Width - LineWidth * 2, Height - LineWidth * 2,StartAngle,SweepAngle);
            P.Dispose();
            B.Dispose();
            g.Dispose();

            return rInnerImage;
        }
        #endregion


        /// <summary>
        /// Returns the live settings object, not a copy, so edits made through it show on the next
        /// GetImage.
        /// </summary>
        protected override object GetEditObject()
        {
            return FInnerObject;
        }

        #region public override void Assign(DataElement Source) -- 复制
        /// <summary>
        /// Values are copied through the setters, so LineWidth is clamped again against this arc's
        /// cell: copying a width of 10 onto an arc whose cell is 12 wide gives 6. A source that is
        /// not an arc only gets the base copy.
        /// </summary>
        public override void Assign(DataElement Source)
        {
            base.Assign(Source);
            if (Source is ReportArc)
            {
                FInnerObject.Height = (Source as ReportArc).Height;
                FInnerObject.Width = (Source as ReportArc).Width;
                FInnerObject.LineWidth = (Source as ReportArc).LineWidth;
                FInnerObject.LineColor = (Source as ReportArc).LineColor;
                FInnerObject.FillColor = (Source as ReportArc).FillColor;
                FInnerObject.LineStyle = (Source as ReportArc).LineStyle;
                FInnerObject.StartAngle = (Source as ReportArc).StartAngle;
                FInnerObject.SweepAngle = (Source as ReportArc).SweepAngle;
            }
        }
        #endregion

        #region public override void SaveToXmlNode(XmlElement Node, string Prefix) -- 保存xml
        /// <summary>
        /// Attribute names are the prefix plus a suffix, so with prefix P the height lands in
        /// P.Height. The two colors write their own attributes under P.LineColor and P.FillColor,
        /// and the dash style is stored as the text from ReportDashStyle.ToDefaultString.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            base.SaveToXmlNode(Node, Prefix);
            {
                Node.SetAttribute(Prefix + ".Height", Height.ToString());
                Node.SetAttribute(Prefix + ".Width", Width.ToString());

                Node.SetAttribute(Prefix + ".LineWidth", LineWidth.ToString());
                LineColor.SaveToXmlNode(Node, Prefix + ".LineColor");

                FillColor.SaveToXmlNode(Node, Prefix + ".FillColor");

                Node.SetAttribute(Prefix + ".LineStyle", ReportDashStyle.ToDefaultString(LineStyle));

                Node.SetAttribute(Prefix + ".StartAngle", StartAngle.ToString());
                Node.SetAttribute(Prefix + ".SweepAngle", SweepAngle.ToString());
            }
        }
        #endregion


        #region public override void LoadFromXmlNode(XmlElement Node, string Prefix)  -- 加载xml
        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            base.LoadFromXmlNode(Node, Prefix);
            {
                // Each attribute is read only when present, so missing ones keep their current
                // values, such as the constructor defaults. The fallbacks passed to the reader are
                // the cell size, 1 and the current angles.
                if (Node.HasAttribute(Prefix + ".Height"))
                    Height = Synelix.Enterprise.XmlUtils.GetAttributeAsInt32(Node, Prefix + ".Height", Cell.Height);
                if (Node.HasAttribute(Prefix + ".Width"))
                    Width = Enterprise.XmlUtils.GetAttributeAsInt32(Node, Prefix + ".Width", Cell.Width);

                if (Node.HasAttribute(Prefix + ".LineWidth"))
                    LineWidth = Enterprise.XmlUtils.GetAttributeAsInt32(Node, Prefix + ".LineWidth", 1);
                // The color is loaded into the existing ReportColor object only when an attribute
                // named exactly Prefix + ".LineColor" exists, so this step depends on ReportColor
                // saving under that name.
                if (Node.HasAttribute(Prefix + ".LineColor"))
                    LineColor.LoadFromXmlNode(Node, Prefix + ".LineColor");

                if (Node.HasAttribute(Prefix + ".FillColor"))
                    FillColor.LoadFromXmlNode(Node, Prefix + ".FillColor");


                if (Node.HasAttribute(Prefix + ".LineStyle"))
                    LineStyle = ReportDashStyle.ToDataType(Node.GetAttribute(Prefix + ".LineStyle"));

                // Loaded angles pass through the setters, so a stored start angle of 500 comes
                // back as 360.
                if (Node.HasAttribute(Prefix + ".StartAngle"))
                    StartAngle = Enterprise.XmlUtils.GetAttributeAsInt32(Node, Prefix + ".StartAngle", StartAngle);
                if (Node.HasAttribute(Prefix + ".SweepAngle"))
                    SweepAngle = Enterprise.XmlUtils.GetAttributeAsInt32(Node, Prefix + ".SweepAngle", SweepAngle);
            }
        }
        #endregion

        #region --属性Height--
        /// <summary>
        /// This and the following properties only forward to FInnerObject, so they share its
        /// clamping and the object handed out for editing.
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
        #endregion

        #region --属性Width--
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
        #endregion

        #region --属性LineWidth--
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
        #endregion

        #region --属性LineColor--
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
        #endregion

        #region --属性FillColor--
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
        #endregion

        #region --属性LineStyle--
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
        #endregion

        #region --属性StartAngle--
        public int StartAngle
        {
            get
            {
                return FInnerObject.StartAngle;
            }
            set
            {
                FInnerObject.StartAngle = value;
            }
        }
        #endregion

        #region --属性SweepAngle--
        public int SweepAngle
        {
            get
            {
                return FInnerObject.SweepAngle;
            }
            set
            {
                FInnerObject.SweepAngle = value;
            }
        }
        #endregion
    }
}
