/*
 * Base report preview window: it sets up a small form kept out of the taskbar, and ShowPreview
 * takes the report and an optional parent form but is virtual with an empty body here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Synelix.Enterprise;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 预览窗体
    /// </summary>
    public class PreviewForm : Synelix.Report.ReportAncestorForm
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
            // PreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "PreviewForm";
            this.ShowInTaskbar = false;
            this.Text = "报表预览窗体";
            this.ResumeLayout(false);

        }
        #endregion

        public PreviewForm()
            : base()
        {
            // This runs after the base constructor, so the size, caption and taskbar setting made
            // here win over any the base form sets.
            InitializeComponent();
        }

        /// <summary>
        /// 显示报表预览窗体
        /// </summary>
        /// <param name="AReport"></param>
        /// <param name="PF"></param>
        public virtual void ShowPreview(GridReport AReport, System.Windows.Forms.Form PF = null)
        {
        }
    }
}
