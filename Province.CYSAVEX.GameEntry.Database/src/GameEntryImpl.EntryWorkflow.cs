/*
 * Carries a team entry record through its workflow: editing it and replacing its members, deleting
 * or clearing it, submitting and taking back, audit and rejection, final pass and its reversal,
 * and closing it before the game or reopening it. It also imports raw entry and member rows, and
 * holds state and applicant checks for delegation member records. Every workflow handler casts
 * Sender to WDOleDbConnection and checks the game switch first. It then checks the phase switch,
 * the caller's role, the current state and the caller's delegation and event authority, and only
 * then writes. Any failed check throws, so nothing is written. The forward path of State is Apply,
 * ReferForAudit, Audit, Pass, Over, and each reverse handler moves the state back one step.
 */
using System;
using System.Data;

using Synelix.Framework;
using Synelix.Database;
using DataType = Synelix.Framework.DataFlowState2.DataType;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
	public static partial class GameEntryImpl
	{
        #region 代表队报名

        /// <summary>
        /// Expects InputParams as [0] entry ID, [1] name, [2] result, [3] description and [4] an
        /// array of member rows, where each row is itself an object[] with the athlete ID at index
        /// 2 and the position at index 8. The entry must be in Apply state and the caller must be
        /// its applicant.
        /// </summary>
        private static object Entry_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // The ID goes through ToString and Convert.ToInt32, so a non-numeric value throws
            // before any check runs.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            string Name = InputParams[1].ToString();
            string Result = InputParams[2].ToString();
            string Description = InputParams[3].ToString();

            // Each element of this array is cast to object[] later, once per member.
            object[] MemberRows = (object[])InputParams[4];

            // Under BusinessType2 the game switch is checked against game ID 0. Otherwise the
            // entry's own game ID is looked up first and checked. Every handler below repeats this
            // branch.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else 
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            
            // The checks run in this order: apply-phase switch, applicant, state Apply, then the
            // two authority checks. The ID is passed here as an int, while some other handlers
            // pass the raw InputParams[0].
            Entry_CheckEventApplySwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckApplyOperator((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckState_Match((WDOleDbConnection)Sender, KeyValue, DataType.Apply);
            // The delegation ID is read from the stored entry row, not from the input. The
            // per-athlete checks in the loop below reuse it.
            int DelegationID = Convert.ToInt32(((WDOleDbConnection)Sender).GetFieldValue(GameEntryIntf.Entry.TableName, GameEntryIntf.Entry.DelegationID.FieldName, GameEntryIntf.Entry.ID.FieldName, KeyValue).ToString());
            Entry_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, DelegationID, UserCode);
            // The event item ID is also read from the stored row. The event authority check, the
            // member check and each athlete check all use it.
            int EventItemID = Convert.ToInt32(((WDOleDbConnection)Sender).GetFieldValue(GameEntryIntf.Entry.TableName, GameEntryIntf.Entry.EventItemID.FieldName, GameEntryIntf.Entry.ID.FieldName, KeyValue).ToString());
            Entry_CheckOperatorEventAuthorityByEventItemID((WDOleDbConnection)Sender, EventItemID, UserCode);
            // The whole member set is validated against the event item before the transaction
            // starts, so a bad set is rejected with nothing changed.
            Entry_CheckMember((WDOleDbConnection)Sender, EventItemID, MemberRows);
            ((WDOleDbConnection)Sender).BeginTransaction();
            // The base update, member delete and member inserts share one transaction. Any
            // exception, including a failed athlete check midway through the loop, rolls all of
            // them back.
            try
            {
                //1.修改基本信息
                string[] FieldNames = new string[] { 
					GameEntryIntf.Entry.Name.FieldName,
                    GameEntryIntf.Entry.Result.FieldName,
					GameEntryIntf.Entry.Description.FieldName
				};
                object[] FieldValues = new object[] { Name, Result, Description };
                // Only the name, result and description are updated. Delegation, event item and
                // state stay as stored.
                DatabaseUtils.UpdateRecord((WDOleDbConnection)Sender, GameEntryIntf.Entry.TableName, FieldNames, FieldValues, new string[] { GameEntryIntf.Entry.ID.FieldName }, new object[] { KeyValue }, true);
                //2.删除成员数据
                DatabaseUtils.DeleteRecord((WDOleDbConnection)Sender, GameEntryIntf.EntryMember.TableName, new string[] { GameEntryIntf.EntryMember.EntryID.FieldName }, new object[] { KeyValue }, true);
                //3.增加成员数据
                string[] FieldNames_EntryMember = new string[] { 
					GameEntryIntf.EntryMember.Order.FieldName,
					GameEntryIntf.EntryMember.EntryID.FieldName,
					GameEntryIntf.EntryMember.AthleteID.FieldName,
                    GameEntryIntf.EntryMember.Position.FieldName
				};
                // Members are replaced wholesale: all old rows are deleted, then each input row is
                // inserted with Order = i + 1. For example, three rows get orders 1, 2 and 3 in
                // array order. An empty array leaves the entry with no members.
                for (int i = 0; i < MemberRows.Length; i++)
                {
                    object[] MemberRow = (object[])MemberRows[i];
                    // The athlete ID at index 2 is checked per row inside the transaction. If the
                    // second of three rows fails, the delete and the first insert are rolled back.
                    Entry_Check_AthleteEntry((WDOleDbConnection)Sender, DelegationID, Convert.ToInt32(MemberRow[2].ToString()), EventItemID);
                    // The values match FieldNames_EntryMember in order: sequence number, entry ID,
                    // athlete ID (index 2) and position (index 8).
                    DatabaseUtils.InsertRecord((WDOleDbConnection)Sender, GameEntryIntf.EntryMember.TableName, GameEntryIntf.EntryMember.ID.FieldName, FieldNames_EntryMember, new object[] { i + 1, KeyValue, MemberRow[2], MemberRow[8] }, true);
                }
                ((WDOleDbConnection)Sender).CommitTransaction();
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                // A bare throw rethrows the original exception after the rollback, keeping its
                // stack trace.
                throw;
            }
            // Success returns null. Callers get no record back.
            return null;
        }
        /// <summary>
        /// Deletes an entry during the apply phase. It requires the applicant, state Apply and both
        /// authorities, then hands deletion to CommonImpl.Delete with the entry table definition.
        /// </summary>
        private static object Entry_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // KeyValue is used only for the game lookup and the switch check. The remaining checks
            // receive the raw InputParams[0].
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventApplySwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckApplyOperator((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Entry_CheckState_Match((WDOleDbConnection)Sender, InputParams[0], DataType.Apply);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, InputParams[0], true);
        }
        /// <summary>
        /// Deletes an entry administratively. It is gated by the admin switch instead of the apply
        /// switch, has no applicant check, and is allowed in any state except Pass. For example, an
        /// entry in ReferForAudit or Over can be cleared, while one in Pass cannot.
        /// </summary>
        private static object Entry_ClearData(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventAdminSwitchByID((WDOleDbConnection)Sender, KeyValue);
            // NoMatch rejects only the single state Pass. Every other state is accepted.
            Entry_CheckState_NoMatch((WDOleDbConnection)Sender, InputParams[0], DataType.Pass);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, InputParams[0], true);
        }
        #endregion
        #region 代表队申报
        /// <summary>
        /// 申报
        /// </summary>
        private static object Entry_ApplyRefer(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Submits an entry for audit by moving Apply to ReferForAudit. Only the applicant can
            // do this, within the apply phase.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventApplySwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckApplyOperator((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckState_Match((WDOleDbConnection)Sender, KeyValue, DataType.Apply);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            string[] FieldNames = new string[] { 
				GameEntryIntf.Entry.State.FieldName
			};
            // The state is the only field written. The approver field is left as stored.
            object[] FieldValues = new object[] { DataType.ReferForAudit };
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, FieldValues, KeyValue, true);
        }
        /// <summary>
        /// 撤回
        /// </summary>
        private static object Entry_ApplyTakeBack(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Takes back a submission by moving ReferForAudit to Apply. It is allowed only for the
            // applicant during the apply phase, while the entry still waits for audit.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventApplySwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckApplyOperator((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Entry_CheckState_Match((WDOleDbConnection)Sender, InputParams[0], DataType.ReferForAudit);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            string[] FieldNames = new string[] { 
				GameEntryIntf.Entry.State.FieldName
			};
            object[] FieldValues = new object[] { DataType.Apply };
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, FieldValues, InputParams[0], true);
        }
        #endregion
        #region 代表队审核
        /// <summary>
        /// 审核通过
        /// </summary>
        private static object Entry_AuditReceipt(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Accepts an entry by moving ReferForAudit to Audit. It runs under the audit switch
            // with no applicant or approver check, but needs write authority on the
            // DelegationMember_Audit grant.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckState_Match((WDOleDbConnection)Sender, KeyValue, DataType.ReferForAudit);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            // The operator is loaded before the grant check so the rejection message can show the
            // operator's name.
            OperatorInfo Oper = new OperatorInfo((WDOleDbConnection)Sender, UserCode);
            // Any result other than UserLogin.DataType.OK rejects the caller.
            UserLogin.DataType ret = DatabaseUtils.CheckWriteAuthority((WDOleDbConnection)Sender, UserCode, GameEntryIntf.GrantCode.DelegationMember_Audit);
            if (ret != UserLogin.DataType.OK)
                throw new Exception(string.Format("操作员[{0}]没有审核权限！", Oper.Name));
            string[] FieldNames = new string[] { 
				GameEntryIntf.Entry.State.FieldName,
				GameEntryIntf.Entry.ApproveOperatorID.FieldName
			};
            // The auditor's operator ID is stored as ApproveOperatorID. Entry_CheckApproveOperator
            // checks against it in the rejection, final pass and final takeback steps.
            object[] FieldValues = new object[] { DataType.Audit, Oper.ID };
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, FieldValues, KeyValue, true);
        }
        /// <summary>
        /// 审核未通过
        /// </summary>
        private static object Entry_AuditUntread(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Rejects an audited entry by moving Audit to Apply. Only the operator recorded as
            // approver can do this.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckApproveOperator((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckState_Match((WDOleDbConnection)Sender, KeyValue, DataType.Audit);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            string[] FieldNames = new string[] { 
				GameEntryIntf.Entry.State.FieldName,
                GameEntryIntf.Entry.ApproveOperatorID.FieldName
			};
            // ApproveOperatorID is cleared to null, so the next audit records whoever accepts the
            // entry then.
            object[] FieldValues = new object[] { DataType.Apply, null };
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, FieldValues, KeyValue, true);
        }
        #endregion
        #region 代表队终审
        /// <summary>
        /// 终审通过
        /// </summary>
        private static object Entry_AuditPass(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Final pass moves Audit to Pass. It is allowed only for the approver, and only once
            // every member athlete's own registration has passed.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckApproveOperator((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckState_Match((WDOleDbConnection)Sender, KeyValue, DataType.Audit);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);

            // Member rows are loaded by entry ID through the command text that EntryMember builds.
            // An entry with no members skips the loop and passes.
            DataTable MemberInfo = DatabaseUtils.GetData((WDOleDbConnection)Sender, GameEntryIntf.EntryMember.GetCommandText_ByEntryID(KeyValue));
            int AthleteID;
            AthleteInfo athInfo;
            for (int i = 0; i < MemberInfo.Rows.Count; i++)
            {
                // The athlete ID comes from the member row's AthleteID column. The athlete's
                // record is then loaded to read its state.
                AthleteID = Convert.ToInt32(MemberInfo.Rows[i][GameEntryIntf.EntryMember.AthleteID.FieldName].ToString());
                athInfo = new AthleteInfo((WDOleDbConnection)Sender, AthleteID);
                // An athlete state below 3 rejects the pass. The message shows that athlete's ID
                // card code and name. The first failing member stops the loop.
                if (athInfo.State < 3) 
                    throw new Exception(string.Format("参赛运动员[身份证：{0}，姓名：{1}]的报名数据未审核通过！",athInfo.Code,athInfo.Name));
            }

            string[] FieldNames = new string[] { 
				GameEntryIntf.Entry.State.FieldName
			};
            object[] FieldValues = new object[] { DataType.Pass };
            // The state is written only after all members have been checked, so a failed athlete
            // check leaves the entry in Audit.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, FieldValues, KeyValue, true);
        }
        /// <summary>
        /// 终审撤回
        /// </summary>
        private static object Entry_AuditTackBack(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Reverses a final pass by moving Pass to Audit. It is allowed only for the approver,
            // under the audit switch. ApproveOperatorID is kept.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckApproveOperator((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckState_Match((WDOleDbConnection)Sender, KeyValue, DataType.Pass);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            string[] FieldNames = new string[] { 
				GameEntryIntf.Entry.State.FieldName
			};
            object[] FieldValues = new object[] { DataType.Audit };
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, FieldValues, KeyValue, true);
        }
        #endregion
        #region 代表队赛前结束
        /// <summary>
        /// 赛前结束
        /// </summary>
        private static object Entry_Over(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Closes an entry before the game by moving Pass to Over. It uses the audit switch but
            // has no approver or applicant check, so any operator with delegation and event
            // authority can run it.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckState_Match((WDOleDbConnection)Sender, KeyValue, DataType.Pass);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            string[] FieldNames = new string[] { 
			    GameEntryIntf.Entry.State.FieldName
		    };
            object[] FieldValues = new object[] { DataType.Over};
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, FieldValues, KeyValue, true);
        }
        /// <summary>
        /// 赛前撤回
        /// </summary>
        private static object Entry_UnOver(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Reopens a closed entry by moving Over to Pass. It is gated by the admin switch
            // rather than the audit switch.
            int KeyValue = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int GameID = GameEntryIntf.Entry.GetGameIDByID((WDOleDbConnection)Sender, KeyValue);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            Entry_CheckEventAdminSwitchByID((WDOleDbConnection)Sender, KeyValue);
            Entry_CheckState_Match((WDOleDbConnection)Sender, KeyValue, DataType.Over);
            Entry_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            Entry_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, KeyValue, UserCode);
            string[] FieldNames = new string[] { 
				GameEntryIntf.Entry.State.FieldName
			};
            object[] FieldValues = new object[] { DataType.Pass };
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, FieldValues, KeyValue, true);
        }
        #endregion
        #region 其它
        /// <summary>
        /// Inserts an entry row directly with none of the switch, state or authority checks.
        /// InputParams must hold values in FieldNames order: name, delegation, event item, result,
        /// description, apply operator, approve operator and state.
        /// </summary>
        private static object Entry_Import(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] FieldNames = new string[] { 
				GameEntryIntf.Entry.Name.FieldName,
				GameEntryIntf.Entry.DelegationID.FieldName,
				GameEntryIntf.Entry.EventItemID.FieldName,
				GameEntryIntf.Entry.Result.FieldName,
				GameEntryIntf.Entry.Description.FieldName,
				GameEntryIntf.Entry.ApplyOperatorID.FieldName,
				GameEntryIntf.Entry.ApproveOperatorID.FieldName,
				GameEntryIntf.Entry.State.FieldName
			};
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Entry, FieldNames, InputParams, true);
        }
        /// <summary>
        /// Inserts a member row directly with no checks. Values go in the order entry ID, sequence
        /// number, athlete ID and position. Entry_Update uses sequence number first, so callers of
        /// this method must follow this layout instead.
        /// </summary>
        private static object Entry_Member(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] FieldNames = new string[] { 
				GameEntryIntf.EntryMember.EntryID.FieldName,
				GameEntryIntf.EntryMember.Order.FieldName,
				GameEntryIntf.EntryMember.AthleteID.FieldName,
                GameEntryIntf.EntryMember.Position.FieldName
			};
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.EntryMember, FieldNames, InputParams, true);
        }

        /// <summary>
        /// Reads the State of the DelegationMember row with this ID. It throws if no value comes
        /// back, which it reports as the row having been deleted. It also throws unless the state
        /// equals st, and the message names the current state.
        /// </summary>
        private static void DelegationMember_CheckState_Match(WDOleDbConnection Connection, object KeyValue, Synelix.Framework.DataFlowState2.DataType st)
        {
            object oState = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.DelegationMember.TableName, GameEntryIntf.DelegationMember.State.FieldName, GameEntryIntf.DelegationMember.ID.FieldName, KeyValue);
            if (object.ReferenceEquals(oState, null))
                throw new Exception("当前数据已经被其它操作员删除!");
            // The stored state is converted through ToString and Convert.ToInt32, then cast to the
            // DataFlowState2 enum.
            Synelix.Framework.DataFlowState2.DataType State = (Synelix.Framework.DataFlowState2.DataType)Convert.ToInt32(oState.ToString());
            if (State != st)
                throw new Exception(string.Format("当前运动员的数据状态为[{0}], 不能执行本操作!", Synelix.Framework.DataFlowState2.ToLocal(State)));
        }
        /// <summary>
        /// The inverse of the check above: it throws when the current state equals st. The message
        /// names st, which is the current state in that case.
        /// </summary>
        private static void DelegationMember_CheckState_NoMatch(WDOleDbConnection Connection, object KeyValue, Synelix.Framework.DataFlowState2.DataType st)
        {
            object oState = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.DelegationMember.TableName, GameEntryIntf.DelegationMember.State.FieldName, GameEntryIntf.DelegationMember.ID.FieldName, KeyValue);
            if (object.ReferenceEquals(oState, null))
                throw new Exception("当前数据已经被其它操作员删除!");
            Synelix.Framework.DataFlowState2.DataType State = (Synelix.Framework.DataFlowState2.DataType)Convert.ToInt32(oState.ToString());
            if (State == st)
                throw new Exception(string.Format("当前运动员的数据状态为[{0}], 不能执行本操作!", Synelix.Framework.DataFlowState2.ToLocal(st)));
        }
        /// <summary>
        /// Confirms that the caller applied for the DelegationMember row. It resolves UserCode to
        /// an operator ID and compares that with the row's ApplyOperatorID.
        /// </summary>
        private static void DelegationMember_CheckApplyOperator(WDOleDbConnection Connection, object KeyValue, string UserCode)
        {
            // A null ApplyOperatorID is reported as the row having been deleted, before any
            // operator lookup.
            object oApplyOperatorID = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.DelegationMember.TableName, GameEntryIntf.DelegationMember.ApplyOperatorID.FieldName, GameEntryIntf.DelegationMember.ID.FieldName, KeyValue);
            if (object.ReferenceEquals(oApplyOperatorID, null))
                throw new Exception("当前数据已经被其它操作员删除!");

            // The operator is found by matching Operator.Code to UserCode. A missing match means
            // the caller's operator record is gone.
            object oOperatorID = DatabaseUtils.GetFieldValue(Connection, SecurityIntf.Operator.TableName, SecurityIntf.Operator.ID.FieldName, SecurityIntf.Operator.Code.FieldName, UserCode);
            if (object.ReferenceEquals(oOperatorID, null))
                throw new Exception("当前操作员已经被其它操作员删除!");
            // Both IDs are compared as ints after ToString, so the comparison does not depend on
            // the column types each lookup returns.
            if (Convert.ToInt32(oOperatorID.ToString()) != Convert.ToInt32(oApplyOperatorID.ToString()))
                throw new Exception("所操作数据的申请人不是当前操作员!");
        }
        #endregion
    }
}
