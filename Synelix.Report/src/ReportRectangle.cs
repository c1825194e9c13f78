/*
 * Implements a rectangle embedded in a report cell. An inner property object holds its size, line
 * width, colours and dash style. That object is what the property editor receives, and the outer
 * properties forward to it, so both paths share the same clamping. GetImage renders these settings
 * into a bitmap, Assign copies them from another rectangle, and the XML methods write and read
 * them as attributes under a prefix chosen by the caller.
 */
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data.Common;
using Synelix.Enterprise;
using Synelix.Report;

namespace Synelix.Report
{
    /// <summary>
    /// 矩形控件的实现类
    /// </summary>
	public class ReportRectangle : EmbedObject
	{
        /// <summary>
        /// 矩形控件的属性类
        /// </summary>
        public class InnerObject
        {
            /// <summary>
            /// The DisplayName, Description and Category attributes on these properties are what a
            /// property grid shows, since GetEditObject hands out this object.
            /// </summary>
            private int FHeight;
            private int FWidth;
            private ReportColor FLineColor;
            private ReportColor FFillColor;
            private int FLineWidth;
            private DashStyle FLineStyle;
            /// <summary>
            /// Owning cell; LineWidth reads its Width whenever it is clamped.
            /// </summary>
            private ReportCell FCell;
            /// <summary>
            /// 构造矩形控件的属性类
            /// </summary>
            /// <param name="cell">所属的单元格</param>
            public InnerObject(ReportCell cell)
            {
                FCell = cell;
            }
            /// <summary>
            /// 获取或设置矩形的高度
            /// </summary>
            [DisplayName("高度")]
            [Description("矩形的高度")]
            [Category("外观")]
            public int Height
            {
                get { return FHeight; }
                set
                {
                    // Values below 1 are raised to 1, so GetImage never asks the Bitmap
                    // constructor for a zero or negative size, which it rejects.
                    FHeight = value;
                    if (FHeight < 1) FHeight = 1;
                }
            }
            /// <summary>
            /// 获取或设置矩形的宽度
            /// </summary>
            [Category("外观")]
            [Description("矩形的宽度")]
            [DisplayName("宽度")]
            public int Width
            {
                get { return FWidth; }
                set
                {
                    // Same lower bound of 1 as Height.
                    FWidth = value;
                    if (FWidth < 1) FWidth = 1;
                }
            }
            /// <summary>
            /// 获取或设置矩形的线宽
            /// </summary>
            [DisplayName("线宽")]
            [Description("线条的宽度")]
            [Category("外观")]
            public int LineWidth
            {
                get
                {
                    // The getter clamps again against the cell's current width, because
                    // FCell.Width may differ from its value when LineWidth was set; the clamped
                    // value is also stored back.
                    if (FLineWidth > FCell.Width / 2)
                        FLineWidth = FCell.Width / 2;
                    // The lower bound is applied last, so it wins: a cell width of 1 gives an
                    // upper bound of 1/2 = 0, and the result is still 1.
                    if (FLineWidth < 1)
                        FLineWidth = 1;
                    return FLineWidth;
                }
                set
                {
                    // The upper bound is half the cell width by integer division; e.g. cell width
                    // 7 and value 10 store 3.
                    FLineWidth = value;
                    if (FLineWidth > FCell.Width / 2)
                        FLineWidth = FCell.Width / 2;
                    if (FLineWidth < 1)
                        FLineWidth = 1;
                }
            }
            /// <summary>
            /// 获取或设置矩形的线颜色
            /// </summary>
            [DisplayName("线色")]
            [Category("外观")]
            [Description("线条的颜色")]
            public ReportColor LineColor
            {
                get { return FLineColor; }
                set { FLineColor = value; }
            }
            /// <summary>
            /// 获取或设置矩形的底颜色
            /// </summary>
            [Category("外观")]
            [Description("填充的颜色")]
            [DisplayName("底色")]
            public ReportColor FillColor
            {
                get { return FFillColor; }
                set { FFillColor = value; }
            }
            /// <summary>
            /// 获取或设置矩形的线条样式
            /// </summary>
            [Category("外观")]
            [Description("线条的风格类型")]
            [DisplayName("线型")]
            public DashStyle LineStyle
            {
                get { return FLineStyle; }
                set { FLineStyle = value; }
            }
        }

