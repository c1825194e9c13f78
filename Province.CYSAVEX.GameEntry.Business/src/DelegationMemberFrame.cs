/*
 * Binds the delegation-member table to the workflow frame. The constructor points TableIntf at
 * GameEntryIntf.DelegationMember, and every later member casts it to DelegationMemberIntf to build
 * SQL or write rows. GetCommandText picks a query from WorkState and DataState, filters it by the
 * logged-in user's ID and, unless FrameworkGlobal.BusinessType is BusinessType2, by GameID, then
 * wraps it so a handler can append a condition. Insert and Update write to the database through
 * the table interface first, then copy the same values into the frame's local data, along with
 * display names the database call does not take. Each workflow-step override passes the connection
 * and key straight to the table-interface method of the same name and does not change the local
 * row.
 */
using System;
using System.Linq;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Enterprise;
using Synelix.Report;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 代表团成员
    /// </summary>
    public class DelegationMemberFrame : CYSAVEXWorkFlowFrame, IDelegationMemberLocal
    {
        #region 实体
        /// <summary>
        /// 实体
        /// </summary>
        public DelegationMemberFrame()
            : base()
        {
            // Must be set before any other member runs, because GetCommandText, Insert, Update and
            // every workflow step cast TableIntf to DelegationMemberIntf. The as-cast yields null
            // for any other type, so the next member call through it would throw
            // NullReferenceException.
            TableIntf = GameEntryIntf.DelegationMember;

            // Caption takes the display name and FrameName the table name, both read from the same
            // definition that TableIntf now points to.
            this.Caption = GameEntryIntf.DelegationMember.DisplayName;

            // FrameName is the table's own name rather than a separate frame identifier.
            this.FrameName = GameEntryIntf.DelegationMember.TableName;
        }
        #endregion

        #region 取WorkFlow类的SQL

        /// <summary>
        /// 取WorkFlow类的SQL
        /// </summary>
        public override string GetCommandText()
        {
            //声明
            string SQL = "";
            // Assigned only when a GetValueEvent handler is attached; otherwise it stays
            // unassigned and unused.
            string strGetValue;

            //设置WHERE的Command，用申请方式
            switch (WorkState)
            {
                //申请 
                case WorkFlowState2.DataType.Apply:
                    // Applicant view: each case matches the current user as the applying operator
                    // and passes the case's own DataState value, so the state filter always equals
                    // the case label.
                    switch (DataState)
                    {
                        //录入
                        case DataFlowState2.DataType.Apply:
                            // The same BusinessType2 test recurs in every branch below. Under
                            // BusinessType2 the overload without GameID is used; otherwise the
                            // _ByGameID overload also receives the frame's GameID.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                // Identical to the call above apart from the extra GameID
                                // argument, which comes last.
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        //打回
                        case DataFlowState2.DataType.ReferForAudit:
                            // Sent-back rows use the same applicant query, with ReferForAudit as
                            // the state.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        //收到申请
                        case DataFlowState2.DataType.Audit:
                            // Despite the label, this case only passes
                            // DataFlowState2.DataType.Audit as the state to the applicant query.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        //待审核
                        case DataFlowState2.DataType.Pass:
                            // Pass is handled like the other states here: the applicant query with
                            // Pass as the state.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass, GameID);
                            }
                            break;

                        // Any DataState not listed above falls back to the applicant query with no
                        // state argument.
                        default:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                // GameID is the only difference from the BusinessType2 call.
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApplyOperatorID_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;

                //审核
                case WorkFlowState2.DataType.Audit:
                    // Auditor view: the query family depends on DataState as well as on WorkState.
                    switch (DataState)
                    {
                        //录入
                        case DataFlowState2.DataType.Apply:
                            // Apply and ReferForAudit rows are found through the grant-based query
                            // for the current user. The Audit and Pass cases below switch to the
                            // approving-operator query.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                // Same grant query as above, with GameID added after the state.
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        //打回
                        case DataFlowState2.DataType.ReferForAudit:
                            // Sent-back rows in the auditor view also go through the grant query,
                            // not the approving-operator one.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        //收到申请
                        case DataFlowState2.DataType.Audit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                // From this case on, the current user is matched as the approving
                                // operator instead of through a grant.
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApproveOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApproveOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        //待审核
                        case DataFlowState2.DataType.Pass:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApproveOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                // Example: WorkState Audit, DataState Pass, a BusinessType other
                                // than BusinessType2, so this call runs as
                                // GetCommandText_ByApproveOperatorID_ByState_ByGameID(provider
                                // type, user ID, Pass, GameID).
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApproveOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        // Any other DataState uses the approving-operator query with no state
                        // argument.
                        default:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApproveOperatorID(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByApproveOperatorID_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;

                //授权
                case WorkFlowState2.DataType.Admin:
                    // Admin ignores DataState entirely: whichever state is selected, the grant
                    // query runs with no state argument.
                    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                    {
                        // Only the provider type and the current user's ID are passed; there is no
                        // state and no game.
                        SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant(Connection.ProviderType, Connection.UserInfo.ID);
                    }
                    else
                    {
                        SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                    }
                    break;

                // Any other WorkState, including values not named in this switch, uses the
                // grant-based query for all four listed data states.
                default:
                    // Same case layout as the auditor view, but here Audit and Pass also use the
                    // grant query rather than the approving-operator query.
                    switch (DataState)
                    {
                        //录入
                        case DataFlowState2.DataType.Apply:
                            // Under BusinessType2 no GameID is passed, as in every other branch.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        //打回
                        case DataFlowState2.DataType.ReferForAudit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        //收到申请
                        case DataFlowState2.DataType.Audit:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                // Unlike the auditor view, Audit here stays on the grant query.
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        //待审核
                        case DataFlowState2.DataType.Pass:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, DataFlowState2.DataType.Pass, GameID);
                            }
                            break;

                        // Other states use the grant query with no state argument, the same query
                        // as the Admin WorkState.
                        default:
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                SQL = (TableIntf as DelegationMemberIntf).GetCommandText_ByGrant_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;
            }

            //在SQL的基础上再设置WHERE
            SQL = " select * from ( " + SQL + " ) T where 1 = 1 ";


            // Every path through the switches has assigned SQL, and the result has been wrapped as
            // derived table T followed by 'where 1 = 1'. A handler's fragment is therefore
            // appended verbatim and must begin with its own connector, for example ' and ...'.
            // With inner query Q and fragment F, the text becomes ' select * from ( Q ) T where 1
            // = 1 ' + F.
            if (!ReferenceEquals(GetValueEvent, null))
            {
                // The handler receives this frame as sender and a ValueEventArgs built with null.
                // Its return value goes through ToString, so a non-string result is appended as
                // its string form.
                strGetValue = GetValueEvent(this, new ValueEventArgs(null)).ToString();
                SQL = SQL + strGetValue;
            }
            // Without a handler, the wrapped query selects the same rows as the inner one.
            return SQL;
        }
        #endregion

        #region 增

        /// <summary>
        /// 增
        /// </summary>
        /// <param name="ACode"></param>
        /// <param name="AName"></param>
        /// <param name="AGender"></param>
        /// <param name="ABirthday"></param>
        /// <param name="ANationID"></param>
        /// <param name="ANationName"></param>
        /// <param name="AGrantDept"></param>
        /// <param name="AAddress"></param>
        /// <param name="ALink"></param>
        /// <param name="ADelegationID"></param>
        /// <param name="ADelegationName"></param>
        /// <param name="AMemberTypeID"></param>
        /// <param name="AMemberTypeName"></param>
        /// <param name="ADescription"></param>
        /// <param name="AIDPhoto"></param>
        /// <param name="APhoto"></param>
        public void Insert(
            string ACode,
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
            int AMemberTypeID,
            string AMemberTypeName,
            string ADescription,
            object AIDPhoto,
            object APhoto
            )
        {
            // Holds the key that the database insert returns. The local row needs that key, which
            // is why the database write has to come first.
            int ID;

            // Under BusinessType2 the overload without GameID is used; otherwise GameID follows
            // the connection. Neither call sends ANationName, ADelegationName or AMemberTypeName,
            // and both pass the current user's ID after ADescription.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // The photos go to the database as the last two arguments.
                ID = (TableIntf as DelegationMemberIntf).Insert(Connection, ACode, AName, AGender, ABirthday, ANationID, AGrantDept, AAddress, ALink, ADelegationID, AMemberTypeID, ADescription,
                       Connection.UserInfo.ID, AIDPhoto, APhoto);
            }
            else
            {
                // Same argument order as the BusinessType2 call, with GameID inserted after the
                // connection.
                ID = (TableIntf as DelegationMemberIntf).Insert(Connection, GameID, ACode, AName, AGender, ABirthday, ANationID, AGrantDept, AAddress, ALink, ADelegationID, AMemberTypeID, ADescription,
                       Connection.UserInfo.ID, AIDPhoto, APhoto);
            }
            // Adds the row locally using the returned ID, the display names that the database call
            // skipped, the gender's local text from GenderType.ToLocal, state Apply with its local
            // text, and the current user's ID and name. The photos are not copied. If the database
            // insert throws, this line never runs and no local row appears.
            LocalInsert(ID, ACode, AName, AGender, GenderType.ToLocal(AGender), ABirthday, ANationID, ANationName, AGrantDept, AAddress, ALink, ADelegationID, ADelegationName,
                        AMemberTypeID, AMemberTypeName, ADescription, DataFlowState2.DataType.Apply, DataFlowState2.ToLocal(DataFlowState2.DataType.Apply),
                        Connection.UserInfo.ID, Connection.UserInfo.Name);
        }
        #endregion

        #region 改

        /// <summary>
        /// 改
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="ACode"></param>
        /// <param name="AName"></param>
        /// <param name="AGender"></param>
        /// <param name="ABirthday"></param>
        /// <param name="ANationID"></param>
        /// <param name="ANationName"></param>
        /// <param name="AGrantDept"></param>
        /// <param name="AAddress"></param>
        /// <param name="ALink"></param>
        /// <param name="ADelegationID"></param>
        /// <param name="ADelegationName"></param>
        /// <param name="AMemberTypeID"></param>
        /// <param name="AMemberTypeName"></param>
        /// <param name="ADescription"></param>
        /// <param name="AIDPhoto"></param>
        /// <param name="APhoto"></param>
        public void Update(
            object KeyValue,
            string ACode,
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
            int AMemberTypeID,
            string AMemberTypeName,
            string ADescription,
            object AIDPhoto,
            object APhoto
            )
        {
            (TableIntf as DelegationMemberIntf).Update(Connection, KeyValue, ACode, AName, AGender, ABirthday, ANationID, AGrantDept, AAddress, ALink, ADelegationID,
                AMemberTypeID, ADescription, AIDPhoto, APhoto);
            // The database update above has no BusinessType branch and takes no GameID. This call
            // then changes the local row whose ID field equals KeyValue. The field-name and value
            // arrays pair by position, 15 to 15, so a field added to one must go at the same index
            // in the other. GenderName gets GenderType.ToLocal(AGender), and the photos are
            // written only to the database.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue, new[] { 
                    (TableIntf as DelegationMemberIntf).Code.FieldName,
                    (TableIntf as DelegationMemberIntf).Name.FieldName,
                    (TableIntf as DelegationMemberIntf).Gender.FieldName,
                    (TableIntf as DelegationMemberIntf).GenderName.FieldName,
                    (TableIntf as DelegationMemberIntf).Birthday.FieldName,
                    (TableIntf as DelegationMemberIntf).NationID.FieldName,
                    (TableIntf as DelegationMemberIntf).NationName.FieldName,
                    (TableIntf as DelegationMemberIntf).GrantDept.FieldName,
                    (TableIntf as DelegationMemberIntf).Address.FieldName,
                    (TableIntf as DelegationMemberIntf).Link.FieldName,
                    (TableIntf as DelegationMemberIntf).DelegationID.FieldName,
                    (TableIntf as DelegationMemberIntf).DelegationName.FieldName,
                    (TableIntf as DelegationMemberIntf).MemberTypeID.FieldName,
                    (TableIntf as DelegationMemberIntf).MemberTypeName.FieldName,
                    (TableIntf as DelegationMemberIntf).Description.FieldName},
                new object[] {
                        ACode, AName, AGender, GenderType.ToLocal(AGender), ABirthday, ANationID, ANationName, AGrantDept, AAddress, ALink, ADelegationID,
                        ADelegationName,AMemberTypeID, AMemberTypeName, ADescription});
        }
        #endregion

        #region 递进

        #region 申请
        #region 申请到接收
        /// <summary>
        /// 申请到接收
        /// </summary>
        public override void ApplyRefer(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).ApplyRefer(Connection, KeyValue);
        }
        #endregion

        #region 接收到审核通过
        /// <summary>
        /// 接收到审核通过
        /// </summary>
        public override void AuditReceipt(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).AuditReceipt(Connection, KeyValue);
        }
        #endregion
        #endregion

        #region 审核
        #region 审核通过到撤销
        /// <summary>
        /// 审核通过到撤销
        /// </summary>
        public override void AuditPass(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).AuditPass(Connection, KeyValue);
        }
        #endregion

        #region 审核打回
        /// <summary>
        /// 审核打回
        /// </summary>
        public override void AuditTakeBack(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).AuditTakeBack(Connection, KeyValue);
        }
        #endregion

        #region 打回到申请
        /// <summary>
        /// 打回到申请
        /// </summary>
        /// <param name="KeyValue"></param>
        public override void ApplyTakeBack(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).ApplyTakeBack(Connection, KeyValue);
        }
        #endregion

        #region 审核打回到未通过
        /// <summary>
        /// 审核打回到未通过
        /// </summary>
        /// <param name="KeyValue"></param>
        public override void AuditUntread(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).AuditUntread(Connection, KeyValue);
        }
        #endregion
        #endregion

        #region 审定
        #region 审定通过到网上
        /// <summary>
        /// 审定通过到网上
        /// </summary>
        public override void Over(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).Over(Connection, KeyValue);
        }
        #endregion

        #region 审定通过到待上网
        /// <summary>
        /// 审定通过到待上网
        /// </summary>
        public override void UnOver(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).UnOver(Connection, KeyValue);
        }

        #endregion
        #endregion

        #region 数据维护
        #region 净化数据
        /// <summary>
        /// 净化
        /// </summary>
        /// <param name="KeyValue"></param>
        public override void ClearData(object KeyValue)
        {
            (TableIntf as DelegationMemberIntf).ClearData(Connection, KeyValue);
        }
        #endregion
        #endregion
        #endregion
    }
}
