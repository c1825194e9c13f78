/*
 * Builds the delegation-member frames and modules. The manage frame lists three pages in Apply,
 * Audit, None order. The apply and audit modules each host five data-state frames in the same
 * order, the query module one frame covering all states, and the admin module one admin frame.
 * Every module shares the delegation-member table name as ModuleName and takes its caption from a
 * WorkFlowState2 value.
 */
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.CardII;

using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 代表团成员 [管理]
    /// </summary>
    public class DelegationMemberManageFrameWin: ManageFrameWin
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public DelegationMemberManageFrameWin()
		{
            // Caption is the display name and FrameName the table name of the delegation member.
            this.Caption = GameEntryIntf.DelegationMember.DisplayName;
            this.FrameName = GameEntryIntf.DelegationMember.TableName;
		}     
        protected override void DoCreateChildren()
        {
            // Page rows 1, 2 and 3 carry the Apply, Audit and None captions, the same order as in
            // the athlete manage frame.
            this.PageTable.Rows.Add(new object[] { 1, WorkFlowState2.ToLoal(WorkFlowState2.DataType.Apply)});
            this.PageTable.Rows.Add(new object[] { 2, WorkFlowState2.ToLoal(WorkFlowState2.DataType.Audit)});
            this.PageTable.Rows.Add(new object[] { 3, WorkFlowState2.ToLoal(WorkFlowState2.DataType.None)});
        }    
    }
    /// <summary>
    /// 代表团成员 [申报]
    /// </summary>
    public class DelegationMemberApplyModuleWin: GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public DelegationMemberApplyModuleWin()
		{
            // Caption matches page 1 of the manage frame.
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Apply);
            this.ModuleName = GameEntryIntf.DelegationMember.TableName;
		}
       
        protected override void DoCreateFrames()
        {
            // Data-state order Apply, ReferForAudit, Audit, Pass, All; the audit module below uses
            // the same order.
            this.AddFrame(new DelegationMember_Apply_Apply_FrameWin());
            this.AddFrame(new DelegationMember_Apply_Refer_FrameWin());
            this.AddFrame(new DelegationMember_Apply_Audit_FrameWin());
            this.AddFrame(new DelegationMember_Apply_Pass_FrameWin());
            this.AddFrame(new DelegationMember_Apply_All_FrameWin());
        }
    }
    /// <summary>
    /// 代表团成员  [审核]
    /// </summary>
    public class DelegationMemberAuditModuleWin : GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public DelegationMemberAuditModuleWin()
		{
            // Caption matches page 2 of the manage frame.
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Audit);
            this.ModuleName = GameEntryIntf.DelegationMember.TableName;
		}

        protected override void DoCreateFrames()
        {
            // Same five data states as the apply module, but with the Audit work state and the
            // audit grant code.
            this.AddFrame(new DelegationMember_Audit_Apply_FrameWin());
            this.AddFrame(new DelegationMember_Audit_Refer_FrameWin());
            this.AddFrame(new DelegationMember_Audit_Audit_FrameWin());
            this.AddFrame(new DelegationMember_Audit_Pass_FrameWin());
            this.AddFrame(new DelegationMember_Audit_All_FrameWin());
        }  
    }
    /// <summary>
    /// 代表团成员 [查询]
    /// </summary>
    public class DelegationMemberQueryModuleWin: GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public DelegationMemberQueryModuleWin()
		{
            // Caption from WorkFlowState2 None, matching page 3.
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.None);
            this.ModuleName = GameEntryIntf.DelegationMember.TableName;
		}
      
        protected override void DoCreateFrames()
        {
            // One frame only, covering all data states.
            this.AddFrame(new DelegationMember_Query_FrameWin());            
        }
    }
    /// <summary>
    /// 代表团成员 [维护]
    /// </summary>
    public class DelegationMemberAdminModuleWin : GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public DelegationMemberAdminModuleWin()
        {
            // Caption from the Admin workflow state; the table name is shared with the other
            // modules.
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Admin);
            this.ModuleName = GameEntryIntf.DelegationMember.TableName;
        }

        protected override void DoCreateFrames()
        {
            // Adds the single admin frame that spans all data states.
            this.AddFrame(new DelegationMember_Admin_FrameWin());
        }
    }
}
