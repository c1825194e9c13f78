/*
 * Holds two processing forms. TeamMemberProcessForm describes a team member row by code and name,
 * passes the row's ID as the process parameter and titles itself with the local name of the
 * process type held in Params; it accepts both grid rows and data rows. EntryOverForm lists one
 * delegation's entries for one event whose State equals 3 and runs Entry.Over on each. It
 * describes each row by delegation, entrant, event, age group and event item.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class TeamMemberProcessForm : Synelix.Framework.Win.ProcessForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Form1";
        }

        #endregion

        public TeamMemberProcessForm()
        {
            InitializeComponent();
        }

        public TeamMemberProcessForm(BSDataSetFrame frame)
            :base(frame)
        {
            InitializeComponent();
        }

        protected override string GetDataInfoByRow(DataGridViewRow row)
        {
            // Reads the two cells by column name, so the grid must have columns named after the
            // team member Code and Name fields. A null cell Value makes ToString throw.
            string _code = row.Cells[GameEntryIntf.TeamMember.Code.FieldName].Value.ToString();
            string _name = row.Cells[GameEntryIntf.TeamMember.Name.FieldName].Value.ToString();

            return String.Format("身份证号：{0}， 姓名：{1}", _code, _name); 
        }

        protected override string GetDataInfoByRow(DataRow row)
        {
            // The DataRow form turns database nulls into empty strings.
            string _code = row[GameEntryIntf.TeamMember.Code.FieldName].ToString();
            string _name = row[GameEntryIntf.TeamMember.Name.FieldName].ToString();

            return String.Format("身份证号：{0}， 姓名：{1}", _code, _name); 
        }

        protected override object GetProcessParams(DataGridViewRow row)
        {
            // Returns the ID cell value as it is, boxed, with no conversion.
            return row.Cells[GameEntryIntf.TeamMember.ID.FieldName].Value;
        }

        protected override object GetProcessParams(DataRow row)
        {
            return row[GameEntryIntf.TeamMember.ID.FieldName];
        }

        protected override void DoShown()
        {
            // Runs the base handling first, then replaces the caption set in InitializeComponent
            // with the localized process type name.
            base.DoShown();

            this.Text = WorkProcessType2.ToLocal(ProcessType);
        }

        /// <summary>
        /// 过程类型 
        /// </summary>
        protected WorkProcessType2.DataType ProcessType
        {
            // Params must unbox to WorkProcessType2.DataType; null or any other type makes the
            // cast throw.
            get { return (WorkProcessType2.DataType)Params; }
        }
    }

    public class EntryOverForm : ProcessByParamsForm
    {
        #region 自动生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EntryOverForm()
        {
            InitializeComponent();
        }

        public EntryOverForm(BSDataSetFrame frame)
            :base(frame)
        {
            InitializeComponent();
        }

        #endregion

        protected override string GetProcessListSQL(int ADelegationID, int AEventID)
        {
                // Joins entry to delegation, entry to event item, event item to age group and age
                // group to event, then filters on delegation ID, event ID and entry State 3. The
                // delegation short name and the event, age group and item names are aliased to
                // Entry field names, so GetDataInfoByRow reads them through GameEntryIntf.Entry.
                // For delegation 12 and event 5 the filter ends with b.ID = 12 and e.ID = 5.
                return @"select a." + GameEntryIntf.Entry.ID.FieldName + @"
      , a." + GameEntryIntf.Entry.Name.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameEntryIntf.Entry.DelegationName.FieldName + @"
      , e." + GameManageIntf.Event.Name.FieldName + @" as " + GameEntryIntf.Entry.EventName.FieldName + @"
      , d." + GameManageIntf.AgeGroup.Name.FieldName + @" as " + GameEntryIntf.Entry.AgeGroupName.FieldName +
      @"
      , c." + GameManageIntf.EventItem.Name.FieldName + @" as " + GameEntryIntf.Entry.EventItemName.FieldName +
       @" from " + GameEntryIntf.Entry.TableName + @" a
     , " + GameManageIntf.Delegation.TableName + @" b
     , " + GameManageIntf.EventItem.TableName + @" c
     , " + GameManageIntf.AgeGroup.TableName + @" d
     , " + GameManageIntf.Event.TableName + @" e
 where a." + GameEntryIntf.Entry.DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName +
   @"   and a." + GameEntryIntf.Entry.EventItemID.FieldName + @" = c." + GameManageIntf.EventItem.ID.FieldName +
   @"   and c." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = d." + GameManageIntf.AgeGroup.ID.FieldName +
   @"   and d." + GameManageIntf.AgeGroup.EventID.FieldName + @" = e." + GameManageIntf.Event.ID.FieldName +
   @"   and b." + GameManageIntf.Delegation.ID.FieldName + @" = " + ADelegationID +
   @"   and e." + GameManageIntf.Event.ID.FieldName + @" = " + AEventID +
   @"   and a." + GameEntryIntf.Entry.State.FieldName + @" = 3";
        }


        protected override void Process_ByRow(int AID)
        {
            // Calls Entry.Over on the form's connection for the entry ID AID.
            GameEntryIntf.Entry.Over(Connection, AID);
        }

        protected override string GetDataInfoByRow(DataRow row)
        {
            // Each column read here is one of the aliases selected by GetProcessListSQL, so
            // renaming an alias there breaks this lookup.
            return String.Format("代表团：{0}，参赛者：{1}, 项目：{2}， 年龄组：{3}，小项：{4}",
                                 row[GameEntryIntf.Entry.DelegationName.FieldName].ToString(),
                                 row[GameEntryIntf.Entry.Name.FieldName].ToString(),
                                 row[GameEntryIntf.Entry.EventName.FieldName].ToString(),
                row[GameEntryIntf.Entry.AgeGroupName.FieldName].ToString(),
                row[GameEntryIntf.Entry.EventItemName.FieldName].ToString());
        }
        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AthleteOverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 503);
            this.Name = "AthleteOverForm";
            this.Text = "归档";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
