/*
 * A modal dialog for choosing a source directory and file and running a DataTableFilter import
 * into the filter's own DataTable, with row-by-row progress. ShowImport attaches the form's four
 * handlers to the filter's events, fills the text boxes, shows the dialog, and detaches the
 * handlers once the dialog returns. Import locks the controls, puts the combined path into
 * FFilter.FileName and calls Import. The filter's events drive the progress bar and label, and its
 * finished event closes the form. The chosen directory is saved under the form's Name in the
 * application config file and read back when the filter supplies no file name.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.IO;
using Synelix.Enterprise;
using Synelix.Enterprise.Filter;

namespace Synelix.Enterprise.Filter
{
    /// <summary>
    /// DataTable导入窗体
    /// </summary>
    public class DataTableImportForm : AncestorForm
    {
        private System.ComponentModel.IContainer components;

        private GroupBox GroupBoxFile;
        private Button Button_File;
        private Label Label_File;
        private Label Label_Path;
        private TextBox TextBox_File;
        private TextBox TextBox_Path;
        private Button Button_Stop;
        private ProgressBar ProgressBar;
        private Label Label_Progress;
        private GroupBox GroupBox_Progress;
        private Button Button_Close;
        private Button Button_Import;

        /// <summary>
        /// Set by ShowImport. Every handler and button reads it, so none of them may run before
        /// ShowImport.
        /// </summary>
        private DataTableFilter FFilter;//导入过滤器

        protected override void Dispose(bool disposing)
        {   
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a file group with a read-only path box and an editable file-name box,
        /// and a progress group whose Stop button starts disabled. Close carries
        /// DialogResult.Cancel and is also the form's CancelButton.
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
            this.Button_Import = new System.Windows.Forms.Button();
            this.GroupBoxFile.SuspendLayout();
            this.GroupBox_Progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxFile
            // 
            this.GroupBoxFile.Controls.Add(this.Button_File);
            this.GroupBoxFile.Controls.Add(this.Label_File);
            this.GroupBoxFile.Controls.Add(this.Label_Path);
            this.GroupBoxFile.Controls.Add(this.TextBox_File);
            this.GroupBoxFile.Controls.Add(this.TextBox_Path);
            this.GroupBoxFile.Location = new System.Drawing.Point(11, 9);
            this.GroupBoxFile.Name = "GroupBoxFile";
            this.GroupBoxFile.Size = new System.Drawing.Size(441, 95);
            this.GroupBoxFile.TabIndex = 4;
            this.GroupBoxFile.TabStop = false;
            this.GroupBoxFile.Text = "源位置";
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
            this.Label_File.Location = new System.Drawing.Point(25, 61);
            this.Label_File.Name = "Label_File";
            this.Label_File.Size = new System.Drawing.Size(41, 12);
            this.Label_File.TabIndex = 3;
            this.Label_File.Text = "源文件";
            // 
            // Label_Path
            // 
            this.Label_Path.AutoSize = true;
            this.Label_Path.Location = new System.Drawing.Point(25, 28);
            this.Label_Path.Name = "Label_Path";
            this.Label_Path.Size = new System.Drawing.Size(41, 12);
            this.Label_Path.TabIndex = 2;
            this.Label_Path.Text = "源路径";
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
            this.TextBox_Path.ReadOnly = true;
            this.TextBox_Path.Size = new System.Drawing.Size(357, 21);
            this.TextBox_Path.TabIndex = 0;
            // 
            // Button_Stop
            // 
            this.Button_Stop.Enabled = false;
            this.Button_Stop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Stop.ImageKey = "Stop1.bmp";
            this.Button_Stop.Location = new System.Drawing.Point(356, 47);
            this.Button_Stop.Name = "Button_Stop";
            this.Button_Stop.Size = new System.Drawing.Size(75, 25);
            this.Button_Stop.TabIndex = 4;
            this.Button_Stop.Text = "中止(&T)";
            this.Button_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Stop.UseVisualStyleBackColor = true;
            this.Button_Stop.Click += new System.EventHandler(this.Button_Stop_Click);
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
            this.GroupBox_Progress.Location = new System.Drawing.Point(10, 115);
            this.GroupBox_Progress.Name = "GroupBox_Progress";
            this.GroupBox_Progress.Size = new System.Drawing.Size(441, 81);
            this.GroupBox_Progress.TabIndex = 6;
            this.GroupBox_Progress.TabStop = false;
            this.GroupBox_Progress.Text = "导入进度";
            // 
            // Button_Close
            // 
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Close.ImageKey = "Close.bmp";
            this.Button_Close.Location = new System.Drawing.Point(376, 202);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 5;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // Button_Import
            // 
            this.Button_Import.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Import.ImageKey = "Start.bmp";
            this.Button_Import.Location = new System.Drawing.Point(295, 202);
            this.Button_Import.Name = "Button_Import";
            this.Button_Import.Size = new System.Drawing.Size(75, 25);
            this.Button_Import.TabIndex = 7;
            this.Button_Import.Text = "导入(&I)";
            this.Button_Import.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Import.UseVisualStyleBackColor = true;
            this.Button_Import.Click += new System.EventHandler(this.Button_Import_Click);
            // 
            // DataTableImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(463, 237);
            this.Controls.Add(this.GroupBoxFile);
            this.Controls.Add(this.GroupBox_Progress);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Button_Import);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataTableImportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入";
            this.GroupBoxFile.ResumeLayout(false);
            this.GroupBoxFile.PerformLayout();
            this.GroupBox_Progress.ResumeLayout(false);
            this.GroupBox_Progress.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// DataTable导入窗体构造函数
        /// </summary>
        public DataTableImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves only the directory text, keyed by the path box's control name, in a section named
        /// after this form's Name. The file name is not saved.
        /// </summary>
        private void SaveConfig()
        {
            RuntimeInfo[] RuntimeInfos = null;
            RuntimeInfos = new RuntimeInfo[] { new RuntimeInfo(TextBox_Path.Name, TextBox_Path.Text), };
            XmlUtils.WriteRuntimeInfos(Path.Combine(SysIO.GetApplicationPath(), 
                EnterpriseGlobal.AppConfigFileName), this.Name, RuntimeInfos);
        }

        /// <summary>
        /// Reads back what SaveConfig wrote. A null list leaves the path box unchanged, and the
        /// current text is passed as the default argument.
        /// </summary>
        private void LoadConfig()
        {
            List<RuntimeInfo> FRuntimeInfos = XmlUtils.LoadRuntimeInfoList(
                Path.Combine(SysIO.GetApplicationPath(), EnterpriseGlobal.AppConfigFileName), this.Name);
            if (!Object.ReferenceEquals(FRuntimeInfos, null))
            {
                TextBox_Path.Text = XmlUtils.GetRuntimeValueAsString(FRuntimeInfos, 
                    TextBox_Path.Name, TextBox_Path.Text);
            }
        }

        //设置工作状态
        private void SetSatus(bool IsWorking)
        {
            // While working, Import, Close and the whole file group are disabled and only Stop is
            // enabled. Passing false reverses every one of these.
            Button_Import.Enabled = !IsWorking;
            Button_Close.Enabled = !IsWorking;

            Button_Stop.Enabled = IsWorking;
            GroupBoxFile.Enabled = !IsWorking;
        }

        /// <summary>
        /// 显示导入数据
        /// </summary>
        /// <param name="filter">过滤器</param>
        /// <param name="F">父窗体</param>
        public void ShowImport(DataTableFilter filter, Form F)
        {
            // The subscriptions live exactly as long as the modal dialog, because ShowDialog
            // blocks until the form closes and the handlers are removed right after it.
            FFilter = filter;

            FFilter.OnStartImport += this.OnStartImport;
            FFilter.OnStartImportRow += this.OnStartImportRow;
            FFilter.OnFinishedImportRow += this.OnFinishedImportRow;
            FFilter.OnFinishedImport += this.OnFinishedImport;

            // Must follow the FFilter assignment, because ShowDatas reads the filter's FileName,
            // Title and DefaultExt.
            ShowDatas();

            // A null parent shows the dialog without an owner window.
            if (Object.ReferenceEquals(F, null))
            {
                ShowDialog();
            }
            else
            {
                ShowDialog(F);
            }

            FFilter.OnStartImport -= this.OnStartImport;
            FFilter.OnStartImportRow -= this.OnStartImportRow;
            FFilter.OnFinishedImportRow -= this.OnFinishedImportRow;
            FFilter.OnFinishedImport -= this.OnFinishedImport;
        }

        //显示数据
        private void ShowDatas()
        {
            // A non-blank filter file name is split into the two boxes; for example,
            // "C:\data\orders.xml" becomes "C:\data" and "orders.xml". Otherwise only the saved
            // directory is restored.
            if (!Object.ReferenceEquals(FFilter.FileName, null)
                && FFilter.FileName.Trim().Length > 0)
            {
                TextBox_Path.Text = Path.GetDirectoryName(FFilter.FileName);
                TextBox_File.Text = Path.GetFileName(FFilter.FileName);
            }
            else
            {
                LoadConfig();
            }

            // A still-blank directory falls back to the application base directory.
            if (TextBox_Path.Text.Trim().Length == 0)
            {
                TextBox_Path.Text = SysIO.GetApplicationPath();
            }

            // A blank file name falls back to the filter's Title.
            if (TextBox_File.Text.Trim().Length == 0)
            {
                TextBox_File.Text = FFilter.Title;
            }

            // DefaultExt is expected without a leading dot. For example, Title "Orders" with
            // DefaultExt "xml" has no extension, so it becomes "Orders.xml".
            if (Path.GetExtension(TextBox_File.Text) != "." + FFilter.DefaultExt)
            {
                TextBox_File.Text += "." + FFilter.DefaultExt;
            }
        }

        //浏览
        private void Button_File_Click(object sender, EventArgs e)
        {
            // The file dialog is seeded from the filter and the current boxes. On OK, both boxes
            // and FFilter.FileName take the chosen file. Cancel changes nothing. The finally block
            // disposes the dialog even if ShowDialog throws.
            OpenFileDialog dialog = new OpenFileDialog();
            try
            {
                dialog.DefaultExt = FFilter.DefaultExt;
                dialog.Filter = FFilter.FileFilter;
                dialog.Title = FFilter.Title;

                dialog.InitialDirectory = TextBox_Path.Text;
                dialog.FileName = Path.Combine(dialog.InitialDirectory, TextBox_File.Text);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    TextBox_Path.Text = Path.GetDirectoryName(dialog.FileName);
                    TextBox_File.Text = Path.GetFileName(dialog.FileName);
                    FFilter.FileName = dialog.FileName;
                }
            }
            finally
            {
                dialog.FileName = "";
                dialog.Dispose();
                dialog = null;
            }
        }

        //终止
        private void Button_Stop_Click(object sender, EventArgs e)
        {
            // Only raises the filter's Break flag; whether and when the import stops is decided by
            // the filter.
            FFilter.Break = true;
        }

        /// <summary>
        /// 导入开始动作处理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        protected virtual void OnStartImport(object sender, EventArgs e)
        {
            // The range is 0 to the filter's ImportCount, so each finished row advances the bar by
            // exactly one step.
            ProgressBar.Value = 0;
            ProgressBar.Minimum = 0;
            ProgressBar.Maximum = (sender as DataTableFilter).ImportCount;
        }

        /// <summary>
        /// 导入结束动作处理
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        protected virtual void OnFinishedImport(object sender, EventArgs e)
        {
            // Closing ends the modal ShowDialog in ShowImport, which then removes the event
            // handlers.
            this.Close();
        }

        /// <summary>
        /// 开始导入行动作处理
        /// </summary>
        /// <param name="filter">过滤器</param>
        /// <param name="e">参数</param>
        protected virtual void OnStartImportRow(DataTableFilter filter, DataRowEventArgs e)
        {
            // The row index is zero-based but is shown one-based: index 0 of 50 displays "1/50".
            Label_Progress.Text = string.Format("当前进度:{0}/{1}", e.Index + 1, filter.ImportCount);
        }

        /// <summary>
        /// 导入行结束动作处理
        /// </summary>
        /// <param name="filter">过滤器</param>
        /// <param name="e">参数</param>
        protected virtual void OnFinishedImportRow(DataTableFilter filter, DataRowEventArgs e)
        {
            // Requires that at most ImportCount finished-row events follow OnStartImport, because
            // the bar rejects a Value above Maximum.
            ProgressBar.Value += 1;
        }

        //导入
        private void Button_Import_Click(object sender, EventArgs e)
        {

            // If the import throws, the controls are unlocked so the user can retry, and the
            // exception is rethrown unchanged.
            SetSatus(true);
            try
            {
                // The target path is rebuilt from both boxes, so edits typed into the file-name
                // box take effect even without browsing.
                FFilter.FileName = Path.Combine(TextBox_Path.Text, TextBox_File.Text);
                FFilter.Import(this.FFilter.DataTable, false, null);
            }
            catch
            {
                SetSatus(false);
                throw;
            }
            // Reached only when Import returns without throwing, so a failed import does not save
            // the directory.
            SaveConfig();
        }
    }
}
