namespace Province.VRS.Forms
{
    partial class CompetitorDeleteForm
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
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.radio_All = new System.Windows.Forms.RadioButton();
            this.radio_Selected = new System.Windows.Forms.RadioButton();
            this.radio_Current = new System.Windows.Forms.RadioButton();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.radio_All);
            this.groupBox_Option.Controls.Add(this.radio_Selected);
            this.groupBox_Option.Controls.Add(this.radio_Current);
            this.groupBox_Option.Location = new System.Drawing.Point(15, 12);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(313, 69);
            this.groupBox_Option.TabIndex = 0;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "选项";
            // 
            // radio_All
            // 
            this.radio_All.AutoSize = true;
            this.radio_All.Location = new System.Drawing.Point(228, 32);
            this.radio_All.Name = "radio_All";
            this.radio_All.Size = new System.Drawing.Size(71, 16);
            this.radio_All.TabIndex = 0;
            this.radio_All.Text = "全部数据";
            this.radio_All.UseVisualStyleBackColor = true;
            // 
            // radio_Selected
            // 
            this.radio_Selected.AutoSize = true;
            this.radio_Selected.Location = new System.Drawing.Point(121, 32);
            this.radio_Selected.Name = "radio_Selected";
            this.radio_Selected.Size = new System.Drawing.Size(71, 16);
            this.radio_Selected.TabIndex = 0;
            this.radio_Selected.Text = "选中数据";
            this.radio_Selected.UseVisualStyleBackColor = true;
            // 
            // radio_Current
            // 
            this.radio_Current.AutoSize = true;
            this.radio_Current.Checked = true;
            this.radio_Current.Location = new System.Drawing.Point(14, 32);
            this.radio_Current.Name = "radio_Current";
            this.radio_Current.Size = new System.Drawing.Size(71, 16);
            this.radio_Current.TabIndex = 0;
            this.radio_Current.TabStop = true;
            this.radio_Current.Text = "当前数据";
            this.radio_Current.UseVisualStyleBackColor = true;
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "(无)";
            this.button_Close.Location = new System.Drawing.Point(248, 96);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(80, 25);
            this.button_Close.TabIndex = 17;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_OK.ImageKey = "(无)";
            this.button_OK.Location = new System.Drawing.Point(157, 96);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 25);
            this.button_OK.TabIndex = 16;
            this.button_OK.Text = "确定(&O)";
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // CompetitorDeleteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 133);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Option);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompetitorDeleteForm";
            this.ShowIcon = false;
            this.Text = "删除数据";
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox_Option.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Option;
        private System.Windows.Forms.RadioButton radio_All;
        private System.Windows.Forms.RadioButton radio_Selected;
        private System.Windows.Forms.RadioButton radio_Current;
        public System.Windows.Forms.Button button_Close;
        public System.Windows.Forms.Button button_OK;
    }
}
