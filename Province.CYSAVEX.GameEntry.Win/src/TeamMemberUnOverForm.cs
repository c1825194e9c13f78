/*
 * Supplies the team-member hooks of a ProcessByParamsForm that reverts archived entries.
 * GetProcessListSQL builds a query listing the team members of one delegation and event whose
 * state is Over. Process_ByRow calls UnOver on one member ID through the form's connection, and
 * GetDataInfoByRow formats a row's code and name into message text.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class TeamMemberUnOverForm : ProcessByParamsForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer container is disposed only on explicit disposal; base disposal always
        /// follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AthleteUnOverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 503);
            this.Name = "AthleteUnOverForm";
            this.Text = "重新归档";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 构造函数

        public TeamMemberUnOverForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frame">架构</param>
        public TeamMemberUnOverForm(BSDataSetFrame frame)
            : base(frame)
        {
            // Layout is set up after the base constructor has attached the frame.
            InitializeComponent();
        }

        #endregion

        #region 实现抽象方法

        /// <summary>
        /// 取得数据集
        /// </summary>
        /// <returns>数据集</returns>
        protected override String GetProcessListSQL(Int32 ADelegationID, Int32 AEventID)
        {
            // The IDs are concatenated as integers and the state is compared with the numeric Over
            // value. Delegation 3 and event 12 give "... where a.<delegation field> = 3 and
            // a.<event field> = 12 and a.<state field> = <Over as int>".
            return  " select a." + GameEntryIntf.TeamMember.ID.FieldName + 
                    "      , a." + GameEntryIntf.TeamMember.Code.FieldName + 
                    "      , a." + GameEntryIntf.TeamMember.Name.FieldName + 
                    " from " + GameEntryIntf.TeamMember.TableName + " a" +
                    "  where a." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegationID +
                    "   and a." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEventID +
                    "   and a." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)DataFlowState2.DataType.Over + "";
        }

        /// <summary>
        /// 处理
        /// </summary>
        /// <param name="AID">ID</param>
        protected override void Process_ByRow(Int32 AID)
        {
            // Reverts the archived state of the single team member with this ID.
            GameEntryIntf.TeamMember.UnOver(Connection, AID);
        }

        /// <summary>
        /// 取得错误信息
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>错误信息</returns>
        protected override String GetDataInfoByRow(DataRow row)
        {
            // Reads columns named by the DelegationMember Code and Name field names. ToString
            // turns a DBNull value into an empty string.
            return String.Format("身份证号:{0}，姓名：{1}",
                row[GameEntryIntf.DelegationMember.Code.FieldName].ToString(),
                row[GameEntryIntf.DelegationMember.Name.FieldName].ToString());
        }

        #endregion
    }
}
