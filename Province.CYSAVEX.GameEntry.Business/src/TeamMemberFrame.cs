/*
 * Lists, adds and edits team members and drives their workflow for the current user.
 * GetCommandText picks one of many TeamMemberIntf queries from the frame's WorkState and
 * DataState. It then wraps that query so an optional GetValueEvent handler can append filters.
 * Insert and Update write through TeamMemberIntf on the Connection and then mirror the same values
 * into the frame's local data, adding display names the database call does not take. The workflow
 * overrides each forward a record key to the matching TeamMemberIntf method.
 */
using System;
using System.Linq;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using Synelix.Enterprise;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Database;


namespace Province.CYSAVEX.GameEntry.Business
{
    public class TeamMemberFrame : CYSAVEXWorkFlowFrame, ITeamMemberLocal
    {
        /// <summary>
        /// Every (TableIntf as TeamMemberIntf) cast in this class relies on the TableIntf set here;
        /// if it were not a TeamMemberIntf, the cast would yield null and each call would throw a
        /// NullReferenceException.
        /// </summary>
        public TeamMemberFrame()
        {
            TableIntf = GameEntryIntf.TeamMember;
            FrameName = GameEntryIntf.TeamMember.TableName;
            Caption = GameEntryIntf.TeamMember.DisplayName;
        }

        /// <summary>
        /// The query is chosen in two levels. WorkState selects which family of queries keyed on
        /// Connection.UserInfo.ID is used (ByApplyOperatorID, ByGrant or ByApproveOperatorID).
        /// DataState then selects one workflow state or, in a default branch, a query with no state
        /// argument.
        /// </summary>
        public override string GetCommandText()
        {
            // Every branch of the switch below assigns CmdText, so the wrapper never receives this
            // empty value.
            string CmdText = "";
            // base.WorkState and base.DataState are read on every call, so the query always
            // reflects their current values.
            switch (base.WorkState)
            {
                // In the Apply work state all five branches use the ByApplyOperatorID queries with
                // the user's ID, differing only in the state passed.
                case WorkFlowState2.DataType.Apply:
                    switch (base.DataState)
                    {
                        case DataFlowState2.DataType.Apply:
                            // BusinessType2 uses the overloads without GameID; every other
                            // business type passes the frame's GameID as an extra argument. The
                            // same split repeats in every branch below.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                // The state is passed as the literal DataFlowState2 value of the
                                // case label rather than base.DataState; the two are equal inside
                                // this case.
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply ,GameID);
                            }
                            break;
                        case DataFlowState2.DataType.ReferForAudit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Audit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Pass:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        // Any other DataState calls the query without a state argument.
                        default:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApplyOperatorID_ByGameID(Connection.ProviderType, Connection.UserInfo.ID , GameID);
                            }
                            break;
                    }
                    break;
                // In the Audit work state, Apply and ReferForAudit use the ByGrant queries, while
                // Audit and Pass switch to the ByApproveOperatorID queries.
                case WorkFlowState2.DataType.Audit:

