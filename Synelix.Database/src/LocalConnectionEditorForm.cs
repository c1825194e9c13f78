/*
 * Edits the local database settings and licence details of a caller-supplied WSConnection. Loading
 * fills the controls from its ConfigParams. Saving checks the check code, sets the licence type,
 * copies the controls back and calls SaveConfigFile. Testing uses a separate short-lived
 * connection, so it never changes the caller's one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Enterprise;
using Microsoft.Data.ConnectionUI;

namespace Synelix.Database
{
    public class LocalConnectionEditorForm : AncestorForm
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox cmbProviderType;
        private Button btnConnectionString;
        private TextBox txtConnectionString;
        private Label label2;
        private CheckBox chkVersion;
        private CheckBox chkAuthority;
        private CheckBox chkPassword;
        private CheckBox chkUser;
        private Button btnClose;
        private Button btnSave;
        private Button btnConnect;
        private GroupBox groupBox2;
        private Button button_CPUID;
        private TextBox textBox_CPU;
        private Label label6;
        private TextBox textBox_CheckCode;
        private Label label5;
        private TextBox textBox_UserName;
        private Label label4;
        private TextBox textBox_UserCode;
        private Label label3;
        /// <summary>
        /// The caller's connection, edited in place; only the second constructor sets it, and
        /// LoadConfig and SaveConfig both read it.
        /// </summary>
        private WSConnection FConnection;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two group boxes, lists providers as Oracle, SQLServer, Access, and hooks Load
        /// plus the five click handlers while layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkVersion = new System.Windows.Forms.CheckBox();
            this.chkAuthority = new System.Windows.Forms.CheckBox();
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbProviderType = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_CPU = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_CheckCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_UserCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button_CPUID = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnConnectionString = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnConnect);
            this.groupBox1.Controls.Add(this.chkVersion);
            this.groupBox1.Controls.Add(this.chkAuthority);
            this.groupBox1.Controls.Add(this.chkPassword);
            this.groupBox1.Controls.Add(this.chkUser);
            this.groupBox1.Controls.Add(this.btnConnectionString);
            this.groupBox1.Controls.Add(this.txtConnectionString);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbProviderType);
            this.groupBox1.Location = new System.Drawing.Point(11, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "配置参数";
            // 
            // chkVersion
            // 
            this.chkVersion.AutoSize = true;
            this.chkVersion.Location = new System.Drawing.Point(266, 133);
            this.chkVersion.Name = "chkVersion";
            this.chkVersion.Size = new System.Drawing.Size(72, 16);
            this.chkVersion.TabIndex = 8;
            this.chkVersion.Text = "版本验证";
            this.chkVersion.UseVisualStyleBackColor = true;
            // 
            // chkAuthority
            // 
            this.chkAuthority.AutoSize = true;
            this.chkAuthority.Location = new System.Drawing.Point(183, 133);
            this.chkAuthority.Name = "chkAuthority";
            this.chkAuthority.Size = new System.Drawing.Size(72, 16);
            this.chkAuthority.TabIndex = 7;
            this.chkAuthority.Text = "权限验证";
            this.chkAuthority.UseVisualStyleBackColor = true;
            // 
            // chkPassword
            // 
            this.chkPassword.AutoSize = true;
            this.chkPassword.Location = new System.Drawing.Point(100, 133);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new System.Drawing.Size(72, 16);
            this.chkPassword.TabIndex = 6;
            this.chkPassword.Text = "密码验证";
            this.chkPassword.UseVisualStyleBackColor = true;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.Location = new System.Drawing.Point(17, 133);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(72, 16);
            this.chkUser.TabIndex = 5;
            this.chkUser.Text = "身份验证";
            this.chkUser.UseVisualStyleBackColor = true;
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Location = new System.Drawing.Point(17, 86);
            this.txtConnectionString.Multiline = true;
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(327, 38);
            this.txtConnectionString.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "连接串";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据库类型";
            // 
            // cmbProviderType
            // 
            this.cmbProviderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProviderType.FormattingEnabled = true;
            this.cmbProviderType.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cmbProviderType.Items.AddRange(new object[] {
            "Oracle",
            "SQLServer",
            "Access"});
            this.cmbProviderType.Location = new System.Drawing.Point(86, 28);
            this.cmbProviderType.Name = "cmbProviderType";
            this.cmbProviderType.Size = new System.Drawing.Size(259, 20);
            this.cmbProviderType.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_CPUID);
            this.groupBox2.Controls.Add(this.textBox_CPU);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textBox_CheckCode);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBox_UserName);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBox_UserCode);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(13, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(356, 156);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "用户参数";
            // 
            // textBox_CPU
            // 
            this.textBox_CPU.Location = new System.Drawing.Point(78, 84);
            this.textBox_CPU.Name = "textBox_CPU";
            this.textBox_CPU.ReadOnly = true;
            this.textBox_CPU.Size = new System.Drawing.Size(182, 21);
            this.textBox_CPU.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "验证码";
            // 
            // textBox_CheckCode
            // 
            this.textBox_CheckCode.Location = new System.Drawing.Point(78, 116);
            this.textBox_CheckCode.Name = "textBox_CheckCode";
            this.textBox_CheckCode.Size = new System.Drawing.Size(264, 21);
            this.textBox_CheckCode.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "授权码";
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Location = new System.Drawing.Point(78, 52);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(264, 21);
            this.textBox_UserName.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "用户名称";
            // 
            // textBox_UserCode
            // 
            this.textBox_UserCode.Location = new System.Drawing.Point(78, 20);
            this.textBox_UserCode.Name = "textBox_UserCode";
            this.textBox_UserCode.Size = new System.Drawing.Size(90, 21);
            this.textBox_UserCode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "用户代码";
            // 
            // button_CPUID
            // 
            this.button_CPUID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_CPUID.Location = new System.Drawing.Point(268, 82);
            this.button_CPUID.Name = "button_CPUID";
            this.button_CPUID.Size = new System.Drawing.Size(75, 25);
            this.button_CPUID.TabIndex = 6;
            this.button_CPUID.Text = "获取(&G)";
            this.button_CPUID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_CPUID.UseVisualStyleBackColor = true;
            this.button_CPUID.Click += new System.EventHandler(this.button_CPUID_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(212, 348);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(292, 348);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭(&X)";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Location = new System.Drawing.Point(267, 57);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 25);
            this.btnConnect.TabIndex = 9;
            this.btnConnect.Text = "测试(&T)";
            this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnConnectionString
            // 
            this.btnConnectionString.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnectionString.Location = new System.Drawing.Point(189, 58);
            this.btnConnectionString.Name = "btnConnectionString";
            this.btnConnectionString.Size = new System.Drawing.Size(75, 23);
            this.btnConnectionString.TabIndex = 3;
            this.btnConnectionString.Text = "配置(&C)";
            this.btnConnectionString.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConnectionString.UseVisualStyleBackColor = true;
            this.btnConnectionString.Click += new System.EventHandler(this.btnConnectionString_Click);
            // 
            // LocalConnectionEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 388);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocalConnectionEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "本地连接配置";
            this.Load += new System.EventHandler(this.frmMainWebServiceSetup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        public LocalConnectionEditorForm()
        {
            InitializeComponent();
        }

        public LocalConnectionEditorForm(WSConnection Connection)
        {
            FConnection = Connection;
            InitializeComponent();
        }

        /// <summary>
        /// The combo index doubles as the provider number through Provider.ToInteger here and
        /// Provider.ToDataType in SaveConfig, so the item order in InitializeComponent must match
        /// that numbering.
        /// </summary>
        private void LoadConfig()
        {
            cmbProviderType.SelectedIndex = Provider.ToInteger(FConnection.ConfigParams.ProviderType);
            txtConnectionString.Text = FConnection.ConfigParams.ConnectionString;
            chkUser.Checked = FConnection.ConfigParams.VerifyUser;
            chkPassword.Checked = FConnection.ConfigParams.VerifyPassword;
            chkAuthority.Checked = FConnection.ConfigParams.VerifyAuthority;
            chkVersion.Checked = FConnection.ConfigParams.VerifyVersion;
            textBox_UserCode.Text = FConnection.ConfigParams.LicenceInfo.Code;
            textBox_UserName.Text = FConnection.ConfigParams.LicenceInfo.Name;
            textBox_CheckCode.Text = FConnection.ConfigParams.LicenceInfo.ID;
        }

        /// <summary>
        /// Forces the connection type to Local whatever was stored before, and calls SaveConfigFile
        /// only after every value is set; the CPU box is not stored.
        /// </summary>
        private void SaveConfig()
        {
            FConnection.ConfigParams.ProviderType = Provider.ToDataType(cmbProviderType.SelectedIndex);
            FConnection.ConfigParams.ConnectionString = txtConnectionString.Text;
            FConnection.ConfigParams.VerifyUser = chkUser.Checked;
            FConnection.ConfigParams.VerifyPassword = chkPassword.Checked;
            FConnection.ConfigParams.VerifyAuthority = chkAuthority.Checked;
            FConnection.ConfigParams.VerifyVersion = chkVersion.Checked;
            FConnection.ConfigParams.ConnectionType = ConnectionInfo.ConnectionType.Local;
            FConnection.ConfigParams.LicenceInfo.Code = textBox_UserCode.Text;
            FConnection.ConfigParams.LicenceInfo.Name = textBox_UserName.Text;
            FConnection.ConfigParams.LicenceInfo.ID = textBox_CheckCode.Text;

            FConnection.SaveConfigFile();
        }

        private void frmMainWebServiceSetup_Load(object sender, EventArgs e)
        {
            // Gives the list a valid selection before LoadConfig replaces it with the stored
            // provider.
            cmbProviderType.SelectedIndex = 0;
            LoadConfig();
        }

        private void btnConnectionString_Click(object sender, EventArgs e)
        {
            DataConnectionDialog dcd = new DataConnectionDialog();
            DataSource.AddStandardDataSources(dcd);
            // Only OK replaces the text, so cancelling keeps the old string; the provider combo is
            // not changed to match the chosen source.
            if (DataConnectionDialog.Show(dcd, this) == DialogResult.OK)
            {
                txtConnectionString.Text = dcd.ConnectionString;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The expected check code is worked out from the user code and name. A match marks the
            // install as licensed; with no code or name there is none (GetCheckCodeWithCPU gives "").
            string Code = LicenceType.GetCheckCodeWithCPU(textBox_UserCode.Text, textBox_UserName.Text);
            if (Code.Length > 0 && Code == textBox_CheckCode.Text)
            {
                FConnection.ConfigParams.LicenceInfo.Code = textBox_UserCode.Text;
                FConnection.ConfigParams.LicenceInfo.Name = textBox_UserName.Text;
                FConnection.ConfigParams.LicenceInfo.ID = Code;
                FConnection.ConfigParams.LicenceInfo.LicenceDataType = LicenceType.DataType.Licence;
            }
            else
            {
                // A mismatch, an empty computed code included, asks first. Any answer but Yes
                // returns with nothing changed and the form still open, and Yes records the entry
                // as Training.
                if (MessageBox.Show(this, "授权码不正确, 是否继续保存?", "询问信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                FConnection.ConfigParams.LicenceInfo.Code = textBox_UserCode.Text;
                FConnection.ConfigParams.LicenceInfo.Name = textBox_UserName.Text;
                FConnection.ConfigParams.LicenceInfo.ID = Code;
                FConnection.ConfigParams.LicenceInfo.LicenceDataType = LicenceType.DataType.Training;
            }
            FConnection.Connected = false;
            // SaveConfig copies Code, Name and ID from the text boxes again, so the stored ID is
            // the check-code text in both branches.
            SaveConfig();
            Close();
        }

        /// <summary>
        /// Returns only after the modal dialog closes; its result is not passed back.
        /// </summary>
        public void ShowDesign(string Title)
        {
            Text = Title;
            ShowDialog();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Built only from the current, unsaved combo and text values, so a string can be tried
            // without touching FConnection or the config file.
            WSConnection mConnection = new WSConnection();
            try
            {
                mConnection.ConfigParams.ConnectionType = ConnectionInfo.ConnectionType.Local;
                mConnection.ConfigParams.ProviderType = Provider.ToDataType(cmbProviderType.SelectedIndex);
                mConnection.ConfigParams.ConnectionString = txtConnectionString.Text;
                Boolean Result = mConnection.Connect(false);
                if (Result)
                    MessageBox.Show(this, "连接成功!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(this, "连接失败!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Runs even when Connect throws; that exception is not caught here and still
                // reaches the caller.
                mConnection.Dispose();
                mConnection = null;
                System.GC.Collect();
            }
        }


        private void button_CPUID_Click(object sender, EventArgs e)
        {
            // The CPU box is read-only, so this button is the only way it gets text.
            textBox_CPU.Text = SystemTool.GetCPUInfo();
        }
    }
}
