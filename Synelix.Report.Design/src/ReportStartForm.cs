/*
 * Splash window shown before the report designer: OnShown starts a one-second timer, and the first
 * tick, or a click on the form or on either label, stops the timer and closes the form. The timer
 * is created in the components container, so Dispose releases it with the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 报表设计器启动窗口：设计器显示之前短暂显示，到时或单击后自行关闭。
    /// </summary>
    public class ReportStartForm : ReportAncestorForm
    {
        private System.ComponentModel.IContainer components;
        private Label Label_Caption;
        private Label Label_Info;
        private Timer Timer_Close;

        public ReportStartForm()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Starting here rather than in the constructor counts the second from when the window
            // is visible.
            Timer_Close.Start();
        }

        private void Timer_Close_Tick(object sender, EventArgs e)
        {
            Timer_Close.Stop();
            Close();
        }

        private void StartForm_Click(object sender, EventArgs e)
        {
            Timer_Close.Stop();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Label_Caption = new Label();
            this.Label_Info = new Label();
            this.Timer_Close = new Timer(this.components);
            this.SuspendLayout();
            // 
            // Label_Caption
            // 
            this.Label_Caption.Dock = DockStyle.Fill;
            this.Label_Caption.Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.Label_Caption.ForeColor = Color.Navy;
            this.Label_Caption.Name = "Label_Caption";
            this.Label_Caption.Text = "报表设计器";
            this.Label_Caption.TextAlign = ContentAlignment.MiddleCenter;
            this.Label_Caption.Click += new EventHandler(this.StartForm_Click);
            // 
            // Label_Info
            // 
            this.Label_Info.Dock = DockStyle.Bottom;
            this.Label_Info.Height = 30;
            this.Label_Info.Name = "Label_Info";
            this.Label_Info.Text = "正在启动，请稍候...";
            this.Label_Info.TextAlign = ContentAlignment.MiddleCenter;
            this.Label_Info.Click += new EventHandler(this.StartForm_Click);
            // 
            // Timer_Close
            // 
            this.Timer_Close.Interval = 1000;
            this.Timer_Close.Tick += new EventHandler(this.Timer_Close_Tick);
            // 
            // ReportStartForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(320, 140);
            this.Controls.Add(this.Label_Caption);
            this.Controls.Add(this.Label_Info);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "ReportStartForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "报表设计";
            this.Click += new EventHandler(this.StartForm_Click);
            this.ResumeLayout(false);
        }
    }
}
