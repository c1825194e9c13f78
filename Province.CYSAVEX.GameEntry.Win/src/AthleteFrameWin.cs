/*
 * Windows Forms layer for the athlete frame, turning each inherited data operation into a dialog.
 * Insert, update and property open an AthleteEditForm and return its OperateCount. Workflow
 * actions open an AthleteProcessForm, hand it a private handler plus a WorkProcessType2 value, and
 * call FillDataSet afterwards only when the form's OperCount is above zero. Each private handler
 * only unwraps ValueEventArgs.Value and passes it to the inherited method of the same name, so the
 * form supplies the values and the base class does the work. Every dialog is created in a using
 * block and disposed before the method returns.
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
    /// 运动员 [Frame]
    /// </summary>
    public class AthleteFrameWin  : AthleteFrame
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public AthleteFrameWin( )
		{
            // Both grid columns are turned on here for every athlete frame, because the admin,
            // apply, audit and query subclasses only change states, codes and captions in their
            // own constructors.
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }
        /// <summary>
        /// 创建工作窗口
        /// </summary>
        public override object CreateWorkForm()
        {
            // Each call builds a new AthleteBrowseForm bound to this frame and hands it back typed
            // as object, so the caller must cast it.
            return new AthleteBrowseForm(this);
        }
        /// <summary>
        /// 显示[增加]窗口
        /// </summary>
        public override object ShowInsert()
        {
            // OperateCount is read inside the using block, while the form still exists, and is
            // returned as object; disposal runs after the value is taken.
            using (AthleteEditForm form = new AthleteEditForm(this))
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
            // Same AthleteEditForm class as insert; only the ShowUpdate call selects the mode.
            using (AthleteEditForm form = new AthleteEditForm(this))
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
            // Follows the insert pattern: the result is whatever OperateCount holds once
            // ShowProperty returns.
            using (AthleteEditForm form = new AthleteEditForm(this))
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
            // Handler given to the process form for the refer action; it adds no logic and
            // forwards e.Value unchanged to ApplyRefer.
            this.ApplyRefer(e.Value);
        }
        /// <summary>
        /// 申报提交(通过选中操作)
        /// </summary>
        public override void ShowApplyRefer()
        {
            using (AthleteProcessForm form = new AthleteProcessForm(this))
            {
                // The form receives both the handler to call and the WorkProcessType2 value naming
                // the action, so the two must stay paired when another action is added.
                form.ShowProcess(new ValueEventHandler(_ApplyRefer), WorkProcessType2.DataType.ApplyRefer);
                // Refill only when something was processed; with OperCount 0, for example a dialog
                // closed without work, FillDataSet is not called and the grid keeps its rows.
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
            // Forwards the value to ApplyTakeBack for the take-back action.
            this.ApplyTakeBack(e.Value);
        }
        /// <summary>
        /// 申报收回(通过选中操作)
        /// </summary>
        public override void ShowApplyTakeBack()
        {
            using (AthleteProcessForm form = new AthleteProcessForm(this))
            {
                // Same open, process, conditional-refill sequence as ShowApplyRefer, tagged
                // ApplyTakeBack.
                form.ShowProcess(new ValueEventHandler(_ApplyTakeBack), WorkProcessType2.DataType.ApplyTakeBack);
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
            using (AthleteProcessForm form = new AthleteProcessForm(this))
            {
                // Receipt step of the audit side, run through the shared process form.
                form.ShowProcess(new ValueEventHandler(_AuditReceipt), WorkProcessType2.DataType.AuditReceipt);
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
            using (AthleteProcessForm form = new AthleteProcessForm(this))
            {
                // Untread step, tagged AuditUntread; the refill rule below is the same as for the
                // other actions.
                form.ShowProcess(new ValueEventHandler(_AuditUntread), WorkProcessType2.DataType.AuditUntread);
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
            using (AthleteProcessForm form = new AthleteProcessForm(this))
            {
                // Pass step, tagged AuditPass.
                form.ShowProcess(new ValueEventHandler(_AuditPass), WorkProcessType2.DataType.AuditPass);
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
            using (AthleteProcessForm form = new AthleteProcessForm(this))
            {
                // Audit take-back step, tagged AuditTakeBack.
                form.ShowProcess(new ValueEventHandler(_AuditTakeBack), WorkProcessType2.DataType.AuditTakeBack);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 证件审查
        /// </summary>
        private void _CheckData(object sender, ValueEventArgs e)
        {
            // Forwards the value to CheckData; used only by the by-query path below.
            this.CheckData(e.Value);
        }
        /// <summary>
        /// 证件审查 (通过选中操作)
        /// </summary>
        public override void ShowCheckData_ByQuery()
        {
            using (AthleteProcessForm form = new AthleteProcessForm(this))
            {
                // By-query check: the shared process form drives CheckData through the handler
                // above.
                form.ShowProcess(new ValueEventHandler(_CheckData), WorkProcessType2.DataType.CheckData);
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
        /// <summary>
        /// 证件审查 (通过参数操作)
        /// </summary>
        public override void ShowCheckData_ByParams()
        {
            // By-params check uses the dedicated AthleteCheckDataForm and passes it no handler, so
            // this method plays no part in how the check runs; it only reads OperCount afterwards.
            using (AthleteCheckDataForm form = new AthleteCheckDataForm(this))
            {
                // ShowDialog blocks until the form closes, so OperCount is final when it is read
                // on the next line.
                form.ShowDialog();
                if (form.OperCount > 0)
                {
                    this.FillDataSet();
                }
            }
        }
    }
}
