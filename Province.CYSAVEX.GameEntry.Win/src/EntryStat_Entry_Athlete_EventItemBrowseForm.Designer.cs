using System;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
  partial class EntryStat_Entry_Athlete_EventItemBrowseForm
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
        this.comboBox_Event = new System.Windows.Forms.ComboBox();
        this.label_Event = new System.Windows.Forms.Label();
        this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
        this.radio_SortByAthlete = new System.Windows.Forms.RadioButton();
        this.radio_SortByEventItem = new System.Windows.Forms.RadioButton();
        this.checkBox_Delegation = new System.Windows.Forms.CheckBox();
        this.comboBox_AgeGroup = new System.Windows.Forms.ComboBox();
        this.checkBox_AgeGroup = new System.Windows.Forms.CheckBox();
        this.comboBox_EventItem = new System.Windows.Forms.ComboBox();
        this.checkBox_EventItem = new System.Windows.Forms.CheckBox();
        this.checkBox_Name = new System.Windows.Forms.CheckBox();
        this.textBox_Name = new System.Windows.Forms.TextBox();
        this.checkBox_Code = new System.Windows.Forms.CheckBox();
        this.textBox_Code = new System.Windows.Forms.TextBox();
        this.label_SortMode = new System.Windows.Forms.Label();
        this.Panel.SuspendLayout();
        this.Panel_Condition.SuspendLayout();
        this.SuspendLayout();
        // 
        // comboBox_State
        // 
        this.comboBox_State.TabIndex = 1;
        // 
        // label_State
        // 
        this.label_State.TabIndex = 0;
        // 
        // Panel
        // 
        this.Panel.Location = new System.Drawing.Point(0, 344);
        this.Panel.Size = new System.Drawing.Size(1039, 131);
        // 
        // Panel_Condition
        // 
        this.Panel_Condition.Controls.Add(this.radio_SortByAthlete);
        this.Panel_Condition.Controls.Add(this.textBox_Code);
        this.Panel_Condition.Controls.Add(this.radio_SortByEventItem);
        this.Panel_Condition.Controls.Add(this.textBox_Name);
        this.Panel_Condition.Controls.Add(this.checkBox_AgeGroup);
        this.Panel_Condition.Controls.Add(this.checkBox_Code);
        this.Panel_Condition.Controls.Add(this.checkBox_EventItem);
        this.Panel_Condition.Controls.Add(this.checkBox_Name);
        this.Panel_Condition.Controls.Add(this.checkBox_Delegation);
        this.Panel_Condition.Controls.Add(this.label_SortMode);
        this.Panel_Condition.Controls.Add(this.label_Event);
        this.Panel_Condition.Controls.Add(this.comboBox_AgeGroup);
        this.Panel_Condition.Controls.Add(this.comboBox_Event);
        this.Panel_Condition.Controls.Add(this.comboBox_EventItem);
        this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
        this.Panel_Condition.Size = new System.Drawing.Size(1039, 81);
        this.Panel_Condition.Controls.SetChildIndex(this.comboBox_State, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.label_State, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.comboBox_Delegation, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.comboBox_EventItem, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.comboBox_Event, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.comboBox_AgeGroup, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.label_Event, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.label_SortMode, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.checkBox_Delegation, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.checkBox_Name, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.checkBox_EventItem, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.checkBox_Code, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.checkBox_AgeGroup, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.textBox_Name, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.radio_SortByEventItem, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.textBox_Code, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.radio_SortByAthlete, 0);
        // 
        // comboBox_Event
        // 
        this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_Event.FormattingEnabled = true;
        this.comboBox_Event.Location = new System.Drawing.Point(318, 12);
        this.comboBox_Event.Name = "comboBox_Event";
        this.comboBox_Event.Size = new System.Drawing.Size(142, 20);
        this.comboBox_Event.TabIndex = 3;
        this.comboBox_Event.SelectedIndexChanged += new System.EventHandler(this.comboBox_Event_SelectedIndexChanged);
        // 
        // label_Event
        // 
        this.label_Event.AutoSize = true;
        this.label_Event.Location = new System.Drawing.Point(283, 16);
        this.label_Event.Name = "label_Event";
        this.label_Event.Size = new System.Drawing.Size(29, 12);
        this.label_Event.TabIndex = 2;
        this.label_Event.Text = "项目";
        // 
        // comboBox_Delegation
        // 
        this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_Delegation.FormattingEnabled = true;
        this.comboBox_Delegation.Location = new System.Drawing.Point(81, 48);
        this.comboBox_Delegation.Name = "comboBox_Delegation";
        this.comboBox_Delegation.Size = new System.Drawing.Size(142, 20);
        this.comboBox_Delegation.TabIndex = 9;
        // 
        // radio_SortByAthlete
        // 
        this.radio_SortByAthlete.AutoSize = true;
        this.radio_SortByAthlete.Checked = true;
        this.radio_SortByAthlete.Location = new System.Drawing.Point(767, 50);
        this.radio_SortByAthlete.Name = "radio_SortByAthlete";
        this.radio_SortByAthlete.Size = new System.Drawing.Size(71, 16);
        this.radio_SortByAthlete.TabIndex = 15;
        this.radio_SortByAthlete.TabStop = true;
        this.radio_SortByAthlete.Text = "按运动员";
        this.radio_SortByAthlete.UseVisualStyleBackColor = true;
        // 
        // radio_SortByEventItem
        // 
        this.radio_SortByEventItem.AutoSize = true;
        this.radio_SortByEventItem.Location = new System.Drawing.Point(856, 50);
        this.radio_SortByEventItem.Name = "radio_SortByEventItem";
        this.radio_SortByEventItem.Size = new System.Drawing.Size(83, 16);
        this.radio_SortByEventItem.TabIndex = 16;
        this.radio_SortByEventItem.Text = "按比赛项目";
        this.radio_SortByEventItem.UseVisualStyleBackColor = true;
        // 
        // checkBox_Delegation
        // 
        this.checkBox_Delegation.AutoSize = true;
        this.checkBox_Delegation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_Delegation.Location = new System.Drawing.Point(15, 50);
        this.checkBox_Delegation.Name = "checkBox_Delegation";
        this.checkBox_Delegation.Size = new System.Drawing.Size(60, 16);
        this.checkBox_Delegation.TabIndex = 8;
        this.checkBox_Delegation.Text = "代表团";
        this.checkBox_Delegation.UseVisualStyleBackColor = true;
        // 
        // comboBox_AgeGroup
        // 
        this.comboBox_AgeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_AgeGroup.FormattingEnabled = true;
        this.comboBox_AgeGroup.Location = new System.Drawing.Point(543, 12);
        this.comboBox_AgeGroup.Name = "comboBox_AgeGroup";
        this.comboBox_AgeGroup.Size = new System.Drawing.Size(142, 20);
        this.comboBox_AgeGroup.TabIndex = 5;
        this.comboBox_AgeGroup.SelectedIndexChanged += new System.EventHandler(this.comboBox_AgeGroup_SelectedIndexChanged);
        // 
        // checkBox_AgeGroup
        // 
        this.checkBox_AgeGroup.AutoSize = true;
        this.checkBox_AgeGroup.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_AgeGroup.Location = new System.Drawing.Point(477, 14);
        this.checkBox_AgeGroup.Name = "checkBox_AgeGroup";
        this.checkBox_AgeGroup.Size = new System.Drawing.Size(60, 16);
        this.checkBox_AgeGroup.TabIndex = 4;
        this.checkBox_AgeGroup.Text = "年龄组";
        this.checkBox_AgeGroup.UseVisualStyleBackColor = true;
        // 
        // comboBox_EventItem
        // 
        this.comboBox_EventItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_EventItem.FormattingEnabled = true;
        this.comboBox_EventItem.Location = new System.Drawing.Point(767, 12);
        this.comboBox_EventItem.Name = "comboBox_EventItem";
        this.comboBox_EventItem.Size = new System.Drawing.Size(208, 20);
        this.comboBox_EventItem.TabIndex = 7;
        // 
        // checkBox_EventItem
        // 
        this.checkBox_EventItem.AutoSize = true;
        this.checkBox_EventItem.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_EventItem.Location = new System.Drawing.Point(713, 14);
        this.checkBox_EventItem.Name = "checkBox_EventItem";
        this.checkBox_EventItem.Size = new System.Drawing.Size(48, 16);
        this.checkBox_EventItem.TabIndex = 6;
        this.checkBox_EventItem.Text = "小项";
        this.checkBox_EventItem.UseVisualStyleBackColor = true;
        // 
        // checkBox_Name
        // 
        this.checkBox_Name.AutoSize = true;
        this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_Name.Location = new System.Drawing.Point(489, 50);
        this.checkBox_Name.Name = "checkBox_Name";
        this.checkBox_Name.Size = new System.Drawing.Size(48, 16);
        this.checkBox_Name.TabIndex = 12;
        this.checkBox_Name.Text = "姓名";
        this.checkBox_Name.UseVisualStyleBackColor = true;
        // 
        // textBox_Name
        // 
        this.textBox_Name.Location = new System.Drawing.Point(543, 48);
        this.textBox_Name.Name = "textBox_Name";
        this.textBox_Name.Size = new System.Drawing.Size(142, 21);
        this.textBox_Name.TabIndex = 13;
        // 
        // checkBox_Code
        // 
        this.checkBox_Code.AutoSize = true;
        this.checkBox_Code.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_Code.Location = new System.Drawing.Point(240, 50);
        this.checkBox_Code.Name = "checkBox_Code";
        this.checkBox_Code.Size = new System.Drawing.Size(72, 16);
        this.checkBox_Code.TabIndex = 10;
        this.checkBox_Code.Text = "身份证号";
        this.checkBox_Code.UseVisualStyleBackColor = true;
        // 
        // textBox_Code
        // 
        this.textBox_Code.Location = new System.Drawing.Point(318, 48);
        this.textBox_Code.Name = "textBox_Code";
        this.textBox_Code.Size = new System.Drawing.Size(142, 21);
        this.textBox_Code.TabIndex = 11;
        // 
        // label_SortMode
        // 
        this.label_SortMode.AutoSize = true;
        this.label_SortMode.Location = new System.Drawing.Point(732, 52);
        this.label_SortMode.Name = "label_SortMode";
        this.label_SortMode.Size = new System.Drawing.Size(29, 12);
        this.label_SortMode.TabIndex = 14;
        this.label_SortMode.Text = "排序";
        // 
        // EntryStat_Entry_Athlete_EventItemBrowseForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.ClientSize = new System.Drawing.Size(1039, 475);
        this.Name = "EntryStat_Entry_Athlete_EventItemBrowseForm";
        this.Panel.ResumeLayout(false);
        this.Panel.PerformLayout();
        this.Panel_Condition.ResumeLayout(false);
        this.Panel_Condition.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
     private System.Windows.Forms.ComboBox comboBox_Event;
     private System.Windows.Forms.Label label_Event;
     private System.Windows.Forms.ComboBox comboBox_Delegation;
     private System.Windows.Forms.RadioButton radio_SortByEventItem;
     private System.Windows.Forms.RadioButton radio_SortByAthlete;
     private System.Windows.Forms.CheckBox checkBox_Delegation;
     private System.Windows.Forms.CheckBox checkBox_AgeGroup;
     private System.Windows.Forms.CheckBox checkBox_EventItem;
     private System.Windows.Forms.ComboBox comboBox_AgeGroup;
     private System.Windows.Forms.ComboBox comboBox_EventItem;
     private System.Windows.Forms.TextBox textBox_Code;
     private System.Windows.Forms.TextBox textBox_Name;
     private System.Windows.Forms.CheckBox checkBox_Code;
     private System.Windows.Forms.CheckBox checkBox_Name;
     private System.Windows.Forms.Label label_SortMode;
  }
}
