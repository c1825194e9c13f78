namespace Province.CYSAVEX.GameManage.Win
{
    partial class EventSubEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventSubEditForm));
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.TextBox_Order = new System.Windows.Forms.TextBox();
            this.Lable_Name = new System.Windows.Forms.Label();
            this.Lable_Order = new System.Windows.Forms.Label();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(353, 127);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(361, 153);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 98);
            this.BottomPanel.Size = new System.Drawing.Size(347, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("Button_Close.Image")));
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(292, 170);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.TextBox_Name);
            this.EditPanel.Controls.Add(this.TextBox_Order);
            this.EditPanel.Controls.Add(this.Lable_Name);
            this.EditPanel.Controls.Add(this.Lable_Order);
            this.EditPanel.Size = new System.Drawing.Size(347, 95);
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.Location = new System.Drawing.Point(48, 57);
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(273, 21);
            this.TextBox_Name.TabIndex = 3;
            // 
            // TextBox_Order
            // 
            this.TextBox_Order.Location = new System.Drawing.Point(48, 21);
            this.TextBox_Order.Name = "TextBox_Order";
            this.TextBox_Order.Size = new System.Drawing.Size(59, 21);
            this.TextBox_Order.TabIndex = 1;
            // 
            // Lable_Name
            // 
            this.Lable_Name.AutoSize = true;
            this.Lable_Name.Location = new System.Drawing.Point(13, 61);
            this.Lable_Name.Name = "Lable_Name";
            this.Lable_Name.Size = new System.Drawing.Size(29, 12);
            this.Lable_Name.TabIndex = 30;
            this.Lable_Name.Text = "名称";
            this.Lable_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Order
            // 
            this.Lable_Order.AutoSize = true;
            this.Lable_Order.Location = new System.Drawing.Point(13, 25);
            this.Lable_Order.Name = "Lable_Order";
            this.Lable_Order.Size = new System.Drawing.Size(29, 12);
            this.Lable_Order.TabIndex = 29;
            this.Lable_Order.Text = "次序";
            this.Lable_Order.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EventSubEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(375, 207);
            this.Name = "EventSubEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox TextBox_Name;
        private System.Windows.Forms.TextBox TextBox_Order;
        private System.Windows.Forms.Label Lable_Name;
        private System.Windows.Forms.Label Lable_Order;
    }
}
