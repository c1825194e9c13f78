namespace Synelix.Report
{
    partial class ReportColorEditorForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ColorEditList ColorEditList;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ColorEditList = new ColorEditList();
            this.SuspendLayout();
            // 
            // ColorEditList
            // 
            this.ColorEditList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColorEditList.Location = new System.Drawing.Point(0, 0);
            this.ColorEditList.MinimumSize = new System.Drawing.Size(190, 316);
            this.ColorEditList.Name = "ColorEditList";
            this.ColorEditList.Size = new System.Drawing.Size(190, 316);
            this.ColorEditList.TabIndex = 0;
            // 
            // ReportColorEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(189, 312);
            this.Controls.Add(this.ColorEditList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportColorEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑颜色";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
