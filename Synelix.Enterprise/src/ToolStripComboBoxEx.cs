/*
 * Exposes settings of the ComboBox hosted by a ToolStripComboBox that the tool strip item does not
 * surface itself. Each property reads and writes the inner ComboBox directly, so the item supports
 * binding members and owner drawing in a tool strip. The inner ComboBox's DrawItem event is hooked
 * when the host subscribes to control events and unhooked when it unsubscribes. Each occurrence is
 * re-raised as this item's DrawItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 工具栏下拉框扩展(可自绘)
    /// </summary>
    [
        System.ComponentModel.DefaultProperty("Items"),
        System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All),
        System.Drawing.ToolboxBitmap(typeof(ComboBox))
    ]
    public class ToolStripComboBoxEx : System.Windows.Forms.ToolStripComboBox
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public ToolStripComboBoxEx()
            : base()
        {
        }

        /// <summary>
        /// 显示成员
        /// </summary>
        [Category("数据"), DefaultValue("")]
        public string DisplayMember
        {
            get
            {
                return this.ComboBox.DisplayMember;
            }
            set
            {
                this.ComboBox.DisplayMember = value;
            }
        }

        /// <summary>
        /// 值成员
        /// </summary>
        [Category("数据"), DefaultValue("")]
        public string ValueMember
        {
            get
            {
                return this.ComboBox.ValueMember;
            }
            set
            {
                this.ComboBox.ValueMember = value;
            }
        }

        /// <summary>
        /// 绘制方式
        /// </summary>
        [Category("行为"), DefaultValue(DrawMode.Normal)]
        public DrawMode DrawMode
        {
            get
            {
                return this.ComboBox.DrawMode;
            }
            set
            {
                // WinForms raises the inner DrawItem only in the owner-draw modes, so handlers of
                // this item's DrawItem run only when this is set to OwnerDrawFixed or
                // OwnerDrawVariable.
                this.ComboBox.DrawMode = value;
            }
        }

        /// <summary>
        /// 项高度
        /// </summary>
        [Category("行为")]
        public int ItemHeight
        {
            get
            {
                return this.ComboBox.ItemHeight;
            }
            set
            {
                this.ComboBox.ItemHeight = value;
            }
        }

        /// <summary>
        /// 绘制项
        /// </summary>
        public event DrawItemEventHandler DrawItem;

        /// <summary>
        /// 初始化订阅画面事件
        /// </summary>
        /// <param name="control">控件</param>
        protected override void OnSubscribeControlEvents(Control control)
        {
            // The base subscription runs first; the handler is then attached to the hosted
            // control, which is cast to ComboBox.
            base.OnSubscribeControlEvents(control);
            (control as ComboBox).DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
        }

        /// <summary>
        /// 初始化退订画面事件
        /// </summary>
        /// <param name="control">控件</param>
        protected override void OnUnsubscribeControlEvents(Control control)
        {
            (control as ComboBox).DrawItem -= new DrawItemEventHandler(ComboBox_DrawItem);
            // The handler is removed before the base unsubscribes; removal with a fresh delegate
            // works because delegates compare by target and method.
            base.OnUnsubscribeControlEvents(control);
        }

        /// <summary>
        /// 绘制项
        /// </summary>
        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (DrawItem != null)
            {
                // The sender becomes this tool strip item instead of the inner ComboBox; the event
                // arguments, including the bounds and index to draw, pass through unchanged.
                DrawItem(this, e);
            }
        }
    }
}
