/*
 * Fills a combo box with the installed font families when it is created and draws each family
 * entry in its own typeface. The items are FontFamily objects shown by Name, and the typed
 * SelectedItem property finds a family by that name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 字体下拉框: 列出系统字体, 每项以其字体绘制
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    public class FontComboBox : ComboBox
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public FontComboBox()
            : base()
        {
            // With owner drawing, every visible item is painted by OnDrawItem rather than by the
            // combo box.
            this.DrawMode = DrawMode.OwnerDrawFixed;
            // Makes the Name property the item text, which FindStringExact in the SelectedItem
            // setter matches against.
            this.DisplayMember = "Name";
            this.LoadFonts();
        }

        /// <summary>
        /// 装入系统字体
        /// </summary>
        private void LoadFonts()
        {
            this.BeginUpdate();
            try
            {
                // BeginUpdate and EndUpdate hold off redrawing until the whole list is filled.
                base.Items.Clear();
                foreach (FontFamily family in FontFamily.Families)
                {
                    base.Items.Add(family);
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// 选择的字体
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(true)]
        public new FontFamily SelectedItem
        {
            get
            {
                return base.SelectedItem as FontFamily;
            }
            set
            {
                // 字体族按名称查找(同名的字体族是同一字体)
                this.SelectedIndex = object.ReferenceEquals(value, null) ? -1 : this.FindStringExact(value.Name);
            }
        }

        /// <summary>
        /// 绘制项: 以该项的字体写出字体名称
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, for example with an empty selection; only
            // the background and focus are drawn then.
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                FontFamily family = this.Items[e.Index] as FontFamily;
                string text = object.ReferenceEquals(family, null) ? Convert.ToString(this.Items[e.Index]) : family.Name;
                Font font = null;
                try
                {
                    if (!object.ReferenceEquals(family, null))
                    {
                        FontStyle style = FontStyle.Regular;
                        // Some families have no regular style. Bold is tried next, then italic,
                        // because creating a Font in a missing style throws.
                        if (!family.IsStyleAvailable(style))
                            style = family.IsStyleAvailable(FontStyle.Bold) ? FontStyle.Bold : FontStyle.Italic;
                        // An ArgumentException from a family that cannot be created in the chosen
                        // style leaves font null.
                        font = new Font(family, this.Font.Size, style);
                    }
                }
                catch (ArgumentException)
                {
                    font = null;
                }
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    // Without a font of its own, the item is written in the combo box's font.
                    e.Graphics.DrawString(text, font ?? this.Font, brush, e.Bounds.Left, e.Bounds.Top);
                }
                // A new Font is made for each drawn item, so it is disposed right after use.
                if (!object.ReferenceEquals(font, null))
                    font.Dispose();
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
