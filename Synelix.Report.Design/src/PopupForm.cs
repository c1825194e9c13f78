/*
 * A borderless, non-top-level form with a caption toolbar and close button, meant to be placed
 * inside another control. Closing it, by button or by any close request, only hides it, so the
 * host can show the same instance again. While not top level, it re-enables itself whenever
 * something disables it. It also holds a report reference that the host sets and reads.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Report.Design
{
    public class PopupForm : DesignForm
    {
        private System.ComponentModel.IContainer components = null;

        #region IDisposable 重载函数
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        public ToolStrip toolStrip;
        public ToolStripButton Button_Close;
		public ToolStripLabel Label_Caption;

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.Button_Close = new System.Windows.Forms.ToolStripButton();
            this.Label_Caption = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip.CanOverflow = false;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Close,
            this.Label_Caption});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(582, 25);
            this.toolStrip.TabIndex = 9;
            // 
            // Button_Close
            // 
            this.Button_Close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(23, 22);
            this.Button_Close.Text = "关闭";
            this.Button_Close.Click += new System.EventHandler(this.Button_Close_Click);
            // 
            // Label_Caption
            // 
            this.Label_Caption.Name = "Label_Caption";
            this.Label_Caption.Size = new System.Drawing.Size(32, 22);
            this.Label_Caption.Text = "标题";
            // 
            // PopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(582, 262);
            this.ControlBox = false;
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "弹出式窗体";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PopupForm_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public PopupForm()
        {
            InitializeComponent();

            // A form with TopLevel false can be added to another control as a child, and
            // OnEnabledChanged checks this value before forcing itself enabled.
            TopLevel = false;

            toolStrip.BackgroundImage = DesignResource.TitleBackImage;
            Button_Close.BackgroundImage = DesignResource.TitleBackImage;
            Button_Close.Image = DesignResource.CloseButtonImage;
        }

		/// <summary>
		/// A popup window is not top level: it is a part of the designer that hosts it and is
		/// enabled with it. Mono's ShowDialog disables every open form, such parts included, so
		/// the window enables itself again.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			if (!Enabled && !TopLevel)
			{
				// Setting Enabled here raises EnabledChanged again with Enabled true, so the
				// nested call reaches base while this call returns without passing the disabling
				// on.
				Enabled = true;
				return;
			}
			base.OnEnabledChanged(e);
		}

		private void Button_Close_Click(object sender, EventArgs e)
		{
            Hide();
        }

        private void PopupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            // Cancelling the close keeps the form and its controls undisposed, so a later Show
            // reuses them.
            e.Cancel = true;
        }

        /// <summary>
        /// The report is only stored and returned here.
        /// </summary>
        Synelix.Report.GridReport FReport;

        public Synelix.Report.GridReport Report
        {
            get { return FReport; }
            set { FReport = value; }
        }
    }
}
