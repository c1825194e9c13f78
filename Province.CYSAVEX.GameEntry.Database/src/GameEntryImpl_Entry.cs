/*
 * Guard routines that entry operations call before changing data; each one either returns quietly
 * or throws an Exception whose message states the reason. The groups cover an entry row's workflow
 * state and whether the current operator is its applicant or approver. They also cover the
 * operator's authority over an event or delegation, and a member list against an event item's
 * head-count and sex limits. Further groups enforce entry quotas per delegation, per event item
 * and per athlete, plus the event's apply, audit and admin switches. The quota checks and several
 * authority and switch checks first walk up to the event, often via event item → age group →
 * event, because the limits and switches live on the event row.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using GameEntryIntf = Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameEntry.Database
{
    public static partial class GameEntryImpl
    {
        #region "验证数据状态"

        /// <summary>
        /// Throws unless the entry's stored State equals st. A null lookup is reported as the row
        /// having been deleted. The stored value is read as an integer and cast to
        /// DataFlowState2.DataType, and the message shows the actual state through
        /// DataFlowState2.ToLocal.
        /// </summary>
        private static void Entry_CheckState_Match(WDOleDbConnection Connection, object KeyValue, Synelix.Framework.DataFlowState2.DataType st)
        {
            object vValue = DatabaseUtils.GetFieldValue(Connection,
                GameEntryIntf.Entry.TableName,
                GameEntryIntf.Entry.State.FieldName,
                GameEntryIntf.Entry.ID.FieldName,
                KeyValue);
            if (object.ReferenceEquals(vValue, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            DataFlowState2.DataType vState = (DataFlowState2.DataType)Convert.ToInt32(vValue.ToString());
            if (vState != st)
            {
                throw new Exception(string.Format("当前运动员的数据状态为[{0}], 不能执行本操作!", DataFlowState2.ToLocal(vState)));
            }
        }

        /// <summary>
        /// The opposite guard: it throws when the stored State equals st and passes for any other
        /// state, so it forbids one state instead of requiring one. A missing row fails the same
        /// way as in the match check.
        /// </summary>
        private static void Entry_CheckState_NoMatch(WDOleDbConnection Connection, object KeyValue, Synelix.Framework.DataFlowState2.DataType st)
        {
            object vValue = DatabaseUtils.GetFieldValue(Connection,
                GameEntryIntf.Entry.TableName,
                GameEntryIntf.Entry.State.FieldName,
                GameEntryIntf.Entry.ID.FieldName,
                KeyValue);
            if (object.ReferenceEquals(vValue, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            DataFlowState2.DataType vState = (DataFlowState2.DataType)Convert.ToInt32(vValue.ToString());
            if (vState == st)
            {
                throw new Exception(string.Format("当前运动员的数据状态为[{0}], 不能执行本操作!", DataFlowState2.ToLocal(st)));
            }
        }

        #endregion

        #region "验证操作员角色"

        /// <summary>
        /// Passes only when the entry's ApplyOperatorID equals the ID of the operator whose Code is
        /// UserCode. Both values are turned to strings and then to int before comparing, so the
        /// result does not depend on the boxed type each lookup returns.
        /// </summary>
        private static void Entry_CheckApplyOperator(WDOleDbConnection Connection, object KeyValue, string UserCode)
        {
            object vValue = DatabaseUtils.GetFieldValue(Connection,
                GameEntryIntf.Entry.TableName,
                GameEntryIntf.Entry.ApplyOperatorID.FieldName,
                GameEntryIntf.Entry.ID.FieldName,
                KeyValue);
            if (object.ReferenceEquals(vValue, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            //--
            object vOperatorID = DatabaseUtils.GetFieldValue(Connection,
                SecurityIntf.Operator.TableName,
                SecurityIntf.Operator.ID.FieldName,
                SecurityIntf.Operator.Code.FieldName,
                UserCode);
            if (object.ReferenceEquals(vOperatorID, null))
            {
                throw new Exception("当前操作员已经被其它操作员删除!");
            }
            if (Convert.ToInt32(vOperatorID.ToString()) != Convert.ToInt32(vValue.ToString()))
            {
                throw new Exception("所操作数据的申请人不是当前操作员!");
            }
        }

        /// <summary>
        /// Same shape as the applicant check, but against ApproveOperatorID: it passes only when
        /// the current operator is the recorded approver.
        /// </summary>
        private static void Entry_CheckApproveOperator(WDOleDbConnection Connection, object KeyValue, string UserCode)
        {
            object vValue = DatabaseUtils.GetFieldValue(Connection,
                GameEntryIntf.Entry.TableName,
                GameEntryIntf.Entry.ApproveOperatorID.FieldName,
                GameEntryIntf.Entry.ID.FieldName,
                KeyValue);
            // Here a null is reported as no approver having been set, so the first message differs
            // from the applicant check even though a missing row also yields null.
            if (object.ReferenceEquals(vValue, null))
            {
                throw new Exception("当前数据未指定审核人!");
            }
            //--
            object vOperatorID = DatabaseUtils.GetFieldValue(Connection,
                SecurityIntf.Operator.TableName,
                SecurityIntf.Operator.ID.FieldName,
                SecurityIntf.Operator.Code.FieldName,
                UserCode);
            if (object.ReferenceEquals(vOperatorID, null))
            {
                throw new Exception("当前操作员已经被其它操作员删除!");
            }
            if (Convert.ToInt32(vOperatorID.ToString()) != Convert.ToInt32(vValue.ToString()))
            {
                throw new Exception("所操作数据的审核人不是当前操作员!");
            }
        }

        #endregion

        #region "验证操作员是否有权限"

        /// <summary>
        /// The event ID is already known, so this goes straight to CheckEventAuthority.
        /// </summary>
        private static void Entry_CheckOperatorEventAuthorityByEventID(WDOleDbConnection Connection,
            int AEventID,
            string AOperatorCode)
        {
            CheckEventAuthority(Connection, AEventID, AOperatorCode);
        }

        /// <summary>
        /// Authority is checked per event, so the event item is first resolved to its age group and
        /// then to that group's event.
        /// </summary>
        private static void Entry_CheckOperatorEventAuthorityByEventItemID(WDOleDbConnection Connection,
            int AEventItemID,
            string AOperatorCode)
        {
            int vAgeGroupID = Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
            int vEventID = Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.GetEventIDByID(Connection, vAgeGroupID);
            CheckEventAuthority(Connection, vEventID, AOperatorCode);
        }


        /// <summary>
        /// Starts from an entry key: it reads the entry's EventItemID, then walks event item → age
        /// group → event with raw field lookups before the authority check. A null EventItemID
        /// means the entry row is gone.
        /// </summary>
        private static void Entry_CheckOperatorEventAuthorityByID(WDOleDbConnection Connection, object AKeyValue, string AOperatorCode)
        {
            object vEventItemID = DatabaseUtils.GetFieldValue(Connection,
                GameEntryIntf.Entry.TableName,
                GameEntryIntf.Entry.EventItemID.FieldName,
                GameEntryIntf.Entry.ID.FieldName,
                AKeyValue);
            if (object.ReferenceEquals(vEventItemID, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            //--
            object vAgeGroupID = DatabaseUtils.GetFieldValue(Connection,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName,
                vEventItemID);
            object vEventID = DatabaseUtils.GetFieldValue(Connection,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName,
                vAgeGroupID);
            //--
            CheckEventAuthority(Connection, Convert.ToInt32(vEventID.ToString()), AOperatorCode);
        }

        /// <summary>
        /// The delegation ID is already known, so this goes straight to CheckDelegationAuthority.
        /// </summary>
        private static void Entry_CheckOperatorDelegationAuthorityByDelegationID(WDOleDbConnection Connection,
            int ADelegationID,
            string AOperatorCode)
        {
            CheckDelegationAuthority(Connection, ADelegationID, AOperatorCode);
        }

        /// <summary>
        /// Reads the DelegationID stored on the entry, so authority is checked against the
        /// delegation the entry already belongs to.
        /// </summary>
        private static void Entry_CheckOperatorDelegationAuthorityByID(WDOleDbConnection Connection, object AKeyValue, string AOperatorCode)
        {
            object vValue = DatabaseUtils.GetFieldValue(Connection,
                GameEntryIntf.Entry.TableName,
                GameEntryIntf.Entry.DelegationID.FieldName,
                GameEntryIntf.Entry.ID.FieldName,
                AKeyValue);
            if (object.ReferenceEquals(vValue, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            //--
            CheckDelegationAuthority(Connection, Convert.ToInt32(vValue.ToString()), AOperatorCode);
        }

        #endregion

        #region "验证数据有效性"

        /// <summary>
        /// Checks the member list against six event item limits, read by position from the row that
        /// GetCommandText_ByID selects. Position 0 is the total max, 1 the total min, 2 the male
        /// max, 3 the male min, 4 the female max and 5 the female min. Unlike the quota checks
        /// further down, none of these bounds treats 0 as unlimited.
        /// </summary>
        private static void Entry_CheckMember(WDOleDbConnection Connection,
            int AEventItemID,
            object[] AMemberList)
        {
            int vMaleCount = 0;
            int vFemaleCount = 0;
            //--
            object[] vEventItemLimits = DatabaseUtils.GetFieldValues(Connection, Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetCommandText_ByID(AEventItemID));
            int vMaxValue = Convert.ToInt32(vEventItemLimits[0]);
            int vMinValue = Convert.ToInt32(vEventItemLimits[1]);
            int vMaleMaxValue = Convert.ToInt32(vEventItemLimits[2]);
            int vMaleMinValue = Convert.ToInt32(vEventItemLimits[3]);
            int vFemaleMaxValue = Convert.ToInt32(vEventItemLimits[4]);
            int vFemaleMinValue = Convert.ToInt32(vEventItemLimits[5]);
            // Members are counted first, and then the bounds are tested in a fixed order (total,
            // male, female), so the first failing bound is the one reported. Example: with a total
            // of 2–4, males 1–2 and females 1–2, two men and one woman pass every check. Three men
            // pass the total but fail the male maximum.
            for (int i = 0; i < AMemberList.Length; i++)
            {
                object[] sRow = (object[])AMemberList[i];
                // A sex flag of 1 counts as male and every other value counts as female, so the
                // two counts always add up to the list length.
                if (Convert.ToInt32(sRow[4].ToString()) == 1)
                {
                    vMaleCount++;
                }
                else
                {
                    vFemaleCount++;
                }
            }
            //--
            if (AMemberList.Length > vMaxValue)
            {
                throw new Exception(string.Format("成员人数[{0}]超过上限[{1}]", AMemberList.Length, vMaxValue));
            }
            if (AMemberList.Length < vMinValue)
            {
                throw new Exception(string.Format("成员人数[{0}]少于下限[{1}]", AMemberList.Length, vMinValue));
            }
            //--
            if (vMaleCount > vMaleMaxValue)
            {
                throw new Exception(string.Format("男人数[{0}]超过上限[{1}]", vMaleCount, vMaleMaxValue));
            }
            if (vMaleCount < vMaleMinValue)
            {
                throw new Exception(string.Format("男人数[{0}]少于下限[{1}]", vMaleCount, vMaleMinValue));
            }
            //--
            if (vFemaleCount > vFemaleMaxValue)
            {
                throw new Exception(string.Format("女人数[{0}]超过上限[{1}]", vFemaleCount, vFemaleMaxValue));
            }
            if (vFemaleCount < vFemaleMinValue)
            {
                throw new Exception(string.Format("女人数[{0}]少于下限[{1}]", vFemaleCount, vFemaleMinValue));
            }
        }

        #endregion

        #region "验证报名数量限制"

        /// <summary>
        /// 检查代表队单位
        /// </summary>
        private static void Entry_Check_TeamEntry(WDOleDbConnection Connection,
            int ADelegationID,
            int AEventItemID)
        {
            // Resolves the event item to its event, whose row holds the delegation quotas and the
            // HostException value read below.
            int vAgeGroupID = Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
            int vEventID = Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.GetEventIDByID(Connection, vAgeGroupID);
            //--
            object[] vEventLimits = Synelix.Database.DatabaseUtils.GetFieldValues
            (
                Connection,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName,
                //--
                new string[]
                {
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.MaxTeamEntry.FieldName,
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.MaxTeamEntryInd.FieldName,
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.HostException.FieldName
                },
                //--
                Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName,
                vEventID
            );
            // Each quota is enforced only when it is above 0. A value of 0 or below leaves that
            // kind of entry unlimited.
            int vMaxValue = Convert.ToInt32(vEventLimits[0].ToString());
            int vMaxValueInd = Convert.ToInt32(vEventLimits[1].ToString());
            int vMaxValueGroup = Convert.ToInt32(vEventLimits[2].ToString());

            int vHostValue = Convert.ToInt32(vEventLimits[3].ToString());

            int vFlag = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetFlagByID(Connection, ADelegationID);
            // && binds tighter than ||, so the quotas apply when the delegation's flag is 0, or
            // when it is 1 and the event's HostException is 0. Any other flag, or flag 1 with a
            // nonzero HostException, skips all three counts.
            if (vFlag == 0 || vFlag == 1 && vHostValue == 0)
            {
                int vRecordCount = Synelix.Database.DatabaseUtils.GetRecordCount
                (
                    Connection,
                    GameEntryIntf.Entry.GetCommandText_ByDelegationID_ByEventID(GlobalDatabase.LocalParams.ProviderType, ADelegationID, vEventID)
                );
                // The count is taken before the new entry exists, so >= means one more entry would
                // pass the limit. With a maximum of 5, a delegation holding 4 entries may add one,
                // but one holding 5 is refused.
                if (vMaxValue > 0 && vRecordCount >= vMaxValue)
                {
                    throw new Exception(string.Format("代表队的报项总数已达到规定上限[{0}]!", vMaxValue));
                }
                //--
                int vRecordCountInd = Synelix.Database.DatabaseUtils.GetRecordCount
                (
                    Connection,
                    GameEntryIntf.Entry.GetCommandText_ByDelegationID_ByEventID_ByInd(GlobalDatabase.LocalParams.ProviderType, ADelegationID, vEventID)
                );
                // Individual and group entries are counted and capped separately, on top of the
                // overall total above, so a new entry must fit every limit that is set.
                if (vMaxValueInd > 0 && vRecordCountInd >= vMaxValueInd)
                {
                    throw new Exception(string.Format("代表队单人项目的报项总数已达到规定上限[{0}]!", vMaxValueInd));
                }
                //--
                int vRecordCountGroup = Synelix.Database.DatabaseUtils.GetRecordCount
                (
                    Connection,
                    GameEntryIntf.Entry.GetCommandText_ByDelegationID_ByEventID_ByGroup(GlobalDatabase.LocalParams.ProviderType, ADelegationID, vEventID)
                );
                if (vMaxValueGroup > 0 && vRecordCountGroup >= vMaxValueGroup)
                {
                    throw new Exception(string.Format("代表队多人项目的报项总数已达到规定上限[{0}]!", vMaxValueGroup));
                }
            }
        }

        /// <summary>
        /// 检查比赛小项对代表队的限制（每队最多报名人数）
        /// </summary>
        private static void Entry_Check_EventItemInTeamEntry(WDOleDbConnection Connection,
            int ADelegationID, int AEventItemID)
        {
            // Like the delegation totals, this starts from the event, which holds both
            // per-event-item limits and the HostException value.
            int vAgeGroupID = Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
            int vEventID = Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.GetEventIDByID(Connection, vAgeGroupID);
            object[] vEventLimits = Synelix.Database.DatabaseUtils.GetFieldValues
            (
                Connection,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName,
                //--
                new string[]
                {
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.MaxIndInTeam.FieldName,
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.MaxGroupInTeam.FieldName,
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.HostException.FieldName
                },
                //--
                Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName,
                vEventID
            );
            int vMaxValue = Convert.ToInt32(vEventLimits[0].ToString());
            int vMaxValueGroup = Convert.ToInt32(vEventLimits[1].ToString());

            // The sport item's match type picks the limit: types 0 and 1 use MaxIndInTeam, and any
            // other type uses MaxGroupInTeam. Both lookups run even when the exemption below then
            // skips the check.
            int vSportItemID = (Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetSportItemIDByID(Connection, AEventItemID, true));
            int vMatchType = (Game.Foundation.Database.FoundationIntf.SportItem.GetMatchTypeByID(Connection, vSportItemID, true));
            //--
            int vFlag = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetFlagByID(Connection, ADelegationID);
            int vHostValue = Convert.ToInt32(vEventLimits[2].ToString());
            // Same exemption rule as the delegation totals: checked only for flag 0, or for flag 1
            // when HostException is 0.
            if (vFlag == 0 || vFlag == 1 && vHostValue == 0)
            {
                // Counts this delegation's existing entries in this one event item. The new entry
                // is not yet counted, so reaching the limit already refuses it.
                int vRecordCount = Synelix.Database.DatabaseUtils.GetRecordCount
                    (
                        Connection,
                        GameEntryIntf.Entry.GetCommandText_ByEventItemID_ByDelegation(GlobalDatabase.LocalParams.ProviderType, AEventItemID, ADelegationID)
                    );
                if (vMatchType == 1 || vMatchType == 0)
                {

                    // A limit of 0 turns the check off for that match type.
                    if (vMaxValue > 0 && vRecordCount >= vMaxValue)
                    {
                        throw new Exception(string.Format("该比赛小项的代表队的报项数已达到规定上限[{0}]!", vMaxValue));
                    }
                }
                else
                {
                    if (vMaxValueGroup > 0 && vRecordCount >= vMaxValueGroup)
                    {
                        throw new Exception(string.Format("该比赛小项的代表队的报项数已达到规定上限[{0}]!", vMaxValueGroup));
                    }
                }
            }
        }

        /// <summary>
        /// 检查运动员
        /// </summary>
        private static void Entry_Check_AthleteEntry(WDOleDbConnection Connection,
            int ADelegationID, int AAthleteID, int AEventItemID)
        {
            // Entry_Insert calls this once per member, inside its transaction, after the entry row
            // has been inserted.
            int vAgeGroupID = Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
            int vEventID = Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.GetEventIDByID(Connection, vAgeGroupID);
            //--
            object[] vEventLimits = Synelix.Database.DatabaseUtils.GetFieldValues
            (
                Connection,
                Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName,
                //--
                new string[]
                {
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.MaxAthleteEntry.FieldName,
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,
                    Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.HostException.FieldName
                },
                //--
                Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName,
                vEventID
            );
            int vMaxValue = Convert.ToInt32(vEventLimits[0].ToString());
            int vMaxValueInd = Convert.ToInt32(vEventLimits[1].ToString());
            int vMaxValueGroup = Convert.ToInt32(vEventLimits[2].ToString());

            int vHostValue = Convert.ToInt32(vEventLimits[3].ToString());

            int vFlag = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetFlagByID(Connection, ADelegationID);
            // The athlete's name is fetched only to put it in the error messages.
            string vAthleteName = GameEntryIntf.Athlete.GetNameByID(Connection, AAthleteID);
            if (vFlag == 0 || vFlag == 1 && vHostValue == 0)
            {
                int vRecordCount = Synelix.Database.DatabaseUtils.GetRecordCount
                (
                    Connection,
                    GameEntryIntf.Entry.GetCommandText_ByEventID_ByAthleteID(GlobalDatabase.LocalParams.ProviderType, AAthleteID, vEventID)
                );
                // The overall per-athlete cap applies whatever the match type. After it, only the
                // individual cap or the group cap is checked, depending on the match type of the
                // event item being entered.
                if (vMaxValue > 0 && vRecordCount >= vMaxValue)
                {
                    throw new Exception(string.Format("运动员[{0}]的报项总数已达到规定上限[{1}]!", vAthleteName, vMaxValue));
                }
                //--
                int vSportItemID = (Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetSportItemIDByID(Connection, AEventItemID, true));
                int vMatchType = (Game.Foundation.Database.FoundationIntf.SportItem.GetMatchTypeByID(Connection, vSportItemID, true));
                // Types 0 and 1 use the individual count and limit, and every other type uses the
                // group ones. Example: with MaxAthleteEntryInd 2 and an athlete already holding 2
                // individual entries in the event, a third is refused.
                if (vMatchType == 0 || vMatchType == 1)
                {
                    int vRecordCountInd = Synelix.Database.DatabaseUtils.GetRecordCount
                    (
                        Connection,
                        GameEntryIntf.Entry.GetCommandText_ByEventID_ByAthleteID_ByInd(GlobalDatabase.LocalParams.ProviderType, AAthleteID, vEventID)
                    );
                    if (vMaxValueInd > 0 && vRecordCountInd >= vMaxValueInd)
                    {
                        throw new Exception(string.Format("运动员[{0}]的单人项目的报项总数已达到规定上限[{1}]!", vAthleteName, vMaxValueInd));
                    }
                }
                else
                {
                    int vRecordCountGroup = Synelix.Database.DatabaseUtils.GetRecordCount
                            (
                            Connection,
                            GameEntryIntf.Entry.GetCommandText_ByEventID_ByAthleteID_ByGroup(GlobalDatabase.LocalParams.ProviderType, AAthleteID, vEventID)
                            );
                    if (vMaxValueGroup > 0 && vRecordCountGroup >= vMaxValueGroup)
                    {
                        throw new Exception(string.Format("运动员[{0}]的多人项目的报项总数已达到规定上限[{1}]!", vAthleteName, vMaxValueGroup));
                    }
                }
            }
        }
        #endregion

        #region "验证是否允许报名"

        /// <summary>
        /// Resolves the entry's event from its ID and defers to the event-level apply switch check.
        /// AKeyValue must convert to an int.
        /// </summary>
        private static void Entry_CheckEventApplySwitchByID(WDOleDbConnection Connection, object AKeyValue)
        {
            int vEventID = GameEntryIntf.Entry.GetEventIDByID(Connection, Convert.ToInt32(AKeyValue.ToString()));
            CheckEntryByEventApplySwitch_ByEventID(Connection, Convert.ToInt32(vEventID.ToString()));
        }

        #endregion

        #region "验证是否允许审核"

        /// <summary>
        /// Audit-switch counterpart of the method above, following the same path from entry key to
        /// event.
        /// </summary>
        private static void Entry_CheckEventAuditSwitchByID(WDOleDbConnection Connection, object AKeyValue)
        {
            int vEventID = GameEntryIntf.Entry.GetEventIDByID(Connection, Convert.ToInt32(AKeyValue.ToString()));
            CheckEntryByEventAuditSwitch_ByEventID(Connection, Convert.ToInt32(vEventID.ToString()));
        }

        #endregion

        #region "验证是否允许录入成绩"

        /// <summary>
        /// Admin-switch counterpart, also keyed by the entry ID and converted to an int.
        /// </summary>
        private static void Entry_CheckEventAdminSwitchByID(WDOleDbConnection Connection, object AKeyValue)
        {
            int vEventID = GameEntryIntf.Entry.GetEventIDByID(Connection, Convert.ToInt32(AKeyValue.ToString()));
            CheckEntryByEventAdminSwitch_ByEventID(Connection, Convert.ToInt32(vEventID.ToString()));
        }

        #endregion
    }
}
