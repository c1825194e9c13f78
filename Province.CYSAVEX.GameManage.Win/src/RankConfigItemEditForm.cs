using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;

using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;


namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 名次设置项编辑对话框
    /// </summary>
    public class RankConfigItemEditForm : EditForm
    {
        #region 组件设计器变量
        private Container components = null;
        private ComboBox comboBox_EventItem;
        private Label label_EventItem;
        private ComboBox comboBox_AgeGroup;
        private Label label_AgeGroup;
        private ComboBox comboBox_Event;
        private Label label_Event;
        private TextBox textBox_Rank;
        private Label label_Rank;
        private GroupBox groupBox_Prop2;
        private ComboBox comboBox_Multi2;
        private Label label_Multi2;
        private TextBox textBox_Score2;
        private Label label_Score2;
        private TextBox textBox_Bronze2;
        private ComboBox comboBox_Prop2;
        private Label label_Prop2;
        private Label label_Bronze2;
        private TextBox textBox_Silver2;
        private Label label_Silver2;
        private TextBox textBox_Gold2;
        private Label label_Gold2;
        private GroupBox groupBox_Prop1;
        private ComboBox comboBox_Multi1;
        private Label label_Multi1;
        private TextBox textBox_Score1;
        private Label label_Score1;
        private TextBox textBox_Bronze1;
        private ComboBox comboBox_Prop1;
        private Label label_Prop1;
        private Label label_Bronze1;
        private TextBox textBox_Silver1;
        private Label label_Silver1;
        private TextBox textBox_Gold1;
        private Label label_Gold1;
        private GroupBox groupBox_RankScore;
        private TextBox textBox_Score;
        private Label label_Score;
        private TextBox textBox_Bronze;
        private Label label_Bronze;
        private TextBox textBox_Silver;
        private Label label_Silver;
        private TextBox textBox_Gold;
        private Label label_Gold;
        private GroupBox groupBox_Prop3;
        private ComboBox comboBox_Multi3;
        private Label label_Multi3;
        private TextBox textBox_Score3;
        private Label label2;
        private TextBox textBox_Bronze3;
        private ComboBox comboBox_Prop3;
        private Label label_Prop3;
        private Label label_Bronze3;
        private TextBox textBox_Silver3;
        private Label label_Silver3;
        private TextBox textBox_Gold3;
        private Label label_Gold3;
        #endregion


        #region Dispose资源
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region 组件设计器生成代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_EventItem = new System.Windows.Forms.ComboBox();
            this.label_EventItem = new System.Windows.Forms.Label();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.label_Event = new System.Windows.Forms.Label();
            this.textBox_Rank = new System.Windows.Forms.TextBox();
            this.label_Rank = new System.Windows.Forms.Label();
            this.comboBox_AgeGroup = new System.Windows.Forms.ComboBox();
            this.label_AgeGroup = new System.Windows.Forms.Label();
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
            this.Page1.Size = new System.Drawing.Size(467, 507);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(475, 533);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 478);
            this.BottomPanel.Size = new System.Drawing.Size(461, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(406, 550);
            this.Button_Close.TabStop = false;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.groupBox_Prop3);
            this.EditPanel.Controls.Add(this.groupBox_Prop2);
            this.EditPanel.Controls.Add(this.groupBox_Prop1);
            this.EditPanel.Controls.Add(this.groupBox_RankScore);
            this.EditPanel.Controls.Add(this.comboBox_AgeGroup);
            this.EditPanel.Controls.Add(this.label_AgeGroup);
            this.EditPanel.Controls.Add(this.comboBox_Event);
            this.EditPanel.Controls.Add(this.label_Event);
            this.EditPanel.Controls.Add(this.textBox_Rank);
            this.EditPanel.Controls.Add(this.label_Rank);
            this.EditPanel.Controls.Add(this.comboBox_EventItem);
            this.EditPanel.Controls.Add(this.label_EventItem);
            this.EditPanel.Size = new System.Drawing.Size(461, 475);
            // 
            // comboBox_EventItem
            // 
            this.comboBox_EventItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EventItem.FormattingEnabled = true;
            this.comboBox_EventItem.Location = new System.Drawing.Point(50, 45);
            this.comboBox_EventItem.Name = "comboBox_EventItem";
            this.comboBox_EventItem.Size = new System.Drawing.Size(285, 20);
            this.comboBox_EventItem.TabIndex = 5;
            this.comboBox_EventItem.SelectedIndexChanged += new System.EventHandler(this.comboBox_EventItem_SelectedIndexChanged);
            // 
            // label_EventItem
            // 
            this.label_EventItem.AutoSize = true;
            this.label_EventItem.Location = new System.Drawing.Point(16, 49);
            this.label_EventItem.Name = "label_EventItem";
            this.label_EventItem.Size = new System.Drawing.Size(29, 12);
            this.label_EventItem.TabIndex = 4;
            this.label_EventItem.Text = "小项";
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(50, 11);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(113, 20);
            this.comboBox_Event.TabIndex = 1;
            this.comboBox_Event.SelectedIndexChanged += new System.EventHandler(this.comboBox_Event_SelectedIndexChanged);
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(16, 15);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(29, 12);
            this.label_Event.TabIndex = 0;
            this.label_Event.Text = "项目";
            // 
            // textBox_Rank
            // 
            this.textBox_Rank.Location = new System.Drawing.Point(389, 45);
            this.textBox_Rank.Name = "textBox_Rank";
            this.textBox_Rank.Size = new System.Drawing.Size(50, 21);
            this.textBox_Rank.TabIndex = 7;
            this.textBox_Rank.TextChanged += new System.EventHandler(this.textBox_Rank_TextChanged);
            // 
            // label_Rank
            // 
            this.label_Rank.AutoSize = true;
            this.label_Rank.Location = new System.Drawing.Point(355, 49);
            this.label_Rank.Name = "label_Rank";
            this.label_Rank.Size = new System.Drawing.Size(29, 12);
            this.label_Rank.TabIndex = 6;
            this.label_Rank.Text = "名次";
            // 
            // comboBox_AgeGroup
            // 
            this.comboBox_AgeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AgeGroup.FormattingEnabled = true;
            this.comboBox_AgeGroup.Location = new System.Drawing.Point(283, 11);
            this.comboBox_AgeGroup.Name = "comboBox_AgeGroup";
            this.comboBox_AgeGroup.Size = new System.Drawing.Size(158, 20);
            this.comboBox_AgeGroup.TabIndex = 3;
            this.comboBox_AgeGroup.SelectedIndexChanged += new System.EventHandler(this.comboBox_AgeGroup_SelectedIndexChanged);
            // 
            // label_AgeGroup
            // 
            this.label_AgeGroup.AutoSize = true;
            this.label_AgeGroup.Location = new System.Drawing.Point(236, 15);
            this.label_AgeGroup.Name = "label_AgeGroup";
            this.label_AgeGroup.Size = new System.Drawing.Size(41, 12);
            this.label_AgeGroup.TabIndex = 2;
            this.label_AgeGroup.Text = "年龄组";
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
            this.groupBox_Prop2.Location = new System.Drawing.Point(18, 278);
            this.groupBox_Prop2.Name = "groupBox_Prop2";
            this.groupBox_Prop2.Size = new System.Drawing.Size(425, 89);
            this.groupBox_Prop2.TabIndex = 11;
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
            this.groupBox_Prop1.Location = new System.Drawing.Point(18, 177);
            this.groupBox_Prop1.Name = "groupBox_Prop1";
            this.groupBox_Prop1.Size = new System.Drawing.Size(423, 90);
            this.groupBox_Prop1.TabIndex = 10;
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
            this.groupBox_RankScore.Location = new System.Drawing.Point(18, 84);
            this.groupBox_RankScore.Name = "groupBox_RankScore";
            this.groupBox_RankScore.Size = new System.Drawing.Size(423, 83);
            this.groupBox_RankScore.TabIndex = 9;
            this.groupBox_RankScore.TabStop = false;
            this.groupBox_RankScore.Text = "名次牌分";
            // 
            // textBox_Score
            // 
            this.textBox_Score.Location = new System.Drawing.Point(331, 13);
            this.textBox_Score.Name = "textBox_Score";
            this.textBox_Score.Size = new System.Drawing.Size(80, 21);
            this.textBox_Score.TabIndex = 1;
            // 
            // label_Score
            // 
            this.label_Score.AutoSize = true;
            this.label_Score.Location = new System.Drawing.Point(298, 17);
            this.label_Score.Name = "label_Score";
            this.label_Score.Size = new System.Drawing.Size(29, 12);
            this.label_Score.TabIndex = 0;
            this.label_Score.Text = "得分";
            // 
            // textBox_Bronze
            // 
            this.textBox_Bronze.Location = new System.Drawing.Point(331, 49);
            this.textBox_Bronze.Name = "textBox_Bronze";
            this.textBox_Bronze.Size = new System.Drawing.Size(80, 21);
            this.textBox_Bronze.TabIndex = 7;
            // 
            // label_Bronze
            // 
            this.label_Bronze.AutoSize = true;
            this.label_Bronze.Location = new System.Drawing.Point(298, 53);
            this.label_Bronze.Name = "label_Bronze";
            this.label_Bronze.Size = new System.Drawing.Size(29, 12);
            this.label_Bronze.TabIndex = 6;
            this.label_Bronze.Text = "铜牌";
            // 
            // textBox_Silver
            // 
            this.textBox_Silver.Location = new System.Drawing.Point(192, 49);
            this.textBox_Silver.Name = "textBox_Silver";
            this.textBox_Silver.Size = new System.Drawing.Size(80, 21);
            this.textBox_Silver.TabIndex = 5;
            // 
            // label_Silver
            // 
            this.label_Silver.AutoSize = true;
            this.label_Silver.Location = new System.Drawing.Point(158, 53);
            this.label_Silver.Name = "label_Silver";
            this.label_Silver.Size = new System.Drawing.Size(29, 12);
            this.label_Silver.TabIndex = 4;
            this.label_Silver.Text = "银牌";
            // 
            // textBox_Gold
            // 
            this.textBox_Gold.Location = new System.Drawing.Point(53, 49);
            this.textBox_Gold.Name = "textBox_Gold";
            this.textBox_Gold.Size = new System.Drawing.Size(80, 21);
            this.textBox_Gold.TabIndex = 3;
            // 
            // label_Gold
            // 
            this.label_Gold.AutoSize = true;
            this.label_Gold.Location = new System.Drawing.Point(18, 53);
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
            this.groupBox_Prop3.Location = new System.Drawing.Point(18, 373);
            this.groupBox_Prop3.Name = "groupBox_Prop3";
            this.groupBox_Prop3.Size = new System.Drawing.Size(423, 89);
            this.groupBox_Prop3.TabIndex = 12;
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
            // RankConfigItemEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(489, 587);
            this.Name = "RankConfigItemEditForm";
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


        #region 自定义
        /// <summary>
        /// The place that InitParams or DoAfterInsert set, and the four scores shown for it. A change
        /// of the rank text in insert mode lowers these, not what an earlier keystroke left.
        /// </summary>
        private int rankShown;
        private float rankScore, rankScore1, rankScore2, rankScore3;


        /// <summary>
        /// 构造函数
        /// </summary>
        public RankConfigItemEditForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public RankConfigItemEditForm(BSDataSetFrame frame) : base(frame)
        {
            InitializeComponent();

            // 初始化参数
            DoLoadEventList();
            // The age groups are filtered by the EventID chosen above, and the sub-events by the
            // AgeGroupID chosen next. Changing this order loads lists for the wrong parent.
            DoLoadAgeGroupList();
            DoLoadEventItemList();

            // The Prop and Multi lists do not depend on the event and hold no rows from the
            // database, so they load once here.
            DoLoadProp1List();
            DoLoadMulti1List();
            DoLoadProp2List();
            DoLoadMulti2List();
            DoLoadProp3List();
            DoLoadMulti3List();
        }


        /// <summary>
        /// Fills the event list. With BusinessType NoGame every event is listed; otherwise only
        /// events of the current GameID. This list must load first, because the age group and
        /// sub-event lists are filtered by what it selects.
        /// </summary>
        private void DoLoadEventList()
        {
            // The SelectedIndexChanged handlers do nothing while Locked is set, so binding the
            // DataSource here does not reload the other lists or reset the score fields.
            Lock();

            try
            {
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Event.DataSource = Connection.GetData(Event.GetCommandText());
                }
                else
                {
                    // GameID casts DataFrame to RankConfigItemFrame. This branch therefore needs
                    // the form to be built on that frame type.
                    comboBox_Event.DataSource = Connection.GetData(Event.GetCommandText_ByGameID(GameID));
                }

                comboBox_Event.DisplayMember = Event.Name.FieldName;
                comboBox_Event.ValueMember = Event.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }


        private void DoLoadAgeGroupList()
        {
            Lock();

            try
            {
                // If no event is selected, EventID is 0 and the query runs with 0 as its filter.
                comboBox_AgeGroup.DataSource = Connection.GetData(AgeGroup.GetCommandText_ByEventID(EventID));
                comboBox_AgeGroup.DisplayMember = AgeGroup.Name.FieldName;
                comboBox_AgeGroup.ValueMember = AgeGroup.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }


        private void DoLoadEventItemList()
        {
            Lock();

            try
            {
                // The filter is AgeGroupID, or 0 when no age group is selected.
                comboBox_EventItem.DataSource = Connection.GetData(EventItem.GetCommandText(AgeGroupID));
                comboBox_EventItem.DisplayMember = EventItem.Name.FieldName;
                comboBox_EventItem.ValueMember = EventItem.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }


        /// <summary>
        /// The Prop and Multi combos store the position in the name list, not the name. Reordering
        /// the list returned by GetNameList changes what saved rows mean.
        /// </summary>
        private void DoLoadProp1List()
        {
            string[] names = ScoreMemberType.GetNameList();

            foreach (string name in names)
            {
                comboBox_Prop1.Items.Add(name);
            }

            // The default is the second member name. The list needs at least two entries, or
            // setting SelectedIndex throws.
            comboBox_Prop1.SelectedIndex = 1;
        }


        private void DoLoadMulti1List()
        {
            string[] names = ScoreLimitType.GetNameList();

            foreach (string name in names)
            {
                comboBox_Multi1.Items.Add(name);
            }

            comboBox_Multi1.SelectedIndex = 0;
        }


        private void DoLoadProp2List()
        {
            string[] names = ScoreMemberType.GetNameList();

            foreach (string name in names)
            {
                comboBox_Prop2.Items.Add(name);
            }

            // The double-counted member defaults to the first name, while the agreement and
            // district members default to the second.
            comboBox_Prop2.SelectedIndex = 0;
        }


        private void DoLoadMulti2List()
        {
            string[] names = ScoreLimitType.GetNameList();

            foreach (string name in names)
            {
                comboBox_Multi2.Items.Add(name);
            }

            comboBox_Multi2.SelectedIndex = 0;
        }


        private void DoLoadProp3List()
        {
            string[] names = ScoreMemberType.GetNameList();

            foreach (string name in names)
            {
                comboBox_Prop3.Items.Add(name);
            }

            // This has the same two-entry requirement as Prop1.
            comboBox_Prop3.SelectedIndex = 1;
        }


        private void DoLoadMulti3List()
        {
            string[] names = ScoreLimitType.GetNameList();

            foreach (string name in names)
            {
                comboBox_Multi3.Items.Add(name);
            }

            comboBox_Multi3.SelectedIndex = 0;
        }


        /// <summary>
        /// Checks the input and throws with a message on the first bad field. Each ID getter
        /// returns 0 when nothing is selected. Each number getter returns -1 when its text cannot
        /// be parsed.
        /// </summary>
        private void CheckValues()
        {
            if (EventID == 0)
            {
                throw new Exception("未选择项目!");
            }

            if (AgeGroupID == 0)
            {
                throw new Exception("未选择年龄组!");
            }

            if (EventItemID == 0)
            {
                throw new Exception("未选择小项!");
            }

            // A typed -1 is rejected the same way as text that cannot be parsed. Other negative
            // values and 0 pass this check.
            if (Rank == -1)
            {
                throw new Exception("请正确输入名次!");
            }

            // 名次牌分
            if (Gold == -1f)
            {
                throw new Exception("请正确输入金牌!");
            }

            if (Silver == -1f)
            {
                throw new Exception("请正确输入银牌!");
            }

            if (Bronze == -1f)
            {
                throw new Exception("请正确输入铜牌!");
            }

            if (Score == -1f)
            {
                throw new Exception("请正确输入得分!");
            }

            // 协议牌分
            if (Gold1 == -1f)
            {
                throw new Exception("请正确输入协议金牌!");
            }

            if (Silver1 == -1f)
            {
                throw new Exception("请正确输入协议银牌!");
            }

            if (Bronze1 == -1f)
            {
                throw new Exception("请正确输入协议铜牌!");
            }

            if (Score1 == -1f)
            {
                throw new Exception("请正确输入协议得分!");
            }

            // 双计牌分
            if (Gold2 == -1f)
            {
                throw new Exception("请正确输入双计金牌!");
            }

            if (Silver2 == -1f)
            {
                throw new Exception("请正确输入双计银牌!");
            }

            if (Bronze2 == -1f)
            {
                throw new Exception("请正确输入双计铜牌!");
            }

            if (Score2 == -1f)
            {
                throw new Exception("请正确输入双计得分!");
            }

            // 区县牌分
            if (Gold3 == -1f)
            {
                throw new Exception("请正确输入区县金牌!");
            }

            if (Silver3 == -1f)
            {
                throw new Exception("请正确输入区县银牌!");
            }

            if (Bronze3 == -1f)
            {
                throw new Exception("请正确输入区县铜牌!");
            }

            if (Score3 == -1f)
            {
                throw new Exception("请正确输入区县得分!");
            }
        }


        /// <summary>
        /// Defaults for a first place: one gold and 9 points in each of the four tallies. Prop and
        /// Multi are left as they are.
        /// </summary>
        private void InitParams()
        {
            Rank = 1;
            // 名次牌分
            Gold = 1f;
            Silver = 0f;
            Bronze = 0f;
            Score = 9f;

            // 协议牌分
            Gold1 = 1f;
            Silver1 = 0f;
            Bronze1 = 0f;
            Score1 = 9f;

            // 双计牌分
            Gold2 = 1f;
            Silver2 = 0f;
            Bronze2 = 0f;
            Score2 = 9f;

            // 区县牌分
            Gold3 = 1f;
            Silver3 = 0f;
            Bronze3 = 0f;
            Score3 = 9f;

            rankShown = Rank; rankScore = Score; rankScore1 = Score1; rankScore2 = Score2; rankScore3 = Score3;
        }


        /// <summary>
        /// 显示数据
        /// </summary>
        protected override void DoShowData()
        {
            // The order matters. Setting EventID can reload the age groups, and setting AgeGroupID
            // can reload the sub-events. Each value must be set after the list it belongs to is
            // filled.
            EventID = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.EventID.FieldName].Value.ToString());
            AgeGroupID = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.AgeGroupID.FieldName].Value.ToString());
            EventItemID = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.EventItemID.FieldName].Value.ToString());

            // Rank is set here outside insert mode, so textBox_Rank_TextChanged does not rework
            // the scores.
            Rank = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.Rank.FieldName].Value.ToString());

            // 名次牌分
            Gold = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Gold.FieldName].Value.ToString());
            Silver = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Silver.FieldName].Value.ToString());
            Bronze = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Bronze.FieldName].Value.ToString());
            Score = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Score.FieldName].Value.ToString());

            // 协议牌分
            Prop1 = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.Prop1.FieldName].Value.ToString());
            Gold1 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Gold1.FieldName].Value.ToString());
            Silver1 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Silver1.FieldName].Value.ToString());
            Bronze1 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Bronze1.FieldName].Value.ToString());
            Score1 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Score1.FieldName].Value.ToString());
            Multi1 = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.Multi1.FieldName].Value.ToString());

            // 双计牌分
            Prop2 = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.Prop2.FieldName].Value.ToString());
            Gold2 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Gold2.FieldName].Value.ToString());
            Silver2 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Silver2.FieldName].Value.ToString());
            Bronze2 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Bronze2.FieldName].Value.ToString());
            Score2 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Score2.FieldName].Value.ToString());
            Multi2 = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.Multi2.FieldName].Value.ToString());

            // 区县牌分
            Prop3 = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.Prop3.FieldName].Value.ToString());
            Gold3 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Gold3.FieldName].Value.ToString());
            Silver3 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Silver3.FieldName].Value.ToString());
            Bronze3 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Bronze3.FieldName].Value.ToString());
            Score3 = Convert.ToSingle(Grid.CurrentRow.Cells[RankConfigItem.Score3.FieldName].Value.ToString());
            Multi3 = Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.Multi3.FieldName].Value.ToString());
        }


        /// <summary>
        /// 显示插入
        /// </summary>
        protected override void DoShowInsert()
        {
            // Defaults are set before EventID. Changing the event in insert mode runs InitParams
            // again from the handler.
            InitParams();

            // The event is only pre-selected when the dialog was opened from
            // RankConfigItemBrowseForm.
            if (DataFrame.WorkForm is RankConfigItemBrowseForm)
            {
                EventID = (DataFrame.WorkForm as RankConfigItemBrowseForm).EventID;
            }
        }


        /// <summary>
        /// 插入数据
        /// </summary>
        protected override void DoInsertData()
        {
            // CheckValues throws on bad input, so nothing is inserted.
            CheckValues();

            (DataFrame as RankConfigItemFrame).Insert(EventID, comboBox_Event.Text, AgeGroupID, comboBox_AgeGroup.Text,
                EventItemID, comboBox_EventItem.Text, Rank, Gold, Silver, Bronze, Score,

                Prop1, Gold1, Silver1, Bronze1, Score1, Multi1,

                Prop2, Gold2, Silver2, Bronze2, Score2, Multi2,

                Prop3, Gold3, Silver3, Bronze3, Score3, Multi3);
        }


        /// <summary>
        /// Prepares the next place after a save. The rank goes up by one, every medal count is
        /// cleared, and DoSetRankParams sets the medal for the new place and lowers the points from
        /// their current values.
        /// </summary>
        protected override void DoAfterInsert()
        {
            // Rank is changed while Locked, so textBox_Rank_TextChanged does not also call
            // DoSetRankParams here.
            Lock();
            try
            {
                Rank++;
            }
            finally
            {
                Unlock();
            }

            Gold = 0f;
            Silver = 0f;
            Bronze = 0f;

            // 协议牌分
            Gold1 = 0f;
            Silver1 = 0f;
            Bronze1 = 0f;

            // 双计牌分
            Gold2 = 0f;
            Silver2 = 0f;
            Bronze2 = 0f;

            // 区县牌分
            Gold3 = 0f;
            Silver3 = 0f;
            Bronze3 = 0f;

            DoSetRankParams();

            rankShown = Rank; rankScore = Score; rankScore1 = Score1; rankScore2 = Score2; rankScore3 = Score3;
        }


        /// <summary>
        /// Each call sets the medal for the place and lowers each score from its current value, so
        /// repeated calls keep lowering it. Place 2 costs 2 points and any other place costs 1. For
        /// example, from 9 points, place 2 gives 7, and place 3 then gives 6. Medal fields are not
        /// cleared here, so callers clear them first.
        /// </summary>
        private void DoSetRankParams()
        {
            // 名次牌分
            if (Rank == 1)
            {
                Gold = 1f;

                // 协议牌分
                Gold1 = 1f;

                // 双计牌分
                Gold2 = 1f;

                // 区县牌分
                Gold3 = 1f;
            }

            if (Rank == 2)
            {
                Silver = 1f;

                // 协议牌分
                Silver1 = 1f;

                // 双计牌分
                Silver2 = 1f;

                // 区县牌分
                Silver3 = 1f;
            }

            if (Rank == 3)
            {
                Bronze = 1f;

                // 协议牌分
                Bronze1 = 1f;

                // 双计牌分
                Bronze2 = 1f;

                // 区县牌分
                Bronze3 = 1f;
            }

            if (Rank == 2)
            {
                Score -= 2f;

                // 协议牌分
                Score1 -= 2f;

                // 双计牌分
                Score2 -= 2f;

                // 区县牌分
                Score3 -= 2f;
            }
            else
            {
                Score -= 1f;

                // 协议牌分
                Score1 -= 1f;

                // 双计牌分
                Score2 -= 1f;

                // 区县牌分
                Score3 -= 1f;
            }

            // Scores are held at 0 or more. A score of exactly -1 would be read by CheckValues as
            // bad input.
            if (Score < 0) Score = 0;
            if (Score1 < 0) Score1 = 0;
            if (Score2 < 0) Score2 = 0;
            if (Score3 < 0) Score3 = 0;
        }


        /// <summary>
        /// 更新数据
        /// </summary>
        protected override void DoUpdateData()
        {
            // The row is identified by the ID cell of the grid's current row, not by event, age
            // group, sub-event and rank.
            CheckValues();

            (DataFrame as RankConfigItemFrame).Update(Convert.ToInt32(Grid.CurrentRow.Cells[RankConfigItem.ID.FieldName].Value),
                EventID, comboBox_Event.Text, AgeGroupID, comboBox_AgeGroup.Text,
                EventItemID, comboBox_EventItem.Text, Rank, Gold, Silver, Bronze, Score,

                Prop1, Gold1, Silver1, Bronze1, Score1, Multi1,

                Prop2, Gold2, Silver2, Bronze2, Score2, Multi2,

                Prop3, Gold3, Silver3, Bronze3, Score3, Multi3);
        }


        /// <summary>
        /// 获取项目编号
        /// </summary>
        protected int EventID
        {
            get
            {
                // This returns 0 when nothing is selected. CheckValues treats 0 as "not chosen".
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                comboBox_Event.SelectedValue = value;
            }
        }


        /// <summary>
        /// 获取项目小项编号
        /// </summary>
        protected int EventItemID
        {
            get
            {
                // Unlike the event and age group getters, this tests SelectedValue for null rather
                // than SelectedIndex.
                if (comboBox_EventItem.SelectedValue != null)
                {
                    return Convert.ToInt32(comboBox_EventItem.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                comboBox_EventItem.SelectedValue = value;
            }
        }


        /// <summary>
        /// 获取年龄组编号
        /// </summary>
        protected int AgeGroupID
        {
            get
            {
                if (comboBox_AgeGroup.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_AgeGroup.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                comboBox_AgeGroup.SelectedValue = value;
            }
        }


        /// <summary>
        /// 获取名次
        /// </summary>
        protected int Rank
        {
            get
            {
                int rank = 0;

                // Text that cannot be parsed gives -1, which CheckValues rejects.
                if (!ConvertTool.TryToInt32(textBox_Rank.Text, out rank))
                {
                    return -1;
                }
                else
                {
                    return rank;
                }
            }
            set
            {
                textBox_Rank.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取金牌
        /// </summary>
        protected float Gold
        {
            get
            {
                float gold = 0;

                if (!ConvertTool.TryToFloat(textBox_Gold.Text, out gold))
                {
                    return -1.0f;
                }
                else
                {
                    return gold;
                }
            }
            set
            {
                textBox_Gold.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取银牌
        /// </summary>
        protected float Silver
        {
            get
            {
                float silver = 0;

                if (!ConvertTool.TryToFloat(textBox_Silver.Text, out silver))
                {
                    return -1.0f;
                }
                else
                {
                    return silver;
                }
            }
            set
            {
                textBox_Silver.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取铜牌
        /// </summary>
        protected float Bronze
        {
            get
            {
                float bronze = 0;

                if (!ConvertTool.TryToFloat(textBox_Bronze.Text, out bronze))
                {
                    return -1.0f;
                }
                else
                {
                    return bronze;
                }
            }
            set
            {
                textBox_Bronze.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取得分
        /// </summary>
        protected float Score
        {
            get
            {
                float score = 0;

                if (!ConvertTool.TryToFloat(textBox_Score.Text, out score))
                {
                    return -1.0f;
                }
                else
                {
                    return score;
                }
            }
            set
            {
                textBox_Score.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取协议牌分成员
        /// </summary>
        protected int Prop1
        {
            get
            {
                // Returns the position in the ScoreMemberType name list, or -1 when nothing is
                // selected.
                return comboBox_Prop1.SelectedIndex;
            }
            set
            {
                comboBox_Prop1.SelectedIndex = value;
            }
        }


        /// <summary>
        /// 获取协议金牌
        /// </summary>
        protected float Gold1
        {
            get
            {
                float gold = 0;

                if (!ConvertTool.TryToFloat(textBox_Gold1.Text, out gold))
                {
                    return -1.0f;
                }
                else
                {
                    return gold;
                }
            }
            set
            {
                textBox_Gold1.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取协议银牌
        /// </summary>
        protected float Silver1
        {
            get
            {
                float silver = 0;

                if (!ConvertTool.TryToFloat(textBox_Silver1.Text, out silver))
                {
                    return -1.0f;
                }
                else
                {
                    return silver;
                }
            }
            set
            {
                textBox_Silver1.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取协议铜牌
        /// </summary>
        protected float Bronze1
        {
            get
            {
                float bronze = 0;

                if (!ConvertTool.TryToFloat(textBox_Bronze1.Text, out bronze))
                {
                    return -1.0f;
                }
                else
                {
                    return bronze;
                }
            }
            set
            {
                textBox_Bronze1.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取协议得分
        /// </summary>
        protected float Score1
        {
            get
            {
                float score = 0;

                if (!ConvertTool.TryToFloat(textBox_Score1.Text, out score))
                {
                    return -1.0f;
                }
                else
                {
                    return score;
                }
            }
            set
            {
                textBox_Score1.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取协议牌分累计
        /// </summary>
        protected int Multi1
        {
            get
            {
                // Returns the position in the ScoreLimitType name list.
                return comboBox_Multi1.SelectedIndex;
            }
            set
            {
                comboBox_Multi1.SelectedIndex = value;
            }
        }


        /// <summary>
        /// 获取双计牌分成员
        /// </summary>
        protected int Prop2
        {
            get
            {
                return comboBox_Prop2.SelectedIndex;
            }
            set
            {
                comboBox_Prop2.SelectedIndex = value;
            }
        }


        /// <summary>
        /// 获取双计金牌
        /// </summary>
        protected float Gold2
        {
            get
            {
                float gold = 0;

                if (!ConvertTool.TryToFloat(textBox_Gold2.Text, out gold))
                {
                    return -1.0f;
                }
                else
                {
                    return gold;
                }
            }
            set
            {
                textBox_Gold2.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取双计银牌
        /// </summary>
        protected float Silver2
        {
            get
            {
                float silver = 0;

                if (!ConvertTool.TryToFloat(textBox_Silver2.Text, out silver))
                {
                    return -1.0f;
                }
                else
                {
                    return silver;
                }
            }
            set
            {
                textBox_Silver2.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取双计铜牌
        /// </summary>
        protected float Bronze2
        {
            get
            {
                float bronze = 0;

                if (!ConvertTool.TryToFloat(textBox_Bronze2.Text, out bronze))
                {
                    return -1.0f;
                }
                else
                {
                    return bronze;
                }
            }
            set
            {
                textBox_Bronze2.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取双计得分
        /// </summary>
        protected float Score2
        {
            get
            {
                float score = 0;

                if (!ConvertTool.TryToFloat(textBox_Score2.Text, out score))
                {
                    return -1.0f;
                }
                else
                {
                    return score;
                }
            }
            set
            {
                textBox_Score2.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取双计牌分累计
        /// </summary>
        protected int Multi2
        {
            get
            {
                return comboBox_Multi2.SelectedIndex;
            }
            set
            {
                comboBox_Multi2.SelectedIndex = value;
            }
        }


        /// <summary>
        /// 获取区县牌分成员
        /// </summary>
        protected int Prop3
        {
            get
            {
                return comboBox_Prop3.SelectedIndex;
            }
            set
            {
                comboBox_Prop3.SelectedIndex = value;
            }
        }


        /// <summary>
        /// 获取区县金牌
        /// </summary>
        protected float Gold3
        {
            get
            {
                float gold = 0;

                if (!ConvertTool.TryToFloat(textBox_Gold3.Text, out gold))
                {
                    return -1.0f;
                }
                else
                {
                    return gold;
                }
            }
            set
            {
                textBox_Gold3.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取区县银牌
        /// </summary>
        protected float Silver3
        {
            get
            {
                float silver = 0;

                if (!ConvertTool.TryToFloat(textBox_Silver3.Text, out silver))
                {
                    return -1.0f;
                }
                else
                {
                    return silver;
                }
            }
            set
            {
                textBox_Silver3.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取区县铜牌
        /// </summary>
        protected float Bronze3
        {
            get
            {
                float bronze = 0;

                if (!ConvertTool.TryToFloat(textBox_Bronze3.Text, out bronze))
                {
                    return -1.0f;
                }
                else
                {
                    return bronze;
                }
            }
            set
            {
                textBox_Bronze3.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取区县得分
        /// </summary>
        protected float Score3
        {
            get
            {
                float score = 0;

                if (!ConvertTool.TryToFloat(textBox_Score3.Text, out score))
                {
                    return -1.0f;
                }
                else
                {
                    return score;
                }
            }
            set
            {
                textBox_Score3.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取区县牌分累计
        /// </summary>
        protected int Multi3
        {
            get
            {
                return comboBox_Multi3.SelectedIndex;
            }
            set
            {
                comboBox_Multi3.SelectedIndex = value;
            }
        }


        /// <summary>
        /// 获取赛事编号
        /// </summary>
        public int GameID
        {
            get
            {
                // This is 0 only if the frame reports 0. It needs DataFrame to be a
                // RankConfigItemFrame.
                return (DataFrame as RankConfigItemFrame).GameID;
            }
        }


        /// <summary>
        /// 改变项目
        /// </summary>
        private void comboBox_Event_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While Locked, as during list loading, a change must not start the cascade of list
            // reloads.
            if (!Locked)
            {
                DoLoadAgeGroupList();
                DoLoadEventItemList();

                // Only a new row gets its scores reset to the first-place defaults. An edited row
                // keeps its values.
                if (OperationMode == DataOperatorType.DataType.Insert)
                {
                    InitParams();
                }
            }
        }


        /// <summary>
        /// 改变年龄组
        /// </summary>
        private void comboBox_AgeGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                DoLoadEventItemList();

                if (OperationMode == DataOperatorType.DataType.Insert)
                {
                    InitParams();
                }
            }
        }


        private void comboBox_EventItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                if (OperationMode == DataOperatorType.DataType.Insert)
                {
                    InitParams();
                }
            }
        }

        private void textBox_Rank_TextChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                // Every edit of the rank text in insert mode starts again from the scores shown for
                // the place before the edit and no medals, so the typed place gets its own medal
                // alone and its scores lowered once, however many keystrokes it took; that place
                // typed again keeps its own scores.
                if (OperationMode == DataOperatorType.DataType.Insert)
                {
                    Score = rankScore; Score1 = rankScore1; Score2 = rankScore2; Score3 = rankScore3;
                    Gold = 0f; Silver = 0f; Bronze = 0f;
                    Gold1 = 0f; Silver1 = 0f; Bronze1 = 0f;
                    Gold2 = 0f; Silver2 = 0f; Bronze2 = 0f;
                    Gold3 = 0f; Silver3 = 0f; Bronze3 = 0f;
                    DoSetRankParams();
                    if (Rank == rankShown)
                    {
                        Score = rankScore; Score1 = rankScore1; Score2 = rankScore2; Score3 = rankScore3;
                    }
                }
            }
        }
        #endregion
    }
}
