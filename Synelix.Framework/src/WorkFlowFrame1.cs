/*
 * Extends the standard frame with a three-stage workflow of apply, audit and approve, plus admin
 * archive, unarchive and clear actions. Two settable states drive the menu: WorkState is the stage
 * the user works in, DataState is the stage the record is in, and each workflow item is visible
 * only for one pairing of the two. Menu indices 0 to 3 come from the base frame, 4 to 13 are
 * single workflow steps and 14 to 16 are admin items with two sub-items each. Selecting an item
 * calls an empty virtual Show hook, so subclasses supply the dialogs and the keyed operation
 * methods.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Framework
{
    /// <summary>
    /// 工作流窗体类
    /// </summary>
    public class WorkFlowFrame1 : StandardFrame
    {
        #region 成员变量
        /// <summary>
        /// 工作状态
        /// </summary>
        WorkFlowState1.DataType FWorkState;
        /// <summary>
        /// 数据状态
        /// </summary>
        DataFlowState1.DataType FDataState;
        #endregion
        #region 属性
        /// <summary>
        /// 工作状态
        /// </summary>
        public WorkFlowState1.DataType WorkState
        {
            get
            {
                return FWorkState;
            }
            set
            {
                // Only stores the value; nothing here raises a change notice, so menu visibility
                // reflects it only when GetVerbVisible is next asked.
                FWorkState = value;
            }
        }
        /// <summary>
        /// 数据状态
        /// </summary>
        public DataFlowState1.DataType DataState
        {
            get
            {
                return FDataState;
            }
            set
            {
                // A plain store like WorkState, read by GetVerbVisible.
                FDataState = value;
            }
        }
        #endregion
        #region 过程
        #region 显示
        /// <summary>
        /// 申请环节，提交
        /// </summary>
        public virtual void ShowApplyRefer()
        {
        }
        /// <summary>
        /// 申请环节，取回
        /// </summary>
        public virtual void ShowApplyTakeBack()
        {
        }
        /// <summary>
        /// 审核环节，收件
        /// </summary>
        public virtual void ShowAuditReceipt()
        {
        }
        /// <summary>
        /// 审核环节，退回
        /// </summary>
        public virtual void ShowAuditUntread()
        {
        }
        /// <summary>
        /// 审核环节，提交
        /// </summary>
        public virtual void ShowAuditRefer()
        {
        }
        /// <summary>
        /// 审核环节，取回
        /// </summary>
        public virtual void ShowAuditTakeBack()
        {
        }
        /// <summary>
        /// 审批环节，收件
        /// </summary>
        public virtual void ShowApproveReceipt()
        {
        }
        /// <summary>
        /// 审批环节，退回
        /// </summary>
        public virtual void ShowApproveUntread()
        {
        }
        /// <summary>
        /// 审批环节，通过
        /// </summary>
        public virtual void ShowApprovePass()
        {
        }
        /// <summary>
        /// 审批环节，取回
        /// </summary>
        public virtual void ShowApproveTakeBack()
        {
        }
        /// <summary>
        /// 归档环节，归档，按查询结果
        /// </summary>
        public virtual void ShowOver_ByQuery()
        {
        }
        /// <summary>
        /// 归档环节，归档，按设置参数
        /// </summary>
        public virtual void ShowOver_ByParams()
        {
        }
        /// <summary>
        /// 归档环节，取回，按查询结果
        /// </summary>
        public virtual void ShowUnOver_ByQuery()
        {
        }
        /// <summary>
        /// 归档环节，取回，按设置参数
        /// </summary>
        public virtual void ShowUnOver_ByParams()
        {
        }
        /// <summary>
        /// 清理环节，清理，按查询结果
        /// </summary>
        public virtual void ShowClearData_ByQuery()
        {
        }
        /// <summary>
        /// 清理环节，清理，按设置参数
        /// </summary>
        public virtual void ShowClearData_ByParams()
        {
        }
        #endregion
        #region 操作
        /// <summary>
        /// 申请环节，提交
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void ApplyRefer(Object KeyValue)
        {
        }
        /// <summary>
        /// 申请环节，取回
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void ApplyTakeBack(Object KeyValue)
        {
        }
        /// <summary>
        /// 审核环节，收件
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void AuditReceipt(Object KeyValue)
        {
        }
        /// <summary>
        /// 审核环节，退回
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void AuditUntread(Object KeyValue)
        {
        }
        /// <summary>
        /// 审核环节，提交
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void AuditRefer(Object KeyValue)
        {
        }
        /// <summary>
        /// 审核环节，取回
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void AuditTakeBack(Object KeyValue)
        {
        }
        /// <summary>
        /// 审批环节，收件
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void ApproveReceipt(Object KeyValue)
        {
        }
        /// <summary>
        /// 审批环节，退回
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void ApproveUntread(Object KeyValue)
        {
        }
        /// <summary>
        /// 审批环节，通过
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void ApprovePass(Object KeyValue)
        {
        }
        /// <summary>
        /// 审批环节，取回
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void ApproveTakeBack(Object KeyValue)
        {
        }
        /// <summary>
        /// 归档环节，归档
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void Over(Object KeyValue)
        {
        }
        /// <summary>
        /// 归档环节，取回
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void UnOver(Object KeyValue)
        {
        }
        /// <summary>
        /// 清理环节，清理
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void ClearData(Object KeyValue)
        {
        }
        #endregion
        #region 菜单
        /// <summary>
        /// 返回主菜单项总数
        /// </summary>
        /// <returns></returns>
        public override int GetVerbCount()
        {
            // Seventeen items: four inherited (0 to 3), ten workflow steps (4 to 13) and three
            // admin items (14 to 16). Every index switch below must follow this layout.
            return 17;
        }
        /// <summary>
        /// 返回主菜单项标题
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override String GetVerbTitle(int Index)
        {
            // Each case must match the same index in GetVerbVisible and ExecuteVerb so that the
            // title, visibility and action of an item agree.
            switch (Index)
            {
                case 0:
                case 1:
                case 2:
                // The first four titles are the base frame's own items.
                case 3: return base.GetVerbTitle(Index);
                // Titles are picked by enum name, not by offset, because the enum order differs
                // from the menu order. For example, index 8 maps to Audit_Refer, ordinal 3, and
                // shows 提交, while index 7 maps to Audit_Untread, ordinal 4.
                case 4: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Apply_Refer);
                case 5: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Apply_TakeBack);
                case 6: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Audit_Receipt);
                case 7: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Audit_Untread);
                case 8: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Audit_Refer);
                case 9: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Audit_TakeBack);
                case 10: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Approve_Receipt);
                case 11: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Approve_Untread);
                case 12: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Approve_Pass);
                case 13: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Approve_TakeBack);
                case 14: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Over_Over);
                case 15: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Over_UnOver);
                case 16: return WorkProcessType1.ToLocal(WorkProcessType1.DataType.Clear_Data);
                // Indices past 16 have no title.
                default: return "";
            }
        }
        /// <summary>
        /// 返回主菜单项可见性
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override bool GetVerbVisible(int Index)
        {
            // The workflow rules live in visibility; GetVerbStatus only adds the CanEdit check on
            // top.
            switch (Index)
            {
                case 0:
                case 1:
                // The base items 0 to 2 appear only while both the user and the record are in the
                // apply stage; item 3 is always shown.
                case 2: return (FWorkState == WorkFlowState1.DataType.Apply) && (this.FDataState == DataFlowState1.DataType.Apply);
                case 3: return true;
                // Each workflow step is shown for exactly one work-state and data-state pair.
                // Example: with WorkState Audit and DataState Audit, indices 3, 7 and 8 are
                // visible, index 6 would need DataState ReferForAudit instead, and items 0 to 2
                // are hidden.
                case 4: return (FWorkState == WorkFlowState1.DataType.Apply) && (this.FDataState == DataFlowState1.DataType.Apply);
                // The applicant's take-back is offered once the record has been submitted and
                // waits in ReferForAudit.
                case 5: return (FWorkState == WorkFlowState1.DataType.Apply) && (this.FDataState == DataFlowState1.DataType.ReferForAudit);
                // The auditor receives a record that is in ReferForAudit, the same data state in
                // which the applicant can take it back.
                case 6: return (FWorkState == WorkFlowState1.DataType.Audit) && (this.FDataState == DataFlowState1.DataType.ReferForAudit);
                case 7: return (FWorkState == WorkFlowState1.DataType.Audit) && (this.FDataState == DataFlowState1.DataType.Audit);
                case 8: return (FWorkState == WorkFlowState1.DataType.Audit) && (this.FDataState == DataFlowState1.DataType.Audit);
                // The auditor's take-back needs the record to be in ReferForApprove.
                case 9: return (FWorkState == WorkFlowState1.DataType.Audit) && (this.FDataState == DataFlowState1.DataType.ReferForApprove);
                // The approver receives once the record reaches ReferForApprove; untread and pass
                // (11 and 12) then need DataState Approve.
                case 10: return (FWorkState == WorkFlowState1.DataType.Approve) && (this.FDataState == DataFlowState1.DataType.ReferForApprove);
                case 11: return (FWorkState == WorkFlowState1.DataType.Approve) && (this.FDataState == DataFlowState1.DataType.Approve);
                case 12: return (FWorkState == WorkFlowState1.DataType.Approve) && (this.FDataState == DataFlowState1.DataType.Approve);
                // The approver's take-back is tied to the Pass data state.
                case 13: return (FWorkState == WorkFlowState1.DataType.Approve) && (this.FDataState == DataFlowState1.DataType.Pass);
                case 14:
                case 15:
                // Archive, unarchive and clear depend only on the Admin work state, whatever the
                // record's state.
                case 16: return FWorkState == WorkFlowState1.DataType.Admin;
                default: return false;
            }
        }
        /// <summary>
        /// 执行菜单项
        /// </summary>
        /// <param name="Index">序号</param>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                // Steps 4 to 13 open their Show hook; indices 0 to 3, and the admin items 14 to 16
                // that act through sub-items, go to the base.
                case 4: ShowApplyRefer(); break;
                case 5: ShowApplyTakeBack(); break;
                case 6: ShowAuditReceipt(); break;
                case 7: ShowAuditUntread(); break;
                case 8: ShowAuditRefer(); break;
                case 9: ShowAuditTakeBack(); break;
                case 10: ShowApproveReceipt(); break;
                case 11: ShowApproveUntread(); break;
                case 12: ShowApprovePass(); break;
                case 13: ShowApproveTakeBack(); break;
                // Indices outside 4 to 13, including out-of-range ones, are passed to the base.
                default: base.ExecuteVerb(Index); break;
            }
        }
        /// <summary>
        /// 返回主菜单项状态
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override bool GetVerbStatus(int Index)
        {
            switch (Index)
            {
                case 0:
                case 1: 
                case 2: 
                case 3: return base.GetVerbStatus(Index);
                // All workflow and admin items share the frame's CanEdit flag; visibility, not
                // status, separates them.
                default: return this.CanEdit;
            }
        }
        /// <summary>
        /// 返回子菜单项数目
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override int GetSubVerbCount(int Index)
        {
            // Each admin item splits into two sub-items: by query result (0) and by set parameters
            // (1).
            if (Index == 14) return 2;
            if (Index == 15) return 2;
            if (Index == 16) return 2;
            // Other indices, including inherited ones, keep the base sub-menus.
            return base.GetSubVerbCount(Index);
        }
        /// <summary>
        /// 返回子菜单项标题
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="SubIndex"></param>
        /// <returns></returns>
        public override String GetSubVerbTitle(int Index, int SubIndex)
        {
            // Sub-item titles mirror the dispatch in ExecuteSubVerb: 0 is by query result, 1 is by
            // set parameters.
            switch (Index)
            {
                case 14:
                    switch (SubIndex)
                    {
                        case 0: return "按查询结果归档";
                        case 1: return "按设置参数归档";
                        // Unknown sub-indices yield an empty title.
                        default: return "";
                    }
                case 15:
                    switch (SubIndex)
                    {
                        case 0: return "按查询结果重新归档";
                        case 1: return "按设置参数重新归档";
                        default: return "";
                    }
                case 16:
                    switch (SubIndex)
                    {
                        case 0: return "按查询结果重新清理";
                        case 1: return "按设置参数重新清理";
                        default: return "";
                    }
                // Inherited items keep their base sub-item titles.
                default: return base.GetSubVerbTitle(Index, SubIndex);
            }
        }
        /// <summary>
        /// 执行子菜单项
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="SubIndex"></param>
        public override void ExecuteSubVerb(int Index, int SubIndex)
        {
            // Example: Index 15 with SubIndex 1 calls ShowUnOver_ByParams.
            switch (Index)
            {
                case 14: 
                    switch (SubIndex)
                    { 
                        // Sub-index 0 acts on the query result and 1 on the parameters; any other
                        // sub-index does nothing.
                        case 0:ShowOver_ByQuery(); break;
                        case 1: ShowOver_ByParams(); break;
                    }
                    // C# forbids falling through into the next case, so each outer case ends with
                    // its own break.
                    break;
                case 15: 
                    switch (SubIndex)
                    {
                        case 0: ShowUnOver_ByQuery(); break;
                        case 1: ShowUnOver_ByParams(); break;
                    }
                    break;
                case 16:
                    switch (SubIndex)
                    {
                        case 0: ShowClearData_ByQuery(); break;
                        case 1: ShowClearData_ByParams(); break;
                    } 
                    break;
                default:
                    // Sub-items of inherited items are run by the base frame.
                    base.ExecuteSubVerb(Index, SubIndex); break;
            }
        }
        /// <summary>
        /// 返回子菜单项状态
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="SubIndex"></param>
        /// <returns></returns>
        public override bool GetSubVerbStatus(int Index, int SubIndex)
        {
            switch (Index)
            {
                case 14:
                case 15:
                // Admin sub-items are enabled by CanEdit alone, whatever the sub-index.
                case 16: return CanEdit;
                default: return base.GetSubVerbStatus(Index, SubIndex);
            }
        }
        #endregion
        #endregion
    }
}
