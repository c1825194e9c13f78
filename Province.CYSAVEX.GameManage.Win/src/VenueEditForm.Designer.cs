namespace Province.CYSAVEX.GameManage.Win
{
    partial class VenueEditForm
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
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.TextBox_Code = new System.Windows.Forms.TextBox();
            this.Lable_Name = new System.Windows.Forms.Label();
            this.Lable_Code = new System.Windows.Forms.Label();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(354, 130);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(362, 156);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 101);
            this.BottomPanel.Size = new System.Drawing.Size(348, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(293, 173);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.TextBox_Name);
            this.EditPanel.Controls.Add(this.TextBox_Code);
            this.EditPanel.Controls.Add(this.Lable_Name);
            this.EditPanel.Controls.Add(this.Lable_Code);
            this.EditPanel.Size = new System.Drawing.Size(348, 98);
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.Location = new System.Drawing.Point(57, 57);
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(273, 21);
            this.TextBox_Name.TabIndex = 2;
            // 
            // TextBox_Code
            // 
            this.TextBox_Code.Location = new System.Drawing.Point(57, 22);
            this.TextBox_Code.Name = "TextBox_Code";
            this.TextBox_Code.Size = new System.Drawing.Size(83, 21);
            this.TextBox_Code.TabIndex = 1;
            // 
            // Lable_Name
            // 
            this.Lable_Name.AutoSize = true;
            this.Lable_Name.Location = new System.Drawing.Point(22, 61);
            this.Lable_Name.Name = "Lable_Name";
            this.Lable_Name.Size = new System.Drawing.Size(29, 12);
            this.Lable_Name.TabIndex = 9;
            this.Lable_Name.Text = "名称";
            this.Lable_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Code
            // 
            this.Lable_Code.AutoSize = true;
            this.Lable_Code.Location = new System.Drawing.Point(22, 26);
            this.Lable_Code.Name = "Lable_Code";
            this.Lable_Code.Size = new System.Drawing.Size(29, 12);
            this.Lable_Code.TabIndex = 8;
            this.Lable_Code.Text = "代码";
            this.Lable_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VenueEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(376, 210);
            this.Name = "VenueEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox TextBox_Name;
        private System.Windows.Forms.TextBox TextBox_Code;
        private System.Windows.Forms.Label Lable_Name;
        private System.Windows.Forms.Label Lable_Code;
    }
}
