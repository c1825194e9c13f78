/*
 * Provides a browse form whose filter is built from four combo boxes (event, age group, event
 * item, record type), each used only when its check box is ticked. The frame-taking constructor
 * hands GetCondition to the data-set frame, then fills the lists in dependency order: events, then
 * age groups of the selected event, then event items of the selected age group, then record types.
 * Changing the event reloads age groups and event items, and changing the age group reloads event
 * items. The event and age-group loaders hold Lock while rebinding, and the change handlers do
 * nothing while Locked.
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
    public class BreakingConfigItemBrowseForm : Synelix.Framework.Win.BrowseForm
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBox_Event;
        private ComboBox comboBox_AgeGroup;
        private ComboBox comboBox_EventItem;
        private ComboBox comboBox_RecordType;
        private CheckBox checkBox_EventItem;
        private CheckBox checkBox_RecordType;
        private CheckBox checkBox_AgeGroup;
        private CheckBox checkBox_Event;

        public BreakingConfigItemBrowseForm()
        {
            InitializeComponent();
        }

        public BreakingConfigItemBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            // The frame calls GetCondition through this delegate to get the extra filter text from
            // the current check box and combo state.
            DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);
            // Order matters: the age-group query reads EventID and the event-item query reads
            // AgeGroupID, so each list must be bound before the next one loads.
            DoLoadEventList();
            DoLoadAgeGroupList();
            DoLoadEventItemList();
            DoLoadRecordTypeList();
        }
        private void DoLoadEventList()
        {
            // Rebinding DataSource changes the selection; Lock stops
            // comboBox_Event_SelectedIndexChanged from reloading the dependent lists halfway
            // through.
            Lock();
            try
            {
            // With BusinessType2 every event is listed; otherwise only events of the GameID held
            // by the BreakingConfigItemFrame.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                comboBox_Event.DataSource = Connection.GetData(Database.GameManageIntf.Event.GetCommandText());
            }
            else
            {
                comboBox_Event.DataSource = Connection.GetData(Database.GameManageIntf.Event.GetCommandText_ByGameID(GameID));
            }
            comboBox_Event.DisplayMember = Database.GameManageIntf.Event.Name.FieldName;
            comboBox_Event.ValueMember = Database.GameManageIntf.Event.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }
        private void DoLoadAgeGroupList()
        {
            Lock();
            try
            {
            // If no event is selected, EventID is 0 and the query runs with 0.
            comboBox_AgeGroup.DataSource = Connection.GetData(Database.GameManageIntf.AgeGroup.GetCommandText_ByEventID(EventID));
            comboBox_AgeGroup.DisplayMember = Database.GameManageIntf.AgeGroup.Name.FieldName;
            comboBox_AgeGroup.ValueMember = Database.GameManageIntf.AgeGroup.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }
        /// <summary>
        /// Selects the first item when there is one, so EventItemID has a value right after a
        /// reload.
        /// </summary>
        private void DoLoadEventItemList()
        {
            comboBox_EventItem.DataSource = Connection.GetData(Database.GameManageIntf.EventItem.GetCommandText(AgeGroupID));
            comboBox_EventItem.DisplayMember = Database.GameManageIntf.EventItem.Name.FieldName;
            comboBox_EventItem.ValueMember = Database.GameManageIntf.EventItem.ID.FieldName;
            if (comboBox_EventItem.Items.Count > 0)
            {
                comboBox_EventItem.SelectedIndex = 0;
            }
        }
        private void DoLoadRecordTypeList()
        {
            comboBox_RecordType.DataSource = Connection.GetData(Game.Foundation.Database.FoundationIntf.RecordType.GetCommandText(Connection.ProviderType));
            comboBox_RecordType.DisplayMember = Game.Foundation.Database.FoundationIntf.RecordType.Name.FieldName;
            comboBox_RecordType.ValueMember = Game.Foundation.Database.FoundationIntf.RecordType.ID.FieldName;
            if (comboBox_RecordType.Items.Count > 0)
            {
                comboBox_RecordType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Returns 0 when nothing is selected. The setter selects the entry whose ValueMember
        /// equals the value.
        /// </summary>
        protected int EventID
        {
            get
            {
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                return 0;
            }
            set { comboBox_Event.SelectedValue = value; }
        }
        protected int EventItemID
        {
            get
            {
                // Unlike the other ID properties, this one checks SelectedValue for null instead
                // of SelectedIndex. It still returns 0 when nothing is selected.
                if (!object.ReferenceEquals(comboBox_EventItem.SelectedValue, null))
                {
                    return Convert.ToInt32(comboBox_EventItem.SelectedValue.ToString());
                }
                return 0;
            }
            set { comboBox_EventItem.SelectedValue = value; }
        }
        protected int AgeGroupID
        {
            get
            {
                if (comboBox_AgeGroup.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_AgeGroup.SelectedValue.ToString());
                }
                return 0;
            }
            set { comboBox_AgeGroup.SelectedValue = value; }
        }
        protected int RecordTypeID
        {
            get
            {
                if (comboBox_RecordType.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_RecordType.SelectedValue.ToString());
                }
                return 0;
            }
            set { comboBox_RecordType.SelectedValue = value; }
        }
        public int GameID
        {
            // Requires DataFrame to be a BreakingConfigItemFrame.
            get { return (DataFrame as BreakingConfigItemFrame).GameID; }
        }
        /// <summary>
        /// Each ticked box appends " and &lt;field&gt; = &lt;id&gt;", so the result is empty or
        /// starts with " and ". For example, Event ticked with EventID 5 and AgeGroup ticked with 2
        /// gives " and &lt;EventID field&gt; = 5 and &lt;AgeGroupID field&gt; = 2". A ticked box
        /// whose combo has no selection adds "= 0".
        /// </summary>
        private object GetCondition(object sender, ValueEventArgs e)
        {
            string condition = "";
            if (checkBox_Event.Checked)
            {
                condition = condition + " and " + Database.GameManageIntf.BreakingConfigItem.EventID.FieldName + " = " + EventID;
            }
            if (checkBox_AgeGroup.Checked)
            {
                condition = condition + " and " + Database.GameManageIntf.BreakingConfigItem.AgeGroupID.FieldName + " = " + AgeGroupID;
            }
            if (checkBox_EventItem.Checked)
            {
                condition = condition + " and " + Database.GameManageIntf.BreakingConfigItem.EventItemID.FieldName + " = " + EventItemID;
            }
            if (checkBox_RecordType.Checked)
            {
                condition = condition + " and " + Database.GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName + " = " + RecordTypeID;
            }
            return condition;
        }

        private void comboBox_Event_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                // Age groups reload first, because DoLoadEventItemList reads the newly selected
                // AgeGroupID.
                DoLoadAgeGroupList();
                DoLoadEventItemList();
            }
        }
        /// <summary>
        /// InitializeComponent attaches this to comboBox_AgeGroup.SelectedValueChanged, not
        /// SelectedIndexChanged.
        /// </summary>
        private void comboBox_AgeGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                DoLoadEventItemList();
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
        /// checkBox_Event starts ticked, so by default GetCondition filters by event. Tab order
        /// runs check box then combo, from left to right.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.comboBox_EventItem = new System.Windows.Forms.ComboBox();
            this.comboBox_RecordType = new System.Windows.Forms.ComboBox();
            this.comboBox_AgeGroup = new System.Windows.Forms.ComboBox();
            this.checkBox_Event = new System.Windows.Forms.CheckBox();
            this.checkBox_AgeGroup = new System.Windows.Forms.CheckBox();
            this.checkBox_RecordType = new System.Windows.Forms.CheckBox();
            this.checkBox_EventItem = new System.Windows.Forms.CheckBox();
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
            this.Panel_Condition.Controls.Add(this.checkBox_EventItem);
            this.Panel_Condition.Controls.Add(this.checkBox_RecordType);
            this.Panel_Condition.Controls.Add(this.checkBox_AgeGroup);
            this.Panel_Condition.Controls.Add(this.checkBox_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_AgeGroup);
            this.Panel_Condition.Controls.Add(this.comboBox_EventItem);
            this.Panel_Condition.Controls.Add(this.comboBox_RecordType);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 50);
            this.Panel_Condition.Size = new System.Drawing.Size(908, 41);
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(66, 11);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(96, 20);
            this.comboBox_Event.TabIndex = 1;
            this.comboBox_Event.SelectedIndexChanged += new System.EventHandler(this.comboBox_Event_SelectedIndexChanged);
            // 
            // comboBox_EventItem
            // 
            this.comboBox_EventItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EventItem.FormattingEnabled = true;
            this.comboBox_EventItem.Location = new System.Drawing.Point(412, 11);
            this.comboBox_EventItem.Name = "comboBox_EventItem";
            this.comboBox_EventItem.Size = new System.Drawing.Size(243, 20);
            this.comboBox_EventItem.TabIndex = 5;
            // 
            // comboBox_RecordType
            // 
            this.comboBox_RecordType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RecordType.FormattingEnabled = true;
            this.comboBox_RecordType.Location = new System.Drawing.Point(726, 11);
            this.comboBox_RecordType.Name = "comboBox_RecordType";
            this.comboBox_RecordType.Size = new System.Drawing.Size(88, 20);
            this.comboBox_RecordType.TabIndex = 7;
            // 
            // comboBox_AgeGroup
            // 
            this.comboBox_AgeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AgeGroup.FormattingEnabled = true;
            this.comboBox_AgeGroup.Location = new System.Drawing.Point(250, 11);
            this.comboBox_AgeGroup.Name = "comboBox_AgeGroup";
            this.comboBox_AgeGroup.Size = new System.Drawing.Size(95, 20);
            this.comboBox_AgeGroup.TabIndex = 3;
            this.comboBox_AgeGroup.SelectedValueChanged += new System.EventHandler(this.comboBox_AgeGroup_SelectedIndexChanged);
            // 
            // checkBox_Event
            // 
            this.checkBox_Event.AutoSize = true;
            this.checkBox_Event.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Event.Checked = true;
            this.checkBox_Event.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Event.Location = new System.Drawing.Point(12, 13);
            this.checkBox_Event.Name = "checkBox_Event";
            this.checkBox_Event.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Event.TabIndex = 0;
            this.checkBox_Event.Text = "项目";
            this.checkBox_Event.UseVisualStyleBackColor = true;
            // 
            // checkBox_AgeGroup
            // 
            this.checkBox_AgeGroup.AutoSize = true;
            this.checkBox_AgeGroup.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_AgeGroup.Location = new System.Drawing.Point(183, 13);
            this.checkBox_AgeGroup.Name = "checkBox_AgeGroup";
            this.checkBox_AgeGroup.Size = new System.Drawing.Size(60, 16);
            this.checkBox_AgeGroup.TabIndex = 2;
            this.checkBox_AgeGroup.Text = "年龄组";
            this.checkBox_AgeGroup.UseVisualStyleBackColor = true;
            // 
            // checkBox_RecordType
            // 
            this.checkBox_RecordType.AutoSize = true;
            this.checkBox_RecordType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_RecordType.Location = new System.Drawing.Point(672, 13);
            this.checkBox_RecordType.Name = "checkBox_RecordType";
            this.checkBox_RecordType.Size = new System.Drawing.Size(48, 16);
            this.checkBox_RecordType.TabIndex = 6;
            this.checkBox_RecordType.Text = "纪录";
            this.checkBox_RecordType.UseVisualStyleBackColor = true;
            // 
            // checkBox_EventItem
            // 
            this.checkBox_EventItem.AutoSize = true;
            this.checkBox_EventItem.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_EventItem.Location = new System.Drawing.Point(358, 13);
            this.checkBox_EventItem.Name = "checkBox_EventItem";
            this.checkBox_EventItem.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EventItem.TabIndex = 4;
            this.checkBox_EventItem.Text = "小项";
            this.checkBox_EventItem.UseVisualStyleBackColor = true;
            // 
            // BreakingConfigItemBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(908, 478);
            this.Name = "BreakingConfigItemBrowseForm";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
