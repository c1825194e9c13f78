/*
 * A selection form that filters a grid of protocol records by code, athlete name, gender, event
 * and delegation. The constructor that takes a frame registers GetCondition as the frame's value
 * callback, then fills the event, delegation and gender drop-downs. Event and delegation lists are
 * queried by the current user's ID, and also by the frame's game ID unless the business type is
 * BusinessType2. GetCondition reads the check boxes and fields and returns a string of clauses,
 * each starting with " and ". The event and delegation boxes start checked and disabled, so those
 * two clauses are present by default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Synelix.Framework;
using Synelix.Framework.Win;

using Synelix.Database;

using Synelix.Enterprise;



using Game.Foundation;

using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;
using static Province.CYSAVEX.GameManage.Database.GameManageIntf;

using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;
using static Province.CYSAVEX.GameEntry.Database.GameEntryIntf;

using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 名称：ProtocolSelectForm
    /// 日期：2007-5-4
    /// </summary>
    public class ProtocolSelectForm : SelectForm
    {
        /// <summary>
        /// Builds the controls only; it loads no lists and registers no callback.
        /// </summary>
        public ProtocolSelectForm()
        {
            //
            // 初始化窗体
            //
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before the Load methods because they fill combo boxes it
        /// creates. GameID reads DataFrame, which base(frame) supplies.
        /// </summary>
        public ProtocolSelectForm(BSDataSetFrame frame)
            : base(frame)
        {
            //
            // 初始化窗体
            //
            InitializeComponent();

            //
            // 取窗体数据
            //
            DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);

            //
            // 初始化窗体控制参数
            //
            LoadEventList();
            LoadDelegationList();
            LoadGenderList();
        }

        private void LoadGenderList()
        {
            // Items are added in the order GetNameList returns them, so an item's index is its
            // position in that array.
            string[] _GenderName=Game.Foundation.Database.GenderType.GetNameList();

            foreach(string _GenderName_in in _GenderName)
            {
                comboBox_Gender.Items.Add(_GenderName_in);
            }
            // Preselects the second entry, so the list needs at least two names or this assignment
            // throws.
            comboBox_Gender.SelectedIndex = 1;
        }

        private void LoadDelegationList()
        {
            // BusinessType2 lists every delegation granted to the user; other types narrow the
            // list to the current game.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                //查询当前体育布委会个游戏的代表团
                comboBox_Delegation.DataSource = Connection.GetData(
                           Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
            }
            else
            {
                comboBox_Delegation.DataSource = Connection.GetData(
                           Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID,
                           GameID));
            }

            // ValueMember names the column that SelectedValue returns, which DelegationID converts
            // to an int.
            comboBox_Delegation.DisplayMember = Delegation.Name.FieldName;
            comboBox_Delegation.ValueMember = Delegation.ID.FieldName;
        }

        private void LoadEventList()
        {
            // Same branching as LoadDelegationList, applied to events.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                comboBox_Event.DataSource = Connection.GetData(
                           Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
            }
            else
            {
                comboBox_Event.DataSource = Connection.GetData(
                           Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID,
                           GameID));
            }

            comboBox_Event.DisplayMember = Event.Name.FieldName;
            comboBox_Event.ValueMember = Event.ID.FieldName;
        }


        protected override void DoSetButtonState()
        {
            // The select button is enabled only while the grid has a current row.
            Button_Selected.Enabled = !System.Object.ReferenceEquals(Grid.CurrentRow, null);
        }

        protected int EventID
        {
            get
            {
                // Returns 0 when nothing is selected; otherwise SelectedValue goes through a
                // string, so a value of 12 becomes "12" and then 12.
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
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
                else
                {
                    return 0;
                }
            }
        }

        protected int Gender
        {
            get
            {
                // Returns the list position, not a stored code, and GetCondition compares the
                // gender column with that number.
                return comboBox_Gender.SelectedIndex;
            }
        }

        protected string AthleteName
        {
            get
            {
                return textBox_Name.Text.Trim();
            }
        }

        protected string Code
        {
            get
            {
                return textBox_Code.Text.Trim();
            }
        }

        protected int GameID
        {
            get
            {
                // Assumes DataFrame is an AthleteSelectFrame; the as cast yields null for any
                // other frame type.
                ProtocolFrameWin.AthleteSelectFrame _Frame = DataFrame as ProtocolFrameWin.AthleteSelectFrame;
                return _Frame.GameID;
            }
        }

        public object GetCondition(object sender, EventArgs e)
        {
            String sql = "";

            // A clause is added only when its box is checked and the trimmed text is non-empty.
            // For example, a name of O'Brien becomes " and <name field> like '%O''Brien%'", with
            // each single quote doubled inside the literal.
            if (checkBox_Code.Checked && Code.Length > 0)
            {
                sql = sql + " and " + Protocol.Code.FieldName
                          + " like '%" + Code.Replace("'", "''") + "%'"; 
            }
            
            if (checkBox_Name.Checked && AthleteName.Length>0)
            {
                sql = sql + " and " + Protocol.Name.FieldName
                          + " like '%" + AthleteName.Replace("'", "''") + "%'"; 
            }

            // Numeric filters are appended without quotes. An event ID of 5 gives " and <event
            // field> = 5".
            if (checkBox_Gender.Checked)
            {
                sql = sql + " and " + Protocol.Gender.FieldName
                          + " = " + Gender;
            }

            if (checkBox_Event.Checked)
            {
                sql = sql + " and " + Protocol.EventID.FieldName
                          + " = " + EventID;
            }

            if (checkBox_Delegation.Checked)
            {
                sql = sql + " and " + Protocol.DelegationID.FieldName
                          + " = " + DelegationID;
            }
            // Returns an empty string when no filter applies.
            return sql;
        }

        #region 界面设置

        // <summary>
        /// 显示界面构建
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_Code;
        private System.Windows.Forms.CheckBox checkBox_Code;
        private System.Windows.Forms.CheckBox checkBox_Delegation;
        private System.Windows.Forms.ComboBox comboBox_Delegation;
        private System.Windows.Forms.CheckBox checkBox_Name;
        private System.Windows.Forms.CheckBox checkBox_Event;
        private System.Windows.Forms.CheckBox checkBox_Gender;
        private System.Windows.Forms.ComboBox comboBox_Event;
        private System.Windows.Forms.ComboBox comboBox_Gender;
        private System.Windows.Forms.TextBox textBox_Name;

        /// <summary>
        /// Disposes the designer container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing)&&(components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout: the ten filter controls sit on Panel_Condition in a row, in tab order
        /// from 10 to 19.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.checkBox_Code = new System.Windows.Forms.CheckBox();
            this.checkBox_Delegation = new System.Windows.Forms.CheckBox();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.checkBox_Name = new System.Windows.Forms.CheckBox();
            this.checkBox_Event = new System.Windows.Forms.CheckBox();
            this.checkBox_Gender = new System.Windows.Forms.CheckBox();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.comboBox_Gender = new System.Windows.Forms.ComboBox();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(911, 546);
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(903, 520);
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(841, 558);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.textBox_Code);
            this.Panel_Condition.Controls.Add(this.checkBox_Code);
            this.Panel_Condition.Controls.Add(this.checkBox_Delegation);
            this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
            this.Panel_Condition.Controls.Add(this.checkBox_Name);
            this.Panel_Condition.Controls.Add(this.checkBox_Event);
            this.Panel_Condition.Controls.Add(this.checkBox_Gender);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_Gender);
            this.Panel_Condition.Controls.Add(this.textBox_Name);
            this.Panel_Condition.Location = new System.Drawing.Point(3, 479);
            this.Panel_Condition.Size = new System.Drawing.Size(897, 38);
            // 
            // Button_Selected
            // 
            this.Button_Selected.Location = new System.Drawing.Point(760, 558);
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(355, 10);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(124, 21);
            this.textBox_Code.TabIndex = 15;
            // 
            // checkBox_Code
            // 
            this.checkBox_Code.AutoSize = true;
            this.checkBox_Code.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Code.Location = new System.Drawing.Point(277, 12);
            this.checkBox_Code.Name = "checkBox_Code";
            this.checkBox_Code.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Code.TabIndex = 14;
            this.checkBox_Code.Text = "身份证号";
            this.checkBox_Code.UseVisualStyleBackColor = true;
            // 
            // checkBox_Delegation
            // 
            this.checkBox_Delegation.AutoSize = true;
            this.checkBox_Delegation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Delegation.Checked = true;
            this.checkBox_Delegation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Delegation.Enabled = false;
            this.checkBox_Delegation.Location = new System.Drawing.Point(689, 12);
            this.checkBox_Delegation.Name = "checkBox_Delegation";
            this.checkBox_Delegation.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Delegation.TabIndex = 18;
            this.checkBox_Delegation.Text = "代表团";
            this.checkBox_Delegation.UseVisualStyleBackColor = true;
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(753, 10);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(125, 20);
            this.comboBox_Delegation.TabIndex = 19;
            // 
            // checkBox_Name
            // 
            this.checkBox_Name.AutoSize = true;
            this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Name.Location = new System.Drawing.Point(8, 12);
            this.checkBox_Name.Name = "checkBox_Name";
            this.checkBox_Name.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Name.TabIndex = 10;
            this.checkBox_Name.Text = "姓名";
            this.checkBox_Name.UseVisualStyleBackColor = true;
            // 
            // checkBox_Event
            // 
            this.checkBox_Event.AutoSize = true;
            this.checkBox_Event.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Event.Checked = true;
            this.checkBox_Event.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Event.Enabled = false;
            this.checkBox_Event.Location = new System.Drawing.Point(495, 12);
            this.checkBox_Event.Name = "checkBox_Event";
            this.checkBox_Event.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Event.TabIndex = 16;
            this.checkBox_Event.Text = "比赛项目";
            this.checkBox_Event.UseVisualStyleBackColor = true;
            // 
            // checkBox_Gender
            // 
            this.checkBox_Gender.AutoSize = true;
            this.checkBox_Gender.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Gender.Location = new System.Drawing.Point(151, 12);
            this.checkBox_Gender.Name = "checkBox_Gender";
            this.checkBox_Gender.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Gender.TabIndex = 12;
            this.checkBox_Gender.Text = "性别";
            this.checkBox_Gender.UseVisualStyleBackColor = true;
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(577, 10);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(90, 20);
            this.comboBox_Event.TabIndex = 17;
            // 
            // comboBox_Gender
            // 
            this.comboBox_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gender.FormattingEnabled = true;
            this.comboBox_Gender.Location = new System.Drawing.Point(205, 10);
            this.comboBox_Gender.Name = "comboBox_Gender";
            this.comboBox_Gender.Size = new System.Drawing.Size(57, 20);
            this.comboBox_Gender.TabIndex = 13;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(60, 10);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(87, 21);
            this.textBox_Name.TabIndex = 11;
            // 
            // ProtocolSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(923, 593);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "ProtocolSelectForm";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
