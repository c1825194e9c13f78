using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Framework.Win;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
	/// 恢复重置归档窗口
	/// </summary>
    public class EntryUnOverForm : ProcessByParamsForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EntryUnOverForm() : base() 
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public EntryUnOverForm(BSDataSetFrame frame): base(frame) 
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        protected override string GetProcessListSQL(int ADelegationID, int AEventID)
        {
            return  " select a." + GameEntryIntf.Entry.ID.FieldName +
                    "      , a." + GameEntryIntf.Entry.Name.FieldName +
                    "      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + GameEntryIntf.Entry.DelegationName.FieldName +
                    "      , e." + GameManageIntf.Event.Name.FieldName + " as " + GameEntryIntf.Entry.EventName.FieldName +
                    "      , d." + GameManageIntf.AgeGroup.Name.FieldName + " as " + GameEntryIntf.Entry.AgeGroupName.FieldName + 
                    "      , c." + GameManageIntf.EventItem.Name.FieldName + " as " + GameEntryIntf.Entry.EventItemName.FieldName +
                    " from " + GameEntryIntf.Entry.TableName + " a " +
                    "     , " + GameManageIntf.Delegation.TableName + " b " +
                    "     , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " c " +
                    "     , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " d " +
                    "     , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " e " +
                    " where a." + GameEntryIntf.Entry.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                    "   and a." + GameEntryIntf.Entry.EventItemID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
                    "   and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
                    "   and d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
                    "   and b." + GameManageIntf.Delegation.ID.FieldName + " = " + ADelegationID.ToString () +
                    "   and e." + GameManageIntf.Event.ID.FieldName + " = " + AEventID.ToString () +
                    "   and a." + GameEntryIntf.Entry.State.FieldName + " = " + ((int)DataFlowState2.DataType.Over).ToString ();
        }

        protected override void Process_ByRow(int AID)
        {
            GameEntryIntf.Entry.UnOver(this.Connection, AID);
        }

        protected override string GetDataInfoByRow(DataRow row)
        {
            return string.Format("代表团：{0}，参赛者：{1}, 项目：{2}， 年龄组：{3}，小项：{4}",
                row[GameEntryIntf.Entry.DelegationName.FieldName].ToString(),
                row[GameEntryIntf.Entry.Name.FieldName].ToString(),
                row[GameEntryIntf.Entry.EventName.FieldName].ToString(),
                row[GameEntryIntf.Entry.AgeGroupName.FieldName].ToString(),
                row[GameEntryIntf.Entry.EventItemName.FieldName].ToString());
        }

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EntryUnOverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 503);
            this.Name = "AthleteUnOverForm";
            this.Text = "重新归档";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
