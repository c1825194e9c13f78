/*
 * A combo box whose owner-drawn items each show a line in the DashStyle equal to the item's index,
 * plus that style's localized name. Items must be listed in DashStyle order for each picture and
 * label to match.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Synelix.Enterprise;

namespace Synelix.Report
{
    /// <summary>
    /// 线宽线型选择下拉框
    /// </summary>
    internal class LineComboBox : ComboBox
    {
        #region 方法:构造函数LineComboBox()
        /// <summary>
        /// 构造函数
        /// </summary>
        public LineComboBox()
        {
            // Owner-draw fixed mode raises DrawItem for each item at the fixed 21-pixel height.
            DrawMode = DrawMode.OwnerDrawFixed;
            this.ItemHeight = 21;
            this.DrawItem += new DrawItemEventHandler(LineComboBox_DrawItem);
        }
        #endregion
        #region 方法:LineComboBox_DrawItem()绘画事件
        /// <summary>
        /// 绘画事件
        /// </summary>
        private void LineComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {            
            // Index is -1 when there is no item to draw.
            if (e.Index < 0) return;
            System.Drawing.Rectangle ItemRectangle = e.Bounds;
            ItemRectangle.Inflate(-2, -2);
            SolidBrush rootBrush = new SolidBrush(e.BackColor);
            e.Graphics.FillRectangle(rootBrush, ItemRectangle);
            Pen valPen = new Pen(e.ForeColor);
            valPen.DashStyle = (DashStyle)e.Index;
            // Height / 2 is integer division before rounding; a 21-pixel item shrinks to 17, so
            // the line sits 8 pixels below the top, starting 64 pixels in to leave room for the
            // label.
            Point valPointA = new Point(e.Bounds.Left + 64, e.Bounds.Top + MathUtils.Round((double)(ItemRectangle.Height / 2)));
            Point valPointB = new Point(e.Bounds.Right - 2, e.Bounds.Top + MathUtils.Round((double)(ItemRectangle.Height / 2)));
            // Index 5 is DashStyle.Custom, drawn with a transparent pen so the item shows only its
            // label.
            if (e.Index == 5) // 无线
            {
                using (Pen transparentPen = new Pen(Color.Transparent))
                {
                    e.Graphics.DrawLine(transparentPen, valPointA, valPointB);
                }
            }
            else
            {
                e.Graphics.DrawLine(valPen, valPointA, valPointB);
            }
            e.Graphics.DrawString(ReportDashStyle.ToLocalStirng((DashStyle)e.Index), this.Font, Brushes.Black, ItemRectangle);       
            rootBrush.Dispose();
            valPen.Dispose();
        }
        #endregion
    }
}