                    switch (base.DataState)
                    {
                        // Here the user's ID goes to the ByGrant query together with the Apply
                        // state.
                        case DataFlowState2.DataType.Apply:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply,GameID);
                            }
                            break;
                        case DataFlowState2.DataType.ReferForAudit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        // From this case on, the user's ID is passed to ByApproveOperatorID
                        // instead of ByGrant.
                        case DataFlowState2.DataType.Audit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApproveOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                // The ByApproveOperatorID GameID overloads take GameID before the
                                // state, unlike the ByGrant and ByApplyOperatorID ones, so keep
                                // this argument order when editing.
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApproveOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID,GameID, DataFlowState2.DataType.Audit);
                            }
                            break;
                        case DataFlowState2.DataType.Pass:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApproveOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApproveOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID, DataFlowState2.DataType.Pass);
                            }
                            break;
                        // With no matching DataState, the ByApproveOperatorID query runs without a
                        // state argument.
                        default:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApproveOperatorID(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByApproveOperatorID_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;
                // Admin ignores DataState entirely and always uses the ByGrant query without a
                // state, so changing DataState does not change what an Admin frame lists.
                case WorkFlowState2.DataType.Admin:
                    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                    {
                        CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant(Connection.ProviderType, Connection.UserInfo.ID);
                    }
                    else
                    {
                        CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                    }
                    break;
                // Any other WorkState uses the ByGrant queries for all four named states, so
                // unlike Audit it never switches to the ByApproveOperatorID queries.
                default:
                    switch (base.DataState)
                    {
                        case DataFlowState2.DataType.Apply:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply,GameID);
                            }
                            break;
                        case DataFlowState2.DataType.ReferForAudit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Audit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        case DataFlowState2.DataType.Pass:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        // Without a matching DataState this branch builds the same query as the
                        // Admin case.
                        default:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                CmdText = (TableIntf as TeamMemberIntf).GetCommandText_ByGrant_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;
            }
            // The chosen query becomes a derived table T followed by where 1 = 1, so any appended
            // fragment can start with a connector such as and. Example: an inner query Q and a
            // handler returning " and X = 1" give " select * from ( Q ) T where 1 = 1  and X = 1".
            // Appended conditions therefore refer to T's columns.
            CmdText = " select * from ( " + CmdText + " ) T where 1 = 1 ";
            // With no handler attached, the query stays as wrapped.
            if (GetValueEvent != null)
            {
                // The handler gets this frame and a ValueEventArgs built with null, and its result
                // is converted with ToString. It must therefore return a non-null object whose
                // text is valid SQL after the where clause. That text is appended as is, after the
                // trailing space of the wrapper.
                String SQL = GetValueEvent(this, new ValueEventArgs(null)).ToString();
                CmdText += SQL;
            }
            // Outside BusinessType2, the inner query already carries the GameID.
            return CmdText;
        }
        #region ITeamMemberLocal 成员

        /// <summary>
        /// Adds a team member in two steps: the database row is written through
        /// TeamMemberIntf.Insert, and the int it returns is passed first to LocalInsert.
        /// ANationName, ADelegationName, AEventName and AMemberTypeName are not passed to the
        /// database call and are used only for the local row.
        /// </summary>
        public void Insert(string ACode, 
             string AName, 
             int AGender, 
             DateTime ABirthday, 
             int ANationID, 
             string ANationName, 
             string AGrantDept, 
             string AAddress, 
             string ALink, 
             int ADelegationID, 
             string ADelegationName, 
             int AEventID, 
             string AEventName, 
             int AMemberTypeID, 
             string AMemberTypeName, 
             string ADescription, object AIDPhoto, object APhoto)
        {
            // The current user's ID is passed after ADescription, and both photo objects go only
            // to the database call; LocalInsert receives no photos.
            int LID = (TableIntf as TeamMemberIntf).Insert( Connection,
               ACode,
               AName,
               AGender,
               ABirthday,
               ANationID,
               AGrantDept,
               AAddress,
               ALink,
               ADelegationID,
               AEventID,
               AMemberTypeID,
               ADescription, Connection.UserInfo.ID, AIDPhoto, APhoto);
            // The local row gets its gender text from GenderType.ToLocal and is marked with the
            // Apply state and its local text. It also gets the current user's ID and name.
            LocalInsert(LID, ACode, AName, 
                AGender,GenderType.ToLocal(AGender), 
                ABirthday, ANationID, ANationName, AGrantDept, 
                AAddress, ALink, ADelegationID, 
                ADelegationName, AEventID, AEventName, 
                AMemberTypeID, AMemberTypeName, ADescription, 
                DataFlowState2.DataType.Apply, 
                DataFlowState2.ToLocal(DataFlowState2.DataType.Apply), 
                Connection.UserInfo.ID, Connection.UserInfo.Name);
        }

        /// <summary>
        /// Updates the database row through TeamMemberIntf.Update, then the local row found by the
        /// ID field name and KeyValue. As with Insert, the four name arguments go only to the local
        /// copy and the photos only to the database.
        /// </summary>
        public void Update(object KeyValue, string ACode, 
             string AName, 
             int AGender, 
             DateTime ABirthday, 
             int ANationID, 
             string ANationName, 
             string AGrantDept, 
             string AAddress, 
             string ALink, 
             int ADelegationID, 
             string ADelegationName, 
             int AEventID, 
             string AEventName, 
             int AMemberTypeID, 
             string AMemberTypeName, 
             string ADescription, object AIDPhoto, object APhoto)
        {
            (TableIntf as TeamMemberIntf).Update(Connection, KeyValue,
               ACode,
               AName,
               AGender,
               ABirthday,
               ANationID,
               AGrantDept,
               AAddress,
               ALink,
               ADelegationID,
               AEventID,
               AMemberTypeID,
               ADescription, AIDPhoto, APhoto);
            // The field names and values are listed in the same order, 17 of each, with GenderName
            // filled from GenderType.ToLocal(AGender). When adding or moving a field, change both
            // arrays at the same position.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new String[] { 
                ( TableIntf as TeamMemberIntf).Code.FieldName,
                 ( TableIntf as TeamMemberIntf).Name.FieldName,
                 ( TableIntf as TeamMemberIntf).Gender.FieldName,
                 ( TableIntf as TeamMemberIntf).GenderName.FieldName,
                 ( TableIntf as TeamMemberIntf).Birthday.FieldName,
                 ( TableIntf as TeamMemberIntf).NationID.FieldName,
                 ( TableIntf as TeamMemberIntf).NationName.FieldName,
                 ( TableIntf as TeamMemberIntf).GrantDept.FieldName,
                 ( TableIntf as TeamMemberIntf).Address.FieldName,
                 ( TableIntf as TeamMemberIntf).Link.FieldName,
                 ( TableIntf as TeamMemberIntf).DelegationID.FieldName,
                 ( TableIntf as TeamMemberIntf).DelegationName.FieldName,
                 ( TableIntf as TeamMemberIntf).EventID.FieldName,
                 ( TableIntf as TeamMemberIntf).EventName.FieldName,
                 ( TableIntf as TeamMemberIntf).MemberTypeID.FieldName,
                 ( TableIntf as TeamMemberIntf).MemberTypeName.FieldName,
                 ( TableIntf as TeamMemberIntf).Description.FieldName
                },
                new object[] { 
                 ACode,
                 AName,
                 AGender,
                 GenderType.ToLocal(AGender),
                 ABirthday,
                 ANationID,
                 ANationName,
                 AGrantDept,
                 AAddress,
                 ALink,
                 ADelegationID,
                 ADelegationName,
                 AEventID,
                 AEventName,
                 AMemberTypeID,
                 AMemberTypeName,
                 ADescription});
        }

        #endregion

        /// <summary>
        /// Each workflow override below only forwards the Connection and the record key to a
        /// TeamMemberIntf method. None of them calls LocalInsert or LocalUpdate, so the frame's
        /// local rows are not changed by these calls. This one calls the interface method named
        /// AppyRefer.
        /// </summary>
        public override void ApplyRefer(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).AppyRefer(Connection, KeyValue);
        }

        public override void AuditReceipt(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).AuditReceipt(Connection, KeyValue);
        }

        /// <summary>
        /// Passes the key directly to TeamMemberIntf.AuditPass on this frame's Connection.
        /// </summary>
        public override void AuditPass(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).AuditPass(Connection, KeyValue);
        }

        public override void AuditTakeBack(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).AuditTakeBack(Connection, KeyValue);
        }

        public override void ApplyTakeBack(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).ApplyTakeBack(Connection, KeyValue);
        }

        public override void AuditUntread(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).AuditUntread(Connection, KeyValue);
        }

        /// <summary>
        /// Over and UnOver each forward the key to the TeamMemberIntf method of the same name.
        /// </summary>
        public override void Over(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).Over(Connection, KeyValue);
        }

        public override void UnOver(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).UnOver(Connection,KeyValue);
        }

        /// <summary>
        /// ClearData forwards the key to TeamMemberIntf.ClearData and leaves the local rows as they
        /// are.
        /// </summary>
        public override void ClearData(object KeyValue)
        {
            (TableIntf as TeamMemberIntf).ClearData(Connection, KeyValue);
        }
    }
}
