/*
 * Draws a straight line between two points as an image embedded in a report cell. The settings
 * live in a nested InnerObject, which GetEditObject hands out for property editing, and the outer
 * properties forward to it, so edits through either side land in the same fields. GetImage renders
 * a bitmap sized to the two points, and the XML methods store the settings as prefixed attributes
 * on one element.
 */
using System;
using System.Xml;
using System.Drawing;
using Synelix.Enterprise;
using System.ComponentModel;

namespace Synelix.Report
{
	/// <summary>
	/// ReportLine 的摘要说明。
	/// </summary>
	public class ReportLine:EmbedObject
	{
		/// <summary>
		/// Holds the line's settings. The Category, Description and DisplayName attributes label
		/// each property for a property grid.
		/// </summary>
		public class InnerObject
		{
			public InnerObject(ReportCell cell):base()
			{
				FCell = cell;
			}

			#region 字段
			private ReportCell FCell;	// 表格元素

			private Point FP1;
			private Point FP2;

			private ReportColor FLineColor;
			private ReportColor FFillColor;

			private int FLineWidth;				// 线的宽度
			private System.Drawing.Drawing2D.DashStyle FLineStyle;	// 画笔的风格
			#endregion

			[Category("外观"),Description("线条的宽度"),DisplayName("线宽")]
			public int LineWidth
			{
				get
				{
					// The cell width is read again on every get, so a width set earlier is
					// re-clamped if the cell has since narrowed.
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
					// Kept between 1 and half the cell width, with the upper bound applied first:
					// with a 10-wide cell, 8 becomes 5 and 0 becomes 1. With a cell narrower than
					// 2, the result is always 1.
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
			[Description("线条起始点的坐标")]
			[DisplayName("起始点")]
			public Point P1
			{
				get
				{
					return FP1;
				}

				set
				{
					FP1 = value;
				}
			}

			[Category("外观"),Description("线条的结束点的坐标"),DisplayName("结束点")]
			public Point P2
			{
				get
				{
					return FP2;
				}

				set
				{
					FP2 = value;
				}
			}
		}

		private InnerObject FInnerObject;	// 内部对象

		#region 构造函数
		public ReportLine(ReportCell cell):base(cell)
		{
			// The inner object must exist before the defaults below are set, since every outer
			// property forwards to it. P1 and P2 are left at (0,0).
			FInnerObject = new InnerObject(cell);

			FInnerObject.LineWidth = 1;
			FInnerObject.LineColor = ReportColor.Black;
			FInnerObject.FillColor = ReportColor.Transparent;
			FInnerObject.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		}
		#endregion

		#region 表格函数
		protected override Image GetImage()
		{ 
			// 计算高度与宽度

			int Height; 
			int Width;

			// The bitmap spans the absolute differences of the endpoints, at least 1 pixel each
			// way: P1 (10,40) and P2 (30,5) give 20 by 35, and a horizontal line gets a height of
			// 1.
			Width = P1.X - P2.X;
			if (Width < 0) 
			{
				Width *= -1;
			}

			Height = P1.Y - P2.Y;
			if (Height < 0) 
			{
				Height *= -1;
			}

			if (Width < 1) 
			{
				Width = 1;
			}

			if (Height < 1) 
			{
				Height = 1;
			}

			Bitmap bm = new Bitmap(Width, Height);
			Graphics g = Graphics.FromImage(bm);
			System.Drawing.Brush brush = new SolidBrush(FillColor.Color);
			// The pen is created from the fill brush, but its colour is then replaced by
			// LineColor, so the fill colour has no effect on the drawn line.
			System.Drawing.Pen pen = new Pen(brush);
			pen.Color = LineColor.Color;
			pen.DashStyle = LineStyle;
			pen.Width = LineWidth;

			//画一条线
			g.TranslateTransform(-Math.Min(P1.X, P2.X), -Math.Min(P1.Y, P2.Y));
			// Shifting the origin by the smaller X and Y puts the top-left of the points' bounding
			// box at (0,0); in the example above, the line runs from (0,35) to (20,0).
			g.DrawLine(pen, P1, P2);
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
			
			// Only a ReportLine source has line settings to copy. The width goes through the
			// clamping setter, so it is refitted to this line's cell.
			if (Source is ReportLine)
			{
				FInnerObject.LineWidth = (Source as ReportLine).LineWidth;
				FInnerObject.LineColor = (Source as ReportLine).LineColor;
				FInnerObject.FillColor = (Source as ReportLine).FillColor;
				FInnerObject.LineStyle = (Source as ReportLine).LineStyle;
				FInnerObject.P1 = (Source as ReportLine).P1;
				FInnerObject.P2 = (Source as ReportLine).P2;
			}
		}

		public override void SaveToXmlNode(XmlElement Node, string Prefix)
		{
			base.SaveToXmlNode(Node, Prefix);

			Node.SetAttribute(Prefix + ".LineWidth",LineWidth.ToString());
			LineColor.SaveToXmlNode(Node,Prefix + ".LineColor");
			FillColor.SaveToXmlNode(Node,Prefix + ".FillColor");
			Node.SetAttribute(Prefix + ".LineStyle",ReportDashStyle.ToDefaultString(LineStyle));
			Node.SetAttribute(Prefix + ".P1",string.Format("{0},{1}",P1.X,P1.Y));
			Node.SetAttribute(Prefix + ".P2",string.Format("{0},{1}",P2.X,P2.Y));
		}

		public override void LoadFromXmlNode(XmlElement Node, string Prefix)
		{
			base.LoadFromXmlNode (Node, Prefix);

			// Only attributes present on the node are read; any missing one leaves the current
			// value untouched.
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
			if (Node.HasAttribute(Prefix + ".P1"))
			{
				string P1Str = Node.GetAttribute(Prefix + ".P1");
				string[] P1StrArray = P1Str.Split(new char[]{','});
				// A point is taken only when the text splits into exactly two parts, so "10" or
				// "1,2,3" leave P1 as it was. Non-numeric parts make Convert.ToInt32 throw a
				// FormatException.
				if ((P1StrArray != null)&&(P1StrArray.Length == 2))
				{
					P1 = new Point(Convert.ToInt32(P1StrArray[0]),Convert.ToInt32(P1StrArray[1]));
				}
			}
			if (Node.HasAttribute(Prefix + ".P2"))
			{
				string P2Str = Node.GetAttribute(Prefix + ".P2");
				string[] P2StrArray = P2Str.Split(new char[]{','});
				if ((P2StrArray != null)&&(P2StrArray.Length == 2))
				{
					P2 = new Point(Convert.ToInt32(P2StrArray[0]),Convert.ToInt32(P2StrArray[1]));
				}
			}
		}
		#endregion

		#region public属性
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


		public Point P1
		{
			get
			{
				return FInnerObject.P1;
			}

			set
			{
				FInnerObject.P1 = value;
			}
		}

		public Point P2
		{
			get
			{
				return FInnerObject.P2;
			}

			set
			{
				FInnerObject.P2 = value;
			}
		}
		#endregion
	}
}
