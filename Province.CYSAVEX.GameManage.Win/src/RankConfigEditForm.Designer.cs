namespace Province.CYSAVEX.GameManage.Win
{
    partial class RankConfigEditForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_Rank = new System.Windows.Forms.TextBox();
            this.label_Rank = new System.Windows.Forms.Label();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.label_Event = new System.Windows.Forms.Label();
            this.groupBox_Prop2 = new System.Windows.Forms.GroupBox();
            this.comboBox_Multi2 = new System.Windows.Forms.ComboBox();
            this.label_Multi2 = new System.Windows.Forms.Label();
            this.textBox_Score2 = new System.Windows.Forms.TextBox();
            this.label_Score2 = new System.Windows.Forms.Label();
            this.textBox_Bronze2 = new System.Windows.Forms.TextBox();
            this.comboBox_Prop2 = new System.Windows.Forms.ComboBox();
            this.label_Prop2 = new System.Windows.Forms.Label();
            this.label_Bronze2 = new System.Windows.Forms.Label();
            this.textBox_Silver2 = new System.Windows.Forms.TextBox();
            this.label_Silver2 = new System.Windows.Forms.Label();
            this.textBox_Gold2 = new System.Windows.Forms.TextBox();
            this.label_Gold2 = new System.Windows.Forms.Label();
            this.groupBox_Prop1 = new System.Windows.Forms.GroupBox();
            this.comboBox_Multi1 = new System.Windows.Forms.ComboBox();
            this.label_Multi1 = new System.Windows.Forms.Label();
            this.textBox_Score1 = new System.Windows.Forms.TextBox();
            this.label_Score1 = new System.Windows.Forms.Label();
            this.textBox_Bronze1 = new System.Windows.Forms.TextBox();
            this.comboBox_Prop1 = new System.Windows.Forms.ComboBox();
            this.label_Prop1 = new System.Windows.Forms.Label();
            this.label_Bronze1 = new System.Windows.Forms.Label();
            this.textBox_Silver1 = new System.Windows.Forms.TextBox();
            this.label_Silver1 = new System.Windows.Forms.Label();
            this.textBox_Gold1 = new System.Windows.Forms.TextBox();
            this.label_Gold1 = new System.Windows.Forms.Label();
            this.groupBox_RankScore = new System.Windows.Forms.GroupBox();
            this.textBox_Score = new System.Windows.Forms.TextBox();
            this.label_Score = new System.Windows.Forms.Label();
            this.textBox_Bronze = new System.Windows.Forms.TextBox();
            this.label_Bronze = new System.Windows.Forms.Label();
            this.textBox_Silver = new System.Windows.Forms.TextBox();
            this.label_Silver = new System.Windows.Forms.Label();
            this.textBox_Gold = new System.Windows.Forms.TextBox();
            this.label_Gold = new System.Windows.Forms.Label();
            this.groupBox_Prop3 = new System.Windows.Forms.GroupBox();
            this.comboBox_Multi3 = new System.Windows.Forms.ComboBox();
            this.label_Multi3 = new System.Windows.Forms.Label();
            this.textBox_Score3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Bronze3 = new System.Windows.Forms.TextBox();
            this.comboBox_Prop3 = new System.Windows.Forms.ComboBox();
            this.label_Prop3 = new System.Windows.Forms.Label();
            this.label_Bronze3 = new System.Windows.Forms.Label();
            this.textBox_Silver3 = new System.Windows.Forms.TextBox();
            this.label_Silver3 = new System.Windows.Forms.Label();
            this.textBox_Gold3 = new System.Windows.Forms.TextBox();
            this.label_Gold3 = new System.Windows.Forms.Label();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.groupBox_Prop2.SuspendLayout();
            this.groupBox_Prop1.SuspendLayout();
            this.groupBox_RankScore.SuspendLayout();
            this.groupBox_Prop3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(465, 485);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(473, 511);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 456);
            this.BottomPanel.Size = new System.Drawing.Size(459, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(404, 528);
            this.Button_Close.TabStop = false;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.groupBox_Prop3);
            this.EditPanel.Controls.Add(this.groupBox_Prop2);
            this.EditPanel.Controls.Add(this.groupBox_Prop1);
            this.EditPanel.Controls.Add(this.groupBox_RankScore);
            this.EditPanel.Controls.Add(this.comboBox_Event);
            this.EditPanel.Controls.Add(this.label_Event);
            this.EditPanel.Controls.Add(this.textBox_Rank);
            this.EditPanel.Controls.Add(this.label_Rank);
            this.EditPanel.Size = new System.Drawing.Size(459, 453);
            // 
            // textBox_Rank
            // 
            this.textBox_Rank.Location = new System.Drawing.Point(344, 15);
            this.textBox_Rank.Name = "textBox_Rank";
            this.textBox_Rank.Size = new System.Drawing.Size(82, 21);
            this.textBox_Rank.TabIndex = 3;
            // 
            // label_Rank
            // 
            this.label_Rank.AutoSize = true;
            this.label_Rank.Location = new System.Drawing.Point(311, 19);
            this.label_Rank.Name = "label_Rank";
            this.label_Rank.Size = new System.Drawing.Size(29, 12);
            this.label_Rank.TabIndex = 2;
            this.label_Rank.Text = "名次";
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(47, 15);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(113, 20);
            this.comboBox_Event.TabIndex = 1;
            this.comboBox_Event.SelectedIndexChanged += new System.EventHandler(this.comboBox_Event_SelectedIndexChanged);
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(13, 19);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(29, 12);
            this.label_Event.TabIndex = 0;
            this.label_Event.Text = "项目";
            // 
            // groupBox_Prop2
            // 
            this.groupBox_Prop2.Controls.Add(this.comboBox_Multi2);
            this.groupBox_Prop2.Controls.Add(this.label_Multi2);
            this.groupBox_Prop2.Controls.Add(this.textBox_Score2);
            this.groupBox_Prop2.Controls.Add(this.label_Score2);
            this.groupBox_Prop2.Controls.Add(this.textBox_Bronze2);
            this.groupBox_Prop2.Controls.Add(this.comboBox_Prop2);
            this.groupBox_Prop2.Controls.Add(this.label_Prop2);
            this.groupBox_Prop2.Controls.Add(this.label_Bronze2);
            this.groupBox_Prop2.Controls.Add(this.textBox_Silver2);
            this.groupBox_Prop2.Controls.Add(this.label_Silver2);
            this.groupBox_Prop2.Controls.Add(this.textBox_Gold2);
            this.groupBox_Prop2.Controls.Add(this.label_Gold2);
            this.groupBox_Prop2.Location = new System.Drawing.Point(15, 247);
            this.groupBox_Prop2.Name = "groupBox_Prop2";
            this.groupBox_Prop2.Size = new System.Drawing.Size(425, 89);
            this.groupBox_Prop2.TabIndex = 14;
            this.groupBox_Prop2.TabStop = false;
            this.groupBox_Prop2.Text = "双计牌分";
            // 
            // comboBox_Multi2
            // 
            this.comboBox_Multi2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Multi2.FormattingEnabled = true;
            this.comboBox_Multi2.Location = new System.Drawing.Point(192, 22);
            this.comboBox_Multi2.Name = "comboBox_Multi2";
            this.comboBox_Multi2.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Multi2.TabIndex = 3;
            // 
            // label_Multi2
            // 
            this.label_Multi2.AutoSize = true;
            this.label_Multi2.Location = new System.Drawing.Point(158, 26);
            this.label_Multi2.Name = "label_Multi2";
            this.label_Multi2.Size = new System.Drawing.Size(29, 12);
            this.label_Multi2.TabIndex = 2;
            this.label_Multi2.Text = "累计";
            // 
            // textBox_Score2
            // 
            this.textBox_Score2.Location = new System.Drawing.Point(331, 22);
            this.textBox_Score2.Name = "textBox_Score2";
            this.textBox_Score2.Size = new System.Drawing.Size(80, 21);
            this.textBox_Score2.TabIndex = 5;
            // 
            // label_Score2
            // 
            this.label_Score2.AutoSize = true;
            this.label_Score2.Location = new System.Drawing.Point(295, 26);
            this.label_Score2.Name = "label_Score2";
            this.label_Score2.Size = new System.Drawing.Size(29, 12);
            this.label_Score2.TabIndex = 4;
            this.label_Score2.Text = "得分";
            // 
            // textBox_Bronze2
            // 
            this.textBox_Bronze2.Location = new System.Drawing.Point(331, 55);
            this.textBox_Bronze2.Name = "textBox_Bronze2";
            this.textBox_Bronze2.Size = new System.Drawing.Size(80, 21);
            this.textBox_Bronze2.TabIndex = 11;
            // 
            // comboBox_Prop2
            // 
            this.comboBox_Prop2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Prop2.FormattingEnabled = true;
            this.comboBox_Prop2.Location = new System.Drawing.Point(53, 22);
            this.comboBox_Prop2.Name = "comboBox_Prop2";
            this.comboBox_Prop2.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Prop2.TabIndex = 1;
            // 
            // label_Prop2
            // 
            this.label_Prop2.AutoSize = true;
            this.label_Prop2.Location = new System.Drawing.Point(18, 26);
            this.label_Prop2.Name = "label_Prop2";
            this.label_Prop2.Size = new System.Drawing.Size(29, 12);
            this.label_Prop2.TabIndex = 0;
            this.label_Prop2.Text = "成员";
            // 
            // label_Bronze2
            // 
            this.label_Bronze2.AutoSize = true;
            this.label_Bronze2.Location = new System.Drawing.Point(296, 59);
            this.label_Bronze2.Name = "label_Bronze2";
            this.label_Bronze2.Size = new System.Drawing.Size(29, 12);
            this.label_Bronze2.TabIndex = 10;
            this.label_Bronze2.Text = "铜牌";
            // 
            // textBox_Silver2
            // 
            this.textBox_Silver2.Location = new System.Drawing.Point(192, 55);
            this.textBox_Silver2.Name = "textBox_Silver2";
            this.textBox_Silver2.Size = new System.Drawing.Size(80, 21);
            this.textBox_Silver2.TabIndex = 9;
            // 
            // label_Silver2
            // 
            this.label_Silver2.AutoSize = true;
            this.label_Silver2.Location = new System.Drawing.Point(158, 59);
            this.label_Silver2.Name = "label_Silver2";
            this.label_Silver2.Size = new System.Drawing.Size(29, 12);
            this.label_Silver2.TabIndex = 8;
            this.label_Silver2.Text = "银牌";
            // 
            // textBox_Gold2
            // 
            this.textBox_Gold2.Location = new System.Drawing.Point(53, 55);
            this.textBox_Gold2.Name = "textBox_Gold2";
            this.textBox_Gold2.Size = new System.Drawing.Size(80, 21);
            this.textBox_Gold2.TabIndex = 7;
            // 
            // label_Gold2
            // 
            this.label_Gold2.AutoSize = true;
            this.label_Gold2.Location = new System.Drawing.Point(18, 59);
            this.label_Gold2.Name = "label_Gold2";
            this.label_Gold2.Size = new System.Drawing.Size(29, 12);
            this.label_Gold2.TabIndex = 6;
            this.label_Gold2.Text = "金牌";
            // 
            // groupBox_Prop1
            // 
            this.groupBox_Prop1.Controls.Add(this.comboBox_Multi1);
            this.groupBox_Prop1.Controls.Add(this.label_Multi1);
            this.groupBox_Prop1.Controls.Add(this.textBox_Score1);
            this.groupBox_Prop1.Controls.Add(this.label_Score1);
            this.groupBox_Prop1.Controls.Add(this.textBox_Bronze1);
            this.groupBox_Prop1.Controls.Add(this.comboBox_Prop1);
            this.groupBox_Prop1.Controls.Add(this.label_Prop1);
            this.groupBox_Prop1.Controls.Add(this.label_Bronze1);
            this.groupBox_Prop1.Controls.Add(this.textBox_Silver1);
            this.groupBox_Prop1.Controls.Add(this.label_Silver1);
            this.groupBox_Prop1.Controls.Add(this.textBox_Gold1);
            this.groupBox_Prop1.Controls.Add(this.label_Gold1);
            this.groupBox_Prop1.Location = new System.Drawing.Point(15, 146);
            this.groupBox_Prop1.Name = "groupBox_Prop1";
            this.groupBox_Prop1.Size = new System.Drawing.Size(423, 90);
            this.groupBox_Prop1.TabIndex = 13;
            this.groupBox_Prop1.TabStop = false;
            this.groupBox_Prop1.Text = "协议牌分";
            // 
            // comboBox_Multi1
            // 
            this.comboBox_Multi1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Multi1.FormattingEnabled = true;
            this.comboBox_Multi1.Location = new System.Drawing.Point(192, 20);
            this.comboBox_Multi1.Name = "comboBox_Multi1";
            this.comboBox_Multi1.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Multi1.TabIndex = 3;
            // 
            // label_Multi1
            // 
            this.label_Multi1.AutoSize = true;
            this.label_Multi1.Location = new System.Drawing.Point(158, 24);
            this.label_Multi1.Name = "label_Multi1";
            this.label_Multi1.Size = new System.Drawing.Size(29, 12);
            this.label_Multi1.TabIndex = 2;
            this.label_Multi1.Text = "累计";
            // 
            // textBox_Score1
            // 
            this.textBox_Score1.Location = new System.Drawing.Point(331, 20);
            this.textBox_Score1.Name = "textBox_Score1";
            this.textBox_Score1.Size = new System.Drawing.Size(80, 21);
            this.textBox_Score1.TabIndex = 5;
            // 
            // label_Score1
            // 
            this.label_Score1.AutoSize = true;
            this.label_Score1.Location = new System.Drawing.Point(298, 24);
            this.label_Score1.Name = "label_Score1";
            this.label_Score1.Size = new System.Drawing.Size(29, 12);
            this.label_Score1.TabIndex = 4;
            this.label_Score1.Text = "得分";
            // 
            // textBox_Bronze1
            // 
            this.textBox_Bronze1.Location = new System.Drawing.Point(331, 52);
            this.textBox_Bronze1.Name = "textBox_Bronze1";
            this.textBox_Bronze1.Size = new System.Drawing.Size(80, 21);
            this.textBox_Bronze1.TabIndex = 11;
            // 
            // comboBox_Prop1
            // 
            this.comboBox_Prop1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Prop1.FormattingEnabled = true;
            this.comboBox_Prop1.Location = new System.Drawing.Point(53, 20);
            this.comboBox_Prop1.Name = "comboBox_Prop1";
            this.comboBox_Prop1.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Prop1.TabIndex = 1;
            // 
            // label_Prop1
            // 
            this.label_Prop1.AutoSize = true;
            this.label_Prop1.Location = new System.Drawing.Point(18, 24);
            this.label_Prop1.Name = "label_Prop1";
            this.label_Prop1.Size = new System.Drawing.Size(29, 12);
            this.label_Prop1.TabIndex = 0;
            this.label_Prop1.Text = "成员";
            // 
            // label_Bronze1
            // 
            this.label_Bronze1.AutoSize = true;
            this.label_Bronze1.Location = new System.Drawing.Point(296, 56);
            this.label_Bronze1.Name = "label_Bronze1";
            this.label_Bronze1.Size = new System.Drawing.Size(29, 12);
            this.label_Bronze1.TabIndex = 10;
            this.label_Bronze1.Text = "铜牌";
            // 
            // textBox_Silver1
            // 
            this.textBox_Silver1.Location = new System.Drawing.Point(192, 52);
            this.textBox_Silver1.Name = "textBox_Silver1";
            this.textBox_Silver1.Size = new System.Drawing.Size(80, 21);
            this.textBox_Silver1.TabIndex = 9;
            // 
            // label_Silver1
            // 
            this.label_Silver1.AutoSize = true;
            this.label_Silver1.Location = new System.Drawing.Point(158, 56);
            this.label_Silver1.Name = "label_Silver1";
            this.label_Silver1.Size = new System.Drawing.Size(29, 12);
            this.label_Silver1.TabIndex = 8;
            this.label_Silver1.Text = "银牌";
            // 
            // textBox_Gold1
            // 
            this.textBox_Gold1.Location = new System.Drawing.Point(53, 52);
            this.textBox_Gold1.Name = "textBox_Gold1";
            this.textBox_Gold1.Size = new System.Drawing.Size(80, 21);
            this.textBox_Gold1.TabIndex = 7;
            // 
            // label_Gold1
            // 
            this.label_Gold1.AutoSize = true;
            this.label_Gold1.Location = new System.Drawing.Point(18, 56);
            this.label_Gold1.Name = "label_Gold1";
            this.label_Gold1.Size = new System.Drawing.Size(29, 12);
            this.label_Gold1.TabIndex = 6;
            this.label_Gold1.Text = "金牌";
            // 
            // groupBox_RankScore
            // 
            this.groupBox_RankScore.Controls.Add(this.textBox_Score);
            this.groupBox_RankScore.Controls.Add(this.label_Score);
            this.groupBox_RankScore.Controls.Add(this.textBox_Bronze);
            this.groupBox_RankScore.Controls.Add(this.label_Bronze);
            this.groupBox_RankScore.Controls.Add(this.textBox_Silver);
            this.groupBox_RankScore.Controls.Add(this.label_Silver);
            this.groupBox_RankScore.Controls.Add(this.textBox_Gold);
            this.groupBox_RankScore.Controls.Add(this.label_Gold);
            this.groupBox_RankScore.Location = new System.Drawing.Point(15, 53);
            this.groupBox_RankScore.Name = "groupBox_RankScore";
            this.groupBox_RankScore.Size = new System.Drawing.Size(423, 83);
            this.groupBox_RankScore.TabIndex = 12;
            this.groupBox_RankScore.TabStop = false;
            this.groupBox_RankScore.Text = "名次牌分";
            // 
            // textBox_Score
            // 
            this.textBox_Score.Location = new System.Drawing.Point(329, 15);
            this.textBox_Score.Name = "textBox_Score";
            this.textBox_Score.Size = new System.Drawing.Size(80, 21);
            this.textBox_Score.TabIndex = 1;
            // 
            // label_Score
            // 
            this.label_Score.AutoSize = true;
            this.label_Score.Location = new System.Drawing.Point(296, 19);
            this.label_Score.Name = "label_Score";
            this.label_Score.Size = new System.Drawing.Size(29, 12);
            this.label_Score.TabIndex = 0;
            this.label_Score.Text = "得分";
            // 
            // textBox_Bronze
            // 
            this.textBox_Bronze.Location = new System.Drawing.Point(329, 47);
            this.textBox_Bronze.Name = "textBox_Bronze";
            this.textBox_Bronze.Size = new System.Drawing.Size(80, 21);
            this.textBox_Bronze.TabIndex = 7;
            // 
            // label_Bronze
            // 
            this.label_Bronze.AutoSize = true;
            this.label_Bronze.Location = new System.Drawing.Point(296, 51);
            this.label_Bronze.Name = "label_Bronze";
            this.label_Bronze.Size = new System.Drawing.Size(29, 12);
            this.label_Bronze.TabIndex = 6;
            this.label_Bronze.Text = "铜牌";
            // 
            // textBox_Silver
            // 
            this.textBox_Silver.Location = new System.Drawing.Point(190, 47);
            this.textBox_Silver.Name = "textBox_Silver";
            this.textBox_Silver.Size = new System.Drawing.Size(80, 21);
            this.textBox_Silver.TabIndex = 5;
            // 
            // label_Silver
            // 
            this.label_Silver.AutoSize = true;
            this.label_Silver.Location = new System.Drawing.Point(156, 51);
            this.label_Silver.Name = "label_Silver";
            this.label_Silver.Size = new System.Drawing.Size(29, 12);
            this.label_Silver.TabIndex = 4;
            this.label_Silver.Text = "银牌";
            // 
            // textBox_Gold
            // 
            this.textBox_Gold.Location = new System.Drawing.Point(51, 47);
            this.textBox_Gold.Name = "textBox_Gold";
            this.textBox_Gold.Size = new System.Drawing.Size(80, 21);
            this.textBox_Gold.TabIndex = 3;
            // 
            // label_Gold
            // 
            this.label_Gold.AutoSize = true;
            this.label_Gold.Location = new System.Drawing.Point(16, 51);
            this.label_Gold.Name = "label_Gold";
            this.label_Gold.Size = new System.Drawing.Size(29, 12);
            this.label_Gold.TabIndex = 2;
            this.label_Gold.Text = "金牌";
            // 
            // groupBox_Prop3
            // 
            this.groupBox_Prop3.Controls.Add(this.comboBox_Multi3);
            this.groupBox_Prop3.Controls.Add(this.label_Multi3);
            this.groupBox_Prop3.Controls.Add(this.textBox_Score3);
            this.groupBox_Prop3.Controls.Add(this.label2);
            this.groupBox_Prop3.Controls.Add(this.textBox_Bronze3);
            this.groupBox_Prop3.Controls.Add(this.comboBox_Prop3);
            this.groupBox_Prop3.Controls.Add(this.label_Prop3);
            this.groupBox_Prop3.Controls.Add(this.label_Bronze3);
            this.groupBox_Prop3.Controls.Add(this.textBox_Silver3);
            this.groupBox_Prop3.Controls.Add(this.label_Silver3);
            this.groupBox_Prop3.Controls.Add(this.textBox_Gold3);
            this.groupBox_Prop3.Controls.Add(this.label_Gold3);
            this.groupBox_Prop3.Location = new System.Drawing.Point(15, 352);
            this.groupBox_Prop3.Name = "groupBox_Prop3";
            this.groupBox_Prop3.Size = new System.Drawing.Size(423, 89);
            this.groupBox_Prop3.TabIndex = 15;
            this.groupBox_Prop3.TabStop = false;
            this.groupBox_Prop3.Text = "区县牌分";
            // 
            // comboBox_Multi3
            // 
            this.comboBox_Multi3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Multi3.FormattingEnabled = true;
            this.comboBox_Multi3.Location = new System.Drawing.Point(192, 22);
            this.comboBox_Multi3.Name = "comboBox_Multi3";
            this.comboBox_Multi3.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Multi3.TabIndex = 3;
            // 
            // label_Multi3
            // 
            this.label_Multi3.AutoSize = true;
            this.label_Multi3.Location = new System.Drawing.Point(158, 26);
            this.label_Multi3.Name = "label_Multi3";
            this.label_Multi3.Size = new System.Drawing.Size(29, 12);
            this.label_Multi3.TabIndex = 2;
            this.label_Multi3.Text = "累计";
            // 
            // textBox_Score3
            // 
            this.textBox_Score3.Location = new System.Drawing.Point(331, 22);
            this.textBox_Score3.Name = "textBox_Score3";
            this.textBox_Score3.Size = new System.Drawing.Size(80, 21);
            this.textBox_Score3.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(295, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "得分";
            // 
            // textBox_Bronze3
            // 
            this.textBox_Bronze3.Location = new System.Drawing.Point(331, 55);
            this.textBox_Bronze3.Name = "textBox_Bronze3";
            this.textBox_Bronze3.Size = new System.Drawing.Size(80, 21);
            this.textBox_Bronze3.TabIndex = 11;
            // 
            // comboBox_Prop3
            // 
            this.comboBox_Prop3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Prop3.FormattingEnabled = true;
            this.comboBox_Prop3.Location = new System.Drawing.Point(53, 22);
            this.comboBox_Prop3.Name = "comboBox_Prop3";
            this.comboBox_Prop3.Size = new System.Drawing.Size(80, 20);
            this.comboBox_Prop3.TabIndex = 1;
            // 
            // label_Prop3
            // 
            this.label_Prop3.AutoSize = true;
            this.label_Prop3.Location = new System.Drawing.Point(18, 26);
            this.label_Prop3.Name = "label_Prop3";
            this.label_Prop3.Size = new System.Drawing.Size(29, 12);
            this.label_Prop3.TabIndex = 0;
            this.label_Prop3.Text = "成员";
            // 
            // label_Bronze3
            // 
            this.label_Bronze3.AutoSize = true;
            this.label_Bronze3.Location = new System.Drawing.Point(296, 59);
            this.label_Bronze3.Name = "label_Bronze3";
            this.label_Bronze3.Size = new System.Drawing.Size(29, 12);
            this.label_Bronze3.TabIndex = 10;
            this.label_Bronze3.Text = "铜牌";
            // 
            // textBox_Silver3
            // 
            this.textBox_Silver3.Location = new System.Drawing.Point(192, 55);
            this.textBox_Silver3.Name = "textBox_Silver3";
            this.textBox_Silver3.Size = new System.Drawing.Size(80, 21);
            this.textBox_Silver3.TabIndex = 9;
            // 
            // label_Silver3
            // 
            this.label_Silver3.AutoSize = true;
            this.label_Silver3.Location = new System.Drawing.Point(158, 59);
            this.label_Silver3.Name = "label_Silver3";
            this.label_Silver3.Size = new System.Drawing.Size(29, 12);
            this.label_Silver3.TabIndex = 8;
            this.label_Silver3.Text = "银牌";
            // 
            // textBox_Gold3
            // 
            this.textBox_Gold3.Location = new System.Drawing.Point(53, 55);
            this.textBox_Gold3.Name = "textBox_Gold3";
            this.textBox_Gold3.Size = new System.Drawing.Size(80, 21);
            this.textBox_Gold3.TabIndex = 7;
            // 
            // label_Gold3
            // 
            this.label_Gold3.AutoSize = true;
            this.label_Gold3.Location = new System.Drawing.Point(18, 59);
            this.label_Gold3.Name = "label_Gold3";
            this.label_Gold3.Size = new System.Drawing.Size(29, 12);
            this.label_Gold3.TabIndex = 6;
            this.label_Gold3.Text = "金牌";
            // 
            // RankConfigEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(487, 565);
            this.Name = "RankConfigEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.groupBox_Prop2.ResumeLayout(false);
            this.groupBox_Prop2.PerformLayout();
            this.groupBox_Prop1.ResumeLayout(false);
            this.groupBox_Prop1.PerformLayout();
            this.groupBox_RankScore.ResumeLayout(false);
            this.groupBox_RankScore.PerformLayout();
            this.groupBox_Prop3.ResumeLayout(false);
            this.groupBox_Prop3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Rank;
        private System.Windows.Forms.Label label_Rank;
        private System.Windows.Forms.ComboBox comboBox_Event;
        private System.Windows.Forms.Label label_Event;
        private System.Windows.Forms.GroupBox groupBox_Prop2;
        private System.Windows.Forms.ComboBox comboBox_Multi2;
        private System.Windows.Forms.Label label_Multi2;
        private System.Windows.Forms.TextBox textBox_Score2;
        private System.Windows.Forms.Label label_Score2;
        private System.Windows.Forms.TextBox textBox_Bronze2;
        private System.Windows.Forms.ComboBox comboBox_Prop2;
        private System.Windows.Forms.Label label_Prop2;
        private System.Windows.Forms.Label label_Bronze2;
        private System.Windows.Forms.TextBox textBox_Silver2;
        private System.Windows.Forms.Label label_Silver2;
        private System.Windows.Forms.TextBox textBox_Gold2;
        private System.Windows.Forms.Label label_Gold2;
        private System.Windows.Forms.GroupBox groupBox_Prop1;
        private System.Windows.Forms.ComboBox comboBox_Multi1;
        private System.Windows.Forms.Label label_Multi1;
        private System.Windows.Forms.TextBox textBox_Score1;
        private System.Windows.Forms.Label label_Score1;
        private System.Windows.Forms.TextBox textBox_Bronze1;
        private System.Windows.Forms.ComboBox comboBox_Prop1;
        private System.Windows.Forms.Label label_Prop1;
        private System.Windows.Forms.Label label_Bronze1;
        private System.Windows.Forms.TextBox textBox_Silver1;
        private System.Windows.Forms.Label label_Silver1;
        private System.Windows.Forms.TextBox textBox_Gold1;
        private System.Windows.Forms.Label label_Gold1;
        private System.Windows.Forms.GroupBox groupBox_RankScore;
        private System.Windows.Forms.TextBox textBox_Score;
        private System.Windows.Forms.Label label_Score;
        private System.Windows.Forms.TextBox textBox_Bronze;
        private System.Windows.Forms.Label label_Bronze;
        private System.Windows.Forms.TextBox textBox_Silver;
        private System.Windows.Forms.Label label_Silver;
        private System.Windows.Forms.TextBox textBox_Gold;
        private System.Windows.Forms.Label label_Gold;
        private System.Windows.Forms.GroupBox groupBox_Prop3;
        private System.Windows.Forms.ComboBox comboBox_Multi3;
        private System.Windows.Forms.Label label_Multi3;
        private System.Windows.Forms.TextBox textBox_Score3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Bronze3;
        private System.Windows.Forms.ComboBox comboBox_Prop3;
        private System.Windows.Forms.Label label_Prop3;
        private System.Windows.Forms.Label label_Bronze3;
        private System.Windows.Forms.TextBox textBox_Silver3;
        private System.Windows.Forms.Label label_Silver3;
        private System.Windows.Forms.TextBox textBox_Gold3;
        private System.Windows.Forms.Label label_Gold3;
    }
}
