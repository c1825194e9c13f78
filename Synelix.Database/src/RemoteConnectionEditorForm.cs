/*
 * Modal dialog that edits the remote connection settings of a WSConnection passed in. On Shown it
 * copies ConfigParams into the controls, and edits to protocol, server or service rebuild a
 * read-only URL preview. Save writes the controls back with the connection type forced to Remote
 * and calls SaveConfigFile. Test tries the typed values on a throwaway connection and leaves the
 * edited one alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Synelix.Database
{
	/// <summary>
	/// RemoteConnectionEditorForm 的摘要说明。
	/// 
	/// </summary>
	public class RemoteConnectionEditorForm : AncestorForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbProviderType;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtService;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtProtocol;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnConnect;
		/// <summary>
		/// Read by the Shown and Save handlers, so the form has to be built with the constructor
		/// that supplies it.
		/// </summary>
		private WSConnection FConnection;

		protected override void Dispose( bool disposing )
		{
			if(disposing)
				if(components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtProtocol = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtService = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbProviderType = new System.Windows.Forms.ComboBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnConnect = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtProtocol,
            this.label5,
            this.txtURL,
            this.label4,
            this.txtService,
            this.label3,
            this.txtServer,
            this.label2,
            this.label1,
            this.cmbProviderType});
			this.groupBox1.Location = new System.Drawing.Point(11, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(353, 195);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "配置参数";
			// 
			// txtProtocol
			// 
			this.txtProtocol.Location = new System.Drawing.Point(90, 57);
			this.txtProtocol.Name = "txtProtocol";
			this.txtProtocol.Size = new System.Drawing.Size(253, 21);
			this.txtProtocol.TabIndex = 2;
			this.txtProtocol.TextChanged += new System.EventHandler(this.txtProtocol_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(31, 62);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 10;
			this.label5.Text = "通讯协议";
			// 
			// txtURL
			// 
			this.txtURL.Location = new System.Drawing.Point(90, 162);
			this.txtURL.Name = "txtURL";
			this.txtURL.ReadOnly = true;
			this.txtURL.Size = new System.Drawing.Size(253, 21);
			this.txtURL.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(37, 167);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(47, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "URL地址";
			// 
			// txtService
			// 
			this.txtService.Location = new System.Drawing.Point(90, 127);
			this.txtService.Name = "txtService";
			this.txtService.Size = new System.Drawing.Size(253, 21);
			this.txtService.TabIndex = 4;
			this.txtService.TextChanged += new System.EventHandler(this.txtProtocol_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(19, 132);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "服务程序名";
			// 
			// txtServer
			// 
			this.txtServer.Location = new System.Drawing.Point(90, 92);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(253, 21);
			this.txtServer.TabIndex = 3;
			this.txtServer.TextChanged += new System.EventHandler(this.txtProtocol_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(19, 97);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "服务器地址";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(19, 27);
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
			this.cmbProviderType.Location = new System.Drawing.Point(90, 23);
			this.cmbProviderType.Name = "cmbProviderType";
			this.cmbProviderType.Size = new System.Drawing.Size(253, 20);
			this.cmbProviderType.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(288, 216);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 25);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "关闭(&C)";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(209, 216);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 25);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "保存(&S)";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnConnect
			// 
			this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConnect.Location = new System.Drawing.Point(11, 216);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 25);
			this.btnConnect.TabIndex = 3;
			this.btnConnect.Text = "测试(&T)";
			this.btnConnect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// RemoteConnectionEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(378, 257);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemoteConnectionEditorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "远程连接配置";
			this.Shown += new System.EventHandler(this.WebConfig_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		public RemoteConnectionEditorForm() : base()
		{
			InitializeComponent();
		}

		public RemoteConnectionEditorForm(WSConnection Connection)
		{
			this.FConnection = Connection;

			InitializeComponent();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Provider.ToDataType translates the combo's SelectedIndex, not its text, so the item
		/// order Oracle, SQLServer, Access must match that mapping. The button's DialogResult of OK
		/// closes the dialog once this handler returns.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.FConnection.ConfigParams.ProviderType = Provider.ToDataType(cmbProviderType.SelectedIndex);
			this.FConnection.ConfigParams.Protocol = txtProtocol.Text;
			this.FConnection.ConfigParams.Server = txtServer.Text;
			this.FConnection.ConfigParams.Service = txtService.Text;
			this.FConnection.ConfigParams.ConnectionType = ConnectionInfo.ConnectionType.Remote;

			this.FConnection.SaveConfigFile();
		}

		/// <summary>
		/// Setting the three text boxes fires TextChanged and recomputes the URL, so the stored URL
		/// is assigned last and wins.
		/// </summary>
		private void WebConfig_Shown(object sender, System.EventArgs e)
		{
			cmbProviderType.SelectedIndex = Provider.ToInteger(this.FConnection.ConfigParams.ProviderType); 
			txtProtocol.Text = this.FConnection.ConfigParams.Protocol;
			txtServer.Text   = this.FConnection.ConfigParams.Server;
			txtService.Text  = this.FConnection.ConfigParams.Service;
			txtURL.Text		 = this.FConnection.ConfigParams.URL;
		}

		private void txtProtocol_TextChanged(object sender, System.EventArgs e)
		{
			this.txtURL.Text = String.Format("{0}://{1}/{2}", txtProtocol.Text, txtServer.Text, txtService.Text);
		}

		public void ShowDesign(string Title)
		{
			this.Text = Title;
			this.ShowDialog();
		}

		/// <summary>
		/// The finally block disposes the test connection even if Connect throws; only a false
		/// result shows the failure box, while an exception passes on to the caller.
		/// </summary>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			WSConnection FWSConnection = new WSConnection();
			
			try 
			{
				FWSConnection.ConnectionType = ConnectionInfo.ConnectionType.Local; 
				FWSConnection.ConfigParams.ConnectionType = ConnectionInfo.ConnectionType.Remote;
				FWSConnection.ConfigParams.ProviderType = Provider.ToDataType(cmbProviderType.SelectedIndex);
				FWSConnection.ConfigParams.Protocol = txtProtocol.Text;
				FWSConnection.ConfigParams.Server = txtServer.Text;
				FWSConnection.ConfigParams.Service = txtService.Text;

				bool FConnected = FWSConnection.Connect(true);

				if(FConnected)
					MessageBox.Show(this, "连接成功!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show(this, "连接失败!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				FWSConnection.Dispose();
				FWSConnection = null;
				System.GC.Collect();
			}
		}
	}
}
