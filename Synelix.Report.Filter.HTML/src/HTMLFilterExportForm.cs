using System;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Report;
using Synelix.Report.Filter;

namespace Synelix.Report.Filter.HTML
{
    /// <summary>
    /// HTML导出窗体: the export dialog with one more option, whether the HTML is written as a
    /// single file with its images embedded.
    /// </summary>
    public class HTMLFilterExportForm : FilterExportForm
    {
        private CheckBox CheckBox_Standlone;

        public HTMLFilterExportForm()
            : base()
        {
            this.SuspendLayout();
            this.CheckBox_Standlone = new CheckBox();
            this.CheckBox_Standlone.AutoSize = true;
            this.CheckBox_Standlone.Location = new Point(17, 56);
            this.CheckBox_Standlone.Name = "CheckBox_Standlone";
            this.CheckBox_Standlone.Size = new Size(200, 16);
            this.CheckBox_Standlone.Text = "单一文件(图像嵌入HTML文档)";
            this.CheckBox_Standlone.UseVisualStyleBackColor = true;
            // The option box grows by one line and the progress box moves down with it; the buttons
            // are placed below it as the base does (Mono doesn't move them with the taller form).
            this.groupBox_Option.Height += 24;
            this.groupBox_Option.Controls.Add(this.CheckBox_Standlone);
            this.GroupBox_Progress.Top += 24;
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 24);
            this.Button_Export.Top = this.Button_Close.Top = this.GroupBox_Progress.Bottom + 12;
            this.Name = "HTMLFilterExportForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 是否生成单一文件
        /// </summary>
        public bool Standlone
        {
            get { return this.CheckBox_Standlone.Checked; }
            set { this.CheckBox_Standlone.Checked = value; }
        }
    }
}
