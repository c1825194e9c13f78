/*
 * A Windows Forms form that GridReport.ShowDesign creates from the configured design form type and
 * passes the report to; its own ShowDesign has an empty body.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Synelix.Enterprise;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 设计窗体
    /// </summary>
    public class DesignForm : Synelix.Report.ReportAncestorForm
    {
        /// <summary>
        /// 设计器必需的变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so the check lets disposal go on when it
            // stays null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "DesignForm";
            this.ShowInTaskbar = false;
            this.Text = "报表设计窗体";
            this.ResumeLayout(false);

        }
        #endregion

        public DesignForm()
            : base()
        {
            // Runs after the ancestor constructor, so these size, caption and taskbar settings are
            // applied last.
            InitializeComponent();
        }

		/// <summary>
		///显示报表设计窗体
		/// </summary>
		/// <param name="AReport"></param>
		/// <param name="PF"></param>
        public virtual void ShowDesign(GridReport AReport, System.Windows.Forms.Form PF = null)
        {
        }
    }
}
