/*
 * Provides an edit form for delegation records. It binds the org list, reads the current grid row
 * into the fields, validates them and passes them to DelegationFrame.Insert or Update. Picking an
 * org fills the name and short name from the org's display text. After an insert, it moves Order,
 * Code and the org selection forward so the next record can be entered in sequence. The two check
 * boxes are stored as the integers 1 and 0.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameManage.Win
{
    public class DelegationEditForm : Synelix.Framework.Win.EditForm
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox textBox_Code;
        private Label label_Code;
        private ComboBox comboBox_Org;
        private Label label_RegOrg;
        private Label label_ShortName;
        private TextBox textBox_ShortName;
        private Label label_Name;
        private TextBox textBox_Name;
        private Label label_Order;
        private TextBox textBox_Order;
        private CheckBox checkBox_Property;
        private CheckBox checkBox_Flag;
        public DelegationEditForm()
        {
            InitializeComponent();
        }

        public DelegationEditForm(BSFrame frame)
            : base(frame)
        {
            InitializeComponent();
            DoLoadOrgList();
            // Text box lengths follow the database field widths. CheckValues also requires Code to
            // be exactly that width.
            textBox_Code.MaxLength = Database.GameManageIntf.Delegation.Code.FieldWidth;
            textBox_Name.MaxLength = Database.GameManageIntf.Delegation.Name.FieldWidth;
            textBox_ShortName.MaxLength = Database.GameManageIntf.Delegation.ShortName.FieldWidth;
        }

        private void DoLoadOrgList()
        {
            // Lock keeps comboBox_Org_SelectedIndexChanged from rewriting the name fields while
            // the list is being bound.
            Lock();
            try
            {
                comboBox_Org.DataSource = Connection.GetData(Synelix.Database.SecurityIntf.Org.GetCommandText_ByDelegation(Connection.ProviderType));
                comboBox_Org.DisplayMember = Synelix.Database.SecurityIntf.Org.Name.FieldName;
                comboBox_Org.ValueMember = Synelix.Database.SecurityIntf.Org.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// Throws on the first rule that fails, which stops DoInsertData or DoUpdateData before the
        /// frame is called. The rules are: trimmed Code exactly FieldWidth characters, non-empty
        /// name and short name, Order not negative, and an org selected (OrgID not 0).
        /// </summary>
        private void CheckValues()
        {
            if (Code.Length != Database.GameManageIntf.Delegation.Code.FieldWidth)
                throw new Exception(string.Format("[{0}]必须为[{1}]位字符!",
                    Database.GameManageIntf.Delegation.Code.DisplayName,
                    Database.GameManageIntf.Delegation.Code.FieldWidth));
            if (DelegationName.Length == 0)
                throw new Exception(string.Format("请输入[{0}]!",
                    Database.GameManageIntf.Delegation.Name.DisplayName));
            if (ShortName.Trim().Length == 0)
                throw new Exception(string.Format("请输入[{0}]!",
                    Database.GameManageIntf.Delegation.ShortName.DisplayName));
            if (Order < 0)
                throw new Exception(string.Format("请正确输入[{0}]!",
                    Database.GameManageIntf.Delegation.Order.FieldName));
            if (OrgID == 0)
                throw new Exception(string.Format("请选择[{0}]!",
                    Database.GameManageIntf.Delegation.OrgName.DisplayName));
        }

        protected override void DoShowOnce()
        {
            // Runs after the base class's one-time show, so the names reflect whichever org is
            // selected at that point.
            base.DoShowOnce();
            DoSetDelegationName();
        }
        protected override void DoShowData()
        {
            // Reads each value from the grid's current row by column field name and converts the
            // numeric ones with Convert.ToInt32.
            Order = Convert.ToInt32(Grid.CurrentRow.Cells[Database.GameManageIntf.Delegation.Order.FieldName].Value.ToString());
            Code = Grid.CurrentRow.Cells[Database.GameManageIntf.Delegation.Code.FieldName].Value.ToString();
            DelegationName = Grid.CurrentRow.Cells[Database.GameManageIntf.Delegation.Name.FieldName].Value.ToString();
            ShortName = Grid.CurrentRow.Cells[Database.GameManageIntf.Delegation.ShortName.FieldName].Value.ToString();
            OrgID = Convert.ToInt32(Grid.CurrentRow.Cells[Database.GameManageIntf.Delegation.OrgID.FieldName].Value.ToString());
            Property = Convert.ToInt32(Grid.CurrentRow.Cells[Database.GameManageIntf.Delegation.Property.FieldName].Value.ToString());
            Flag = Convert.ToInt32(Grid.CurrentRow.Cells[Database.GameManageIntf.Delegation.Flag.FieldName].Value.ToString());
        }
        protected override void DoShowInsert()
        {
            // Suggests the next code and order from the grid row count. For example, 7 rows gives
            // Code "008" and Order 8.
            Code = (Grid.Rows.Count + 1).ToString().PadLeft(3, '0');
            Order = Grid.Rows.Count+1;
        }
        protected override void DoInsertData()
        {
            CheckValues();
            (DataFrame as DelegationFrame).Insert(Order,Code, DelegationName, ShortName, OrgID,RegOrgName,Property,Flag);
        }
        protected override void DoAfterInsert()
        {
            // Prepares the form for the next insert: Order goes up by one and Code is passed
            // through StringTool.PlusString.
            Order = Order + 1;
            Code = StringTool.PlusString(Code);
            // Moves to the next org and refreshes the names unless the last org is selected. In
            // that case the previous names stay in the fields.
            if (comboBox_Org.SelectedIndex < comboBox_Org.Items.Count - 1)
            {
                comboBox_Org.SelectedIndex = comboBox_Org.SelectedIndex + 1;
                DoSetDelegationName();
            }
        }
        protected override void DoUpdateData()
        {
            // The record to update is found by the ID cell of the grid's current row, taken from
            // the frame's DelegationIntf.
            CheckValues();
            (DataFrame as DelegationFrame).Update(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as Database.DelegationIntf).ID.FieldName].Value, Order,Code, DelegationName, ShortName, OrgID, RegOrgName, Property, Flag);
        }
        private void comboBox_Org_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                DoSetDelegationName();
            }
        }
        private void DoSetDelegationName()
        {
            // The name is the first three characters of the org text followed by "代表团", and the
            // short name is the first two. For example, org text "ABCDE" gives "ABC代表团" and "AB".
            // Text shorter than three characters, or no selection, clears both fields.
            if (comboBox_Org.SelectedIndex >= 0 && comboBox_Org.Text.Length >= 3)
            {
                textBox_Name.Text = comboBox_Org.Text.Substring(0, 3) + "代表团";
                textBox_ShortName.Text = comboBox_Org.Text.Substring(0, 2);
            }
            else
            {
                textBox_Name.Clear();
                textBox_ShortName.Clear();
            }
        }

        protected int Order
        {
            // Parses the text box through ConvertTool.ToInteger, passing 0 as its default.
            get { return ConvertTool.ToInteger(textBox_Order.Text, 0); }
            set { textBox_Order.Text = value.ToString(); }
        }
        protected string Code
        {
            get { return textBox_Code.Text.Trim(); }
            set { textBox_Code.Text = value; }
        }
        protected string DelegationName
        {
            get { return textBox_Name.Text.Trim(); }
            set { textBox_Name.Text = value; }
        }
        protected string ShortName
        {
            get { return textBox_ShortName.Text.Trim(); }
            set { textBox_ShortName.Text = value; }
        }
        protected int OrgID
        {
            get
            {
                // Returns 0 when nothing is selected, which CheckValues rejects.
                if (comboBox_Org.SelectedIndex >= 0)
                {
                    return ConvertTool.TryToInt32(comboBox_Org.SelectedValue.ToString(), 0);
                }
                return 0;
            }
            set { comboBox_Org.SelectedValue = value; }
        }
        protected string RegOrgName
        {
            // The org's display text is stored next to OrgID as RegOrgName.
            get { return comboBox_Org.Text.Trim(); }
        }
        protected int Property
        {
            get
            {
                if (checkBox_Property.Checked)
                    return 1;
                else
                    return 0;
            }
            set
            {
                // Only the value 1 ticks the box; any other value clears it.
                if (value == 1)
                    checkBox_Property.Checked = true;
                else
                    checkBox_Property.Checked = false;
            }
        }
        protected int Flag
        {
            get
            {
                if (checkBox_Flag.Checked)
                    return 1;
                else
                    return 0;
            }
            set
            {
                // Only the value 1 ticks the box; any other value clears it.
                if (value == 1)
                    checkBox_Flag.Checked = true;
                else
                    checkBox_Flag.Checked = false;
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

        /// <summary>
        /// checkBox_Property starts ticked and checkBox_Flag unticked, so an insert stores Property
        /// 1 and Flag 0 unless changed. comboBox_Org is given the control Name "comboBox_RegOrg".
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_Order = new System.Windows.Forms.Label();
            this.textBox_Order = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_ShortName = new System.Windows.Forms.Label();
            this.textBox_ShortName = new System.Windows.Forms.TextBox();
            this.label_RegOrg = new System.Windows.Forms.Label();
            this.comboBox_Org = new System.Windows.Forms.ComboBox();
            this.checkBox_Property = new System.Windows.Forms.CheckBox();
            this.checkBox_Flag = new System.Windows.Forms.CheckBox();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(354, 220);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(362, 246);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 191);
            this.BottomPanel.Size = new System.Drawing.Size(348, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(293, 263);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.checkBox_Flag);
            this.EditPanel.Controls.Add(this.checkBox_Property);
            this.EditPanel.Controls.Add(this.comboBox_Org);
            this.EditPanel.Controls.Add(this.label_RegOrg);
            this.EditPanel.Controls.Add(this.label_ShortName);
            this.EditPanel.Controls.Add(this.textBox_ShortName);
            this.EditPanel.Controls.Add(this.label_Name);
            this.EditPanel.Controls.Add(this.textBox_Name);
            this.EditPanel.Controls.Add(this.label_Order);
            this.EditPanel.Controls.Add(this.textBox_Order);
            this.EditPanel.Controls.Add(this.label_Code);
            this.EditPanel.Controls.Add(this.textBox_Code);
            this.EditPanel.Size = new System.Drawing.Size(348, 188);
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(70, 20);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(100, 21);
            this.textBox_Code.TabIndex = 0;
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Location = new System.Drawing.Point(36, 23);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(29, 12);
            this.label_Code.TabIndex = 1;
            this.label_Code.Text = "代码";
            // 
            // label_Order
            // 
            this.label_Order.AutoSize = true;
            this.label_Order.Location = new System.Drawing.Point(191, 23);
            this.label_Order.Name = "label_Order";
            this.label_Order.Size = new System.Drawing.Size(29, 12);
            this.label_Order.TabIndex = 3;
            this.label_Order.Text = "次序";
            // 
            // textBox_Order
            // 
            this.textBox_Order.Location = new System.Drawing.Point(238, 20);
            this.textBox_Order.Name = "textBox_Order";
            this.textBox_Order.Size = new System.Drawing.Size(100, 21);
            this.textBox_Order.TabIndex = 2;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(36, 59);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(29, 12);
            this.label_Name.TabIndex = 5;
            this.label_Name.Text = "名称";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(70, 56);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(268, 21);
            this.textBox_Name.TabIndex = 4;
            // 
            // label_ShortName
            // 
            this.label_ShortName.AutoSize = true;
            this.label_ShortName.Location = new System.Drawing.Point(36, 96);
            this.label_ShortName.Name = "label_ShortName";
            this.label_ShortName.Size = new System.Drawing.Size(29, 12);
            this.label_ShortName.TabIndex = 7;
            this.label_ShortName.Text = "简称";
            // 
            // textBox_ShortName
            // 
            this.textBox_ShortName.Location = new System.Drawing.Point(70, 93);
            this.textBox_ShortName.Name = "textBox_ShortName";
            this.textBox_ShortName.Size = new System.Drawing.Size(268, 21);
            this.textBox_ShortName.TabIndex = 6;
            // 
            // label_RegOrg
            // 
            this.label_RegOrg.AutoSize = true;
            this.label_RegOrg.Location = new System.Drawing.Point(12, 128);
            this.label_RegOrg.Name = "label_RegOrg";
            this.label_RegOrg.Size = new System.Drawing.Size(53, 12);
            this.label_RegOrg.TabIndex = 9;
            this.label_RegOrg.Text = "所属机构";
            // 
            // comboBox_Org
            // 
            this.comboBox_Org.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Org.FormattingEnabled = true;
            this.comboBox_Org.Location = new System.Drawing.Point(70, 125);
            this.comboBox_Org.Name = "comboBox_RegOrg";
            this.comboBox_Org.Size = new System.Drawing.Size(268, 20);
            this.comboBox_Org.TabIndex = 10;
            this.comboBox_Org.SelectedIndexChanged += new System.EventHandler(this.comboBox_Org_SelectedIndexChanged);
            // 
            // checkBox_Property
            // 
            this.checkBox_Property.AutoSize = true;
            this.checkBox_Property.Checked = true;
            this.checkBox_Property.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Property.Location = new System.Drawing.Point(70, 158);
            this.checkBox_Property.Name = "checkBox_Property";
            this.checkBox_Property.Size = new System.Drawing.Size(84, 16);
            this.checkBox_Property.TabIndex = 12;
            this.checkBox_Property.Text = "列席排行榜";
            this.checkBox_Property.UseVisualStyleBackColor = true;
            // 
            // checkBox_Flag
            // 
            this.checkBox_Flag.AutoSize = true;
            this.checkBox_Flag.Location = new System.Drawing.Point(271, 158);
            this.checkBox_Flag.Name = "checkBox_Flag";
            this.checkBox_Flag.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Flag.TabIndex = 13;
            this.checkBox_Flag.Text = "东道主";
            this.checkBox_Flag.UseVisualStyleBackColor = true;
            // 
            // DelegationEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(376, 300);
            this.Name = "DelegationEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