        /// <summary>
        /// Holds every rectangle setting; the public properties of the outer class only forward to
        /// it.
        /// </summary>
        private InnerObject FInnerObject;

        /// <summary>
        /// 构造矩形控件的实现类
        /// </summary>
        /// <param name="cell">所属的单元格</param>
		public ReportRectangle(ReportCell cell) : base(cell)
		{
            // Created with the cell first, because assigning LineWidth below reads the cell's
            // width.
            FInnerObject = new InnerObject(cell);
            // Defaults: the cell's size, a 1-pixel solid black outline and a transparent fill.
            FInnerObject.Height = cell.Height;
            FInnerObject.Width = cell.Width;
            FInnerObject.LineWidth = 1;
            FInnerObject.LineColor = ReportColor.Black;
            FInnerObject.FillColor = ReportColor.Transparent;
            FInnerObject.LineStyle = DashStyle.Solid;
		}

        /// <summary>
        /// 获取或设置矩形的高度
        /// </summary>
        public int Height
        {
            get { return FInnerObject.Height; }
            set { FInnerObject.Height = value; }
        }

        /// <summary>
        /// 获取或设置矩形的宽度
        /// </summary>
        public int Width
        {
            get { return FInnerObject.Width; }
            set { FInnerObject.Width = value; }
        }

        /// <summary>
        /// 获取或设置矩形的线宽
        /// </summary>
        public int LineWidth
        {
            get { return FInnerObject.LineWidth; }
            set { FInnerObject.LineWidth = value; }
        }

        /// <summary>
        /// 获取或设置矩形的线颜色
        /// </summary>
        public ReportColor LineColor
        {
            get { return FInnerObject.LineColor; }
            set { FInnerObject.LineColor = value; }
        }

        /// <summary>
        /// 获取或设置矩形的底颜色
        /// </summary>
        public ReportColor FillColor
        {
            get { return FInnerObject.FillColor; }
            set { FInnerObject.FillColor = value; }
        }

        /// <summary>
        /// 获取或设置矩形的线条样式
        /// </summary>
        public DashStyle LineStyle
        {
            get { return FInnerObject.LineStyle; }
            set { FInnerObject.LineStyle = value; }
        }

        /// <summary>
        /// 获取矩形控件的显示图像
        /// </summary>
        /// <returns>返回矩形控件的显示图像</returns>
        protected override System.Drawing.Image GetImage()
        {
            // The bitmap takes the rectangle's own Width and Height, which can differ from the
            // cell's.
            Bitmap image = new Bitmap(Width, Height);
            Graphics graph = Graphics.FromImage(image);
            Brush brush = new SolidBrush(FillColor.Color);
            Pen pen = new Pen(brush);
            pen.Color = LineColor.Color;
            pen.DashStyle = LineStyle;
            pen.Width = LineWidth;
            // Fill is drawn only when FillColor compares unequal to ReportColor.Transparent;
            // otherwise the bitmap's initial pixels stay inside the outline.
            if (FillColor != ReportColor.Transparent)
            {
                // Fill and outline are both inset by LineWidth on every side; e.g. Width 100,
                // Height 40 and LineWidth 3 draw from (3,3) with a size of 94 by 34.
                graph.FillRectangle(brush, LineWidth, LineWidth, Width - LineWidth*2, Height - LineWidth*2);
            }
            graph.DrawRectangle(pen, LineWidth, LineWidth, Width - LineWidth * 2, Height - LineWidth * 2);
            // Pen, brush and graphics are released here; the bitmap itself is returned, and the
            // caller owns it.
            pen.Dispose();
            brush.Dispose();
            graph.Dispose();
            return image;
        }

