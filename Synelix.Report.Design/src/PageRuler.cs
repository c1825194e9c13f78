/*
 * Draws a ruler that numbers the rows or columns of the page shown in a ReportDesignSpace, taking
 * its orientation from Dock. Setting DesignSpace moves a Paint subscription from the old space to
 * the new one, so each repaint of the space invalidates the ruler, and Dispose removes that
 * subscription. OnPaint first finds which rows or columns lie wholly inside the selected cell. It
 * then walks all of them, shifting each one by Offset - Start, and fills, outlines and numbers
 * each segment before drawing the mouse marker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Synelix.Report.Design
{
    /// <summary>
    /// Ruler of the design page's rows (docked left or right) or columns (docked top or bottom).
    /// Each row or column gets a segment with its number, the rows or columns of the selected cell
    /// are filled with FocusColor, and the boundaries are drawn in LineColor. It follows the same
    /// Offset/Start scrolling as Ruler and repaints whenever its design space repaints.
    /// </summary>
    public class PageRuler : Ruler
    {
        private ReportDesignSpace FDesignSpace;
        /// <summary>
        /// Both colours default to ControlDarkDark, so the focus fill and the boundary lines look
        /// alike until one is changed.
        /// </summary>
        private Color FFocusColor = SystemColors.ControlDarkDark;
        private Color FLineColor = SystemColors.ControlDarkDark;

        public PageRuler() : base()
        {
        }

        public ReportDesignSpace DesignSpace
        {
            get { return FDesignSpace; }
            set
            {
                // Reassigning the same space does nothing, which avoids subscribing the handler
                // twice.
                if (!ReferenceEquals(FDesignSpace, value))
                {
                    if (!ReferenceEquals(FDesignSpace, null))
                        FDesignSpace.Paint -= new PaintEventHandler(DesignSpace_Paint);
                    FDesignSpace = value;
                    if (!ReferenceEquals(FDesignSpace, null))
                        FDesignSpace.Paint += new PaintEventHandler(DesignSpace_Paint);
                    Invalidate();
                }
            }
        }

        public Color FocusColor
        {
            get { return FFocusColor; }
            // The ruler is invalidated only when the colour actually changes.
            set { if (FFocusColor != value) { FFocusColor = value; Invalidate(); } }
        }

        public Color LineColor
        {
            get { return FLineColor; }
            set { if (FLineColor != value) { FLineColor = value; Invalidate(); } }
        }

        private void DesignSpace_Paint(object sender, PaintEventArgs e)
        {
            Invalidate();
        }

        private bool Vertical
        {
            // Left or Right docking means rows; every other Dock value, including None and Fill,
            // means columns.
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            GridReport report = ReferenceEquals(FDesignSpace, null) ? null : FDesignSpace.Report;
            ReportPage page = ReferenceEquals(report, null) ? null : report.Page;
            // Without a page there are no rows or columns to show.
            if (ReferenceEquals(page, null))
                return;
            Graphics g = e.Graphics;
            // Maps page coordinates to ruler coordinates: with Offset 20 and Start 50, origin is
            // -30, so a row whose ClientRect.Top is 80 is drawn from y 50.
            int origin = Offset - Start;
            // The selected cell's range of rows and columns, merged cells included.
            int selFirst = -1, selLast = -1;
            ReportCell cell = page.SelectedCell;
            if (!ReferenceEquals(cell, null))
            {
                Rectangle rect = cell.ClientRect;
                for (int i = 0; i < (Vertical ? page.RowCount : page.ColumnCount); i++)
                {
                    Rectangle r = Vertical ? page.Rows[i].ClientRect : page.Columns[i].ClientRect;
                    int a = Vertical ? r.Top : r.Left, b = Vertical ? r.Bottom : r.Right;
                    int ca = Vertical ? rect.Top : rect.Left, cb = Vertical ? rect.Bottom : rect.Right;
                    // A row or column counts only if it lies wholly inside the cell. For a cell
                    // spanning Top 40 to Bottom 100 with rows 20 high, rows 2 to 4 (40-60, 60-80,
                    // 80-100) match, giving selFirst 2 and selLast 4, while row 1 (20-40) and row
                    // 5 (100-120) do not.
                    if (a >= ca && b <= cb)
                    {
                        if (selFirst < 0) selFirst = i;
                        selLast = i;
                    }
                }
            }
            using (Pen linePen = new Pen(FLineColor))
            using (Brush focusBrush = new SolidBrush(FFocusColor))
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                int count = Vertical ? page.RowCount : page.ColumnCount;
                for (int i = 0; i < count; i++)
                {
                    Rectangle r = Vertical ? page.Rows[i].ClientRect : page.Columns[i].ClientRect;
                    // One pixel is taken off the cross-axis size so that the filled segment stays
                    // inside the control's last pixel column or row.
                    Rectangle seg = Vertical
                        ? new Rectangle(0, origin + r.Top, Width - 1, r.Height)
                        : new Rectangle(origin + r.Left, 0, r.Width, Height - 1);
                    // Segments that end before Offset are skipped; those past the far edge are
                    // still drawn and clipped by the control.
                    if (Vertical ? seg.Bottom < Offset : seg.Right < Offset) continue;
                    if (i >= selFirst && i <= selLast && selFirst >= 0)
                        g.FillRectangle(focusBrush, seg);
                    if (Vertical)
                    {
                        g.DrawLine(linePen, 0, seg.Top, Width, seg.Top);
                        g.DrawLine(linePen, 0, seg.Bottom, Width, seg.Bottom);
                    }
                    else
                    {
                        g.DrawLine(linePen, seg.Left, 0, seg.Left, Height);
                        g.DrawLine(linePen, seg.Right, 0, seg.Right, Height);
                    }
                    // The number is drawn only when the segment is taller, or wider, than the
                    // font; numbers are 1-based, so index 0 shows "1".
                    if ((Vertical ? seg.Height : seg.Width) > Font.Height)
                        g.DrawString((i + 1).ToString(), Font, textBrush, seg, format);
                }
                // Mouse position marker, as in Ruler.
                using (Pen posPen = new Pen(Color.White))
                {
                    // The marker uses Position from Ruler, shifted by the same origin as the
                    // segments.
                    if (Vertical)
                        g.DrawLine(posPen, 0F, origin + Position, Width, origin + Position);
                    else
                        g.DrawLine(posPen, origin + Position, 0F, origin + Position, Height);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Detaching here stops the space's Paint event from invalidating a disposed ruler.
            if (disposing && !ReferenceEquals(FDesignSpace, null))
                FDesignSpace.Paint -= new PaintEventHandler(DesignSpace_Paint);
            base.Dispose(disposing);
        }
    }
}
