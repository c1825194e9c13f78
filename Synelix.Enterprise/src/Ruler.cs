/*
 * Draws a ruler along whichever edge the control is docked to: a coloured bar, ticks at a fixed
 * spacing scaled by RulerScale, number labels on some primary ticks, and a white line marking
 * Position. OnPaint uses vertical drawing for Left and Right docking and horizontal drawing
 * otherwise. Both draw methods get an origin shifted back by Start, so the ticks scroll, and a
 * length extended by Start, so the ticks still fill the control. Offset is a leading margin before
 * which no tick is drawn. Each property setter repaints only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    public class Ruler : UserControl
    {
        /// <summary>
        /// Leading margin in pixels; the bar starts here and ticks before it are skipped.
        /// </summary>
        private int FOffset;
        /// <summary>
        /// Scroll amount in pixels; the tick origin and the Position line both move back by this
        /// much.
        /// </summary>
        private int FStart;
        private float FScale;
        /// <summary>
        /// Marker location in unscrolled ruler pixels, drawn at Offset - Start + Position.
        /// </summary>
        private float FPosition;
        private Color FGraduationColor;
        private Color FBarColor;
      
        /// <summary>
        /// Starts at scale 1, 25 pixels wide and docked left; the Dock assignment goes through the
        /// property below that hides the base one.
        /// </summary>
        public Ruler() : base()
        {
            FScale = 1;
            this.Width = 25;
            Dock = DockStyle.Left;
            this.DoubleBuffered = true;
        }
        
        #region property
        public int Offset 
        {
            get 
            {
                return FOffset;
            }
            set 
            {
              if (FOffset != value) 
              {
                  FOffset = value;
                  Invalidate();
              }  
            }

        }

        /// <summary>
        /// Hidden from the property grid and not written by the designer, so it is only set at run
        /// time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float Position
        {
            get 
            {
                return FPosition;
            }
            set
            {
               if (FPosition != value) 
               {
                  FPosition = value;
                  Invalidate();
               }
            }
        }

        public Color GraduationColor
        {
            get 
            {
                return FGraduationColor;
            }
            set 
            {
                if (FGraduationColor != value) 
                {
                    FGraduationColor = value;
                    Invalidate();
                }
            }
        }

        public Color BarColor
        {
            get 
            {
                return FBarColor;
            }
            set 
            {
                if (FBarColor != value) 
                {
                    FBarColor = value;
                    Invalidate();
                }
            }
        }

        public int Start
        {
            get 
            {
                return FStart;
            }
            set 
            {
                if (FStart != value) 
                {
                    FStart = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Multiplies the tick spacing, which also decides which minor ticks are drawn at all.
        /// </summary>
        public float RulerScale 
        {
            get 
            {
                return FScale;
            }
            set 
            {
                if (FScale != value) 
                {
                    FScale = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Hides the base Dock so the ruler always sits on an edge: Fill and None become Left,
        /// leaving OnPaint's vertical and horizontal branches as the only layouts.
        /// </summary>
        public new DockStyle Dock 
        {
            get 
            {
                return base.Dock;
            }
            set 
            {
                if (value == DockStyle.Fill || value == DockStyle.None)
                {
                    base.Dock = DockStyle.Left;
                }
                else 
                {
                    base.Dock = value;
                }
            }
        }
        #endregion property

        #region private function
        /// <summary>
        /// Walks tick index j from 0, placing tick j at i = j * GraduationsSep past DrawOffset
        /// until i reaches DrawMaxValue. Every 10th tick is primary, every 5th secondary, the rest
        /// minor, and tick 0 is never drawn. Minor ticks are dropped when ten spacings are under 41
        /// pixels and secondary ones when under 21. At scale 1 (about 37.8 pixels per ten) only
        /// secondary and primary ticks show, and at 0.5 (about 18.9) only primary ones.
        /// </summary>
        protected void DrawVirticalGraduations(Graphics g, float DrawOffset, float DrawMaxValue)
        {
            // 文字坐标点 X
            float NumSide;
            // 刻度间距
            float GraduationsSep;
            // 刻度值文字宽度
            float NumberAlt;
            // 文字宽度
            float NumberOff;

            // c mod m =  c - m * Floor(c/m)
            // 刻度值所在的高度
            float GraduationsAlt;
            // 刻度长短决定了是主刻度还是次刻度控制绘制刻度，值分别为 m = {@0,2,4,6} // 0 表示不绘制 
            int mGraduationType;
            // 次刻度
            int SecondaryTimeline = 5;
            // 主刻度
            int PrimaryTimeline = 10;

            // 比例尺二分
            GraduationsSep = 3.779679F * RulerScale;
            // 绘制最大值
            GraduationsAlt = DrawMaxValue;
            // 文字绘制坐标
            NumSide = DrawOffset;

            float i;
           
            // Sample label whose width stands in for the widest number on this stretch. With Start
            // 0 and a length of 400 at scale 1, about 105.8 ticks fit, 10.58 rounds to 11, and the
            // width of "11" is measured.
            int StartNum = MathUtils.Round((FStart + GraduationsAlt / GraduationsSep) / 10); 
            string TestNum =StartNum.ToString();
            NumberOff = Win32.GetTextWidth(g, Font, TestNum);

            i = 0;
            int j = 0;
            while (i < GraduationsAlt)
            {
                 if (j == 0) 
                    mGraduationType = 0;
                else if (j % PrimaryTimeline == 0)
                    mGraduationType = 6;
                else if (j % SecondaryTimeline == 0)
                    mGraduationType = 4;
                else
                    mGraduationType = 2;
                 // 是否绘制
                 if ((mGraduationType == 2) && (GraduationsSep * PrimaryTimeline < 41))
                     mGraduationType = 0;
                if ((mGraduationType == 4) && (GraduationsSep * PrimaryTimeline < 21))
                     mGraduationType = 0;

                 // Label step for primary ticks, chosen from the sample width: wider than 1.5
                 // primary spacings labels every 40th tick, wider than 0.7 every 20th, otherwise
                 // every 10th. At scale 1 a primary spacing is about 37.8 pixels, so a 20-pixel
                 // label gives every 10th tick and a 30-pixel one every 20th.
                 int n = 0;
                 if (mGraduationType == 6)
                 {
                     if (NumberOff > GraduationsSep * PrimaryTimeline * 1.5)
                         n = PrimaryTimeline * 4;
                     else if (NumberOff > GraduationsSep * PrimaryTimeline * 0.7)
                         n = PrimaryTimeline * 2;
                     else
                         n = PrimaryTimeline;
                 }

                 String GraduationValue;
                 GraduationValue = MathUtils.Div(j, 10d).ToString();

                 // DrawOffset is Offset - Start, so DrawOffset + i >= FOffset holds only once i
                 // reaches Start. With Start 20 at scale 1, ticks 0 to 5 (i up to 18.9) are
                 // skipped, and tick 6 at 22.7 is the first drawn.
                 if ((n != 0) && (j % n == 0) && ((DrawOffset + i) >= FOffset))
                 {
                     // The label is drawn only if its height still fits before the end of the
                     // stretch. It is centred on the tick vertically and centred across the area
                     // between x 4 and Width - 9.
                     if (i + Win32.GetTextHeight(g, Font, GraduationValue) < GraduationsAlt)
                     {
                         NumberAlt = Win32.GetTextWidth(g, Font, GraduationValue);
                         g.DrawString(GraduationValue, Font,
                                                       new SolidBrush(ForeColor),
                                                       4 + (Width - 4 - 9 - NumberAlt) / 2,
                                                       (Single)(NumSide + i - Win32.GetTextHeight(g, Font, GraduationValue) / 2)
                                                       );
                     }

                     // Labelled primary ticks get a 5-pixel mark flush with the right edge in
                     // GraduationColor, whether or not the label itself fitted.
                     g.DrawLine(new Pen(FGraduationColor),
                                    (Single)(Width - 5),
                                    (Single)(NumSide + i),
                                    (Single)(Width),
                                    (Single)(NumSide + i));
                 }
                 else if (mGraduationType != 0 && (DrawOffset + i) >= FOffset)
                 {
                     // Other ticks are mGraduationType / 2 pixels long (integer division, so 1, 2
                     // or 3) in ForeColor, placed near the middle. Primary ticks skipped by a 20
                     // or 40 label step also land here, as 3-pixel marks. With Width 25 a
                     // secondary tick runs from x 11 to 13.
                     g.DrawLine(new Pen(ForeColor),
                                    (Single)(6 + (Width - 4 - 9 - mGraduationType / 2) / 2),
                                    (Single)(NumSide + i),
                                    (Single)(6 + (Width - 4 - 9 - mGraduationType / 2) / 2 + mGraduationType / 2),
                                    (Single)(NumSide + i));

                 }
                i += GraduationsSep;  // 绘制下个刻度
                j++;
            } // end while   
        }

        /// <summary>
        /// Same tick selection, label step and Start clipping as the vertical version, turned
        /// sideways: i runs along x and a label must fit by its width. Labels centre horizontally
        /// on the tick and vertically between y 5 and Height - 8, primary marks run from Height - 5
        /// to the bottom edge, and other ticks hang down from y 10.
        /// </summary>
        protected void DrawHorizontalGraduations(Graphics g, float DrawOffset, float DrawMaxValue)
        {
            float NumSide;
            float GraduationsSep;
            float GraduationsAlt;
            float TestNum;
            float NumberOff;
            int GraduationType;
            int SecondaryTimeline = 5;
            int PrimaryTimeline = 10;

            GraduationsSep = 3.779679F * RulerScale;
            GraduationsAlt = DrawMaxValue;
            NumSide = DrawOffset;

            // Same sample-label estimate as the vertical version, measured here for the label step
            // only.
            int StartNum = MathUtils.Round((FStart + GraduationsAlt / GraduationsSep) / 10); 
            string mTestNum = StartNum.ToString();
            NumberOff = Win32.GetTextWidth(g, Font, mTestNum);

            float i;
            int j;
            i = 0;
            j = 0;
            while (i < GraduationsAlt)
            {
                if (j == 0)
                    GraduationType = 0;
                else if (j % PrimaryTimeline == 0)
                    GraduationType = 6;
                else if (j % SecondaryTimeline == 0)
                    GraduationType = 4;
                else
                    GraduationType = 2;
                if ((GraduationType == 2) &&
                    (GraduationsSep * PrimaryTimeline < 41))
                    GraduationType = 0;
                if ((GraduationType == 4) &&
                    (GraduationsSep * PrimaryTimeline < 21))
                    GraduationType = 0;

                int _newNum;
                _newNum = 0;
                if (GraduationType == 6)
                {
                    if (NumberOff > GraduationsSep * PrimaryTimeline * 1.5)
                        _newNum = PrimaryTimeline * 4;
                    else if (NumberOff > GraduationsSep * PrimaryTimeline * 0.7)
                        _newNum = PrimaryTimeline * 2;
                    else
                        _newNum = PrimaryTimeline;
                }
                String GraduationValue;
                GraduationValue = (MathUtils.Div(j, 10d)).ToString();
                if ((_newNum != 0) && (j % _newNum == 0) && ((DrawOffset + i) >= FOffset))
                {
                    if ((i + Win32.GetTextWidth(g, Font, GraduationValue)) < GraduationsAlt)
                    {
                        TestNum = (Win32.GetTextHeight(g, Font, GraduationValue));
                        g.DrawString(GraduationValue, Font,
                                                          new SolidBrush(ForeColor),
                                                          (Single)(DrawOffset + i - Win32.GetTextWidth(g, Font, GraduationValue) / 2),
                                                          (Single)(5 + (Height - 4 - 9 - TestNum) / 2));
                    }
                    g.DrawLine(new Pen(FGraduationColor),
                                  (Single)(DrawOffset + i),
                                  (Single)(Height - 5),
                                  (Single)(DrawOffset + i),
                                  (Single)(Height));
                }
                else if (GraduationType != 0 && (DrawOffset + i) >= FOffset)
                {
                    // Primary ticks left unlabelled by a 20 or 40 step also land here, as 3-pixel
                    // marks.
                    g.DrawLine(new Pen(ForeColor),
                               (Single)(DrawOffset + i),
                               (Single)(10),
                               (Single)(DrawOffset + i),
                               (Single)(10 + GraduationType / 2));
                }
                i = i + GraduationsSep;
                j++;
            }// end while
        }
        #endregion private function

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The bar is inset 3 pixels from the outer side, is 8 pixels narrower than the control
            // and starts at Offset. The tick length is Height plus Start because the origin moved
            // back by Start: with Height 300 and Start 50, ticks run from y -50 to y 300. The
            // Position line uses the same shift, so Offset 0, Start 50 and Position 80 put it at y
            // 30.
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                // 绘制backgroud
                e.Graphics.FillRectangle(new SolidBrush(FBarColor),
                                      new Rectangle(3,
                                                 FOffset,
                                                 Width - 8,
                                                 Height));
                // 绘制刻度
                DrawVirticalGraduations(e.Graphics, FOffset - Start, Height + FStart);
                // 绘制position
                e.Graphics.DrawLine(new Pen(Color.White),
                                       0F,
                                       FOffset - FStart + FPosition,
                                       Width,
                                       FOffset - FStart + FPosition
                                        );
            }
            else
            {
                // Horizontal counterpart: the bar starts at x Offset, 3 pixels down and 8 shorter
                // than Height, the ticks run along x, and Position is a vertical white line.
                e.Graphics.FillRectangle(new SolidBrush(FBarColor),
                                 new Rectangle(FOffset,
                                               3,
                                               Width,
                                               Height - 8));
                DrawHorizontalGraduations(e.Graphics, FOffset - FStart, Width + FStart);
                e.Graphics.DrawLine(new Pen(Color.White),
                               FOffset - FStart + FPosition,
                               0F,
                               FOffset - FStart + FPosition,
                               Height);
            }
        }
    }
}
