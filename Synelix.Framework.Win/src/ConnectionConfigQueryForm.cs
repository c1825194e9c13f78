/*
 * Asks the user to choose between a local and a remote connection before the connection settings
 * are opened. The constructor replaces the designer captions with text built from
 * ConnectionInfo.ToChinese. The ConnectionType property maps the two radio buttons to and from the
 * enum. ShowSelect presets the choice from a connection's current settings and shows the form
 * modally. The caller reads ConnectionType after an OK result; both buttons end the dialog through
 * their DialogResult.
 */
namespace Synelix.Framework.Win
{
    using System;
    using System.Windows.Forms;
    using Synelix.Database;
    using Synelix.Enterprise;

    /// <summary>
    /// 连接配置询问窗体：在打开连接配置界面之前，选择连接方式（本地/远程）。
    /// </summary>
    public class ConnectionConfigQueryForm : AncestorForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GroupBox_Type;
        private System.Windows.Forms.RadioButton RadioButton_Local;
        private System.Windows.Forms.RadioButton RadioButton_Remote;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;

        public ConnectionConfigQueryForm()
        {
            this.InitializeComponent();
            this.RadioButton_Local.Text = ConnectionInfo.ToChinese(ConnectionInfo.ConnectionType.Local) + "连接";
            this.RadioButton_Remote.Text = ConnectionInfo.ToChinese(ConnectionInfo.ConnectionType.Remote) + "连接";
        }

        /// <summary>
        /// 选中的连接方式
        /// </summary>
        public ConnectionInfo.ConnectionType ConnectionType
        {
            get
            {
                // Remote only when its button is checked; any other state, including neither
                // button checked, reads as Local.
                return this.RadioButton_Remote.Checked ? ConnectionInfo.ConnectionType.Remote : ConnectionInfo.ConnectionType.Local;
            }
            set
            {
                // For a value other than Local or Remote, both buttons end up unchecked, and the
                // getter then reports Local.
                this.RadioButton_Local.Checked = (value == ConnectionInfo.ConnectionType.Local);
                this.RadioButton_Remote.Checked = (value == ConnectionInfo.ConnectionType.Remote);
            }
        }

        /// <summary>
        /// 以连接当前的连接方式为初值显示窗体，返回对话框结果。
        /// </summary>
        public DialogResult ShowSelect(WSConnection conn, IWin32Window owner = null)
        {
            // A null connection keeps the current selection, which is Local in a freshly built
            // form.
            if (!object.ReferenceEquals(conn, null))
            {
                this.ConnectionType = conn.ConfigParams.ConnectionType;
            }
            // Without an owner, WinForms uses the active window as the dialog's owner.
            if (object.ReferenceEquals(owner, null))
            {
                return this.ShowDialog();
            }
            return this.ShowDialog(owner);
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
            this.GroupBox_Type = new System.Windows.Forms.GroupBox();
            this.RadioButton_Local = new System.Windows.Forms.RadioButton();
            this.RadioButton_Remote = new System.Windows.Forms.RadioButton();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.GroupBox_Type.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox_Type
            // 
            this.GroupBox_Type.Controls.Add(this.RadioButton_Local);
            this.GroupBox_Type.Controls.Add(this.RadioButton_Remote);
            this.GroupBox_Type.Location = new System.Drawing.Point(12, 12);
            this.GroupBox_Type.Name = "GroupBox_Type";
            this.GroupBox_Type.Size = new System.Drawing.Size(260, 80);
            this.GroupBox_Type.TabIndex = 0;
            this.GroupBox_Type.TabStop = false;
            this.GroupBox_Type.Text = "连接方式";
            // 
            // RadioButton_Local
            // 
            this.RadioButton_Local.AutoSize = true;
            this.RadioButton_Local.Checked = true;
            this.RadioButton_Local.Location = new System.Drawing.Point(20, 24);
            this.RadioButton_Local.Name = "RadioButton_Local";
            this.RadioButton_Local.Size = new System.Drawing.Size(71, 16);
            this.RadioButton_Local.TabIndex = 0;
            this.RadioButton_Local.TabStop = true;
            this.RadioButton_Local.Text = "本地连接";
            this.RadioButton_Local.UseVisualStyleBackColor = true;
            // 
            // RadioButton_Remote
            // 
            this.RadioButton_Remote.AutoSize = true;
            this.RadioButton_Remote.Location = new System.Drawing.Point(20, 50);
            this.RadioButton_Remote.Name = "RadioButton_Remote";
            this.RadioButton_Remote.Size = new System.Drawing.Size(71, 16);
            this.RadioButton_Remote.TabIndex = 1;
            this.RadioButton_Remote.Text = "远程连接";
            this.RadioButton_Remote.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(116, 104);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(75, 23);
            this.Button_OK.TabIndex = 1;
            this.Button_OK.Text = "确定";
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(197, 104);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Button_Cancel.TabIndex = 2;
            this.Button_Cancel.Text = "取消";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // ConnectionConfigQueryForm
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 139);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.GroupBox_Type);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionConfigQueryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "连接配置";
            this.GroupBox_Type.ResumeLayout(false);
            this.GroupBox_Type.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
