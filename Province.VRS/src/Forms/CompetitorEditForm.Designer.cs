namespace Province.VRS.Forms
{
    partial class CompetitorEditForm
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.panel_Top = new System.Windows.Forms.Panel();
            this.label_Delegation = new System.Windows.Forms.Label();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.checkBox_AutoName = new System.Windows.Forms.CheckBox();
            this.label_PriorResult = new System.Windows.Forms.Label();
            this.textBox_PriorResult = new System.Windows.Forms.TextBox();
            this.label_Position = new System.Windows.Forms.Label();
            this.textBox_Position = new System.Windows.Forms.TextBox();
            this.ContainerPanel = new System.Windows.Forms.SplitContainer();
            this.Grid_Dest = new Synelix.Framework.Win.FrameGridView();
            this.panel_Dest = new System.Windows.Forms.Panel();
            this.label_Member = new System.Windows.Forms.Label();
            this.button_Remove = new System.Windows.Forms.Button();
            this.button_Refresh = new System.Windows.Forms.Button();
            this.Grid_Source = new Synelix.Framework.Win.FrameGridView();
            this.panel_Source = new System.Windows.Forms.Panel();
            this.label_Athlete = new System.Windows.Forms.Label();
            this.button_Add = new System.Windows.Forms.Button();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.panel_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContainerPanel)).BeginInit();
            this.ContainerPanel.Panel1.SuspendLayout();
            this.ContainerPanel.Panel2.SuspendLayout();
            this.ContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Dest)).BeginInit();
            this.panel_Dest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Source)).BeginInit();
            this.panel_Source.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(663, 499);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(671, 525);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 470);
            this.BottomPanel.Size = new System.Drawing.Size(657, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(602, 542);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.ContainerPanel);
            this.EditPanel.Controls.Add(this.panel_Top);
            this.EditPanel.Size = new System.Drawing.Size(657, 467);
            this.EditPanel.TabIndex = 0;
            // 
            // panel_Top
            // 
            this.panel_Top.Controls.Add(this.label_Delegation);
            this.panel_Top.Controls.Add(this.comboBox_Delegation);
            this.panel_Top.Controls.Add(this.label_Name);
            this.panel_Top.Controls.Add(this.textBox_Name);
            this.panel_Top.Controls.Add(this.checkBox_AutoName);
            this.panel_Top.Controls.Add(this.label_PriorResult);
            this.panel_Top.Controls.Add(this.textBox_PriorResult);
            this.panel_Top.Controls.Add(this.label_Position);
            this.panel_Top.Controls.Add(this.textBox_Position);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(657, 72);
            this.panel_Top.TabIndex = 0;
            // 
            // label_Delegation
            // 
            this.label_Delegation.AutoSize = true;
            this.label_Delegation.Location = new System.Drawing.Point(16, 14);
            this.label_Delegation.Name = "label_Delegation";
            this.label_Delegation.Size = new System.Drawing.Size(41, 12);
            this.label_Delegation.TabIndex = 0;
            this.label_Delegation.Text = "代表团";
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(63, 10);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(180, 20);
            this.comboBox_Delegation.TabIndex = 1;
            this.comboBox_Delegation.SelectedIndexChanged += new System.EventHandler(this.comboBox_Delegation_SelectedIndexChanged);
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(270, 14);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(29, 12);
            this.label_Name.TabIndex = 2;
            this.label_Name.Text = "名称";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(305, 10);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(230, 21);
            this.textBox_Name.TabIndex = 3;
            // 
            // checkBox_AutoName
            // 
            this.checkBox_AutoName.AutoSize = true;
            this.checkBox_AutoName.Location = new System.Drawing.Point(545, 12);
            this.checkBox_AutoName.Name = "checkBox_AutoName";
            this.checkBox_AutoName.Size = new System.Drawing.Size(72, 16);
            this.checkBox_AutoName.TabIndex = 4;
            this.checkBox_AutoName.Text = "自动生成";
            this.checkBox_AutoName.UseVisualStyleBackColor = true;
            this.checkBox_AutoName.CheckedChanged += new System.EventHandler(this.checkBox_AutoName_CheckedChanged);
            // 
            // label_PriorResult
            // 
            this.label_PriorResult.AutoSize = true;
            this.label_PriorResult.Location = new System.Drawing.Point(4, 45);
            this.label_PriorResult.Name = "label_PriorResult";
            this.label_PriorResult.Size = new System.Drawing.Size(53, 12);
            this.label_PriorResult.TabIndex = 5;
            this.label_PriorResult.Text = "参考成绩";
            // 
            // textBox_PriorResult
            // 
            this.textBox_PriorResult.Location = new System.Drawing.Point(63, 41);
            this.textBox_PriorResult.Name = "textBox_PriorResult";
            this.textBox_PriorResult.Size = new System.Drawing.Size(180, 21);
            this.textBox_PriorResult.TabIndex = 6;
            // 
            // label_Position
            // 
            this.label_Position.AutoSize = true;
            this.label_Position.Location = new System.Drawing.Point(270, 45);
            this.label_Position.Name = "label_Position";
            this.label_Position.Size = new System.Drawing.Size(29, 12);
            this.label_Position.TabIndex = 7;
            this.label_Position.Text = "位置";
            // 
            // textBox_Position
            // 
            this.textBox_Position.Location = new System.Drawing.Point(305, 41);
            this.textBox_Position.Name = "textBox_Position";
            this.textBox_Position.Size = new System.Drawing.Size(230, 21);
            this.textBox_Position.TabIndex = 8;
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContainerPanel.Location = new System.Drawing.Point(0, 72);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ContainerPanel.Panel1
            // 
            this.ContainerPanel.Panel1.Controls.Add(this.Grid_Dest);
            this.ContainerPanel.Panel1.Controls.Add(this.panel_Dest);
            // 
            // ContainerPanel.Panel2
            // 
            this.ContainerPanel.Panel2.Controls.Add(this.Grid_Source);
            this.ContainerPanel.Panel2.Controls.Add(this.panel_Source);
            this.ContainerPanel.Size = new System.Drawing.Size(657, 395);
            this.ContainerPanel.SplitterDistance = 180;
            this.ContainerPanel.TabIndex = 1;
            // 
            // Grid_Dest
            // 
            this.Grid_Dest.AllowUserToAddRows = false;
            this.Grid_Dest.AllowUserToDeleteRows = false;
            this.Grid_Dest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_Dest.Location = new System.Drawing.Point(0, 28);
            this.Grid_Dest.MultiSelect = false;
            this.Grid_Dest.Name = "Grid_Dest";
            this.Grid_Dest.ReadOnly = true;
            this.Grid_Dest.RowTemplate.Height = 23;
            this.Grid_Dest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid_Dest.Size = new System.Drawing.Size(657, 152);
            this.Grid_Dest.TabIndex = 1;
            this.Grid_Dest.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_Dest_CellDoubleClick);
            this.Grid_Dest.CurrentCellChanged += new System.EventHandler(this.Grid_CurrentCellChanged);
            // 
            // panel_Dest
            // 
            this.panel_Dest.Controls.Add(this.label_Member);
            this.panel_Dest.Controls.Add(this.button_Remove);
            this.panel_Dest.Controls.Add(this.button_Refresh);
            this.panel_Dest.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Dest.Location = new System.Drawing.Point(0, 0);
            this.panel_Dest.Name = "panel_Dest";
            this.panel_Dest.Size = new System.Drawing.Size(657, 28);
            this.panel_Dest.TabIndex = 0;
            // 
            // label_Member
            // 
            this.label_Member.AutoSize = true;
            this.label_Member.Location = new System.Drawing.Point(4, 8);
            this.label_Member.Name = "label_Member";
            this.label_Member.Size = new System.Drawing.Size(53, 12);
            this.label_Member.TabIndex = 0;
            this.label_Member.Text = "参赛成员";
            // 
            // button_Remove
            // 
            this.button_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Remove.Location = new System.Drawing.Point(495, 3);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(75, 23);
            this.button_Remove.TabIndex = 1;
            this.button_Remove.Text = "移除(&R)";
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            // 
            // button_Refresh
            // 
            this.button_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Refresh.Location = new System.Drawing.Point(576, 3);
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new System.Drawing.Size(75, 23);
            this.button_Refresh.TabIndex = 2;
            this.button_Refresh.Text = "刷新(&F)";
            this.button_Refresh.UseVisualStyleBackColor = true;
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // Grid_Source
            // 
            this.Grid_Source.AllowUserToAddRows = false;
            this.Grid_Source.AllowUserToDeleteRows = false;
            this.Grid_Source.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_Source.Location = new System.Drawing.Point(0, 28);
            this.Grid_Source.MultiSelect = false;
            this.Grid_Source.Name = "Grid_Source";
            this.Grid_Source.ReadOnly = true;
            this.Grid_Source.RowTemplate.Height = 23;
            this.Grid_Source.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid_Source.Size = new System.Drawing.Size(657, 183);
            this.Grid_Source.TabIndex = 1;
            this.Grid_Source.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_Source_CellDoubleClick);
            this.Grid_Source.CurrentCellChanged += new System.EventHandler(this.Grid_CurrentCellChanged);
            // 
            // panel_Source
            // 
            this.panel_Source.Controls.Add(this.label_Athlete);
            this.panel_Source.Controls.Add(this.button_Add);
            this.panel_Source.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Source.Location = new System.Drawing.Point(0, 0);
            this.panel_Source.Name = "panel_Source";
            this.panel_Source.Size = new System.Drawing.Size(657, 28);
            this.panel_Source.TabIndex = 0;
            // 
            // label_Athlete
            // 
            this.label_Athlete.AutoSize = true;
            this.label_Athlete.Location = new System.Drawing.Point(4, 8);
            this.label_Athlete.Name = "label_Athlete";
            this.label_Athlete.Size = new System.Drawing.Size(53, 12);
            this.label_Athlete.TabIndex = 0;
            this.label_Athlete.Text = "可选运动员";
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.Location = new System.Drawing.Point(576, 3);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(75, 23);
            this.button_Add.TabIndex = 1;
            this.button_Add.Text = "添加(&A)";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // CompetitorEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(685, 579);
            this.Name = "CompetitorEditForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CompetitorEditForm_FormClosed);
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.ContainerPanel.Panel1.ResumeLayout(false);
            this.ContainerPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ContainerPanel)).EndInit();
            this.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Dest)).EndInit();
            this.panel_Dest.ResumeLayout(false);
            this.panel_Dest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Source)).EndInit();
            this.panel_Source.ResumeLayout(false);
            this.panel_Source.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_Top;
        private System.Windows.Forms.Label label_Delegation;
        private System.Windows.Forms.ComboBox comboBox_Delegation;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.CheckBox checkBox_AutoName;
        private System.Windows.Forms.Label label_PriorResult;
        private System.Windows.Forms.TextBox textBox_PriorResult;
        private System.Windows.Forms.Label label_Position;
        private System.Windows.Forms.TextBox textBox_Position;
        private System.Windows.Forms.SplitContainer ContainerPanel;
        public Synelix.Framework.Win.FrameGridView Grid_Dest;
        private System.Windows.Forms.Panel panel_Dest;
        private System.Windows.Forms.Label label_Member;
        private System.Windows.Forms.Button button_Remove;
        private System.Windows.Forms.Button button_Refresh;
        public Synelix.Framework.Win.FrameGridView Grid_Source;
        private System.Windows.Forms.Panel panel_Source;
        private System.Windows.Forms.Label label_Athlete;
        private System.Windows.Forms.Button button_Add;
    }
}
