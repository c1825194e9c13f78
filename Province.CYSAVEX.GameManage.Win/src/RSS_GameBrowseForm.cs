/*
 * Browse form that lists games and can limit them to one statistics year. With a frame, the
 * constructor registers GetCondition as the frame's value callback and fills the year drop-down
 * from the Year table, selecting its first entry. When the year box is checked, GetCondition
 * returns an extra " and" clause on the game's YearID column. Without a frame, neither the
 * callback nor the year list is set up.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// Browse form for games grouped under statistics years. When the box is checked, only the
    /// games of the selected year are listed.
    /// </summary>
    public class RSS_GameBrowseForm : Synelix.Framework.Win.BrowseForm
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBox_Year;
        private CheckBox checkBox_Year;

        public RSS_GameBrowseForm()
        {
            InitializeComponent();
        }

        public RSS_GameBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            // Registered before the year list loads, so GetCondition is in place for every query
            // the frame makes after construction.
            DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);
            DoLoadYearList();
        }

        private void DoLoadYearList()
        {
            comboBox_Year.DataSource = Connection.GetData(Database.GameManageIntf.Year.GetCommandText());
            comboBox_Year.DisplayMember = Database.GameManageIntf.Year.Year.FieldName;
            comboBox_Year.ValueMember = Database.GameManageIntf.Year.ID.FieldName;
            // An empty Year table leaves nothing selected, so YearID reads 0.
            if (comboBox_Year.Items.Count > 0)
            {
                comboBox_Year.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gives 0 while nothing is selected; the setter selects the entry whose ID matches the
        /// value.
        /// </summary>
        protected int YearID
        {
            get
            {
                if (comboBox_Year.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Year.SelectedValue.ToString());
                }
                return 0;
            }
            set { comboBox_Year.SelectedValue = value; }
        }

        private object GetCondition(object sender, ValueEventArgs e)
        {
            // " and field = id" is appended to the frame's "where 1 = 1"; an empty string means no
            // extra filter.
            string condition = "";
            if (checkBox_Year.Checked)
            {
                // With the box checked and year ID 3 selected, the result is " and <YearID column>
                // = 3"; with no year selected, it filters on 0.
                condition = condition + " and " + Database.GameManageIntf.Game.YearID.FieldName + " = " + YearID;
            }
            return condition;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBox_Year = new System.Windows.Forms.ComboBox();
            this.checkBox_Year = new System.Windows.Forms.CheckBox();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 387);
            this.Panel.Size = new System.Drawing.Size(908, 91);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.checkBox_Year);
            this.Panel_Condition.Controls.Add(this.comboBox_Year);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 50);
            this.Panel_Condition.Size = new System.Drawing.Size(908, 41);
            // 
            // comboBox_Year
            // 
            this.comboBox_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Year.FormattingEnabled = true;
            this.comboBox_Year.Location = new System.Drawing.Point(66, 11);
            this.comboBox_Year.Name = "comboBox_Year";
            this.comboBox_Year.Size = new System.Drawing.Size(96, 20);
            this.comboBox_Year.TabIndex = 1;
            // 
            // checkBox_Year
            // 
            this.checkBox_Year.AutoSize = true;
            this.checkBox_Year.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Year.Location = new System.Drawing.Point(12, 13);
            this.checkBox_Year.Name = "checkBox_Year";
            this.checkBox_Year.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Year.TabIndex = 0;
            this.checkBox_Year.Text = "年度";
            this.checkBox_Year.UseVisualStyleBackColor = true;
            // 
            // RSS_GameBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(908, 478);
            this.Name = "RSS_GameBrowseForm";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
