namespace Province.CYSAVEX.GameManage.Win
{
    partial class BreakingConfigBrowseForm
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

        #region Windows 窗体设计器生成的代码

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
            this.Panel.Location = new System.Drawing.Point(0, 342);
            this.Panel.Size = new System.Drawing.Size(649, 84);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.checkBox_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 50);
            this.Panel_Condition.Size = new System.Drawing.Size(649, 34);
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(66, 7);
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
            // BreakingConfigBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(649, 426);
            this.Name = "BreakingConfigBrowseForm";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_Event;
        private System.Windows.Forms.CheckBox checkBox_Event;
    }
}
