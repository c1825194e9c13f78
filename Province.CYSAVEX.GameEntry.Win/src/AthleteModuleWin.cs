/*
 * Builds the athlete module tree. AthleteManageModuleWin chooses its layout from HasChild: with
 * children it shows AthleteManageFrameWin and creates apply, audit and query child modules by
 * index, each given the parent's GameID; without children it shows only Athlete_Admin_FrameWin and
 * creates no child module. The apply and audit modules host five data-state frames in the same
 * order, the query module one frame, and AthleteAdminModuleWin the admin frame on its own.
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
    /// 运动员管理
    /// </summary>
    public class AthleteManageModuleWin : GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public AthleteManageModuleWin()
		{
            // Stage child modules are used only at Work limit level. At any other level this
            // module shows just the Admin frame and creates no children.
            this.HasChild = FrameworkGlobal.LimitLevel == LimitLevel.DataType.Work;

            // Caption takes the athlete display name, while ModuleName takes the table name that
            // every athlete module in this file shares; only their captions differ.
            this.Caption = GameEntryIntf.Athlete.DisplayName;
            this.ModuleName = GameEntryIntf.Athlete.TableName;
		}
        protected override void DoCreateFrames()
        {
            // Reads the same HasChild flag as DoCreateChildModule, so the frame chosen here
            // matches whether child modules exist.
            if (this.HasChild)
            {
                this.AddFrame(new AthleteManageFrameWin());
            }
            else
            {
                this.AddFrame(new Athlete_Admin_FrameWin());
            }
        }
        /// <summary>
        /// Maps CreateIndex to a child module: 0 gives apply, 1 audit and 2 query.
        /// </summary>
        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            if (this.HasChild)
            {
                GameChildModule module;

                switch (CreateIndex)
                {
                    case 0: module = new AthleteApplyModuleWin(); break;
                    case 1: module = new AthleteAuditModuleWin(); break;
                    case 2: module = new AthleteQueryModuleWin(); break;
                    default:
                        // Any other index yields a plain GameChildModule instead of null, so the
                        // caller still gets an object that carries GameID.
                        module = new GameChildModule();
                        break;
                }
                // Copies the parent's GameID onto the child, the fallback module included, so all
                // children work on the same game.
                module.GameID = this.GameID;
                return module;
            }
            else
            {
                // Without children no index produces a module, so callers must accept null here.
                return null;
            }
        }
    }
    /// <summary>
    /// 运动员 [管理]
    /// </summary>
    public class AthleteManageFrameWin: ManageFrameWin
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public AthleteManageFrameWin()
		{
            this.Caption = GameEntryIntf.Athlete.DisplayName;
            this.FrameName = GameEntryIntf.Athlete.TableName;
		}     
        protected override void DoCreateChildren()
        {
            // Each row pairs a page number with a caption from WorkFlowState2.ToLoal; pages 1, 2
            // and 3 are Apply, Audit and None, the same order as child indexes 0, 1 and 2 in the
            // manage module.
            this.PageTable.Rows.Add(new object[] { 1, WorkFlowState2.ToLoal(WorkFlowState2.DataType.Apply) });
            this.PageTable.Rows.Add(new object[] { 2, WorkFlowState2.ToLoal(WorkFlowState2.DataType.Audit) });
            this.PageTable.Rows.Add(new object[] { 3, WorkFlowState2.ToLoal(WorkFlowState2.DataType.None) });
        }
    }
    /// <summary>
    /// 运动员 [申报]
    /// </summary>
    public class AthleteApplyModuleWin: GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public AthleteApplyModuleWin()
		{
            // Caption uses the Apply workflow state, the same text the manage frame shows on page
            // 1.
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Apply);
            this.ModuleName = GameEntryIntf.Athlete.TableName;
		}
       
        protected override void DoCreateFrames()
        {
            // Frames are added in data-state order Apply, ReferForAudit, Audit, Pass, All; the
            // audit module adds its frames in this same order.
            this.AddFrame(new Athlete_Apply_Apply_FrameWin());
            this.AddFrame(new Athlete_Apply_Refer_FrameWin());
            this.AddFrame(new Athlete_Apply_Audit_FrameWin());
            this.AddFrame(new Athlete_Apply_Pass_FrameWin());
            this.AddFrame(new Athlete_Apply_All_FrameWin());
        }
    }
    /// <summary>
    /// 运动员  [审核]
    /// </summary>
    public class AthleteAuditModuleWin : GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public AthleteAuditModuleWin()
		{
            // Caption uses the Audit workflow state, matching page 2 of the manage frame.
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Audit);
            this.ModuleName = GameEntryIntf.Athlete.TableName;
		}

        protected override void DoCreateFrames()
        {
            // Same five data states as the apply module, but these frames carry the Audit work
            // state and the audit grant code.
            this.AddFrame(new Athlete_Audit_Apply_FrameWin());
            this.AddFrame(new Athlete_Audit_Refer_FrameWin());
            this.AddFrame(new Athlete_Audit_Audit_FrameWin());
            this.AddFrame(new Athlete_Audit_Pass_FrameWin());
            this.AddFrame(new Athlete_Audit_All_FrameWin());
        }
       
    }
    /// <summary>
    /// 运动员 [查询]
    /// </summary>
    public class AthleteQueryModuleWin: GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public AthleteQueryModuleWin()
		{
            // Caption uses WorkFlowState2 None, matching page 3 of the manage frame.
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.None);
            this.ModuleName = GameEntryIntf.Athlete.TableName;
		}
      
        protected override void DoCreateFrames()
        {
            // Unlike the apply and audit modules, this module holds one frame that covers all data
            // states.
            this.AddFrame(new Athlete_Query_FrameWin());            
        }
    }
    /// <summary>
    /// 运动员 [维护]
    /// </summary>
    public class AthleteAdminModuleWin : GameChildModule
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public AthleteAdminModuleWin()
        {
            // Not produced by the manage module's index switch; this module stands alone with the
            // Admin caption.
            this.Caption = WorkFlowState2.ToLoal(WorkFlowState2.DataType.Admin);
            this.ModuleName = GameEntryIntf.Athlete.TableName;
        }

        protected override void DoCreateFrames()
        {
            // Same frame class the manage module shows when HasChild is false.
            this.AddFrame(new Athlete_Admin_FrameWin());
        }
    }
}
