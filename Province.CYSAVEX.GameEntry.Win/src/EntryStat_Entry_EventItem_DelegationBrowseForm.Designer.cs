namespace Province.CYSAVEX.GameEntry.Win
{
    partial class EntryStat_Entry_EventItem_DelegationBrowseForm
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

        private void InitializeComponent()
        {
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.label_Event = new System.Windows.Forms.Label();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 383);
            this.Panel.Size = new System.Drawing.Size(851, 92);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.label_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Size = new System.Drawing.Size(851, 42);
            this.Panel_Condition.Controls.SetChildIndex(this.comboBox_Event, 0);
            this.Panel_Condition.Controls.SetChildIndex(this.label_Event, 0);
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(280, 12);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(142, 20);
            this.comboBox_Event.TabIndex = 9;
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(245, 16);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(29, 12);
            this.label_Event.TabIndex = 14;
            this.label_Event.Text = "项目";
            // 
            // EntryStat_Entry_EventItem_DelegationBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(851, 475);
            this.Name = "EntryStat_Entry_EventItem_DelegationBrowseForm";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboBox_Event;
        private System.Windows.Forms.Label label_Event;
    }
}
