namespace Province.CYSAVEX.GameManage.Win
{
    partial class EventEditForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.JPEGImageBox_Symbol = new Synelix.Enterprise.JPEGImageBox();
            this.textBox_Title = new System.Windows.Forms.TextBox();
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.textBox_Order = new System.Windows.Forms.TextBox();
            this.lable_Code = new System.Windows.Forms.Label();
            this.lable_Title = new System.Windows.Forms.Label();
            this.lable_Order = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.groupBox_EntryByTeam = new System.Windows.Forms.GroupBox();
            this.num_TeamEntryGroup = new System.Windows.Forms.NumericUpDown();
            this.label_TeamEntryGroup = new System.Windows.Forms.Label();
            this.num_TeamEntryInd = new System.Windows.Forms.NumericUpDown();
            this.label_TeamEntryInd = new System.Windows.Forms.Label();
            this.num_TeamEntry = new System.Windows.Forms.NumericUpDown();
            this.label_MaxTeamEntry = new System.Windows.Forms.Label();
            this.groupBox_EntryByAthlete = new System.Windows.Forms.GroupBox();
            this.num_AthleteEntryGroup = new System.Windows.Forms.NumericUpDown();
            this.lable_AthleteEntryGroup = new System.Windows.Forms.Label();
            this.num_AthleteEntryInd = new System.Windows.Forms.NumericUpDown();
            this.label_AthleteEntryInd = new System.Windows.Forms.Label();
            this.num_AthleteEntry = new System.Windows.Forms.NumericUpDown();
            this.label1_AthlteEntry = new System.Windows.Forms.Label();
            this.checkBox_HostException = new System.Windows.Forms.CheckBox();
            this.dt_StartDate = new System.Windows.Forms.DateTimePicker();
            this.label_StartDate = new System.Windows.Forms.Label();
            this.lable_EndDate = new System.Windows.Forms.Label();
            this.dt_EndDate = new System.Windows.Forms.DateTimePicker();
            this.textBox_Place = new System.Windows.Forms.TextBox();
            this.label_Place = new System.Windows.Forms.Label();
            this.label_MaxNum = new System.Windows.Forms.Label();
            this.num_MaxNum = new System.Windows.Forms.NumericUpDown();
            this.label_MaxMember = new System.Windows.Forms.Label();
            this.num_MaxMember = new System.Windows.Forms.NumericUpDown();
            this.label_MaxAthlete = new System.Windows.Forms.Label();
            this.num_MaxAthlete = new System.Windows.Forms.NumericUpDown();
            this.label_MaxMale = new System.Windows.Forms.Label();
            this.num_MaxMale = new System.Windows.Forms.NumericUpDown();
            this.label_Female = new System.Windows.Forms.Label();
            this.num_Female = new System.Windows.Forms.NumericUpDown();
            this.groupBox_EntryByName = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_MaxGroupInTeam = new System.Windows.Forms.NumericUpDown();
            this.label_MaxGroupInTeam = new System.Windows.Forms.Label();
            this.num_MaxIndInTeam = new System.Windows.Forms.NumericUpDown();
            this.label_MaxIndInTeam = new System.Windows.Forms.Label();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.groupBox_EntryByTeam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_TeamEntryGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TeamEntryInd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TeamEntry)).BeginInit();
            this.groupBox_EntryByAthlete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_AthleteEntryGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AthleteEntryInd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AthleteEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxAthlete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxMale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Female)).BeginInit();
            this.groupBox_EntryByName.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxGroupInTeam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxIndInTeam)).BeginInit();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(585, 533);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(593, 559);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 504);
            this.BottomPanel.Size = new System.Drawing.Size(579, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(524, 576);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.groupBox1);
            this.EditPanel.Controls.Add(this.textBox_Place);
            this.EditPanel.Controls.Add(this.label_Place);
            this.EditPanel.Controls.Add(this.lable_EndDate);
            this.EditPanel.Controls.Add(this.dt_EndDate);
            this.EditPanel.Controls.Add(this.label_StartDate);
            this.EditPanel.Controls.Add(this.dt_StartDate);
            this.EditPanel.Controls.Add(this.checkBox_HostException);
            this.EditPanel.Controls.Add(this.groupBox_EntryByAthlete);
            this.EditPanel.Controls.Add(this.groupBox_EntryByTeam);
            this.EditPanel.Controls.Add(this.groupBox_EntryByName);
            this.EditPanel.Controls.Add(this.textBox_Name);
            this.EditPanel.Controls.Add(this.label_Name);
            this.EditPanel.Controls.Add(this.JPEGImageBox_Symbol);
            this.EditPanel.Controls.Add(this.textBox_Title);
            this.EditPanel.Controls.Add(this.textBox_Code);
            this.EditPanel.Controls.Add(this.textBox_Order);
            this.EditPanel.Controls.Add(this.lable_Code);
            this.EditPanel.Controls.Add(this.lable_Title);
            this.EditPanel.Controls.Add(this.lable_Order);
            this.EditPanel.Size = new System.Drawing.Size(579, 501);
            this.EditPanel.TabIndex = 0;
            // 
            // JPEGImageBox_Symbol
            // 
            this.JPEGImageBox_Symbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JPEGImageBox_Symbol.Image = null;
            this.JPEGImageBox_Symbol.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.JPEGImageBox_Symbol.Location = new System.Drawing.Point(437, 17);
            this.JPEGImageBox_Symbol.Name = "JPEGImageBox_Symbol";
            this.JPEGImageBox_Symbol.OperBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JPEGImageBox_Symbol.OperToolBarDock = System.Windows.Forms.DockStyle.Bottom;
            this.JPEGImageBox_Symbol.OperToolBarVisible = true;
            this.JPEGImageBox_Symbol.Size = new System.Drawing.Size(125, 126);
            this.JPEGImageBox_Symbol.TabIndex = 14;
            this.JPEGImageBox_Symbol.ViewBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JPEGImageBox_Symbol.ViewToolBarDock = System.Windows.Forms.DockStyle.Right;
            this.JPEGImageBox_Symbol.ViewToolBarVisible = true;
            // 
            // textBox_Title
            // 
            this.textBox_Title.Location = new System.Drawing.Point(66, 53);
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.Size = new System.Drawing.Size(359, 21);
            this.textBox_Title.TabIndex = 7;
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(150, 18);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.ReadOnly = true;
            this.textBox_Code.Size = new System.Drawing.Size(54, 21);
            this.textBox_Code.TabIndex = 3;
            // 
            // textBox_Order
            // 
            this.textBox_Order.Location = new System.Drawing.Point(66, 18);
            this.textBox_Order.Name = "textBox_Order";
            this.textBox_Order.Size = new System.Drawing.Size(31, 21);
            this.textBox_Order.TabIndex = 1;
            // 
            // lable_Code
            // 
            this.lable_Code.AutoSize = true;
            this.lable_Code.Location = new System.Drawing.Point(115, 22);
            this.lable_Code.Name = "lable_Code";
            this.lable_Code.Size = new System.Drawing.Size(29, 12);
            this.lable_Code.TabIndex = 2;
            this.lable_Code.Text = "代码";
            this.lable_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lable_Title
            // 
            this.lable_Title.AutoSize = true;
            this.lable_Title.Location = new System.Drawing.Point(32, 57);
            this.lable_Title.Name = "lable_Title";
            this.lable_Title.Size = new System.Drawing.Size(29, 12);
            this.lable_Title.TabIndex = 6;
            this.lable_Title.Text = "冠名";
            this.lable_Title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lable_Order
            // 
            this.lable_Order.AutoSize = true;
            this.lable_Order.Location = new System.Drawing.Point(32, 22);
            this.lable_Order.Name = "lable_Order";
            this.lable_Order.Size = new System.Drawing.Size(29, 12);
            this.lable_Order.TabIndex = 0;
            this.lable_Order.Text = "次序";
            this.lable_Order.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(249, 18);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(176, 21);
            this.textBox_Name.TabIndex = 5;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(219, 22);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(29, 12);
            this.label_Name.TabIndex = 4;
            this.label_Name.Text = "名称";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_EntryByTeam
            // 
            this.groupBox_EntryByTeam.Controls.Add(this.num_TeamEntryGroup);
            this.groupBox_EntryByTeam.Controls.Add(this.label_TeamEntryGroup);
            this.groupBox_EntryByTeam.Controls.Add(this.num_TeamEntryInd);
            this.groupBox_EntryByTeam.Controls.Add(this.label_TeamEntryInd);
            this.groupBox_EntryByTeam.Controls.Add(this.num_TeamEntry);
            this.groupBox_EntryByTeam.Controls.Add(this.label_MaxTeamEntry);
            this.groupBox_EntryByTeam.Location = new System.Drawing.Point(22, 260);
            this.groupBox_EntryByTeam.Name = "groupBox_EntryByTeam";
            this.groupBox_EntryByTeam.Size = new System.Drawing.Size(540, 57);
            this.groupBox_EntryByTeam.TabIndex = 16;
            this.groupBox_EntryByTeam.TabStop = false;
            this.groupBox_EntryByTeam.Text = "代表队报项数限制（设置为【0】则不限制）";
            // 
            // num_TeamEntryGroup
            // 
            this.num_TeamEntryGroup.Location = new System.Drawing.Point(470, 26);
            this.num_TeamEntryGroup.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_TeamEntryGroup.Name = "num_TeamEntryGroup";
            this.num_TeamEntryGroup.Size = new System.Drawing.Size(51, 21);
            this.num_TeamEntryGroup.TabIndex = 5;
            this.num_TeamEntryGroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_TeamEntryGroup
            // 
            this.label_TeamEntryGroup.AutoSize = true;
            this.label_TeamEntryGroup.Location = new System.Drawing.Point(401, 30);
            this.label_TeamEntryGroup.Name = "label_TeamEntryGroup";
            this.label_TeamEntryGroup.Size = new System.Drawing.Size(65, 12);
            this.label_TeamEntryGroup.TabIndex = 4;
            this.label_TeamEntryGroup.Text = "多人项目数";
            this.label_TeamEntryGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_TeamEntryInd
            // 
            this.num_TeamEntryInd.Location = new System.Drawing.Point(276, 26);
            this.num_TeamEntryInd.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_TeamEntryInd.Name = "num_TeamEntryInd";
            this.num_TeamEntryInd.Size = new System.Drawing.Size(51, 21);
            this.num_TeamEntryInd.TabIndex = 3;
            this.num_TeamEntryInd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_TeamEntryInd
            // 
            this.label_TeamEntryInd.AutoSize = true;
            this.label_TeamEntryInd.Location = new System.Drawing.Point(207, 30);
            this.label_TeamEntryInd.Name = "label_TeamEntryInd";
            this.label_TeamEntryInd.Size = new System.Drawing.Size(65, 12);
            this.label_TeamEntryInd.TabIndex = 2;
            this.label_TeamEntryInd.Text = "单人项目数";
            this.label_TeamEntryInd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_TeamEntry
            // 
            this.num_TeamEntry.Location = new System.Drawing.Point(82, 26);
            this.num_TeamEntry.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_TeamEntry.Name = "num_TeamEntry";
            this.num_TeamEntry.Size = new System.Drawing.Size(51, 21);
            this.num_TeamEntry.TabIndex = 1;
            this.num_TeamEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_MaxTeamEntry
            // 
            this.label_MaxTeamEntry.AutoSize = true;
            this.label_MaxTeamEntry.Location = new System.Drawing.Point(13, 30);
            this.label_MaxTeamEntry.Name = "label_MaxTeamEntry";
            this.label_MaxTeamEntry.Size = new System.Drawing.Size(65, 12);
            this.label_MaxTeamEntry.TabIndex = 0;
            this.label_MaxTeamEntry.Text = "总参赛项数";
            this.label_MaxTeamEntry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_EntryByAthlete
            // 
            this.groupBox_EntryByAthlete.Controls.Add(this.num_AthleteEntryGroup);
            this.groupBox_EntryByAthlete.Controls.Add(this.lable_AthleteEntryGroup);
            this.groupBox_EntryByAthlete.Controls.Add(this.num_AthleteEntryInd);
            this.groupBox_EntryByAthlete.Controls.Add(this.label_AthleteEntryInd);
            this.groupBox_EntryByAthlete.Controls.Add(this.num_AthleteEntry);
            this.groupBox_EntryByAthlete.Controls.Add(this.label1_AthlteEntry);
            this.groupBox_EntryByAthlete.Location = new System.Drawing.Point(22, 329);
            this.groupBox_EntryByAthlete.Name = "groupBox_EntryByAthlete";
            this.groupBox_EntryByAthlete.Size = new System.Drawing.Size(540, 57);
            this.groupBox_EntryByAthlete.TabIndex = 17;
            this.groupBox_EntryByAthlete.TabStop = false;
            this.groupBox_EntryByAthlete.Text = "运动员报项限制（设置为【0】则不限制）";
            // 
            // num_AthleteEntryGroup
            // 
            this.num_AthleteEntryGroup.Location = new System.Drawing.Point(470, 26);
            this.num_AthleteEntryGroup.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_AthleteEntryGroup.Name = "num_AthleteEntryGroup";
            this.num_AthleteEntryGroup.Size = new System.Drawing.Size(51, 21);
            this.num_AthleteEntryGroup.TabIndex = 5;
            this.num_AthleteEntryGroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lable_AthleteEntryGroup
            // 
            this.lable_AthleteEntryGroup.AutoSize = true;
            this.lable_AthleteEntryGroup.Location = new System.Drawing.Point(399, 30);
            this.lable_AthleteEntryGroup.Name = "lable_AthleteEntryGroup";
            this.lable_AthleteEntryGroup.Size = new System.Drawing.Size(65, 12);
            this.lable_AthleteEntryGroup.TabIndex = 4;
            this.lable_AthleteEntryGroup.Text = "多人项目数";
            this.lable_AthleteEntryGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_AthleteEntryInd
            // 
            this.num_AthleteEntryInd.Location = new System.Drawing.Point(276, 26);
            this.num_AthleteEntryInd.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_AthleteEntryInd.Name = "num_AthleteEntryInd";
            this.num_AthleteEntryInd.Size = new System.Drawing.Size(51, 21);
            this.num_AthleteEntryInd.TabIndex = 3;
            this.num_AthleteEntryInd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_AthleteEntryInd
            // 
            this.label_AthleteEntryInd.AutoSize = true;
            this.label_AthleteEntryInd.Location = new System.Drawing.Point(206, 30);
            this.label_AthleteEntryInd.Name = "label_AthleteEntryInd";
            this.label_AthleteEntryInd.Size = new System.Drawing.Size(65, 12);
            this.label_AthleteEntryInd.TabIndex = 2;
            this.label_AthleteEntryInd.Text = "单人项目数";
            this.label_AthleteEntryInd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_AthleteEntry
            // 
            this.num_AthleteEntry.Location = new System.Drawing.Point(82, 26);
            this.num_AthleteEntry.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_AthleteEntry.Name = "num_AthleteEntry";
            this.num_AthleteEntry.Size = new System.Drawing.Size(51, 21);
            this.num_AthleteEntry.TabIndex = 1;
            this.num_AthleteEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1_AthlteEntry
            // 
            this.label1_AthlteEntry.AutoSize = true;
            this.label1_AthlteEntry.Location = new System.Drawing.Point(13, 30);
            this.label1_AthlteEntry.Name = "label1_AthlteEntry";
            this.label1_AthlteEntry.Size = new System.Drawing.Size(65, 12);
            this.label1_AthlteEntry.TabIndex = 0;
            this.label1_AthlteEntry.Text = "总参赛项数";
            this.label1_AthlteEntry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_HostException
            // 
            this.checkBox_HostException.AutoSize = true;
            this.checkBox_HostException.Location = new System.Drawing.Point(22, 469);
            this.checkBox_HostException.Name = "checkBox_HostException";
            this.checkBox_HostException.Size = new System.Drawing.Size(312, 16);
            this.checkBox_HostException.TabIndex = 19;
            this.checkBox_HostException.Text = "以上人数与参赛报项数的限制，对于东道主代表队例外";
            this.checkBox_HostException.UseVisualStyleBackColor = true;
            // 
            // dt_StartDate
            // 
            this.dt_StartDate.Location = new System.Drawing.Point(66, 88);
            this.dt_StartDate.Name = "dt_StartDate";
            this.dt_StartDate.ShowCheckBox = true;
            this.dt_StartDate.Size = new System.Drawing.Size(139, 21);
            this.dt_StartDate.TabIndex = 9;
            // 
            // label_StartDate
            // 
            this.label_StartDate.AutoSize = true;
            this.label_StartDate.Location = new System.Drawing.Point(8, 92);
            this.label_StartDate.Name = "label_StartDate";
            this.label_StartDate.Size = new System.Drawing.Size(53, 12);
            this.label_StartDate.TabIndex = 8;
            this.label_StartDate.Text = "开赛日期";
            this.label_StartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lable_EndDate
            // 
            this.lable_EndDate.AutoSize = true;
            this.lable_EndDate.Location = new System.Drawing.Point(227, 92);
            this.lable_EndDate.Name = "lable_EndDate";
            this.lable_EndDate.Size = new System.Drawing.Size(53, 12);
            this.lable_EndDate.TabIndex = 10;
            this.lable_EndDate.Text = "结束日期";
            this.lable_EndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_EndDate
            // 
            this.dt_EndDate.Location = new System.Drawing.Point(286, 88);
            this.dt_EndDate.Name = "dt_EndDate";
            this.dt_EndDate.ShowCheckBox = true;
            this.dt_EndDate.Size = new System.Drawing.Size(139, 21);
            this.dt_EndDate.TabIndex = 11;
            // 
            // textBox_Place
            // 
            this.textBox_Place.Location = new System.Drawing.Point(66, 123);
            this.textBox_Place.Name = "textBox_Place";
            this.textBox_Place.Size = new System.Drawing.Size(359, 21);
            this.textBox_Place.TabIndex = 13;
            // 
            // label_Place
            // 
            this.label_Place.AutoSize = true;
            this.label_Place.Location = new System.Drawing.Point(8, 127);
            this.label_Place.Name = "label_Place";
            this.label_Place.Size = new System.Drawing.Size(53, 12);
            this.label_Place.TabIndex = 12;
            this.label_Place.Text = "比赛地点";
            this.label_Place.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_MaxNum
            // 
            this.label_MaxNum.AutoSize = true;
            this.label_MaxNum.Location = new System.Drawing.Point(37, 29);
            this.label_MaxNum.Name = "label_MaxNum";
            this.label_MaxNum.Size = new System.Drawing.Size(41, 12);
            this.label_MaxNum.TabIndex = 0;
            this.label_MaxNum.Text = "总人数";
            this.label_MaxNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_MaxNum
            // 
            this.num_MaxNum.Location = new System.Drawing.Point(82, 25);
            this.num_MaxNum.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_MaxNum.Name = "num_MaxNum";
            this.num_MaxNum.Size = new System.Drawing.Size(51, 21);
            this.num_MaxNum.TabIndex = 1;
            this.num_MaxNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_MaxMember
            // 
            this.label_MaxMember.AutoSize = true;
            this.label_MaxMember.Location = new System.Drawing.Point(218, 29);
            this.label_MaxMember.Name = "label_MaxMember";
            this.label_MaxMember.Size = new System.Drawing.Size(53, 12);
            this.label_MaxMember.TabIndex = 2;
            this.label_MaxMember.Text = "工作人员";
            this.label_MaxMember.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_MaxMember
            // 
            this.num_MaxMember.Location = new System.Drawing.Point(276, 25);
            this.num_MaxMember.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_MaxMember.Name = "num_MaxMember";
            this.num_MaxMember.Size = new System.Drawing.Size(51, 21);
            this.num_MaxMember.TabIndex = 3;
            this.num_MaxMember.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_MaxAthlete
            // 
            this.label_MaxAthlete.AutoSize = true;
            this.label_MaxAthlete.Location = new System.Drawing.Point(36, 60);
            this.label_MaxAthlete.Name = "label_MaxAthlete";
            this.label_MaxAthlete.Size = new System.Drawing.Size(41, 12);
            this.label_MaxAthlete.TabIndex = 4;
            this.label_MaxAthlete.Text = "运动员";
            this.label_MaxAthlete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_MaxAthlete
            // 
            this.num_MaxAthlete.Location = new System.Drawing.Point(82, 56);
            this.num_MaxAthlete.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_MaxAthlete.Name = "num_MaxAthlete";
            this.num_MaxAthlete.Size = new System.Drawing.Size(51, 21);
            this.num_MaxAthlete.TabIndex = 5;
            this.num_MaxAthlete.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_MaxMale
            // 
            this.label_MaxMale.AutoSize = true;
            this.label_MaxMale.Location = new System.Drawing.Point(218, 60);
            this.label_MaxMale.Name = "label_MaxMale";
            this.label_MaxMale.Size = new System.Drawing.Size(53, 12);
            this.label_MaxMale.TabIndex = 6;
            this.label_MaxMale.Text = "男运动员";
            this.label_MaxMale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_MaxMale
            // 
            this.num_MaxMale.Location = new System.Drawing.Point(276, 56);
            this.num_MaxMale.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_MaxMale.Name = "num_MaxMale";
            this.num_MaxMale.Size = new System.Drawing.Size(51, 21);
            this.num_MaxMale.TabIndex = 7;
            this.num_MaxMale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_Female
            // 
            this.label_Female.AutoSize = true;
            this.label_Female.Location = new System.Drawing.Point(412, 60);
            this.label_Female.Name = "label_Female";
            this.label_Female.Size = new System.Drawing.Size(53, 12);
            this.label_Female.TabIndex = 8;
            this.label_Female.Text = "女运动员";
            this.label_Female.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_Female
            // 
            this.num_Female.Location = new System.Drawing.Point(470, 56);
            this.num_Female.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_Female.Name = "num_Female";
            this.num_Female.Size = new System.Drawing.Size(51, 21);
            this.num_Female.TabIndex = 9;
            this.num_Female.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_EntryByName
            // 
            this.groupBox_EntryByName.Controls.Add(this.num_Female);
            this.groupBox_EntryByName.Controls.Add(this.label_Female);
            this.groupBox_EntryByName.Controls.Add(this.num_MaxMale);
            this.groupBox_EntryByName.Controls.Add(this.label_MaxMale);
            this.groupBox_EntryByName.Controls.Add(this.num_MaxAthlete);
            this.groupBox_EntryByName.Controls.Add(this.label_MaxAthlete);
            this.groupBox_EntryByName.Controls.Add(this.num_MaxMember);
            this.groupBox_EntryByName.Controls.Add(this.label_MaxMember);
            this.groupBox_EntryByName.Controls.Add(this.num_MaxNum);
            this.groupBox_EntryByName.Controls.Add(this.label_MaxNum);
            this.groupBox_EntryByName.Location = new System.Drawing.Point(22, 157);
            this.groupBox_EntryByName.Name = "groupBox_EntryByName";
            this.groupBox_EntryByName.Size = new System.Drawing.Size(540, 88);
            this.groupBox_EntryByName.TabIndex = 15;
            this.groupBox_EntryByName.TabStop = false;
            this.groupBox_EntryByName.Text = "人数限制（设置为【0】则不限制）";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.num_MaxGroupInTeam);
            this.groupBox1.Controls.Add(this.label_MaxGroupInTeam);
            this.groupBox1.Controls.Add(this.num_MaxIndInTeam);
            this.groupBox1.Controls.Add(this.label_MaxIndInTeam);
            this.groupBox1.Location = new System.Drawing.Point(22, 401);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 57);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "比赛小项报项限制（设置为【0】则不限制）";
            // 
            // num_MaxGroupInTeam
            // 
            this.num_MaxGroupInTeam.Location = new System.Drawing.Point(470, 26);
            this.num_MaxGroupInTeam.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_MaxGroupInTeam.Name = "num_MaxGroupInTeam";
            this.num_MaxGroupInTeam.Size = new System.Drawing.Size(51, 21);
            this.num_MaxGroupInTeam.TabIndex = 5;
            this.num_MaxGroupInTeam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_MaxGroupInTeam
            // 
            this.label_MaxGroupInTeam.AutoSize = true;
            this.label_MaxGroupInTeam.Location = new System.Drawing.Point(353, 30);
            this.label_MaxGroupInTeam.Name = "label_MaxGroupInTeam";
            this.label_MaxGroupInTeam.Size = new System.Drawing.Size(113, 12);
            this.label_MaxGroupInTeam.TabIndex = 4;
            this.label_MaxGroupInTeam.Text = "多人项目每队报项数";
            this.label_MaxGroupInTeam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // num_MaxIndInTeam
            // 
            this.num_MaxIndInTeam.Location = new System.Drawing.Point(131, 26);
            this.num_MaxIndInTeam.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.num_MaxIndInTeam.Name = "num_MaxIndInTeam";
            this.num_MaxIndInTeam.Size = new System.Drawing.Size(51, 21);
            this.num_MaxIndInTeam.TabIndex = 1;
            this.num_MaxIndInTeam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_MaxIndInTeam
            // 
            this.label_MaxIndInTeam.AutoSize = true;
            this.label_MaxIndInTeam.Location = new System.Drawing.Point(13, 30);
            this.label_MaxIndInTeam.Name = "label_MaxIndInTeam";
            this.label_MaxIndInTeam.Size = new System.Drawing.Size(113, 12);
            this.label_MaxIndInTeam.TabIndex = 0;
            this.label_MaxIndInTeam.Text = "个人项目每队报项数";
            this.label_MaxIndInTeam.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EventEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(607, 613);
            this.Name = "EventEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.groupBox_EntryByTeam.ResumeLayout(false);
            this.groupBox_EntryByTeam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_TeamEntryGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TeamEntryInd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_TeamEntry)).EndInit();
            this.groupBox_EntryByAthlete.ResumeLayout(false);
            this.groupBox_EntryByAthlete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_AthleteEntryGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AthleteEntryInd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_AthleteEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxAthlete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxMale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Female)).EndInit();
            this.groupBox_EntryByName.ResumeLayout(false);
            this.groupBox_EntryByName.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxGroupInTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxIndInTeam)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Synelix.Enterprise.JPEGImageBox JPEGImageBox_Symbol;
        private System.Windows.Forms.TextBox textBox_Title;
        private System.Windows.Forms.TextBox textBox_Code;
        private System.Windows.Forms.TextBox textBox_Order;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label lable_Order;
        private System.Windows.Forms.Label lable_Code;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label lable_Title;
        private System.Windows.Forms.GroupBox groupBox_EntryByAthlete;
        private System.Windows.Forms.NumericUpDown num_AthleteEntryGroup;
        private System.Windows.Forms.Label lable_AthleteEntryGroup;
        private System.Windows.Forms.NumericUpDown num_AthleteEntryInd;
        private System.Windows.Forms.Label label_AthleteEntryInd;
        private System.Windows.Forms.NumericUpDown num_AthleteEntry;
        private System.Windows.Forms.Label label1_AthlteEntry;
        private System.Windows.Forms.GroupBox groupBox_EntryByTeam;
        private System.Windows.Forms.NumericUpDown num_TeamEntryGroup;
        private System.Windows.Forms.Label label_TeamEntryGroup;
        private System.Windows.Forms.NumericUpDown num_TeamEntryInd;
        private System.Windows.Forms.Label label_TeamEntryInd;
        private System.Windows.Forms.NumericUpDown num_TeamEntry;
        private System.Windows.Forms.Label label_MaxTeamEntry;
        private System.Windows.Forms.CheckBox checkBox_HostException;
        private System.Windows.Forms.TextBox textBox_Place;
        private System.Windows.Forms.Label label_Place;
        private System.Windows.Forms.Label lable_EndDate;
        private System.Windows.Forms.DateTimePicker dt_EndDate;
        private System.Windows.Forms.Label label_StartDate;
        private System.Windows.Forms.DateTimePicker dt_StartDate;
        private System.Windows.Forms.GroupBox groupBox_EntryByName;
        private System.Windows.Forms.NumericUpDown num_Female;
        private System.Windows.Forms.Label label_Female;
        private System.Windows.Forms.NumericUpDown num_MaxMale;
        private System.Windows.Forms.Label label_MaxMale;
        private System.Windows.Forms.NumericUpDown num_MaxAthlete;
        private System.Windows.Forms.Label label_MaxAthlete;
        private System.Windows.Forms.NumericUpDown num_MaxMember;
        private System.Windows.Forms.Label label_MaxMember;
        private System.Windows.Forms.NumericUpDown num_MaxNum;
        private System.Windows.Forms.Label label_MaxNum;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown num_MaxGroupInTeam;
        private System.Windows.Forms.Label label_MaxGroupInTeam;
        private System.Windows.Forms.NumericUpDown num_MaxIndInTeam;
        private System.Windows.Forms.Label label_MaxIndInTeam;
    }
}
