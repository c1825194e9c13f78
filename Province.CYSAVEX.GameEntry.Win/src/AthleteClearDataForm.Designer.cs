namespace Province.CYSAVEX.GameEntry.Win
{
    partial class AthleteClearDataForm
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
            this.SuspendLayout();
            // 
            // AthleteClearDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 503);
            this.Name = "AthleteClearDataForm";
            this.Text = "清理";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
