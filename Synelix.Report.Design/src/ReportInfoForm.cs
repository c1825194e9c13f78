/*
 * Modal dialog showing a report's title, author, Expurgator, versions, description and dates.
 * ShowEdit stores the report, copies its values into the controls and shows the form; nothing here
 * writes back to the report, so edits are reachable only through the public properties, and the OK
 * and Close buttons end the dialog by their DialogResult alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Report;

namespace Synelix.Report.Design
{
	/// <summary>
	/// 报表信息窗口
	/// </summary>
	public class ReportInfoForm : ReportAncestorForm
	{
		/// <summary>
		/// 设计器设置窗口实例
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox_User;
		private System.Windows.Forms.Label label_LastDate;
		private System.Windows.Forms.DateTimePicker dt_LastDate;
		private System.Windows.Forms.TextBox textBox_Expurgator;
		private System.Windows.Forms.Label label_Expurgator;
		private System.Windows.Forms.Label label_CreateDate;
		private System.Windows.Forms.DateTimePicker dt_CreateDate;
		private System.Windows.Forms.TextBox textBox_Author;
		private System.Windows.Forms.Label label_Author;
		private System.Windows.Forms.TextBox textBox_Title;
		private System.Windows.Forms.Label label_Title;
		private System.Windows.Forms.TextBox textBox_Description;
		private System.Windows.Forms.Label label_Description;
		private System.Windows.Forms.TextBox textBox_UserVersion;
		private System.Windows.Forms.Label label_UserVersion;
		private System.Windows.Forms.TextBox textBox_InnerVersion;
		private System.Windows.Forms.Label label_InnerVersion;
		private System.Windows.Forms.Button Button_Close;
		private System.Windows.Forms.Button Button_OK;

		/// <summary>
		/// Set by ShowEdit before ShowData reads it and null until then, so ShowData must not run
		/// first.
		/// </summary>
		private GridReport FReport;
		/// <summary>
		/// 清理正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码


		/// <summary>
		/// Both buttons carry a DialogResult and are the Accept and Cancel buttons, so Enter and
		/// Esc close the dialog with OK or Cancel without any click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox_User = new System.Windows.Forms.GroupBox();
			this.textBox_Description = new System.Windows.Forms.TextBox();
			this.label_Description = new System.Windows.Forms.Label();
			this.textBox_UserVersion = new System.Windows.Forms.TextBox();
			this.label_UserVersion = new System.Windows.Forms.Label();
			this.textBox_InnerVersion = new System.Windows.Forms.TextBox();
			this.label_InnerVersion = new System.Windows.Forms.Label();
			this.label_LastDate = new System.Windows.Forms.Label();
			this.dt_LastDate = new System.Windows.Forms.DateTimePicker();
			this.textBox_Expurgator = new System.Windows.Forms.TextBox();
			this.label_Expurgator = new System.Windows.Forms.Label();
			this.label_CreateDate = new System.Windows.Forms.Label();
			this.dt_CreateDate = new System.Windows.Forms.DateTimePicker();
			this.textBox_Author = new System.Windows.Forms.TextBox();
			this.label_Author = new System.Windows.Forms.Label();
			this.textBox_Title = new System.Windows.Forms.TextBox();
			this.label_Title = new System.Windows.Forms.Label();
			this.Button_Close = new System.Windows.Forms.Button();
			this.Button_OK = new System.Windows.Forms.Button();
			this.groupBox_User.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_User
			// 
			this.groupBox_User.Controls.Add(this.textBox_Description);
			this.groupBox_User.Controls.Add(this.label_Description);
			this.groupBox_User.Controls.Add(this.textBox_UserVersion);
			this.groupBox_User.Controls.Add(this.label_UserVersion);
			this.groupBox_User.Controls.Add(this.textBox_InnerVersion);
			this.groupBox_User.Controls.Add(this.label_InnerVersion);
			this.groupBox_User.Controls.Add(this.label_LastDate);
			this.groupBox_User.Controls.Add(this.dt_LastDate);
			this.groupBox_User.Controls.Add(this.textBox_Expurgator);
			this.groupBox_User.Controls.Add(this.label_Expurgator);
			this.groupBox_User.Controls.Add(this.label_CreateDate);
			this.groupBox_User.Controls.Add(this.dt_CreateDate);
			this.groupBox_User.Controls.Add(this.textBox_Author);
			this.groupBox_User.Controls.Add(this.label_Author);
			this.groupBox_User.Controls.Add(this.textBox_Title);
			this.groupBox_User.Controls.Add(this.label_Title);
			this.groupBox_User.Location = new System.Drawing.Point(17, 11);
			this.groupBox_User.Name = "groupBox_User";
			this.groupBox_User.Size = new System.Drawing.Size(485, 301);
			this.groupBox_User.TabIndex = 0;
			this.groupBox_User.TabStop = false;
			this.groupBox_User.Text = "报表信息";
			// 
			// textBox_Description
			// 
			this.textBox_Description.Location = new System.Drawing.Point(85, 166);
			this.textBox_Description.Multiline = true;
			this.textBox_Description.Name = "textBox_Description";
			this.textBox_Description.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Description.Size = new System.Drawing.Size(381, 119);
			this.textBox_Description.TabIndex = 15;
			// 
			// label_Description
			// 
			this.label_Description.AutoSize = true;
			this.label_Description.Location = new System.Drawing.Point(34, 169);
			this.label_Description.Name = "label_Description";
			this.label_Description.Size = new System.Drawing.Size(47, 12);
			this.label_Description.TabIndex = 14;
			this.label_Description.Text = "描述(&D)";
			// 
			// textBox_UserVersion
			// 
			this.textBox_UserVersion.Location = new System.Drawing.Point(327, 129);
			this.textBox_UserVersion.Name = "textBox_UserVersion";
			this.textBox_UserVersion.Size = new System.Drawing.Size(140, 21);
			this.textBox_UserVersion.TabIndex = 13;
			// 
			// label_UserVersion
			// 
			this.label_UserVersion.AutoSize = true;
			this.label_UserVersion.Location = new System.Drawing.Point(250, 133);
			this.label_UserVersion.Name = "label_UserVersion";
			this.label_UserVersion.Size = new System.Drawing.Size(71, 12);
			this.label_UserVersion.TabIndex = 12;
			this.label_UserVersion.Text = "用户版本(&U)";
			// 
			// textBox_InnerVersion
			// 
			this.textBox_InnerVersion.Location = new System.Drawing.Point(85, 128);
			this.textBox_InnerVersion.Name = "textBox_InnerVersion";
			this.textBox_InnerVersion.ReadOnly = true;
			this.textBox_InnerVersion.Size = new System.Drawing.Size(140, 21);
			this.textBox_InnerVersion.TabIndex = 11;
			// 
			// label_InnerVersion
			// 
			this.label_InnerVersion.AutoSize = true;
			this.label_InnerVersion.Location = new System.Drawing.Point(10, 132);
			this.label_InnerVersion.Name = "label_InnerVersion";
			this.label_InnerVersion.Size = new System.Drawing.Size(71, 12);
			this.label_InnerVersion.TabIndex = 10;
			this.label_InnerVersion.Text = "内部版本(&I)";
			// 
			// label_LastDate
			// 
			this.label_LastDate.AutoSize = true;
			this.label_LastDate.Location = new System.Drawing.Point(250, 94);
			this.label_LastDate.Name = "label_LastDate";
			this.label_LastDate.Size = new System.Drawing.Size(71, 12);
			this.label_LastDate.TabIndex = 8;
			this.label_LastDate.Text = "修订日期(&L)";
			// 
			// dt_LastDate
			// 
			this.dt_LastDate.Location = new System.Drawing.Point(327, 90);
			this.dt_LastDate.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
			this.dt_LastDate.MinDate = new System.DateTime(2012, 5, 1, 0, 0, 0, 0);
			this.dt_LastDate.Name = "dt_LastDate";
			this.dt_LastDate.ShowCheckBox = true;
			this.dt_LastDate.Size = new System.Drawing.Size(140, 21);
			this.dt_LastDate.TabIndex = 9;
			this.dt_LastDate.Value = new System.DateTime(2012, 5, 1, 0, 0, 0, 0);
			// 
			// textBox_Expurgator
			// 
			this.textBox_Expurgator.Location = new System.Drawing.Point(85, 90);
			this.textBox_Expurgator.Name = "textBox_Expurgator";
			this.textBox_Expurgator.Size = new System.Drawing.Size(140, 21);
			this.textBox_Expurgator.TabIndex = 7;
			// 
			// label_Expurgator
			// 
			this.label_Expurgator.AutoSize = true;
			this.label_Expurgator.Location = new System.Drawing.Point(22, 94);
			this.label_Expurgator.Name = "label_Expurgator";
			this.label_Expurgator.Size = new System.Drawing.Size(59, 12);
			this.label_Expurgator.TabIndex = 6;
			this.label_Expurgator.Text = "修订者(&E)";
			// 
			// label_CreateDate
			// 
			this.label_CreateDate.AutoSize = true;
			this.label_CreateDate.Location = new System.Drawing.Point(250, 58);
			this.label_CreateDate.Name = "label_CreateDate";
			this.label_CreateDate.Size = new System.Drawing.Size(71, 12);
			this.label_CreateDate.TabIndex = 4;
			this.label_CreateDate.Text = "创建日期(&R)";
			// 
			// dt_CreateDate
			// 
			this.dt_CreateDate.Location = new System.Drawing.Point(327, 54);
			this.dt_CreateDate.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
			this.dt_CreateDate.MinDate = new System.DateTime(2012, 5, 1, 0, 0, 0, 0);
			this.dt_CreateDate.Name = "dt_CreateDate";
			this.dt_CreateDate.ShowCheckBox = true;
			this.dt_CreateDate.Size = new System.Drawing.Size(140, 21);
			this.dt_CreateDate.TabIndex = 5;
			this.dt_CreateDate.Value = new System.DateTime(2012, 5, 1, 0, 0, 0, 0);
			// 
			// textBox_Author
			// 
			this.textBox_Author.Location = new System.Drawing.Point(85, 54);
			this.textBox_Author.Name = "textBox_Author";
			this.textBox_Author.Size = new System.Drawing.Size(140, 21);
			this.textBox_Author.TabIndex = 3;
			// 
			// label_Author
			// 
			this.label_Author.AutoSize = true;
			this.label_Author.Location = new System.Drawing.Point(34, 58);
			this.label_Author.Name = "label_Author";
			this.label_Author.Size = new System.Drawing.Size(47, 12);
			this.label_Author.TabIndex = 2;
			this.label_Author.Text = "作者(&A)";
			// 
			// textBox_Title
			// 
			this.textBox_Title.Location = new System.Drawing.Point(85, 20);
			this.textBox_Title.Name = "textBox_Title";
			this.textBox_Title.Size = new System.Drawing.Size(381, 21);
			this.textBox_Title.TabIndex = 1;
			// 
			// label_Title
			// 
			this.label_Title.AutoSize = true;
			this.label_Title.Location = new System.Drawing.Point(34, 23);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(47, 12);
			this.label_Title.TabIndex = 0;
			this.label_Title.Text = "标题(&T)";
			// 
			// Button_Close
			// 
			this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Button_Close.Location = new System.Drawing.Point(427, 319);
			this.Button_Close.Name = "Button_Close";
			this.Button_Close.Size = new System.Drawing.Size(75, 25);
			this.Button_Close.TabIndex = 2;
			this.Button_Close.Text = "关闭(&C)";
			this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Button_Close.UseVisualStyleBackColor = true;
			// 
			// Button_OK
			// 
			this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Button_OK.Location = new System.Drawing.Point(341, 319);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(75, 25);
			this.Button_OK.TabIndex = 1;
			this.Button_OK.Text = "确定(&O)";
			this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Button_OK.UseVisualStyleBackColor = true;
			// 
			// ReportInfoForm
			// 
			this.AcceptButton = this.Button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Button_Close;
			this.ClientSize = new System.Drawing.Size(518, 356);
			this.Controls.Add(this.Button_OK);
			this.Controls.Add(this.Button_Close);
			this.Controls.Add(this.groupBox_User);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportInfoForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "报表属性";
			this.groupBox_User.ResumeLayout(false);
			this.groupBox_User.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Windows 窗体设计器生成的代码
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public ReportInfoForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// 显示报表信息
		/// </summary>
		private void ShowData()
		{
			// 显示报表信息
			Title =	FReport.Title;
			Author = FReport.Author;
			Expurgator = FReport.Expurgator;
			InnerVersion = FReport.InnerVersion.ToString();
			UserVersion = FReport.UserVersion;
			Description = FReport.Description;
			// If either date falls outside a picker's MinDate/MaxDate range, assigning it throws;
			// both pickers then show today with their check boxes cleared. LastDate is set first,
			// so a failure there skips CreateDate entirely.
			try
			{
				LastDate = FReport.LastDate;
				CreateDate = FReport.CreateDate;
				dt_CreateDate.Checked = true;
				dt_LastDate.Checked = true;
			}
			catch
			{
				// 使用当前日期显示报表的创建日期和最后修订日期
				CreateDate = DateTime.Now.Date;
				LastDate = DateTime.Now.Date;
				
				dt_CreateDate.Checked = false;
				dt_LastDate.Checked = false;
			}
		}
		
		/// <summary>
		/// 显示编辑报表信息窗口
		/// </summary>
		/// <param name="PF"></param>
		public DialogResult ShowEdit(GridReport report, Form PF = null)
		{
			FReport = report;
			ShowData();
			// Returns OK or Cancel from the buttons; with a null PF WinForms picks the owner
			// window itself.
			return ShowDialog(PF);
		}
		
		#region Property

		/// <summary>
		/// 获取或设置窗口标题属性
		/// </summary>
		public String Title
		{
			get{
				return textBox_Title.Text;
			}
			set{
				textBox_Title.Text = value;
			}
		}
		
		/// <summary>
		/// 获取或设置窗口作者属性
		/// </summary>
		public String Author
		{
			get{
				return textBox_Author.Text;
			}
			set{
				textBox_Author.Text = value;
			}
		}
		
		/// <summary>
		/// 获取或设置窗口的创建日期属性
		/// </summary>
		public DateTime CreateDate
		{
			get{
				// The time of day is stripped here but not in LastDate, which returns the picker's
				// full value.
				return dt_CreateDate.Value.Date;
			}
			set{
				dt_CreateDate.Value = value;
			}
		}
		/// <summary>
		/// 获取或设置报表的修订者
		/// </summary>
		public String Expurgator
		{
			get{
				return textBox_Expurgator.Text;
			}
			set{
				textBox_Expurgator.Text = value;
			}
		}
		

		/// <summary>
		/// 获取或设置报表的修订日期
		/// </summary>
		public DateTime LastDate
		{
			get{
				// Neither date property reports the picker's Checked state, so through them
				// callers cannot tell an unchecked date from a set one.
				return dt_LastDate.Value;
			}
			set{
				dt_LastDate.Value = value;
			}
		}
		
		/// <summary>
		/// 获取或设置报表的内部版本
		/// </summary>
		public String InnerVersion
		{
			get{
				return textBox_InnerVersion.Text;
			}
			// The text box is read-only to the user, so only code such as this setter changes its
			// value.
			set{
				textBox_InnerVersion.Text = value;
			}
		}
		

		/// <summary>
		/// 获取或设置报表的用户版本
		/// </summary>
		public String UserVersion
		{
			get{
				return textBox_UserVersion.Text;
			}
			set{
				textBox_UserVersion.Text = value;
			}
		}

		/// <summary>
		/// 获取或设置报表的描述
		/// </summary>
		public String Description
		{
			get{
				return textBox_Description.Text;
			}
			set{
				textBox_Description.Text = value;
			}
		}
		
		#endregion Property
		

	}
}
