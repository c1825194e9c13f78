namespace Province.CYSAVEX.GameEntry.Win
{
    partial class EntryBrowseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.checkBox_Event = new System.Windows.Forms.CheckBox();
            this.checkBox_Name = new System.Windows.Forms.CheckBox();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.checkBox_Delegation = new System.Windows.Forms.CheckBox();
            this.checkBox_AgeGroup = new System.Windows.Forms.CheckBox();
            this.comboBox_AgeGroup = new System.Windows.Forms.ComboBox();
            this.checkBox_EventItem = new System.Windows.Forms.CheckBox();
            this.comboBox_EventItem = new System.Windows.Forms.ComboBox();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 345);
            this.Panel.Size = new System.Drawing.Size(851, 130);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.checkBox_EventItem);
            this.Panel_Condition.Controls.Add(this.comboBox_EventItem);
            this.Panel_Condition.Controls.Add(this.checkBox_AgeGroup);
            this.Panel_Condition.Controls.Add(this.comboBox_AgeGroup);
            this.Panel_Condition.Controls.Add(this.checkBox_Delegation);
            this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
            this.Panel_Condition.Controls.Add(this.checkBox_Name);
            this.Panel_Condition.Controls.Add(this.checkBox_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Controls.Add(this.textBox_Name);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 50);
            this.Panel_Condition.Size = new System.Drawing.Size(851, 80);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(74, 13);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(125, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(490, 14);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(90, 20);
            this.comboBox_Event.TabIndex = 9;
            this.comboBox_Event.SelectedIndexChanged += new System.EventHandler(this.comboBox_Event_SelectedIndexChanged);
            // 
            // checkBox_Event
            // 
            this.checkBox_Event.AutoSize = true;
            this.checkBox_Event.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Event.Checked = true;
            this.checkBox_Event.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Event.Location = new System.Drawing.Point(438, 16);
            this.checkBox_Event.Name = "checkBox_Event";
            this.checkBox_Event.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Event.TabIndex = 8;
            this.checkBox_Event.Text = "项目";
            this.checkBox_Event.UseVisualStyleBackColor = true;
            // 
            // checkBox_Name
            // 
            this.checkBox_Name.AutoSize = true;
            this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Name.Location = new System.Drawing.Point(8, 15);
            this.checkBox_Name.Name = "checkBox_Name";
            this.checkBox_Name.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Name.TabIndex = 0;
            this.checkBox_Name.Text = "参赛者";
            this.checkBox_Name.UseVisualStyleBackColor = true;
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(288, 14);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(125, 20);
            this.comboBox_Delegation.TabIndex = 3;
            // 
            // checkBox_Delegation
            // 
            this.checkBox_Delegation.AutoSize = true;
            this.checkBox_Delegation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Delegation.Checked = true;
            this.checkBox_Delegation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Delegation.Location = new System.Drawing.Point(222, 16);
            this.checkBox_Delegation.Name = "checkBox_Delegation";
            this.checkBox_Delegation.Size = new System.Drawing.Size(60, 16);
            this.checkBox_Delegation.TabIndex = 2;
            this.checkBox_Delegation.Text = "代表团";
            this.checkBox_Delegation.UseVisualStyleBackColor = true;
            // 
            // checkBox_AgeGroup
            // 
            this.checkBox_AgeGroup.AutoSize = true;
            this.checkBox_AgeGroup.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_AgeGroup.Checked = true;
            this.checkBox_AgeGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_AgeGroup.Location = new System.Drawing.Point(8, 52);
            this.checkBox_AgeGroup.Name = "checkBox_AgeGroup";
            this.checkBox_AgeGroup.Size = new System.Drawing.Size(60, 16);
            this.checkBox_AgeGroup.TabIndex = 10;
            this.checkBox_AgeGroup.Text = "年龄组";
            this.checkBox_AgeGroup.UseVisualStyleBackColor = true;
            // 
            // comboBox_AgeGroup
            // 
            this.comboBox_AgeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AgeGroup.FormattingEnabled = true;
            this.comboBox_AgeGroup.Location = new System.Drawing.Point(74, 50);
            this.comboBox_AgeGroup.Name = "comboBox_AgeGroup";
            this.comboBox_AgeGroup.Size = new System.Drawing.Size(125, 20);
            this.comboBox_AgeGroup.TabIndex = 11;
            this.comboBox_AgeGroup.SelectedIndexChanged += new System.EventHandler(this.comboBox_AgeGroup_SelectedIndexChanged);
            // 
            // checkBox_EventItem
            // 
            this.checkBox_EventItem.AutoSize = true;
            this.checkBox_EventItem.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_EventItem.Location = new System.Drawing.Point(230, 52);
            this.checkBox_EventItem.Name = "checkBox_EventItem";
            this.checkBox_EventItem.Size = new System.Drawing.Size(48, 16);
            this.checkBox_EventItem.TabIndex = 12;
            this.checkBox_EventItem.Text = "小项";
            this.checkBox_EventItem.UseVisualStyleBackColor = true;
            // 
            // comboBox_EventItem
            // 
            this.comboBox_EventItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EventItem.FormattingEnabled = true;
            this.comboBox_EventItem.Location = new System.Drawing.Point(285, 50);
            this.comboBox_EventItem.Name = "comboBox_EventItem";
            this.comboBox_EventItem.Size = new System.Drawing.Size(295, 20);
            this.comboBox_EventItem.TabIndex = 13;
            // 
            // EntryBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(851, 475);
            this.Name = "EntryBrowseForm";
            this.Text = "运动员";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_Event;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.CheckBox checkBox_Event;
        private System.Windows.Forms.CheckBox checkBox_Name;
        private System.Windows.Forms.CheckBox checkBox_Delegation;
        private System.Windows.Forms.ComboBox comboBox_Delegation;
        private System.Windows.Forms.CheckBox checkBox_AgeGroup;
        private System.Windows.Forms.ComboBox comboBox_AgeGroup;
        private System.Windows.Forms.CheckBox checkBox_EventItem;
        private System.Windows.Forms.ComboBox comboBox_EventItem;
    }
}
