/*
 * Embeds a polygon in a report cell. ReportPolygon forwards every style and point property to a
 * nested InnerObject, which holds all the state and is also the object handed out for editing.
 * GetImage draws the points into a bitmap sized to their bounding box. XML saving writes the style
 * attributes and the points under a caller-given prefix. Loading reads each attribute only when it
 * is present and keeps the current value otherwise. Assign copies the inner state from another
 * polygon.
 */
using System;
using System.Collections.Generic;

namespace Synelix.Report
{
    public class ReportPolygon : EmbedObject
    {
        #region 变量定义

        /// <summary>
        /// Sole store of the polygon's state; the public properties below only forward to it, so
        /// changes made through GetEditObject's result change this polygon directly.
        /// </summary>
        private InnerObject FInnerObject;

        #endregion
        #region 构造函数

        public ReportPolygon(ReportCell cell)
            : base(cell)
        {
            FInnerObject = new InnerObject(cell);
            // Passes through the clamping setter but always ends at 1, because the lower bound of
            // 1 is applied after the cell-width cap.
            FInnerObject.LineWidth = 1;
            FInnerObject.LineColor = ReportColor.Black;
            FInnerObject.FillColor = ReportColor.Transparent;
            FInnerObject.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        }

        #endregion
        #region 私有方法

        /// <summary>
        /// Horizontal extent as max X minus min X; for points (2,5), (8,1) and (4,9) this is 8 - 2
        /// = 6.
        /// </summary>
        private int GetPolygonWidth()
        {
            int MinValue = Int32.MaxValue;
            int MaxValue = Int32.MinValue;

            for (int i = 0; i < Points.Count; i++)
            {
                if (Points[i].X < MinValue) MinValue = Points[i].X;
                if (Points[i].X > MaxValue) MaxValue = Points[i].X;
            }

            return MaxValue - MinValue;
        }

        /// <summary>
        /// Vertical extent computed the same way; for the same points it is 9 - 1 = 8.
        /// </summary>
        private int GetPolygonHeight()
        {
            int MinValue = Int32.MaxValue;
            int MaxValue = Int32.MinValue;

            for (int i = 0; i < Points.Count; i++)
            {
                if (Points[i].Y < MinValue) MinValue = Points[i].Y;
                if (Points[i].Y > MaxValue) MaxValue = Points[i].Y;
            }

            return MaxValue - MinValue;
        }

        #endregion
        #region 受保护的方法

