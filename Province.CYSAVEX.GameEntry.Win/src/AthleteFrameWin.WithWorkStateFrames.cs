/*
 * Manages athlete records in the Windows client by opening dialogs for insert, edit, property
 * view, bib, bone update and each workflow step, then reloading the frame's data set when a dialog
 * reports a positive operation count. New athletes are either typed into an edit form or copied
 * from selected registration athletes; the business type and a per-game configuration switch
 * decide which. Each workflow action hands a process form a small handler that forwards every
 * event value to the matching base-frame method. A nested selection frame builds the query of
 * registration athletes not yet entered. The subclasses at the end only set work state, data
 * state, authority code and caption.
 */
using System;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.Registration.Database;
using Province.CYSAVEX.Registration.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class AthleteFrameWin : AthleteFrame
    {
        /// <summary>
        /// Every subclass below chains to this constructor, so all of them get the check-box and
        /// image columns.
        /// </summary>
        public AthleteFrameWin()
            : base()
        {
            ShowCheckBoxColumn = true;
            ShowImageColumn = true;
        }

        /// <summary>
        /// 询问增加运动员信息
        /// </summary>
        /// <returns></returns>
        private Object DoShowInsert()
        {
            // The operation count is read inside the using block, before the edit form is
            // disposed, and returned boxed as the insert result; no reload happens here.
            using (AthleteEditForm frm = new AthleteEditForm(this))
            {
                frm.ShowInsert();
                return frm.OperateCount;
            }
        }

        /// <summary>
        /// 从体协会员中增加运动员
        /// </summary>
        /// <returns></returns>
        private int DoShowInsertFromRegistration()
        {
            // Counts only rows whose insert call returned; if an insert throws, the exception
            // leaves this method before the reload below.
            int count = 0;

            Object[] values = null;

            // The selection frame wraps this frame so its query can use this frame's connection
            // and GameID; both the frame and the form are disposed when selection ends.
            using (SelectFrame pFrame = new SelectFrame(this))
            {
                using (AthleteSelectForm frm = new AthleteSelectForm(pFrame))
                {
                    // Returns the chosen rows and fills values, whose first two entries are read
                    // below as province and game IDs.
                    DataGridViewRowList rowList = frm.ShowSelect(out values);
                    // A null or empty row list skips the loop, so count stays 0 and no reload
                    // occurs.
                    if (!Object.ReferenceEquals(rowList, null) && rowList.Count > 0)
                    {
                        // Both IDs go through ToString and Convert.ToInt32, so a non-numeric value
                        // throws FormatException before any row is inserted.
                        int provinceID = Convert.ToInt32(values[0].ToString());
                        int gameID = Convert.ToInt32(values[1].ToString());
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            // The registration athlete's key is read from the row cell named by
                            // the registration ID field.
                            int regAthleteID = Convert.ToInt32(rowList[i].Cells[RegistrationIntf.RegAthlete.ID.FieldName].Value.ToString());
                            // Under BusinessType2 the registration record is loaded and its fields
                            // are passed one by one, with fixed 0, empty-string and 0 arguments in
                            // three positions; otherwise the copy is delegated to
                            // InsertFromRegAthlete, which receives both the game ID chosen in the
                            // dialog and this frame's own GameID.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                //增加运动员的信息
                                RegAthleteInfo Info = new RegAthleteInfo(Connection, regAthleteID);
                                ((AthleteIntf)TableIntf).Insert(Connection,
                                    Info.Code,
                                    Info.Name,
                                    Info.Gender,
                                    Info.Birthday,
                                    Info.NationID,
                                    Info.GrantDept,
                                    Info.Address,
                                    Info.Link,
                                    Info.Height,
                                    Info.Weight,
                                    Info.CountyID,
                                    Info.RegCode,
                                    Info.TechRank,
                                    Info.Bone,
                                    gameID,
                                    provinceID,
                                    0,
                                    "",
                                    Connection.UserInfo.ID,
                                    Info.IDPhoto,
                                    Info.Photo,
                                    0);
                            }
                            else
                            {
                                //增加运动员的信息
                                ((AthleteIntf)TableIntf).InsertFromRegAthlete(Connection, gameID, regAthleteID, provinceID, Connection.UserInfo.ID, GameID);
                            }
                            count++;
                        }
                    }
                }
            }

            // The data set is reloaded once after all inserts rather than once per row.
            if (count > 0) FillDataSet();

            return count;
        }

        public override Object CreateWorkForm()
        {
            // The browse form is bound to this frame, so it shares its connection and state.
            return new AthleteBrowseForm(this);
        }

        public override Object ShowInsert()
        {
            // BusinessType2 always copies from registration; otherwise the game's data-source
            // switch decides. For example, when the switch equals the registration value, the
            // selected registration athletes are copied and an int count is returned; any other
            // value opens the manual edit form.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return DoShowInsertFromRegistration();
            }
            else
            {
                if (GameConfigGlobal.Get_Switch_AthleteData_Source_Value(Connection, GameID) == GameConfigGlobal.Switch_AthleteData_Source_Registration)
                {
                    return DoShowInsertFromRegistration();
                }
                else
                {
                    return DoShowInsert();
                }
            }
        }

        public override Object ShowUpdate()
        {
            // Unlike the insert-from-registration path, this method does not reload the data set
            // itself.
            using (AthleteEditForm frm = new AthleteEditForm(this))
            {
                frm.ShowUpdate();
                return frm.OperateCount;
            }
        }

        public override Object ShowProperty()
        {
            using (AthletePropertyForm frm = new AthletePropertyForm(this))
            {
                frm.ShowProperty();
                // Always returns null, whatever the property form did.
                return null;
            }
        }

        /// <summary>
        /// Adapts the ValueEventHandler signature to the base ApplyRefer call; the process form
        /// raises it with each value to process.
        /// </summary>
        private void _ApplyRefer(Object sender, ValueEventArgs e)
        {
            ApplyRefer(e.Value);
        }

        public override void ShowApplyRefer()
        {
            // Every process-form action follows this pattern: pass a forwarding handler and the
            // process type, then reload only if OperCount is above zero.
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_ApplyRefer), WorkProcessType2.DataType.Apply_Refer);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        /// <summary>
        /// Forwards each value from the process form to the base ApplyTakeBack.
        /// </summary>
        private void _ApplyTakeBack(Object sender, ValueEventArgs e)
        {
            ApplyTakeBack(e.Value);
        }

        public override void ShowApplyTakeBack()
        {
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_ApplyTakeBack), WorkProcessType2.DataType.Apply_TakeBack);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        /// <summary>
        /// Forwards each value from the process form to the base AuditReceipt.
        /// </summary>
        private void _AuditReceipt(Object sender, ValueEventArgs e)
        {
            AuditReceipt(e.Value);
        }

        public override void ShowAuditReceipt()
        {
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_AuditReceipt), WorkProcessType2.DataType.Audit_Receipt);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        /// <summary>
        /// Forwards each value from the process form to the base AuditUntread.
        /// </summary>
        private void _AuditUntread(Object sender, ValueEventArgs e)
        {
            AuditUntread(e.Value);
        }

        public override void ShowAuditUntread()
        {
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_AuditUntread), WorkProcessType2.DataType.Audit_Untread);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        /// <summary>
        /// Forwards each value from the process form to the base AuditPass.
        /// </summary>
        private void _AuditPass(Object sender, ValueEventArgs e)
        {
            AuditPass(e.Value);
        }

        public override void ShowAuditPass()
        {
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_AuditPass), WorkProcessType2.DataType.Audit_Pass);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        /// <summary>
        /// Forwards each value from the process form to the base AuditTakeBack.
        /// </summary>
        private void _AuditTakeBack(Object sender, ValueEventArgs e)
        {
            AuditTakeBack(e.Value);
        }

        public override void ShowAuditTakeBack()
        {
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_AuditTakeBack), WorkProcessType2.DataType.Audit_TakeBack);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        /// <summary>
        /// Forwards each value from the process form to the base ClearData; shared only by the
        /// query-based clear below.
        /// </summary>
        private void _ClearData(Object sender, ValueEventArgs e)
        {
            ClearData(e.Value);
        }

        public override void ShowClearData_ByQuery()
        {
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_ClearData), WorkProcessType2.DataType.Clear_Data);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        public override void ShowClearData_ByParams()
        {
            // The by-parameters variant uses a dedicated form that performs the clear itself; this
            // frame only reloads afterwards.
            using (AthleteClearDataForm frm = new AthleteClearDataForm(this))
            {
                frm.ShowDialog();
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        /// <summary>
        /// Forwards each value from the process form to the base Over.
        /// </summary>
        private void _Over(Object sender, ValueEventArgs e)
        {
            Over(e.Value);
        }

        public override void ShowOver_ByQuery()
        {
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_Over), WorkProcessType2.DataType.Over_Over);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        public override void ShowOver_ByParams()
        {
            // Like the clear form, this dialog does the work itself, and OperCount decides whether
            // to reload.
            using (AthleteOverForm frm = new AthleteOverForm(this))
            {
                frm.ShowDialog();
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        /// <summary>
        /// Forwards each value from the process form to the base UnOver.
        /// </summary>
        private void _UnOver(Object sender, ValueEventArgs e)
        {
            UnOver(e.Value);
        }

        public override void ShowUnOver_ByQuery()
        {
            using (AthleteProcessForm frm = new AthleteProcessForm(this))
            {
                frm.ShowProcess(new ValueEventHandler(_UnOver), WorkProcessType2.DataType.Over_UnOver);
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        public override void ShowUnOver_ByParams()
        {
            using (AthleteUnOverForm frm = new AthleteUnOverForm(this))
            {
                frm.ShowDialog();
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        public override void ShowBib()
        {
            // The bib form reports its own operation count, which decides the reload.
            using (AthleteBibForm frm = new AthleteBibForm(this))
            {
                frm.ShowDialog();
                if (frm.OperCount > 0) FillDataSet();
            }
        }

        public override void ShowUpdateBone()
        {
            // No reload follows the bone update, so the grid shows the earlier values until it is
            // next filled.
            using (AthleteUpdateBoneForm frm = new AthleteUpdateBoneForm(this))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Lists registration athletes that have not yet been entered, for the
        /// insert-from-registration dialog.
        /// </summary>
        public class SelectFrame : RegAthleteFrame
        {
            /// <summary>
            /// The owning athlete frame, used for its GameID when building the query.
            /// </summary>
            private AthleteFrame FMainFrame;
            public SelectFrame(AthleteFrame frame)
            {
                FMainFrame = frame;
                PageMode = false;
                ShowCheckBoxColumn = true;
                ShowImageColumn = true;
                // The connection is taken from the owning frame, so the selection query runs on
                // the same connection as the inserts that follow.
                Connection = frame.Connection;
            }

            public override String GetCommandText()
            {
                String commandText;
                // BusinessType2 lists unentered registration athletes without a game filter; other
                // business types restrict the list by the owning frame's GameID.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    commandText = GameEntryIntf.Athlete.GetCommandText_UnEntry_ByRegistration(Connection.ProviderType);
                }
                else
                {
                    commandText = GameEntryIntf.Athlete.GetCommandText_UnEntry_ByRegistration_ByGameID(Connection.ProviderType, FMainFrame.GameID);
                }

                // When a filter callback is set, its text is appended unchanged after a subquery
                // wrapper; the "where 1 = 1" lets the filter begin with "and". For example, a
                // filter " and X = 1" yields "select * from ( ...base query... ) T where 1 = 1 and
                // X = 1".
                if (!Object.ReferenceEquals(GetValueEvent, null))
                {
                    String whereFilter = GetValueEvent(this, null).ToString();
                    commandText = " select * from ( "
                        + commandText
                        + " ) T where 1 = 1 "
                        + whereFilter;
                }

                return commandText;
            }

            /// <summary>
            /// Exposes the owning frame's GameID rather than storing a copy, so it tracks that
            /// frame's value.
            /// </summary>
            public int GameID
            {
                get { return FMainFrame.GameID; }
            }
        }
    }

    /// <summary>
    /// Base for the apply-side menu entries: fixes the work state and authority code, leaving the
    /// data state to each subclass.
    /// </summary>
    public class Athlete_Apply_FrameWin : AthleteFrameWin
    {
        public Athlete_Apply_FrameWin()
            : base()
        {
            WorkState = WorkFlowState2.DataType.Apply;//工作流状态
            AuthorityCode = GameEntryIntf.GrantCode.Athlete_Apply;//权限类别
        }
    }

    public class Athlete_Apply_Apply_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_Apply_FrameWin()
            : base()
        {
            // DataState is set before Caption because the caption is the localized name of that
            // data state; the same order holds in each subclass below.
            DataState = DataFlowState2.DataType.Apply;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Apply_Refer_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_Refer_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.ReferForAudit;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Apply_Audit_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_Audit_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.Audit;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Apply_Pass_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_Pass_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.Pass;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Apply_All_FrameWin : Athlete_Apply_FrameWin
    {
        public Athlete_Apply_All_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.All;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    /// <summary>
    /// Base for the audit-side menu entries, with the audit work state and authority code.
    /// </summary>
    public class Athlete_Audit_FrameWin : AthleteFrameWin
    {
        public Athlete_Audit_FrameWin()
            : base()
        {
            WorkState = WorkFlowState2.DataType.Audit;//工作流状态
            AuthorityCode = GameEntryIntf.GrantCode.Athlete_Audit;//权限类别
        }
    }

    public class Athlete_Audit_Apply_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_Apply_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.Apply;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Audit_Refer_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_Refer_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.ReferForAudit;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Audit_Audit_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_Audit_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.Audit;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Audit_Pass_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_Pass_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.Pass;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Audit_All_FrameWin : Athlete_Audit_FrameWin
    {
        public Athlete_Audit_All_FrameWin()
            : base()
        {
            DataState = DataFlowState2.DataType.All;//数据流状态
            Caption = DataFlowState2.ToLocal(DataState);
        }
    }

    public class Athlete_Query_FrameWin : AthleteFrameWin
    {
        public Athlete_Query_FrameWin()
            : base()
        {
            WorkState = WorkFlowState2.DataType.None;//工作流状态
            AuthorityCode = GameEntryIntf.GrantCode.Athlete_Query;//权限类别
            DataState = DataFlowState2.DataType.All;//数据流状态
            // Unlike the apply and audit frames, the caption here comes from the work state, not
            // the data state.
            Caption = WorkFlowState2.ToLoal(WorkState);
        }
    }

    /// <summary>
    /// The admin frame sets no caption in its constructor and shows data in all states.
    /// </summary>
    public class Athlete_Admin_FrameWin : AthleteFrameWin
    {
        public Athlete_Admin_FrameWin()
            : base()
        {
            WorkState = WorkFlowState2.DataType.Admin;//工作流状态
            DataState = DataFlowState2.DataType.All;//数据流状态
            AuthorityCode = GameEntryIntf.GrantCode.Athlete_Admin;//权限类别
        }
    }
}
