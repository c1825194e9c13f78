/*
 * Dialog for adding and editing one global game-config row with order, name, value and
 * description. The framework calls DoShowData to copy the grid's current row into the text boxes,
 * or DoShowInsert to prefill a new entry. DoInsertData and DoUpdateData validate through
 * CheckValues, then pass the trimmed values to the GameConfigFrame. After each insert the fields
 * are cleared and the order is stepped, so several rows can be entered in sequence.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameManage.Business;
using System.Data.Common;
using static Synelix.Database.Provider;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 基础配置-全局变量设置信息编辑窗体
    /// </summary>
    public class GameConfigEditForm : EditForm
    {
        private System.ComponentModel.IContainer components;

        private Label lable_Name;
        private TextBox TextBox_Name;
        private Label lable_Order;
        private TextBox TextBox_Order;
        private Label Label_Password;
        private TextBox TextBox_Value;
        private Label label_Description;
        private TextBox textBox_Description;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GameConfigEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public GameConfigEditForm(BSFrame frame)
            : base(frame)
        {
            InitializeComponent();
            this.LoadAllControlImage = true;
            // Length limits come from the table interface's field widths, so the boxes cannot take
            // more characters than those columns declare.
            TextBox_Name.MaxLength = GameManageIntf.GameConfig.Name.FieldWidth;
            TextBox_Value.MaxLength = GameManageIntf.GameConfig.Value.FieldWidth;
            textBox_Description.MaxLength = GameManageIntf.GameConfig.Description.FieldWidth;
        }

        /// <summary>
        /// 检查输入的值
        /// </summary>
        private void CheckValues()
        {
            // Checks run in order (order, name, value), and the first failure throws, which stops
            // the insert or update before the frame is called. An order that reads as 0 is
            // rejected, and the description may be left empty.
            if (Order == 0)
            {
                throw new Exception("请正确输入次序!");
            }
            if (this.ConfigName.Trim().Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.GameConfig.Name.DisplayName));
            }
            if (this.Value.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.GameConfig.Value.DisplayName));
            }
        }

        #region 属性
        protected int Order
        {
            get
            {
                return ConvertTool.ToInteger(this.TextBox_Order.Text, 0);
            }
            set
            {
                this.TextBox_Order.Text = value.ToString();
            }
        }

        protected string ConfigName
        {
            get
            {
                return this.TextBox_Name.Text.Trim();
            }
            set
            {
                this.TextBox_Name.Text = value;
            }
        }

        protected string Value
        {
            get
            {
                return this.TextBox_Value.Text.Trim();
            }
            set
            {
                this.TextBox_Value.Text = value;
            }
        }

        protected string Description
        {
            get
            {
                return this.textBox_Description.Text.Trim();
            }
            set
            {
                this.textBox_Description.Text = value;
            }
        }

        #endregion

        protected override void DoShowData()
        {
            // Fills the fields from the grid's current row. The order cell's text must parse with
            // Convert.ToInt32, or a FormatException is raised.
            Order = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.GameConfig.Order.FieldName].Value.ToString());
            ConfigName = Grid.CurrentRow.Cells[GameManageIntf.GameConfig.Name.FieldName].Value.ToString();
            Value = Grid.CurrentRow.Cells[GameManageIntf.GameConfig.Value.FieldName].Value.ToString();
            Description = Grid.CurrentRow.Cells[GameManageIntf.GameConfig.Description.FieldName].Value.ToString();
        }

        protected override void DoShowInsert()
        {
            // Proposes the next order from whatever the order box already holds: if it shows 5,
            // the new entry starts at 6.
            Order += 1;
            ConfigName = "";
            Value = "";
            Description = "";
        }

        protected override void DoInsertData()
        {
            CheckValues();
            (this.DataFrame as GameConfigFrame).Insert(Order,ConfigName,Value,Description);
        }

        protected override void DoAfterInsert()
        {
            // Clears the fields after a successful insert and bumps the order, so inserting order
            // 3 leaves the form ready at 4.
            Order += 1;
            ConfigName = "";
            Value = "";
            Description = "";
        }

        protected override void DoUpdateData()
        {
            // The row key is the ID cell of the grid's current row, with the field name taken from
            // DataSetFrame's table interface.
            CheckValues();
            (this.DataFrame as GameConfigFrame).Update(this.Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as GameConfigIntf).ID.FieldName].Value, Order, ConfigName, Value, Description);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the eight controls in EditPanel. Tab order runs order, value (captioned by
        /// Label_Password), name, then description.
        /// </summary>
        private void InitializeComponent()
        {
            this.lable_Name = new System.Windows.Forms.Label();
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.lable_Order = new System.Windows.Forms.Label();
            this.TextBox_Order = new System.Windows.Forms.TextBox();
            this.Label_Password = new System.Windows.Forms.Label();
            this.TextBox_Value = new System.Windows.Forms.TextBox();
            this.label_Description = new System.Windows.Forms.Label();
            this.textBox_Description = new System.Windows.Forms.TextBox();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(481, 158);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(489, 184);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 129);
            this.BottomPanel.Size = new System.Drawing.Size(475, 26);
            this.BottomPanel.TabIndex = 1;
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(420, 201);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.label_Description);
            this.EditPanel.Controls.Add(this.textBox_Description);
            this.EditPanel.Controls.Add(this.Label_Password);
            this.EditPanel.Controls.Add(this.TextBox_Value);
            this.EditPanel.Controls.Add(this.lable_Name);
            this.EditPanel.Controls.Add(this.TextBox_Name);
            this.EditPanel.Controls.Add(this.lable_Order);
            this.EditPanel.Controls.Add(this.TextBox_Order);
            this.EditPanel.Size = new System.Drawing.Size(475, 126);
            this.EditPanel.TabIndex = 0;
            // 
            // lable_Name
            // 
            this.lable_Name.AutoSize = true;
            this.lable_Name.Location = new System.Drawing.Point(29, 52);
            this.lable_Name.Name = "lable_Name";
            this.lable_Name.Size = new System.Drawing.Size(29, 12);
            this.lable_Name.TabIndex = 4;
            this.lable_Name.Text = "名称";
            this.lable_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_Name.Location = new System.Drawing.Point(69, 48);
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(385, 21);
            this.TextBox_Name.TabIndex = 5;
            this.TextBox_Name.Tag = "Name";
            // 
            // lable_Order
            // 
            this.lable_Order.AutoSize = true;
            this.lable_Order.Location = new System.Drawing.Point(29, 15);
            this.lable_Order.Name = "lable_Order";
            this.lable_Order.Size = new System.Drawing.Size(29, 12);
            this.lable_Order.TabIndex = 0;
            this.lable_Order.Text = "次序";
            this.lable_Order.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_Order
            // 
            this.TextBox_Order.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_Order.Location = new System.Drawing.Point(69, 11);
            this.TextBox_Order.Name = "TextBox_Order";
            this.TextBox_Order.Size = new System.Drawing.Size(89, 21);
            this.TextBox_Order.TabIndex = 1;
            this.TextBox_Order.Tag = "Code";
            // 
            // Label_Password
            // 
            this.Label_Password.AutoSize = true;
            this.Label_Password.Location = new System.Drawing.Point(337, 15);
            this.Label_Password.Name = "Label_Password";
            this.Label_Password.Size = new System.Drawing.Size(17, 12);
            this.Label_Password.TabIndex = 2;
            this.Label_Password.Text = "值";
            this.Label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_Value
            // 
            this.TextBox_Value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBox_Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_Value.Location = new System.Drawing.Point(365, 11);
            this.TextBox_Value.Name = "TextBox_Value";
            this.TextBox_Value.Size = new System.Drawing.Size(89, 21);
            this.TextBox_Value.TabIndex = 3;
            this.TextBox_Value.Tag = "Name";
            // 
            // label_Description
            // 
            this.label_Description.AutoSize = true;
            this.label_Description.Location = new System.Drawing.Point(29, 89);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(29, 12);
            this.label_Description.TabIndex = 6;
            this.label_Description.Text = "描述";
            this.label_Description.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Description
            // 
            this.textBox_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Description.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Description.Location = new System.Drawing.Point(69, 85);
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.Size = new System.Drawing.Size(385, 21);
            this.textBox_Description.TabIndex = 7;
            this.textBox_Description.Tag = "Name";
            // 
            // GameConfigEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(503, 238);
            this.Name = "GameConfigEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
