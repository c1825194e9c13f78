namespace Synelix.Report.Filter
{
    partial class FilterExportForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.GroupBox GroupBoxFile;
        private System.Windows.Forms.Button Button_File;
        private System.Windows.Forms.Label Label_File;
        private System.Windows.Forms.Label Label_Path;
        private System.Windows.Forms.TextBox TextBox_File;
        private System.Windows.Forms.TextBox TextBox_Path;
        private System.Windows.Forms.Button Button_Stop;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Label Label_Progress;
        public System.Windows.Forms.GroupBox GroupBox_Progress;
        public System.Windows.Forms.Button Button_Close;
        public System.Windows.Forms.Button Button_Export;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        public System.Windows.Forms.GroupBox groupBox_Option;
        private System.Windows.Forms.TextBox textBox_PageNumber;
        private System.Windows.Forms.RadioButton radioButton_Custom;
        private System.Windows.Forms.RadioButton radioButton_All;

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
            this.GroupBoxFile = new System.Windows.Forms.GroupBox();
            this.Button_File = new System.Windows.Forms.Button();
            this.Label_File = new System.Windows.Forms.Label();
            this.Label_Path = new System.Windows.Forms.Label();
            this.TextBox_File = new System.Windows.Forms.TextBox();
            this.TextBox_Path = new System.Windows.Forms.TextBox();
            this.Button_Stop = new System.Windows.Forms.Button();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.Label_Progress = new System.Windows.Forms.Label();
            this.GroupBox_Progress = new System.Windows.Forms.GroupBox();
            this.Button_Close = new System.Windows.Forms.Button();
            this.Button_Export = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.textBox_PageNumber = new System.Windows.Forms.TextBox();
            this.radioButton_Custom = new System.Windows.Forms.RadioButton();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.GroupBoxFile.SuspendLayout();
            this.GroupBox_Progress.SuspendLayout();
            this.groupBox_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxFile
            // 
            this.GroupBoxFile.Controls.Add(this.Button_File);
            this.GroupBoxFile.Controls.Add(this.Label_File);
            this.GroupBoxFile.Controls.Add(this.Label_Path);
            this.GroupBoxFile.Controls.Add(this.TextBox_File);
            this.GroupBoxFile.Controls.Add(this.TextBox_Path);
            this.GroupBoxFile.Location = new System.Drawing.Point(12, 12);
            this.GroupBoxFile.Name = "GroupBoxFile";
            this.GroupBoxFile.Size = new System.Drawing.Size(441, 95);
            this.GroupBoxFile.TabIndex = 4;
            this.GroupBoxFile.TabStop = false;
            this.GroupBoxFile.Text = "导出位置";
            // 
            // Button_File
            // 
            this.Button_File.ImageIndex = 0;
            this.Button_File.Location = new System.Drawing.Point(402, 53);
            this.Button_File.Name = "Button_File";
            this.Button_File.Size = new System.Drawing.Size(28, 28);
            this.Button_File.TabIndex = 2;
            this.Button_File.UseVisualStyleBackColor = true;
            this.Button_File.Click += new System.EventHandler(this.Button_File_Click);
            // 
            // Label_File
            // 
            this.Label_File.AutoSize = true;
            this.Label_File.Location = new System.Drawing.Point(15, 61);
            this.Label_File.Name = "Label_File";
            this.Label_File.Size = new System.Drawing.Size(53, 12);
            this.Label_File.TabIndex = 3;
            this.Label_File.Text = "导出文件";
            // 
            // Label_Path
            // 
            this.Label_Path.AutoSize = true;
            this.Label_Path.Location = new System.Drawing.Point(15, 28);
            this.Label_Path.Name = "Label_Path";
            this.Label_Path.Size = new System.Drawing.Size(53, 12);
            this.Label_Path.TabIndex = 2;
            this.Label_Path.Text = "导出路径";
            // 
            // TextBox_File
            // 
            this.TextBox_File.Location = new System.Drawing.Point(73, 57);
            this.TextBox_File.Name = "TextBox_File";
            this.TextBox_File.Size = new System.Drawing.Size(328, 21);
            this.TextBox_File.TabIndex = 1;
            // 
            // TextBox_Path
            // 
            this.TextBox_Path.Location = new System.Drawing.Point(73, 24);
            this.TextBox_Path.Name = "TextBox_Path";
            this.TextBox_Path.Size = new System.Drawing.Size(357, 21);
            this.TextBox_Path.TabIndex = 0;
            // 
            // Button_Stop
            // 
            this.Button_Stop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Stop.ImageIndex = 1;
            this.Button_Stop.Location = new System.Drawing.Point(356, 47);
            this.Button_Stop.Name = "Button_Stop";
            this.Button_Stop.Size = new System.Drawing.Size(75, 25);
            this.Button_Stop.TabIndex = 4;
            this.Button_Stop.Text = "中止(&T)";
            this.Button_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Stop.UseVisualStyleBackColor = true;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(11, 47);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(339, 23);
            this.ProgressBar.TabIndex = 0;
            // 
            // Label_Progress
            // 
            this.Label_Progress.AutoSize = true;
            this.Label_Progress.Location = new System.Drawing.Point(15, 29);
            this.Label_Progress.Name = "Label_Progress";
            this.Label_Progress.Size = new System.Drawing.Size(53, 12);
            this.Label_Progress.TabIndex = 5;
            this.Label_Progress.Text = "当前进度";
            // 
            // GroupBox_Progress
            // 
            this.GroupBox_Progress.Controls.Add(this.Label_Progress);
            this.GroupBox_Progress.Controls.Add(this.Button_Stop);
            this.GroupBox_Progress.Controls.Add(this.ProgressBar);
            this.GroupBox_Progress.Location = new System.Drawing.Point(12, 182);
            this.GroupBox_Progress.Name = "GroupBox_Progress";
            this.GroupBox_Progress.Size = new System.Drawing.Size(441, 81);
            this.GroupBox_Progress.TabIndex = 6;
            this.GroupBox_Progress.TabStop = false;
            this.GroupBox_Progress.Text = "导出进度";
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Close.ImageIndex = 3;
            this.Button_Close.Location = new System.Drawing.Point(378, 275);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 5;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // Button_Export
            // 
            this.Button_Export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Export.ImageIndex = 2;
            this.Button_Export.Location = new System.Drawing.Point(297, 275);
            this.Button_Export.Name = "Button_Export";
            this.Button_Export.Size = new System.Drawing.Size(75, 25);
            this.Button_Export.TabIndex = 7;
            this.Button_Export.Text = "导出(&E)";
            this.Button_Export.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Export.UseVisualStyleBackColor = true;
            this.Button_Export.Click += new System.EventHandler(this.Button_Export_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xls";
            this.saveFileDialog.Filter = "Excel文档(*.xls)|*.xls";
            this.saveFileDialog.Title = "导出到Excel文档";
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.textBox_PageNumber);
            this.groupBox_Option.Controls.Add(this.radioButton_Custom);
            this.groupBox_Option.Controls.Add(this.radioButton_All);
            this.groupBox_Option.Location = new System.Drawing.Point(12, 113);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(441, 59);
            this.groupBox_Option.TabIndex = 8;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "导出选项";
            // 
            // textBox_PageNumber
            // 
            this.textBox_PageNumber.Location = new System.Drawing.Point(177, 25);
            this.textBox_PageNumber.Name = "textBox_PageNumber";
            this.textBox_PageNumber.Size = new System.Drawing.Size(253, 21);
            this.textBox_PageNumber.TabIndex = 2;
            // 
            // radioButton_Custom
            // 
            this.radioButton_Custom.AutoSize = true;
            this.radioButton_Custom.Location = new System.Drawing.Point(112, 27);
            this.radioButton_Custom.Name = "radioButton_Custom";
            this.radioButton_Custom.Size = new System.Drawing.Size(59, 16);
            this.radioButton_Custom.TabIndex = 1;
            this.radioButton_Custom.Text = "指定页";
            this.radioButton_Custom.UseVisualStyleBackColor = true;
            // 
            // radioButton_All
            // 
            this.radioButton_All.AutoSize = true;
            this.radioButton_All.Checked = true;
            this.radioButton_All.Location = new System.Drawing.Point(17, 27);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(59, 16);
            this.radioButton_All.TabIndex = 0;
            this.radioButton_All.TabStop = true;
            this.radioButton_All.Text = "全部页";
            this.radioButton_All.UseVisualStyleBackColor = true;
            // 
            // FilterExportForm
            // 
            this.AcceptButton = this.Button_Export;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(465, 312);
            this.Controls.Add(this.groupBox_Option);
            this.Controls.Add(this.GroupBoxFile);
            this.Controls.Add(this.GroupBox_Progress);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Button_Export);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterExportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出文档";
            this.GroupBoxFile.ResumeLayout(false);
            this.GroupBoxFile.PerformLayout();
            this.GroupBox_Progress.ResumeLayout(false);
            this.GroupBox_Progress.PerformLayout();
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox_Option.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
