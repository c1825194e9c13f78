/*
 * Window that runs an online update and lets the program restart into it. The Update button
 * creates a LiveUpate for the stored connection, hands it this form as UpdateForm, and starts it.
 * AddMessage and SetEnabled are the form's public means to append progress lines and switch the
 * buttons while an update runs. Restart launches the updater program from the application
 * directory, passing this executable's file name, then sets DialogResult to OK. Close simply
 * closes the window.
 */
namespace Synelix.Framework.Win
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Synelix.Database;
    using Synelix.Enterprise;

    /// <summary>
    /// 在线更新窗体：显示LiveUpate的检查与下载过程。下载的文件存放在程序目录的update子目录中，
    /// 由更新程序在重新启动时复制到程序目录。
    /// </summary>
    public class LiveUpdateForm : AncestorForm
    {
        /// <summary>
        /// 更新程序：把update目录中的文件复制到程序目录，再启动主程序。
        /// </summary>
        public const string UPDATE_PROGRAM = "Province.Game.TALBERIO.MIVETOR.exe";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox ListBox_Message;
        private System.Windows.Forms.Button Button_Update;
        private System.Windows.Forms.Button Button_Restart;
        private System.Windows.Forms.Button Button_Close;
        /// <summary>
        /// Passed to every LiveUpate the Update button creates; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private WSConnection FConnection;

        public LiveUpdateForm()
        {
            this.InitializeComponent();
        }

        public LiveUpdateForm(WSConnection connection)
            : this()
        {
            this.FConnection = connection;
        }

        /// <summary>
        /// 添加一条处理信息
        /// </summary>
        public void AddMessage(string message)
        {
            this.ListBox_Message.Items.Add(message);
            // Selecting the newest line scrolls it into view. Refresh repaints at once, so lines
            // appear even while the UI thread is busy with the update.
            this.ListBox_Message.SelectedIndex = this.ListBox_Message.Items.Count - 1;
            this.ListBox_Message.Refresh();
        }

        /// <summary>
        /// 设置按钮状态：enabled为false时更新正在进行；canRestart表示已有文件下载到update目录。
        /// </summary>
        public void SetEnabled(bool enabled, bool canRestart)
        {
            this.Button_Update.Enabled = enabled;
            this.Button_Close.Enabled = enabled;
            // Restart needs both flags: for example, (true, false) enables Update and Close but
            // keeps Restart disabled.
            this.Button_Restart.Enabled = enabled && canRestart;
            // Hiding the control box removes the title-bar close button, so the window cannot be
            // closed while an update is in progress.
            this.ControlBox = enabled;
        }

        private void Button_Update_Click(object sender, EventArgs e)
        {
            // A new LiveUpate is created on each click; earlier instances are not reused.
            LiveUpate update = new LiveUpate(this.FConnection);
            update.UpdateForm = this;
            update.Start();
        }

        private void Button_Restart_Click(object sender, EventArgs e)
        {
            // The updater is looked up in the application base directory, not the current working
            // directory.
            string updater = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UPDATE_PROGRAM);
            if (!File.Exists(updater))
            {
                MessageBox.Show(this, string.Format("未找到更新程序[{0}]！", UPDATE_PROGRAM), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The updater copies update\* over the program files and then starts the program
            // named by its argument, so this program has to end first: the result OK tells the
            // main form to close itself.
            Process process = new Process();
            process.StartInfo.FileName = updater;
            // Only the file name is passed, not the full path, and it is quoted so a name
            // containing spaces arrives as one argument.
            process.StartInfo.Arguments = "\"" + Path.GetFileName(Application.ExecutablePath) + "\"";
            process.Start();
            // This closes the form only when it was shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void Button_Close_Click(object sender, EventArgs e)
        {
            // When shown modally, closing without setting a result makes ShowDialog return Cancel,
            // so the caller keeps the program running.
            this.Close();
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
            this.ListBox_Message = new System.Windows.Forms.ListBox();
            this.Button_Update = new System.Windows.Forms.Button();
            this.Button_Restart = new System.Windows.Forms.Button();
            this.Button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ListBox_Message
            // 
            this.ListBox_Message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ListBox_Message.FormattingEnabled = true;
            this.ListBox_Message.HorizontalScrollbar = true;
            this.ListBox_Message.Location = new System.Drawing.Point(12, 12);
            this.ListBox_Message.Name = "ListBox_Message";
            this.ListBox_Message.Size = new System.Drawing.Size(440, 244);
            this.ListBox_Message.TabIndex = 0;
            // 
            // Button_Update
            // 
            this.Button_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Update.Location = new System.Drawing.Point(215, 268);
            this.Button_Update.Name = "Button_Update";
            this.Button_Update.Size = new System.Drawing.Size(75, 23);
            this.Button_Update.TabIndex = 1;
            this.Button_Update.Text = "开始更新";
            this.Button_Update.UseVisualStyleBackColor = true;
            this.Button_Update.Click += new System.EventHandler(this.Button_Update_Click);
            // 
            // Button_Restart
            // 
            this.Button_Restart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Restart.Enabled = false;
            this.Button_Restart.Location = new System.Drawing.Point(296, 268);
            this.Button_Restart.Name = "Button_Restart";
            this.Button_Restart.Size = new System.Drawing.Size(75, 23);
            this.Button_Restart.TabIndex = 2;
            this.Button_Restart.Text = "重新启动";
            this.Button_Restart.UseVisualStyleBackColor = true;
            this.Button_Restart.Click += new System.EventHandler(this.Button_Restart_Click);
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.Location = new System.Drawing.Point(377, 268);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 23);
            this.Button_Close.TabIndex = 3;
            this.Button_Close.Text = "关闭";
            this.Button_Close.UseVisualStyleBackColor = true;
            this.Button_Close.Click += new System.EventHandler(this.Button_Close_Click);
            // 
            // LiveUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 303);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Button_Restart);
            this.Controls.Add(this.Button_Update);
            this.Controls.Add(this.ListBox_Message);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LiveUpdateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "在线更新";
            this.ResumeLayout(false);
        }
    }
}
