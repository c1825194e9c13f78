/*
 * Puts a NumericUpDown on a tool strip by hosting one created in the constructor. Its value,
 * range, increment, size, location, font and text alignment are surfaced as properties of the tool
 * strip item that read and write the hosted control directly. The hosted control's ValueChanged is
 * attached when the host subscribes to control events and detached when it unsubscribes. Each
 * change is re-raised as this item's ValueChanged with the item as sender. ValueChanged is also
 * the default event, which a designer wires on double-click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 工具栏数值框
    /// </summary>
    [
        System.ComponentModel.DefaultProperty("Value"),
        System.ComponentModel.DefaultEvent("ValueChanged"),
        System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All),
        System.Drawing.ToolboxBitmap(typeof(NumericUpDown))
    ]
    public class ToolStripNumericUpDown : System.Windows.Forms.ToolStripControlHost
    {// 工具栏数值框

        /// <summary>
        /// 初始化
        /// </summary>
        public ToolStripNumericUpDown()
            : base(new NumericUpDown())
        {// 初始化
        }

        /// <summary>
        /// 数值框
        /// </summary>
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ]
        public NumericUpDown NumericUpDown
        {
            get
            {
                // Casts the hosted control back; it is the NumericUpDown handed to the base
                // constructor, and it is hidden from the property grid and from designer
                // serialization.
                return Control as NumericUpDown;
            }
        }

        #region ToolStripNumericUpDown 属性

        /// <summary>
        /// 数值
        /// </summary>
        [Category("外观"), Bindable(true)]
        public decimal Value
        {
            get
            {
                return this.NumericUpDown.Value;
            }
            set
            {
                // NumericUpDown rejects a value outside Minimum..Maximum with an
                // ArgumentOutOfRangeException, so set the range before the value.
                this.NumericUpDown.Value = value;
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Category("数据"), RefreshProperties(RefreshProperties.All)]
        public decimal Minimum
        {
            get
            {
                return this.NumericUpDown.Minimum;
            }
            set
            {
                // Raising Minimum above Maximum moves Maximum up to it, and a Value below the new
                // Minimum is raised to it; RefreshProperties.All has the property grid reread
                // every property after such a change.
                this.NumericUpDown.Minimum = value;
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [Category("数据"), RefreshProperties(RefreshProperties.All)]
        public decimal Maximum
        {
            get
            {
                return this.NumericUpDown.Maximum;
            }
            set
            {
                // Lowering Maximum works the same way in reverse: Minimum and Value are pulled
                // down when they exceed it.
                this.NumericUpDown.Maximum = value;
            }
        }

        /// <summary>
        /// 增量
        /// </summary>
        [Category("数据")]
        public decimal Increment
        {
            get
            {
                return this.NumericUpDown.Increment;
            }
            set
            {
                // The step added or subtracted by the up and down buttons and the arrow keys.
                this.NumericUpDown.Increment = value;
            }
        }

        /// <summary>
        /// 数值框是否自动大小
        /// </summary>
        [Category("布局")]
        public bool NumericUpDownAutoSize
        {
            get
            {
                return this.NumericUpDown.AutoSize;
            }
            set
            {
                this.NumericUpDown.AutoSize = value;
            }
        }

        /// <summary>
        /// 数值框字体
        /// </summary>
        [Category("外观")]
        public Font NumericUpDownFont
        {
            get
            {
                return this.NumericUpDown.Font;
            }
            set
            {
                this.NumericUpDown.Font = value;
            }
        }

        /// <summary>
        /// 数值框高度
        /// </summary>
        [Category("布局")]
        public int NumericUpDownHeight
        {
            get
            {
                return this.NumericUpDown.Height;
            }
            set
            {
                this.NumericUpDown.Height = value;
            }
        }

        /// <summary>
        /// 数值框宽度
        /// </summary>
        [Category("布局")]
        public int NumericUpDownWidth
        {
            get
            {
                return this.NumericUpDown.Width;
            }
            set
            {
                this.NumericUpDown.Width = value;
            }
        }

        /// <summary>
        /// 数值框位置
        /// </summary>
        [Category("布局")]
        public Point NumericUpDownLocation
        {
            get
            {
                return this.NumericUpDown.Location;
            }
            set
            {
                this.NumericUpDown.Location = value;
            }
        }

        /// <summary>
        /// 数值框文本对齐方式
        /// </summary>
        [Category("外观")]
        public HorizontalAlignment NumericUpDownHorizontalAlignment
        {
            get
            {
                return this.NumericUpDown.TextAlign;
            }
            set
            {
                this.NumericUpDown.TextAlign = value;
            }
        }

        #endregion

        #region ToolStripNumericUpDown 事件接口

        /// <summary>
        /// 数值发生改变
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region NumericUpDown 事件
        /// <summary>
        /// 初始化订阅画面事件
        /// </summary>
        /// <param name="c">控件</param>
        protected override void OnSubscribeControlEvents(Control c)
        {
            base.OnSubscribeControlEvents(c);

            // Any Value change, including one caused by a Minimum or Maximum adjustment, raises
            // ValueChanged on the hosted control and reaches this handler.
            this.NumericUpDown.ValueChanged += new EventHandler(NumericUpDown_ValueChanged);
        }

        /// <summary>
        /// 初始化退订画面事件
        /// </summary>
        /// <param name="c">控件</param>
        protected override void OnUnsubscribeControlEvents(Control c)
        {
            base.OnUnsubscribeControlEvents(c);

            // The base unsubscribes first and the handler is detached afterwards; removal with a
            // new delegate instance works because delegates compare by target and method.
            this.NumericUpDown.ValueChanged -= new EventHandler(NumericUpDown_ValueChanged);
        }

        /// <summary>
        /// 数值发生改变
        /// </summary>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {// 数值发生改变
            if (ValueChanged != null)
            {
                // Re-raised with this tool strip item as sender, so handlers get the item, whose
                // Value property reads the hosted control's current value.
                ValueChanged(this, e);
            }
        }

        #endregion
    }
}