        /// <summary>
        /// Renders the polygon into a bitmap sized to the points' extent. Points are shifted so the
        /// smallest X and Y land at the image's top-left corner.
        /// </summary>
        protected override System.Drawing.Image GetImage()
        {
            int width = GetPolygonWidth();
            int height = GetPolygonHeight();
            // Bitmap needs positive sizes, so any sign is dropped and zero is raised to 1; all
            // points on one vertical line give width 0, which becomes 1.
            if (width < 0) { width = width * (-1); }
            if (height < 0) { height = height * (-1); }
            if (width < 1) { width = 1; }
            if (height < 1) { height = 1; }

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            // Finds the minimums again without using the extent helpers. With minimum (20, 30), a
            // vertex at (25, 40) is drawn at pixel (5, 10).
            if (Points.Count > 0)
            {
                int minX = Points[0].X;
                int minY = Points[0].Y;
                for (int i = 1; i < Points.Count; i++)
                {
                    if (Points[i].X < minX) minX = Points[i].X;
                    if (Points[i].Y < minY) minY = Points[i].Y;
                }
                graphics.TranslateTransform(-minX, -minY);
            }

            // The pen starts from the fill brush, but its color, dash style and width are then
            // replaced, so the outline uses only the line settings.
            System.Drawing.Brush FillBrush = new System.Drawing.SolidBrush(this.FillColor.Color);
            System.Drawing.Pen LinePen = new System.Drawing.Pen(FillBrush);
            LinePen.Color = this.LineColor.Color;
            LinePen.DashStyle = this.LineStyle;
            LinePen.Width = this.LineWidth;

            // A fill equal to ReportColor.Transparent skips FillPolygon, and only the outline is
            // drawn.
            if (this.FillColor != ReportColor.Transparent)
            {
                graphics.FillPolygon(FillBrush, FInnerObject.CopyToPoints());
            }
            graphics.DrawPolygon(LinePen, FInnerObject.CopyToPoints());
            // Pen, brush and graphics are released here, but the bitmap is returned undisposed, so
            // the caller owns it.
            LinePen.Dispose();
            FillBrush.Dispose();
            graphics.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Returns the live inner object, not a copy, so edits made to it apply at once; its
        /// ComponentModel attributes give each editable property a category, description and
        /// display name.
        /// </summary>
        protected override object GetEditObject()
        {
            return FInnerObject;
        }

        #endregion
        #region 公共方法

        /// <summary>
        /// Base fields are always copied first; the polygon state is copied only when the source is
        /// also a ReportPolygon.
        /// </summary>
        public override void Assign(DataElement Source)
        {
            base.Assign(Source);
            if (Source is ReportPolygon)
            {
                FInnerObject.Assign((Source as ReportPolygon).FInnerObject);
            }
        }

        public override void SaveToXmlNode(System.Xml.XmlElement Node, string Prefix)
        {
            base.SaveToXmlNode(Node, Prefix);
            // Attribute names are the prefix plus a suffix, such as "P.LineWidth" for prefix "P";
            // the dash style is written as its enum name.
            Node.SetAttribute(Prefix + ".LineWidth", this.LineWidth.ToString());
            this.LineColor.SaveToXmlNode(Node, Prefix + ".LineColor");
            this.FillColor.SaveToXmlNode(Node, Prefix + ".FillColor");
            Node.SetAttribute(Prefix + ".LineStyle", ReportDashStyle.ToDefaultString(this.LineStyle));
            FInnerObject.SaveToXMLNode(Node, Prefix);
        }

        public override void LoadFromXmlNode(System.Xml.XmlElement Node, string Prefix)
        {
            base.LoadFromXmlNode(Node, Prefix);
            // Each attribute is optional. The width passes through the clamping setter, and an
            // unrecognized style string becomes Custom.
            if (Node.HasAttribute(Prefix + ".LineWidth"))
            {
                this.LineWidth = Enterprise.XmlUtils.GetAttributeAsInt32(Node, Prefix + ".LineWidth", 1);
            }
            if (Node.HasAttribute(Prefix + ".LineColor"))
            {
                this.LineColor.LoadFromXmlNode(Node, Prefix + ".LineColor");
            }
            if (Node.HasAttribute(Prefix + ".FillColor"))
            {
                this.FillColor.LoadFromXmlNode(Node, Prefix + ".FillColor");
            }
            if (Node.HasAttribute(Prefix + ".LineStyle"))
            {
                this.LineStyle = ReportDashStyle.ToDataType(Node.GetAttribute(Prefix + ".LineStyle"));
            }
            // Points load last and stay unchanged when their attribute is missing or lists fewer
            // than three points.
            FInnerObject.LoadFromXMLNode(Node, Prefix);
        }

        #endregion
        #region 公共属性

        public int LineWidth
        {
            get { return FInnerObject.LineWidth; }
            set { FInnerObject.LineWidth = value; }
        }
        public ReportColor LineColor
        {
            get { return FInnerObject.LineColor; }
            set { FInnerObject.LineColor = value; }
        }
        public ReportColor FillColor
        {
            get { return FInnerObject.FillColor; }
            set { FInnerObject.FillColor = value; }
        }
        public System.Drawing.Drawing2D.DashStyle LineStyle
        {
            get { return FInnerObject.LineStyle; }
            set { FInnerObject.LineStyle = value; }
        }
        public List<ReportPoint> Points
        {
            get { return FInnerObject.Points; }
            // Stores the caller's list itself, so later changes to that list also change this
            // polygon.
            set { FInnerObject.Points = value; }
        }

        #endregion
        #region 类声明

        /// <summary>
        /// Holds the polygon's line width, colors, dash style and vertices, and caps the line width
        /// by the owning cell's width.
        /// </summary>
        public class InnerObject
        {
            #region 变量定义

            private List<ReportPoint> FPoints;
            private ReportColor FLineColor;
            private ReportColor FFillColor;
            private int FLineWidth;
            private System.Drawing.Drawing2D.DashStyle FLineStyle;
            /// <summary>
            /// The cell whose Width bounds LineWidth; used by nothing else here.
            /// </summary>
            private ReportCell FCell;

            #endregion
            #region 构造方法

            public InnerObject(ReportCell cell)
            {
                FCell = cell;
                // Starts with three points at (0, 0), the smallest count the XML loader accepts.
                // Colors, width and style are not set here, so the outer constructor sets them.
                FPoints = new List<ReportPoint>();
                FPoints.AddRange(new ReportPoint[] 
                { 
                    new ReportPoint(0, 0), 
                    new ReportPoint(0, 0), 
                    new ReportPoint(0, 0) 
                });
            }

            #endregion
            #region 公共方法

            /// <summary>
            /// Writes points as "x,y" pairs joined by "|"; (0,0), (10,0) and (5,8) give
            /// "0,0|10,0|5,8", and an empty list gives an empty string.
            /// </summary>
            public void SaveToXMLNode(System.Xml.XmlElement Node, string Prefix)
            {
                string TempValue = "";
                for (int i = 0; i < FPoints.Count; i++)
                {
                    if (i == 0)
                    {
                        TempValue = string.Format("{0},{1}", Points[i].X, Points[i].Y);
                    }
                    else
                    {
                        TempValue += "|" + string.Format("{0},{1}", Points[i].X, Points[i].Y);
                    }
                }
                Node.SetAttribute(Prefix + ".Points", TempValue);
            }

            /// <summary>
            /// Needs more than two "|"-separated entries, so "1,2|3,4" is ignored and the current
            /// points kept. The list is cleared before parsing, so a malformed entry throws from
            /// Convert.ToInt32 or the index and leaves it partly filled.
            /// </summary>
            public void LoadFromXMLNode(System.Xml.XmlElement Node, string Prefix)
            {
                if (Node.HasAttribute(Prefix + ".Points"))
                {
                    string TempValue = Node.GetAttribute(Prefix + ".Points");
                    string[] mArray = TempValue.Split('|');
                    if (!object.ReferenceEquals(mArray, null) && mArray.Length > 2)
                    {
                        FPoints.Clear();
                        for (int i = 0; i < mArray.Length; i++)
                        {
                            string[] mSplit = mArray[i].Split(',');
                            FPoints.Add(new ReportPoint(Convert.ToInt32(mSplit[0]), Convert.ToInt32(mSplit[1])));
                        }
                    }
                }
            }

            /// <summary>
            /// Copies the style fields and rebuilds the points as new ReportPoint objects inside
            /// the existing list; FCell is not copied, so the width cap still uses this object's
            /// cell.
            /// </summary>
            public void Assign(InnerObject Source)
            {
                this.FLineWidth = Source.FLineWidth;
                this.FLineColor = Source.FLineColor;
                this.FFillColor = Source.FFillColor;
                this.FLineStyle = Source.FLineStyle;

                FPoints.Clear();
                for (int i = 0; i < Source.FPoints.Count; i++)
                {
                    FPoints.Add(new ReportPoint(Source.FPoints[i].X, Source.FPoints[i].Y));
                }
            }
            
            #endregion
            #region 专供用户使用的属性方法

            [System.ComponentModel.Category("外观")]
            [System.ComponentModel.Description("线条的宽度")]
            [System.ComponentModel.DisplayName("线宽")]
            public int LineWidth
            {
                get
                {
                    // Clamps again on read because the cell may have narrowed since the value was
                    // set; width 8 on a cell narrowed to 10 returns 5 and stores it.
                    if (FLineWidth > FCell.Width / 2)
                    {
                        this.FLineWidth = FCell.Width / 2;
                    }
                    if (FLineWidth < 1)
                    {
                        this.FLineWidth = 1;
                    }
                    return FLineWidth;
                }
                set
                {
                    // Caps at half the cell width, then floors at 1; on a 20-wide cell, 15 becomes
                    // 10 and 0 becomes 1.
                    this.FLineWidth = value;
                    if (FLineWidth > FCell.Width / 2)
                    {
                        this.FLineWidth = FCell.Width / 2;
                    }
                    if (FLineWidth < 1)
                    {
                        this.FLineWidth = 1;
                    }
                }
            }
            [System.ComponentModel.Category("外观")]
            [System.ComponentModel.Description("线条的颜色")]
            [System.ComponentModel.DisplayName("线色")]
            public ReportColor LineColor
            {
                get { return FLineColor; }
                set { FLineColor = value; }
            }
            [System.ComponentModel.Category("外观")]
            [System.ComponentModel.Description("填充的颜色")]
            [System.ComponentModel.DisplayName("底色")]
            public ReportColor FillColor
            {
                get { return FFillColor; }
                set { FFillColor = value; }
            }
            [System.ComponentModel.Category("外观")]
            [System.ComponentModel.Description("线条的风格类型")]
            [System.ComponentModel.DisplayName("线型")]
            public System.Drawing.Drawing2D.DashStyle LineStyle
            {
                get { return FLineStyle; }
                set { FLineStyle = value; }
            }
            [System.ComponentModel.Category("外观")]
            [System.ComponentModel.Description("多边形顶点坐标的集合")]
            [System.ComponentModel.DisplayName("顶点集合")]
            public List<ReportPoint> Points
            {
                get { return FPoints; }
                set { FPoints = value; }
            }
            /// <summary>
            /// Builds a new System.Drawing.Point array on each call, in list order, for the GDI+
            /// fill and draw calls.
            /// </summary>
            public System.Drawing.Point[] CopyToPoints()
            {
                System.Drawing.Point[] result = new System.Drawing.Point[Points.Count];
                for (int i = 0; i < Points.Count; i++)
                {
                    result[i] = new System.Drawing.Point(Points[i].X, Points[i].Y);
                }
                return result;
            }
            #endregion
        }

        #endregion

    }
}
