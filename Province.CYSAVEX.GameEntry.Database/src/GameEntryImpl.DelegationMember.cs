/*
 * Runs the server-side actions on delegation member records: insert, update, delete, submit, take
 * back, receive for audit, un-audit, pass, audit take-back and clear. Each action casts Sender to
 * WDOleDbConnection and first runs the switch checks. Under BusinessType2 these are global;
 * otherwise they are per game, with the GameID taken from the input on insert or read from the
 * stored row. Then come the state, operator and delegation checks, and only then a write through
 * CommonImpl. The State field moves Apply → ReferForAudit → Audit → Pass, and the take-back and
 * un-audit actions move it back one step.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    public static partial class GameEntryImpl
    {
        #region DelegationMember_Method

        /// <summary>
        /// Throws unless the operator behind UserCode is the one stored as ApproveOperatorID on the
        /// member row keyed by KeyValue; AuditReceipt is the action in this file that writes that
        /// field.
        /// </summary>
        private static void DelegationMember_CheckApproveOperator(WDOleDbConnection Connection, Object KeyValue, String UserCode)
        {
            // Reads ApproveOperatorID from the DelegationMember row whose ID equals KeyValue; a
            // null result is treated as "no reviewer assigned".
            Object CheckValue = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.DelegationMember.TableName, GameEntryIntf.DelegationMember.ApproveOperatorID.FieldName, GameEntryIntf.DelegationMember.ID.FieldName, KeyValue);
            if (object.ReferenceEquals(CheckValue, null))
            {
                throw new Exception("当前数据未指定审核人!");
            }

            // Maps the login code to its operator ID through the Operator table; a null result
            // means no operator row matches the code.
            Object AuditOperatorID = DatabaseUtils.GetFieldValue(Connection, SecurityIntf.Operator.TableName, SecurityIntf.Operator.ID.FieldName, SecurityIntf.Operator.Code.FieldName, UserCode);
            if (object.ReferenceEquals(AuditOperatorID, null))
            {
                throw new Exception("当前操作员已经被其它操作员删除!");
            }

            // Both values go through ToString and Convert.ToInt32, so boxed numbers of different
            // types compare by value: a stored 7 and an operator ID 7 pass, while 7 against 8
            // throws.
            if (Convert.ToInt32(AuditOperatorID.ToString()) != Convert.ToInt32(CheckValue.ToString()))
            {
                throw new Exception("所操作数据的审核人不是当前操作员!");
            }
        }

        /// <summary>
        /// Thin wrapper used when the caller already holds the delegation ID from its input rather
        /// than a member row ID.
        /// </summary>
        private static void DelegationMember_CheckOperatorDelegationAuthorityByDelegationID(WDOleDbConnection Connection, int ADelegationID, String AOperatorCode)
        {
            CheckDelegationAuthority(Connection, ADelegationID, AOperatorCode);
        }

        /// <summary>
        /// Checks delegation authority for an existing member row: it looks up the row's stored
        /// DelegationID by key, then applies the same check as the by-delegation variant.
        /// </summary>
        private static void DelegationMember_CheckOperatorDelegationAuthorityByID(WDOleDbConnection Connection, Object AKeyValue, String AOperatorCode)
        {
            // A null DelegationID is reported as the row having been deleted by another operator,
            // and nothing further is checked.
            Object DelegationIDObject = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.DelegationMember.TableName, GameEntryIntf.DelegationMember.DelegationID.FieldName, GameEntryIntf.DelegationMember.ID.FieldName, AKeyValue);
            if (object.ReferenceEquals(DelegationIDObject, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }

            // The stored value is parsed through its string form so any boxed integer type
            // converts to int.
            CheckDelegationAuthority(Connection, Convert.ToInt32(DelegationIDObject.ToString()), AOperatorCode);
        }

        #endregion

        #region DelegationMember

        //新增代表数据
        private static Object DelegationMember_Insert(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            // The two business types use different InputParams layouts, so the names and values
            // are built inside each branch and written once at the end.
            String[] FieldNames = null;
            object[] FieldValues = null;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // BusinessType2 layout: indices 0–10 are the member fields and 12–13 are the two
                // photos; index 11 is not read.
                String Code = InputParams[0].ToString();
                String Name = InputParams[1].ToString();
                int Gender = Convert.ToInt32(InputParams[2].ToString());
                DateTime Birthday = Convert.ToDateTime(InputParams[3].ToString());
                int NationID = Convert.ToInt32(InputParams[4].ToString());
                String GrantDept = InputParams[5].ToString();
                String Address = InputParams[6].ToString();
                String Link = InputParams[7].ToString();
                int DelegationID = Convert.ToInt32(InputParams[8].ToString());
                int MemberTypeID = Convert.ToInt32(InputParams[9].ToString());
                String Description = InputParams[10].ToString();
                // The applicant is always the operator resolved from UserCode, never a value from
                // InputParams.
                int ApplyOperatorID = Convert.ToInt32(new OperatorInfo((WDOleDbConnection)Sender, UserCode).ID.ToString());
                Object IDPhoto = InputParams[12];
                Object Photo = InputParams[13];

                //检查登录页面开关
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                //检查申请页面开关
                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender);

                // All checks run before the insert, so any one that throws leaves the table
                // untouched. The authority check uses the DelegationID supplied in the input,
                // because the row does not exist yet.
                DelegationMember_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, DelegationID, UserCode);

                CheckPersonPhoto((WDOleDbConnection)Sender, Photo, PersonType.DataType.Delegation);

                // FieldNames and FieldValues are matched by position; both hold 14 entries here,
                // and a change to one must be mirrored in the other.
                FieldNames = new String[]{GameEntryIntf.DelegationMember.Code.FieldName, GameEntryIntf.DelegationMember.Name.FieldName, GameEntryIntf.DelegationMember.Gender.FieldName, GameEntryIntf.DelegationMember.Birthday.FieldName, GameEntryIntf.DelegationMember.NationID.FieldName, GameEntryIntf.DelegationMember.GrantDept.FieldName, GameEntryIntf.DelegationMember.Address.FieldName, GameEntryIntf.DelegationMember.Link.FieldName, GameEntryIntf.DelegationMember.DelegationID.FieldName, GameEntryIntf.DelegationMember.MemberTypeID.FieldName, GameEntryIntf.DelegationMember.Description.FieldName, GameEntryIntf.DelegationMember.ApplyOperatorID.FieldName, GameEntryIntf.DelegationMember.IDPhoto.FieldName, GameEntryIntf.DelegationMember.Photo.FieldName};
                FieldValues = new object[]{Code, Name, Gender, Birthday, NationID, GrantDept, Address, Link, DelegationID, MemberTypeID, Description, ApplyOperatorID, IDPhoto, Photo};

            }
            else
            {
                // In this layout index 0 is the GameID, and it is parsed first so both switch
                // checks can run before the rest of the input is converted. A closed switch
                // therefore throws before a malformed later field would.
                int GameID = Convert.ToInt32(InputParams[0].ToString());

                //检查登录页面开关
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                //检查申请页面开关
                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender, GameID);

                // Every field sits one index higher than in the BusinessType2 layout: fields are
                // at 1–11 and photos at 13–14, and index 12 is not read.
                String Code = InputParams[1].ToString();
                String Name = InputParams[2].ToString();
                int Gender = Convert.ToInt32(InputParams[3].ToString());
                DateTime Birthday = Convert.ToDateTime(InputParams[4].ToString());
                int NationID = Convert.ToInt32(InputParams[5].ToString());
                String GrantDept = InputParams[6].ToString();
                String Address = InputParams[7].ToString();
                String Link = InputParams[8].ToString();
                int DelegationID = Convert.ToInt32(InputParams[9].ToString());
                int MemberTypeID = Convert.ToInt32(InputParams[10].ToString());
                String Description = InputParams[11].ToString();
                int ApplyOperatorID = Convert.ToInt32(new OperatorInfo((WDOleDbConnection)Sender, UserCode).ID.ToString());
                Object IDPhoto = InputParams[13];
                Object Photo = InputParams[14];

                DelegationMember_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, DelegationID, UserCode);

                CheckPersonPhoto((WDOleDbConnection)Sender, Photo, PersonType.DataType.Delegation);

                // Same columns as the other branch with GameID prepended, giving 15 names that
                // must line up with the 15 values below.
                FieldNames = new String[]{GameEntryIntf.DelegationMember.GameID.FieldName, GameEntryIntf.DelegationMember.Code.FieldName, GameEntryIntf.DelegationMember.Name.FieldName, GameEntryIntf.DelegationMember.Gender.FieldName, GameEntryIntf.DelegationMember.Birthday.FieldName, GameEntryIntf.DelegationMember.NationID.FieldName, GameEntryIntf.DelegationMember.GrantDept.FieldName, GameEntryIntf.DelegationMember.Address.FieldName, GameEntryIntf.DelegationMember.Link.FieldName, GameEntryIntf.DelegationMember.DelegationID.FieldName, GameEntryIntf.DelegationMember.MemberTypeID.FieldName, GameEntryIntf.DelegationMember.Description.FieldName, GameEntryIntf.DelegationMember.ApplyOperatorID.FieldName, GameEntryIntf.DelegationMember.IDPhoto.FieldName, GameEntryIntf.DelegationMember.Photo.FieldName};

                FieldValues = new object[]{GameID, Code, Name, Gender, Birthday, NationID, GrantDept, Address, Link, DelegationID, MemberTypeID, Description, ApplyOperatorID, IDPhoto, Photo};
            }

            // Both branches reach this point with aligned arrays; the same table descriptor,
            // credentials and final flag are passed whichever layout was used.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, FieldNames, FieldValues, true);
        }

        //修改代表数据
        private static Object DelegationMember_Update(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            // Update uses one input layout for both business types: index 0 is the row ID and
            // indices 1–13 are the editable fields. There is no GameID in the input.
            int ID = Convert.ToInt32(InputParams[0].ToString());

            // BusinessType2 checks the global switches. Other types first read the GameID stored
            // on the row, so the switches of the game that owns the record are the ones checked.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender, GameID);
            }

            // Applicant, GameID, State and ApproveOperatorID are not in the update lists, so those
            // columns keep their stored values.
            String Code = InputParams[1].ToString();
            String Name = InputParams[2].ToString();
            int Gender = Convert.ToInt32(InputParams[3].ToString());
            DateTime Birthday = Convert.ToDateTime(InputParams[4].ToString());
            int NationID = Convert.ToInt32(InputParams[5].ToString());
            String GrantDept = InputParams[6].ToString();
            String Address = InputParams[7].ToString();
            String Link = InputParams[8].ToString();
            int DelegationID = Convert.ToInt32(InputParams[9].ToString());
            int MemberTypeID = Convert.ToInt32(InputParams[10].ToString());
            String Description = InputParams[11].ToString();
            Object IDPhoto = InputParams[12];
            Object Photo = InputParams[13];

            // Thirteen names aligned by position with the thirteen values on the next line.
            String[] FieldNames = new String[]{GameEntryIntf.DelegationMember.Code.FieldName, GameEntryIntf.DelegationMember.Name.FieldName, GameEntryIntf.DelegationMember.Gender.FieldName, GameEntryIntf.DelegationMember.Birthday.FieldName, GameEntryIntf.DelegationMember.NationID.FieldName, GameEntryIntf.DelegationMember.GrantDept.FieldName, GameEntryIntf.DelegationMember.Address.FieldName, GameEntryIntf.DelegationMember.Link.FieldName, GameEntryIntf.DelegationMember.DelegationID.FieldName, GameEntryIntf.DelegationMember.MemberTypeID.FieldName, GameEntryIntf.DelegationMember.Description.FieldName, GameEntryIntf.DelegationMember.IDPhoto.FieldName, GameEntryIntf.DelegationMember.Photo.FieldName};
            Object[] FieldValues = new object[]{Code, Name, Gender, Birthday, NationID, GrantDept, Address, Link, DelegationID, MemberTypeID, Description, IDPhoto, Photo};

            // The state check is called with Apply, then the applicant check, all before the
            // write. The authority check uses the DelegationID from the input, so moving a member
            // into a delegation the operator has no authority over is refused.
            DelegationMember_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Apply);
            DelegationMember_CheckApplyOperator((WDOleDbConnection)Sender, ID, UserCode);
            DelegationMember_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, DelegationID, UserCode);
            CheckPersonPhoto((WDOleDbConnection)Sender, Photo, PersonType.DataType.Delegation);

            // The row is addressed by the ID parsed from index 0.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, FieldNames, FieldValues, ID, true);
        }

        //删除代表数据
        private static Object DelegationMember_Delete(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            // ID is parsed only to look up the GameID; the later checks and the delete pass the
            // raw InputParams[0] object.
            int ID = Convert.ToInt32(InputParams[0].ToString());

            // Delete and the actions below repeat update's switch selection, with GameID always
            // read from the stored row.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender, GameID);
            }

            // The delete needs the Apply state and the applicant check. Authority is checked
            // against the delegation stored on the row, because no delegation is supplied in the
            // input.
            DelegationMember_CheckState_Match((WDOleDbConnection)Sender, InputParams[0], DataFlowState2.DataType.Apply);
            DelegationMember_CheckApplyOperator((WDOleDbConnection)Sender, InputParams[0], UserCode);
            DelegationMember_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);

            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, InputParams[0], true);
        }

        //提交代表数据
        private static Object DelegationMember_ApplyRefer(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            int ID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender, GameID);
            }

            // The same three gates as delete run in the same order, so a record already submitted
            // fails the Apply state check and is not submitted twice.
            DelegationMember_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Apply);
            DelegationMember_CheckApplyOperator((WDOleDbConnection)Sender, ID, UserCode);
            DelegationMember_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            String[] FieldNames = new string[]{GameEntryIntf.DelegationMember.State.FieldName};
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, FieldNames, new object[]{DataFlowState2.DataType.ReferForAudit}, ID, true);
        }

        //取回代表数据
        private static Object DelegationMember_ApplyTackBack(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            int ID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender, GameID);
            }

            // The state check is called with ReferForAudit, so a record already received for audit
            // can no longer be taken back through this action.
            DelegationMember_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.ReferForAudit);
            DelegationMember_CheckApplyOperator((WDOleDbConnection)Sender, ID, UserCode);
            DelegationMember_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            String[] FieldNames = new string[]{GameEntryIntf.DelegationMember.State.FieldName};
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, FieldNames, new object[]{DataFlowState2.DataType.Apply}, ID, true);
        }

        //报名确认
        private static Object DelegationMember_AuditReceipt(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            int ID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender, GameID);
            }

            // There is no applicant check here, since the reviewer is normally a different
            // operator; the delegation authority check still applies.
            DelegationMember_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.ReferForAudit);
            DelegationMember_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            // The operator is loaded before the grant check so its Name can appear in the refusal
            // message and its ID can be stored below.
            OperatorInfo UserOpr = new OperatorInfo((WDOleDbConnection)Sender, UserCode);

            // Beyond the AuthorityCode passed to CommonImpl, the operator must also hold write
            // authority for the delegation-member audit grant; any result other than OK throws.
            UserLogin.DataType Auth = DatabaseUtils.CheckWriteAuthority((WDOleDbConnection)Sender, UserCode, GameEntryIntf.GrantCode.DelegationMember_Audit);
            if (Auth != UserLogin.DataType.OK)
            {
                throw (new Exception(String.Format("操作员[{0}]没有审核权限！", UserOpr.Name)));
            }

            // Sets State to Audit and records this operator as ApproveOperatorID. The later
            // un-audit, pass and audit-take-back actions compare against that value through
            // DelegationMember_CheckApproveOperator.
            String[] FieldNames = new string[]{GameEntryIntf.DelegationMember.State.FieldName, GameEntryIntf.DelegationMember.ApproveOperatorID.FieldName};
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, FieldNames, new object[]{DataFlowState2.DataType.Audit, UserOpr.ID}, ID, true);
        }

        //反审核
        private static Object DelegationMember_AuditUntread(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            int ID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender, GameID);
            }

            // The approver check runs first, so an operator who is not the recorded reviewer is
            // refused before the state is examined.
            DelegationMember_CheckApproveOperator((WDOleDbConnection)Sender, ID, UserCode);
            DelegationMember_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Audit);
            DelegationMember_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            // Writes Apply and a null ApproveOperatorID together, so the next receipt assigns a
            // reviewer afresh.
            String[] FieldNames = new string[]{GameEntryIntf.DelegationMember.State.FieldName, GameEntryIntf.DelegationMember.ApproveOperatorID.FieldName};
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, FieldNames, new object[]{DataFlowState2.DataType.Apply, null}, ID, true);
        }

        //审核通过
        private static Object DelegationMember_AuditPass(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            int ID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender, GameID);
            }

            // The record must be in Audit and belong to this reviewer; a Pass record fails here.
            DelegationMember_CheckApproveOperator((WDOleDbConnection)Sender, ID, UserCode);
            DelegationMember_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Audit);
            DelegationMember_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            String[] FieldNames = new string[]{GameEntryIntf.DelegationMember.State.FieldName};
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, FieldNames, new object[]{DataFlowState2.DataType.Pass}, ID, true);
        }

        //审核取回
        private static Object DelegationMember_AuditTakeBack(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            int ID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender, GameID);
            }

            DelegationMember_CheckApproveOperator((WDOleDbConnection)Sender, ID, UserCode);
            // The state check is called with Pass, so only approved records can be taken back this
            // way.
            DelegationMember_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Pass);
            DelegationMember_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            String[] FieldNames = new string[]{GameEntryIntf.DelegationMember.State.FieldName};
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, FieldNames, new object[]{DataFlowState2.DataType.Audit}, ID, true);
        }

        //清除数据
        private static Object DelegationMember_ClearData(Object Sender, String UserCode, String Password, String AuthorityCode, object[] InputParams)
        {
            int ID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender);
            }
            else
            {
                int GameID = GameEntryIntf.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                GameConfigGlobal.Check_DelegationMember_Apply_Switch((WDOleDbConnection)Sender, GameID);
            }

            // Unlike delete, this calls the non-matching state check with Pass and skips the
            // applicant check, so it is not limited to the applicant's own Apply records.
            DelegationMember_CheckState_NoMatch((WDOleDbConnection)Sender, InputParams[0], DataFlowState2.DataType.Pass);
            DelegationMember_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);

            // The delete uses the raw key from InputParams[0], the same object given to both
            // checks above.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameEntryIntf.DelegationMember, InputParams[0], true);
        }

        #endregion
    }
}
