/*
 * Lists, creates, edits and moves athlete entry records through a review workflow, keeping a
 * locally held copy of the rows in step with the database. The constructor binds the frame to the
 * athlete table interface, and every database call in the class depends on that binding.
 * GetCommandText builds the list query from three things: the current work state, the data state,
 * and whether the program runs as BusinessType2 (no game filter) or scoped to GameID. Inserts and
 * updates first write through AthleteIntf, then mirror the same values plus looked-up display
 * names into the local rows. Workflow transitions only pass the record key on, and the verb
 * overrides add two admin-only commands at indices 13 and 14 on top of the base set.
 */
using System;
using System.Data.Common;
using Synelix;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public partial class AthleteFrame : CYSAVEXWorkFlowFrame, IAthleteLocal
    {
        /// <summary>
        /// TableIntf is set first because Caption and FrameName are read from the same athlete
        /// interface. Every `TableIntf as AthleteIntf` cast below relies on it holding an
        /// AthleteIntf; any other type would make the cast yield null and the following call throw
        /// a NullReferenceException.
        /// </summary>
        public AthleteFrame()
        {
            TableIntf = GameEntryIntf.Athlete;
            Caption = GameEntryIntf.Athlete.DisplayName;
            FrameName = GameEntryIntf.Athlete.TableName;
        }

        #region "业务处理函数"

        /// <summary>
        /// Empty hook that ExecuteVerb calls for verb 13, the bib book. A derived frame overrides
        /// it to show the bib list. The verb is only visible in Admin work state and only enabled
        /// when CanEdit is true.
        /// </summary>
        public virtual void ShowBib()
        {

        }

        /// <summary>
        /// Empty hook that runs from verb 14. A derived frame overrides it to show the bone-age
        /// update.
        /// </summary>
        public virtual void ShowUpdateBone()
        {

        }

        /// <summary>
        /// Picks the inner query in two steps: WorkState chooses the operator-based family of
        /// AthleteIntf methods, then DataState chooses the state filter. In BusinessType2 the
        /// variant without a game parameter is used, and otherwise the _ByGameID variant passes
        /// GameID. The inner query is then wrapped so an optional filter from GetValueEvent can be
        /// appended.
        /// </summary>
        public override string GetCommandText()
        {
            // Every switch below has a default branch that assigns this, so the empty string is
            // only a starting value and never reaches the wrapper.
            string ACommandText = "";

            switch (WorkState)
            {
                // In the Apply view, records are selected by the current user as apply operator.
                // Each of the four named states adds a state filter, and any other state lists all
                // of the user's applied records.
                case WorkFlowState2.DataType.Apply://申请
                    switch (DataState)
                    {
                        case DataFlowState2.DataType.Apply:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.ReferForAudit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Audit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Pass:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        // This branch handles any DataState other than the four named above, not
                        // just All, and it adds no state filter.
                        default:     //DataFlowState.All
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID(Connection.ProviderType, this.Connection.UserInfo.ID);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApplyOperatorID_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;

                // In the Audit view the family changes with the state. Apply and ReferForAudit use
                // the grant-based methods, while Audit, Pass and the unfiltered default use the
                // approve-operator methods. As a result, the unfiltered Audit list is keyed on the
                // approving user, not on grants.
                case WorkFlowState2.DataType.Audit://审核
                    switch (DataState)
                    {
                        case DataFlowState2.DataType.Apply:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.ReferForAudit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Audit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApproveOperatorID_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApproveOperatorID_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Pass:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApproveOperatorID_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApproveOperatorID_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        // Unlike the Apply and ReferForAudit cases just above, the unfiltered case
                        // here goes by approve operator. Records that are only granted and not yet
                        // approved by this user are therefore not part of this list.
                        default:     //DataFlowState.All
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApproveOperatorID(Connection.ProviderType, this.Connection.UserInfo.ID);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByApproveOperatorID_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;

                // The Admin view ignores DataState entirely and always lists every record the user
                // is granted, unfiltered by state.
                case WorkFlowState2.DataType.Admin:
                    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                    {
                        ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant(Connection.ProviderType, this.Connection.UserInfo.ID);
                    }
                    else
                    {
                        ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, GameID);
                    }
                    break;

                // Any other work state lands here. Every data state uses the grant-based methods,
                // so Audit and Pass filter by grant here, whereas in the Audit view they filter by
                // approve operator.
                default://收件人
                    switch (DataState)
                    {
                        case DataFlowState2.DataType.Apply:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.ReferForAudit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Audit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Pass:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        default:     //DataFlowState.All
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant(Connection.ProviderType, this.Connection.UserInfo.ID);
                            }
                            else
                            {
                                ACommandText = (TableIntf as AthleteIntf).GetCommandText_ByGrant_ByGameID(Connection.ProviderType, this.Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;
            }

            // Wrapping the query as derived table T with `where 1 = 1` lets a filter that starts
            // with `and` be appended directly, whether or not the inner query has its own where
            // clause. For example, a filter " and Bib > 0" gives " select * from ( … ) T where 1 =
            // 1  and Bib > 0". Because the outer query sees only T, the filter can name only the
            // columns the inner query returns.
            ACommandText = " select * from ( " + ACommandText + " ) T where 1 = 1 ";
            // When no handler is attached, the wrapped query is returned with no extra filter.
            if (!object.ReferenceEquals(GetValueEvent, null))
            {
                // The handler gets this frame and a ValueEventArgs carrying null, and its result
                // is appended as text. It must return a non-null value, since ToString on a null
                // result throws a NullReferenceException.
                string AFilter = GetValueEvent(this, new ValueEventArgs(null)).ToString();
                ACommandText += AFilter;
            }
            return ACommandText;
        }

        /// <summary>
        /// The display names ANationName, ACountyName, ADelegationName and AEventName never reach
        /// the database call. They are used only to fill the local row, so the caller must pass
        /// names that match the IDs, or the local copy will show different text from what a reload
        /// would.
        /// </summary>
        public void Insert(string ACode, string AName, int AGender, DateTime ABirthday,
            int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink,
            int AHeight, int AWeight, object ACountyID, string ACountyName, string ARegCode,
            int ATechRank, int ABone,
            int ADelegationID, string ADelegationName, int AEventID, string AEventName, int ABib,
            string ADescription, object AIDPhoto, object APhoto)
        {
            // The database insert runs first because its return value becomes the ID of the local
            // row. It also records the current user and GameID. If it throws, LocalInsert is never
            // reached and no local row appears.
            int returnValue = (TableIntf as AthleteIntf).Insert(Connection, ACode, AName, AGender,
                ABirthday, ANationID, AGrantDept, AAddress, ALink, AHeight, AWeight, ACountyID, ARegCode,
                ATechRank, ABone, ADelegationID, AEventID, ABib, ADescription,
                Connection.UserInfo.ID, AIDPhoto, APhoto, GameID);
            // The name array and the value array pair up by position, with 29 entries each, so
            // adding a column means inserting at the same index in both. The local row also
            // receives the localized gender and tech-rank names, the current user as apply
            // operator with name, and state Apply with its localized name. The photos are not
            // stored locally.
            LocalInsert(new string[] {GameEntryIntf.Athlete.ID.FieldName,
                                GameEntryIntf.Athlete.Code.FieldName, GameEntryIntf.Athlete.Name.FieldName,
                                GameEntryIntf.Athlete.Gender.FieldName, GameEntryIntf.Athlete.GenderName.FieldName,
                                GameEntryIntf.Athlete.Birthday.FieldName, GameEntryIntf.Athlete.NationID.FieldName,
                                GameEntryIntf.Athlete.NationName.FieldName, GameEntryIntf.Athlete.GrantDept.FieldName,
                                GameEntryIntf.Athlete.Address.FieldName, GameEntryIntf.Athlete.Link.FieldName,
                                GameEntryIntf.Athlete.Height.FieldName, GameEntryIntf.Athlete.Weight.FieldName,
                                GameEntryIntf.Athlete.CountyID.FieldName, GameEntryIntf.Athlete.CountyName.FieldName,
                                GameEntryIntf.Athlete.RegCode.FieldName, GameEntryIntf.Athlete.TechRank.FieldName,
                                GameEntryIntf.Athlete.TechRankName.FieldName, GameEntryIntf.Athlete.Bone.FieldName,
                                GameEntryIntf.Athlete.DelegationID.FieldName, GameEntryIntf.Athlete.DelegationName.FieldName,
                                GameEntryIntf.Athlete.EventID.FieldName, GameEntryIntf.Athlete.EventName.FieldName,
                                GameEntryIntf.Athlete.Bib.FieldName, GameEntryIntf.Athlete.Description.FieldName,
                                GameEntryIntf.Athlete.ApplyOperatorID.FieldName,
                                GameEntryIntf.Athlete.ApplyOperatorName.FieldName,
                                GameEntryIntf.Athlete.State.FieldName, GameEntryIntf.Athlete.StateName.FieldName},
            new object[] { returnValue, ACode, AName, AGender, GenderType.ToLocal(AGender), ABirthday, ANationID, ANationName, AGrantDept, AAddress, ALink,
                AHeight, AWeight, ACountyID, ACountyName, ARegCode, ATechRank, AthleteTechRank.ToLocal(ATechRank), ABone,
                ADelegationID, ADelegationName, AEventID, AEventName, ABib, ADescription,
                this.Connection.UserInfo.ID, this.Connection.UserInfo.Name, DataFlowState2.DataType.Apply, DataFlowState2.ToLocal(DataFlowState2.DataType.Apply)});
        }

        /// <summary>
        /// The database row is updated first, including both photos, and then the local row with ID
        /// KeyValue is updated. The locally mirrored fields exclude ID, apply operator and state,
        /// so an edit never changes a record's workflow state in the local copy.
        /// </summary>
        public void Update(Object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday,
            int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink,
            int AHeight, int AWeight, object ACountyID, string ACountyName, string ARegCode,
            int ATechRank, int ABone, int ADelegationID, string ADelegationName,
            int AEventID, string AEventName, int ABib, string ADescription, object AIDPhoto, object APhoto)
        {

            (TableIntf as AthleteIntf).Update(Connection, KeyValue, ACode, AName, AGender, ABirthday,
                ANationID, AGrantDept, AAddress, ALink, AHeight, AWeight, ACountyID, ARegCode,
                ATechRank, ABone, ADelegationID, AEventID, ABib, ADescription, AIDPhoto, APhoto);
            // This uses 24 names and 24 values, paired by position, with GenderName and
            // TechRankName recomputed from AGender and ATechRank. TableIntf.ID.FieldName is the
            // key column of the same athlete interface that was set in the constructor.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] {GameEntryIntf.Athlete.Code.FieldName, GameEntryIntf.Athlete.Name.FieldName,
                            GameEntryIntf.Athlete.Gender.FieldName,GameEntryIntf.Athlete.GenderName.FieldName,
                            GameEntryIntf.Athlete.Birthday.FieldName, GameEntryIntf.Athlete.NationID.FieldName,
                            GameEntryIntf.Athlete.NationName.FieldName, GameEntryIntf.Athlete.GrantDept.FieldName,
                            GameEntryIntf.Athlete.Address.FieldName, GameEntryIntf.Athlete.Link.FieldName,
                            GameEntryIntf.Athlete.Height.FieldName,GameEntryIntf.Athlete.Weight.FieldName,
                            GameEntryIntf.Athlete.CountyID.FieldName, GameEntryIntf.Athlete.CountyName.FieldName,
                            GameEntryIntf.Athlete.RegCode.FieldName, GameEntryIntf.Athlete.TechRank.FieldName,
                            GameEntryIntf.Athlete.TechRankName.FieldName, GameEntryIntf.Athlete.Bone.FieldName,
                            GameEntryIntf.Athlete.DelegationID.FieldName, GameEntryIntf.Athlete.DelegationName.FieldName,
                            GameEntryIntf.Athlete.EventID.FieldName, GameEntryIntf.Athlete.EventName.FieldName,
                            GameEntryIntf.Athlete.Bib.FieldName, GameEntryIntf.Athlete.Description.FieldName },
                new object[] { ACode, AName, AGender, GenderType.ToLocal(AGender), ABirthday, ANationID, ANationName, AGrantDept,
                AAddress, ALink, AHeight, AWeight, ACountyID, ACountyName, ARegCode, ATechRank, AthleteTechRank.ToLocal(ATechRank),
                ABone, ADelegationID, ADelegationName, AEventID, AEventName, ABib, ADescription });
        }

        //更新运动员
        public void UpdateWithoutPhoto(Object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday,
            int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink,
            int AHeight, int AWeight, object ACountyID, string ACountyName, string ARegCode,
            int ATechRank, int ABone, int ADelegationID, string ADelegationName,
            int AEventID, string AEventName, int ABib, string ADescription)
        {

            (TableIntf as AthleteIntf).UpdateWithoutPhoto(Connection, KeyValue, ACode, AName, AGender, ABirthday,
                ANationID, AGrantDept, AAddress, ALink, AHeight, AWeight, ACountyID, ARegCode,
                ATechRank, ABone, ADelegationID, AEventID, ABib, ADescription);
            // This is the same local update as in Update. Only the database call differs, and
            // since local rows never hold photos, leaving the photos out changes nothing locally.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] {GameEntryIntf.Athlete.Code.FieldName, GameEntryIntf.Athlete.Name.FieldName,
                            GameEntryIntf.Athlete.Gender.FieldName,GameEntryIntf.Athlete.GenderName.FieldName,
                            GameEntryIntf.Athlete.Birthday.FieldName, GameEntryIntf.Athlete.NationID.FieldName,
                            GameEntryIntf.Athlete.NationName.FieldName, GameEntryIntf.Athlete.GrantDept.FieldName,
                            GameEntryIntf.Athlete.Address.FieldName, GameEntryIntf.Athlete.Link.FieldName,
                            GameEntryIntf.Athlete.Height.FieldName,GameEntryIntf.Athlete.Weight.FieldName,
                            GameEntryIntf.Athlete.CountyID.FieldName, GameEntryIntf.Athlete.CountyName.FieldName,
                            GameEntryIntf.Athlete.RegCode.FieldName, GameEntryIntf.Athlete.TechRank.FieldName,
                            GameEntryIntf.Athlete.TechRankName.FieldName, GameEntryIntf.Athlete.Bone.FieldName,
                            GameEntryIntf.Athlete.DelegationID.FieldName, GameEntryIntf.Athlete.DelegationName.FieldName,
                            GameEntryIntf.Athlete.EventID.FieldName, GameEntryIntf.Athlete.EventName.FieldName,
                            GameEntryIntf.Athlete.Bib.FieldName, GameEntryIntf.Athlete.Description.FieldName },
                new object[] { ACode, AName, AGender, GenderType.ToLocal(AGender), ABirthday, ANationID, ANationName, AGrantDept,
                AAddress, ALink, AHeight, AWeight, ACountyID, ACountyName, ARegCode, ATechRank, AthleteTechRank.ToLocal(ATechRank),
                ABone, ADelegationID, ADelegationName, AEventID, AEventName, ABib, ADescription });
        }

        /// <summary>
        /// Each workflow override from here on passes the Connection and the record key to the
        /// matching AthleteIntf method. It does no local update of its own.
        /// </summary>
        public override void ApplyRefer(Object KeyValue)
        {
            (TableIntf as AthleteIntf).ApplyRefer(Connection, KeyValue);
        }

        public override void AuditReceipt(Object KeyValue)
        {
            (TableIntf as AthleteIntf).AuditReceipt(Connection, KeyValue);
        }

        public override void AuditPass(Object KeyValue)
        {
            (TableIntf as AthleteIntf).AuditPass(Connection, KeyValue);
        }

        public override void AuditTakeBack(Object KeyValue)
        {
            (TableIntf as AthleteIntf).AuditTakeBack(Connection, KeyValue);
        }

        /// <summary>
        /// This maps the base ApplyTakeBack to AthleteIntf.ApplyTackBack, so that name must be kept
        /// when renaming on either side.
        /// </summary>
        public override void ApplyTakeBack(Object KeyValue)
        {
            (TableIntf as AthleteIntf).ApplyTackBack(Connection, KeyValue);
        }

        public override void AuditUntread(Object KeyValue)
        {
            (TableIntf as AthleteIntf).AuditUntread(Connection, KeyValue);
        }

        public override void Over(Object KeyValue)
        {
            (TableIntf as AthleteIntf).Over(Connection, KeyValue);
        }

        public override void UnOver(Object KeyValue)
        {
            (TableIntf as AthleteIntf).UnOver(Connection, KeyValue);
        }

        /// <summary>
        /// The key is passed through as-is, and what ClearData removes is decided entirely by
        /// AthleteIntf.
        /// </summary>
        public override void ClearData(Object KeyValue)
        {
            (TableIntf as AthleteIntf).ClearData(Connection, KeyValue);
        }

        /// <summary>
        /// Unlike Update, this writes the bib only to the database and calls no LocalUpdate, so the
        /// local Bib value is not changed by this method.
        /// </summary>
        public void UpdateBib(Object KeyValue, int ABib)
        {
            (TableIntf as AthleteIntf).UpdateBib(Connection, KeyValue, ABib);
        }

        #endregion

        #region "虚函数"

        /// <summary>
        /// Verb indices run from 0 to 14. This class handles indices 13 and 14 itself, and each
        /// verb method below hands every other index to the base class.
        /// </summary>
        public override int GetVerbCount()
        {
            return 15;
        }

        /// <summary>
        /// Index 13 is the bib book, which runs ShowBib, and index 14 is the bone-age update, which
        /// runs ShowUpdateBone. The titles are returned exactly as written.
        /// </summary>
        public override string GetVerbTitle(int Index)
        {
            switch (Index)
            {
                case 13:
                    return "号簿";
                case 14:
                    return "更新骨龄";
                default:
                    return base.GetVerbTitle(Index);
            }
        }

        public override bool GetVerbVisible(int Index)
        {
            switch (Index)
            {
                case 13:
                case 14:
                    // Both extra verbs are shown only in the Admin work state, matching the Admin
                    // branch of GetCommandText that lists all granted records regardless of state.
                    return this.WorkState == WorkFlowState2.DataType.Admin;
                default:
                    return base.GetVerbVisible(Index);
            }
        }

        /// <summary>
        /// Dispatch must stay in step with GetVerbTitle, GetVerbVisible and GetVerbStatus, because
        /// all four use the same index numbers.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 13:
                    this.ShowBib();
                    break;
                case 14:
                    this.ShowUpdateBone();
                    break;
                default:
                    base.ExecuteVerb(Index);
                    break;
            }
        }

        /// <summary>
        /// Visibility and status are separate checks, so in Admin state a verb can be shown but
        /// disabled. Verb 13 depends on CanEdit and verb 14 on CanWrite.
        /// </summary>
        public override bool GetVerbStatus(int Index)
        {
            switch (Index)
            {
                case 13:
                    return this.CanEdit;
                case 14:
                    return this.CanWrite;
                default:
                    return base.GetVerbStatus(Index);
            }
        }

        #endregion

    }
}
