/*
 * Edits one age-group record in a dialog bound to an AgeGroupFrame and its grid. Insert mode
 * pre-fills order and code from the grid's row count, and show mode copies the grid's current row
 * into the controls. After each insert the fields are advanced so another record can be typed. The
 * code is split into a read-only sport-code prefix and an editable suffix, which the Code property
 * joins and splits. CheckValues runs before every Insert or Update call to the frame.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;

using Province.CYSAVEX.GameManage.Database;
using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameManage.Win 
{
	public class AgeGroupEditForm : EditForm
	{
		private IContainer components;
		private TextBox TextBox_Name;
		private TextBox TextBox_Code;
		private TextBox TextBox_Order;
		private Label Lable_Code;
		private Label Lable_Name;
		private Label Lable_Order;
		private DateTimePicker DateTimePicker_EndDate;
		private Label Lable_EndDate;
		private Label Label_BeginDate;
		private TextBox TextBox_SportCode;
		private DateTimePicker DateTimePicker_BeginDate;

		public AgeGroupEditForm()
		{
			InitializeComponent();
		}

        public AgeGroupEditForm(BSFrame frame)
            : base(frame)            
        {
            InitializeComponent();
            // Each box is limited to its field width. The code box gets that width minus the
            // sport-code prefix, so a full suffix makes Code exactly FieldWidth long, which
            // CheckValues requires.
            TextBox_Order.MaxLength = AgeGroup.Order.FieldWidth;
            TextBox_Code.MaxLength = AgeGroup.Code.FieldWidth - SportCode.Length;
            TextBox_Name.MaxLength = AgeGroup.Name.FieldWidth;
        }

		private void CheckValues()
		{
            // The rules are checked in this order, and the first failure throws with the field's
            // display name in the message. An EndDate equal to BeginDate passes.
            if (Order < 0)
                throw new Exception("请正确输入[" + AgeGroup.Order.DisplayName + "]!");
            if (Code.Length != AgeGroup.Code.FieldWidth)
                throw new Exception("[" + AgeGroup.Code.DisplayName + "]必须为[" + AgeGroup.Code.FieldWidth + "]位字符!");
			if (AgeGroupName.Length == 0)
				throw new Exception("请输入[" + AgeGroup.Name.DisplayName + "]!");
			if (EndDate < BeginDate)
				throw new Exception("[" + AgeGroup.EndDate.DisplayName + "]不能小于[" + AgeGroup.BeginDate.DisplayName + "]!");
		}


		protected override void DoShowInsert()
		{
			base.DoShowInsert ();
			this.TextBox_SportCode.Text = SportCode;
			// Example: with 3 grid rows and a sport code such as "01", Order becomes 4 and Code
			// becomes "0104". The Code setter then leaves "04" in the editable box.
			Order = Grid.Rows.Count + 1;
            Code = SportCode + ((int)(Grid.Rows.Count + 1)).ToString().PadLeft(2, '0');
		}

        protected override void DoShowData()
		{
			base.DoShowData ();
            // Each value is looked up in the current row by its column name from the frame's
            // AgeGroupIntf, then converted from its string form.
            Order = Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as AgeGroupIntf).Order.FieldName].Value.ToString());
            Code = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as AgeGroupIntf).Code.FieldName].Value.ToString();
            AgeGroupName = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as AgeGroupIntf).Name.FieldName].Value.ToString();
            BeginDate = Convert.ToDateTime(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as AgeGroupIntf).BeginDate.FieldName].Value.ToString());
            EndDate = Convert.ToDateTime(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as AgeGroupIntf).EndDate.FieldName].Value.ToString());
		}

        protected override void DoAfterInsert()
        {
            base.DoAfterInsert();
            // Prepares the form for the following entry: the order goes up by one, the code is
            // passed through StringTool.PlusString, and the name is cleared. Both dates stay as
            // entered.
            Order += 1;
            Code = StringTool.PlusString(Code);
            AgeGroupName = "";
        }

		protected override void DoInsertData()
		{
            CheckValues();
            (DataSetFrame as AgeGroupFrame).Insert(Order, Code, AgeGroupName,
                BeginDate, EndDate);
		} 

		protected override void DoUpdateData()
		{
            CheckValues();
            (DataSetFrame as AgeGroupFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value, Order,
                Code, AgeGroupName, BeginDate, EndDate);
		} 

		protected int Order
		{
			get { return ConvertTool.TryToInt32(TextBox_Order.Text, 0); }
			set { TextBox_Order.Text = value.ToString(); }
		}

		protected string SportCode
		{
			get { return (DataFrame as AgeGroupFrame).SportCode; }
		}

		protected string Code
		{
			// The getter joins SportCode and the trimmed suffix. The setter drops the first two
			// characters of the value and shows the rest, so it expects a two-character prefix.
			get { return SportCode + TextBox_Code.Text.Trim(); }
			set { TextBox_Code.Text = value.Substring(2, value.Length - 2); }
		}

		protected string AgeGroupName
		{
			get { return TextBox_Name.Text.Trim(); }
			set { TextBox_Name.Text = value; }
		}

		protected DateTime BeginDate
		{
			// Only the date part is returned, so the time of day in either picker never affects
			// the EndDate check.
			get { return DateTimePicker_BeginDate.Value.Date; }
			set { DateTimePicker_BeginDate.Value = value; }
		}

		protected DateTime EndDate
		{
			get { return DateTimePicker_EndDate.Value.Date; }
			set { DateTimePicker_EndDate.Value = value; }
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
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.TextBox_Code = new System.Windows.Forms.TextBox();
            this.TextBox_Order = new System.Windows.Forms.TextBox();
            this.Lable_Code = new System.Windows.Forms.Label();
            this.Lable_Name = new System.Windows.Forms.Label();
            this.Lable_Order = new System.Windows.Forms.Label();
            this.DateTimePicker_EndDate = new System.Windows.Forms.DateTimePicker();
            this.Lable_EndDate = new System.Windows.Forms.Label();
            this.Label_BeginDate = new System.Windows.Forms.Label();
            this.TextBox_SportCode = new System.Windows.Forms.TextBox();
            this.DateTimePicker_BeginDate = new System.Windows.Forms.DateTimePicker();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(401, 167);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(409, 193);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 138);
            this.BottomPanel.Size = new System.Drawing.Size(395, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(340, 210);
            this.Button_Close.TabIndex = 6;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.DateTimePicker_BeginDate);
            this.EditPanel.Controls.Add(this.TextBox_SportCode);
            this.EditPanel.Controls.Add(this.DateTimePicker_EndDate);
            this.EditPanel.Controls.Add(this.Lable_EndDate);
            this.EditPanel.Controls.Add(this.Label_BeginDate);
            this.EditPanel.Controls.Add(this.TextBox_Name);
            this.EditPanel.Controls.Add(this.TextBox_Code);
            this.EditPanel.Controls.Add(this.TextBox_Order);
            this.EditPanel.Controls.Add(this.Lable_Code);
            this.EditPanel.Controls.Add(this.Lable_Name);
            this.EditPanel.Controls.Add(this.Lable_Order);
            this.EditPanel.Size = new System.Drawing.Size(395, 135);
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.Location = new System.Drawing.Point(64, 52);
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(318, 21);
            this.TextBox_Name.TabIndex = 3;
            // 
            // TextBox_Code
            // 
            this.TextBox_Code.Location = new System.Drawing.Point(341, 16);
            this.TextBox_Code.Name = "TextBox_Code";
            this.TextBox_Code.Size = new System.Drawing.Size(41, 21);
            this.TextBox_Code.TabIndex = 2;
            // 
            // TextBox_Order
            // 
            this.TextBox_Order.Location = new System.Drawing.Point(64, 16);
            this.TextBox_Order.Name = "TextBox_Order";
            this.TextBox_Order.Size = new System.Drawing.Size(56, 21);
            this.TextBox_Order.TabIndex = 1;
            // 
            // Lable_Code
            // 
            this.Lable_Code.AutoSize = true;
            this.Lable_Code.Location = new System.Drawing.Point(281, 20);
            this.Lable_Code.Name = "Lable_Code";
            this.Lable_Code.Size = new System.Drawing.Size(29, 12);
            this.Lable_Code.TabIndex = 16;
            this.Lable_Code.Text = "代码";
            this.Lable_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Name
            // 
            this.Lable_Name.AutoSize = true;
            this.Lable_Name.Location = new System.Drawing.Point(29, 55);
            this.Lable_Name.Name = "Lable_Name";
            this.Lable_Name.Size = new System.Drawing.Size(29, 12);
            this.Lable_Name.TabIndex = 18;
            this.Lable_Name.Text = "名称";
            this.Lable_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Order
            // 
            this.Lable_Order.AutoSize = true;
            this.Lable_Order.Location = new System.Drawing.Point(29, 20);
            this.Lable_Order.Name = "Lable_Order";
            this.Lable_Order.Size = new System.Drawing.Size(29, 12);
            this.Lable_Order.TabIndex = 17;
            this.Lable_Order.Text = "次序";
            this.Lable_Order.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DateTimePicker_EndDate
            // 
            this.DateTimePicker_EndDate.Location = new System.Drawing.Point(254, 87);
            this.DateTimePicker_EndDate.Name = "DateTimePicker_EndDate";
            this.DateTimePicker_EndDate.Size = new System.Drawing.Size(128, 21);
            this.DateTimePicker_EndDate.TabIndex = 5;
            // 
            // Lable_EndDate
            // 
            this.Lable_EndDate.AutoSize = true;
            this.Lable_EndDate.Location = new System.Drawing.Point(195, 92);
            this.Lable_EndDate.Name = "Lable_EndDate";
            this.Lable_EndDate.Size = new System.Drawing.Size(53, 12);
            this.Lable_EndDate.TabIndex = 49;
            this.Lable_EndDate.Text = "截止日期";
            this.Lable_EndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_BeginDate
            // 
            this.Label_BeginDate.AutoSize = true;
            this.Label_BeginDate.Location = new System.Drawing.Point(5, 93);
            this.Label_BeginDate.Name = "Label_BeginDate";
            this.Label_BeginDate.Size = new System.Drawing.Size(53, 12);
            this.Label_BeginDate.TabIndex = 48;
            this.Label_BeginDate.Text = "开始日期";
            this.Label_BeginDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_SportCode
            // 
            this.TextBox_SportCode.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TextBox_SportCode.Location = new System.Drawing.Point(316, 16);
            this.TextBox_SportCode.Name = "TextBox_SportCode";
            this.TextBox_SportCode.ReadOnly = true;
            this.TextBox_SportCode.Size = new System.Drawing.Size(23, 21);
            this.TextBox_SportCode.TabIndex = 51;
            this.TextBox_SportCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DateTimePicker_BeginDate
            // 
            this.DateTimePicker_BeginDate.Location = new System.Drawing.Point(63, 87);
            this.DateTimePicker_BeginDate.Name = "DateTimePicker_BeginDate";
            this.DateTimePicker_BeginDate.Size = new System.Drawing.Size(128, 21);
            this.DateTimePicker_BeginDate.TabIndex = 4;
            // 
            // AgeGroupEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(423, 247);
            this.Name = "AgeGroupEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
	}
}
