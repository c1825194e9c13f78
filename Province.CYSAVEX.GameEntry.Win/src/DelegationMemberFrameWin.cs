/*
 * Windows Forms layer for the delegation-member frame, turning inherited data operations into
 * dialogs. Insert, update and property open a DelegationMemberEditForm and return its
 * OperateCount. Workflow, clear, over and un-over actions either pass a private handler and a
 * WorkProcessType2 value to the shared DelegationMemberProcessForm (the ByQuery and plain Show
 * variants) or open a dedicated dialog with no handler (the ByParams variants). In every case
 * FillDataSet is called only when the form's OperCount is above zero, and each form is disposed
 * through a using block.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;

using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 代表团成员 [Frame]
    /// </summary>
    public class DelegationMemberFrameWin  : DelegationMemberFrame
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public DelegationMemberFrameWin( )
		{
            // Both grid columns are turned on for every delegation-member frame; the subclasses
            // only set states, codes and captions.
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }
        /// <summary>
        /// 创建工作窗口
        /// </summary>
        public override object CreateWorkForm()
        {
            // Builds a new DelegationMemberBrowseForm bound to this frame on each call, returned
            // as object.
            return new DelegationMemberBrowseForm(this);
        }
        /// <summary>
        /// 显示[增加]窗口
        /// </summary>
        public override object ShowInsert()
        {
            // OperateCount is read while the form is still alive inside the using block, then
            // returned as object before disposal.
            using (DelegationMemberEditForm form = new DelegationMemberEditForm(this))
            {
                form.ShowInsert();
                return form.OperateCount;
            }
        }
        /// <summary>
        /// 显示[修改]窗口
        /// </summary>
        public override object ShowUpdate()
        {
            // Same edit form as insert; ShowUpdate selects the mode.
            using (DelegationMemberEditForm form = new DelegationMemberEditForm(this))
            {
                form.ShowUpdate();
                return form.OperateCount;
            }
        }
        /// <summary>
        /// 显示[属性]窗口
        /// </summary>
        public override object ShowProperty()
        {
            // Same pattern again; the result is OperateCount after ShowProperty returns.
            using (DelegationMemberEditForm form = new DelegationMemberEditForm(this))
            {
                form.ShowProperty();
                return form.OperateCount;
            }
        }
        /// <summary>
        /// 申报提交(通过行操作)
        /// </summary>
        private void _ApplyRefer(object sender, ValueEventArgs e)
        {
            // Handler for the refer action; forwards e.Value unchanged to ApplyRefer.
            this.ApplyRefer(e.Value);
        }
        /// <summary>
        /// 申报提交(通过选中操作)
        /// </summary>
        public override void ShowApplyRefer()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                // The delegation-member actions use the underscored WorkProcessType2 members such
                // as Apply_Refer; the value given must match the handler passed beside it.
                form.ShowProcess(new ValueEventHandler(_ApplyRefer), WorkProcessType2.DataType.Apply_Refer);
                // With OperCount 0 no refill happens and the grid keeps its current rows.
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 申报收回(通过行操作)
        /// </summary>
        private void _ApplyTakeBack(object sender, ValueEventArgs e)
        {
            // Forwards the value to ApplyTakeBack.
            this.ApplyTakeBack(e.Value);
        }
        /// <summary>
        /// 申报收回(通过选中操作)
        /// </summary>
        public override void ShowApplyTakeBack()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                // Take-back through the shared process form, tagged Apply_TakeBack.
                form.ShowProcess(new ValueEventHandler(_ApplyTakeBack), WorkProcessType2.DataType.Apply_TakeBack);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 审核接收(通过行操作)
        /// </summary>
        private void _AuditReceipt(object sender, ValueEventArgs e)
        {
            // Forwards the value to AuditReceipt.
            this.AuditReceipt(e.Value);
        }
        /// <summary>
        /// 审核接收(通过选中操作)
        /// </summary>
        public override void ShowAuditReceipt()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                // Receipt step, tagged Audit_Receipt.
                form.ShowProcess(new ValueEventHandler(_AuditReceipt), WorkProcessType2.DataType.Audit_Receipt);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 审核退回
        /// </summary>
        private void _AuditUntread(object sender, ValueEventArgs e)
        {
            // Forwards the value to AuditUntread.
            this.AuditUntread(e.Value);
        }
        /// <summary>
        /// 审核退回
        /// </summary>
        public override void ShowAuditUntread()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                // Untread step, tagged Audit_Untread.
                form.ShowProcess(new ValueEventHandler(_AuditUntread), WorkProcessType2.DataType.Audit_Untread);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 审核通过(通过行操作)
        /// </summary>
        private void _AuditPass(object sender, ValueEventArgs e)
        {
            // Forwards the value to AuditPass.
            this.AuditPass(e.Value);
        }
        /// <summary>
        /// 审核通过(通过选中操作)
        /// </summary>
        public override void ShowAuditPass()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                // Pass step, tagged Audit_Pass.
                form.ShowProcess(new ValueEventHandler(_AuditPass), WorkProcessType2.DataType.Audit_Pass);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 审核收回(通过行操作)
        /// </summary>
        private void _AuditTakeBack(object sender, ValueEventArgs e)
        {
            // Forwards the value to AuditTakeBack.
            this.AuditTakeBack(e.Value);
        }
        /// <summary>
        /// 审核收回(通过选中操作)
        /// </summary>
        public override void ShowAuditTakeBack()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                // Audit take-back step, tagged Audit_TakeBack.
                form.ShowProcess(new ValueEventHandler(_AuditTakeBack), WorkProcessType2.DataType.Audit_TakeBack);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        private void _ClearData(object sender, ValueEventArgs e)
        {
            // Forwards the value to ClearData; used only by the by-query path.
            this.ClearData(e.Value);
        }
        /// <summary>
        /// 清除数据 (通过选中操作)
        /// </summary>
        public override void ShowClearData_ByQuery()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                // By-query clear: the shared process form is given the ClearData handler, tagged
                // Clear_Data.
                form.ShowProcess(new ValueEventHandler(_ClearData), WorkProcessType2.DataType.Clear_Data);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 清除数据 (通过参数操作)
        /// </summary>
        public override void ShowClearData_ByParams()
        {
            // By-params clear uses the dedicated DelegationMemberClearDataForm and passes no
            // handler, so this method only reads OperCount once the dialog closes.
            using (DelegationMemberClearDataForm form = new DelegationMemberClearDataForm(this))
            {
                form.ShowDialog();
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// Handler for the over action; forwards e.Value to the inherited Over like the other
        /// private handlers.
        /// </summary>
        private void _Over(object sender, ValueEventArgs e)
        {
            this.Over(e.Value);
        }
        /// <summary>
        /// By-query over: the shared process form receives the Over handler, tagged Over_Over.
        /// </summary>
        public override void ShowOver_ByQuery()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                form.ShowProcess(new ValueEventHandler(_Over), WorkProcessType2.DataType.Over_Over);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// By-params over: the dedicated DelegationMemberOverForm runs as a modal dialog with no
        /// handler passed in, so OperCount is final when checked.
        /// </summary>
        public override void ShowOver_ByParams()
        {
            using (DelegationMemberOverForm form = new DelegationMemberOverForm(this))
            {
                form.ShowDialog();
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// Handler for the un-over action; forwards e.Value to UnOver.
        /// </summary>
        private void _UnOver(object sender, ValueEventArgs e)
        {
            this.UnOver(e.Value);
        }
        /// <summary>
        /// By-query un-over, tagged Over_UnOver; the refill rule is the same as for over.
        /// </summary>
        public override void ShowUnOver_ByQuery()
        {
            using (DelegationMemberProcessForm form = new DelegationMemberProcessForm(this))
            {
                form.ShowProcess(new ValueEventHandler(_UnOver), WorkProcessType2.DataType.Over_UnOver);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// By-params un-over through the dedicated DelegationMemberUnOverForm, read back only
        /// through OperCount.
        /// </summary>
        public override void ShowUnOver_ByParams()
        {
            using (DelegationMemberUnOverForm form = new DelegationMemberUnOverForm(this))
            {
                form.ShowDialog();
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
    }
}
