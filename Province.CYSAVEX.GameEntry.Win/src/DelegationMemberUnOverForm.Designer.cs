using System;
using System.ComponentModel;
using Synelix.Framework;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class DelegationMemberUnOverForm : DelegationMemberProcessByParamsForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
            this.SuspendLayout();
            // 
            // DelegationMemberUnOverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 503);
            this.Name = "DelegationMemberUnOverForm";
            this.Text = "重新归档";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DelegationMemberUnOverForm()
        {
            InitializeComponent();
        }

        public DelegationMemberUnOverForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        protected override string GetProcessListSQL(Int32 ADelegationID)
        {
            return " select a." + Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.ID.FieldName
                 + "      , a." + Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.Code.FieldName
                 + "      , a." + Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.Name.FieldName
                 + " from " + Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.TableName + " a "
                 + " where a." + Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.DelegationID.FieldName + " = " + ADelegationID
                 + "   and a." + Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.State.FieldName + " = " + ((int)DataFlowState2.DataType.Over);
        }

        protected override void Process_ByRow(Int32 AID)
        {
            Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.UnOver(Connection, AID); 
        }
    }
}