        /// <summary>
        /// 获取矩形控件的在属性编辑框中显示的对象
        /// </summary>
        /// <returns>返回矩形控件的在属性编辑框中显示的对象</returns>
        protected override object GetEditObject()
        {
            // Returns the inner object itself, so edits made in the property editor change this
            // rectangle directly.
            return FInnerObject;
        }

        /// <summary>
        /// 从指定的矩形控件对象中，复制全部属性
        /// </summary>
        /// <param name="Source">来源矩形控件对象</param>
        public override void Assign(DataElement Source)
        {
            // Base properties are copied first. Rectangle settings are copied only when Source is
            // a ReportRectangle, and they pass through the same clamping setters.
            base.Assign(Source);
            if (Source is ReportRectangle)
            {
                FInnerObject.Height = (Source as ReportRectangle).Height;
                FInnerObject.Width = (Source as ReportRectangle).Width;
                FInnerObject.LineWidth = (Source as ReportRectangle).LineWidth;
                FInnerObject.LineColor = (Source as ReportRectangle).LineColor;
                FInnerObject.FillColor = (Source as ReportRectangle).FillColor;
                FInnerObject.LineStyle = (Source as ReportRectangle).LineStyle;
            }
        }

        /// <summary>
        /// 将矩形控件的属性保存进XML节点
        /// </summary>
        /// <param name="Node">XML节点对象</param>
        /// <param name="Prefix">XML节点前缀</param>
        /// <remarks>矩形控件的属性是指Height、LineWidth、LineColor、FillColor、LineStyle等</remarks>
        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            base.SaveToXmlNode(Node, Prefix);
            // Each value is its own attribute named Prefix plus a suffix; the two colours write
            // themselves under their own sub-prefixes.
            Node.SetAttribute(Prefix + ".Height", Height.ToString());
            Node.SetAttribute(Prefix + ".Width", Width.ToString());
            Node.SetAttribute(Prefix + ".LineWidth", LineWidth.ToString());
            this.LineColor.SaveToXmlNode(Node, Prefix + ".LineColor");
            this.FillColor.SaveToXmlNode(Node, Prefix + ".FillColor");
            // The dash style is written through ReportDashStyle.ToDefaultString, and
            // LoadFromXmlNode reads it back with ToDataType.
            Node.SetAttribute(Prefix + ".LineStyle", ReportDashStyle.ToDefaultString(LineStyle));
        }

        /// <summary>
        /// 从XML节点加载矩形控件的属性
        /// </summary>
        /// <param name="Node">XML节点对象</param>
        /// <param name="Prefix">XML节点前缀</param>
        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            base.LoadFromXmlNode(Node, Prefix);
            // Each attribute is read only if present, so a missing one leaves the current value,
            // such as a constructor default, in place. The cell's size and 1 are the defaults
            // passed to XmlUtils.
            if (Node.HasAttribute(Prefix + ".Height"))
                Height = XmlUtils.GetAttributeAsInt32(Node, Prefix + ".Height", Cell.Height);
            if (Node.HasAttribute(Prefix + ".Width"))
                Width = XmlUtils.GetAttributeAsInt32(Node, Prefix + ".Width", Cell.Width);
            if (Node.HasAttribute(Prefix + ".LineWidth"))
                LineWidth = XmlUtils.GetAttributeAsInt32(Node, Prefix + ".LineWidth", 1);
            // Colours are read by calling LoadFromXmlNode on the current LineColor and FillColor
            // with the matching sub-prefix, not through the setters.
            if (Node.HasAttribute(Prefix + ".LineColor"))
                this.LineColor.LoadFromXmlNode(Node, Prefix + ".LineColor");
            if (Node.HasAttribute(Prefix + ".FillColor"))
                this.FillColor.LoadFromXmlNode(Node, Prefix + ".FillColor");
            if (Node.HasAttribute(Prefix + ".LineStyle"))
                LineStyle = ReportDashStyle.ToDataType(Node.GetAttribute(Prefix + ".LineStyle"));
        }
    }
}
