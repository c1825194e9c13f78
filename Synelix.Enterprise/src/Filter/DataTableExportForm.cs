/*
 * Runs a DataTableFilter export to a file from a modal dialog and shows its progress. ShowExport
 * attaches four handlers to the filter's export events and fills the path and file boxes. It then
 * shows the dialog and detaches the handlers once the dialog returns. Clicking Export disables the
 * inputs, points the filter at the folder and name in the boxes in file mode, runs the export and
 * saves the folder for next time. The filter's events size and advance the progress bar and close
 * the form at the end. Stop only raises the filter's Break flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Synelix.Enterprise.Filter
{
    public class DataTableExportForm : AncestorForm
    {
        private IContainer components;
        public GroupBox GroupBoxFile;
        public Button Button_File;
        public Label Label_File;
        public Label Label_Path;
        public TextBox TextBox_File;
        public TextBox TextBox_Path;
        public Button Button_Close;
        public GroupBox GroupBox_Progress;
        public Label Label_Progress;
        public Button Button_Stop;
        public ProgressBar ProgressBar;
        public Button Button_Export;
        /// <summary>
        /// Set by ShowExport. Every handler and button reads it, so the dialog must be opened
        /// through ShowExport.
        /// </summary>
        private DataTableFilter FFilter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            GroupBoxFile = new GroupBox();
            Button_File = new Button();
            Label_File = new Label();
            Label_Path = new Label();
            TextBox_File = new TextBox();
            TextBox_Path = new TextBox();
            Button_Close = new Button();
            GroupBox_Progress = new GroupBox();
            Label_Progress = new Label();
            Button_Stop = new Button();
            ProgressBar = new ProgressBar();
            Button_Export = new Button();
            GroupBoxFile.SuspendLayout();
            GroupBox_Progress.SuspendLayout();
            base.SuspendLayout();
            GroupBoxFile.Controls.Add(Button_File);
            GroupBoxFile.Controls.Add(Label_File);
            GroupBoxFile.Controls.Add(Label_Path);
            GroupBoxFile.Controls.Add(TextBox_File);
            GroupBoxFile.Controls.Add(TextBox_Path);
            GroupBoxFile.Location = new Point(12, 12);
            GroupBoxFile.Name = "GroupBoxFile";
            GroupBoxFile.Size = new Size(441, 95);
            GroupBoxFile.TabIndex = 0;
            GroupBoxFile.TabStop = false;
            GroupBoxFile.Text = "导出位置";
            Button_File.ImageIndex = 0;
            Button_File.Location = new Point(402, 53);
            Button_File.Name = "Button_File";
            Button_File.Size = new Size(28, 28);
            Button_File.TabIndex = 2;
            Button_File.UseVisualStyleBackColor = true;
            Button_File.Click += new EventHandler(Button_File_Click);
            Label_File.AutoSize = true;
            Label_File.Location = new Point(15, 61);
            Label_File.Name = "Label_File";
            Label_File.Size = new Size(53, 12);
            Label_File.TabIndex = 3;
            Label_File.Text = "导出文件";
            Label_Path.AutoSize = true;
            Label_Path.Location = new Point(15, 28);
            Label_Path.Name = "Label_Path";
            Label_Path.Size = new Size(53, 12);
            Label_Path.TabIndex = 2;
            Label_Path.Text = "导出路径";
            TextBox_File.Location = new Point(73, 57);
            TextBox_File.Name = "TextBox_File";
            TextBox_File.Size = new Size(328, 21);
            TextBox_File.TabIndex = 1;
            TextBox_Path.Location = new Point(73, 24);
            TextBox_Path.Name = "TextBox_Path";
            TextBox_Path.Size = new Size(357, 21);
            TextBox_Path.TabIndex = 0;
            Button_Close.DialogResult = DialogResult.Cancel;
            Button_Close.ImageAlign = ContentAlignment.BottomLeft;
            Button_Close.ImageKey = "Close.bmp";
            Button_Close.Location = new Point(377, 205);
            Button_Close.Name = "Button_Close";
            Button_Close.Size = new Size(75, 25);
            Button_Close.TabIndex = 1;
            Button_Close.Text = "关闭(&C)";
            Button_Close.TextAlign = ContentAlignment.MiddleRight;
            Button_Close.UseVisualStyleBackColor = true;
            GroupBox_Progress.Controls.Add(Label_Progress);
            GroupBox_Progress.Controls.Add(Button_Stop);
            GroupBox_Progress.Controls.Add(ProgressBar);
            GroupBox_Progress.Location = new Point(11, 118);
            GroupBox_Progress.Name = "GroupBox_Progress";
            GroupBox_Progress.Size = new Size(441, 81);
            GroupBox_Progress.TabIndex = 2;
            GroupBox_Progress.TabStop = false;
            GroupBox_Progress.Text = "导出进度";
            Label_Progress.AutoSize = true;
            Label_Progress.Location = new Point(15, 29);
            Label_Progress.Name = "Label_Progress";
            Label_Progress.Size = new Size(53, 12);
            Label_Progress.TabIndex = 5;
            Label_Progress.Text = "当前进度";
            Button_Stop.ImageAlign = ContentAlignment.MiddleLeft;
            Button_Stop.ImageKey = "Stop1.bmp";
            Button_Stop.Location = new Point(356, 47);
            Button_Stop.Name = "Button_Stop";
            Button_Stop.Size = new Size(75, 25);
            Button_Stop.TabIndex = 4;
            Button_Stop.Text = "中止(&T)";
            Button_Stop.TextAlign = ContentAlignment.MiddleRight;
            Button_Stop.UseVisualStyleBackColor = true;
            Button_Stop.Click += new EventHandler(Button_Stop_Click);
            ProgressBar.Location = new Point(11, 47);
            ProgressBar.Name = "ProgressBar";
            ProgressBar.Size = new Size(339, 23);
            ProgressBar.TabIndex = 0;
            Button_Export.ImageAlign = ContentAlignment.MiddleLeft;
            Button_Export.ImageKey = "Start.bmp";
            Button_Export.Location = new Point(296, 205);
            Button_Export.Name = "Button_Export";
            Button_Export.Size = new Size(75, 25);
            Button_Export.TabIndex = 3;
            Button_Export.Text = "导出(&E)";
            Button_Export.TextAlign = ContentAlignment.MiddleRight;
            Button_Export.UseVisualStyleBackColor = true;
            Button_Export.Click += new EventHandler(Button_Export_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(463, 237);
            base.Controls.Add(Button_Export);
            base.Controls.Add(GroupBox_Progress);
            base.Controls.Add(Button_Close);
            base.Controls.Add(GroupBoxFile);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DataTableExportForm";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Show;
            base.StartPosition = FormStartPosition.CenterScreen;
            Text = "导出";
            GroupBoxFile.ResumeLayout(false);
            GroupBoxFile.PerformLayout();
            GroupBox_Progress.ResumeLayout(false);
            GroupBox_Progress.PerformLayout();
            base.ResumeLayout(false);
        }
        public DataTableExportForm() : base()
        {
            InitializeComponent();
        }
        private void SaveConfig()
        {
            // Only the folder is kept, keyed by the text box's Name, in a section named after the
            // form. LoadConfig reads it back with the same keys.
            RuntimeInfo[] values = new RuntimeInfo[] { new RuntimeInfo(TextBox_Path.Name, TextBox_Path.Text) };
            XmlUtils.WriteRuntimeInfos(Path.Combine(SysIO.GetApplicationPath(), EnterpriseGlobal.AppConfigFileName), Name, values);
        }
        private void LoadConfig()
        {
            List<RuntimeInfo> Items = XmlUtils.LoadRuntimeInfoList(Path.Combine(SysIO.GetApplicationPath(), EnterpriseGlobal.AppConfigFileName), Name);
            if (Items != null)
            {
                // The current text is passed as the fallback, so a missing entry leaves the box
                // unchanged.
                TextBox_Path.Text = XmlUtils.GetRuntimeValueAsString(Items, TextBox_Path.Name, TextBox_Path.Text);
            }
        }
        /// <summary>
        /// While working, Stop is the only enabled control here; Export, Close and the file group
        /// come back only when this is called with false.
        /// </summary>
        protected virtual void SetSatus(bool IsWorking)
        {
            Button_Export.Enabled = !IsWorking;
            Button_Close.Enabled = !IsWorking;
            Button_Stop.Enabled = IsWorking;
            GroupBoxFile.Enabled = !IsWorking;
        }
        /// <summary>
        /// An empty hook that runs before anything is changed on export, so an override can reject
        /// input by throwing.
        /// </summary>
        protected virtual void CheckValues()
        {
        }
        public void ShowExport(DataTableFilter filter, Form F)
        {
            FFilter = filter;
            // Handlers are added on each call and removed after ShowDialog returns, so the filter
            // stops calling into this form once the dialog ends.
            FFilter.OnStartExport += new EventHandler(OnStartExport);
            FFilter.OnStartExportRow += new DataRowEventHandler(OnStartExportRow);
            FFilter.OnFinishedExportRow += new DataRowEventHandler(OnFinishedExportRow);
            FFilter.OnFinishedExport += new EventHandler(OnFinishedExport);
            ShowDatas();
            if (F == null)
            {
                base.ShowDialog();
            }
            else
            {
                base.ShowDialog(F);
            }
            FFilter.OnStartExport -= new EventHandler(OnStartExport);
            FFilter.OnStartExportRow -= new DataRowEventHandler(OnStartExportRow);
            FFilter.OnFinishedExportRow -= new DataRowEventHandler(OnFinishedExportRow);
            FFilter.OnFinishedExport -= new EventHandler(OnFinishedExport);
        }
        protected virtual void ShowDatas()
        {
            // A file name already on the filter takes priority; the saved folder is used only when
            // the filter has none.
            if ((FFilter.FileName != null) && (FFilter.FileName.Trim().Length > 0))
            {
                TextBox_Path.Text = Path.GetDirectoryName(FFilter.FileName);
                TextBox_File.Text = Path.GetFileName(FFilter.FileName);
            }
            else
            {
                LoadConfig();
            }
            if (TextBox_Path.Text.Trim().Length == 0)
            {
                TextBox_Path.Text = SysIO.GetApplicationPath();
            }
            if (TextBox_File.Text.Trim().Length == 0)
            {
                TextBox_File.Text = FFilter.Title;
            }
            // A name without the default extension gets it appended. With Title "Orders" and
            // DefaultExt "xml" this gives "Orders.xml", and "Orders.txt" becomes "Orders.txt.xml".
            // The comparison is case-sensitive, so "Orders.XML" also gets ".xml" added.
            if (Path.GetExtension(TextBox_File.Text) != ("." + FFilter.DefaultExt))
            {
                TextBox box = TextBox_File;
                box.Text = box.Text + "." + FFilter.DefaultExt;
            }
        }
        private void Button_File_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            try
            {
                dlg.DefaultExt = FFilter.DefaultExt;
                dlg.Filter = FFilter.FileFilter;
                dlg.Title = FFilter.Title;
                dlg.InitialDirectory = TextBox_Path.Text;
                dlg.FileName = Path.Combine(dlg.InitialDirectory, TextBox_File.Text);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    TextBox_Path.Text = Path.GetDirectoryName(dlg.FileName);
                    TextBox_File.Text = Path.GetFileName(dlg.FileName);
                    FFilter.FileName = dlg.FileName;
                    // The chosen folder is also written to an .ini file named from the assembly
                    // name, in a section named after this form's type, which is separate from the
                    // config that SaveConfig writes.
                    IniFileTool.WriteString(GetType().FullName, "Directory", Path.GetDirectoryName(dlg.FileName), GetType().Assembly.GetName() + ".ini");
                }
            }
            finally
            {
                dlg.FileName = "";
                dlg.Dispose();
                dlg = null;
            }
        }
        private void Button_Export_Click(object sender, EventArgs e)
        {
            CheckValues();
            SetSatus(true);
            FFilter.FilterMode = FilterMode.Mode.File;
            // The file name is rebuilt from the boxes, so text typed by hand wins over a file
            // picked earlier in the dialog.
            FFilter.FileName = Path.Combine(TextBox_Path.Text, TextBox_File.Text);
            FFilter.Export(FFilter.DataTable, false, null);
            // Runs only after Export returns, so an export that throws leaves the folder unsaved.
            SaveConfig();
        }
        protected virtual void OnStartExport(object sender, EventArgs e)
        {
            ProgressBar.Value = 0;
            ProgressBar.Minimum = 0;
            // Maximum is the number of rows to export, so each finished row moves the bar by one
            // step.
            ProgressBar.Maximum = (sender as DataTableFilter).ExportCount;
        }
        protected virtual void OnFinishedExport(object sender, EventArgs e)
        {
            // Closing ends ShowDialog in ShowExport, which then detaches the handlers.
            Close();
        }
        protected virtual void OnStartExportRow(DataTableFilter filter, DataRowEventArgs e)
        {
            // e.Index is zero-based, so the third of 10 rows shows 3/10.
            Label_Progress.Text = string.Format("当前进度:{0}/{1}", e.Index + 1, filter.ExportCount);
        }
        protected virtual void OnFinishedExportRow(DataTableFilter filter, DataRowEventArgs e)
        {
            ProgressBar.Value += 1;
        }

        public DataTableFilter Filter
        {
            get { return FFilter; }
        }
        private void Button_Stop_Click(object sender, EventArgs e)
        {
            FFilter.Break = true;
        }
    }
}
