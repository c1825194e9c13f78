namespace Province.CYSAVEX.GameEntry.Win {
    partial class EntryEditForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.comboBox_EventItem = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_AgeGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.Lable_Event = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Result = new System.Windows.Forms.TextBox();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.textBox_Description = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_EntryName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ContainerPanel = new System.Windows.Forms.SplitContainer();
            this.Grid_Dest = new Synelix.Framework.Win.FrameGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_EntryName = new System.Windows.Forms.CheckBox();
            this.button_Expand1 = new System.Windows.Forms.Button();
            this.button_Collapsed1 = new System.Windows.Forms.Button();
            this.label_Member = new System.Windows.Forms.Label();
            this.button_RefreshDest = new System.Windows.Forms.Button();
            this.button_Remove = new System.Windows.Forms.Button();
            this.Grid_Source = new Synelix.Framework.Win.FrameGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radio_None = new System.Windows.Forms.RadioButton();
            this.radio_Bone = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.radio_Birthday = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_Expand2 = new System.Windows.Forms.Button();
            this.button_Collapsed2 = new System.Windows.Forms.Button();
            this.lable_Athlete = new System.Windows.Forms.Label();
            this.button_RefreshSource = new System.Windows.Forms.Button();
            this.button_Add = new System.Windows.Forms.Button();
            this.textBox_Position = new System.Windows.Forms.TextBox();
            this.label_Position = new System.Windows.Forms.Label();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContainerPanel)).BeginInit();
            this.ContainerPanel.Panel1.SuspendLayout();
            this.ContainerPanel.Panel2.SuspendLayout();
            this.ContainerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Dest)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Source)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(663, 579);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(671, 605);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 550);
            this.BottomPanel.Size = new System.Drawing.Size(657, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(602, 622);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.ContainerPanel);
            this.EditPanel.Controls.Add(this.panel3);
            this.EditPanel.Size = new System.Drawing.Size(657, 547);
            this.EditPanel.TabIndex = 0;
            // 
            // comboBox_EventItem
            // 
            this.comboBox_EventItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EventItem.FormattingEnabled = true;
            this.comboBox_EventItem.Location = new System.Drawing.Point(63, 41);
            this.comboBox_EventItem.Name = "comboBox_EventItem";
            this.comboBox_EventItem.Size = new System.Drawing.Size(359, 20);
            this.comboBox_EventItem.TabIndex = 7;
            this.comboBox_EventItem.SelectedIndexChanged += new System.EventHandler(this.ComboBox_EventItem_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "小项";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(467, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "代表团";
            // 
            // comboBox_AgeGroup
            // 
            this.comboBox_AgeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AgeGroup.FormattingEnabled = true;
            this.comboBox_AgeGroup.Location = new System.Drawing.Point(272, 10);
            this.comboBox_AgeGroup.Name = "comboBox_AgeGroup";
            this.comboBox_AgeGroup.Size = new System.Drawing.Size(150, 20);
            this.comboBox_AgeGroup.TabIndex = 3;
            this.comboBox_AgeGroup.SelectedIndexChanged += new System.EventHandler(this.ComboBox_AgeGroup_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(221, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "年龄组";
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(63, 10);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(131, 20);
            this.comboBox_Event.TabIndex = 1;
            this.comboBox_Event.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Event_SelectedIndexChanged);
            // 
            // Lable_Event
            // 
            this.Lable_Event.AutoSize = true;
            this.Lable_Event.Location = new System.Drawing.Point(28, 14);
            this.Lable_Event.Name = "Lable_Event";
            this.Lable_Event.Size = new System.Drawing.Size(29, 12);
            this.Lable_Event.TabIndex = 0;
            this.Lable_Event.Text = "项目";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(455, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "报项成绩";
            // 
            // textBox_Result
            // 
            this.textBox_Result.Location = new System.Drawing.Point(517, 41);
            this.textBox_Result.Name = "textBox_Result";
            this.textBox_Result.Size = new System.Drawing.Size(120, 21);
            this.textBox_Result.TabIndex = 9;
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(517, 10);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Delegation.TabIndex = 5;
            this.comboBox_Delegation.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Delegation_SelectedIndexChanged);
            // 
            // textBox_Description
            // 
            this.textBox_Description.Location = new System.Drawing.Point(517, 73);
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.Size = new System.Drawing.Size(120, 21);
            this.textBox_Description.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(479, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "备注";
            // 
            // textBox_EntryName
            // 
            this.textBox_EntryName.Location = new System.Drawing.Point(63, 73);
            this.textBox_EntryName.Name = "textBox_EntryName";
            this.textBox_EntryName.Size = new System.Drawing.Size(359, 21);
            this.textBox_EntryName.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "参赛者";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.textBox_EntryName);
            this.panel3.Controls.Add(this.Lable_Event);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.textBox_Description);
            this.panel3.Controls.Add(this.textBox_Result);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.comboBox_Event);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.comboBox_EventItem);
            this.panel3.Controls.Add(this.comboBox_Delegation);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.comboBox_AgeGroup);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(657, 111);
            this.panel3.TabIndex = 0;
            // 
            // ContainerPanel
            // 
            this.ContainerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContainerPanel.Location = new System.Drawing.Point(0, 111);
            this.ContainerPanel.Name = "ContainerPanel";
            this.ContainerPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ContainerPanel.Panel1.Controls.Add(this.Grid_Dest);
            this.ContainerPanel.Panel1.Controls.Add(this.panel1);
            this.ContainerPanel.Panel2.Controls.Add(this.Grid_Source);
            this.ContainerPanel.Panel2.Controls.Add(this.panel4);
            this.ContainerPanel.Panel2.Controls.Add(this.panel2);
            this.ContainerPanel.Size = new System.Drawing.Size(657, 436);
            this.ContainerPanel.SplitterDistance = 214;
            this.ContainerPanel.TabIndex = 36;
            // 
            // Grid_Dest
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.Grid_Dest.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid_Dest.BackgroundColor = System.Drawing.SystemColors.Window;
            this.Grid_Dest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid_Dest.CheckColumnMode = Synelix.Framework.Win.CheckColumnMode.None;
            this.Grid_Dest.CheckState = System.Windows.Forms.CheckState.Unchecked;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_Dest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid_Dest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_Dest.Location = new System.Drawing.Point(0, 36);
            this.Grid_Dest.Name = "Grid_Dest";
            this.Grid_Dest.RowTemplate.Height = 23;
            this.Grid_Dest.Size = new System.Drawing.Size(657, 178);
            this.Grid_Dest.TabIndex = 1;
            this.Grid_Dest.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_Dest_CellDoubleClick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBox_EntryName);
            this.panel1.Controls.Add(this.button_Expand1);
            this.panel1.Controls.Add(this.button_Collapsed1);
            this.panel1.Controls.Add(this.label_Member);
            this.panel1.Controls.Add(this.button_RefreshDest);
            this.panel1.Controls.Add(this.button_Remove);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(657, 36);
            this.panel1.TabIndex = 0;
            // 
            // checkBox_EntryName
            // 
            this.checkBox_EntryName.AutoSize = true;
            this.checkBox_EntryName.Checked = true;
            this.checkBox_EntryName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_EntryName.Location = new System.Drawing.Point(238, 9);
            this.checkBox_EntryName.Name = "checkBox_EntryName";
            this.checkBox_EntryName.Size = new System.Drawing.Size(132, 16);
            this.checkBox_EntryName.TabIndex = 3;
            this.checkBox_EntryName.Text = "自动生成参赛者名称";
            this.checkBox_EntryName.UseVisualStyleBackColor = true;
            this.checkBox_EntryName.CheckedChanged += new System.EventHandler(this.checkBox_EntryName_CheckedChanged);
            // 
            // button_Expand1
            // 
            this.button_Expand1.Location = new System.Drawing.Point(574, 5);
            this.button_Expand1.Name = "button_Expand1";
            this.button_Expand1.Size = new System.Drawing.Size(30, 25);
            this.button_Expand1.TabIndex = 5;
            this.button_Expand1.UseVisualStyleBackColor = true;
            this.button_Expand1.Click += new System.EventHandler(this.button_Expand1_Click);
            // 
            // button_Collapsed1
            // 
            this.button_Collapsed1.Location = new System.Drawing.Point(610, 5);
            this.button_Collapsed1.Name = "button_Collapsed1";
            this.button_Collapsed1.Size = new System.Drawing.Size(30, 25);
            this.button_Collapsed1.TabIndex = 4;
            this.button_Collapsed1.UseVisualStyleBackColor = true;
            this.button_Collapsed1.Click += new System.EventHandler(this.button_Collapsed1_Click);
            // 
            // label_Member
            // 
            this.label_Member.AutoSize = true;
            this.label_Member.Location = new System.Drawing.Point(5, 11);
            this.label_Member.Name = "label_Member";
            this.label_Member.Size = new System.Drawing.Size(53, 12);
            this.label_Member.TabIndex = 0;
            this.label_Member.Text = "已选成员";
            // 
            // button_RefreshDest
            // 
            this.button_RefreshDest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_RefreshDest.Location = new System.Drawing.Point(145, 5);
            this.button_RefreshDest.Name = "button_RefreshDest";
            this.button_RefreshDest.Size = new System.Drawing.Size(60, 25);
            this.button_RefreshDest.TabIndex = 2;
            this.button_RefreshDest.Text = "刷新";
            this.button_RefreshDest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_RefreshDest.UseVisualStyleBackColor = true;
            this.button_RefreshDest.Click += new System.EventHandler(this.button_RefreshDest_Click);
            // 
            // button_Remove
            // 
            this.button_Remove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Remove.Location = new System.Drawing.Point(64, 5);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(60, 25);
            this.button_Remove.TabIndex = 1;
            this.button_Remove.Text = "移除";
            this.button_Remove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            // 
            // Grid_Source
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            this.Grid_Source.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.Grid_Source.BackgroundColor = System.Drawing.SystemColors.Window;
            this.Grid_Source.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid_Source.CheckColumnMode = Synelix.Framework.Win.CheckColumnMode.None;
            this.Grid_Source.CheckState = System.Windows.Forms.CheckState.Unchecked;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_Source.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.Grid_Source.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_Source.Location = new System.Drawing.Point(0, 36);
            this.Grid_Source.Name = "Grid_Source";
            this.Grid_Source.RowTemplate.Height = 23;
            this.Grid_Source.Size = new System.Drawing.Size(657, 152);
            this.Grid_Source.TabIndex = 4;
            this.Grid_Source.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_Source_CellDoubleClick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radio_None);
            this.panel4.Controls.Add(this.radio_Bone);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.radio_Birthday);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 188);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(657, 30);
            this.panel4.TabIndex = 3;
            // 
            // radio_None
            // 
            this.radio_None.AutoSize = true;
            this.radio_None.Location = new System.Drawing.Point(375, 8);
            this.radio_None.Name = "radio_None";
            this.radio_None.Size = new System.Drawing.Size(47, 16);
            this.radio_None.TabIndex = 4;
            this.radio_None.Text = "任意";
            this.radio_None.UseVisualStyleBackColor = true;
            this.radio_None.Click += new System.EventHandler(this.AgeGroupOption_CheckedChanged);
            // 
            // radio_Bone
            // 
            this.radio_Bone.AutoSize = true;
            this.radio_Bone.Location = new System.Drawing.Point(253, 8);
            this.radio_Bone.Name = "radio_Bone";
            this.radio_Bone.Size = new System.Drawing.Size(59, 16);
            this.radio_Bone.TabIndex = 2;
            this.radio_Bone.Text = "仅骨龄";
            this.radio_Bone.UseVisualStyleBackColor = true;
            this.radio_Bone.Click += new System.EventHandler(this.AgeGroupOption_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "年龄组匹配选项";
            // 
            // radio_Birthday
            // 
            this.radio_Birthday.AutoSize = true;
            this.radio_Birthday.Checked = true;
            this.radio_Birthday.Location = new System.Drawing.Point(123, 8);
            this.radio_Birthday.Name = "radio_Birthday";
            this.radio_Birthday.Size = new System.Drawing.Size(83, 16);
            this.radio_Birthday.TabIndex = 1;
            this.radio_Birthday.TabStop = true;
            this.radio_Birthday.Text = "仅出生日期";
            this.radio_Birthday.UseVisualStyleBackColor = true;
            this.radio_Birthday.Click += new System.EventHandler(this.AgeGroupOption_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.button_Expand2);
            this.panel2.Controls.Add(this.button_Collapsed2);
            this.panel2.Controls.Add(this.lable_Athlete);
            this.panel2.Controls.Add(this.button_RefreshSource);
            this.panel2.Controls.Add(this.button_Add);
            this.panel2.Controls.Add(this.textBox_Position);
            this.panel2.Controls.Add(this.label_Position);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(657, 36);
            this.panel2.TabIndex = 0;
            // 
            // button_Expand2
            // 
            this.button_Expand2.Location = new System.Drawing.Point(574, 5);
            this.button_Expand2.Name = "button_Expand2";
            this.button_Expand2.Size = new System.Drawing.Size(30, 25);
            this.button_Expand2.TabIndex = 6;
            this.button_Expand2.UseVisualStyleBackColor = true;
            this.button_Expand2.Click += new System.EventHandler(this.button_Expand2_Click);
            // 
            // button_Collapsed2
            // 
            this.button_Collapsed2.Location = new System.Drawing.Point(610, 5);
            this.button_Collapsed2.Name = "button_Collapsed2";
            this.button_Collapsed2.Size = new System.Drawing.Size(30, 25);
            this.button_Collapsed2.TabIndex = 10;
            this.button_Collapsed2.UseVisualStyleBackColor = true;
            this.button_Collapsed2.Click += new System.EventHandler(this.button_Collapsed2_Click);
            // 
            // lable_Athlete
            // 
            this.lable_Athlete.AutoSize = true;
            this.lable_Athlete.Location = new System.Drawing.Point(3, 11);
            this.lable_Athlete.Name = "lable_Athlete";
            this.lable_Athlete.Size = new System.Drawing.Size(53, 12);
            this.lable_Athlete.TabIndex = 0;
            this.lable_Athlete.Text = "待选成员";
            // 
            // button_RefreshSource
            // 
            this.button_RefreshSource.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_RefreshSource.Location = new System.Drawing.Point(143, 5);
            this.button_RefreshSource.Name = "button_RefreshSource";
            this.button_RefreshSource.Size = new System.Drawing.Size(60, 25);
            this.button_RefreshSource.TabIndex = 2;
            this.button_RefreshSource.Text = "刷新";
            this.button_RefreshSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_RefreshSource.UseVisualStyleBackColor = true;
            this.button_RefreshSource.Click += new System.EventHandler(this.button_RefreshSource_Click);
            // 
            // button_Add
            // 
            this.button_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Add.Location = new System.Drawing.Point(62, 5);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(60, 25);
            this.button_Add.TabIndex = 1;
            this.button_Add.Text = "加入";
            this.button_Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // textBox_Position
            // 
            this.textBox_Position.Location = new System.Drawing.Point(271, 7);
            this.textBox_Position.Name = "textBox_Position";
            this.textBox_Position.Size = new System.Drawing.Size(131, 21);
            this.textBox_Position.TabIndex = 4;
            // 
            // label_Position
            // 
            this.label_Position.AutoSize = true;
            this.label_Position.Location = new System.Drawing.Point(236, 11);
            this.label_Position.Name = "label_Position";
            this.label_Position.Size = new System.Drawing.Size(29, 12);
            this.label_Position.TabIndex = 3;
            this.label_Position.Text = "位置";
            // 
            // EntryEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(685, 659);
            this.Name = "EntryEditForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EntryEditForm_FormClosed);
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ContainerPanel.Panel1.ResumeLayout(false);
            this.ContainerPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ContainerPanel)).EndInit();
            this.ContainerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Dest)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Source)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboBox_EventItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_AgeGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Event;
        private System.Windows.Forms.Label Lable_Event;
        private System.Windows.Forms.TextBox textBox_Result;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_Delegation;
        private System.Windows.Forms.TextBox textBox_Description;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_EntryName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer ContainerPanel;
        public Synelix.Framework.Win.FrameGridView Grid_Dest;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Member;
        private System.Windows.Forms.Button button_RefreshDest;
        private System.Windows.Forms.Button button_Remove;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lable_Athlete;
        private System.Windows.Forms.Button button_RefreshSource;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.TextBox textBox_Position;
        private System.Windows.Forms.Label label_Position;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button_Collapsed1;
        private System.Windows.Forms.Button button_Collapsed2;
        private System.Windows.Forms.Button button_Expand1;
        private System.Windows.Forms.Button button_Expand2;
        private System.Windows.Forms.RadioButton radio_None;
        private System.Windows.Forms.RadioButton radio_Bone;
        private System.Windows.Forms.RadioButton radio_Birthday;
        private System.Windows.Forms.Panel panel4;
        public Synelix.Framework.Win.FrameGridView Grid_Source;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_EntryName;
    }
}
