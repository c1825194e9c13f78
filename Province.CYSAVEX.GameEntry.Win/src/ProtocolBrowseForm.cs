/*
 * Builds the filter panel of a protocol browse list and turns its ticked options into an extra
 * query condition. The frame constructor creates the controls, registers GetCondition as the
 * frame's value callback, then fills the event, delegation and gender drop-downs. Event and
 * delegation lists come from Connection queries limited to the current user's grant and, unless
 * the business type is BusinessType2, also to the GameID of the ProtocolFrame. When the frame asks
 * for a condition, GetCondition reads each ticked checkbox and its value through the properties
 * below. The lists must load after InitializeComponent, because the combo boxes are created there.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using static Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Business;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class ProtocolBrowseForm : BrowseForm
    {
        private IContainer components;
        private CheckBox checkBox_Gender;
        private ComboBox comboBox_Delegation;
        private TextBox textBox_Name;
        private ComboBox comboBox_Event;
        private CheckBox checkBox_Delegation;
        private CheckBox checkBox_Code;
        private ComboBox comboBox_Gender;
        private CheckBox checkBox_Event;
        private CheckBox checkBox_Name;
        private TextBox textBox_Code;
        private CheckBox checkBox_OtherDelegation;
        private ComboBox comboBox_OtherDelegation;

        /// <summary>
        /// Only builds the controls: no callback is registered and the drop-downs stay empty.
        /// </summary>
        public ProtocolBrowseForm()
        {
            InitializeComponent();
        }

        public ProtocolBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            DataSetFrame.GetValueEvent = GetCondition;

            // Outside BusinessType2 this reads GameID, which needs DataFrame to be a
            // ProtocolFrame; any other frame makes the `as` cast yield null and the access throw.
            DoLoadEventList();

            DoLoadDelegationList();

            LoadGenderList();
        }

        private void LoadGenderList()
        {
            string[] sexList = Game.Foundation.Database.GenderType.GetNameList();

            foreach (String data in sexList)
            {
                comboBox_Gender.Items.Add(data);
            }

            // An empty name list leaves the selection at -1; otherwise the first entry is
            // selected, so Gender starts at 0.
            if (comboBox_Gender.Items.Count > 0)
            {
                comboBox_Gender.SelectedIndex = 0;
            }
        }

        private void DoLoadEventList()
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // Under BusinessType2 the user's granted events are listed without a game
                // restriction; otherwise only those of the current game.
                comboBox_Event.DataSource = Connection.GetData(Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
            }
            else
            {
                comboBox_Event.DataSource = Connection.GetData(Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
            }

            // EventID reads SelectedValue, which takes the ID column named here.
            comboBox_Event.DisplayMember = Event.Name.FieldName;
            comboBox_Event.ValueMember = Event.ID.FieldName;
        }

        private void DoLoadDelegationList()
        {
            // Unlock sits in finally, so it runs even when a query throws.
            Lock();
            try
            {
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Delegation.DataSource = Connection.GetData(Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
                    // Each combo gets the result of its own GetData call; two combos bound to the
                    // same object would share one selection position.
                    comboBox_OtherDelegation.DataSource = Connection.GetData(Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Delegation.DataSource = Connection.GetData(Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                    comboBox_OtherDelegation.DataSource = Connection.GetData(Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }

                comboBox_Delegation.DisplayMember = Delegation.Name.FieldName;
                comboBox_Delegation.ValueMember = Delegation.ID.FieldName;

                comboBox_OtherDelegation.DisplayMember = Delegation.Name.FieldName;
                comboBox_OtherDelegation.ValueMember = Delegation.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// Registered as the frame's GetValueEvent. Each ticked filter appends " and field =
        /// value", so the result always starts with " and " and is empty when nothing is ticked;
        /// the caller must join it onto an existing condition. Filters combine with AND, in a fixed
        /// order: delegation, partner delegation, event, name, ID number, gender.
        /// </summary>
        public object GetCondition(object sender, EventArgs e)
        {
            // Example: delegation ticked with ID 5 and name "O'Neil" gives " and <DelegationID
            // field> = 5 and <Name field> like '%O''Neil%'".
            string strSelCondition = "";

            if (checkBox_Delegation.Checked == true)
            {
                strSelCondition = strSelCondition + " and " + Protocol.DelegationID.FieldName + " = " + this.DelegationID;
            }

            if (checkBox_OtherDelegation.Checked == true)
            {
                strSelCondition = strSelCondition + " and " + Protocol.OtherDelegationID.FieldName + " = " + this.OtherDelegationID;
            }

            if (checkBox_Event.Checked == true)
            {
                strSelCondition = strSelCondition + " and " + Protocol.EventID.FieldName + " = " + this.EventID;
            }

            if (checkBox_Name.Checked == true)
            {
                // Doubling single quotes keeps a quote typed in the name inside the SQL string
                // literal; the value is also wrapped in % for a contains match.
                strSelCondition = strSelCondition + " and " + Protocol.Name.FieldName + " like '%" + this.AthleteName.Replace("'", "''") + "%'";
            }

            if (checkBox_Code.Checked == true)
            {
                strSelCondition = strSelCondition + " and " + Protocol.Code.FieldName + " like '%" + this.Code.Replace("'", "''") + "%'";
            }

            if (checkBox_Gender.Checked == true)
            {
                // Gender is the list index, so the first name compares as 0.
                strSelCondition = strSelCondition + " and " + Protocol.Gender.FieldName + " = " + this.Gender;
            }

            return strSelCondition;
        }

        protected int EventID
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected or the list is empty, and 0 is
                // returned then.
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    // Going through ToString lets Convert parse the ID whatever numeric type the
                    // column holds.
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                return 0;
            }
        }

        /// <summary>
        /// The gender list index, taken as the stored code; it relies on GetNameList order.
        /// </summary>
        public int Gender
        {
            get
            {
                return comboBox_Gender.SelectedIndex;
            }
        }

        public string Code
        {
            get
            {
                // Trimmed, so spaces around the typed text do not reach the like pattern.
                return textBox_Code.Text.Trim();
            }
        }

        public string AthleteName
        {
            get
            {
                return textBox_Name.Text.Trim();
            }
        }

        protected int DelegationID
        {
            get
            {
                if (comboBox_Delegation.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Delegation.SelectedValue.ToString());
                }
                return 0;
            }
        }

        protected int OtherDelegationID
        {
            get
            {
                if (comboBox_OtherDelegation.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_OtherDelegation.SelectedValue.ToString());
                }
                return 0;
            }
        }

        protected int GameID
        {
            get
            {
                // Throws when DataFrame is not a ProtocolFrame, because the `as` cast then gives
                // null.
                return (DataFrame as Province.CYSAVEX.GameEntry.Business.ProtocolFrame).GameID;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so normally only base.Dispose
            // does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The new controls go into Panel_Condition, inherited from BrowseForm. Only
        /// checkBox_Delegation starts ticked, so by default the condition filters by the selected
        /// delegation alone.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.comboBox_Gender = new System.Windows.Forms.ComboBox();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.checkBox_Gender = new System.Windows.Forms.CheckBox();
            this.checkBox_Delegation = new System.Windows.Forms.CheckBox();
            this.checkBox_Code = new System.Windows.Forms.CheckBox();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.checkBox_Event = new System.Windows.Forms.CheckBox();
            this.checkBox_Name = new System.Windows.Forms.CheckBox();
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.checkBox_OtherDelegation = new System.Windows.Forms.CheckBox();
            this.comboBox_OtherDelegation = new System.Windows.Forms.ComboBox();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Size = new System.Drawing.Size(636, 130);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.checkBox_OtherDelegation);
            this.Panel_Condition.Controls.Add(this.comboBox_OtherDelegation);
            this.Panel_Condition.Controls.Add(this.checkBox_Name);
            this.Panel_Condition.Controls.Add(this.textBox_Code);
            this.Panel_Condition.Controls.Add(this.checkBox_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Controls.Add(this.checkBox_Code);
            this.Panel_Condition.Controls.Add(this.checkBox_Delegation);
            this.Panel_Condition.Controls.Add(this.checkBox_Gender);
            this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
            this.Panel_Condition.Controls.Add(this.comboBox_Gender);
            this.Panel_Condition.Controls.Add(this.textBox_Name);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 50);
            this.Panel_Condition.Size = new System.Drawing.Size(636, 80);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(103, 45);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(99, 21);
            this.textBox_Name.TabIndex = 7;
            // 
            // comboBox_Gender
            // 
            this.comboBox_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gender.FormattingEnabled = true;
            this.comboBox_Gender.Location = new System.Drawing.Point(485, 45);
            this.comboBox_Gender.Name = "comboBox_Gender";
            this.comboBox_Gender.Size = new System.Drawing.Size(99, 20);
            this.comboBox_Gender.TabIndex = 11;
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(103, 17);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(99, 20);
            this.comboBox_Delegation.TabIndex = 1;
            // 
            // checkBox_Gender
            // 
            this.checkBox_Gender.AutoSize = true;
            this.checkBox_Gender.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Gender.Location = new System.Drawing.Point(428, 47);
            this.checkBox_Gender.Name = "checkBox_Gender";
            this.checkBox_Gender.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Gender.TabIndex = 10;
            this.checkBox_Gender.Text = "性别";
            this.checkBox_Gender.UseVisualStyleBackColor = true;
            // 
            // checkBox_Delegation
            // 
            this.checkBox_Delegation.AutoSize = true;
            this.checkBox_Delegation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Delegation.Checked = true;
            this.checkBox_Delegation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Delegation.Location = new System.Drawing.Point(10, 19);
            this.checkBox_Delegation.Name = "checkBox_Delegation";
            this.checkBox_Delegation.Size = new System.Drawing.Size(84, 16);
            this.checkBox_Delegation.TabIndex = 0;
            this.checkBox_Delegation.Text = "现役代表团";
            this.checkBox_Delegation.UseVisualStyleBackColor = true;
            // 
            // checkBox_Code
            // 
            this.checkBox_Code.AutoSize = true;
            this.checkBox_Code.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Code.Location = new System.Drawing.Point(234, 47);
            this.checkBox_Code.Name = "checkBox_Code";
            this.checkBox_Code.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Code.TabIndex = 8;
            this.checkBox_Code.Text = "身份证号";
            this.checkBox_Code.UseVisualStyleBackColor = true;
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(485, 17);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(99, 20);
            this.comboBox_Event.TabIndex = 5;
            // 
            // checkBox_Event
            // 
            this.checkBox_Event.AutoSize = true;
            this.checkBox_Event.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Event.Location = new System.Drawing.Point(428, 19);
            this.checkBox_Event.Name = "checkBox_Event";
            this.checkBox_Event.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Event.TabIndex = 4;
            this.checkBox_Event.Text = "项目";
            this.checkBox_Event.UseVisualStyleBackColor = true;
            // 
            // checkBox_Name
            // 
            this.checkBox_Name.AutoSize = true;
            this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Name.Location = new System.Drawing.Point(46, 47);
            this.checkBox_Name.Name = "checkBox_Name";
            this.checkBox_Name.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Name.TabIndex = 6;
            this.checkBox_Name.Text = "姓名";
            this.checkBox_Name.UseVisualStyleBackColor = true;
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(312, 45);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(99, 21);
            this.textBox_Code.TabIndex = 9;
            // 
            // checkBox_OtherDelegation
            // 
            this.checkBox_OtherDelegation.AutoSize = true;
            this.checkBox_OtherDelegation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_OtherDelegation.Location = new System.Drawing.Point(222, 19);
            this.checkBox_OtherDelegation.Name = "checkBox_OtherDelegation";
            this.checkBox_OtherDelegation.Size = new System.Drawing.Size(84, 16);
            this.checkBox_OtherDelegation.TabIndex = 2;
            this.checkBox_OtherDelegation.Text = "协议代表团";
            this.checkBox_OtherDelegation.UseVisualStyleBackColor = true;
            // 
            // comboBox_OtherDelegation
            // 
            this.comboBox_OtherDelegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OtherDelegation.FormattingEnabled = true;
            this.comboBox_OtherDelegation.Location = new System.Drawing.Point(312, 17);
            this.comboBox_OtherDelegation.Name = "comboBox_OtherDelegation";
            this.comboBox_OtherDelegation.Size = new System.Drawing.Size(99, 20);
            this.comboBox_OtherDelegation.TabIndex = 3;
            // 
            // ProtocolBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(636, 426);
            this.Name = "ProtocolBrowseForm";
            this.Text = "运动员";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
