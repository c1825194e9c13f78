using System;
using System.Drawing;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 工具栏检查框
    /// </summary>
    public class ToolCheckBox : System.Windows.Forms.CheckBox
    {// 工具栏检查框
        /// <summary>
        /// 初始化
        /// </summary>
        public ToolCheckBox()
            : base()
        {// 初始化
        }
    }

    /// <summary>
    /// 工具栏检查框
    /// </summary>
    [
        System.ComponentModel.DefaultProperty("Text"),
        System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All),
        System.Drawing.ToolboxBitmap(typeof(CheckBox))
    ]
    public class ToolStripCheckBox : System.Windows.Forms.ToolStripControlHost
    {// 工具栏检查框

        /// <summary>
        /// 初始化
        /// </summary>
        public ToolStripCheckBox()
            : this(new ToolCheckBox())
        {// 初始化
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="c">控件</param>
        public ToolStripCheckBox(Control c)
            : base(c)
        {// 初始化
        }

        /// <summary>
        /// 检查框
        /// </summary>
        [
            System.ComponentModel.Browsable(false),
            System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden),
        ]
        public System.Windows.Forms.CheckBox CheckBox
        {
            get
            {
                // Control is the check box given to the base constructor. Every property below
                // reads and writes that hosted check box and keeps no state of its own.
                return Control as CheckBox;
            }
        }

        #region ToolStripCheckBox 属性


        /// <summary>
        /// 检查框外观
        /// </summary>
        /// <summary xml:lang="en">
        /// Gets or sets a value determining the appearance of a check box control.
        /// </summary>
        [
            System.ComponentModel.Category("外观"),
        ]
        public System.Windows.Forms.Appearance Appearance
        {
            // This is passed through to the hosted check box, so the host and the inner control
            // never disagree.
            get
            {
                return this.CheckBox.Appearance;
            }
            set
            {
                this.CheckBox.Appearance = value;
            }
        }

        /// <summary>
        /// 是否自动检查
        /// </summary>
        /// <summary xml:lang="en">
        /// Gets or sets a value indicating whether the check state changes automatically
        /// when the control is clicked.
        /// </summary>
        [
            System.ComponentModel.Category("行为"),
            System.ComponentModel.DefaultValue(true),
        ]
        public bool AutoCheck
        {
            get
            {
                return this.CheckBox.AutoCheck;
            }
            set
            {
                this.CheckBox.AutoCheck = value;
            }
        }

        /// <summary>
        /// 检查标志对齐方式
        /// </summary>
        /// <summary xml:lang="en">
        /// Gets or sets a value indicating the horizontal and vertical alignment of a
        /// System.Windows.Forms.CheckBox on its control surface.
        /// </summary>
        [
            System.ComponentModel.Category("外观"),
            System.ComponentModel.Bindable(true),
        ]
        public ContentAlignment CheckAlign
        {
            get
            {
                return this.CheckBox.CheckAlign;
            }
            set
            {
                this.CheckBox.CheckAlign = value;
            }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        /// <summary xml:lang="en">
        /// Gets or sets a value indicating whether the control is checked.
        /// </summary>
        [
            System.ComponentModel.Category("外观"),
            System.ComponentModel.Bindable(true),
            System.ComponentModel.SettingsBindable(true),
            System.ComponentModel.DefaultValue(false),
            System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All),
        ]
        public bool Checked
        {
            // Setting Checked also changes CheckState on a CheckBox. RefreshProperties.All makes
            // the property grid re-read both.
            get
            {
                return this.CheckBox.Checked;
            }
            set
            {
                this.CheckBox.Checked = value;
            }
        }

        /// <summary>
        /// 检查框的状态
        /// </summary>
        /// <summary xml:lang="en">
        /// Gets or sets the state of the check box.
        /// </summary>
        [
            System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All),
            System.ComponentModel.Category("外观"),
            System.ComponentModel.Bindable(true),
        ]
        public System.Windows.Forms.CheckState CheckState
        {
            // Setting CheckState also changes Checked, so both are refreshed together, the same as
            // Checked.
            get
            {
                return this.CheckBox.CheckState;
            }
            set
            {
                this.CheckBox.CheckState = value;
            }
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        /// <summary xml:lang="en">
        /// Gets or sets the alignment of the text on the System.Windows.Forms.CheckBox.
        /// </summary>
        [
            System.ComponentModel.Category("外观"),
            System.ComponentModel.Browsable(true),
        ]
        public System.Drawing.ContentAlignment TextAlign
        {
            get
            {
                return this.CheckBox.TextAlign;
            }
            set
            {
                this.CheckBox.TextAlign = value;
            }
        }

        /// <summary>
        /// 检查框文本
        /// </summary>
        /// <summary xml:lang="en">
        /// The text associated with the control.
        /// </summary>
        public new string Text
        {
            // 'new' hides ToolStripItem.Text. This version is used only when the item is accessed
            // as a ToolStripCheckBox. Through a ToolStripItem reference, the host's own Text is
            // used and the check box caption is not touched.
            get
            {
                return this.CheckBox.Text;
            }
            set
            {
                this.CheckBox.Text = value;
            }
        }

        /// <summary>
        /// 是否允许三种状态
        /// </summary>
        /// <summary xml:lang="en">
        /// Gets or sets a value indicating whether the control will allow three check
        /// states rather than two.
        /// </summary>
        [
            System.ComponentModel.Category("行为"),
            System.ComponentModel.DefaultValue(false),
        ]
        public bool ThreeState
        {
            get
            {
                return this.CheckBox.ThreeState;
            }
            set
            {
                this.CheckBox.ThreeState = value;
            }
        }

        #endregion

        #region ToolStripCheckBox 事件接口


        /// <summary>
        /// 检查框发生改变
        /// </summary>
        /// <summary xml:lang="en">
        /// Occurs when the value of the System.Windows.Forms.CheckBox.Checked property
        /// changes.
        /// </summary>
        public event System.EventHandler CheckedChanged;

        /// <summary>
        /// 检查框状态发生改变
        /// </summary>
        /// <summary xml:lang="en">
        /// Occurs when the value of the System.Windows.Forms.CheckBox.CheckState property
        /// changes.
        /// </summary>
        public event System.EventHandler CheckStateChanged;

        #endregion

        #region CheckBox 事件
        /// <summary>
        /// 初始化订阅画面事件
        /// </summary>
        /// <param name="c">控件</param>
        protected override void OnSubscribeControlEvents(Control c)
        {
            // The base call runs first, then the inner check box's change events are forwarded
            // through this host. The unsubscribe override must remove exactly the same pair.
            base.OnSubscribeControlEvents(c);

            this.CheckBox.CheckStateChanged += new System.EventHandler(CheckBox_CheckStateChanged);
            this.CheckBox.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
        }

        /// <summary>
        /// 初始化退订画面事件
        /// </summary>
        /// <param name="c">控件</param>
        protected override void OnUnsubscribeControlEvents(Control c)
        {
            base.OnUnsubscribeControlEvents(c);

            // Removing with a fresh delegate works because delegates compare equal by target and
            // method.
            this.CheckBox.CheckStateChanged -= new System.EventHandler(CheckBox_CheckStateChanged);
            this.CheckBox.CheckedChanged -= new System.EventHandler(CheckBox_CheckedChanged);
        }

        /// <summary>
        /// 检查框发生改变
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {// 检查框发生改变
            // This is re-raised with the host as sender, not the inner check box. Handlers
            // therefore receive the ToolStripCheckBox they subscribed on.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// 检查框状态发生改变
        /// </summary>
        private void CheckBox_CheckStateChanged(object sender, System.EventArgs e)
        {// 检查框状态发生改变
            // The same forwarding applies here, with the host as sender.
            if (CheckStateChanged != null)
            {
                CheckStateChanged(this, e);
            }
        }

        #endregion
    }

}
