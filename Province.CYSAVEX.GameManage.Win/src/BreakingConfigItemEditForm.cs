/*
 * Windows Forms editor for one row of a BreakingConfigItemFrame. The row holds a cascading event,
 * age group and event item choice, a record type and property choice, and four blocks of gold,
 * silver, bronze and score values, three of which also carry a member and a cumulative choice. The
 * frame-taking constructor fills every list, and the Event and AgeGroup change handlers reload the
 * dependent lists while Locked is false. DoShowData copies the grid's current row into the
 * controls through the typed properties, and DoShowInsert zeroes the numeric boxes. DoInsertData
 * and DoUpdateData call CheckValues first, which throws on any missing selection or unparsed
 * number, and only then pass every value and the combo texts to the frame.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Game.Foundation.Business;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;

#endregion

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// Derives from EditForm and relies on its Grid, DataFrame, Connection, Lock, Unlock and Locked
    /// members. It overrides DoShowData, DoShowInsert, DoInsertData and DoUpdateData to move values
    /// between the current grid row, these controls and the frame.
    /// </summary>
    public class BreakingConfigItemEditForm : EditForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The Property, Prop1 to Prop3 and Multi1 to Multi3 combos are filled with plain name
        /// strings rather than bound data, so each one's selected index is the integer that gets
        /// stored.
        /// </summary>
        private ComboBox comboBox_Property;
        private Label label_Property;
        private ComboBox comboBox_RecordType;
        private Label label_RecordType;
        private ComboBox comboBox_EventItem;
        private Label label_EventItem;
        /// <summary>
        /// The second block's numeric properties fall back to -2 rather than -1, and CheckValues
        /// tests for -2 on them.
        /// </summary>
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
        /// <summary>
        /// The first member block shares the -1 fallback with the rank block below.
        /// </summary>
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
        private ComboBox comboBox_AgeGroup;
        private Label label_AgeGroup;
        private ComboBox comboBox_Event;
        private Label label_Event;
        /// <summary>
        /// The third block's numeric properties fall back to -3, which is the value CheckValues
        /// tests for on them.
        /// </summary>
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

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check skips the container when nothing was placed in it; base.Dispose runs
            // either way so the inherited form can release its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        	this.comboBox_RecordType = new System.Windows.Forms.ComboBox();
        	this.label_RecordType = new System.Windows.Forms.Label();
        	this.comboBox_Property = new System.Windows.Forms.ComboBox();
        	this.label_Property = new System.Windows.Forms.Label();
        	this.comboBox_EventItem = new System.Windows.Forms.ComboBox();
        	this.label_EventItem = new System.Windows.Forms.Label();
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
        	this.comboBox_AgeGroup = new System.Windows.Forms.ComboBox();
        	this.label_AgeGroup = new System.Windows.Forms.Label();
        	this.comboBox_Event = new System.Windows.Forms.ComboBox();
        	this.label_Event = new System.Windows.Forms.Label();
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
        	this.Page1.Size = new System.Drawing.Size(465, 537);
        	// 
        	// Pages
        	// 
        	this.Pages.Size = new System.Drawing.Size(473, 563);
        	// 
        	// BottomPanel
        	// 
        	this.BottomPanel.Location = new System.Drawing.Point(3, 508);
        	this.BottomPanel.Size = new System.Drawing.Size(459, 26);
        	// 
        	// Button_Close
        	// 
        	this.Button_Close.ImageIndex = -1;
        	this.Button_Close.Location = new System.Drawing.Point(404, 580);
        	this.Button_Close.TabStop = false;
        	// 
        	// EditPanel
        	// 
        	this.EditPanel.Controls.Add(this.groupBox_Prop3);
        	this.EditPanel.Controls.Add(this.comboBox_AgeGroup);
        	this.EditPanel.Controls.Add(this.label_AgeGroup);
        	this.EditPanel.Controls.Add(this.comboBox_Event);
        	this.EditPanel.Controls.Add(this.label_Event);
        	this.EditPanel.Controls.Add(this.groupBox_Prop2);
        	this.EditPanel.Controls.Add(this.groupBox_Prop1);
        	this.EditPanel.Controls.Add(this.groupBox_RankScore);
        	this.EditPanel.Controls.Add(this.comboBox_EventItem);
        	this.EditPanel.Controls.Add(this.label_EventItem);
        	this.EditPanel.Controls.Add(this.comboBox_Property);
        	this.EditPanel.Controls.Add(this.label_Property);
        	this.EditPanel.Controls.Add(this.comboBox_RecordType);
        	this.EditPanel.Controls.Add(this.label_RecordType);
        	this.EditPanel.Size = new System.Drawing.Size(459, 505);
        	// 
        	// comboBox_RecordType
        	// 
        	this.comboBox_RecordType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBox_RecordType.FormattingEnabled = true;
        	this.comboBox_RecordType.Location = new System.Drawing.Point(51, 76);
        	this.comboBox_RecordType.Name = "comboBox_RecordType";
        	this.comboBox_RecordType.Size = new System.Drawing.Size(113, 20);
        	this.comboBox_RecordType.TabIndex = 18;
        	// 
        	// label_RecordType
        	// 
        	this.label_RecordType.AutoSize = true;
        	this.label_RecordType.Location = new System.Drawing.Point(17, 80);
        	this.label_RecordType.Name = "label_RecordType";
        	this.label_RecordType.Size = new System.Drawing.Size(29, 12);
        	this.label_RecordType.TabIndex = 17;
        	this.label_RecordType.Text = "纪录";
        	// 
        	// comboBox_Property
        	// 
        	this.comboBox_Property.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBox_Property.FormattingEnabled = true;
        	this.comboBox_Property.Location = new System.Drawing.Point(348, 76);
        	this.comboBox_Property.Name = "comboBox_Property";
        	this.comboBox_Property.Size = new System.Drawing.Size(90, 20);
        	this.comboBox_Property.TabIndex = 20;
        	// 
        	// label_Property
        	// 
        	this.label_Property.AutoSize = true;
        	this.label_Property.Location = new System.Drawing.Point(315, 80);
        	this.label_Property.Name = "label_Property";
        	this.label_Property.Size = new System.Drawing.Size(29, 12);
        	this.label_Property.TabIndex = 19;
        	this.label_Property.Text = "属性";
        	// 
        	// comboBox_EventItem
        	// 
        	this.comboBox_EventItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBox_EventItem.FormattingEnabled = true;
        	this.comboBox_EventItem.Location = new System.Drawing.Point(51, 45);
        	this.comboBox_EventItem.Name = "comboBox_EventItem";
        	this.comboBox_EventItem.Size = new System.Drawing.Size(387, 20);
        	this.comboBox_EventItem.TabIndex = 22;
        	// 
        	// label_EventItem
        	// 
        	this.label_EventItem.AutoSize = true;
        	this.label_EventItem.Location = new System.Drawing.Point(17, 49);
        	this.label_EventItem.Name = "label_EventItem";
        	this.label_EventItem.Size = new System.Drawing.Size(29, 12);
        	this.label_EventItem.TabIndex = 21;
        	this.label_EventItem.Text = "小项";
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
        	this.groupBox_Prop2.Location = new System.Drawing.Point(17, 304);
        	this.groupBox_Prop2.Name = "groupBox_Prop2";
        	this.groupBox_Prop2.Size = new System.Drawing.Size(424, 89);
        	this.groupBox_Prop2.TabIndex = 25;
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
        	this.groupBox_Prop1.Location = new System.Drawing.Point(17, 203);
        	this.groupBox_Prop1.Name = "groupBox_Prop1";
        	this.groupBox_Prop1.Size = new System.Drawing.Size(424, 89);
        	this.groupBox_Prop1.TabIndex = 24;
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
        	this.groupBox_RankScore.Location = new System.Drawing.Point(17, 108);
        	this.groupBox_RankScore.Name = "groupBox_RankScore";
        	this.groupBox_RankScore.Size = new System.Drawing.Size(424, 85);
        	this.groupBox_RankScore.TabIndex = 23;
        	this.groupBox_RankScore.TabStop = false;
        	this.groupBox_RankScore.Text = "纪录牌分";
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
        	// comboBox_AgeGroup
        	// 
        	this.comboBox_AgeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBox_AgeGroup.FormattingEnabled = true;
        	this.comboBox_AgeGroup.Location = new System.Drawing.Point(284, 14);
        	this.comboBox_AgeGroup.Name = "comboBox_AgeGroup";
        	this.comboBox_AgeGroup.Size = new System.Drawing.Size(154, 20);
        	this.comboBox_AgeGroup.TabIndex = 29;
        	this.comboBox_AgeGroup.SelectedIndexChanged += new System.EventHandler(this.comboBox_AgeGroup_SelectedIndexChanged);
        	// 
        	// label_AgeGroup
        	// 
        	this.label_AgeGroup.AutoSize = true;
        	this.label_AgeGroup.Location = new System.Drawing.Point(237, 18);
        	this.label_AgeGroup.Name = "label_AgeGroup";
        	this.label_AgeGroup.Size = new System.Drawing.Size(41, 12);
        	this.label_AgeGroup.TabIndex = 28;
        	this.label_AgeGroup.Text = "年龄组";
        	// 
        	// comboBox_Event
        	// 
        	this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.comboBox_Event.FormattingEnabled = true;
        	this.comboBox_Event.Location = new System.Drawing.Point(51, 14);
        	this.comboBox_Event.Name = "comboBox_Event";
        	this.comboBox_Event.Size = new System.Drawing.Size(113, 20);
        	this.comboBox_Event.TabIndex = 27;
        	this.comboBox_Event.SelectedIndexChanged += new System.EventHandler(this.comboBox_Event_SelectedIndexChanged);
        	// 
        	// label_Event
        	// 
        	this.label_Event.AutoSize = true;
        	this.label_Event.Location = new System.Drawing.Point(17, 18);
        	this.label_Event.Name = "label_Event";
        	this.label_Event.Size = new System.Drawing.Size(29, 12);
        	this.label_Event.TabIndex = 26;
        	this.label_Event.Text = "项目";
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
        	this.groupBox_Prop3.Location = new System.Drawing.Point(17, 403);
        	this.groupBox_Prop3.Name = "groupBox_Prop3";
        	this.groupBox_Prop3.Size = new System.Drawing.Size(423, 89);
        	this.groupBox_Prop3.TabIndex = 30;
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
        	// BreakingConfigItemEditForm
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        	this.ClientSize = new System.Drawing.Size(487, 617);
        	this.Name = "BreakingConfigItemEditForm";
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

        /// <summary>
        /// Builds the controls only. No list is loaded and no frame is supplied, so GameID and the
        /// list-dependent members can't be used on an instance made this way.
        /// </summary>
        public BreakingConfigItemEditForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// base(frame) must run before the loaders, because DoLoadEventList reads GameID through
        /// DataFrame.
        /// </summary>
        public BreakingConfigItemEditForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            // Order matters here. Age groups are queried by the selected EventID, so events must
            // be bound first. Event items are queried by AgeGroupID, so age groups must be bound
            // before them. The record type, property, member and cumulative lists have no
            // dependency on each other.
            DoLoadEventList();
            DoLoadAgeGroupList();
            DoLoadEventItemList();

            DoLoadRecordTypeList();
            DoLoadPropertyList();
            
            DoLoadProp1List();
            DoLoadMulti1List();
            
            DoLoadProp2List();
            DoLoadMulti2List();
            
            DoLoadProp3List();
            DoLoadMulti3List();
        }

        #region event

        /// <summary>
        /// A new event changes which age groups and event items apply, so both are rebuilt. Age
        /// groups come first because DoLoadEventItemList reads AgeGroupID, which reflects the new
        /// event only after the age groups are rebound. Nothing is reloaded while a loader holds
        /// the lock.
        /// </summary>
        private void comboBox_Event_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                DoLoadAgeGroupList();
                DoLoadEventItemList();
            }
        }

        /// <summary>
        /// A new age group changes only which event items apply; the event list is left as it is.
        /// </summary>
        private void comboBox_AgeGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                DoLoadEventItemList();
            }
        }

        #endregion

        #region private methods

        private void DoLoadEventList()
        {
            // Lock before binding pairs with the Locked test in the change handlers. Unlock sits
            // in finally, so it still runs if GetData throws.
            Lock();
            try
            {
                // Under BusinessType2 every event is listed; any other business type lists only
                // the events for the frame's GameID.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText());
                }
                else
                {
                    comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGameID(GameID));
                }
                // With ValueMember set to the ID column, SelectedValue yields the event ID that
                // the EventID property converts.
                comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
                comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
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
                // Queries by the currently selected EventID. With no event selected, EventID is 0
                // and the query runs with 0.
                comboBox_AgeGroup.DataSource = Connection.GetData(GameManageIntf.AgeGroup.GetCommandText_ByEventID(EventID));
                comboBox_AgeGroup.DisplayMember = GameManageIntf.AgeGroup.Name.FieldName;
                comboBox_AgeGroup.ValueMember = GameManageIntf.AgeGroup.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        private void DoLoadEventItemList()
        {
            // Not wrapped in Lock, because comboBox_EventItem has no change handler and rebinding
            // it cannot cascade.
            comboBox_EventItem.DataSource = Connection.GetData(GameManageIntf.EventItem.GetCommandText(AgeGroupID));
            comboBox_EventItem.DisplayMember = GameManageIntf.EventItem.Name.FieldName;
            comboBox_EventItem.ValueMember = GameManageIntf.EventItem.ID.FieldName;

            // Selects the first row when the query returns any. With an empty result the combo
            // stays unselected, SelectedValue is null, and EventItemID reports 0, which
            // CheckValues rejects.
            if (comboBox_EventItem.Items.Count > 0)
            {
                comboBox_EventItem.SelectedIndex = 0;
            }
        }

        private void DoLoadRecordTypeList()
        {
            // The query text is built for the connection's provider type.
            comboBox_RecordType.DataSource = Connection.GetData(FoundationIntf.RecordType.GetCommandText(Connection.ProviderType));
            comboBox_RecordType.DisplayMember = FoundationIntf.RecordType.Name.FieldName;
            comboBox_RecordType.ValueMember = FoundationIntf.RecordType.ID.FieldName;

            if (comboBox_RecordType.Items.Count > 0)
            {
                comboBox_RecordType.SelectedIndex = 0;
            }
        }

        private void DoLoadPropertyList()
        {
            // Items are appended without clearing, so this relies on a single call, as the
            // constructor makes. Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if
            // GetNameList returns no names.
            string[] names = RecordBreakingType.GetNameList();
            foreach (string name in names)
            {
                comboBox_Property.Items.Add(name);
            }
            comboBox_Property.SelectedIndex = 0;
        }

        /// <summary>
        /// Defaults the member choice to index 1, the second name. This needs GetNameList to return
        /// at least two names, or setting SelectedIndex throws ArgumentOutOfRangeException.
        /// </summary>
        private void DoLoadProp1List()
        {
            string[] names = ScoreMemberType.GetNameList();
            foreach (string name in names)
            {
                comboBox_Prop1.Items.Add(name);
            }
            comboBox_Prop1.SelectedIndex = 1;
        }
        /// <summary>
        /// Defaults the cumulative choice to the first ScoreLimitType name, index 0.
        /// </summary>
        private void DoLoadMulti1List()
        {
            string[] names = ScoreLimitType.GetNameList();
            foreach (string name in names)
            {
                comboBox_Multi1.Items.Add(name);
            }
            comboBox_Multi1.SelectedIndex = 0;
        }

        /// <summary>
        /// Same list and index-1 default as DoLoadProp1List, applied to the second block.
        /// </summary>
        private void DoLoadProp2List()
        {
            string[] names = ScoreMemberType.GetNameList(); 
            foreach (string name in names)
            {
                comboBox_Prop2.Items.Add(name);
            }
            comboBox_Prop2.SelectedIndex = 1;
        }
        /// <summary>
        /// Same list and index-0 default as DoLoadMulti1List, applied to the second block.
        /// </summary>
        private void DoLoadMulti2List()
        {
            string[] names = ScoreLimitType.GetNameList(); 
            foreach (string name in names)
            {
                comboBox_Multi2.Items.Add(name);
            }
            comboBox_Multi2.SelectedIndex = 0;
        }

        /// <summary>
        /// Same list and index-1 default as DoLoadProp1List, applied to the third block.
        /// </summary>
        private void DoLoadProp3List()
        {
            string[] names = ScoreMemberType.GetNameList(); 
            foreach (string name in names)
            {
                comboBox_Prop3.Items.Add(name);
            }
            comboBox_Prop3.SelectedIndex = 1;
        }
        /// <summary>
        /// Same list and index-0 default as DoLoadMulti1List, applied to the third block.
        /// </summary>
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
        /// Throws a plain Exception with a user message at the first failing test, so each save
        /// attempt reports only one problem. An ID of 0 means nothing is selected, since the ID
        /// properties return 0 for an empty combo. Each numeric property returns its block's
        /// fallback when its text can't be parsed, so the value tested here must match that
        /// fallback. For example, an empty Silver2 box reads as -2 and fails at the Silver2 test.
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
                throw new Exception("未选择比赛小项!");
            }
            if (RecordTypeID == 0)
            {
                throw new Exception("未选择纪录种类!");
            }
            // A typed number equal to the fallback, such as -1 in the gold box, can't be told from
            // bad text and is rejected as well.
            if (Gold == -1)
            {
                throw new Exception("请正确输入金牌!");
            }
            if (Silver == -1)
            {
                throw new Exception("请正确输入银牌!");
            }
            if (Bronze == -1)
            {
                throw new Exception("请正确输入铜牌!");
            }
            if (Score == -1)
            {
                throw new Exception("请正确输入得分!");
            }
            if (Gold1 == -1)
            {
                throw new Exception("请正确输入协议金牌!");
            }
            if (Silver1 == -1)
            {
                throw new Exception("请正确输入协议银牌!");
            }
            if (Bronze1 == -1)
            {
                throw new Exception("请正确输入协议铜牌!");
            }
            if (Score1 == -1)
            {
                throw new Exception("请正确输入协议得分!");
            }
            // The test here is -2, matching the fallback used by Gold2 through Score2. Changing
            // one without the other lets unparsed input through.
            if (Gold2 == -2)
            {
                throw new Exception("请正确输入双计金牌!");
            }
            if (Silver2 == -2)
            {
                throw new Exception("请正确输入双计银牌!");
            }
            if (Bronze2 == -2)
            {
                throw new Exception("请正确输入双计铜牌!");
            }
            if (Score2 == -2)
            {
                throw new Exception("请正确输入双计得分!");
            }
            // The test here is -3, matching the fallback used by Gold3 through Score3.
            if (Gold3 == -3)
            {
                throw new Exception("请正确输入区县金牌!");
            }
            if (Silver3 == -3)
            {
                throw new Exception("请正确输入区县银牌!");
            }
            if (Bronze3 == -3)
            {
                throw new Exception("请正确输入区县铜牌!");
            }
            if (Score3 == -3)
            {
                throw new Exception("请正确输入区县得分!");
            }
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Each cell value passes through ToString before conversion, so every cell must hold text
        /// Convert can parse. A DBNull cell gives an empty string, and Convert.ToInt32 then throws
        /// FormatException. Float parsing uses the current culture, the same culture the float
        /// setters format with.
        /// </summary>
        protected override void DoShowData()
        {
            // EventID is assigned first. If the change handlers run, they rebuild the age group
            // and event item lists, so AgeGroupID and EventItemID must be assigned after it or
            // their selections would be replaced. For the same reason AgeGroupID comes before
            // EventItemID.
            EventID = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.EventID.FieldName].Value.ToString());
            AgeGroupID = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.AgeGroupID.FieldName].Value.ToString());
            EventItemID = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.EventItemID.FieldName].Value.ToString());
            RecordTypeID = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName].Value.ToString());
            // Property and the Prop and Multi values are list indexes written straight to
            // SelectedIndex. A stored index outside the loaded list throws
            // ArgumentOutOfRangeException.
            Property = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Property.FieldName].Value.ToString());
            Gold = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Gold.FieldName].Value.ToString());
            Silver = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Silver.FieldName].Value.ToString());
            Bronze = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Bronze.FieldName].Value.ToString());
            Score = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Score.FieldName].Value.ToString());
            Prop1 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Prop1.FieldName].Value.ToString());
            Gold1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Gold1.FieldName].Value.ToString());
            Silver1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Silver1.FieldName].Value.ToString());
            Bronze1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Bronze1.FieldName].Value.ToString());
            Score1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Score1.FieldName].Value.ToString());
            Multi1 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Multi1.FieldName].Value.ToString());
            Prop2 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Prop2.FieldName].Value.ToString());
            Gold2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Gold2.FieldName].Value.ToString());
            Silver2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Silver2.FieldName].Value.ToString());
            Bronze2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Bronze2.FieldName].Value.ToString());
            Score2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Score2.FieldName].Value.ToString());
            Multi2 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Multi2.FieldName].Value.ToString());
            Prop3 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Prop3.FieldName].Value.ToString());
            Gold3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Gold3.FieldName].Value.ToString());
            Silver3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Silver3.FieldName].Value.ToString());
            Bronze3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Bronze3.FieldName].Value.ToString());
            Score3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Score3.FieldName].Value.ToString());
            Multi3 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.Multi3.FieldName].Value.ToString());
        }

        /// <summary>
        /// Only the sixteen numeric boxes are reset, each to "0". The combos keep whatever the
        /// loaders or the last shown row selected.
        /// </summary>
        protected override void DoShowInsert()
        {
            Gold = 0;
            Silver = 0;
            Bronze = 0;
            Score = 0;
            Gold1 = 0;
            Silver1 = 0;
            Bronze1 = 0;
            Score1 = 0;
            Gold2 = 0;
            Silver2 = 0;
            Bronze2 = 0;
            Score2 = 0;
            Gold3 = 0;
            Silver3 = 0;
            Bronze3 = 0;
            Score3 = 0;
        }

        protected override void DoInsertData()
        {
            // Validation runs before the frame is called, so an invalid form throws and nothing is
            // inserted. Each combo's Text is passed beside its ID, so the frame receives the
            // displayed names too.
            CheckValues();
            (DataFrame as BreakingConfigItemFrame).Insert(
                EventID,
                comboBox_Event.Text,
                AgeGroupID,
                comboBox_AgeGroup.Text,
                EventItemID,
                comboBox_EventItem.Text,
                RecordTypeID,
                comboBox_RecordType.Text,
                Property,
                Gold,
                Silver,
                Bronze,
                Score,
                Prop1,
                Gold1,
                Silver1,
                Bronze1,
                Score1,
                Multi1,
                Prop2,
                Gold2,
                Silver2,
                Bronze2,
                Score2,
                Multi2,
                Prop3,
                Gold3,
                Silver3,
                Bronze3,
                Score3,
                Multi3
                );
        }

        protected override void DoUpdateData()
        {
            // The row ID is read from Grid.CurrentRow at save time, so the record updated is
            // whichever row is current then. Validation and the remaining arguments match
            // DoInsertData.
            CheckValues();
            (DataFrame as BreakingConfigItemFrame).Update(
                Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfigItem.ID.FieldName].Value),
                EventID,
                comboBox_Event.Text,
                AgeGroupID,
                comboBox_AgeGroup.Text,
                EventItemID,
                comboBox_EventItem.Text,
                RecordTypeID,
                comboBox_RecordType.Text,
                Property,
                Gold,
                Silver,
                Bronze,
                Score,
                Prop1,
                Gold1,
                Silver1,
                Bronze1,
                Score1,
                Multi1,
                Prop2,
                Gold2,
                Silver2,
                Bronze2,
                Score2,
                Multi2,
                Prop3,
                Gold3,
                Silver3,
                Bronze3,
                Score3,
                Multi3
                );
        }

        #endregion

        #region property

        /// <summary>
        /// Returns 0 when nothing is selected; otherwise SelectedValue holds the ID column set as
        /// ValueMember. The setter selects by value, so it works only after the list has been
        /// bound.
        /// </summary>
        protected int EventID
        {
            get
            {
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                return 0;
            }
            set
            {
                comboBox_Event.SelectedValue = value;
            }
        }

        /// <summary>
        /// Tests SelectedValue for null instead of testing SelectedIndex, so an empty or unbound
        /// event-item list also yields 0.
        /// </summary>
        protected int EventItemID
        {
            get
            {
                if (!ReferenceEquals(comboBox_EventItem.SelectedValue, null))
                {
                    return Convert.ToInt32(comboBox_EventItem.SelectedValue.ToString());
                }
                return 0;
            }
            set
            {
                comboBox_EventItem.SelectedValue = value;
            }
        }

        protected int AgeGroupID
        {
            get
            {
                // An empty age group list leaves SelectedIndex at -1, so this returns 0 and
                // CheckValues rejects it.
                if (comboBox_AgeGroup.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_AgeGroup.SelectedValue.ToString());
                }
                return 0;
            }
            set
            {
                comboBox_AgeGroup.SelectedValue = value;
            }
        }

        protected int RecordTypeID
        {
            get
            {
                if (comboBox_RecordType.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_RecordType.SelectedValue.ToString());
                }
                return 0;
            }
            set
            {
                comboBox_RecordType.SelectedValue = value;
            }
        }

        /// <summary>
        /// Stored as an index into RecordBreakingType.GetNameList: the first name is 0, the second
        /// is 1.
        /// </summary>
        protected int Property
        {
            get
            {
                return comboBox_Property.SelectedIndex;
            }
            set
            {
                comboBox_Property.SelectedIndex = value;
            }
        }

        /// <summary>
        /// The text is parsed as a float with -1 passed as the fallback, which CheckValues rejects.
        /// For example, "3.5" gives 3.5.
        /// </summary>
        protected float Gold
        {
            get
            {
                // Whitespace is trimmed before parsing, so " 2 " reads as 2. The setter writes
                // value.ToString(), so 0 shows as "0".
                return ConvertTool.TryToFloat(textBox_Gold.Text.Trim(), -1);
            }
            set
            {
                textBox_Gold.Text = value.ToString();
            }
        }

        protected float Silver
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Silver.Text.Trim(), -1);
            }
            set
            {
                textBox_Silver.Text = value.ToString();
            }
        }

        protected float Bronze
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Bronze.Text.Trim(), -1);
            }
            set
            {
                textBox_Bronze.Text = value.ToString();
            }
        }

        protected float Score
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Score.Text.Trim(), -1);
            }
            set
            {
                textBox_Score.Text = value.ToString();
            }
        }

        /// <summary>
        /// Index into ScoreMemberType.GetNameList; the loader defaults it to 1.
        /// </summary>
        protected int Prop1
        {
            get
            {
                return comboBox_Prop1.SelectedIndex;
            }
            set
            {
                comboBox_Prop1.SelectedIndex = value;
            }
        }

        protected float Gold1
        {
            get
            {
                // Uses the same -1 fallback as the rank block's Gold, so CheckValues tests -1 for
                // both blocks.
                return ConvertTool.TryToFloat(textBox_Gold1.Text.Trim(), -1);
            }
            set
            {
                textBox_Gold1.Text = value.ToString();
            }
        }

        protected float Silver1
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Silver1.Text.Trim(), -1);
            }
            set
            {
                textBox_Silver1.Text = value.ToString();
            }
        }

        protected float Bronze1
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Bronze1.Text.Trim(), -1);
            }
            set
            {
                textBox_Bronze1.Text = value.ToString();
            }
        }

        protected float Score1
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Score1.Text.Trim(), -1);
            }
            set
            {
                textBox_Score1.Text = value.ToString();
            }
        }


        /// <summary>
        /// Index into ScoreLimitType.GetNameList; the loader defaults it to 0.
        /// </summary>
        protected int Multi1
        {
            get
            {
                return comboBox_Multi1.SelectedIndex;
            }
            set
            {
                comboBox_Multi1.SelectedIndex = value;
            }
        }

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

        protected float Gold2
        {
            get
            {
                // The fallback here is -2. For example, typing "abc" in this box yields -2, and
                // CheckValues throws at the Gold2 test.
                return ConvertTool.TryToFloat(textBox_Gold2.Text.Trim(), -2);
            }
            set
            {
                textBox_Gold2.Text = value.ToString();
            }
        }

        protected float Silver2
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Silver2.Text.Trim(), -2);
            }
            set
            {
                textBox_Silver2.Text = value.ToString();
            }
        }

        protected float Bronze2
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Bronze2.Text.Trim(), -2);
            }
            set
            {
                textBox_Bronze2.Text = value.ToString();
            }
        }

        protected float Score2
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Score2.Text.Trim(), -2);
            }
            set
            {
                textBox_Score2.Text = value.ToString();
            }
        }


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

        protected float Gold3
        {
            get
            {
                // The fallback here is -3, matching the test CheckValues applies to this block.
                return ConvertTool.TryToFloat(textBox_Gold3.Text.Trim(), -3);
            }
            set
            {
                textBox_Gold3.Text = value.ToString();
            }
        }

        protected float Silver3
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Silver3.Text.Trim(), -3);
            }
            set
            {
                textBox_Silver3.Text = value.ToString();
            }
        }

        protected float Bronze3
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Bronze3.Text.Trim(), -3);
            }
            set
            {
                textBox_Bronze3.Text = value.ToString();
            }
        }

        protected float Score3
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Score3.Text.Trim(), -3);
            }
            set
            {
                textBox_Score3.Text = value.ToString();
            }
        }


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

        public int GameID
        {
            get
            {
                // Read from the frame on every call rather than stored. DoLoadEventList uses it to
                // filter events when the business type isn't BusinessType2.
                return (DataFrame as BreakingConfigItemFrame).GameID;
            }
        }
        #endregion
    }
}
