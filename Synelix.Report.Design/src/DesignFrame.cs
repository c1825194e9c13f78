/*
 * A panel that previews the border settings held in a Frame. On each paint it fills a rectangle
 * inset 20 pixels from the client area with FrameColor. It then draws up to six edges: the four
 * sides and the two diagonals. An edge is drawn only when its colour is not transparent and its
 * dash style is not Custom. When all six edges are Custom, a fixed caption is centred in the
 * rectangle instead. A resize invalidates the panel, so the inset rectangle is recomputed on the
 * next paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;
using Synelix.Enterprise;
using Synelix.Report;


namespace Synelix.Report.Design
{
	internal class DesignFrame : Panel
	{

		/// <summary>
		/// Edge settings read by every paint method through Frames; assigning a new value through
		/// the setter does not repaint by itself.
		/// </summary>
		private Frame FFrames;
		private ReportColor FLineColor;
		private ReportColor FFrameColor;

		public DesignFrame() : base()
		{
			FFrames = new Frame();
			FFrameColor = ReportColor.Transparent;
			FLineColor = ReportColor.Black;
		}

		/// <summary>
		/// Shrinks the client area by 20 on every side, e.g. a 200x100 client at the origin gives
		/// (20, 20, 160, 60).
		/// </summary>
		private Rectangle InnerRect()
		{
			Rectangle R = ClientRectangle;
			R.Inflate(-20, -20);
			return R;
		}

		/// <summary>
		/// Sides are drawn before diagonals, so the diagonals lie on top where they cross the
		/// sides.
		/// </summary>
		private void PaintFrames(Graphics g, Rectangle Rect)
		{
			if (FFrames.Left.Color != ReportColor.Transparent && Frames.Left.Style != DashStyle.Custom)
				PaintLeftFrame(g, Rect);

			if (FFrames.Top.Color != ReportColor.Transparent && Frames.Top.Style != DashStyle.Custom)
				PaintTopFrame(g, Rect);

			if (FFrames.Right.Color != ReportColor.Transparent && Frames.Right.Style != DashStyle.Custom)
				PaintRightFrame(g, Rect);

			if (FFrames.Bottom.Color != ReportColor.Transparent && Frames.Bottom.Style != DashStyle.Custom)
				PaintBottomFrame(g, Rect);

			if (FFrames.LeftDiagonal.Color != ReportColor.Transparent && Frames.LeftDiagonal.Style != DashStyle.Custom)
				PaintLeftDiagonalFrame(g, Rect);

			if (FFrames.RightDiagonal.Color != ReportColor.Transparent && Frames.RightDiagonal.Style != DashStyle.Custom)
				PainRightDiagonalFrame(g, Rect);

			// Only the Custom style counts here; transparent edges with another style still
			// suppress the caption.
			if (Frames.Left.Style == DashStyle.Custom && Frames.Top.Style == DashStyle.Custom && Frames.Right.Style == DashStyle.Custom && Frames.Bottom.Style == DashStyle.Custom && Frames.LeftDiagonal.Style == DashStyle.Custom && Frames.RightDiagonal.Style == DashStyle.Custom)
			{
				string S = "无框线";
				Size Metric = Win32.GetTextExtent(g, Font, S);
				// Centres the measured text, e.g. a rect at (20,20) of 160x60 and text of 40x12
				// give a top-left of (80, 44).
				Rectangle RR = new Rectangle(Rect.Left + (Rect.Width - Metric.Width) / 2, Rect.Top + (Rect.Height - Metric.Height) / 2, Metric.Width, Metric.Height);
				g.DrawString(S, Font, new SolidBrush(Color.Black), RR);
			}
		}

		/// <summary>
		/// Builds a pen from the edge's colour, dash style and width, then draws from the top-left
		/// to the bottom-left corner; the other edge methods differ only in the edge they read and
		/// their corners.
		/// </summary>
		private void PaintLeftFrame(Graphics g, Rectangle Rect)
		{
			Point A = new Point(Rect.Left, Rect.Top);
			Point B = new Point(Rect.Left, Rect.Bottom);
			Pen Pen = new Pen(Frames.Left.Color.Color);
			Pen.DashStyle = Frames.Left.Style;
			Pen.Width = Frames.Left.Width;
			g.DrawLine(Pen, A, B);
		}

		private void PaintTopFrame(Graphics g, Rectangle Rect)
		{
			Point A = new Point(Rect.Left, Rect.Top);
			Point B = new Point(Rect.Right, Rect.Top);
			Pen Pen = new Pen(Frames.Top.Color.Color);
			Pen.DashStyle = Frames.Top.Style;
			Pen.Width = Frames.Top.Width;
			g.DrawLine(Pen, A, B);
		}

		private void PaintRightFrame(Graphics g, Rectangle Rect)
		{
			Point A = new Point(Rect.Right, Rect.Top);
			Point B = new Point(Rect.Right, Rect.Bottom);
			Pen Pen = new Pen(Frames.Right.Color.Color);
			Pen.DashStyle = Frames.Right.Style;
			Pen.Width = Frames.Right.Width;
			g.DrawLine(Pen, A, B);
		}

		private void PaintBottomFrame(Graphics g, Rectangle Rect)
		{
			Point A = new Point(Rect.Left, Rect.Bottom);
			Point B = new Point(Rect.Right, Rect.Bottom);
			Pen Pen = new Pen(Frames.Bottom.Color.Color);
			Pen.DashStyle = Frames.Bottom.Style;
			Pen.Width = Frames.Bottom.Width;
			g.DrawLine(Pen, A, B);
		}

		/// <summary>
		/// Runs from the top-left to the bottom-right corner.
		/// </summary>
		private void PaintLeftDiagonalFrame(Graphics g, Rectangle Rect)
		{
			Point A = new Point(Rect.Left, Rect.Top);
			Point B = new Point(Rect.Right, Rect.Bottom);
			Pen Pen = new Pen(Frames.LeftDiagonal.Color.Color);
			Pen.DashStyle = Frames.LeftDiagonal.Style;
			Pen.Width = Frames.LeftDiagonal.Width;
			g.DrawLine(Pen, A, B);
		}

		/// <summary>
		/// Runs from the top-right to the bottom-left corner.
		/// </summary>
		private void PainRightDiagonalFrame(Graphics g, Rectangle Rect)
		{
			Point A = new Point(Rect.Right, Rect.Top);
			Point B = new Point(Rect.Left, Rect.Bottom);
			Pen Pen = new Pen(Frames.RightDiagonal.Color.Color);
			Pen.DashStyle = Frames.RightDiagonal.Style;
			Pen.Width = Frames.RightDiagonal.Width;
			g.DrawLine(Pen, A, B);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The fill comes first so the frame lines are painted over it; both calls to InnerRect
			// give the same rectangle.
			e.Graphics.FillRectangle(new SolidBrush(FrameColor.Color), InnerRect());
			PaintFrames(e.Graphics, InnerRect());
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Forces a full repaint, since the inset rectangle depends on the new client size.
			Invalidate();
		}

		internal Frame Frames
		{
			get { return FFrames; }
			set { FFrames = value; }
		}

		internal ReportColor FrameColor
		{
			get { return FFrameColor; }
			set { FFrameColor = value; }
		}

		internal ReportColor LineColor
		{
			get { return FLineColor; }
			set { FLineColor = value; }
		}
	}
}
