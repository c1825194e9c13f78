/*
 * Extends the standard frame with a two-stage workflow, apply then audit, plus admin archive,
 * unarchive and clear actions. WorkState holds the stage the user works in and DataState the stage
 * the record is in; each workflow item is visible only for one pairing of the two. Menu indices 0
 * to 3 are the base frame's, 4 to 9 are single steps and 10 to 12 are admin items with two
 * sub-items each. Selecting an item calls an empty virtual Show hook that a subclass fills in; the
 * keyed operation methods are empty too.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Framework
{
    /// <summary>
    /// 工作流窗体类
    /// </summary>
    public class WorkFlowFrame2 : StandardFrame
    {
        #region 成员变量
        /// <summary>
        /// 工作状态
        /// </summary>
        WorkFlowState2.DataType FWorkState;
        /// <summary>
        /// 数据状态
        /// </summary>
        DataFlowState2.DataType FDataState;
        #endregion
        #region 属性
        /// <summary>
        /// 工作状态
        /// </summary>
        public WorkFlowState2.DataType WorkState
        {
            get
            {
                return FWorkState;
            }
            set
            {
                // Only stores the value; GetVerbVisible reads it the next time it is called.
                FWorkState = value;
            }
        }
        /// <summary>
        /// 数据状态
        /// </summary>
        public DataFlowState2.DataType DataState
        {
            get
            {
                return FDataState;
            }
            set
            {
                // A plain store, read the same way as WorkState.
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
        /// 审核环节，通过
        /// </summary>
        public virtual void ShowAuditPass()
        {
        }
        /// <summary>
        /// 审核环节，取回
        /// </summary>
        public virtual void ShowAuditTakeBack()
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
        /// 审核环节，通过
        /// </summary>
        /// <param name="KeyValue">主键值</param>
        public virtual void AuditPass(Object KeyValue)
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
            // Thirteen items: base 0 to 3, workflow 4 to 9 and admin 10 to 12. Every index switch
            // below follows this layout.
            return 13;
        }
        /// <summary>
        /// 返回主菜单项标题
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override String GetVerbTitle(int Index)
        {
            switch (Index)
            {
                case 0:
                case 1:
                case 2:
                // The first four titles come from the base frame.
                case 3: return base.GetVerbTitle(Index);
                // Titles go by enum name. Index 8 is Audit_Pass, ordinal 3, shown as 通过, and index
                // 7 is Audit_Untread, ordinal 4, so menu index minus 4 is not the enum ordinal.
                case 4: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Apply_Refer);
                case 5: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Apply_TakeBack);
                case 6: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Audit_Receipt);
                case 7: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Audit_Untread);
                case 8: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Audit_Pass);
                case 9: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Audit_TakeBack);
                case 10: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Over_Over);
                case 11: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Over_UnOver);
                case 12: return WorkProcessType2.ToLocal(WorkProcessType2.DataType.Clear_Data);
                // Indices past 12 have no title.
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
            // Each case must stay in step with GetVerbTitle and ExecuteVerb for the same index.
            switch (Index)
            {
                case 0:
                case 1:
                // The base items 0 to 2 appear only while both user and record are in the apply
                // stage; item 3 is always shown.
                case 2: return (FWorkState == WorkFlowState2.DataType.Apply) && (this.FDataState == DataFlowState2.DataType.Apply);
                case 3: return true;
                // Each step is shown for exactly one work-state and data-state pair. Example:
                // WorkState Apply with DataState ReferForAudit shows index 5 (take back) and index
                // 3, and no other item.
                case 4: return (FWorkState == WorkFlowState2.DataType.Apply) && (this.FDataState == DataFlowState2.DataType.Apply);
                case 5: return (FWorkState == WorkFlowState2.DataType.Apply) && (this.FDataState == DataFlowState2.DataType.ReferForAudit);
                // The auditor receives a record in ReferForAudit; untread and pass (7 and 8) then
                // need DataState Audit.
                case 6: return (FWorkState == WorkFlowState2.DataType.Audit) && (this.FDataState == DataFlowState2.DataType.ReferForAudit);
                case 7: return (FWorkState == WorkFlowState2.DataType.Audit) && (this.FDataState == DataFlowState2.DataType.Audit);
                case 8: return (FWorkState == WorkFlowState2.DataType.Audit) && (this.FDataState == DataFlowState2.DataType.Audit);
                // The auditor's take-back needs the record to be in Pass.
                case 9: return (FWorkState == WorkFlowState2.DataType.Audit) && (this.FDataState == DataFlowState2.DataType.Pass);
                case 10:
                case 11:
                // Admin items depend only on the Admin work state, whatever the record's state.
                case 12: return FWorkState == WorkFlowState2.DataType.Admin;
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
                // Steps 4 to 9 open their Show hook; base items, and the admin items 10 to 12 that
                // act through sub-items, go to the base.
                case 4: ShowApplyRefer(); break;
                case 5: ShowApplyTakeBack(); break;
                case 6: ShowAuditReceipt(); break;
                case 7: ShowAuditUntread(); break;
                case 8: ShowAuditPass(); break;
                case 9: ShowAuditTakeBack(); break;
                // Out-of-range indices also go to the base.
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
                // Inherited items keep the base frame's state.
                case 3: return base.GetVerbStatus(Index);
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                // Workflow and admin items share CanEdit; visibility is what separates them.
                case 12: return this.CanEdit;
                // Indices beyond 12 are always disabled.
                default: return false;
            }
        }
        /// <summary>
        /// 返回子菜单项数目
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override int GetSubVerbCount(int Index)
        {
            // Each admin item has two sub-items: by query result (0) and by set parameters (1).
            if (Index == 10) return 2;
            if (Index == 11) return 2;
            if (Index == 12) return 2;
            // Other indices keep the base sub-menus.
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
            switch (Index)
            {
                case 10:
                    switch (SubIndex)
                    {
                        case 0: return "按查询结果归档";
                        case 1: return "按设置参数归档";
                        // Unknown sub-indices give an empty title.
                        default: return "";
                    }
                case 11:
                    switch (SubIndex)
                    {
                        case 0: return "按查询结果重新归档";
                        case 1: return "按设置参数重新归档";
                        default: return "";
                    }
                case 12:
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
            // Example: Index 11 with SubIndex 0 calls ShowUnOver_ByQuery; any other sub-index
            // under 10 to 12 does nothing.
            switch (Index)
            {
                case 10:
                    switch (SubIndex)
                    {
                        case 0: ShowOver_ByQuery(); break;
                        case 1: ShowOver_ByParams(); break;
                    }
                    // C# allows no fall-through, so each outer case ends with its own break.
                    break;
                case 11:
                    switch (SubIndex)
                    {
                        case 0: ShowUnOver_ByQuery(); break;
                        case 1: ShowUnOver_ByParams(); break;
                    }
                    break;
                case 12:
                    switch (SubIndex)
                    {
                        case 0: ShowClearData_ByQuery(); break;
                        case 1: ShowClearData_ByParams(); break;
                    }
                    break;
                default:
                    // Sub-items of inherited items run in the base frame.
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
                case 10:
                // Sub-items of 10 and 11 are enabled by CanEdit whatever the sub-index; other
                // indices defer to the base.
                case 11: return CanEdit;
                default: return base.GetSubVerbStatus(Index, SubIndex);
            }
        }
        #endregion
        #endregion
    }
}
