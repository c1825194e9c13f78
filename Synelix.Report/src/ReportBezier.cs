/*
 * Renders a cubic Bezier curve held in a report cell as a bitmap, and carries its styling and four
 * points through copying and XML persistence. All state lives in a nested InnerObject: the public
 * properties of ReportBezier only forward to it, and GetEditObject returns that same instance as
 * the object to edit, so changes made there are what GetImage draws and SaveToXmlNode writes. Line
 * width is clamped against the owning cell's width on every read and write. ReportPoint is a
 * separate X/Y holder with its own type converter for property editing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using Synelix.Report.Design;
namespace Synelix.Report
{
	/// <summary>
	/// 贝塞尔曲线的类。
	/// </summary>
  	public class ReportBezier : EmbedObject
  	{
  		/// <summary>
  		/// Single store for all curve settings; it is created in the constructor and not reassigned
  		/// afterwards, so every wrapper property reads and writes through it.
  		/// </summary>
  		private ReportBezier.InnerObject FInnerObject;
  		
    	public ReportBezier(ReportCell cell): base(cell)
    	{	
			this.FInnerObject = new ReportBezier.InnerObject(cell);
      		// Goes through the clamping setter: even a cell narrower than 2 still yields 1,
      		// because the lower bound is applied last.
      		this.FInnerObject.LineWidth = 1;
      		this.FInnerObject.LineColor = ReportColor.Black;
      		this.FInnerObject.FillColor = ReportColor.Transparent;
      		this.FInnerObject.LineStyle = DashStyle.Solid;
    	}
    	
	    
	    /// <summary>
		/// 返回修改属性后的控件宽度。
		/// </summary>
		/// <returns></returns>
		private int GetBezierWidth()
		{
			// Starting at the opposite int extremes lets the first point set both bounds; the
			// result is the X span and is never negative, e.g. X values 10, 50, 30, 20 give 50 -
			// 10 = 40.
			int Min = int.MaxValue;
			int Max = int.MinValue;
			if (this.P1.X < Min) Min = this.P1.X;
			if (this.P1.X > Max) Max = this.P1.X;
			if (this.P2.X < Min) Min = this.P2.X;
			if (this.P2.X > Max) Max = this.P2.X;
			if (this.P3.X < Min) Min = this.P3.X;
			if (this.P3.X > Max) Max = this.P3.X;
			if (this.P4.X < Min) Min = this.P4.X;
			if (this.P4.X > Max) Max = this.P4.X;
			return Max - Min;
		}
    	
		/// <summary>
		/// 返回修改属性后的控件高度。
		/// </summary>
		/// <returns></returns>
		private int GetBezierHeight()
		{
			// Same scan over Y; four equal Y values give a span of 0.
			int Min = int.MaxValue;
			int Max = int.MinValue;
			if (this.P1.Y < Min) Min = this.P1.Y;
			if (this.P1.Y > Max) Max = this.P1.Y;
			if (this.P2.Y < Min) Min = this.P2.Y;
			if (this.P2.Y > Max) Max = this.P2.Y;
			if (this.P3.Y < Min) Min = this.P3.Y;
			if (this.P3.Y > Max) Max = this.P3.Y;
			if (this.P4.Y < Min) Min = this.P4.Y;
			if (this.P4.Y > Max) Max = this.P4.Y;
			return Max - Min;
		}
    	
    	/// <summary>
    	/// The bitmap covers only the span of the four points, and the curve is shifted so the
    	/// smallest X and Y land at the image's top-left corner; with points at x 10..50 the image
    	/// is 40 wide and the curve is drawn from x 0 to 40.
    	/// </summary>
    	protected override Image GetImage()
		{
			int ImageWidth = GetBezierWidth();
			int ImageHeight = GetBezierHeight();
			if (ImageWidth < 0){
				ImageWidth *= -1;
			}
			// A zero span, with all points on one vertical or horizontal line, is raised to 1
			// because a Bitmap needs positive dimensions.
			if (ImageWidth < 1){
				ImageWidth = 1;
			}
			if (ImageHeight < 0){
				ImageHeight *= -1;
			}
			if (ImageHeight < 1){
				ImageHeight = 1;
			}
			Bitmap res = new Bitmap(ImageWidth, ImageHeight);
			Graphics gs = System.Drawing.Graphics.FromImage(res);
			gs.TranslateTransform(-Math.Min(Math.Min(this.P1.X, this.P2.X), Math.Min(this.P3.X, this.P4.X)), -Math.Min(Math.Min(this.P1.Y, this.P2.Y), Math.Min(this.P3.Y, this.P4.Y)));
			Brush fb = new System.Drawing.SolidBrush(this.FillColor.Color);
			// The pen starts from the fill brush, but its colour, dash style and width are
			// overwritten next, so the outline uses the line settings rather than the fill colour.
			Pen lp = new Pen(fb);
			lp.Color = this.LineColor.Color;
			lp.DashStyle = this.LineStyle;
			lp.Width = this.LineWidth;
			if (FillColor != ReportColor.Transparent)
			{
				// GDI+ fills an open figure as if it were closed, so the filled area is bounded by
				// the curve and the straight chord from P1 to P4.
				System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
				gp.AddBezier(this.P1, this.P2, this.P3, this.P4);
				gs.FillPath(fb, gp);
				gp.Dispose();
			}
			// The outline is drawn after the fill so it stays on top of it.
			gs.DrawBezier(lp, this.P1, this.P2, this.P3, this.P4);
			// The drawing objects are released here, but the returned bitmap is not; disposing it
			// is left to the caller.
			lp.Dispose();
			fb.Dispose();
			gs.Dispose();
			return res;
		}
    	
    	protected override object GetEditObject()
		{
			// Returns the live inner object rather than a copy, so changes made through it apply
			// to this curve at once.
			return this.FInnerObject;
		}
    	
    	public override void Assign(DataElement Source)
		{
			// Base state is copied first; the curve fields are copied only when the source is also
			// a Bezier, otherwise they keep their current values.
			base.Assign(Source);
			if (Source is ReportBezier)
			{
				// Passes through this object's clamping setter, so the copied width is bounded by
				// this cell's width, which can differ from the source cell's.
				this.FInnerObject.LineWidth = (Source as ReportBezier).LineWidth;
				this.FInnerObject.LineColor = (Source as ReportBezier).LineColor;
				this.FInnerObject.FillColor = (Source as ReportBezier).FillColor;
				this.FInnerObject.LineStyle = (Source as ReportBezier).LineStyle;
				// Point is a struct, so these assignments copy values and the two curves stay
				// independent.
				this.FInnerObject.P1 = (Source as ReportBezier).P1;
				this.FInnerObject.P2 = (Source as ReportBezier).P2;
				this.FInnerObject.P3 = (Source as ReportBezier).P3;
				this.FInnerObject.P4 = (Source as ReportBezier).P4;
			}
		}
    	
    	public override void SaveToXmlNode(XmlElement Node, string Prefix)
		{
			base.SaveToXmlNode(Node, Prefix);
			Node.SetAttribute(Prefix + ".LineWidth", this.LineWidth.ToString());
			LineColor.SaveToXmlNode(Node, Prefix + ".LineColor");
			FillColor.SaveToXmlNode(Node, Prefix + ".FillColor");
			Node.SetAttribute(Prefix + ".LineStyle", ReportDashStyle.ToDefaultString(this.LineStyle));
			// Points are written as X and Y joined by a comma; e.g. P1 at (3, 7) with Prefix "Bz"
			// becomes attribute Bz.P1 = "3,7", the form LoadFromXmlNode splits again.
			Node.SetAttribute(Prefix + ".P1", string.Format("{0},{1}", this.P1.X, this.P1.Y));
			Node.SetAttribute(Prefix + ".P2", string.Format("{0},{1}", this.P2.X, this.P2.Y));
			Node.SetAttribute(Prefix + ".P3", string.Format("{0},{1}", this.P3.X, this.P3.Y));
			Node.SetAttribute(Prefix + ".P4", string.Format("{0},{1}", this.P4.X, this.P4.Y));
		}
    	
    	public override void LoadFromXmlNode(XmlElement Node, string Prefix)
		{
			base.LoadFromXmlNode(Node, Prefix);
			// Each setting is optional: a missing attribute leaves the value already held, such as
			// the constructor defaults.
			if (Node.HasAttribute(Prefix + ".LineWidth"))
			{
				this.LineWidth = Synelix.Enterprise.XmlUtils.GetAttributeAsInt32(Node, Prefix + ".LineWidth", 1);
			}
			if (Node.HasAttribute(Prefix + ".LineColor"))
			{
				LineColor.LoadFromXmlNode(Node, Prefix + ".LineColor");
			}
			if (Node.HasAttribute(Prefix + ".FillColor"))
			{
				FillColor.LoadFromXmlNode(Node, Prefix + ".FillColor");
			}
			if (Node.HasAttribute(Prefix + ".LineStyle"))
			{
				// Read back through ReportDashStyle, the counterpart of the ToDefaultString call
				// used when saving.
				this.LineStyle = ReportDashStyle.ToDataType(Node.GetAttribute(Prefix + ".LineStyle"));
			}
			
			//--计算点的坐标
			string SP1;
			string[] SPP1;
			string SP2;
			string[] SPP2;
			string SP3;
			string[] SPP3;
			string SP4;
			string[] SPP4;
			if (Node.HasAttribute(Prefix + ".P1"))
			{
				SP1 = Node.GetAttribute(Prefix + ".P1");
				SPP1 = SP1.Split(',');
				// Only a value with exactly two comma-separated parts is applied, so "3,7,9" is
				// skipped, while a non-numeric part such as "a,7" makes Convert.ToInt32 throw a
				// FormatException.
				if (SPP1 != null && SPP1.Length == 2)
				{
					this.P1 = new Point(Convert.ToInt32(SPP1[0]), Convert.ToInt32(SPP1[1]));
				}
			}
			
			if (Node.HasAttribute(Prefix + ".P2"))
			{
				SP2 = Node.GetAttribute(Prefix + ".P2");
				SPP2 = SP2.Split(',');
				if (SPP2 != null && SPP2.Length == 2)
				{
					this.P2 = new Point(Convert.ToInt32(SPP2[0]), Convert.ToInt32(SPP2[1]));
				}
			}
			
			if (Node.HasAttribute(Prefix + ".P3"))
			{
				SP3 = Node.GetAttribute(Prefix + ".P3");
				SPP3 = SP3.Split(',');
				if (SPP3 != null && SPP3.Length == 2)
				{
					this.P3 = new Point(Convert.ToInt32(SPP3[0]), Convert.ToInt32(SPP3[1]));
				}
			}
			
			if (Node.HasAttribute(Prefix + ".P4"))
			{
				SP4 = Node.GetAttribute(Prefix + ".P4");
				SPP4 = SP4.Split(',');
				if (SPP4 != null && SPP4.Length == 2)
				{
					this.P4 = new Point(Convert.ToInt32(SPP4[0]), Convert.ToInt32(SPP4[1]));
				}
			}
		}
    	
    	#region Inner Object
    	/// <summary>
    	/// Holder of the curve settings that is handed out for editing; its DisplayName, Category
    	/// and Description attributes supply the labels a property grid shows, and the cell is used
    	/// only to bound the line width.
    	/// </summary>
    	public class InnerObject
		{
			System.Drawing.Point FP1 = new System.Drawing.Point();
			System.Drawing.Point FP2 = new System.Drawing.Point();
			System.Drawing.Point FP3 = new System.Drawing.Point();
			System.Drawing.Point FP4 = new System.Drawing.Point();


			ReportColor FLineColor;
			ReportColor FFillColor;
			int FLineWidth;
			System.Drawing.Drawing2D.DashStyle FLineStyle;
			
			
			ReportCell FCell;


			public InnerObject(ReportCell cell)
			{
				this.FCell = cell;
			}


			[DisplayName("线宽")]
			[Category("外观")]
			[Description("线条的宽度")]
			public int LineWidth
			{
				get
				{
					// The getter clamps too and stores the result, so if the cell has narrowed
					// since the last write, reading lowers the width for good; e.g. width 6 in a
					// cell shrunk to 8 wide reads as 4. FCell.Width is read on every access, so a
					// cell is required.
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
					// Clamped to the range 1 to half the cell width, upper bound first: in a cell
					// 9 wide, 10 becomes 4 and 0 becomes 1; in a cell 1 wide the upper bound is 0,
					// so the lower bound wins and the width is 1.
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
				get { return FLineColor; }
				set { FLineColor = value; }
			}

			[DisplayName("底色")]
			[Category("外观")]
			[Description("填充的颜色")]
			public ReportColor FillColor
			{
				get { return FFillColor; }
				set { FFillColor = value; }
			}

			[DisplayName("线型")]
			[Category("外观")]
			[Description("线条的风格类型")]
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
			
			[DisplayName("起始点")]
			[Category("外观")]
			[Description("曲线起始点的坐标")]
			public System.Drawing.Point P1
			{
				get { return this.FP1; }
				set { this.FP1 = value; }
			}
			
			[DisplayName("第一个控制点")]
			[Category("外观")]
			[Description("曲线的第一个控制点的坐标")]
			public System.Drawing.Point P2
			{
				get { return this.FP2; }
				set { this.FP2 = value; }
			}
			
			[DisplayName("第二个控制点")]
			[Category("外观")]
			[Description("曲线的第二个控制点的坐标")]
			public System.Drawing.Point P3
			{
				get { return this.FP3; }
				set { this.FP3 = value; }
			}
			
			[DisplayName("结束点")]
			[Category("外观")]
			[Description("曲线的结束点的坐标")]
			public System.Drawing.Point P4
			{
				get { return this.FP4; }
				set { this.FP4 = value; }
			}
			
		}
		#endregion
		
		#region Internal Members
    	/// <summary>
    	/// Forwards to the inner object, so the clamping rules of its LineWidth apply here as well.
    	/// </summary>
    	public int LineWidth
		{
			get
			{
				return this.FInnerObject.LineWidth;
			}
			set
			{
				this.FInnerObject.LineWidth = value;
			}
		}
    	
    	public ReportColor LineColor
		{
			get
			{
				return this.FInnerObject.LineColor;
			}
			set
			{
				this.FInnerObject.LineColor = value;
			}
		}
    	
    	public ReportColor FillColor
		{
			get
			{
				return this.FInnerObject.FillColor;
			}
			set
			{
				this.FInnerObject.FillColor = value;
			}
		}
    	
    	public DashStyle LineStyle
		{
			get
			{
				return this.FInnerObject.LineStyle;
			}
			set
			{
				this.FInnerObject.LineStyle = value;
			}
		}
    	
    	//贝塞尔曲线需要定义的点
		public Point P1
		{
			get { return this.FInnerObject.P1; }
			set { this.FInnerObject.P1 = value; }
		}
		
		public Point P2
		{
			get { return this.FInnerObject.P2; }
			set { this.FInnerObject.P2 = value; }
		}
		
		public Point P3
		{
			get { return this.FInnerObject.P3; }
			set { this.FInnerObject.P3 = value; }
		}
		
		public Point P4
		{
			get { return this.FInnerObject.P4; }
			set { this.FInnerObject.P4 = value; }
		}
    	#endregion
  	}
    
    
    /// <summary>
    /// Mutable X/Y pair that starts at (0, 0) unless given values, with ReportPointConverter
    /// attached as its type converter for property editing.
    /// </summary>
    [TypeConverter(typeof(ReportPointConverter))]
	public class ReportPoint
	{
		public ReportPoint()
		{
			this.X = 0;
			this.Y = 0;
		}

		public ReportPoint(int x, int y)
		{
			this.X = x;
			this.Y = y;
		}

		[DisplayName("X轴")]
		[Category("坐标")]
		[Description("X轴上的点")]
		public int X { get; set; }
		
		[DisplayName("Y轴")]
		[Category("坐标")]
		[Description("Y轴上的点")]
		public int Y { get; set; }
	}
}
