/*
 * Modal dialog that changes the logged-in operator's password through
 * GlobalDatabase.LocalConnection. The constructor shows the connection's user code in a read-only
 * box. The OK handler first checks that the new password and the confirmation match, then asks the
 * connection to change the password. On success it updates the cached UserInfo and closes with
 * DialogResult.OK. On any other result it shows the localized reason and stays open, so the user
 * can retry or leave with Cancel.
 */
namespace Synelix.Framework.Win
{
    using System;
    using System.Windows.Forms;
    using Synelix.Database;
    using Synelix.Enterprise;

    /// <summary>
    /// 修改密码窗体：修改当前登录操作员在本地连接上的密码。
    /// </summary>
    public class ChangePasswordForm : AncestorForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label Label_User;
        private System.Windows.Forms.TextBox TextBox_User;
        private System.Windows.Forms.Label Label_OldPassword;
        private System.Windows.Forms.TextBox TextBox_OldPassword;
        private System.Windows.Forms.Label Label_NewPassword;
        private System.Windows.Forms.TextBox TextBox_NewPassword;
        private System.Windows.Forms.Label Label_ConfirmPassword;
        private System.Windows.Forms.TextBox TextBox_ConfirmPassword;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;

        public ChangePasswordForm()
        {
            this.InitializeComponent();
            // With no local connection the operator box stays empty.
            if (!object.ReferenceEquals(GlobalDatabase.LocalConnection, null))
            {
                this.TextBox_User.Text = GlobalDatabase.LocalConnection.UserInfo.Code;
            }
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // Plain ordinal string comparison, so case matters, and two empty boxes count as a
            // match and pass through.
            if (this.TextBox_NewPassword.Text != this.TextBox_ConfirmPassword.Text)
            {
                MessageBox.Show(this, "两次输入的新密码不一致！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.TextBox_ConfirmPassword.Focus();
                return;
            }

            // The user code comes from the connection, not from the read-only text box, so what
            // the box shows never affects the call.
            UserLogin.DataType result = GlobalDatabase.LocalConnection.ChangePassword(
                GlobalDatabase.LocalConnection.UserInfo.Code,
                this.TextBox_OldPassword.Text,
                this.TextBox_NewPassword.Text);

            if (result == UserLogin.DataType.OK)
            {
                // The cached password is updated only on an OK result, keeping UserInfo in step
                // with the new password.
                GlobalDatabase.LocalConnection.UserInfo.Password = this.TextBox_NewPassword.Text;
                MessageBox.Show(this, "密码修改成功！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The form stays open with the entered values, so the user can correct the old
                // password and press OK again.
                MessageBox.Show(this, string.Format("密码修改失败：{0}", UserLogin.ToLocal(result)), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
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
            this.Label_User = new System.Windows.Forms.Label();
            this.TextBox_User = new System.Windows.Forms.TextBox();
            this.Label_OldPassword = new System.Windows.Forms.Label();
            this.TextBox_OldPassword = new System.Windows.Forms.TextBox();
            this.Label_NewPassword = new System.Windows.Forms.Label();
            this.TextBox_NewPassword = new System.Windows.Forms.TextBox();
            this.Label_ConfirmPassword = new System.Windows.Forms.Label();
            this.TextBox_ConfirmPassword = new System.Windows.Forms.TextBox();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Label_User
            // 
            this.Label_User.AutoSize = true;
            this.Label_User.Location = new System.Drawing.Point(20, 22);
            this.Label_User.Name = "Label_User";
            this.Label_User.Size = new System.Drawing.Size(53, 12);
            this.Label_User.TabIndex = 0;
            this.Label_User.Text = "操作员：";
            // 
            // TextBox_User
            // 
            this.TextBox_User.Location = new System.Drawing.Point(100, 18);
            this.TextBox_User.Name = "TextBox_User";
            this.TextBox_User.ReadOnly = true;
            this.TextBox_User.Size = new System.Drawing.Size(160, 21);
            this.TextBox_User.TabIndex = 1;
            this.TextBox_User.TabStop = false;
            // 
            // Label_OldPassword
            // 
            this.Label_OldPassword.AutoSize = true;
            this.Label_OldPassword.Location = new System.Drawing.Point(20, 52);
            this.Label_OldPassword.Name = "Label_OldPassword";
            this.Label_OldPassword.Size = new System.Drawing.Size(53, 12);
            this.Label_OldPassword.TabIndex = 2;
            this.Label_OldPassword.Text = "原密码：";
            // 
            // TextBox_OldPassword
            // 
            this.TextBox_OldPassword.Location = new System.Drawing.Point(100, 48);
            this.TextBox_OldPassword.Name = "TextBox_OldPassword";
            this.TextBox_OldPassword.PasswordChar = '*';
            this.TextBox_OldPassword.Size = new System.Drawing.Size(160, 21);
            this.TextBox_OldPassword.TabIndex = 3;
            // 
            // Label_NewPassword
            // 
            this.Label_NewPassword.AutoSize = true;
            this.Label_NewPassword.Location = new System.Drawing.Point(20, 82);
            this.Label_NewPassword.Name = "Label_NewPassword";
            this.Label_NewPassword.Size = new System.Drawing.Size(53, 12);
            this.Label_NewPassword.TabIndex = 4;
            this.Label_NewPassword.Text = "新密码：";
            // 
            // TextBox_NewPassword
            // 
            this.TextBox_NewPassword.Location = new System.Drawing.Point(100, 78);
            this.TextBox_NewPassword.Name = "TextBox_NewPassword";
            this.TextBox_NewPassword.PasswordChar = '*';
            this.TextBox_NewPassword.Size = new System.Drawing.Size(160, 21);
            this.TextBox_NewPassword.TabIndex = 5;
            // 
            // Label_ConfirmPassword
            // 
            this.Label_ConfirmPassword.AutoSize = true;
            this.Label_ConfirmPassword.Location = new System.Drawing.Point(20, 112);
            this.Label_ConfirmPassword.Name = "Label_ConfirmPassword";
            this.Label_ConfirmPassword.Size = new System.Drawing.Size(65, 12);
            this.Label_ConfirmPassword.TabIndex = 6;
            this.Label_ConfirmPassword.Text = "确认密码：";
            // 
            // TextBox_ConfirmPassword
            // 
            this.TextBox_ConfirmPassword.Location = new System.Drawing.Point(100, 108);
            this.TextBox_ConfirmPassword.Name = "TextBox_ConfirmPassword";
            this.TextBox_ConfirmPassword.PasswordChar = '*';
            this.TextBox_ConfirmPassword.Size = new System.Drawing.Size(160, 21);
            this.TextBox_ConfirmPassword.TabIndex = 7;
            // 
            // Button_OK
            // 
            this.Button_OK.Location = new System.Drawing.Point(104, 146);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(75, 23);
            this.Button_OK.TabIndex = 8;
            this.Button_OK.Text = "确定";
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(185, 146);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.Button_Cancel.TabIndex = 9;
            this.Button_Cancel.Text = "取消";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // ChangePasswordForm
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 186);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.TextBox_ConfirmPassword);
            this.Controls.Add(this.Label_ConfirmPassword);
            this.Controls.Add(this.TextBox_NewPassword);
            this.Controls.Add(this.Label_NewPassword);
            this.Controls.Add(this.TextBox_OldPassword);
            this.Controls.Add(this.Label_OldPassword);
            this.Controls.Add(this.TextBox_User);
            this.Controls.Add(this.Label_User);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePasswordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
