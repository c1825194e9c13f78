/*
 * Builds the entry module tree. At the Work limit level the module gets a manage frame with three
 * pages, and the child modules are created by index: apply, audit and query. At any other level it
 * holds one admin frame and creates no children. The apply and audit modules each hold five
 * frames, one per data state, and the query module holds one frame. EntryAdminModuleWin is not
 * created anywhere in this file.
 */
using System.Windows.Forms;

using Synelix.Framework;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 报名管理
    /// </summary>
    public class EntryManageModuleWin : GameChildModule
    {
        public EntryManageModuleWin()
            : base()
        {
            // Child modules are used only when the framework limit level is Work; otherwise a
            // single admin frame stands in for the apply, audit and query split.
            this.HasChild = (FrameworkGlobal.LimitLevel == LimitLevel.DataType.Work);
            this.Caption = GameEntryIntf.Entry.DisplayName;
            this.ModuleName = GameEntryIntf.Entry.TableName;
        }

        /// <summary>
        /// Depends on HasChild having been set in the constructor, which runs before the frames are
        /// created.
        /// </summary>
        protected override void DoCreateFrames()
        {
            if (this.HasChild)
                this.AddFrame(new EntryManageFrameWin());
            else
                this.AddFrame(new Entry_Admin_FrameWin());
        }

        /// <summary>
        /// Index 0 gives the apply module, 1 the audit module and 2 the query module; any other
        /// index gives a bare GameChildModule. The method returns null when HasChild is false.
        /// </summary>
        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            GameChildModule Result;

            if (this.HasChild)
            {
                switch (CreateIndex)
                {
                    case 0: Result = new EntryApplyModuleWin(); break;
                    case 1: Result = new EntryAuditModuleWin(); break;
                    case 2: Result = new EntryQueryModuleWin(); break;
                    default: Result = new GameChildModule(); break;
                }

                // The GameID is copied when the child is created, so a later change on this module
                // does not reach children that already exist.
                Result.GameID = this.GameID;

                return Result;
            }

            return null;
        }
    }

    public class EntryManageFrameWin : Synelix.Framework.Win.ManageFrameWin
    {
        public EntryManageFrameWin()
            : base()
        {
            this.Caption = GameEntryIntf.Entry.DisplayName;
            this.FrameName = GameEntryIntf.Entry.TableName;
        }

        /// <summary>
        /// Adds one page row per stage, numbered 1 to 3, in the same order as child indexes 0 to 2
        /// in DoCreateChildModule.
        /// </summary>
        protected override void DoCreateChildren()
        {
            this.PageTable.Rows.Add(1, WorkFlowState2.ToLoal(WorkFlowState2.DataType.Apply));
            this.PageTable.Rows.Add(2, WorkFlowState2.ToLoal(WorkFlowState2.DataType.Audit));
            this.PageTable.Rows.Add(3, WorkFlowState2.ToLoal(WorkFlowState2.DataType.None));
        }
    }

    public class EntryApplyModuleWin : GameChildModule
    {
        public EntryApplyModuleWin()
            : base()
        {
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Apply);
            this.ModuleName = GameEntryIntf.Entry.TableName;
        }

        protected override void DoCreateFrames()
        {
            // Frames are added in the order apply, refer-for-audit, audit, pass and all, and each
            // one fixes its own DataState and caption.
            this.AddFrame(new Entry_Apply_Apply_FrameWin());
            this.AddFrame(new Entry_Apply_Refer_FrameWin());
            this.AddFrame(new Entry_Apply_Audit_FrameWin());
            this.AddFrame(new Entry_Apply_Pass_FrameWin());
            this.AddFrame(new Entry_Apply_All_FrameWin());
        }
    }

    public class EntryAuditModuleWin : GameChildModule
    {
        public EntryAuditModuleWin()
            : base()
        {
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Audit);
            this.ModuleName = GameEntryIntf.Entry.TableName;
        }

        protected override void DoCreateFrames()
        {
            // Same order of data states as the apply module, but with the audit-stage frames and
            // the audit grant code.
            this.AddFrame(new Entry_Audit_Apply_FrameWin());
            this.AddFrame(new Entry_Audit_Refer_FrameWin());
            this.AddFrame(new Entry_Audit_Audit_FrameWin());
            this.AddFrame(new Entry_Audit_Pass_FrameWin());
            this.AddFrame(new Entry_Audit_All_FrameWin());
        }
    }

    public class EntryQueryModuleWin : GameChildModule
    {
        public EntryQueryModuleWin()
            : base()
        {
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.None);
            this.ModuleName = GameEntryIntf.Entry.TableName;
        }

        protected override void DoCreateFrames()
        {
            this.AddFrame(new Entry_Query_FrameWin());
        }
    }

    /// <summary>
    /// Holds only the admin frame, the same one the manage module uses when the limit level is not
    /// Work.
    /// </summary>
    public class EntryAdminModuleWin : GameChildModule
    {
        public EntryAdminModuleWin()
            : base()
        {
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Admin);
            this.ModuleName = GameEntryIntf.Entry.TableName;
        }

        protected override void DoCreateFrames()
        {
            this.AddFrame(new Entry_Admin_FrameWin());
        }
    }
}
