namespace Province.CYSAVEX.GameEntry.Win
{
    partial class AthleteSelectForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.checkBox_Code = new System.Windows.Forms.CheckBox();
            this.checkBox_RegOrg = new System.Windows.Forms.CheckBox();
            this.comboBox_RegOrg = new System.Windows.Forms.ComboBox();
            this.checkBox_Name = new System.Windows.Forms.CheckBox();
            this.checkBox_Sport = new System.Windows.Forms.CheckBox();
            this.checkBox_Gender = new System.Windows.Forms.CheckBox();
            this.comboBox_Sport = new System.Windows.Forms.ComboBox();
            this.comboBox_Gender = new System.Windows.Forms.ComboBox();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.label_Delegation = new System.Windows.Forms.Label();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.label_Event = new System.Windows.Forms.Label();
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
            this.Panel_Condition.Controls.Add(this.label_Event);
            this.Panel_Condition.Controls.Add(this.label_Delegation);
            this.Panel_Condition.Controls.Add(this.textBox_Code);
            this.Panel_Condition.Controls.Add(this.checkBox_Code);
            this.Panel_Condition.Controls.Add(this.checkBox_RegOrg);
            this.Panel_Condition.Controls.Add(this.comboBox_Event);
            this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
            this.Panel_Condition.Controls.Add(this.comboBox_RegOrg);
            this.Panel_Condition.Controls.Add(this.checkBox_Name);
            this.Panel_Condition.Controls.Add(this.checkBox_Sport);
            this.Panel_Condition.Controls.Add(this.checkBox_Gender);
            this.Panel_Condition.Controls.Add(this.comboBox_Sport);
            this.Panel_Condition.Controls.Add(this.comboBox_Gender);
            this.Panel_Condition.Controls.Add(this.textBox_Name);
            this.Panel_Condition.Location = new System.Drawing.Point(3, 439);
            this.Panel_Condition.Size = new System.Drawing.Size(897, 78);
            // 
            // Button_Selected
            // 
            this.Button_Selected.Location = new System.Drawing.Point(760, 558);
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(307, 14);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(124, 21);
            this.textBox_Code.TabIndex = 3;
            // 
            // checkBox_Code
            // 
            this.checkBox_Code.AutoSize = true;
            this.checkBox_Code.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Code.Location = new System.Drawing.Point(229, 16);
            this.checkBox_Code.Name = "checkBox_Code";
            this.checkBox_Code.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Code.TabIndex = 2;
            this.checkBox_Code.Text = "身份证号";
            this.checkBox_Code.UseVisualStyleBackColor = true;
            // 
            // checkBox_RegOrg
            // 
            this.checkBox_RegOrg.AutoSize = true;
            this.checkBox_RegOrg.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_RegOrg.Checked = true;
            this.checkBox_RegOrg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RegOrg.Enabled = false;
            this.checkBox_RegOrg.Location = new System.Drawing.Point(13, 47);
            this.checkBox_RegOrg.Name = "checkBox_RegOrg";
            this.checkBox_RegOrg.Size = new System.Drawing.Size(72, 16);
            this.checkBox_RegOrg.TabIndex = 8;
            this.checkBox_RegOrg.Text = "注册单位";
            this.checkBox_RegOrg.UseVisualStyleBackColor = true;
            // 
            // comboBox_RegOrg
            // 
            this.comboBox_RegOrg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RegOrg.FormattingEnabled = true;
            this.comboBox_RegOrg.Location = new System.Drawing.Point(92, 45);
            this.comboBox_RegOrg.Name = "comboBox_RegOrg";
            this.comboBox_RegOrg.Size = new System.Drawing.Size(125, 20);
            this.comboBox_RegOrg.TabIndex = 9;
            this.comboBox_RegOrg.SelectedIndexChanged += new System.EventHandler(this.comboBox_RegOrg_SelectedIndexChanged);
            // 
            // checkBox_Name
            // 
            this.checkBox_Name.AutoSize = true;
            this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Name.Location = new System.Drawing.Point(37, 16);
            this.checkBox_Name.Name = "checkBox_Name";
            this.checkBox_Name.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Name.TabIndex = 0;
            this.checkBox_Name.Text = "姓名";
            this.checkBox_Name.UseVisualStyleBackColor = true;
            // 
            // checkBox_Sport
            // 
            this.checkBox_Sport.AutoSize = true;
            this.checkBox_Sport.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Sport.Checked = true;
            this.checkBox_Sport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Sport.Enabled = false;
            this.checkBox_Sport.Location = new System.Drawing.Point(602, 16);
            this.checkBox_Sport.Name = "checkBox_Sport";
            this.checkBox_Sport.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Sport.TabIndex = 6;
            this.checkBox_Sport.Text = "注册项目";
            this.checkBox_Sport.UseVisualStyleBackColor = true;
            // 
            // checkBox_Gender
            // 
            this.checkBox_Gender.AutoSize = true;
            this.checkBox_Gender.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Gender.Location = new System.Drawing.Point(471, 16);
            this.checkBox_Gender.Name = "checkBox_Gender";
            this.checkBox_Gender.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Gender.TabIndex = 4;
            this.checkBox_Gender.Text = "性别";
            this.checkBox_Gender.UseVisualStyleBackColor = true;
            // 
            // comboBox_Sport
            // 
            this.comboBox_Sport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Sport.FormattingEnabled = true;
            this.comboBox_Sport.Location = new System.Drawing.Point(684, 14);
            this.comboBox_Sport.Name = "comboBox_Sport";
            this.comboBox_Sport.Size = new System.Drawing.Size(90, 20);
            this.comboBox_Sport.TabIndex = 7;
            this.comboBox_Sport.SelectedIndexChanged += new System.EventHandler(this.comboBox_Sport_SelectedIndexChanged);
            // 
            // comboBox_Gender
            // 
            this.comboBox_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gender.FormattingEnabled = true;
            this.comboBox_Gender.Location = new System.Drawing.Point(525, 14);
            this.comboBox_Gender.Name = "comboBox_Gender";
            this.comboBox_Gender.Size = new System.Drawing.Size(57, 20);
            this.comboBox_Gender.TabIndex = 5;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(92, 14);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(125, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(307, 45);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(125, 20);
            this.comboBox_Delegation.TabIndex = 11;
            // 
            // label_Delegation
            // 
            this.label_Delegation.AutoSize = true;
            this.label_Delegation.Location = new System.Drawing.Point(260, 49);
            this.label_Delegation.Name = "label_Delegation";
            this.label_Delegation.Size = new System.Drawing.Size(41, 12);
            this.label_Delegation.TabIndex = 10;
            this.label_Delegation.Text = "代表团";
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(525, 45);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(125, 20);
            this.comboBox_Event.TabIndex = 11;
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(466, 49);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(53, 12);
            this.label_Event.TabIndex = 10;
            this.label_Event.Text = "参赛项目";
            // 
            // AthleteSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(923, 593);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "AthleteSelectForm";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Code;
        private System.Windows.Forms.CheckBox checkBox_Code;
        private System.Windows.Forms.CheckBox checkBox_RegOrg;
        private System.Windows.Forms.ComboBox comboBox_RegOrg;
        private System.Windows.Forms.CheckBox checkBox_Name;
        private System.Windows.Forms.CheckBox checkBox_Sport;
        private System.Windows.Forms.CheckBox checkBox_Gender;
        private System.Windows.Forms.ComboBox comboBox_Sport;
        private System.Windows.Forms.ComboBox comboBox_Gender;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Delegation;
        private System.Windows.Forms.ComboBox comboBox_Delegation;
        private System.Windows.Forms.Label label_Event;
        private System.Windows.Forms.ComboBox comboBox_Event;
    }
}
