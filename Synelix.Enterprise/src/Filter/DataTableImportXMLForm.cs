/*
 * Reuses the whole import dialog and changes only the caption and the form Name. Because the base
 * class keys its saved settings by Name, this dialog remembers its source directory separately
 * from the base dialog.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Synelix.Enterprise;
using Synelix.Enterprise.Filter;

namespace Synelix.Enterprise.Filter
{
    /// <summary>
    /// XML导入file窗体
    /// </summary>
    public class DataTableImportXMLForm : DataTableImportForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// XML导入构造函数
        /// </summary>
        public DataTableImportXMLForm() : base()
        {
            // Runs after the base constructor has built the controls, so the Name and Text set
            // here replace the base values.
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
            base.Dispose(disposing);
        }

        //初始化对象
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DataTableImportXMLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(463, 237);
            this.Name = "DataTableImportXMLForm";
            this.Text = "导入XML";
            this.ResumeLayout(false);
        }
    }
}
