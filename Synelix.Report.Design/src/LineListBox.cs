/*
 * Owner-drawn list box that paints each fixed-height row as a sample of a line dash style followed
 * by its localized name; the row index itself is cast to DashStyle, so the order of rows alone
 * decides which style each shows and item values are never read.
 */
#region Uses

using System;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Report;
using Graphics = System.Drawing.Graphics;

#endregion

namespace Synelix.Report.Design
{
	/// <summary>
	/// Summary description for LineListBox.
	/// </summary>
	internal class LineListBox : ListBox
	{
		public LineListBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			
			ItemHeight = 21;
			
			DrawItem += new DrawItemEventHandler(LineListBox_DrawItem);
		}
		private void LineListBox_DrawItem(Object sender, DrawItemEventArgs e)
		{
			// Index is -1 when there is no item to draw, so nothing is painted.
			if (e.Index < 0)
				return;
			
			Rectangle r = e.Bounds;
			r.Inflate(-2, -2);
			
			SolidBrush brush = new SolidBrush(e.BackColor);
			e.Graphics.FillRectangle(brush, r);
			
			// Pen
			Pen pen = new Pen(e.ForeColor);
			pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)e.Index;
			
			// DrawLine
			Point p1, p2;
			// The halving is integer division: a 21-pixel row inflated by -2 is 17 high, and 17 /
			// 2 gives 8 before MathUtils.Round.
			p1 = new Point(e.Bounds.Left + 64, e.Bounds.Top + MathUtils.Round(r.Height / 2));
			p2 = new Point(e.Bounds.Right - 2, e.Bounds.Top + MathUtils.Round(r.Height / 2));

			// Custom has no preset dash pattern, so a transparent line is drawn in place of a
			// sample.
			if (e.Index == (int)System.Drawing.Drawing2D.DashStyle.Custom)
			{
				e.Graphics.DrawLine(new Pen(Color.Transparent), p1, p2);
			}
			else
				e.Graphics.DrawLine(pen, p1, p2);

			// Show name
			e.Graphics.DrawString(ReportDashStyle.ToLocalStirng(
				(System.Drawing.Drawing2D.DashStyle)e.Index), Font, Brushes.Black, r);
		}
	}
}
