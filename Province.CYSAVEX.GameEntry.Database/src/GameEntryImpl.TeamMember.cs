/*
 * Runs the workflow steps for team member records: editing, deleting, clearing, and moving a
 * record's State through apply, submit, audit, pass and over. Every handler parses the record ID
 * from InputParams[0], then runs the game-switch check. With BusinessType2 that check gets a fixed
 * 0; otherwise it gets the game looked up from the record. Next come an event switch check, an
 * operator check, a state check and delegation and event authority checks. Their results are never
 * read, so a failing check can only stop the write by throwing. Each handler ends in one
 * CommonImpl.Update or CommonImpl.Delete call on GameEntryIntf.TeamMember, keyed by the record ID.
 */
using System;
using Synelix.Database;
using Synelix.Framework;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 赛事比赛系统算法实现中心
    /// </summary>
    public static partial class GameEntryImpl
    {
        #region 代表团赛事人员管理
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // InputParams is positional: 0 is the record ID and 1 to 14 follow the field order
            // used in the update below. Each integer goes through ToString and then
            // Convert.ToInt32, so a null element throws NullReferenceException and text such as
            // "abc" throws FormatException before any check runs.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            string Code = InputParams[1].ToString();
            string Name = InputParams[2].ToString();
            int Gender = Convert.ToInt32(InputParams[3].ToString());
            // The birthday text is parsed with the current culture, so the same string can give
            // different dates on servers with different regional settings.
            DateTime Birthday = Convert.ToDateTime(InputParams[4].ToString());
            int NationID = Convert.ToInt32(InputParams[5].ToString());
            string GrantDept = InputParams[6].ToString();
            string Address = InputParams[7].ToString();
            string Link = InputParams[8].ToString();
            int DelegationID = Convert.ToInt32(InputParams[9].ToString());
            int EventID = Convert.ToInt32(InputParams[10].ToString());
            int MemberTypeID = Convert.ToInt32(InputParams[11].ToString());
            string Description = InputParams[12].ToString();
            // The two pictures are passed on as raw objects with no conversion. Only Photo is
            // size-checked by CheckPersonPhoto below; IDPhoto is stored as received.
            object IDPhoto = InputParams[13];
            object Photo = InputParams[14];
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // Under BusinessType2 the switch check gets a fixed game ID of 0 and does not read
                // the record, so this branch does not depend on the stored game.
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                // In other business types the game is read from the stored record with this ID, so
                // the switch that applies is the record's current game, not one taken from the
                // input.
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                // The remaining checks for an edit are the apply switch, that the caller is the
                // applying operator, and that the record is in Apply. Delegation and event
                // authority are then checked against the incoming DelegationID and EventID, not
                // the stored ones.
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事申请开关
            TeamMember_CheckEventApplySwitchByID(Sender as WDOleDbConnection, ID);
            //检查申请操作员
            TeamMember_CheckApplyOperator(Sender as WDOleDbConnection, ID, UserCode);
            //修改只允许暂存
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Apply);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByDelegationID(Sender as WDOleDbConnection, DelegationID, UserCode);
            //检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByEventID(Sender as WDOleDbConnection, EventID, UserCode);
            //检查图片大小
            CheckPersonPhoto(Sender as WDOleDbConnection, Photo, PersonType.DataType.Team);

            // The field-name array and the value array are matched by position and both hold 14
            // entries, so a field added to one must go in the same slot in the other. State and
            // ApproveOperatorID are not in the list, so an edit leaves the record's workflow
            // position and approver unchanged.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember
                , new string[] { GameEntryIntf.TeamMember.Code.FieldName, GameEntryIntf.TeamMember.Name.FieldName, GameEntryIntf.TeamMember.Gender.FieldName
                    , GameEntryIntf.TeamMember.Birthday.FieldName, GameEntryIntf.TeamMember.NationID.FieldName, GameEntryIntf.TeamMember.GrantDept.FieldName
                    , GameEntryIntf.TeamMember.Address.FieldName, GameEntryIntf.TeamMember.Link.FieldName, GameEntryIntf.TeamMember.DelegationID.FieldName
                    , GameEntryIntf.TeamMember.EventID.FieldName, GameEntryIntf.TeamMember.MemberTypeID.FieldName, GameEntryIntf.TeamMember.Description.FieldName
                    , GameEntryIntf.TeamMember.IDPhoto.FieldName, GameEntryIntf.TeamMember.Photo.FieldName
                }
                , new object[] { Code, Name, Gender, Birthday, NationID, GrantDept, Address, Link, DelegationID, EventID, MemberTypeID
                    , Description, IDPhoto, Photo
                }, ID
                , true);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Only the ID is read; all checks for a delete go through the stored record, including
            // delegation and event authority.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事申请开关
            TeamMember_CheckEventApplySwitchByID(Sender as WDOleDbConnection, ID);
            //检查申请操作员
            TeamMember_CheckApplyOperator(Sender as WDOleDbConnection, ID, UserCode);
            //删除只允许暂存
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Apply);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            //检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            // A delete gets this far only after the apply switch, applying-operator and
            // Apply-state checks have returned.
            return CommonImpl.Delete(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode, GameEntryIntf.TeamMember, ID, true);
        }

        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_ClearData(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Clearing reaches the same delete as TeamMember_Delete through a different gate. It
            // uses the admin switch instead of the apply switch, has no applying-operator check,
            // and uses the NoMatch state check with Pass.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事管理开关
            TeamMember_CheckEventAdminSwitchByID(Sender as WDOleDbConnection, ID);
            //清除只允许核准通过
            TeamMember_CheckState_NoMatch(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Pass);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            // The call is identical to the one in TeamMember_Delete, so any change in behaviour
            // between the two must be made in the checks above.
            return CommonImpl.Delete(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode, GameEntryIntf.TeamMember, ID, true);
        }

        /// <summary>
        /// 提交审核
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_ApplyRefer(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Submitting for audit is gated like an edit: apply switch, applying operator and
            // Apply state.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事申请开关
            TeamMember_CheckEventApplySwitchByID(Sender as WDOleDbConnection, ID);
            //检查申请操作员
            TeamMember_CheckApplyOperator(Sender as WDOleDbConnection, ID, UserCode);
            //提交审核只允许暂存
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Apply);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            // Only the State column is written, so no other field changes when a record is
            // submitted.
            string[] FieldNames;
            FieldNames = new string[1];
            FieldNames[0] = GameEntryIntf.TeamMember.State.FieldName;

            // This moves a record from Apply to ReferForAudit. For example, a record in Apply
            // becomes ReferForAudit here. TeamMember_AuditReceipt by operator 7 then sets Audit
            // with approver 7, and TeamMember_AuditPass by that operator sets Pass.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember, FieldNames
                , new object[] { DataFlowState2.DataType.ReferForAudit }, ID
                , true);
        }

        /// <summary>
        /// 撤回申请
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_ApplyTakeBack(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Taking back a submission is the reverse of TeamMember_ApplyRefer and is open only to
            // the applying operator while the record is in ReferForAudit.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事申请开关
            TeamMember_CheckEventApplySwitchByID(Sender as WDOleDbConnection, ID);
            //检查申请操作员
            TeamMember_CheckApplyOperator(Sender as WDOleDbConnection, ID, UserCode);
            //撤回申请只允许提交审核
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.ReferForAudit);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            string[] FieldNames;
            FieldNames = new string[1];
            FieldNames[0] = GameEntryIntf.TeamMember.State.FieldName;

            // Writing Apply returns the record to the state that TeamMember_Update and
            // TeamMember_Delete accept, so it can be edited again.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember, FieldNames
                , new object[] { DataFlowState2.DataType.Apply }, ID
                , true);
        }

        /// <summary>
        /// 审核接收
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_AuditReceipt(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // The parsed ID is used only for the game lookup and the audit switch. The later
            // checks and the update receive InputParams[0] as it arrived.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事审核开关
            TeamMember_CheckEventAuditSwitchByID(Sender as WDOleDbConnection, ID);
            //接收审核只允许提交审核
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, InputParams[0], DataFlowState2.DataType.ReferForAudit);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, InputParams[0], UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, InputParams[0], UserCode);

            // The operator is loaded before the authority test because its Name goes into the
            // error message and its ID is stored as the approver.
            OperatorInfo Operator = new OperatorInfo(Sender as WDOleDbConnection, UserCode);
            // This step needs write authority for the DelegationMember_Audit grant code. Any
            // result other than OK throws, so no state is written. It does not call
            // TeamMember_CheckApproveOperator, because this is the step that records the approver.
            if (DatabaseUtils.CheckWriteAuthority(Sender as WDOleDbConnection, UserCode, GameEntryIntf.GrantCode.DelegationMember_Audit) != UserLogin.DataType.OK)
            {
                throw new Exception(string.Format("操作员[{0}]没有审核权限！", Operator.Name));
            }

            // Two columns are written together so the record enters Audit with its approver set in
            // one update.
            string[] FieldNames;
            FieldNames = new string[2];
            FieldNames[0] = GameEntryIntf.TeamMember.State.FieldName;
            FieldNames[1] = GameEntryIntf.TeamMember.ApproveOperatorID.FieldName;

            // Operator.ID stored here is what TeamMember_CheckApproveOperator is given the
            // caller's code to compare against in the untread, pass and audit take-back steps.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember, FieldNames
                , new object[] { DataFlowState2.DataType.Audit, Operator.ID }, InputParams[0]
                , true);
        }

        /// <summary>
        /// 审核驳回
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_AuditUntread(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Rejecting an audit needs the audit switch, the caller to be the recorded approver,
            // and the record to be in Audit.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事审核开关
            TeamMember_CheckEventAuditSwitchByID(Sender as WDOleDbConnection, ID);
            //检查审核操作员
            TeamMember_CheckApproveOperator(Sender as WDOleDbConnection, ID, UserCode);
            //审核驳回只允许审核接收
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Audit);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            // Both State and ApproveOperatorID are written, mirroring the two fields set in
            // TeamMember_AuditReceipt.
            string[] FieldNames;
            FieldNames = new string[2];
            FieldNames[0] = GameEntryIntf.TeamMember.State.FieldName;
            FieldNames[1] = GameEntryIntf.TeamMember.ApproveOperatorID.FieldName;

            // The record goes back to Apply with a null approver. A later receipt therefore
            // records whichever operator takes it next, and an edit is allowed again.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember, FieldNames
                , new object[] { DataFlowState2.DataType.Apply, null }, ID
                , true);
        }

        /// <summary>
        /// 复核通过
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_AuditPass(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Passing needs the same approver and Audit-state checks as a rejection, but leaves
            // the approver in place.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事审核开关
            TeamMember_CheckEventAuditSwitchByID(Sender as WDOleDbConnection, ID);
            //检查审核操作员
            TeamMember_CheckApproveOperator(Sender as WDOleDbConnection, ID, UserCode);
            //复核通过只允许审核接收
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Audit);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            // Only State changes, so ApproveOperatorID keeps the operator who received the record.
            string[] FieldNames;
            FieldNames = new string[1];
            FieldNames[0] = GameEntryIntf.TeamMember.State.FieldName;

            // Pass is the state that TeamMember_Over and TeamMember_AuditTakeBack accept.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember, FieldNames
                , new object[] { DataFlowState2.DataType.Pass }, ID
                , true);
        }

        /// <summary>
        /// 复核驳回
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_AuditTakeBack(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Withdrawing a pass is the reverse of TeamMember_AuditPass. Here the Pass state is
            // checked before the recorded approver, the reverse of the order used in the other
            // audit steps.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事审核开关
            TeamMember_CheckEventAuditSwitchByID(Sender as WDOleDbConnection, ID);
            //复核驳回只允许核准通过
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Pass);
            //检查审核操作员
            TeamMember_CheckApproveOperator(Sender as WDOleDbConnection, ID, UserCode);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            // Only State is written; the approver recorded at receipt stays, so the same operator
            // can pass the record again.
            string[] FieldNames;
            FieldNames = new string[1];
            FieldNames[0] = GameEntryIntf.TeamMember.State.FieldName;

            // Writing Audit puts the record back where TeamMember_AuditUntread and
            // TeamMember_AuditPass can act on it.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember, FieldNames
                , new object[] { DataFlowState2.DataType.Audit }, ID
                , true);
        }

        /// <summary>
        /// 结束
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_Over(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Closing uses the admin switch and a Pass-state check. It has no applying-operator or
            // approver check, so only delegation and event authority limit who may do it.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事管理开关
            TeamMember_CheckEventAdminSwitchByID(Sender as WDOleDbConnection, ID);
            //结束只允许核准通过
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Pass);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            // Only State is written; the approver and the member fields keep their values.
            string[] FieldNames;
            FieldNames = new string[1];
            FieldNames[0] = GameEntryIntf.TeamMember.State.FieldName;

            // Over is accepted only by TeamMember_UnOver among these handlers, so a closed record
            // must be reopened before any other step here.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember, FieldNames
                , new object[] { DataFlowState2.DataType.Over }, ID
                , true);
        }

        /// <summary>
        /// 撤回结束
        /// </summary>
        /// <param name="Sender">数据库连接对象</param>
        /// <param name="UserCode">操作员帐号</param>
        /// <param name="Password">操作员口令</param>
        /// <param name="AuthorityCode">操作员微权限码</param>
        /// <param name="InputParams">存储过程对象</param>
        /// <returns>返回数据库操作结果</returns>
        private static object TeamMember_UnOver(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Reopening is gated like TeamMember_Over, with the admin switch and authority checks,
            // but requires the record to be in Over.
            int ID = Convert.ToInt32(InputParams[0].ToString());
            //检查游戏开关
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(
                    Sender as WDOleDbConnection, 0);
            }
            else
            {
                int GameID = GameEntryIntf.TeamMember.GetGameIDByID(Sender as WDOleDbConnection, ID);
                Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Check_Game_Switch(Sender as WDOleDbConnection, GameID);
            }
            //检查赛事管理开关
            TeamMember_CheckEventAdminSwitchByID(Sender as WDOleDbConnection, ID);
            //撤回结束只允许结束
            TeamMember_CheckState_Match(Sender as WDOleDbConnection, ID, DataFlowState2.DataType.Over);
            //检查操作员分团权限
            TeamMember_CheckOperatorDelegationAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);
            // 检查操作员赛事权限
            TeamMember_CheckOperatorEventAuthorityByID(Sender as WDOleDbConnection, ID, UserCode);

            // Only State changes, so reopening restores the record exactly as it was when passed.
            string[] FieldNames;
            FieldNames = new string[1];
            FieldNames[0] = GameEntryIntf.TeamMember.State.FieldName;

            // The record returns to Pass, from which it can be closed again or sent back to Audit.
            return CommonImpl.Update(Sender as WDOleDbConnection, UserCode, Password, AuthorityCode
                , GameEntryIntf.TeamMember, FieldNames
                , new object[] { DataFlowState2.DataType.Pass }, ID
                , true);
        }
        #endregion
    }
}
