/*
 * Provides the filter panel of an athlete browse window and turns the ticked filters into a SQL
 * condition fragment. The frame-based constructor hands GetCondition to the frame as its
 * GetValueEvent callback. It then fills the event, gender, delegation, county and data-state
 * drop-downs from database queries and enumeration name lists. When the callback runs,
 * GetCondition reads each checkbox/input pair, mostly through the protected properties, and
 * appends one " and ..." clause for each ticked filter. The frame casts (CYSAVEXWorkFlowFrame,
 * AthleteFrame) assume the DataFrame is of both types.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;

using Province.CYSAVEX.GameEntry.Business;

using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class AthleteBrowseForm : BrowseForm
    {
        #region 成员变量

        /// <summary>
        /// Container disposed in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each checkbox below pairs with the input next to it; a ticked box adds that input's
        /// clause to the condition. The designer starts Event, Delegation and State ticked.
        /// </summary>
        private CheckBox checkBox_Gender;
        private ComboBox comboBox_Event;
        private ComboBox comboBox_Gender;
        private TextBox textBox_Name;
        private CheckBox checkBox_Event;
        private CheckBox checkBox_Name;
        private TextBox textBox_CardID;
        private CheckBox checkBox_CardID;
        private CheckBox checkBox_Delegation;
        private ComboBox comboBox_Delegation;
        private CheckBox checkBox_State;
        private ComboBox comboBox_State;
        private CheckBox checkBox_County;
        private ComboBox comboBox_County;

        #endregion

        #region 构造函数

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public AthleteBrowseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 具有参数的构造函数
        /// </summary>
        /// <param name="frame">展现框架</param>
        public AthleteBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            // Controls must exist before the loaders below fill them, so InitializeComponent runs
            // first.
            InitializeComponent();


            // 事件绑定
            DataSetFrame.GetValueEvent = GetCondition;

            // 将项目装载到下拉列表中以供选择
            LoadEventList();

            // 将性别装载到下拉列表中以供选择
            LoadGenderList();

            // 将代表团装载到下拉列表中以供选择
            LoadDelegationList();

            // 将代表区县装载到下拉列表中以供选择
            LoadCountyList();

            // 将数据状态装载到下拉列表中以提供选择
            LoadDataStateList();
        }

        /// <summary>
        /// Fills the state list and selects the entry at the frame's DataState value. This assumes
        /// the name list is in the same order as the enumeration values. Only the All state leaves
        /// the filter optional; any fixed state forces the filter on and locks both controls.
        /// </summary>
        private void LoadDataStateList()
        {
            String[] list = DataFlowState2.GetNameList();
            for (int i = 0; i < list.Length; i++)
            {
                comboBox_State.Items.Add(list[i]);
            }

            // The as-cast gives null unless DataFrame is a CYSAVEXWorkFlowFrame, and then this
            // line throws NullReferenceException.
            comboBox_State.SelectedIndex = (int)(DataFrame as CYSAVEXWorkFlowFrame).DataState;

            if ((DataFrame as CYSAVEXWorkFlowFrame).DataState == DataFlowState2.DataType.All)
            {
                checkBox_State.Enabled = true;
                checkBox_State.Checked = false;
                comboBox_State.Enabled = true;
            }
            else
            {
                checkBox_State.Enabled = false;
                checkBox_State.Checked = true;
                comboBox_State.Enabled = false;
            }
        }

        /// <summary>
        /// 将县区装载到下拉列表中
        /// </summary>
        private void LoadCountyList()
        {
            // The districts offered depend on the administration organisation's level and code.
            OrgInfo orgInfo = SecurityIntf.Org.GetAdministrationInfo(Connection);
            comboBox_County.DataSource = Connection.GetData(SecurityIntf.District.GetCommandTextByCounty(Connection.ProviderType, orgInfo.Level, orgInfo.Code));
            // Short names are shown, and district IDs are what CountyID later parses from
            // SelectedValue.
            comboBox_County.DisplayMember = SecurityIntf.District.ShortName.FieldName;
            comboBox_County.ValueMember = SecurityIntf.District.ID.FieldName;
        }

        /// <summary>
        /// 将性别装载到下拉列表中
        /// </summary>
        private void LoadGenderList()
        {
            String[] list = GenderType.GetNameList();

            foreach (String gender in list)
            {
                comboBox_Gender.Items.Add(gender);
            }

            // Preselects the second gender name, so the list needs at least two entries.
            // GetCondition uses the selected index directly as the stored gender code.
            comboBox_Gender.SelectedIndex = 1;
        }

        /// <summary>
        /// 将项目装载到下拉列表中
        /// </summary>
        private void LoadEventList()
        {
            // Unlock sits in finally, so it still runs if the query or the binding throws.
            Lock();
            try
            {
                // BusinessType2 lists every event granted to the user; otherwise the list is
                // narrowed to the frame's GameID.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }
                comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
                comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// 将代表团装载到下拉列表中
        /// </summary>
        private void LoadDelegationList()
        {
            Lock();
            try
            {
                // Same split as LoadEventList: grant-only for BusinessType2, otherwise granted
                // delegations of the current game.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }
                comboBox_Delegation.DisplayMember = GameManageIntf.Delegation.Name.FieldName;
                comboBox_Delegation.ValueMember = GameManageIntf.Delegation.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// 获得条件表达式（用于按条件查询）
        /// </summary>
        /// <param name="sender">信息发送者</param>
        /// <param name="e">详细参数</param>
        /// <returns>条件表达式</returns>
        public object GetCondition(object sender, EventArgs e)
        {
            // Returns an empty string when nothing is ticked; otherwise every clause, including
            // the first, starts with " and ". Example: name box ticked with "O'Neil", gender
            // ticked at index 1 and everything else unticked gives " and <name field> like
            // '%O''Neil%' and <gender field> = 1".
            String condition = "";

            // AthleteName is already null when the box is unticked or the text is blank, so this
            // test also drops whitespace-only input.
            if (checkBox_Name.Checked && !String.IsNullOrEmpty(AthleteName))
            {
                // Doubling single quotes keeps a name such as O'Neil inside the SQL string
                // literal.
                condition = condition + " and " + GameEntryIntf.Athlete.Name.FieldName + " like '%"
                    + AthleteName.Replace("'", "''") + "%'";
            }

            if (checkBox_Gender.Checked)
            {
                condition = condition + " and " + GameEntryIntf.Athlete.Gender.FieldName + " = "
                    + comboBox_Gender.SelectedIndex;
            }

            if (checkBox_CardID.Checked && !String.IsNullOrEmpty(CardID))
            {
                condition = condition + " and " + GameEntryIntf.Athlete.Code.FieldName + " like '%"
                    + CardID.Replace("'", "''") + "%'";
            }

            // If the box is ticked but no event is selected, EventID yields 0 and the clause
            // becomes "= 0".
            if (checkBox_Event.Checked)
            {
                condition = condition + " and " + GameEntryIntf.Athlete.EventID.FieldName + " = "
                    + EventID;
            }

            if (checkBox_Delegation.Checked)
            {
                condition = condition + " and " + GameEntryIntf.Athlete.DelegationID.FieldName + " = "
                    + DelegationID;
            }

            if (checkBox_County.Checked)
            {
                condition = condition + " and " + GameEntryIntf.Athlete.CountyID.FieldName + " = "
                    + CountyID;
            }

            if (checkBox_State.Checked)
            {
                // Uses the state list's selected index, which is the same value LoadDataStateList
                // took from the DataState enumeration.
                condition = condition + " and " + GameEntryIntf.Athlete.State.FieldName + " = "
                    + _State;
            }

            return condition;
        }

        /// <summary>
        ///  事件ID
        /// </summary>
        protected Int32 EventID
        {
            get
            {
                // Yields 0 when unticked or nothing is selected; otherwise it parses the bound ID
                // from SelectedValue's text.
                if (checkBox_Event.Checked &&
                    !Object.ReferenceEquals(comboBox_Event.SelectedItem, null))
                {
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }

                return 0;
            }
        }

        /// <summary>
        /// 代表团ID
        /// </summary>
        protected Int32 DelegationID
        {
            get
            {
                if (checkBox_Delegation.Checked &&
                    !Object.ReferenceEquals(comboBox_Delegation.SelectedItem, null))
                {
                    return Convert.ToInt32(comboBox_Delegation.SelectedValue.ToString());
                }

                return 0;
            }
        }

        /// <summary>
        /// 性别
        /// </summary>
        protected Int32 Gender
        {
            get
            {
                // Returns the selected index as the gender code when the box is ticked, and -1
                // otherwise.
                if (checkBox_Gender.Checked &&
                    !Object.ReferenceEquals(comboBox_Gender.Items.Count, null))
                {
                    return comboBox_Gender.SelectedIndex;
                }
                return -1;
            }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        protected String AthleteName
        {
            get
            {
                // Returns the trimmed text only when the box is ticked and something other than
                // spaces was typed, so "  Li " gives "Li". Otherwise it returns null.
                if (!Object.ReferenceEquals(textBox_Name.Text, null)
                    && textBox_Name.Text.Trim().Length > 0
                    && checkBox_Name.Checked)
                {
                    return textBox_Name.Text.Trim();
                }
                return null;
            }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        protected String CardID
        {
            get
            {
                if (!Object.ReferenceEquals(textBox_CardID.Text, null)
                    && textBox_CardID.Text.Trim().Length > 0
                    && checkBox_CardID.Checked)
                {
                    return textBox_CardID.Text.Trim();
                }
                return null;
            }
        }

        protected Int32 _State
        {
            get
            {
                // Selected index of the state list, with no checkbox test; the caller decides
                // whether to use it.
                return comboBox_State.SelectedIndex;
            }
        }

        protected Int32 CountyID
        {
            get
            {
                if (checkBox_County.Checked &&
                    !Object.ReferenceEquals(comboBox_County.SelectedItem, null))
                {
                    return Convert.ToInt32(comboBox_County.SelectedValue.ToString());
                }

                return 0;
            }
        }

        protected Int32 GameID
        {
            get
            {
                // Requires DataFrame to be an AthleteFrame, otherwise the as-cast yields null and
                // this throws.
                return (DataFrame as AthleteFrame).GameID;
            }
        }

        #endregion

        #region 重写继承而来的函数

        /// <summary>
        /// 释放时调用
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.comboBox_Gender = new System.Windows.Forms.ComboBox();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.checkBox_Gender = new System.Windows.Forms.CheckBox();
            this.checkBox_Event = new System.Windows.Forms.CheckBox();
            this.checkBox_Name = new System.Windows.Forms.CheckBox();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.checkBox_Delegation = new System.Windows.Forms.CheckBox();
            this.checkBox_CardID = new System.Windows.Forms.CheckBox();
            this.textBox_CardID = new System.Windows.Forms.TextBox();
            this.checkBox_County = new System.Windows.Forms.CheckBox();
            this.comboBox_County = new System.Windows.Forms.ComboBox();
            this.checkBox_State = new System.Windows.Forms.CheckBox();
            this.comboBox_State = new System.Windows.Forms.ComboBox();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 344);
            this.Panel.Size = new System.Drawing.Size(851, 131);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.checkBox_State);
            this.Panel_Condition.Controls.Add(this.comboBox_State);
            this.Panel_Condition.Controls.Add(this.checkBox_County);
            this.Panel_Condition.Controls.Add(this.comboBox_County);
            this.Panel_Condition.Controls.Add(this.textBox_CardID);
            this.Panel_Condition.Controls.Add(this.checkBox_CardID);
            this.Panel_Condition.Controls.Add(this.checkBox_Delegation);
            this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
            this.Panel_Condition.Controls.Add(this.checkBox_Name);
            this.Panel_Condition.Controls.Add(this.checkBox_Event);
            this.Panel_Condition.Controls.Add(this.checkBox_Gender);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_Gender);
            this.Panel_Condition.Controls.Add(this.textBox_Name);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 25);
            this.Panel_Condition.Size = new System.Drawing.Size(851, 81);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(60, 10);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(87, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // comboBox_Gender
            // 
            this.comboBox_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gender.FormattingEnabled = true;
            this.comboBox_Gender.Location = new System.Drawing.Point(205, 10);
            this.comboBox_Gender.Name = "comboBox_Gender";
            this.comboBox_Gender.Size = new System.Drawing.Size(57, 20);
            this.comboBox_Gender.TabIndex = 3;
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(551, 8);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(90, 20);
            this.comboBox_Event.TabIndex = 7;
            // 
            // checkBox_Gender
            // 
            this.checkBox_Gender.AutoSize = true;
            this.checkBox_Gender.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Gender.Location = new System.Drawing.Point(151, 12);
            this.checkBox_Gender.Name = "checkBox_Gender";
            this.checkBox_Gender.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Gender.TabIndex = 2;
            this.checkBox_Gender.Text = "性别";
            this.checkBox_Gender.UseVisualStyleBackColor = true;
            // 
            // checkBox_Event
            // 
            this.checkBox_Event.AutoSize = true;
            this.checkBox_Event.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Event.Checked = true;
            this.checkBox_Event.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Event.Location = new System.Drawing.Point(499, 10);
            this.checkBox_Event.Name = "checkBox_Event";
            this.checkBox_Event.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Event.TabIndex = 6;
            this.checkBox_Event.Text = "项目";
            this.checkBox_Event.UseVisualStyleBackColor = true;
            // 
            // checkBox_Name
            // 
            this.checkBox_Name.AutoSize = true;
            this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Name.Location = new System.Drawing.Point(8, 12);
            this.checkBox_Name.Name = "checkBox_Name";
            this.checkBox_Name.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Name.TabIndex = 0;
            this.checkBox_Name.Text = "姓名";
            this.checkBox_Name.UseVisualStyleBackColor = true;
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(714, 8);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(125, 20);
            this.comboBox_Delegation.TabIndex = 9;
            // 
            // checkBox_Delegation
            // 
            this.checkBox_Delegation.AutoSize = true;
            this.checkBox_Delegation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Delegation.Checked = true;
            this.checkBox_Delegation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Delegation.Location = new System.Drawing.Point(648, 10);
            this.checkBox_Delegation.Name = "checkBox_Delegation";
            this.checkBox_Delegation.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Delegation.TabIndex = 8;
            this.checkBox_Delegation.Text = "代表团";
            this.checkBox_Delegation.UseVisualStyleBackColor = true;
            // 
            // checkBox_CardID
            // 
            this.checkBox_CardID.AutoSize = true;
            this.checkBox_CardID.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_CardID.Location = new System.Drawing.Point(281, 12);
            this.checkBox_CardID.Name = "checkBox_CardID";
            this.checkBox_CardID.Size = new System.Drawing.Size(72, 16);
            this.checkBox_CardID.TabIndex = 4;
            this.checkBox_CardID.Text = "身份证号";
            this.checkBox_CardID.UseVisualStyleBackColor = true;
            // 
            // textBox_CardID
            // 
            this.textBox_CardID.Location = new System.Drawing.Point(359, 10);
            this.textBox_CardID.Name = "textBox_CardID";
            this.textBox_CardID.Size = new System.Drawing.Size(124, 21);
            this.textBox_CardID.TabIndex = 5;
            // 
            // checkBox_County
            // 
            this.checkBox_County.AutoSize = true;
            this.checkBox_County.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_County.Location = new System.Drawing.Point(8, 48);
            this.checkBox_County.Name = "checkBox_County";
            this.checkBox_County.Size = new System.Drawing.Size(72, 16);
            this.checkBox_County.TabIndex = 10;
            this.checkBox_County.Text = "代表区县";
            this.checkBox_County.UseVisualStyleBackColor = true;
            // 
            // comboBox_County
            // 
            this.comboBox_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_County.FormattingEnabled = true;
            this.comboBox_County.Location = new System.Drawing.Point(86, 46);
            this.comboBox_County.Name = "comboBox_County";
            this.comboBox_County.Size = new System.Drawing.Size(176, 20);
            this.comboBox_County.TabIndex = 11;
            // 
            // checkBox_State
            // 
            this.checkBox_State.AutoSize = true;
            this.checkBox_State.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_State.Checked = true;
            this.checkBox_State.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_State.Location = new System.Drawing.Point(281, 50);
            this.checkBox_State.Name = "checkBox_State";
            this.checkBox_State.Size = new System.Drawing.Size(72, 16);
            this.checkBox_State.TabIndex = 12;
            this.checkBox_State.Text = "数据状态";
            this.checkBox_State.UseVisualStyleBackColor = true;
            // 
            // comboBox_State
            // 
            this.comboBox_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_State.FormattingEnabled = true;
            this.comboBox_State.Location = new System.Drawing.Point(359, 48);
            this.comboBox_State.Name = "comboBox_State";
            this.comboBox_State.Size = new System.Drawing.Size(124, 20);
            this.comboBox_State.TabIndex = 13;
            // 
            // AthleteBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(851, 475);
            this.Name = "AthleteBrowseForm";
            this.Text = "运动员";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
