/*
 * Browses rank configuration records, optionally filtered to one event chosen from a drop-down.
 * The constructor registers GetCondition with the DataSetFrame and then loads the events. Which
 * events appear depends on the global business type, and otherwise on the GameID of the
 * RankConfigFrame behind the form. GetCondition reads EventID, which converts the selected combo
 * value to an integer.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;

using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// RankConfigBrowseForm 的摘要说明。
    /// </summary>
    public class RankConfigBrowseForm : Synelix.Framework.Win.BrowseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBox_Event;
        private System.Windows.Forms.CheckBox checkBox_Event;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.checkBox_Event = new System.Windows.Forms.CheckBox();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 337);
            this.Panel.Size = new System.Drawing.Size(649, 89);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.checkBox_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 50);
            this.Panel_Condition.Size = new System.Drawing.Size(649, 39);
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(64, 7);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(137, 20);
            this.comboBox_Event.TabIndex = 1;
            // 
            // checkBox_Event
            // 
            this.checkBox_Event.AutoSize = true;
            this.checkBox_Event.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Event.Checked = true;
            this.checkBox_Event.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Event.Location = new System.Drawing.Point(12, 9);
            this.checkBox_Event.Name = "checkBox_Event";
            this.checkBox_Event.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Event.TabIndex = 0;
            this.checkBox_Event.Text = "项目";
            this.checkBox_Event.UseVisualStyleBackColor = true;
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(649, 426);
            this.Name = "RankConfigBrowseForm";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public RankConfigBrowseForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        public RankConfigBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            this.DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);

            DoLoadEventList();
        }

        /// <summary>
        /// 加载可选的项目列表
        /// </summary>
        private void DoLoadEventList()
        {
            // Unlock sits in the finally block, so the form is unlocked even if the event query
            // throws.
            Lock();
            try
            {
                // Under BusinessType2 the list comes from Event.GetCommandText with no game given.
                // Otherwise it is restricted by GameID.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    this.comboBox_Event.DataSource = this.Connection.GetData(Event.GetCommandText());
                }
                else
                {
                    this.comboBox_Event.DataSource = this.Connection.GetData(Event.GetCommandText_ByGameID(this.GameID));
                }

                // Users see the event name, while SelectedValue yields the ID column that EventID
                // converts.
                this.comboBox_Event.DisplayMember = Event.Name.FieldName;
                this.comboBox_Event.ValueMember = Event.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        private object GetCondition(object sender, ValueEventArgs e)
        {
            string condition = "";
            // The check box starts checked, so by default the filter is " and <event ID field> =
            // n" for the selected event. Unchecking it makes GetCondition return an empty string.
            if (this.checkBox_Event.Checked) condition = condition + " and " + RankConfig.EventID.FieldName + " = " + this.EventID;
            return condition;
        }

        /// <summary>
        /// 选中的项目ID
        /// </summary>
        public int EventID
        {
            get
            {
                if (this.comboBox_Event.SelectedIndex >= 0) 
                    return Convert.ToInt32(this.comboBox_Event.SelectedValue.ToString());
                
                // With no event selected (SelectedIndex -1, for example when the list is empty),
                // the filter compares against 0.
                return 0;
            }
            set
            {
                // The value is matched against the ID column set as ValueMember.
                this.comboBox_Event.SelectedValue = value;
            }
        }

        /// <summary>
        /// 比赛ID
        /// </summary>
        public int GameID
        {
            // Assumes the DataFrame is a RankConfigFrame, since the game filter for the event list
            // depends on it.
            get { return (this.DataFrame as RankConfigFrame).GameID; }
        }
    }
}
