/*
 * Draws a pie slice, an ellipse sector set by a start and sweep angle in degrees, as an image
 * embedded in a report cell. As with the line object, a nested InnerObject holds the settings and
 * is handed out by GetEditObject for property editing, while the outer properties forward to it.
 * GetImage paints the sector into a bitmap of the stored width and height, Assign copies settings
 * from another pie, and SaveToXmlNode/LoadFromXmlNode keep them as prefixed attributes on one
 * element.
 */
using System.Xml;
using System.Drawing;
using Synelix.Enterprise;
using System.ComponentModel;

namespace Synelix.Report
{
	/// <summary>
	/// ReportPie 的摘要说明。
	/// </summary>
	public class ReportPie:EmbedObject
	{
		public class InnerObject
		{
			public InnerObject(ReportCell cell):base()
			{
				FCell = cell;
			}

			#region 字段
			private ReportCell FCell;	// 表格元素

			/// <summary>
			/// Ellipse size in pixels, which is also the size of the drawn bitmap. The setters keep
			/// both at least 1.
			/// </summary>
			private int FHeight;				// 椭圆形的高度
			private int FWidth;					// 椭圆形的宽度
			private int FStartAngle;			// 从 x 轴到弧线的起始点沿顺时针方向度量的角（以度为单位）
			private int FSweepAngle;			// 从起始点到弧线的结束点沿顺时针方向度量的角（以度为单位）

			private ReportColor FLineColor;
			private ReportColor FFillColor;

			private int FLineWidth;				// 线的宽度
			private System.Drawing.Drawing2D.DashStyle FLineStyle;	// 画笔的风格
			#endregion

			[Category("外观"),Description("椭圆形的高度"),DisplayName("高度")]
			public int Height
			{
				get
				{
					return FHeight;
				}

				set
				{
					FHeight = value;
					if (FHeight < 1)
					{
						FHeight = 1;
					}
				}
			}

			[Category("外观"),Description("椭圆形的宽度"),DisplayName("宽度")]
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

			[Category("外观"),Description("线条的宽度"),DisplayName("线宽")]
			public int LineWidth
			{
				get
				{
					// Same clamp as the line's width: between 1 and half the owning cell's width,
					// checked again on each get. It is bound by the cell's width, not by the pie's
					// own Width.
					if (FLineWidth > FCell.Width/2)
					{
						FLineWidth = FCell.Width/2;
					}
					if (FLineWidth < 1)
					{
						FLineWidth = 1;
					}

					return FLineWidth;
				}

				set
				{
					FLineWidth = value;
					if (FLineWidth > FCell.Width/2)
					{
						FLineWidth = FCell.Width/2;
					}
					if (FLineWidth < 1)
					{
						FLineWidth = 1;
					}
				}
			}

			[Category("外观"),Description("线条的颜色"),DisplayName("线色")]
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

			[Category("外观"),Description("填充的颜色"),DisplayName("底色")]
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

			[Category("外观")]
			[Description("线条的风格类型")]
			[DisplayName("线型")]
			public System.Drawing.Drawing2D.DashStyle LineStyle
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


