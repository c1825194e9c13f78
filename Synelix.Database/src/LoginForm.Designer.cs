namespace Synelix.Database
{
	partial class LoginForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox GroupBox_Login;
		private System.Windows.Forms.Label Lable_Password;
		private System.Windows.Forms.TextBox TextBox_Password;
		private System.Windows.Forms.Label Lable_User;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.CheckBox CheckBox_User;
		private System.Windows.Forms.CheckBox CheckBox_Password;
		private System.Windows.Forms.ComboBox comboBox_User;
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name = "disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.GroupBox_Login = new System.Windows.Forms.GroupBox();
			this.comboBox_User = new System.Windows.Forms.ComboBox();
			this.CheckBox_User = new System.Windows.Forms.CheckBox();
			this.CheckBox_Password = new System.Windows.Forms.CheckBox();
			this.Lable_Password = new System.Windows.Forms.Label();
			this.TextBox_Password = new System.Windows.Forms.TextBox();
			this.Lable_User = new System.Windows.Forms.Label();
			this.Button_OK = new System.Windows.Forms.Button();
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.GroupBox_Login.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBox_Login
			// 
			this.GroupBox_Login.Controls.Add(this.comboBox_User);
			this.GroupBox_Login.Controls.Add(this.CheckBox_User);
			this.GroupBox_Login.Controls.Add(this.CheckBox_Password);
			this.GroupBox_Login.Controls.Add(this.Lable_Password);
			this.GroupBox_Login.Controls.Add(this.TextBox_Password);
			this.GroupBox_Login.Controls.Add(this.Lable_User);
			this.GroupBox_Login.Location = new System.Drawing.Point(17, 12);
			this.GroupBox_Login.Name = "GroupBox_Login";
			this.GroupBox_Login.Size = new System.Drawing.Size(234, 163);
			this.GroupBox_Login.TabIndex = 0;
			this.GroupBox_Login.TabStop = false;
			this.GroupBox_Login.Text = "请输入登录帐号与密码";
			// 
			// comboBox_User
			// 
			this.comboBox_User.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.comboBox_User.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBox_User.FormattingEnabled = true;
			this.comboBox_User.Location = new System.Drawing.Point(55, 32);
			this.comboBox_User.Name = "comboBox_User";
			this.comboBox_User.Size = new System.Drawing.Size(163, 20);
			this.comboBox_User.TabIndex = 1;
			this.comboBox_User.SelectedIndexChanged += new System.EventHandler(this.comboBox_User_SelectedIndexChanged);
			// 
			// CheckBox_User
			// 
			this.CheckBox_User.AutoSize = true;
			this.CheckBox_User.Location = new System.Drawing.Point(16, 106);
			this.CheckBox_User.Name = "CheckBox_User";
			this.CheckBox_User.Size = new System.Drawing.Size(186, 16);
			this.CheckBox_User.TabIndex = 4;
			this.CheckBox_User.Text = "记住帐号,以便下次使用(推荐)";
			this.CheckBox_User.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Password
			// 
			this.CheckBox_Password.AutoSize = true;
			this.CheckBox_Password.Location = new System.Drawing.Point(16, 133);
			this.CheckBox_Password.Name = "CheckBox_Password";
			this.CheckBox_Password.Size = new System.Drawing.Size(198, 16);
			this.CheckBox_Password.TabIndex = 5;
			this.CheckBox_Password.Text = "记住密码,以便下次使用(不推荐)";
			this.CheckBox_Password.UseVisualStyleBackColor = true;
			this.CheckBox_Password.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
			// 
			// Lable_Password
			// 
			this.Lable_Password.AutoSize = true;
			this.Lable_Password.Location = new System.Drawing.Point(16, 71);
			this.Lable_Password.Name = "Lable_Password";
			this.Lable_Password.Size = new System.Drawing.Size(29, 12);
			this.Lable_Password.TabIndex = 2;
			this.Lable_Password.Text = "密码";
			// 
			// TextBox_Password
			// 
			this.TextBox_Password.Location = new System.Drawing.Point(55, 67);
			this.TextBox_Password.Name = "TextBox_Password";
			this.TextBox_Password.Size = new System.Drawing.Size(163, 21);
			this.TextBox_Password.TabIndex = 3;
			this.TextBox_Password.UseSystemPasswordChar = true;
			// 
			// Lable_User
			// 
			this.Lable_User.AutoSize = true;
			this.Lable_User.Location = new System.Drawing.Point(16, 36);
			this.Lable_User.Name = "Lable_User";
			this.Lable_User.Size = new System.Drawing.Size(29, 12);
			this.Lable_User.TabIndex = 0;
			this.Lable_User.Text = "帐号";
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Button_OK.Location = new System.Drawing.Point(269, 20);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(75, 25);
			this.Button_OK.TabIndex = 1;
			this.Button_OK.Text = "登录(&L)";
			this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Button_Cancel.Location = new System.Drawing.Point(269, 58);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(75, 25);
			this.Button_Cancel.TabIndex = 2;
			this.Button_Cancel.Text = "取消(&C)";
			this.Button_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// LoginForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(362, 189);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this.Button_OK);
			this.Controls.Add(this.GroupBox_Login);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "用户登录";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
			this.Load += new System.EventHandler(this.LoginForm_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LoginForm_KeyUp);
			this.GroupBox_Login.ResumeLayout(false);
			this.GroupBox_Login.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
