/*
 * Edits the order, code and name of one event-item record in a dialog bound to an EventItemFrame
 * and its grid. DoShowData copies the grid's current row into the controls. DoUpdateData validates
 * them with CheckValues, then hands them with the row ID to the frame's Update. The code is an
 * age-group prefix, shown in a disabled box, followed by an editable suffix.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;

using Province.CYSAVEX.GameManage.Database;
using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameManage.Win 
{
	public class EventItemEditForm : EditForm
	{
		private IContainer components;
		private TextBox TextBox_Name;
		private TextBox TextBox_Code;
		private TextBox TextBox_Order;
		private Label Lable_Code;
		private Label Lable_Name;
		private Label Lable_Order;
        private TextBox textBox_AgeGroupCode;

		public EventItemEditForm()
		{
			InitializeComponent();
		}

        public EventItemEditForm(BSFrame frame)
            : base(frame)            
        {
            InitializeComponent();
            // The prefix box is filled once, here, from the frame's AgeGroupCode. The suffix box
            // is limited so that prefix plus suffix can reach the code field width.
            textBox_AgeGroupCode.Text = AgeGroupCode;
            TextBox_Code.MaxLength = EventItem.Code.FieldWidth - AgeGroupCode.Length;
            TextBox_Name.MaxLength = EventItem.Name.FieldWidth;
        }

        private void CheckValues()
        {
            if (Order < 0)
                throw new Exception("请正确输入[" + EventItem.Order.DisplayName + "]!");
            // Code includes the age-group prefix, so this length check counts the prefix too.
            if (Code.Length != EventItem.Code.FieldWidth)
                throw new Exception("[" + EventItem.Code.DisplayName + "]必须为[" + EventItem.Code.FieldWidth + "]位字符!");
            if (EventItemName.Length == 0)
                throw new Exception("请输入[" + EventItem.Name.DisplayName + "]!");
        }

        protected override void DoShowData()
        {
            base.DoShowData();
            Order = Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as EventItemIntf).Order.FieldName].Value.ToString());
            Code = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as EventItemIntf).Code.FieldName].Value.ToString();
            EventItemName = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as EventItemIntf).Name.FieldName].Value.ToString();
        }

		/// <summary>
		/// If any value breaks a rule, CheckValues throws before the frame is touched. Otherwise
		/// the current row's ID selects the record to update.
		/// </summary>
		protected override void DoUpdateData()
		{
			CheckValues();
			(DataSetFrame as EventItemFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value, Order, Code, EventItemName);
		} 

		protected int Order
		{
			get { return ConvertTool.TryToInt32(TextBox_Order.Text, 0); }
			set { TextBox_Order.Text = value.ToString(); }
		}

        protected string AgeGroupCode
        {
            get { return (DataFrame as EventItemFrame).AgeGroupCode; }
        }

		protected string Code
		{
			get { return AgeGroupCode + TextBox_Code.Text.Trim(); }
			// The setter strips the first four characters and the getter prepends AgeGroupCode, so
			// the stored code is expected to start with a four-character prefix.
			set { TextBox_Code.Text = value.Substring(4, value.Length - 4); }
		}

		protected string EventItemName
		{
			get { return TextBox_Name.Text.Trim(); }
			set { TextBox_Name.Text = value; }
		}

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(EventItemEditForm));
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.TextBox_Code = new System.Windows.Forms.TextBox();
            this.TextBox_Order = new System.Windows.Forms.TextBox();
            this.Lable_Code = new System.Windows.Forms.Label();
            this.Lable_Name = new System.Windows.Forms.Label();
            this.Lable_Order = new System.Windows.Forms.Label();
            this.textBox_AgeGroupCode = new System.Windows.Forms.TextBox();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(353, 127);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(361, 153);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 98);
            this.BottomPanel.Size = new System.Drawing.Size(347, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("Button_Close.Image")));
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(292, 170);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.textBox_AgeGroupCode);
            this.EditPanel.Controls.Add(this.TextBox_Name);
            this.EditPanel.Controls.Add(this.TextBox_Code);
            this.EditPanel.Controls.Add(this.TextBox_Order);
            this.EditPanel.Controls.Add(this.Lable_Code);
            this.EditPanel.Controls.Add(this.Lable_Name);
            this.EditPanel.Controls.Add(this.Lable_Order);
            this.EditPanel.Size = new System.Drawing.Size(347, 95);
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.Location = new System.Drawing.Point(48, 57);
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(273, 21);
            this.TextBox_Name.TabIndex = 3;
            // 
            // TextBox_Code
            // 
            this.TextBox_Code.Location = new System.Drawing.Point(278, 21);
            this.TextBox_Code.Name = "TextBox_Code";
            this.TextBox_Code.Size = new System.Drawing.Size(43, 21);
            this.TextBox_Code.TabIndex = 2;
            // 
            // TextBox_Order
            // 
            this.TextBox_Order.Location = new System.Drawing.Point(48, 21);
            this.TextBox_Order.Name = "TextBox_Order";
            this.TextBox_Order.Size = new System.Drawing.Size(59, 21);
            this.TextBox_Order.TabIndex = 1;
            // 
            // Lable_Code
            // 
            this.Lable_Code.AutoSize = true;
            this.Lable_Code.Location = new System.Drawing.Point(197, 25);
            this.Lable_Code.Name = "Lable_Code";
            this.Lable_Code.Size = new System.Drawing.Size(29, 12);
            this.Lable_Code.TabIndex = 28;
            this.Lable_Code.Text = "代码";
            this.Lable_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Name
            // 
            this.Lable_Name.AutoSize = true;
            this.Lable_Name.Location = new System.Drawing.Point(13, 61);
            this.Lable_Name.Name = "Lable_Name";
            this.Lable_Name.Size = new System.Drawing.Size(29, 12);
            this.Lable_Name.TabIndex = 30;
            this.Lable_Name.Text = "名称";
            this.Lable_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Order
            // 
            this.Lable_Order.AutoSize = true;
            this.Lable_Order.Location = new System.Drawing.Point(13, 25);
            this.Lable_Order.Name = "Lable_Order";
            this.Lable_Order.Size = new System.Drawing.Size(29, 12);
            this.Lable_Order.TabIndex = 29;
            this.Lable_Order.Text = "次序";
            this.Lable_Order.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_AgeGroupCode
            // 
            this.textBox_AgeGroupCode.Enabled = false;
            this.textBox_AgeGroupCode.Location = new System.Drawing.Point(230, 21);
            this.textBox_AgeGroupCode.Name = "textBox_AgeGroupCode";
            this.textBox_AgeGroupCode.Size = new System.Drawing.Size(45, 21);
            this.textBox_AgeGroupCode.TabIndex = 31;
            // 
            // EventItemEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(375, 207);
            this.Name = "EventItemEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        
		#endregion
	}
}
