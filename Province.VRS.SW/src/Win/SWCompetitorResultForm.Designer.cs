namespace Province.VRS.SW.Win
{
    partial class SWCompetitorResultForm
    {
        private System.ComponentModel.IContainer components;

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
            this.textBox_GroupRank = new System.Windows.Forms.TextBox();
            this.label_GroupRank = new System.Windows.Forms.Label();
            this.textBox_GroupRankOrder = new System.Windows.Forms.TextBox();
            this.textBox_Result = new System.Windows.Forms.TextBox();
            this.label_Remark = new System.Windows.Forms.Label();
            this.textBox_Remark = new System.Windows.Forms.TextBox();
            this.textBox_RankOrder = new System.Windows.Forms.TextBox();
            this.textBox_Rank = new System.Windows.Forms.TextBox();
            this.label_Rank = new System.Windows.Forms.Label();
            this.label_Group = new System.Windows.Forms.Label();
            this.textBox_GroupOrder = new System.Windows.Forms.TextBox();
            this.textBox_Delegation = new System.Windows.Forms.TextBox();
            this.label_Delegation = new System.Windows.Forms.Label();
            this.textBox_Group = new System.Windows.Forms.TextBox();
            this.label_RT = new System.Windows.Forms.Label();
            this.label_Competitor = new System.Windows.Forms.Label();
            this.textBox_Competitor = new System.Windows.Forms.TextBox();
            this.checkBox_Space = new System.Windows.Forms.CheckBox();
            this.textBox_Space = new System.Windows.Forms.TextBox();
            this.checkBox_DQ = new System.Windows.Forms.CheckBox();
            this.checkBox_DNF = new System.Windows.Forms.CheckBox();
            this.checkBox_DNS = new System.Windows.Forms.CheckBox();
            this.checkBox_Enter = new System.Windows.Forms.CheckBox();
            this.groupBox_Input = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox_Result = new System.Windows.Forms.GroupBox();
            this.textBox_RT = new System.Windows.Forms.TextBox();
            this.textBox_Score = new System.Windows.Forms.TextBox();
            this.comboBox_Section = new System.Windows.Forms.ComboBox();
            this.label_Result = new System.Windows.Forms.Label();
            this.textBox_Section = new System.Windows.Forms.TextBox();
            this.comboBox_Focus = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.groupBox_Input.SuspendLayout();
            this.groupBox_Result.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(513, 384);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(521, 410);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 355);
            this.BottomPanel.Size = new System.Drawing.Size(507, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(452, 427);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.groupBox_Input);
            this.EditPanel.Controls.Add(this.groupBox1);
            this.EditPanel.Controls.Add(this.groupBox_Result);
            this.EditPanel.Size = new System.Drawing.Size(507, 352);
            this.EditPanel.TabIndex = 0;
            // 
            // textBox_GroupRank
            // 
            this.textBox_GroupRank.Location = new System.Drawing.Point(332, 93);
            this.textBox_GroupRank.Name = "textBox_GroupRank";
            this.textBox_GroupRank.Size = new System.Drawing.Size(60, 21);
            this.textBox_GroupRank.TabIndex = 13;
            this.textBox_GroupRank.TextChanged += new System.EventHandler(this.textBox_GroupRank_TextChanged);
            // 
            // label_GroupRank
            // 
            this.label_GroupRank.AutoSize = true;
            this.label_GroupRank.Location = new System.Drawing.Point(254, 97);
            this.label_GroupRank.Name = "label_GroupRank";
            this.label_GroupRank.Size = new System.Drawing.Size(71, 12);
            this.label_GroupRank.TabIndex = 12;
            this.label_GroupRank.Text = "组名次/排名";
            // 
            // textBox_GroupRankOrder
            // 
            this.textBox_GroupRankOrder.Location = new System.Drawing.Point(396, 93);
            this.textBox_GroupRankOrder.Name = "textBox_GroupRankOrder";
            this.textBox_GroupRankOrder.Size = new System.Drawing.Size(60, 21);
            this.textBox_GroupRankOrder.TabIndex = 14;
            // 
            // textBox_Result
            // 
            this.textBox_Result.Location = new System.Drawing.Point(103, 60);
            this.textBox_Result.Name = "textBox_Result";
            this.textBox_Result.Size = new System.Drawing.Size(60, 21);
            this.textBox_Result.TabIndex = 5;
            this.textBox_Result.TextChanged += new System.EventHandler(this.textBox_Result_TextChanged);
            // 
            // label_Remark
            // 
            this.label_Remark.AutoSize = true;
            this.label_Remark.Location = new System.Drawing.Point(260, 64);
            this.label_Remark.Name = "label_Remark";
            this.label_Remark.Size = new System.Drawing.Size(65, 12);
            this.label_Remark.TabIndex = 7;
            this.label_Remark.Text = "成绩单备注";
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Location = new System.Drawing.Point(332, 60);
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new System.Drawing.Size(124, 21);
            this.textBox_Remark.TabIndex = 8;
            // 
            // textBox_RankOrder
            // 
            this.textBox_RankOrder.Location = new System.Drawing.Point(167, 95);
            this.textBox_RankOrder.Name = "textBox_RankOrder";
            this.textBox_RankOrder.Size = new System.Drawing.Size(60, 21);
            this.textBox_RankOrder.TabIndex = 11;
            this.textBox_RankOrder.TextChanged += new System.EventHandler(this.textBox_RankOrder_TextChanged);
            // 
            // textBox_Rank
            // 
            this.textBox_Rank.Location = new System.Drawing.Point(103, 95);
            this.textBox_Rank.Name = "textBox_Rank";
            this.textBox_Rank.Size = new System.Drawing.Size(60, 21);
            this.textBox_Rank.TabIndex = 10;
            this.textBox_Rank.TextChanged += new System.EventHandler(this.textBox_Rank_TextChanged);
            // 
            // label_Rank
            // 
            this.label_Rank.AutoSize = true;
            this.label_Rank.Location = new System.Drawing.Point(38, 99);
            this.label_Rank.Name = "label_Rank";
            this.label_Rank.Size = new System.Drawing.Size(59, 12);
            this.label_Rank.TabIndex = 9;
            this.label_Rank.Text = "名次/排名";
            // 
            // label_Group
            // 
            this.label_Group.AutoSize = true;
            this.label_Group.Location = new System.Drawing.Point(266, 62);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(59, 12);
            this.label_Group.TabIndex = 4;
            this.label_Group.Text = "组别/道次";
            // 
            // textBox_GroupOrder
            // 
            this.textBox_GroupOrder.Location = new System.Drawing.Point(396, 58);
            this.textBox_GroupOrder.Name = "textBox_GroupOrder";
            this.textBox_GroupOrder.ReadOnly = true;
            this.textBox_GroupOrder.Size = new System.Drawing.Size(60, 21);
            this.textBox_GroupOrder.TabIndex = 6;
            // 
            // textBox_Delegation
            // 
            this.textBox_Delegation.Location = new System.Drawing.Point(103, 58);
            this.textBox_Delegation.Name = "textBox_Delegation";
            this.textBox_Delegation.ReadOnly = true;
            this.textBox_Delegation.Size = new System.Drawing.Size(124, 21);
            this.textBox_Delegation.TabIndex = 3;
            // 
            // label_Delegation
            // 
            this.label_Delegation.AutoSize = true;
            this.label_Delegation.Location = new System.Drawing.Point(56, 62);
            this.label_Delegation.Name = "label_Delegation";
            this.label_Delegation.Size = new System.Drawing.Size(41, 12);
            this.label_Delegation.TabIndex = 2;
            this.label_Delegation.Text = "代表团";
            // 
            // textBox_Group
            // 
            this.textBox_Group.Location = new System.Drawing.Point(332, 58);
            this.textBox_Group.Name = "textBox_Group";
            this.textBox_Group.ReadOnly = true;
            this.textBox_Group.Size = new System.Drawing.Size(60, 21);
            this.textBox_Group.TabIndex = 5;
            // 
            // label_RT
            // 
            this.label_RT.AutoSize = true;
            this.label_RT.Location = new System.Drawing.Point(14, 27);
            this.label_RT.Name = "label_RT";
            this.label_RT.Size = new System.Drawing.Size(83, 12);
            this.label_RT.TabIndex = 0;
            this.label_RT.Text = "反应时间(R.T)";
            // 
            // label_Competitor
            // 
            this.label_Competitor.AutoSize = true;
            this.label_Competitor.Location = new System.Drawing.Point(56, 27);
            this.label_Competitor.Name = "label_Competitor";
            this.label_Competitor.Size = new System.Drawing.Size(41, 12);
            this.label_Competitor.TabIndex = 0;
            this.label_Competitor.Text = "参赛者";
            // 
            // textBox_Competitor
            // 
            this.textBox_Competitor.Location = new System.Drawing.Point(103, 23);
            this.textBox_Competitor.Name = "textBox_Competitor";
            this.textBox_Competitor.ReadOnly = true;
            this.textBox_Competitor.Size = new System.Drawing.Size(353, 21);
            this.textBox_Competitor.TabIndex = 1;
            // 
            // checkBox_Space
            // 
            this.checkBox_Space.AutoSize = true;
            this.checkBox_Space.Checked = true;
            this.checkBox_Space.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Space.Location = new System.Drawing.Point(176, 24);
            this.checkBox_Space.Name = "checkBox_Space";
            this.checkBox_Space.Size = new System.Drawing.Size(78, 16);
            this.checkBox_Space.TabIndex = 1;
            this.checkBox_Space.Text = "空格键 = ";
            this.checkBox_Space.UseVisualStyleBackColor = true;
            // 
            // textBox_Space
            // 
            this.textBox_Space.Location = new System.Drawing.Point(254, 22);
            this.textBox_Space.MaxLength = 1;
            this.textBox_Space.Name = "textBox_Space";
            this.textBox_Space.Size = new System.Drawing.Size(30, 21);
            this.textBox_Space.TabIndex = 2;
            this.textBox_Space.Text = ":";
            this.textBox_Space.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBox_DQ
            // 
            this.checkBox_DQ.AutoSize = true;
            this.checkBox_DQ.Checked = true;
            this.checkBox_DQ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_DQ.Location = new System.Drawing.Point(327, 51);
            this.checkBox_DQ.Name = "checkBox_DQ";
            this.checkBox_DQ.Size = new System.Drawing.Size(102, 16);
            this.checkBox_DQ.TabIndex = 7;
            this.checkBox_DQ.Text = "Ctrl + 3 = DQ";
            this.checkBox_DQ.UseVisualStyleBackColor = true;
            // 
            // checkBox_DNF
            // 
            this.checkBox_DNF.AutoSize = true;
            this.checkBox_DNF.Checked = true;
            this.checkBox_DNF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_DNF.Location = new System.Drawing.Point(176, 51);
            this.checkBox_DNF.Name = "checkBox_DNF";
            this.checkBox_DNF.Size = new System.Drawing.Size(108, 16);
            this.checkBox_DNF.TabIndex = 6;
            this.checkBox_DNF.Text = "Ctrl + 2 = DNF";
            this.checkBox_DNF.UseVisualStyleBackColor = true;
            // 
            // checkBox_DNS
            // 
            this.checkBox_DNS.AutoSize = true;
            this.checkBox_DNS.Checked = true;
            this.checkBox_DNS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_DNS.Location = new System.Drawing.Point(20, 51);
            this.checkBox_DNS.Name = "checkBox_DNS";
            this.checkBox_DNS.Size = new System.Drawing.Size(108, 16);
            this.checkBox_DNS.TabIndex = 5;
            this.checkBox_DNS.Text = "Ctrl + 1 = DNS";
            this.checkBox_DNS.UseVisualStyleBackColor = true;
            // 
            // checkBox_Enter
            // 
            this.checkBox_Enter.AutoSize = true;
            this.checkBox_Enter.Checked = true;
            this.checkBox_Enter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Enter.Location = new System.Drawing.Point(20, 24);
            this.checkBox_Enter.Name = "checkBox_Enter";
            this.checkBox_Enter.Size = new System.Drawing.Size(126, 16);
            this.checkBox_Enter.TabIndex = 0;
            this.checkBox_Enter.Text = "Enter：保存并下行";
            this.checkBox_Enter.UseVisualStyleBackColor = true;
            // 
            // groupBox_Input
            // 
            this.groupBox_Input.Controls.Add(this.comboBox_Focus);
            this.groupBox_Input.Controls.Add(this.checkBox_Enter);
            this.groupBox_Input.Controls.Add(this.checkBox_DNS);
            this.groupBox_Input.Controls.Add(this.checkBox_Space);
            this.groupBox_Input.Controls.Add(this.checkBox_DNF);
            this.groupBox_Input.Controls.Add(this.textBox_Space);
            this.groupBox_Input.Controls.Add(this.checkBox1);
            this.groupBox_Input.Controls.Add(this.checkBox_DQ);
            this.groupBox_Input.Location = new System.Drawing.Point(19, 253);
            this.groupBox_Input.Name = "groupBox_Input";
            this.groupBox_Input.Size = new System.Drawing.Size(474, 83);
            this.groupBox_Input.TabIndex = 1;
            this.groupBox_Input.TabStop = false;
            this.groupBox_Input.Text = "辅助输入";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(327, 24);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "焦点";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox_Result
            // 
            this.groupBox_Result.Controls.Add(this.textBox_Competitor);
            this.groupBox_Result.Controls.Add(this.label_Competitor);
            this.groupBox_Result.Controls.Add(this.textBox_Group);
            this.groupBox_Result.Controls.Add(this.label_Group);
            this.groupBox_Result.Controls.Add(this.label_Delegation);
            this.groupBox_Result.Controls.Add(this.textBox_Delegation);
            this.groupBox_Result.Controls.Add(this.textBox_GroupOrder);
            this.groupBox_Result.Location = new System.Drawing.Point(19, 14);
            this.groupBox_Result.Name = "groupBox_Result";
            this.groupBox_Result.Size = new System.Drawing.Size(474, 98);
            this.groupBox_Result.TabIndex = 0;
            this.groupBox_Result.TabStop = false;
            this.groupBox_Result.Text = "参赛者数据";
            // 
            // textBox_RT
            // 
            this.textBox_RT.Location = new System.Drawing.Point(103, 23);
            this.textBox_RT.Name = "textBox_RT";
            this.textBox_RT.Size = new System.Drawing.Size(60, 21);
            this.textBox_RT.TabIndex = 1;
            // 
            // textBox_Score
            // 
            this.textBox_Score.Location = new System.Drawing.Point(167, 60);
            this.textBox_Score.Name = "textBox_Score";
            this.textBox_Score.Size = new System.Drawing.Size(60, 21);
            this.textBox_Score.TabIndex = 6;
            // 
            // comboBox_Section
            // 
            this.comboBox_Section.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Section.FormattingEnabled = true;
            this.comboBox_Section.Location = new System.Drawing.Point(262, 23);
            this.comboBox_Section.Name = "comboBox_Section";
            this.comboBox_Section.Size = new System.Drawing.Size(63, 20);
            this.comboBox_Section.TabIndex = 2;
            this.comboBox_Section.SelectedIndexChanged += new System.EventHandler(this.comboBox_Section_SelectedIndexChanged);
            // 
            // label_Result
            // 
            this.label_Result.AutoSize = true;
            this.label_Result.Location = new System.Drawing.Point(38, 64);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(59, 12);
            this.label_Result.TabIndex = 4;
            this.label_Result.Text = "成绩/得分";
            // 
            // textBox_Section
            // 
            this.textBox_Section.Location = new System.Drawing.Point(332, 23);
            this.textBox_Section.Name = "textBox_Section";
            this.textBox_Section.Size = new System.Drawing.Size(124, 21);
            this.textBox_Section.TabIndex = 3;
            // 
            // comboBox_Focus
            // 
            this.comboBox_Focus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Focus.FormattingEnabled = true;
            this.comboBox_Focus.Items.AddRange(new object[] {
            "反应时间",
            "分段成绩",
            "成绩",
            "得分"});
            this.comboBox_Focus.Location = new System.Drawing.Point(377, 20);
            this.comboBox_Focus.Name = "comboBox_Focus";
            this.comboBox_Focus.Size = new System.Drawing.Size(79, 20);
            this.comboBox_Focus.TabIndex = 4;
            this.comboBox_Focus.SelectedIndexChanged += new System.EventHandler(this.comboBox_Section_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_Section);
            this.groupBox1.Controls.Add(this.textBox_Remark);
            this.groupBox1.Controls.Add(this.textBox_Result);
            this.groupBox1.Controls.Add(this.label_Remark);
            this.groupBox1.Controls.Add(this.textBox_Score);
            this.groupBox1.Controls.Add(this.textBox_Section);
            this.groupBox1.Controls.Add(this.textBox_GroupRankOrder);
            this.groupBox1.Controls.Add(this.textBox_RT);
            this.groupBox1.Controls.Add(this.textBox_RankOrder);
            this.groupBox1.Controls.Add(this.label_RT);
            this.groupBox1.Controls.Add(this.textBox_GroupRank);
            this.groupBox1.Controls.Add(this.label_Rank);
            this.groupBox1.Controls.Add(this.textBox_Rank);
            this.groupBox1.Controls.Add(this.label_Result);
            this.groupBox1.Controls.Add(this.label_GroupRank);
            this.groupBox1.Location = new System.Drawing.Point(19, 118);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "成绩数据";
            // 
            // SWCompetitorResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 464);
            this.KeyPreview = true;
            this.Name = "SWCompetitorResultForm";
            this.Text = "成绩录入";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SWCompetitorResultForm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SWCompetitorHeatIndividualResultForm_KeyUp);
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.groupBox_Input.ResumeLayout(false);
            this.groupBox_Input.PerformLayout();
            this.groupBox_Result.ResumeLayout(false);
            this.groupBox_Result.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_GroupRank;
        private System.Windows.Forms.Label label_GroupRank;
        private System.Windows.Forms.TextBox textBox_GroupRankOrder;
        private System.Windows.Forms.TextBox textBox_Result;
        private System.Windows.Forms.Label label_Remark;
        private System.Windows.Forms.TextBox textBox_Remark;
        private System.Windows.Forms.Label label_Rank;
        private System.Windows.Forms.TextBox textBox_Rank;
        private System.Windows.Forms.TextBox textBox_RankOrder;
        private System.Windows.Forms.Label label_Group;
        private System.Windows.Forms.TextBox textBox_GroupOrder;
        private System.Windows.Forms.TextBox textBox_Delegation;
        private System.Windows.Forms.Label label_Delegation;
        private System.Windows.Forms.TextBox textBox_Group;
        private System.Windows.Forms.Label label_RT;
        private System.Windows.Forms.Label label_Competitor;
        private System.Windows.Forms.TextBox textBox_Competitor;
        private System.Windows.Forms.CheckBox checkBox_Space;
        private System.Windows.Forms.TextBox textBox_Space;
        private System.Windows.Forms.CheckBox checkBox_DQ;
        private System.Windows.Forms.CheckBox checkBox_DNF;
        private System.Windows.Forms.CheckBox checkBox_DNS;
        private System.Windows.Forms.CheckBox checkBox_Enter;
        private System.Windows.Forms.GroupBox groupBox_Input;
        private System.Windows.Forms.GroupBox groupBox_Result;
        private System.Windows.Forms.TextBox textBox_RT;
        private System.Windows.Forms.TextBox textBox_Score;
        private System.Windows.Forms.ComboBox comboBox_Section;
        private System.Windows.Forms.Label label_Result;
        private System.Windows.Forms.TextBox textBox_Section;
        private System.Windows.Forms.ComboBox comboBox_Focus;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
