/*
 * Hosts a standard RadioButton on a ToolStrip and passes its appearance, alignment, AutoCheck and
 * Checked properties straight through to that button. When the base host subscribes to control
 * events, the button's CheckedChanged is hooked, and it is unhooked on unsubscribe. When this item
 * becomes checked, the handler unchecks every other checked ToolStripRadioButton in the owning
 * strip's Items, then raises this item's own CheckedChanged. The radio group is therefore the
 * whole owning ToolStrip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 工具栏单选按钮
    /// </summary>
    [
        System.ComponentModel.DefaultProperty("Text"),
        System.ComponentModel.DefaultEvent("CheckedChanged"),
        System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All),
        System.Drawing.ToolboxBitmap(typeof(RadioButton))
    ]
    public class ToolStripRadioButton : System.Windows.Forms.ToolStripControlHost
    {// 工具栏单选按钮

        /// <summary>
        /// 初始化
        /// </summary>
        public ToolStripRadioButton()
            : base(new RadioButton())
        {// 初始化
            // A transparent background lets the toolbar background show behind the button, and
            // with AutoSize off the button keeps the size given to it instead of resizing to its
            // text.
            this.RadioButton.BackColor = Color.Transparent;
            this.RadioButton.AutoSize = false;
        }

        /// <summary>
        /// 单选按钮
        /// </summary>
        [
            System.ComponentModel.Browsable(false),
            System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
        ]
        public System.Windows.Forms.RadioButton RadioButton
        {
            get
            {
                // Control is the RadioButton handed to the base constructor, so the cast yields
                // that same button for the life of the item.
                return Control as RadioButton;
            }
        }

        #region ToolStripRadioButton 属性

        /// <summary>
        /// 单选按钮外观
        /// </summary>
        [
            System.ComponentModel.Category("外观"),
        ]
        public System.Windows.Forms.Appearance Appearance
        {
            get
            {
                return this.RadioButton.Appearance;
            }
            set
            {
                this.RadioButton.Appearance = value;
            }
        }

        /// <summary>
        /// 是否自动检查
        /// </summary>
        [
            System.ComponentModel.Category("行为"),
            System.ComponentModel.DefaultValue(true),
        ]
        public bool AutoCheck
        {
            get
            {
                return this.RadioButton.AutoCheck;
            }
            set
            {
                this.RadioButton.AutoCheck = value;
            }
        }

        /// <summary>
        /// 检查标志对齐方式
        /// </summary>
        [
            System.ComponentModel.Category("外观"),
            System.ComponentModel.Bindable(true),
        ]
        public ContentAlignment CheckAlign
        {
            get
            {
                return this.RadioButton.CheckAlign;
            }
            set
            {
                this.RadioButton.CheckAlign = value;
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        [
            System.ComponentModel.Category("外观"),
            System.ComponentModel.Bindable(true),
            System.ComponentModel.SettingsBindable(true),
            System.ComponentModel.DefaultValue(false),
        ]
        public bool Checked
        {
            get
            {
                return this.RadioButton.Checked;
            }
            set
            {
                // Setting this to true raises the hosted button's CheckedChanged, so code that
                // checks one item unchecks its siblings exactly as a click does, once events are
                // subscribed.
                this.RadioButton.Checked = value;
            }
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        [
            System.ComponentModel.Category("外观"),
            System.ComponentModel.Browsable(true),
        ]
        public System.Drawing.ContentAlignment TextAlign
        {
            get
            {
                return this.RadioButton.TextAlign;
            }
            set
            {
                this.RadioButton.TextAlign = value;
            }
        }

        #endregion

        #region ToolStripRadioButton 事件接口

        /// <summary>
        /// 选中状态发生改变
        /// </summary>
        public event System.EventHandler CheckedChanged;

        #endregion

        #region RadioButton 事件
        /// <summary>
        /// 初始化订阅画面事件
        /// </summary>
        /// <param name="c">控件</param>
        protected override void OnSubscribeControlEvents(Control c)
        {
            // The base call keeps the host's standard event forwarding; this.RadioButton and c are
            // the same hosted control.
            base.OnSubscribeControlEvents(c);

            this.RadioButton.CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);
        }

        /// <summary>
        /// 初始化退订画面事件
        /// </summary>
        /// <param name="c">控件</param>
        protected override void OnUnsubscribeControlEvents(Control c)
        {
            base.OnUnsubscribeControlEvents(c);

            // A freshly created delegate still removes the earlier one because delegates compare
            // equal by target and method, so the handler stops firing once the control is
            // unsubscribed.
            this.RadioButton.CheckedChanged -= new System.EventHandler(RadioButton_CheckedChanged);
        }

        /// <summary>
        /// 选中状态发生改变
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {// 选中状态发生改变
            // 同一工具栏上的单选按钮为一组: 选中本按钮时取消其他按钮
            if (this.RadioButton.Checked && !object.ReferenceEquals(this.Owner, null))
            {
                // Owner is null while the item sits on no strip, which the check above covers; in
                // that case nothing is unchecked and only the event is raised.
                foreach (ToolStripItem item in this.Owner.Items)
                {
                    ToolStripRadioButton other = item as ToolStripRadioButton;
                    // Only checked ToolStripRadioButtons other than this one are touched. Example:
                    // A is checked and B gets clicked, so B's handler sets A.Checked false. A's
                    // handler then runs with Checked false, skips the loop and raises A's event,
                    // and after that B raises its own.
                    if (!object.ReferenceEquals(other, null) && !object.ReferenceEquals(other, this) && other.Checked)
                    {
                        other.Checked = false;
                    }
                }
            }
            // The event fires on unchecking as well as checking, with this item as sender rather
            // than the inner RadioButton, so handlers must read Checked.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        #endregion
    }
}