			[Category("外观")]
			[Description("从 x 轴到弧线的起始点沿顺时针方向度量的角（以度为单位）")]
			[DisplayName("起始点")]
			public int StartAngle
			{
				get
				{
					// Kept within 0 to 360 degrees on both get and set, so -30 becomes 0 and 400
					// becomes 360. There is no wrapping: 370 is not turned into 10.
					if (FStartAngle < 0)
					{
						FStartAngle = 0;
					}
					if (FStartAngle > 360)
					{
						FStartAngle = 360;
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

			[Category("外观"),Description("从起始点到弧线的结束点沿顺时针方向度量的角（以度为单位）"),DisplayName("结束点")]
			public int SweepAngle
			{
				get
				{
					// The sweep is clamped the same way to 0..360, so it is never negative and at
					// most a full ellipse.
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
		}

		private InnerObject FInnerObject;	// 内部对象

		#region 构造函数
		public ReportPie(ReportCell cell):base(cell)
		{
			// The inner object is created first because every setting below goes through it. The
			// ellipse starts at the cell's size, and start 0 with sweep 90 gives a quarter slice.
			FInnerObject = new InnerObject(cell);

			FInnerObject.Height = cell.Height;
			FInnerObject.Width = cell.Width;
			FInnerObject.LineWidth = 1;
			FInnerObject.LineColor = ReportColor.Black;
			FInnerObject.FillColor = ReportColor.Transparent;
			FInnerObject.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			FInnerObject.StartAngle = 0;
			FInnerObject.SweepAngle = 90;
		}
		#endregion

		#region 表格函数
		protected override Image GetImage()
		{ 
			// The bitmap is Width by Height, and the ellipse box is inset by LineWidth on each
			// side to leave a margin for the pen. Width 100, Height 60 and LineWidth 3 give the
			// box (3, 3, 94, 54).
			Bitmap bm = new Bitmap(Width, Height);
			Graphics g = Graphics.FromImage(bm);
			System.Drawing.Brush brush = new SolidBrush(FillColor.Color);
			// As with the line, the pen takes its colour from LineColor after being built from the
			// fill brush.
			System.Drawing.Pen pen = new Pen(brush);
			pen.Color = LineColor.Color;
			pen.DashStyle = LineStyle;
			pen.Width = LineWidth;
			
			// The fill is painted only when FillColor is not ReportColor.Transparent. It is
			// painted before the outline, so the outline is drawn on top of it.
			if (FillColor != ReportColor.Transparent)
			{
				//画一个填充的扇形
				g.FillPie(brush, LineWidth, LineWidth, Width-LineWidth*2, Height-LineWidth*2, StartAngle, SweepAngle);
			}

			//画一个扇形
			g.DrawPie(pen, LineWidth, LineWidth, Width-LineWidth*2, Height-LineWidth*2, StartAngle, SweepAngle);
			pen.Dispose();
			brush.Dispose();
			g.Dispose();

			return bm;
		}

		protected override object GetEditObject()
		{
			return FInnerObject;
		}

		public override void Assign(DataElement Source)
		{
			base.Assign (Source);
			
			// Only a ReportPie source has pie settings. Each value passes through this object's
			// setters again, so LineWidth is refitted to this pie's cell and the size and angles
			// are clamped.
			if (Source is ReportPie)
			{
				FInnerObject.Height = (Source as ReportPie).Height;
				FInnerObject.Width = (Source as ReportPie).Width;
				FInnerObject.LineWidth = (Source as ReportPie).LineWidth;
				FInnerObject.LineColor = (Source as ReportPie).LineColor;
				FInnerObject.FillColor = (Source as ReportPie).FillColor;
				FInnerObject.LineStyle = (Source as ReportPie).LineStyle;
				FInnerObject.StartAngle = (Source as ReportPie).StartAngle;
				FInnerObject.SweepAngle = (Source as ReportPie).SweepAngle;
			}
		}

		public override void SaveToXmlNode(XmlElement Node, string Prefix)
		{
			base.SaveToXmlNode(Node, Prefix);

			// Attributes are named from the prefix, so prefix "Obj" gives "Obj.StartAngle".
			// Colours write their own attributes through ReportColor.SaveToXmlNode.
			Node.SetAttribute(Prefix + ".Height",Height.ToString());
			Node.SetAttribute(Prefix + ".Width",Width.ToString());
			Node.SetAttribute(Prefix + ".LineWidth",LineWidth.ToString());
			LineColor.SaveToXmlNode(Node,Prefix + ".LineColor");
			FillColor.SaveToXmlNode(Node,Prefix + ".FillColor");
			Node.SetAttribute(Prefix + ".LineStyle",ReportDashStyle.ToDefaultString(LineStyle));
			Node.SetAttribute(Prefix + ".StartAngle",StartAngle.ToString());
			Node.SetAttribute(Prefix + ".SweepAngle",SweepAngle.ToString());
		}

		public override void LoadFromXmlNode(XmlElement Node, string Prefix)
		{
			base.LoadFromXmlNode (Node, Prefix);

			// Each attribute is read only when present, so a partial node changes only the
			// settings it names and leaves the rest as they were.
			if (Node.HasAttribute(Prefix + ".Height"))
			{
				Height = XmlUtils.GetAttributeAsInt32(Node,Prefix + ".Height",Cell.Height);
			}
			if (Node.HasAttribute(Prefix + ".Width"))
			{
				Width = XmlUtils.GetAttributeAsInt32(Node,Prefix + ".Width",Cell.Width);
			}
			if (Node.HasAttribute(Prefix + ".LineWidth"))
			{
				LineWidth = XmlUtils.GetAttributeAsInt32(Node,Prefix + ".LineWidth",1);
			}
			if (Node.HasAttribute(Prefix + ".LineColor"))
			{
				LineColor.LoadFromXmlNode(Node,Prefix + ".LineColor");
			}
			if (Node.HasAttribute(Prefix + ".FillColor"))
			{
				FillColor.LoadFromXmlNode(Node,Prefix + ".FillColor");
			}
			if (Node.HasAttribute(Prefix + ".LineStyle"))
			{
				LineStyle = ReportDashStyle.ToDataType(Node.GetAttribute(Prefix + ".LineStyle"));
			}
			if (Node.HasAttribute(Prefix + ".StartAngle"))
			{
				// The current angle is passed as the third argument to the reader, and the result
				// still goes through the 0..360 clamp.
				StartAngle = XmlUtils.GetAttributeAsInt32(Node,Prefix + ".StartAngle",StartAngle);
			}
			if (Node.HasAttribute(Prefix + ".SweepAngle"))
			{
				SweepAngle = XmlUtils.GetAttributeAsInt32(Node,Prefix + ".SweepAngle",SweepAngle);
			}
		}
		#endregion

		#region public属性
		public int Height
		{
			get
			{
				return FInnerObject.Height;
			}

			set
			{
				FInnerObject.Height =value;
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

		public System.Drawing.Drawing2D.DashStyle LineStyle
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
