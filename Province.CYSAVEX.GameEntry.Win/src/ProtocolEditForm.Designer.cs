namespace Province.CYSAVEX.GameEntry.Win
{
    partial class ProtocolEditForm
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
            this.textBox_Delegation = new System.Windows.Forms.TextBox();
            this.textBox_Event = new System.Windows.Forms.TextBox();
            this.label_Event = new System.Windows.Forms.Label();
            this.lable_Delegation = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.groupBox_Athlete = new System.Windows.Forms.GroupBox();
            this.label_Code = new System.Windows.Forms.Label();
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.label_Gender = new System.Windows.Forms.Label();
            this.textBox_Gender = new System.Windows.Forms.TextBox();
            this.button_Athlete = new System.Windows.Forms.Button();
            this.groupBox_Protocol = new System.Windows.Forms.GroupBox();
            this.comboBox_Property = new System.Windows.Forms.ComboBox();
            this.comboBox_OtherDelegation = new System.Windows.Forms.ComboBox();
            this.label_OtherDelegation = new System.Windows.Forms.Label();
            this.label_ProcotolType = new System.Windows.Forms.Label();
            this.textBox_Remark = new System.Windows.Forms.TextBox();
            this.label_Remark = new System.Windows.Forms.Label();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.groupBox_Athlete.SuspendLayout();
            this.groupBox_Protocol.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(460, 304);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(468, 330);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 275);
            this.BottomPanel.Size = new System.Drawing.Size(454, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(399, 347);
            this.Button_Close.TabIndex = 555;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.groupBox_Protocol);
            this.EditPanel.Controls.Add(this.groupBox_Athlete);
            this.EditPanel.Size = new System.Drawing.Size(454, 272);
            // 
            // textBox_Delegation
            // 
            this.textBox_Delegation.Location = new System.Drawing.Point(75, 56);
            this.textBox_Delegation.Name = "textBox_Delegation";
            this.textBox_Delegation.ReadOnly = true;
            this.textBox_Delegation.Size = new System.Drawing.Size(106, 21);
            this.textBox_Delegation.TabIndex = 5;
            // 
            // textBox_Event
            // 
            this.textBox_Event.Location = new System.Drawing.Point(281, 22);
            this.textBox_Event.Name = "textBox_Event";
            this.textBox_Event.ReadOnly = true;
            this.textBox_Event.Size = new System.Drawing.Size(106, 21);
            this.textBox_Event.TabIndex = 3;
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(246, 26);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(29, 12);
            this.label_Event.TabIndex = 2;
            this.label_Event.Text = "项目";
            this.label_Event.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lable_Delegation
            // 
            this.lable_Delegation.AutoSize = true;
            this.lable_Delegation.Location = new System.Drawing.Point(27, 60);
            this.lable_Delegation.Name = "lable_Delegation";
            this.lable_Delegation.Size = new System.Drawing.Size(41, 12);
            this.lable_Delegation.TabIndex = 4;
            this.lable_Delegation.Text = "代表团";
            this.lable_Delegation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(75, 22);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(106, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // groupBox_Athlete
            // 
            this.groupBox_Athlete.Controls.Add(this.label_Code);
            this.groupBox_Athlete.Controls.Add(this.textBox_Code);
            this.groupBox_Athlete.Controls.Add(this.label_Gender);
            this.groupBox_Athlete.Controls.Add(this.textBox_Gender);
            this.groupBox_Athlete.Controls.Add(this.label_Event);
            this.groupBox_Athlete.Controls.Add(this.textBox_Delegation);
            this.groupBox_Athlete.Controls.Add(this.button_Athlete);
            this.groupBox_Athlete.Controls.Add(this.lable_Delegation);
            this.groupBox_Athlete.Controls.Add(this.textBox_Event);
            this.groupBox_Athlete.Controls.Add(this.textBox_Name);
            this.groupBox_Athlete.Location = new System.Drawing.Point(20, 19);
            this.groupBox_Athlete.Name = "groupBox_Athlete";
            this.groupBox_Athlete.Size = new System.Drawing.Size(415, 128);
            this.groupBox_Athlete.TabIndex = 0;
            this.groupBox_Athlete.TabStop = false;
            this.groupBox_Athlete.Text = "协议运动员";
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Location = new System.Drawing.Point(15, 92);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(53, 12);
            this.label_Code.TabIndex = 8;
            this.label_Code.Text = "身份证号";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(75, 88);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.ReadOnly = true;
            this.textBox_Code.Size = new System.Drawing.Size(312, 21);
            this.textBox_Code.TabIndex = 9;
            // 
            // label_Gender
            // 
            this.label_Gender.AutoSize = true;
            this.label_Gender.Location = new System.Drawing.Point(246, 60);
            this.label_Gender.Name = "label_Gender";
            this.label_Gender.Size = new System.Drawing.Size(29, 12);
            this.label_Gender.TabIndex = 6;
            this.label_Gender.Text = "性别";
            this.label_Gender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Gender
            // 
            this.textBox_Gender.Location = new System.Drawing.Point(281, 56);
            this.textBox_Gender.Name = "textBox_Gender";
            this.textBox_Gender.ReadOnly = true;
            this.textBox_Gender.Size = new System.Drawing.Size(106, 21);
            this.textBox_Gender.TabIndex = 7;
            // 
            // button_Athlete
            // 
            this.button_Athlete.Location = new System.Drawing.Point(16, 21);
            this.button_Athlete.Name = "button_Athlete";
            this.button_Athlete.Size = new System.Drawing.Size(53, 23);
            this.button_Athlete.TabIndex = 0;
            this.button_Athlete.Text = "运动员";
            this.button_Athlete.UseVisualStyleBackColor = true;
            this.button_Athlete.Click += new System.EventHandler(this.Button_Athlete_Click);
            // 
            // groupBox_Protocol
            // 
            this.groupBox_Protocol.Controls.Add(this.comboBox_Property);
            this.groupBox_Protocol.Controls.Add(this.comboBox_OtherDelegation);
            this.groupBox_Protocol.Controls.Add(this.label_OtherDelegation);
            this.groupBox_Protocol.Controls.Add(this.label_ProcotolType);
            this.groupBox_Protocol.Controls.Add(this.textBox_Remark);
            this.groupBox_Protocol.Controls.Add(this.label_Remark);
            this.groupBox_Protocol.Location = new System.Drawing.Point(20, 160);
            this.groupBox_Protocol.Name = "groupBox_Protocol";
            this.groupBox_Protocol.Size = new System.Drawing.Size(415, 100);
            this.groupBox_Protocol.TabIndex = 1;
            this.groupBox_Protocol.TabStop = false;
            this.groupBox_Protocol.Text = "协议或双计参数";
            // 
            // comboBox_Property
            // 
            this.comboBox_Property.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Property.FormattingEnabled = true;
            this.comboBox_Property.Location = new System.Drawing.Point(281, 23);
            this.comboBox_Property.Name = "comboBox_Property";
            this.comboBox_Property.Size = new System.Drawing.Size(106, 20);
            this.comboBox_Property.TabIndex = 3;
            // 
            // comboBox_OtherDelegation
            // 
            this.comboBox_OtherDelegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OtherDelegation.FormattingEnabled = true;
            this.comboBox_OtherDelegation.Location = new System.Drawing.Point(75, 23);
            this.comboBox_OtherDelegation.Name = "comboBox_OtherDelegation";
            this.comboBox_OtherDelegation.Size = new System.Drawing.Size(106, 20);
            this.comboBox_OtherDelegation.TabIndex = 1;
            // 
            // label_OtherDelegation
            // 
            this.label_OtherDelegation.AutoSize = true;
            this.label_OtherDelegation.Location = new System.Drawing.Point(3, 27);
            this.label_OtherDelegation.Name = "label_OtherDelegation";
            this.label_OtherDelegation.Size = new System.Drawing.Size(65, 12);
            this.label_OtherDelegation.TabIndex = 0;
            this.label_OtherDelegation.Text = "协议代表团";
            this.label_OtherDelegation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ProcotolType
            // 
            this.label_ProcotolType.AutoSize = true;
            this.label_ProcotolType.Location = new System.Drawing.Point(216, 27);
            this.label_ProcotolType.Name = "label_ProcotolType";
            this.label_ProcotolType.Size = new System.Drawing.Size(59, 12);
            this.label_ProcotolType.TabIndex = 2;
            this.label_ProcotolType.Text = "协议类型 ";
            this.label_ProcotolType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Location = new System.Drawing.Point(75, 59);
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new System.Drawing.Size(324, 21);
            this.textBox_Remark.TabIndex = 5;
            // 
            // label_Remark
            // 
            this.label_Remark.AutoSize = true;
            this.label_Remark.Location = new System.Drawing.Point(15, 63);
            this.label_Remark.Name = "label_Remark";
            this.label_Remark.Size = new System.Drawing.Size(53, 12);
            this.label_Remark.TabIndex = 4;
            this.label_Remark.Text = "协议说明";
            this.label_Remark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProtocolEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(482, 384);
            this.Name = "ProtocolEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.groupBox_Athlete.ResumeLayout(false);
            this.groupBox_Athlete.PerformLayout();
            this.groupBox_Protocol.ResumeLayout(false);
            this.groupBox_Protocol.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBox_Delegation;
        private System.Windows.Forms.TextBox textBox_Event;
        private System.Windows.Forms.Label label_Event;
        private System.Windows.Forms.Label lable_Delegation;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.GroupBox groupBox_Athlete;
        private System.Windows.Forms.Button button_Athlete;
        private System.Windows.Forms.GroupBox groupBox_Protocol;
        private System.Windows.Forms.Label label_OtherDelegation;
        private System.Windows.Forms.Label label_ProcotolType;
        private System.Windows.Forms.TextBox textBox_Remark;
        private System.Windows.Forms.Label label_Remark;
        private System.Windows.Forms.ComboBox comboBox_OtherDelegation;
        private System.Windows.Forms.ComboBox comboBox_Property;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.TextBox textBox_Code;
        private System.Windows.Forms.Label label_Gender;
        private System.Windows.Forms.TextBox textBox_Gender;
    }
}
