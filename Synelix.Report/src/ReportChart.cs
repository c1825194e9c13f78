/*
 * Renders a chart inside a report cell from two columns of a report data table. GetImage reads the
 * bound table row by row into two parallel lists, category names and numeric values. It then draws
 * an optional title, hands the remaining area to DrawPie or DrawAxisChart according to ChartType,
 * and frames the bitmap. All five settings live in the single InnerChart object: the outer
 * properties forward to it and GetEditObject hands it out, so both views edit the same state.
 * Assign, SaveToXmlNode and LoadFromXmlNode copy or persist those same five settings, with the
 * chart type stored as its integer value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Xml;
using Synelix.Enterprise;

namespace Synelix.Report
{
    /// <summary>
    /// 图表: a chart embedded in a report cell, drawn from two columns of a report data table
    /// (categories and values). Its editable state lives in InnerChart.
    /// </summary>
    public class ReportChart : EmbedObject
    {
        /// <summary>
        /// 图表类型
        /// </summary>
        public enum ChartKind
        {
            Column,
            Bar,
            Line,
            Pie
        }

        /// <summary>
        /// Object handed to the property grid through GetEditObject.
        /// </summary>
        public class InnerChart
        {
            private ReportCell FCell;
            /// <summary>
            /// Each property name here doubles as the XML attribute suffix in SaveToXmlNode and
            /// LoadFromXmlNode, so renaming one stops saved reports from loading that setting.
            /// </summary>
            private string FDataBingding;
            private string FCategoryColumn;
            private string FValueColumn;
            private string FTitle;
            private ChartKind FChartType;

            public InnerChart(ReportCell cell)
            {
                FCell = cell;
                // Empty strings fail GetImage's non-blank checks, so a new chart draws only its
                // white background and grey frame.
                FDataBingding = "";
                FCategoryColumn = "";
                FValueColumn = "";
                FTitle = "";
                // Column is also the fallback LoadFromXmlNode passes when reading ChartType.
                FChartType = ChartKind.Column;
            }

            [Category("数据")]
            [DisplayName("数据源")]
            [Description("图表数据所在的数据表")]
            [TypeConverter(typeof(ReportTableConverter))]
            public string DataBingding
            {
                get { return FDataBingding; }
                set { FDataBingding = value; }
            }

            /// <summary>
            /// CategoryColumn and ValueColumn are looked up by name in the bound table's Columns;
            /// if the table lacks either one, no points are read.
            /// </summary>
            [Category("数据")]
            [DisplayName("分类列")]
            [Description("图表分类(X轴)取值的数据列")]
            [TypeConverter(typeof(DataColumnConverter))]
            public string CategoryColumn
            {
                get { return FCategoryColumn; }
                set { FCategoryColumn = value; }
            }

            [Category("数据")]
            [DisplayName("数值列")]
            [Description("图表数值(Y轴)取值的数据列")]
            [TypeConverter(typeof(DataColumnConverter))]
            public string ValueColumn
            {
                get { return FValueColumn; }
                set { FValueColumn = value; }
            }

            [Category("外观")]
            [DisplayName("图表类型")]
            [Description("图表的类型")]
            public ChartKind ChartType
            {
                get { return FChartType; }
                set { FChartType = value; }
            }

            [Category("外观")]
            [DisplayName("标题")]
            [Description("图表的标题")]
            public string Title
            {
                get { return FTitle; }
                set { FTitle = value; }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public ReportCell Cell
            {
                get { return FCell; }
            }
        }

        /// <summary>
        /// Created once in the constructor and never replaced. GetEditObject therefore always
        /// returns the same object the properties below read and write, and Assign copies values
        /// into it rather than sharing the source's instance.
        /// </summary>
        private InnerChart FInnerChart;

        public ReportChart(ReportCell cell)
            : base(cell)
        {
            FInnerChart = new InnerChart(cell);
        }

        public string DataBingding
        {
            get { return FInnerChart.DataBingding; }
            set { FInnerChart.DataBingding = value; }
        }

        public string CategoryColumn
        {
            get { return FInnerChart.CategoryColumn; }
            set { FInnerChart.CategoryColumn = value; }
        }

        public string ValueColumn
        {
            get { return FInnerChart.ValueColumn; }
            set { FInnerChart.ValueColumn = value; }
        }

        public ChartKind ChartType
        {
            get { return FInnerChart.ChartType; }
            set { FInnerChart.ChartType = value; }
        }

        public string Title
        {
            get { return FInnerChart.Title; }
            set { FInnerChart.Title = value; }
        }

        /// <summary>
        /// Draws the chart the size of the cell's area. Every row of the bound table gives one
        /// point; a value that is not a number counts as 0. Without a table or columns the chart
        /// is drawn with its frame and title only.
        /// </summary>
        protected override Image GetImage()
        {
            // Math.Max keeps each side at least 1, because a Bitmap cannot be created with a zero
            // width or height.
            Rectangle rect = this.Cell.DesignRect;
            int width = Math.Max(rect.Width, 1);
            int height = Math.Max(rect.Height, 1);
            List<string> names = new List<string>();
            List<double> values = new List<double>();
            // All three names must be non-blank after trimming, but the lookups below use the
            // untrimmed names, so surrounding spaces still have to match the table.
            if (this.DataBingding != null && this.DataBingding.Trim().Length > 0
                && this.CategoryColumn != null && this.CategoryColumn.Trim().Length > 0
                && this.ValueColumn != null && this.ValueColumn.Trim().Length > 0)
            {
                // A name that finds no table gives null, which the next check turns into an empty
                // chart.
                DataSet.ReportTable table = this.Cell.Report.DataSet.Tables.ItemOfTableName(this.DataBingding);
                if (table != null && table.Rows != null
                    && table.Columns.Contains(this.CategoryColumn) && table.Columns.Contains(this.ValueColumn))
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        double value;
                        // A value that fails TryToDouble becomes 0 rather than dropping the row,
                        // so names and values keep the same length and index i lines up in both
                        // lists.
                        if (!ConvertTool.TryToDouble(table.Rows[i][this.ValueColumn], out value))
                        {
                            value = 0;
                        }
                        // Convert.ToString gives an empty label for a null or DBNull category.
                        names.Add(Convert.ToString(table.Rows[i][this.CategoryColumn]));
                        values.Add(value);
                    }
                }
            }

            // The bitmap is returned undisposed to the caller; only the Graphics and Font are
            // disposed here.
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);
                // top is where the plot area starts: a 2 px margin, plus the title height and 2 px
                // more when there is a title. For example, a 13 px title moves it to 17.
                float top = 2;
                if (this.Title != null && this.Title.Length > 0)
                {
                    SizeF ts = g.MeasureString(this.Title, font);
                    g.DrawString(this.Title, font, Brushes.Black, (width - ts.Width) / 2, top);
                    top += ts.Height + 2;
                }
                // Adds a 4 px margin on the left, right and bottom. Example: a 200 x 100 cell with
                // that 13 px title gives an area at (4, 17), 192 wide and 79 high.
                RectangleF area = new RectangleF(4, top, width - 8, height - top - 4);
                // In very small cells the area can be zero or negative; then only the title and
                // frame are drawn.
                if (values.Count > 0 && area.Width > 0 && area.Height > 0)
                {
                    if (this.ChartType == ChartKind.Pie)
                        DrawPie(g, font, area, names, values);
                    else
                        DrawAxisChart(g, font, area, names, values);
                }
                // Drawn last so the frame lies over any bars. Using width - 1 and height - 1 keeps
                // the right and bottom edges inside the bitmap.
                g.DrawRectangle(Pens.Gray, 0, 0, width - 1, height - 1);
            }
            return image;
        }

        /// <summary>
        /// Pie slices cycle through these colours by row index, so the ninth row reuses the first
        /// colour; axis charts use only the first colour.
        /// </summary>
        private static readonly Color[] ChartColors = new Color[] {
            Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple,
            Color.Goldenrod, Color.CadetBlue, Color.Sienna };

        /// <summary>
        /// Slices are sized by absolute value, so negative values count as positive. Example:
        /// values 1 and -3 give a total of 4 and slices of 90 and 270 degrees. If every value is
        /// zero, nothing is drawn.
        /// </summary>
        private void DrawPie(Graphics g, Font font, RectangleF area, List<string> names, List<double> values)
        {
            double total = 0;
            for (int i = 0; i < values.Count; i++)
            {
                total += Math.Abs(values[i]);
            }
            if (total <= 0)
                return;
            // Uses a square of the smaller side, centred in the area, so the pie stays round in
            // wide or tall cells.
            float size = Math.Min(area.Width, area.Height);
            RectangleF pie = new RectangleF(area.Left + (area.Width - size) / 2, area.Top + (area.Height - size) / 2, size, size);
            // GDI+ measures angles clockwise from 3 o'clock, so -90 starts the first slice at 12
            // o'clock.
            float start = -90;
            for (int i = 0; i < values.Count; i++)
            {
                float sweep = (float)(Math.Abs(values[i]) / total * 360);
                using (SolidBrush brush = new SolidBrush(ChartColors[i % ChartColors.Length]))
                {
                    g.FillPie(brush, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                }
                // Each label sits on the slice's middle angle, one third of the diameter from the
                // centre, and is centred on its measured size. For a first slice of 90 degrees the
                // middle angle is -45, which is up and to the right.
                double mid = (start + sweep / 2) * Math.PI / 180;
                float lx = (float)(pie.X + pie.Width / 2 + Math.Cos(mid) * pie.Width / 3);
                float ly = (float)(pie.Y + pie.Height / 2 + Math.Sin(mid) * pie.Height / 3);
                SizeF ns = g.MeasureString(names[i], font);
                g.DrawString(names[i], font, Brushes.Black, lx - ns.Width / 2, ly - ns.Height / 2);
                start += sweep;
            }
        }

        private void DrawAxisChart(Graphics g, Font font, RectangleF area, List<string> names, List<double> values)
        {
            // Both bounds start at 0, so the range always includes zero and bars grow from a zero
            // line inside the plot. Example: values 2, -1 and 5 give min -1 and max 5.
            double max = 0, min = 0;
            for (int i = 0; i < values.Count; i++)
            {
                max = Math.Max(max, values[i]);
                min = Math.Min(min, values[i]);
            }
            // When all values are zero the bounds are equal; raising max to 1 keeps the divisions
            // below from dividing by zero.
            if (max == min)
                max = min + 1;
            // One text line plus 2 px is reserved under the plot for labels. Bar charts reserve it
            // too, although they draw their names over the bars.
            float labelHeight = font.GetHeight(g) + 2;
            RectangleF plot = new RectangleF(area.Left, area.Top, area.Width, area.Height - labelHeight);
            if (plot.Height <= 0)
                return;
            // n is at least 1 because GetImage calls this only when values is non-empty, so
            // neither band nor step divides by zero.
            int n = values.Count;
            Color color = ChartColors[0];
            if (this.ChartType == ChartKind.Bar)
            {
                // Horizontal bars, one band per row, the category name at the bar's start.
                float band = plot.Height / n;
                // zero is the x position of value 0. Example: with the plot from x 4, 192 wide,
                // min -1 and max 5, zero = 4 + 1/6 × 192 = 36.
                float zero = (float)(plot.Left + (0 - min) / (max - min) * plot.Width);
                using (SolidBrush brush = new SolidBrush(color))
                {
                    for (int i = 0; i < n; i++)
                    {
                        float x = (float)(plot.Left + (values[i] - min) / (max - min) * plot.Width);
                        // Each bar spans from zero to the value's x (leftward for negatives) and
                        // takes 70% of its band, with 15% left clear above and below.
                        g.FillRectangle(brush, Math.Min(zero, x), plot.Top + band * i + band * 0.15f, Math.Abs(x - zero), band * 0.7f);
                        // The name starts at the plot's left edge, vertically centred in its band,
                        // and is drawn over the bar.
                        g.DrawString(names[i], font, Brushes.Black, plot.Left, plot.Top + band * i + (band - labelHeight) / 2);
                    }
                }
                g.DrawLine(Pens.Black, zero, plot.Top, zero, plot.Bottom);
                return;
            }
            // Gives one slot per row; Column and Line charts both place a row's point at the
            // middle of its slot.
            float step = plot.Width / n;
            // Screen y grows downward, so positions are measured up from plot.Bottom; zeroY is
            // where value 0 falls.
            float zeroY = (float)(plot.Bottom - (0 - min) / (max - min) * plot.Height);
            PointF[] points = new PointF[n];
            using (SolidBrush brush = new SolidBrush(color))
            {
                for (int i = 0; i < n; i++)
                {
                    float y = (float)(plot.Bottom - (values[i] - min) / (max - min) * plot.Height);
                    points[i] = new PointF(plot.Left + step * i + step / 2, y);
                    if (this.ChartType == ChartKind.Column)
                    {
                        // Columns span from zeroY to the value's y and take 70% of the slot width,
                        // hanging downward for negative values.
                        g.FillRectangle(brush, plot.Left + step * i + step * 0.15f, Math.Min(zeroY, y), step * 0.7f, Math.Abs(zeroY - y));
                    }
                    SizeF ns = g.MeasureString(names[i], font);
                    // The label is centred in its slot, 1 px below the plot, inside the reserved
                    // label strip.
                    g.DrawString(names[i], font, Brushes.Black, plot.Left + step * i + (step - ns.Width) / 2, plot.Bottom + 1);
                }
            }
            // DrawLines needs at least two points, so a one-row Line chart shows only its label
            // and the zero line.
            if (this.ChartType == ChartKind.Line && n > 1)
            {
                using (Pen pen = new Pen(color, 2))
                {
                    g.DrawLines(pen, points);
                }
            }
            // Drawn after the columns so the zero axis stays visible over them.
            g.DrawLine(Pens.Black, plot.Left, zeroY, plot.Right, zeroY);
        }

        protected override object GetEditObject()
        {
            // Returns the live settings object, so edits made to it change this chart directly.
            return FInnerChart;
        }

        public override void Assign(DataElement Source)
        {
            // Base state is copied first. The chart settings are copied only when Source is a
            // ReportChart; otherwise they stay as they were.
            base.Assign(Source);
            if (Source is ReportChart)
            {
                ReportChart chart = Source as ReportChart;
                this.DataBingding = chart.DataBingding;
                this.CategoryColumn = chart.CategoryColumn;
                this.ValueColumn = chart.ValueColumn;
                this.ChartType = chart.ChartType;
                this.Title = chart.Title;
            }
        }

        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            base.SaveToXmlNode(Node, Prefix);
            Node.SetAttribute(Prefix + ".DataBingding", this.DataBingding);
            Node.SetAttribute(Prefix + ".CategoryColumn", this.CategoryColumn);
            Node.SetAttribute(Prefix + ".ValueColumn", this.ValueColumn);
            // ChartType is written as its integer value, matching the integer read in
            // LoadFromXmlNode.
            Node.SetAttribute(Prefix + ".ChartType", ((int)this.ChartType).ToString());
            Node.SetAttribute(Prefix + ".Title", this.Title);
        }

        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            base.LoadFromXmlNode(Node, Prefix);
            // Only attributes that are present overwrite values, so a node missing some keeps
            // whatever the chart already holds, such as the constructor's defaults.
            if (Node.HasAttribute(Prefix + ".DataBingding"))
            {
                this.DataBingding = Node.GetAttribute(Prefix + ".DataBingding");
            }
            if (Node.HasAttribute(Prefix + ".CategoryColumn"))
            {
                this.CategoryColumn = Node.GetAttribute(Prefix + ".CategoryColumn");
            }
            if (Node.HasAttribute(Prefix + ".ValueColumn"))
            {
                this.ValueColumn = Node.GetAttribute(Prefix + ".ValueColumn");
            }
            if (Node.HasAttribute(Prefix + ".ChartType"))
            {
                // The integer is cast without a range check. A value outside 0 to 3 is neither Pie
                // nor Bar, so GetImage sends it to DrawAxisChart, where it gets labels and the
                // zero line but no columns or line.
                this.ChartType = (ChartKind)XmlUtils.GetAttributeAsInteger(Node, Prefix + ".ChartType", (int)ChartKind.Column);
            }
            if (Node.HasAttribute(Prefix + ".Title"))
            {
                this.Title = Node.GetAttribute(Prefix + ".Title");
            }
        }
    }
}
