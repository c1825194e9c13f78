/*
 * Search form for delegation members that turns a row of filters, each guarded by a check box,
 * into SQL condition text. The constructor registers GetCondition as the frame's GetValueEvent and
 * fills the gender, delegation and state lists. A filter applies only while its box is ticked, and
 * the delegation and state boxes start ticked. The state filter is locked to the frame's data
 * state unless that state is All.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework.Win;

using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class DelegationMemberBrowseForm : BrowseForm
    {
        #region 成员变量

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox checkBox_Gender;
        private System.Windows.Forms.ComboBox comboBox_Gender;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.CheckBox checkBox_Name;
        private System.Windows.Forms.TextBox textBox_CardID;
        private System.Windows.Forms.CheckBox checkBox_CardID;
        private System.Windows.Forms.CheckBox checkBox_Delegation;
        private System.Windows.Forms.ComboBox comboBox_Delegation;
        private CheckBox checkBox_State;
        private ComboBox comboBox_State;

        #endregion

        #region 构造函数

        public DelegationMemberBrowseForm()
        {
            InitializeComponent();
        }

        public DelegationMemberBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);

            // The list loaders run after InitializeComponent because they fill controls that it
            // creates.
            LoadGenderList();
            LoadDelegationList();
            // The state list needs DataFrame to be a CYSAVEXWorkFlowFrame; any other frame type
            // makes the cast fail.
            LoadDataStateList();
        }

        #endregion

        #region 窗体事件处理

        /// <summary>
        /// 处理数据状态
        /// </summary>
        private void LoadDataStateList()
        {
            // Items are added in the order GetNameList returns them, so a combo index is used
            // directly as the state value in _State and GetCondition.
            String[] stateNames = DataFlowState2.GetNameList();

            for (int i = 0; i < stateNames.Length; i++)
            {
                this.comboBox_State.Items.Add(stateNames[i]);
            }

            // The frame's DataState is cast to int to pick the matching entry. It must fall within
            // the name list, or setting SelectedIndex throws.
            this.comboBox_State.SelectedIndex = (int)((WorkFlowFrame2)(this.DataFrame as CYSAVEXWorkFlowFrame)).DataState;

            // With DataState All the user may choose any state, and the filter starts off. Any
            // other state ticks and disables both controls, so every query is pinned to that
            // state.
            if (((WorkFlowFrame2)(this.DataFrame as CYSAVEXWorkFlowFrame)).DataState == DataFlowState2.DataType.All)
            {
                this.checkBox_State.Enabled = true;
                this.checkBox_State.Checked = false;
                this.comboBox_State.Enabled = true;
            }
            else
            {
                this.checkBox_State.Enabled = false;
                this.checkBox_State.Checked = true;
                this.comboBox_State.Enabled = false;
            }
        }

        /// <summary>
        /// 处理性别列表
        /// </summary>
        private void LoadGenderList()
        {
            String[] genderNames = GenderType.GetNameList();

            foreach (String genderName in genderNames)
            {
                this.comboBox_Gender.Items.Add(genderName);
            }

            // Preselects the second name. GetNameList must return at least two entries, or this
            // assignment throws.
            comboBox_Gender.SelectedIndex = 1;
        }

        /// <summary>
        /// 处理代表团列表
        /// </summary>
        private void LoadDelegationList()
        {
            // Lock is paired with Unlock in the finally block, so the form is released even if the
            // query throws.
            Lock();
            try
            {
                // Under BusinessType2 the list holds every delegation granted to the current user;
                // otherwise it is also limited to this form's GameID.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, this.GameID));
                }

                // Binding ID as the value member lets DelegationID read the chosen delegation's
                // key through SelectedValue.
                comboBox_Delegation.DisplayMember = GameManageIntf.Delegation.Name.FieldName;
                comboBox_Delegation.ValueMember = GameManageIntf.Delegation.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// 得到查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public object GetCondition(object sender, EventArgs e)
        {
            // Each ticked filter appends a fragment that begins with " and ", so the result can
            // follow an existing where condition, the way AthleteSelectFrame.GetCommandText
            // appends a GetValueEvent result after where 1 = 1. With nothing ticked the result is
            // an empty string. For name Li and gender index 1 it is " and <name> like '%Li%' and
            // <gender> = 1".
            String _Result = "";

            if (checkBox_Name.Checked && !String.IsNullOrEmpty(DelegationMemberName))
            {
                // Single quotes are doubled so that a name such as O'Neil stays inside the string
                // literal. The match is a substring match.
                _Result = _Result + " and " + GameEntryIntf.DelegationMember.Name.FieldName + @" like '%" +
                          DelegationMemberName.Replace("'", "''") + "%'";
            }

            if (checkBox_Gender.Checked)
            {
                // Gender is stored as the combo index, so the order of GenderType.GetNameList
                // defines the numeric codes.
                _Result = _Result + " and " + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + this.comboBox_Gender.SelectedIndex;
            }

            if (checkBox_CardID.Checked && !String.IsNullOrEmpty(CardID))
            {
                _Result = _Result + " and " + GameEntryIntf.DelegationMember.Code.FieldName + " = '" + CardID.Replace("'", "''") + @"'";
            }

            if (checkBox_Delegation.Checked)
            {
                // When the combo has no selection, DelegationID returns 0 and the condition
                // compares against 0.
                _Result = _Result + " and " + GameEntryIntf.DelegationMember.DelegationID.FieldName + " = " + this.DelegationID;
            }

            if (checkBox_State.Checked)
            {
                // The state column name comes from GameEntryIntf.Athlete, and the value is the
                // combo index from _State.
                _Result = _Result + " and " + GameEntryIntf.Athlete.State.FieldName + " = " + this._State;
            }

            return _Result;
        }

        #endregion

        #region 窗体属性

        /// <summary>
        /// 代表团标识，如果为0，则不按说动员查询
        /// </summary>
        protected int DelegationID
        {
            get
            {
                if (checkBox_Delegation.Checked && comboBox_Delegation.SelectedItem != null)
                {
                    // SelectedValue is the bound ID column because LoadDelegationList sets
                    // ValueMember. It is converted to an integer through its string form.
                    return Convert.ToInt32(this.comboBox_Delegation.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 性别，如果为-1，则不按照性别查询
        /// </summary>
        protected int Gender
        {
            get
            {
                // Returns the selected index while the box is ticked, and -1 otherwise.
                if (checkBox_Gender.Checked && !object.Equals(this.comboBox_Gender.Items.Count, null))
                {
                    return this.comboBox_Gender.SelectedIndex;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        protected string DelegationMemberName
        {
            get
            {
                // Returns the trimmed text only when it holds a non-blank character and the box is
                // ticked. Otherwise it returns null, which GetCondition skips.
                if (!object.ReferenceEquals(this.textBox_Name.Text, null) &&
                    (textBox_Name.Text.Trim().Length > 0) && checkBox_Name.Checked)
                {
                    return this.textBox_Name.Text.Trim();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        protected string CardID
        {
            get
            {
                if (!object.ReferenceEquals(this.textBox_CardID.Text, null) &&
                    (textBox_CardID.Text.Trim().Length > 0) && checkBox_CardID.Checked)
                {
                    return this.textBox_CardID.Text.Trim();
                }
                else
                {
                    return null;
                }
            }
        }

        protected int _State
        {
            get 
            { 
                return this.comboBox_State.SelectedIndex;
            }
        }

        /// <summary>
        /// 比赛项目
        /// </summary>
        public int GameID
        {
            // Casts DataFrame to DelegationMemberFrame, so any other frame type makes this throw.
            get { return ((DelegationMemberFrame)DataFrame).GameID; }
        }

        #endregion

        #region 自动生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.comboBox_Gender = new System.Windows.Forms.ComboBox();
            this.checkBox_Gender = new System.Windows.Forms.CheckBox();
            this.checkBox_Name = new System.Windows.Forms.CheckBox();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.checkBox_Delegation = new System.Windows.Forms.CheckBox();
            this.checkBox_CardID = new System.Windows.Forms.CheckBox();
            this.textBox_CardID = new System.Windows.Forms.TextBox();
            this.checkBox_State = new System.Windows.Forms.CheckBox();
            this.comboBox_State = new System.Windows.Forms.ComboBox();
            this.Panel_Condition.SuspendLayout();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.AutoScroll = true;
            this.Panel_Condition.Controls.Add(this.checkBox_State);
            this.Panel_Condition.Controls.Add(this.comboBox_State);
            this.Panel_Condition.Controls.Add(this.textBox_CardID);
            this.Panel_Condition.Controls.Add(this.checkBox_CardID);
            this.Panel_Condition.Controls.Add(this.checkBox_Delegation);
            this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
            this.Panel_Condition.Controls.Add(this.checkBox_Name);
            this.Panel_Condition.Controls.Add(this.checkBox_Gender);
            this.Panel_Condition.Controls.Add(this.comboBox_Gender);
            this.Panel_Condition.Controls.Add(this.textBox_Name);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 431);
            this.Panel_Condition.Size = new System.Drawing.Size(964, 44);
            // 
            // Panel
            // 
            this.Panel.Size = new System.Drawing.Size(964, 475);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(60, 12);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(87, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // comboBox_Gender
            // 
            this.comboBox_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gender.FormattingEnabled = true;
            this.comboBox_Gender.Location = new System.Drawing.Point(205, 12);
            this.comboBox_Gender.Name = "comboBox_Gender";
            this.comboBox_Gender.Size = new System.Drawing.Size(57, 20);
            this.comboBox_Gender.TabIndex = 3;
            // 
            // checkBox_Gender
            // 
            this.checkBox_Gender.AutoSize = true;
            this.checkBox_Gender.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Gender.Location = new System.Drawing.Point(151, 14);
            this.checkBox_Gender.Name = "checkBox_Gender";
            this.checkBox_Gender.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Gender.TabIndex = 2;
            this.checkBox_Gender.Text = "性别";
            this.checkBox_Gender.UseVisualStyleBackColor = true;
            // 
            // checkBox_Name
            // 
            this.checkBox_Name.AutoSize = true;
            this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Name.Location = new System.Drawing.Point(8, 14);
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
            this.comboBox_Delegation.Location = new System.Drawing.Point(569, 12);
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
            this.checkBox_Delegation.Location = new System.Drawing.Point(503, 14);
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
            this.checkBox_CardID.Location = new System.Drawing.Point(281, 14);
            this.checkBox_CardID.Name = "checkBox_CardID";
            this.checkBox_CardID.Size = new System.Drawing.Size(72, 16);
            this.checkBox_CardID.TabIndex = 4;
            this.checkBox_CardID.Text = "身份证号";
            this.checkBox_CardID.UseVisualStyleBackColor = true;
            // 
            // textBox_CardID
            // 
            this.textBox_CardID.Location = new System.Drawing.Point(359, 12);
            this.textBox_CardID.Name = "textBox_CardID";
            this.textBox_CardID.Size = new System.Drawing.Size(124, 21);
            this.textBox_CardID.TabIndex = 5;
            // 
            // checkBox_State
            // 
            this.checkBox_State.AutoSize = true;
            this.checkBox_State.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_State.Checked = true;
            this.checkBox_State.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_State.Location = new System.Drawing.Point(718, 14);
            this.checkBox_State.Name = "checkBox_State";
            this.checkBox_State.Size = new System.Drawing.Size(72, 16);
            this.checkBox_State.TabIndex = 14;
            this.checkBox_State.Text = "数据状态";
            this.checkBox_State.UseVisualStyleBackColor = true;
            // 
            // comboBox_State
            // 
            this.comboBox_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_State.FormattingEnabled = true;
            this.comboBox_State.Location = new System.Drawing.Point(796, 12);
            this.comboBox_State.Name = "comboBox_State";
            this.comboBox_State.Size = new System.Drawing.Size(124, 20);
            this.comboBox_State.TabIndex = 15;
            // 
            // DelegationMemberBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(964, 475);
            this.Name = "DelegationMemberBrowseForm";
            this.Text = "团部人员";
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
