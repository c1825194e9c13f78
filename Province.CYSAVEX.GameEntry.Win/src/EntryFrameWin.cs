/*
 * Provides the Windows entry frame: EntryFrameWin opens edit, property and process dialogs for the
 * base EntryFrame, and owns two nested data-set frames that are built on first use. The nested
 * frames take the parent's Connection. Entry_Member also reads the parent's GameID each time it
 * builds its query. Most batch actions share one pattern: a private handler passes each value that
 * EntryProcessForm raises on to the matching base-class operation, and the data set is refilled
 * only when the form reports at least one operation. The subclasses at the end only set WorkState,
 * AuthorityCode, DataState and Caption: a base class per workflow stage, then one class per data
 * state.
 */
using System;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Framework;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class EntryFrameWin : EntryFrame
    {
        /// <summary>
        /// Lists athletes for a chosen event item and delegation; GetCommandText reads the three
        /// private fields on every call, so property changes take effect the next time the command
        /// text is built.
        /// </summary>
        public class Entry_Athlete : BSDataSetFrame
        {
            private EntryFrameWin FParentEntryFrame;

            /// <summary>
            /// Not set in the constructor, so it keeps the enum's default value until the
            /// EntryAgeGroupType property is assigned.
            /// </summary>
            private EntryAgeGroupType.DataType FEntryAgeGroupType;
            private Int32 FDelegationID;
            private Int32 FEventItemID;

            public Entry_Athlete(EntryFrameWin frame)
                : base()
            {
                this.TableIntf = GameEntryIntf.Athlete;
                this.PageMode = false;
                this.ShowCheckBoxColumn = false;
                this.ShowImageColumn = true;

                FParentEntryFrame = frame;
                // The connection is copied once here; because AthleteList creates this frame
                // lazily, the parent's Connection must already be set on first access.
                this.Connection = FParentEntryFrame.Connection;

                this.FDelegationID = 0;
                this.FEventItemID = 0;

                // Called after TableIntf and Connection are assigned, so the data set is created
                // with both in place.
                this.CreateDataSet();
            }

            /// <summary>
            /// Picks the un-entered member query by age-group type: etBirthday gives the birthday
            /// variant, etDetectionDate the bone variant, and any other value the plain variant;
            /// each gets the provider type, event item and delegation.
            /// </summary>
            public override string GetCommandText()
            {
                switch (FEntryAgeGroupType)
                {
                    case Province.CYSAVEX.GameManage.Database.EntryAgeGroupType.DataType.etBirthday:
                        return GameEntryIntf.EntryMember.GetCommandText_ByUnEntry_ByBirthday(Connection.ProviderType, FEventItemID, FDelegationID);
                    case Province.CYSAVEX.GameManage.Database.EntryAgeGroupType.DataType.etDetectionDate:
                        return GameEntryIntf.EntryMember.GetCommandText_ByUnEntry_ByBone(Connection.ProviderType, FEventItemID, FDelegationID);
                    default:
                        return GameEntryIntf.EntryMember.GetCommandText_ByUnEntry(Connection.ProviderType, FEventItemID, FDelegationID);
                }
            }

            public Int32 DelegationID
            {
                get { return FDelegationID; }
                set { FDelegationID = value; }
            }

            public Int32 EventItemID
            {
                get { return FEventItemID; }
                set { FEventItemID = value; }
            }

            public EntryAgeGroupType.DataType EntryAgeGroupType
            {
                get { return FEntryAgeGroupType; }
                set { FEntryAgeGroupType = value; }
            }
        }

        /// <summary>
        /// Lists the members of one entry, chosen by EntryID, which stays 0 until set.
        /// </summary>
        public class Entry_Member : BSDataSetFrame
        {
            private EntryFrameWin FParentEntryFrame;

            private Int32 FEntryID;

            public Entry_Member(EntryFrameWin frame)
                : base()
            {
                this.TableIntf = GameEntryIntf.EntryMember;
                this.PageMode = false;
                this.ShowCheckBoxColumn = false;
                this.ShowImageColumn = true;

                FParentEntryFrame = frame;
                this.Connection = FParentEntryFrame.Connection;

                this.FEntryID = 0;

                this.CreateDataSet();
            }

            /// <summary>
            /// Under BusinessType2 the query filters only by entry ID; every other business type
            /// also filters by the parent frame's GameID, read when this method runs.
            /// </summary>
            public override string GetCommandText()
            {
                switch (FrameworkGlobal.BusinessType)
                {
                    case BusinessType.DataType.BusinessType2:
                        return GameEntryIntf.EntryMember.GetCommandText_ByEntryID(Connection.ProviderType, FEntryID);
                    default:
                        return GameEntryIntf.EntryMember.GetCommandText_ByEntryID_ByGameID(Connection.ProviderType, FEntryID, ((EntryFrameWin)this.FParentEntryFrame).GameID);
                }
            }

            public Int32 EntryID
            {
                get { return FEntryID; }
                set { FEntryID = value; }
            }
        }

        /// <summary>
        /// Each is created on first read of its property and then reused for the life of this
        /// frame.
        /// </summary>
        private Entry_Athlete FAthleteList;
        private Entry_Member FMemberList;

        public EntryFrameWin()
            : base()
        {
            // The main frame shows a check box column; the nested lists turn theirs off.
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        public Entry_Athlete AthleteList
        {
            get
            {
                if (object.ReferenceEquals(FAthleteList, null))
                    FAthleteList = new Entry_Athlete(this);

                return FAthleteList;
            }
        }

        public Entry_Member MemberList
        {
            get
            {
                if (object.ReferenceEquals(FMemberList, null))
                    FMemberList = new Entry_Member(this);

                return FMemberList;
            }
        }

        /// <summary>
        /// The browse form receives this frame, so it works on the same data set and connection.
        /// </summary>
        public override object CreateWorkForm()
        {
            return new EntryBrowseForm(this);
        }

        /// <summary>
        /// Opens a modal EntryEditForm in insert mode, disposes it on return and hands back its
        /// OperateCount boxed as object.
        /// </summary>
        public override object ShowInsert()
        {
            using (EntryEditForm OperateForm = new EntryEditForm(this))
            {
                OperateForm.ShowInsert(null);

                return OperateForm.OperateCount;
            }
        }

        /// <summary>
        /// Same as ShowInsert but opens the edit form in update mode.
        /// </summary>
        public override object ShowUpdate()
        {
            using (EntryEditForm OperateForm = new EntryEditForm(this))
            {
                OperateForm.ShowUpdate(null);

                return OperateForm.OperateCount;
            }
        }

        /// <summary>
        /// Opens EntryPropertyForm in property mode and returns its OperateCount after disposing
        /// it.
        /// </summary>
        public override object ShowProperty()
        {
            using (EntryPropertyForm OperateForm = new EntryPropertyForm(this))
            {
                OperateForm.ShowProperty(null);

                return OperateForm.OperateCount;
            }
        }

        /// <summary>
        /// Adapts ApplyRefer to the ValueEventHandler signature, so EntryProcessForm can call it
        /// with e.Value.
        /// </summary>
        private void _ApplyRefer(object sender, ValueEventArgs e)
        {
            this.ApplyRefer(e.Value);
        }

        /// <summary>
        /// EntryProcessForm drives the run, calls _ApplyRefer through the delegate and is told the
        /// Apply_Refer process type; the using block disposes the form before this method returns.
        /// </summary>
        public override void ShowApplyRefer()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_ApplyRefer), WorkProcessType2.DataType.Apply_Refer);

                // Refills only when the form counted operations, so a run that did nothing leaves
                // the grid as it was.
                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Forwards the value from the process form to ApplyTakeBack.
        /// </summary>
        private void _ApplyTakeBack(object sender, ValueEventArgs e)
        {
            this.ApplyTakeBack(e.Value);
        }

        /// <summary>
        /// Same pattern as ShowApplyRefer, with the Apply_TakeBack process type.
        /// </summary>
        public override void ShowApplyTakeBack()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_ApplyTakeBack), WorkProcessType2.DataType.Apply_TakeBack);

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Forwards the value from the process form to AuditReceipt.
        /// </summary>
        private void _AuditReceipt(object sender, ValueEventArgs e)
        {
            this.AuditReceipt(e.Value);
        }

        /// <summary>
        /// Runs the Audit_Receipt process and refills only if at least one operation was counted.
        /// </summary>
        public override void ShowAuditReceipt()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_AuditReceipt), WorkProcessType2.DataType.Audit_Receipt);

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Forwards the value from the process form to AuditUntread.
        /// </summary>
        private void _AuditUntread(object sender, ValueEventArgs e)
        {
            this.AuditUntread(e.Value);
        }

        /// <summary>
        /// Runs the Audit_Untread process and refills the data set when OperCount is above zero.
        /// </summary>
        public override void ShowAuditUntread()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_AuditUntread), WorkProcessType2.DataType.Audit_Untread);

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Forwards the value from the process form to AuditPass.
        /// </summary>
        private void _AuditPass(object sender, ValueEventArgs e)
        {
            this.AuditPass(e.Value);
        }

        /// <summary>
        /// Runs the Audit_Pass process through the shared process form.
        /// </summary>
        public override void ShowAuditPass()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_AuditPass), WorkProcessType2.DataType.Audit_Pass);

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Forwards the value from the process form to AuditTakeBack.
        /// </summary>
        private void _AuditTakeBack(object sender, ValueEventArgs e)
        {
            this.AuditTakeBack(e.Value);
        }

        /// <summary>
        /// Runs the Audit_TakeBack process and refills the data set after any counted operation.
        /// </summary>
        public override void ShowAuditTakeBack()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_AuditTakeBack), WorkProcessType2.DataType.Audit_TakeBack);

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Forwards the value from the process form to ClearData.
        /// </summary>
        private void _ClearData(object sender, ValueEventArgs e)
        {
            this.ClearData(e.Value);
        }

        /// <summary>
        /// The query variant of clearing uses the shared process form with the Clear_Data type.
        /// </summary>
        public override void ShowClearData_ByQuery()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_ClearData), WorkProcessType2.DataType.Clear_Data);

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// The parameter variant uses EntryClearDataForm through a plain ShowDialog instead of a
        /// handler delegate, and still refills only when its OperCount is above zero.
        /// </summary>
        public override void ShowClearData_ByParams()
        {
            using (EntryClearDataForm ProcessForm = new EntryClearDataForm(this))
            {
                ProcessForm.ShowDialog();

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Forwards the value from the process form to Over.
        /// </summary>
        private void _Over(object sender, ValueEventArgs e)
        {
            this.Over(e.Value);
        }

        /// <summary>
        /// Runs the Over_Over process through the shared process form.
        /// </summary>
        public override void ShowOver_ByQuery()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_Over), WorkProcessType2.DataType.Over_Over);

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Collects the parameters in EntryOverForm and reads its OperCount after the dialog
        /// closes.
        /// </summary>
        public override void ShowOver_ByParams()
        {
            using (EntryOverForm ProcessForm = new EntryOverForm(this))
            {
                ProcessForm.ShowDialog();

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Forwards the value from the process form to UnOver.
        /// </summary>
        private void _UnOver(object sender, ValueEventArgs e)
        {
            this.UnOver(e.Value);
        }

        /// <summary>
        /// Runs the Over_UnOver process through the shared process form.
        /// </summary>
        public override void ShowUnOver_ByQuery()
        {
            using (EntryProcessForm ProcessForm = new EntryProcessForm(this))
            {
                ProcessForm.ShowProcess(new ValueEventHandler(_UnOver), WorkProcessType2.DataType.Over_UnOver);

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }

        /// <summary>
        /// Collects the parameters in EntryUnOverForm and refills the data set when the dialog
        /// counted operations.
        /// </summary>
        public override void ShowUnOver_ByParams()
        {
            using (EntryUnOverForm ProcessForm = new EntryUnOverForm(this))
            {
                ProcessForm.ShowDialog();

                if (ProcessForm.OperCount > 0)
                    this.FillDataSet();
            }
        }
    }

    /// <summary>
    /// Fixes the Apply workflow stage and its grant code; each subclass adds only a data state and
    /// a caption.
    /// </summary>
    public class Entry_Apply_FrameWin : EntryFrameWin
    {
        public Entry_Apply_FrameWin()
            : base()
        {
            this.WorkState = WorkFlowState2.DataType.Apply;
            this.AuthorityCode = GameEntryIntf.GrantCode.Entry_Apply;
        }
    }

    public class Entry_Apply_Apply_FrameWin : Entry_Apply_FrameWin
    {
        public Entry_Apply_Apply_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.Apply;
            // The caption is derived from DataState, so it has to be assigned after the line
            // above.
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    public class Entry_Apply_Refer_FrameWin : Entry_Apply_FrameWin
    {
        public Entry_Apply_Refer_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.ReferForAudit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    public class Entry_Apply_Audit_FrameWin : Entry_Apply_FrameWin
    {
        public Entry_Apply_Audit_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.Audit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    public class Entry_Apply_Pass_FrameWin : Entry_Apply_FrameWin
    {
        public Entry_Apply_Pass_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.Pass;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    public class Entry_Apply_All_FrameWin : Entry_Apply_FrameWin
    {
        public Entry_Apply_All_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.All;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// Fixes the Audit workflow stage and its grant code; each subclass chooses the data state it
    /// shows.
    /// </summary>
    public class Entry_Audit_FrameWin : EntryFrameWin
    {
        public Entry_Audit_FrameWin()
            : base()
        {
            this.WorkState = WorkFlowState2.DataType.Audit;
            this.AuthorityCode = GameEntryIntf.GrantCode.Entry_Audit;
        }
    }

    public class Entry_Audit_Apply_FrameWin : Entry_Audit_FrameWin
    {
        public Entry_Audit_Apply_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.Apply;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    public class Entry_Audit_Refer_FrameWin : Entry_Audit_FrameWin
    {
        public Entry_Audit_Refer_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.ReferForAudit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    public class Entry_Audit_Audit_FrameWin : Entry_Audit_FrameWin
    {
        public Entry_Audit_Audit_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.Audit;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    public class Entry_Audit_Pass_FrameWin : Entry_Audit_FrameWin
    {
        public Entry_Audit_Pass_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.Pass;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    public class Entry_Audit_All_FrameWin : Entry_Audit_FrameWin
    {
        public Entry_Audit_All_FrameWin()
            : base()
        {
            this.DataState = DataFlowState2.DataType.All;
            this.Caption = DataFlowState2.ToLocal(this.DataState);
        }
    }

    /// <summary>
    /// Uses no workflow stage and shows every data state; no Caption is set here.
    /// </summary>
    public class Entry_Query_FrameWin : EntryFrameWin
    {
        public Entry_Query_FrameWin()
            : base()
        {
            this.WorkState = WorkFlowState2.DataType.None;
            this.AuthorityCode = GameEntryIntf.GrantCode.Entry_Query;
            this.DataState = DataFlowState2.DataType.All;
        }
    }

    /// <summary>
    /// Combines the Admin workflow stage with all data states under the admin grant code.
    /// </summary>
    public class Entry_Admin_FrameWin : EntryFrameWin
    {
        public Entry_Admin_FrameWin()
            : base()
        {
            this.WorkState = WorkFlowState2.DataType.Admin;
            this.DataState = DataFlowState2.DataType.All;
            this.AuthorityCode = GameEntryIntf.GrantCode.Entry_Admin;
        }
    }
}
