namespace Province.VRS.TK.Win
{
    partial class TKCompetitorBrowseForm
    {
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private Synelix.Enterprise.ToolStripRadioButton radio_Delegation;
		private Synelix.Enterprise.ToolStripRadioButton radio_Rank;
		private Synelix.Enterprise.ToolStripRadioButton radio_Order;
        private Synelix.Enterprise.ToolStripCheckBox checkBox_Round;
        private Synelix.Enterprise.ToolStripNumericUpDown num_Round;
        private System.Windows.Forms.TabControl Pages;
        private System.Windows.Forms.TabPage Page_Duel;
        private Synelix.Enterprise.ToolStripCheckBox checkBox_Section;
        private System.Windows.Forms.ToolStripComboBox comboBox_Section;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.radio_Delegation = new Synelix.Enterprise.ToolStripRadioButton();
			this.radio_Rank = new Synelix.Enterprise.ToolStripRadioButton();
			this.radio_Order = new Synelix.Enterprise.ToolStripRadioButton();
            this.checkBox_Section = new Synelix.Enterprise.ToolStripCheckBox();
            this.comboBox_Section = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.checkBox_Round = new Synelix.Enterprise.ToolStripCheckBox();
            this.num_Round = new Synelix.Enterprise.ToolStripNumericUpDown();
            this.Pages = new System.Windows.Forms.TabControl();
            this.Page_Duel = new System.Windows.Forms.TabPage();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 158);
            this.Panel.Size = new System.Drawing.Size(913, 361);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.Pages);
            this.Panel_Condition.Controls.Add(this.toolStrip1);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 25);
            this.Panel_Condition.Size = new System.Drawing.Size(913, 336);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.radio_Delegation,
            this.radio_Rank,
            this.radio_Order,
            this.checkBox_Section,
            this.comboBox_Section,
            this.toolStripSeparator1,
            this.checkBox_Round,
            this.num_Round});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(913, 25);
            this.toolStrip1.TabIndex = 58;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // radio_Delegation
            // 
            this.radio_Delegation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radio_Delegation.Appearance = System.Windows.Forms.Appearance.Normal;
            this.radio_Delegation.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Delegation.Name = "radio_Delegation";
            this.radio_Delegation.Size = new System.Drawing.Size(98, 22);
            this.radio_Delegation.Text = "按代表团排序";
            this.radio_Delegation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Delegation.CheckedChanged += new System.EventHandler(this.CompetitorListViewType_Changed);
            // 
            // radio_Rank
            // 
            this.radio_Rank.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radio_Rank.Appearance = System.Windows.Forms.Appearance.Normal;
            this.radio_Rank.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Rank.Name = "radio_Rank";
            this.radio_Rank.Size = new System.Drawing.Size(86, 22);
            this.radio_Rank.Text = "按名次排序";
            this.radio_Rank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Rank.CheckedChanged += new System.EventHandler(this.CompetitorListViewType_Changed);
            // 
            // radio_Order
            // 
            this.radio_Order.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radio_Order.Appearance = System.Windows.Forms.Appearance.Normal;
            this.radio_Order.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Order.Checked = true;
            this.radio_Order.Name = "radio_Order";
            this.radio_Order.Size = new System.Drawing.Size(86, 22);
            this.radio_Order.Text = "按签号排序";
            this.radio_Order.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Order.CheckedChanged += new System.EventHandler(this.CompetitorListViewType_Changed);
            // 
            // checkBox_Section
            // 
            this.checkBox_Section.Appearance = System.Windows.Forms.Appearance.Normal;
            this.checkBox_Section.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Section.Checked = true;
            this.checkBox_Section.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Section.Name = "checkBox_Section";
            this.checkBox_Section.Size = new System.Drawing.Size(51, 22);
            this.checkBox_Section.Text = "分部";
            this.checkBox_Section.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox_Section.Click += new System.EventHandler(this.checkBox_Section_Click);
            // 
            // comboBox_Section
            // 
            this.comboBox_Section.AutoSize = false;
            this.comboBox_Section.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Section.Items.AddRange(new object[] {
            "胜者部",
            "败者部"});
            this.comboBox_Section.Name = "comboBox_Section";
            this.comboBox_Section.Size = new System.Drawing.Size(100, 25);
            this.comboBox_Section.SelectedIndexChanged += new System.EventHandler(this.comboBox_Section_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // checkBox_Round
            // 
            this.checkBox_Round.Appearance = System.Windows.Forms.Appearance.Normal;
            this.checkBox_Round.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Round.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_Round.Name = "checkBox_Round";
            this.checkBox_Round.Size = new System.Drawing.Size(51, 22);
            this.checkBox_Round.Text = "轮次";
            this.checkBox_Round.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox_Round.CheckedChanged += new System.EventHandler(this.checkBox_Round_Click);
            // 
            // num_Round
            // 
            this.num_Round.AutoSize = false;
            this.num_Round.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.num_Round.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Round.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_Round.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Round.Name = "num_Round";
            this.num_Round.NumericUpDownAutoSize = false;
            this.num_Round.NumericUpDownFont = new System.Drawing.Font("微软雅黑", 9F);
            this.num_Round.NumericUpDownHeight = 23;
            this.num_Round.NumericUpDownHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_Round.NumericUpDownLocation = new System.Drawing.Point(219, 1);
            this.num_Round.NumericUpDownWidth = 50;
            this.num_Round.Size = new System.Drawing.Size(50, 22);
            this.num_Round.Text = "1";
            this.num_Round.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Round.ValueChanged += new System.EventHandler(this.num_Round_ValueChanged);
            // 
            // Pages
            // 
            this.Pages.Controls.Add(this.Page_Duel);
            this.Pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pages.Location = new System.Drawing.Point(0, 25);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(913, 311);
            this.Pages.TabIndex = 59;
            // 
            // Page_Duel
            // 
            this.Page_Duel.Location = new System.Drawing.Point(4, 22);
            this.Page_Duel.Name = "Page_Duel";
            this.Page_Duel.Padding = new System.Windows.Forms.Padding(3);
            this.Page_Duel.Size = new System.Drawing.Size(905, 285);
            this.Page_Duel.TabIndex = 1;
            this.Page_Duel.Text = "对阵表";
            this.Page_Duel.UseVisualStyleBackColor = true;
            // 
            // TKCompetitorBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 519);
            this.Name = "TKCompetitorBrowseForm";
            this.Text = "参赛者";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.Pages.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
