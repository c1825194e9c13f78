/*
 * Lists the athletes of one delegation and event whose State column equals 3 and, for each one
 * processed, calls GameEntryIntf.Athlete.Over with its ID. It fills three hooks of
 * ProcessByParamsForm: the list query, the per-row action and a per-row description built from the
 * code and name columns that the query selects.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class AthleteOverForm : ProcessByParamsForm
    {
        #region 自动生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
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

        public AthleteOverForm()
        {
            InitializeComponent();
        }

        public AthleteOverForm(BSDataSetFrame frame)
            :base(frame)
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Selects the ID, and the Code and Name that GetDataInfoByRow reads.
        /// </summary>
        protected override string GetProcessListSQL(int ADelegationID, int AEventID)
        {
                // The two IDs are joined into the text as integers. For delegation 12 and event 5
                // the filter reads DelegationID = 12 and EventID = 5 and State = 3, with the
                // column names taken from GameEntryIntf.Athlete.
                return @"select a." + GameEntryIntf.Athlete.ID.FieldName + @"
      , a." + GameEntryIntf.Athlete.Code.FieldName + @"
      , a." + GameEntryIntf.Athlete.Name.FieldName +
       @" from " + GameEntryIntf.Athlete.TableName + @" a
 where a." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegationID +
   @"   and a." + GameEntryIntf.Athlete.EventID.FieldName + @" = " +  AEventID+
   @"   and a." + GameEntryIntf.Athlete.State.FieldName + @" = 3" ;
        }


        protected override void Process_ByRow(int AID)
        {
            // Runs the Over operation on the form's Connection for the single athlete AID.
            GameEntryIntf.Athlete.Over(Connection, AID);
        }

        protected override string GetDataInfoByRow(DataRow row)
        {
            // A database null comes back as DBNull, whose ToString is empty, so a missing code or
            // name prints as a blank instead of throwing.
            string _code = row[GameEntryIntf.Athlete.Code.FieldName].ToString();
            string _name = row[GameEntryIntf.Athlete.Name.FieldName].ToString();

            return String.Format("身份证号：{0}， 姓名：{1}", _code, _name); 
        }



        #endregion
    }
}
