/*
 * Selection form that builds the filter for the game list. The constructor fills the year and
 * game-type lists from the database and the level and property lists from name arrays, then
 * registers GetCondition as the frame's GetValueEvent handler. When the frame raises that event,
 * GetCondition reads each checked box and its paired control and returns the matching SQL
 * fragment. Unchecked conditions add nothing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Database;
using Game.Foundation.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using System.Data.Common;
using System.Security.Cryptography;
using static Synelix.Database.Provider;
using Province.CYSAVEX.GameManage.Database;
namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 运行维护-比赛管理-运动会比赛管理模块的输入筛选引导窗体
    /// </summary>
    public class OperatorGameSelectForm : SelectForm
    {
        private System.ComponentModel.IContainer components;
        private TextBox textBox_Name;
        private CheckBox checkBox_Name;
        private TextBox textBox_Code;
        private CheckBox checkBox_Code;
        private CheckBox checkBox_GameProperty;
        private CheckBox checkBox_GameType;
        private CheckBox checkBox_GameLevel;
        private CheckBox checkBox_Year;
        private ComboBox comboBox_GameLevel;
        private ComboBox comboBox_GameProperty;
        private ComboBox comboBox_Year;
        private ComboBox comboBox_GameType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public OperatorGameSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frame">对应的业务模块</param>
        public OperatorGameSelectForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            // Assigning with = replaces any handler already stored in GetValueEvent, so this form
            // becomes the frame's single condition source.
            DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);

            DoLoadYearList();
            LoadGameLevelList();
            LoadGamePropertyList();
            LoadGameTypeList();
        }

        private void DoLoadYearList()
        {
            // Lock and Unlock bracket the year query, and the finally block runs Unlock even when
            // the query or binding throws.
            Lock();
            try
            {
                DataTable dataTable = this.Connection.GetData(GameManageIntf.Year.GetCommandText());
                // The binding shows the year column but keeps the row's ID as SelectedValue, which
                // YearID reads back.
                comboBox_Year.DataSource = dataTable;
                comboBox_Year.DisplayMember = GameManageIntf.Year.Year.FieldName;
                comboBox_Year.ValueMember = GameManageIntf.Year.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// 加载比赛的等级
        /// </summary>
        public void LoadGameLevelList()
        {
            string[] gameTypeList = GameLevel.GetNameList();

            foreach (string name in gameTypeList)
            {
                this.comboBox_GameLevel.Items.Add(name);
            }

            // Selects the first level so that Level is not -1 after loading. With an empty name
            // list, this assignment throws ArgumentOutOfRangeException.
            this.comboBox_GameLevel.SelectedIndex = 0;
        }

        /// <summary>
        /// 加载比赛的属性
        /// </summary>
        public void LoadGamePropertyList()
        {
            string[] strList = GameProperty.GetNameList();

            foreach (string name in strList)
            {
                this.comboBox_GameProperty.Items.Add(name);
            }

            this.comboBox_GameProperty.SelectedIndex = 0;
        }

        private void LoadGameTypeList()
        {
            // Game types come from the foundation tables, not this module's. The name is shown and
            // the ID is kept as the value that GameTypeID reads.
            DataTable dataTable = this.Connection.GetData(FoundationIntf.GameType.GetCommandText());
            comboBox_GameType.DataSource = dataTable;
            comboBox_GameType.DisplayMember = FoundationIntf.GameType.Name.FieldName;
            comboBox_GameType.ValueMember = FoundationIntf.GameType.ID.FieldName;
        }

        /// <summary>
        /// 比赛年度
        /// </summary>
        protected int YearID
        {
            get
            {
                // Returns 0 when no year is selected, for example when the year table is empty, so
                // a checked year filter then compares against 0.
                if (comboBox_Year.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Year.SelectedValue.ToString());
                }
                return 0;
            }
        }

        /// <summary>
        /// 比赛等级
        /// </summary>
        protected int Level
        {
            get
            {
                // The level written into the filter is the list position: the first name from
                // GameLevel.GetNameList maps to 0, the second to 1. That list's order must
                // therefore match the stored codes.
                return this.comboBox_GameLevel.SelectedIndex;
            }
        }

        /// <summary>
        /// 比赛属性
        /// </summary>
        protected int Property
        {
            get
            {
                // Uses the same positional mapping as Level, against GameProperty.GetNameList.
                return this.comboBox_GameProperty.SelectedIndex;
            }
        }

        /// <summary>
        /// 比赛类型
        /// </summary>
        protected int GameTypeID
        {
            get
            {
                if (comboBox_GameType.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_GameType.SelectedValue.ToString());
                }
                return 0;
            }
        }

        /// <summary>
        /// 代码
        /// </summary>
        protected string GameCode
        {
            get
            {
                return this.textBox_Code.Text.Trim();
            }
        }
        /// <summary>
        /// 名称
        /// </summary>
        protected string GameName
        {
            get
            {
                return this.textBox_Name.Text.Trim();
            }
        }

        /// <summary>
        /// 得到条件
        /// </summary>
        private object GetCondition(object sender, ValueEventArgs e)
        {
            // Starts empty and appends one " and field = value" clause per checked box, so the
            // result is either empty or begins with " and ". Example: with year checked at YearID
            // 3 and name checked with the text A'b, the result is a year clause ending "= 3"
            // followed by a name clause ending "like '%A''b%'".
            string sqlWhere = "";

            if (checkBox_Year.Checked)
            {
                sqlWhere += " and " + GameManageIntf.Game.YearID.FieldName + " = " + YearID;
            }
            if (this.checkBox_GameLevel.Checked)
            {
                sqlWhere += " and " + GameManageIntf.Game.Level.FieldName + " = " + Level;
            }
            if (this.checkBox_GameProperty.Checked)
            {
                sqlWhere += " and " + GameManageIntf.Game.Property.FieldName + " = " + Property;
            }
            if (checkBox_GameType.Checked)
            {
                sqlWhere += " and " + GameManageIntf.Game.GameTypeID.FieldName + " = " + GameTypeID;
            }
            if (this.checkBox_Code.Checked)
            {
                // Code and name match as substrings through like '%…%'. Each single quote is
                // doubled so the typed text stays inside the SQL literal, and an empty box matches
                // any non-null value.
                sqlWhere += " and " + GameManageIntf.Game.Code.FieldName + " like '%" + GameCode.Replace("'", "''") + "%'";
            }
            if (this.checkBox_Name.Checked)
            {
                sqlWhere += " and " + GameManageIntf.Game.Name.FieldName + " like '%" + GameName.Replace("'", "''") + "%'";
            }
         
            return sqlWhere;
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
        /// Only the year box starts checked, so an untouched form filters by the year row that
        /// binding selects first.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.checkBox_Name = new System.Windows.Forms.CheckBox();
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.checkBox_Code = new System.Windows.Forms.CheckBox();
            this.checkBox_GameProperty = new System.Windows.Forms.CheckBox();
            this.checkBox_GameType = new System.Windows.Forms.CheckBox();
            this.checkBox_GameLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_Year = new System.Windows.Forms.CheckBox();
            this.comboBox_GameLevel = new System.Windows.Forms.ComboBox();
            this.comboBox_GameProperty = new System.Windows.Forms.ComboBox();
            this.comboBox_Year = new System.Windows.Forms.ComboBox();
            this.comboBox_GameType = new System.Windows.Forms.ComboBox();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(639, 447);
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(631, 421);
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(569, 459);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.textBox_Name);
            this.Panel_Condition.Controls.Add(this.checkBox_Name);
            this.Panel_Condition.Controls.Add(this.textBox_Code);
            this.Panel_Condition.Controls.Add(this.checkBox_Code);
            this.Panel_Condition.Controls.Add(this.checkBox_GameProperty);
            this.Panel_Condition.Controls.Add(this.checkBox_GameType);
            this.Panel_Condition.Controls.Add(this.checkBox_GameLevel);
            this.Panel_Condition.Controls.Add(this.checkBox_Year);
            this.Panel_Condition.Controls.Add(this.comboBox_GameLevel);
            this.Panel_Condition.Controls.Add(this.comboBox_GameProperty);
            this.Panel_Condition.Controls.Add(this.comboBox_Year);
            this.Panel_Condition.Controls.Add(this.comboBox_GameType);
            this.Panel_Condition.Location = new System.Drawing.Point(3, 349);
            this.Panel_Condition.Size = new System.Drawing.Size(625, 69);
            // 
            // Button_Selected
            // 
            this.Button_Selected.Location = new System.Drawing.Point(488, 459);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(389, 36);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(90, 21);
            this.textBox_Name.TabIndex = 35;
            // 
            // checkBox_Name
            // 
            this.checkBox_Name.AutoSize = true;
            this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Name.Location = new System.Drawing.Point(332, 38);
            this.checkBox_Name.Name = "checkBox_Name";
            this.checkBox_Name.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Name.TabIndex = 34;
            this.checkBox_Name.Text = "名称";
            this.checkBox_Name.UseVisualStyleBackColor = true;
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(228, 36);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(90, 21);
            this.textBox_Code.TabIndex = 33;
            // 
            // checkBox_Code
            // 
            this.checkBox_Code.AutoSize = true;
            this.checkBox_Code.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Code.Location = new System.Drawing.Point(173, 38);
            this.checkBox_Code.Name = "checkBox_Code";
            this.checkBox_Code.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Code.TabIndex = 32;
            this.checkBox_Code.Text = "代码";
            this.checkBox_Code.UseVisualStyleBackColor = true;
            // 
            // checkBox_GameProperty
            // 
            this.checkBox_GameProperty.AutoSize = true;
            this.checkBox_GameProperty.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_GameProperty.Location = new System.Drawing.Point(13, 39);
            this.checkBox_GameProperty.Name = "checkBox_GameProperty";
            this.checkBox_GameProperty.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GameProperty.TabIndex = 30;
            this.checkBox_GameProperty.Text = "属性";
            this.checkBox_GameProperty.UseVisualStyleBackColor = true;
            // 
            // checkBox_GameType
            // 
            this.checkBox_GameType.AutoSize = true;
            this.checkBox_GameType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_GameType.Location = new System.Drawing.Point(335, 12);
            this.checkBox_GameType.Name = "checkBox_GameType";
            this.checkBox_GameType.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GameType.TabIndex = 28;
            this.checkBox_GameType.Text = "类型";
            this.checkBox_GameType.UseVisualStyleBackColor = true;
            // 
            // checkBox_GameLevel
            // 
            this.checkBox_GameLevel.AutoSize = true;
            this.checkBox_GameLevel.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_GameLevel.Location = new System.Drawing.Point(174, 12);
            this.checkBox_GameLevel.Name = "checkBox_GameLevel";
            this.checkBox_GameLevel.Size = new System.Drawing.Size(48, 16);
            this.checkBox_GameLevel.TabIndex = 26;
            this.checkBox_GameLevel.Text = "等级";
            this.checkBox_GameLevel.UseVisualStyleBackColor = true;
            // 
            // checkBox_Year
            // 
            this.checkBox_Year.AutoSize = true;
            this.checkBox_Year.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Year.Checked = true;
            this.checkBox_Year.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Year.Location = new System.Drawing.Point(15, 12);
            this.checkBox_Year.Name = "checkBox_Year";
            this.checkBox_Year.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Year.TabIndex = 24;
            this.checkBox_Year.Text = "年度";
            this.checkBox_Year.UseVisualStyleBackColor = true;
            // 
            // comboBox_GameLevel
            // 
            this.comboBox_GameLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GameLevel.FormattingEnabled = true;
            this.comboBox_GameLevel.Location = new System.Drawing.Point(228, 10);
            this.comboBox_GameLevel.Name = "comboBox_GameLevel";
            this.comboBox_GameLevel.Size = new System.Drawing.Size(90, 20);
            this.comboBox_GameLevel.TabIndex = 27;
            // 
            // comboBox_GameProperty
            // 
            this.comboBox_GameProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GameProperty.FormattingEnabled = true;
            this.comboBox_GameProperty.Location = new System.Drawing.Point(67, 37);
            this.comboBox_GameProperty.Name = "comboBox_GameProperty";
            this.comboBox_GameProperty.Size = new System.Drawing.Size(90, 20);
            this.comboBox_GameProperty.TabIndex = 31;
            // 
            // comboBox_Year
            // 
            this.comboBox_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Year.FormattingEnabled = true;
            this.comboBox_Year.Location = new System.Drawing.Point(70, 10);
            this.comboBox_Year.Name = "comboBox_Year";
            this.comboBox_Year.Size = new System.Drawing.Size(90, 20);
            this.comboBox_Year.TabIndex = 25;
            // 
            // comboBox_GameType
            // 
            this.comboBox_GameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GameType.FormattingEnabled = true;
            this.comboBox_GameType.Location = new System.Drawing.Point(389, 10);
            this.comboBox_GameType.Name = "comboBox_GameType";
            this.comboBox_GameType.Size = new System.Drawing.Size(90, 20);
            this.comboBox_GameType.TabIndex = 29;
            // 
            // OperatorGameSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(651, 494);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "OperatorGameSelectForm";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
