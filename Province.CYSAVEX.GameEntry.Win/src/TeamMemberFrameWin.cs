/*
 * Windows front end for the team member frame: it turns on the check-box and image columns and
 * opens the browse and edit forms. Each by-query workflow action opens a TeamMemberProcessForm of
 * the matching WorkProcessType2 kind. The form gets a private handler that passes the event value
 * on to the inherited workflow method, such as ApplyRefer or AuditPass. The by-params actions
 * instead use dedicated clear, over and un-over dialogs. After any of these dialogs, the data set
 * is refilled only if the form reports at least one operation.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;

using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 团队人员信息管理
    /// </summary>
    public class TeamMemberFrameWin : Province.CYSAVEX.GameEntry.Business.TeamMemberFrame
    {
        public TeamMemberFrameWin()
        {
            // Both columns are switched on in the constructor, so they are in effect from the
            // first time the frame is used.
            ShowCheckBoxColumn = true;
            ShowImageColumn = true;
        }

        #region 界面操作

        /// <summary>
        /// 创建查询窗体
        /// </summary>
        /// <returns></returns>
        public override object CreateWorkForm()
        {
            return new TeamMemberBrowseForm(this);
        }

        /// <summary>
        /// Insert, update and property views all use TeamMemberEditForm and differ only in which
        /// Show method runs. Each returns the form's OperateCount, read before the using block
        /// disposes the form.
        /// </summary>
        public override object ShowInsert()
        {
            using (TeamMemberEditForm frm = new TeamMemberEditForm(this))
            {
                frm.ShowInsert(null);

                return frm.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (TeamMemberEditForm frm = new TeamMemberEditForm(this))
            {
                frm.ShowUpdate(null);

                return frm.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (TeamMemberEditForm frm = new TeamMemberEditForm(this))
            {
                frm.ShowProperty(null);

                return frm.OperateCount;
            }
        }

        #endregion

        #region 工作流相关

        /// <summary>
        /// Adapts the process form's ValueEventHandler signature to the inherited ApplyRefer, which
        /// receives only the event's Value. The other underscore methods follow the same pattern,
        /// each for its own workflow step.
        /// </summary>
        private void _ApplyRefer(object sender, ValueEventArgs e)
        {
            ApplyRefer(e.Value);
        }

        /// <summary>
        /// 申请提交
        /// </summary>
        public override void ShowApplyRefer()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                // Each Show method pairs its handler with the WorkProcessType2 value of the same
                // step, for example _ApplyRefer with Apply_Refer. Keep the two matched when adding
                // or changing an action.
                frm.ShowProcess(new ValueEventHandler(_ApplyRefer), WorkProcessType2.DataType.Apply_Refer);

                // OperCount is read while the form is not yet disposed; when it is 0, FillDataSet
                // is not called.
                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        private void _ApplyTakeBack(object sender, ValueEventArgs e)
        {
            ApplyTakeBack(e.Value);
        }

        /// <summary>
        /// 申请撤回
        /// </summary>
        public override void ShowApplyTakeBack()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_ApplyTakeBack), WorkProcessType2.DataType.Apply_TakeBack);

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        private void _AuditReceipt(object sender, ValueEventArgs e)
        {
            AuditReceipt(e.Value);
        }

        /// <summary>
        /// 审核接收
        /// </summary>
        public override void ShowAuditReceipt()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_AuditReceipt), WorkProcessType2.DataType.Audit_Receipt);

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        private void _AuditUntread(object sender, ValueEventArgs e)
        {
            AuditUntread(e.Value);
        }

        /// <summary>
        /// 审核退回
        /// </summary>
        public override void ShowAuditUntread()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_AuditUntread), WorkProcessType2.DataType.Audit_Untread);

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        private void _AuditPass(object sender, ValueEventArgs e)
        {
            AuditPass(e.Value);
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        public override void ShowAuditPass()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_AuditPass), WorkProcessType2.DataType.Audit_Pass);

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        private void _AuditTakeBack(object sender, ValueEventArgs e)
        {
            AuditTakeBack(e.Value);
        }

        /// <summary>
        /// 审核撤回
        /// </summary>
        public override void ShowAuditTakeBack()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_AuditTakeBack), WorkProcessType2.DataType.Audit_TakeBack);

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        private void _ClearData(object sender, ValueEventArgs e)
        {
            ClearData(e.Value);
        }

        /// <summary>
        /// 按条件清空数据
        /// </summary>
        public override void ShowClearData_ByQuery()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                // The by-query clear runs through the process form with Clear_Data.
                // ShowClearData_ByParams below instead uses TeamMemberClearDataForm and a plain
                // ShowDialog, with no handler.
                frm.ShowProcess(new ValueEventHandler(_ClearData), WorkProcessType2.DataType.Clear_Data);

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        /// <summary>
        /// 按参数清空数据
        /// </summary>
        public override void ShowClearData_ByParams()
        {
            using (TeamMemberClearDataForm frm = new TeamMemberClearDataForm(this))
            {
                // The dialog result is ignored; only OperCount decides whether the data set is
                // refilled.
                frm.ShowDialog();

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        private void _Over(object sender, ValueEventArgs e)
        {
            Over(e.Value);
        }

        /// <summary>
        /// 结束申报
        /// </summary>
        public override void ShowOver_ByQuery()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                // Over_Over and, further down, Over_UnOver follow the same split as clearing: a
                // process form for the by-query path and a dedicated dialog for the ByParams
                // version.
                frm.ShowProcess(new ValueEventHandler(_Over), WorkProcessType2.DataType.Over_Over);

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        public override void ShowOver_ByParams()
        {
            using (TeamMemberOverForm frm = new TeamMemberOverForm(this))
            {
                frm.ShowDialog();

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        private void _UnOver(object sender, ValueEventArgs e)
        {
            UnOver(e.Value);
        }

        /// <summary>
        /// 取消结束申报
        /// </summary>
        public override void ShowUnOver_ByQuery()
        {
            using (TeamMemberProcessForm frm = new TeamMemberProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_UnOver), WorkProcessType2.DataType.Over_UnOver);

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        public override void ShowUnOver_ByParams()
        {
            using (TeamMemberUnOverForm frm = new TeamMemberUnOverForm(this))
            {
                frm.ShowDialog();

                if (frm.OperCount > 0)
                    FillDataSet();
            }
        }

        #endregion
    }
}
