/*
 * An XML export form that adds nothing to DataTableExportForm except its own designer setup, which
 * sets the form's name, caption and size, and the usual Dispose for its component container.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Synelix.Enterprise;
using Synelix.Enterprise.Filter;

namespace Synelix.Enterprise.Filter
{
    /// <summary>
    /// XML导出file窗体
    /// </summary>
    public class DataTableExportXMLForm : DataTableExportForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// XML导出构造函数
        /// </summary>
        public DataTableExportXMLForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 资源释放函数
        /// </summary>
        /// <param name="disposing">是否释放真实资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, so the base form cleans up in
            // both cases.
            base.Dispose(disposing);
        }

        //初始化对象
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataTableExportXMLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(463, 237);
            this.Name = "DataTableExportXMLForm";
            this.Text = "导出XML";
            this.ResumeLayout(false);
        }
    }
}
