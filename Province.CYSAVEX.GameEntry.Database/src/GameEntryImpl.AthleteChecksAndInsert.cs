/*
 * Carries out server-side operations on delegation members and athletes: moving a delegation
 * member between the Pass and Over states, and inserting a new athlete. Each operation casts
 * Sender to WDOleDbConnection, reads InputParams by position, then runs checks that each throw an
 * Exception with a user message to abort. Only after every check passes does it call
 * CommonImpl.Update or CommonImpl.Insert. The checks read current values by key through
 * DatabaseUtils, so a row deleted since the caller loaded it fails with a deleted-record message.
 * FrameworkGlobal.BusinessType decides whether switches are checked against game 0 or the record's
 * own game, and whether GameID is written on insert.
 */
using System;
using System.Data;

using SECURITY = Synelix.Database.SecurityIntf;
using GAME = Province.CYSAVEX.GameManage.Database;
using GAMEENTRY = Province.CYSAVEX.GameEntry.Database.GameEntryIntf;

using Synelix.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    public static partial class GameEntryImpl
    {
        #region Common
        
        #region DelegationMemberImpl

        /// <summary>
        /// Moves a delegation member from Pass to Over. It runs only when the game and audit
        /// switches allow it, the record is currently in Pass, and the operator holds authority
        /// over its delegation.
        /// </summary>
        private static object DelegationMember_Over
            (object Sender, string UserCode, string Password, string AuthorityCode
            , object[] InputParams)
        {
            // InputParams[0] is the delegation member key. It is converted through its string
            // form, so a non-numeric value throws FormatException before any switch or state check
            // runs.
            int adelegationmemberid = System.Convert.ToInt32(InputParams[0].ToString());
            int agameid;
            // Under BusinessType2 both switches are checked against game id 0 rather than the
            // member's game, so no lookup is made and agameid stays unassigned on that path.
            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
            {
                GAME.GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                GAME.GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Other business types look up the member's game first, so both switches are
                // evaluated for the game that the record belongs to.
                agameid = GAMEENTRY.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, adelegationmemberid);
                GAME.GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, agameid);
                GAME.GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender, agameid);
            }
            
            // State is checked before authority. A record in the wrong state therefore fails with
            // the state message even when the operator also lacks delegation authority.
            DelegationMember_CheckState_Match(
                        (WDOleDbConnection)Sender, adelegationmemberid, Synelix.Framework.DataFlowState2.DataType.Pass);
            DelegationMember_CheckOperatorDelegationAuthorityByID(
                        (WDOleDbConnection)Sender, adelegationmemberid, UserCode);
            
            // Only the State column is written, set to Over, on the row with the same key that was
            // checked above.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GAMEENTRY.DelegationMember
                    , new string[] { GAMEENTRY.DelegationMember.State.FieldName }
                    , new object[] { Synelix.Framework.DataFlowState2.DataType.Over }
                    , adelegationmemberid, true);
        }

        /// <summary>
        /// Reverses DelegationMember_Over: Over goes back to Pass under the same switch and
        /// authority checks.
        /// </summary>
        private static object DelegationMember_UnOver
            (object Sender, string UserCode, string Password, string AuthorityCode
            , object[] InputParams)
        {
            // Follows DelegationMember_Over step for step, with the expected state (Over) and the
            // written state (Pass) swapped. A change to the checks in one method usually needs the
            // same change in the other.
            int adelegationmemberid = System.Convert.ToInt32(InputParams[0].ToString());
            int agameid;
            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
            {
                GAME.GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                GAME.GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                agameid = GAMEENTRY.DelegationMember.GetGameIDByID((WDOleDbConnection)Sender, adelegationmemberid);
                GAME.GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, agameid);
                GAME.GameConfigGlobal.Check_DelegationMember_Audit_Switch((WDOleDbConnection)Sender, agameid);
            }
            
            DelegationMember_CheckState_Match(
                        (WDOleDbConnection)Sender, adelegationmemberid, Synelix.Framework.DataFlowState2.DataType.Over);
            DelegationMember_CheckOperatorDelegationAuthorityByID(
                        (WDOleDbConnection)Sender, adelegationmemberid, UserCode);
            
            // Writing Pass back makes the record eligible for DelegationMember_Over again.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GAMEENTRY.DelegationMember
                    , new string[] { GAMEENTRY.DelegationMember.State.FieldName }
                    , new object[] { Synelix.Framework.DataFlowState2.DataType.Pass }
                    , adelegationmemberid, true);
        }

        #endregion

        #region AthleteImpl

        /// <summary>
        /// Throws unless the athlete's stored State equals st. The row is read fresh by ID, so a
        /// record removed in the meantime produces the deleted-record message instead of a null
        /// dereference.
        /// </summary>
        private static void Athlete_CheckState_Match(WDOleDbConnection Connection
            , object KeyValue, Synelix.Framework.DataFlowState2.DataType st)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection
                        , GAMEENTRY.Athlete.TableName
                        , GAMEENTRY.Athlete.State.FieldName
                        , GAMEENTRY.Athlete.ID.FieldName
                        , KeyValue);
            if (object.ReferenceEquals(obj, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }

            // The stored value is converted through its string form to int and cast to the enum.
            // The message shows the actual stored state dt in its localized form via ToLocal.
            Synelix.Framework.DataFlowState2.DataType dt =
                    (Synelix.Framework.DataFlowState2.DataType)(System.Convert.ToInt32(obj.ToString()));
            if (dt != st)
            {
                throw new Exception(string.Format(
                                    "当前运动员的数据状态为[{0}], 不能执行本操作!"
                                    , Synelix.Framework.DataFlowState2.ToLocal(dt)));
            }
        }

        /// <summary>
        /// The inverse of Athlete_CheckState_Match: it throws only when the stored State equals st,
        /// and every other state passes.
        /// </summary>
        private static void Athlete_CheckState_NoMatch(WDOleDbConnection Connection
            , object KeyValue, Synelix.Framework.DataFlowState2.DataType st)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection
                        , GAMEENTRY.Athlete.TableName
                        , GAMEENTRY.Athlete.State.FieldName
                        , GAMEENTRY.Athlete.ID.FieldName
                        , KeyValue);
            if (object.ReferenceEquals(obj, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }

            Synelix.Framework.DataFlowState2.DataType dt =
                    (Synelix.Framework.DataFlowState2.DataType)(System.Convert.ToInt32(obj.ToString()));
            if (dt == st)
            {
                // The message reports st, which equals the stored state whenever this branch is
                // reached.
                throw new Exception(string.Format(
                                    "当前运动员的数据状态为[{0}], 不能执行本操作!"
                                    , Synelix.Framework.DataFlowState2.ToLocal(st)));
            }
        }

        /// <summary>
        /// Confirms that the operator identified by UserCode is the one recorded as applicant on
        /// the athlete. Both IDs are read from the database and compared as ints. A missing athlete
        /// row and a missing operator row each raise their own message before the comparison.
        /// </summary>
        private static void Athlete_CheckApplyOperator(WDOleDbConnection Connection
                    , object KeyValue, string UserCode)
        {
            object ApplyOperatorID = DatabaseUtils.GetFieldValue(Connection
                        , GAMEENTRY.Athlete.TableName
                        , GAMEENTRY.Athlete.ApplyOperatorID.FieldName
                        , GAMEENTRY.Athlete.ID.FieldName
                        , KeyValue);
            if (object.ReferenceEquals(ApplyOperatorID, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }

            object OperatorID = DatabaseUtils.GetFieldValue(Connection
                        , SecurityIntf.Operator.TableName
                        , SecurityIntf.Operator.ID.FieldName
                        , SecurityIntf.Operator.Code.FieldName
                        , UserCode);
            if (object.ReferenceEquals(OperatorID, null))
            {
                throw new Exception("当前操作员已经被其它操作员删除!");
            }

            // Example: an ApplyOperatorID of 12 with the operator code resolving to ID 12 passes;
            // 12 against 15 throws.
            if (System.Convert.ToInt32(OperatorID.ToString()) != System.Convert.ToInt32(ApplyOperatorID.ToString()))
            {
                throw new Exception("所操作数据的申请人不是当前操作员!");
            }
        }

        /// <summary>
        /// Performs the same comparison as Athlete_CheckApplyOperator, but against
        /// ApproveOperatorID. A null result from the athlete lookup is reported as no approver
        /// assigned rather than as a deleted record.
        /// </summary>
        private static void Athlete_CheckApproveOperator(WDOleDbConnection Connection
                    , object KeyValue, string UserCode)
        {
            object ApproveOperatorID = DatabaseUtils.GetFieldValue(Connection
                        , GAMEENTRY.Athlete.TableName
                        , GAMEENTRY.Athlete.ApproveOperatorID.FieldName
                        , GAMEENTRY.Athlete.ID.FieldName
                        , KeyValue);
            if (object.ReferenceEquals(ApproveOperatorID, null))
            {
                throw new Exception("当前数据未指定审核人!");
            }

            object OperatorID = DatabaseUtils.GetFieldValue(Connection
                        , SecurityIntf.Operator.TableName
                        , SecurityIntf.Operator.ID.FieldName
                        , SecurityIntf.Operator.Code.FieldName
                        , UserCode);
            if (object.ReferenceEquals(OperatorID, null))
            {
                throw new Exception("当前操作员已经被其它操作员删除!");
            }

            if (System.Convert.ToInt32(OperatorID.ToString()) != System.Convert.ToInt32(ApproveOperatorID.ToString()))
            {
                throw new Exception("所操作数据的审核人不是当前操作员!");
            }
        }

        /// <summary>
        /// A thin wrapper, so callers that already hold the event ID use the same check as
        /// Athlete_CheckOperatorEventAuthorityByID.
        /// </summary>
        private static void Athlete_CheckOperatorEventAuthorityByEventID(WDOleDbConnection Connection
                , int AEventID, string AOperatorCode)
        {
            CheckEventAuthority(Connection, AEventID, AOperatorCode);
        }

        /// <summary>
        /// Allows an athlete's registered event to change only while no EntryMember row references
        /// the athlete. If AEventID equals the stored event, the check passes without querying
        /// EntryMember. Example: stored 5 and requested 5 passes; stored 5 and requested 7 throws
        /// if any entry row exists.
        /// </summary>
        private static void Athlete_CheckEventChange(WDOleDbConnection Connection
                , object AKeyValue, int AEventID)
        {
            object obj = Connection.GetFieldValue(GAMEENTRY.Athlete.TableName
                    , GAMEENTRY.Athlete.EventID.FieldName
                    , GAMEENTRY.Athlete.ID.FieldName
                    , AKeyValue);
            if (object.ReferenceEquals(obj, null))
            {
                throw new Exception("当前运动员已经被其它操作员删除!");
            }
            // The stored EventID is converted through its string form before being compared as an
            // int.
            int i = System.Convert.ToInt32(obj.ToString());

            if (i != AEventID)
            {
                if (Connection.RecordExists(GAMEENTRY.EntryMember.TableName
                                        , new string[] { GAMEENTRY.EntryMember.AthleteID.FieldName }
                                        , new object[] { AKeyValue }))
                {
                    throw new Exception("当前运动员已经有参赛报项数据，不能更改注册项目!");
                }
            }
        }

        /// <summary>
        /// Resolves the athlete's EventID from its row and then applies the shared event-authority
        /// check. This suits callers that hold only the athlete key.
        /// </summary>
        private static void Athlete_CheckOperatorEventAuthorityByID(WDOleDbConnection Connection
                , object AKeyValue, string AOperatorCode)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection
                    , GAMEENTRY.Athlete.TableName, GAMEENTRY.Athlete.EventID.FieldName
                    , GAMEENTRY.Athlete.ID.FieldName, AKeyValue);
            if (object.ReferenceEquals(obj, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            CheckEventAuthority(Connection, System.Convert.ToInt32(obj.ToString()), AOperatorCode);
        }

        /// <summary>
        /// Reads the athlete's event and passes it to the apply-switch check. A missing row throws
        /// before the switch is consulted.
        /// </summary>
        private static void Athlete_CheckEventApplySwitchByID(WDOleDbConnection Connection
                , object AKeyValue)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection
                    , GAMEENTRY.Athlete.TableName, GAMEENTRY.Athlete.EventID.FieldName
                    , GAMEENTRY.Athlete.ID.FieldName, AKeyValue);
            if (object.ReferenceEquals(obj, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            CheckEntryByNameApplySwitch_ByEventID(Connection, System.Convert.ToInt32(obj.ToString()));
        }

        /// <summary>
        /// Reads the athlete's event and checks the audit switch for it, using the same missing-row
        /// handling as the other ID-based checks.
        /// </summary>
        private static void Athlete_CheckEventAuditSwitchByID(WDOleDbConnection Connection
                , object AKeyValue)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection
                    , GAMEENTRY.Athlete.TableName
                    , GAMEENTRY.Athlete.EventID.FieldName
                    , GAMEENTRY.Athlete.ID.FieldName, AKeyValue);
            if (object.ReferenceEquals(obj, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            CheckEntryByNameAuditSwitch_ByEventID(Connection, System.Convert.ToInt32(obj.ToString()));
        }

        /// <summary>
        /// Reads the athlete's event and checks the admin switch for it. A missing row throws
        /// first.
        /// </summary>
        private static void Athlete_CheckEventAdminSwitchByID(WDOleDbConnection Connection
                , object AKeyValue)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection
                    , GAMEENTRY.Athlete.TableName
                    , GAMEENTRY.Athlete.EventID.FieldName
                    , GAMEENTRY.Athlete.ID.FieldName, AKeyValue);
            if (object.ReferenceEquals(obj, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            CheckEntryByNameAdminSwitch_ByEventID(Connection, System.Convert.ToInt32(obj.ToString()));
        }

        /// <summary>
        /// A wrapper over CheckDelegationAuthority for callers that already have the delegation ID.
        /// </summary>
        private static void Athlete_CheckOperatorDelegationAuthorityByDelegationID(WDOleDbConnection Connection
                , int ADelegationID, string AOperatorCode)
        {
            CheckDelegationAuthority(Connection, ADelegationID, AOperatorCode);
        }

        /// <summary>
        /// Resolves DelegationID from the athlete row, then applies CheckDelegationAuthority to it.
        /// </summary>
        private static void Athlete_CheckOperatorDelegationAuthorityByID(WDOleDbConnection Connection
                , object AKeyValue, string AOperatorCode)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection
                    , GAMEENTRY.Athlete.TableName, GAMEENTRY.Athlete.DelegationID.FieldName
                    , GAMEENTRY.Athlete.ID.FieldName, AKeyValue);
            if (object.ReferenceEquals(obj, null))
            {
                throw new Exception("当前数据已经被其它操作员删除!");
            }
            CheckDelegationAuthority(Connection, System.Convert.ToInt32(obj.ToString()), AOperatorCode);
        }

        /// <summary>
        /// Enforces per-event caps for one delegation: total people (athletes plus team members),
        /// total athletes, and male or female athletes. A cap applies only when it is greater than
        /// zero, so 0 means unlimited. Counts include every Athlete or TeamMember row for the
        /// delegation and event, whatever its state.
        /// </summary>
        private static void Athelte_Check_Count(WDOleDbConnection Connection, int ADelegationID
                    , int AEventID, int AGender, bool IsNew = true)
        {
            GAME.EventInfo einfo = new GAME.EventInfo(Connection, AEventID, false);
            // The five Event columns come back as one object[] in the order listed, and the
            // indexes 0 to 4 below depend on that order.
            object obj = DatabaseUtils.GetFieldValues(Connection
                    , GAME.GameManageIntf.Event.TableName
                    , new string[] { GAME.GameManageIntf.Event.MaxNum.FieldName
                        , GAME.GameManageIntf.Event.MaxAthlete.FieldName
                        , GAME.GameManageIntf.Event.MaxMale.FieldName
                        , GAME.GameManageIntf.Event.MaxFemale.FieldName
                        , GAME.GameManageIntf.Event.HostException.FieldName }
                        , GAME.GameManageIntf.Event.ID.FieldName, AEventID);
            if (object.ReferenceEquals(obj, null) || !(obj is object[]))
            {
                throw new Exception("关联的比赛项目被意外删除!");
            }
            // Each value is converted through its string form, so a DBNull column becomes an empty
            // string and Convert.ToInt32 throws FormatException.
            int maxnum = System.Convert.ToInt32(((object[])obj)[0].ToString());
            int maxathlete = System.Convert.ToInt32(((object[])obj)[1].ToString());
            int maxmale = System.Convert.ToInt32(((object[])obj)[2].ToString());
            int maxfemale = System.Convert.ToInt32(((object[])obj)[3].ToString());
            int hoste = System.Convert.ToInt32(((object[])obj)[4].ToString());

            int hostf = System.Convert.ToInt32(
                DatabaseUtils.GetFieldValue(Connection, GAME.GameManageIntf.Delegation.TableName
                    , GAME.GameManageIntf.Delegation.Flag.FieldName
                    , GAME.GameManageIntf.Delegation.ID.FieldName
                                , ADelegationID).ToString());

            // The caps are skipped only when the delegation's Flag is 1 and the event's
            // HostException is 1. The condition is equivalent to !(hostf == 1 && hoste == 1).
            if (hostf != 1 || (hostf == 1 && hoste != 1))
            {
                int athletecount = DatabaseUtils.GetRecordCount(Connection
                                , GAMEENTRY.Athlete.TableName
                                , new string[] { GAMEENTRY.Athlete.DelegationID.FieldName
                                        , GAMEENTRY.Athlete.EventID.FieldName }
                                , new object[] { ADelegationID, AEventID });

                int teammembercount = DatabaseUtils.GetRecordCount(Connection
                                , GAMEENTRY.TeamMember.TableName
                                , new string[] { GAMEENTRY.TeamMember.DelegationID.FieldName
                                        , GAMEENTRY.TeamMember.EventID.FieldName }
                                        , new object[] { ADelegationID, AEventID });

                if (maxnum > 0)
                {
                    // The check fires once the cap is already reached, before the new row exists.
                    // Example: maxnum 10 with 7 athletes and 3 team members gives 10 <= 10 and
                    // throws. With IsNew false one is subtracted, giving 10 <= 9, which passes.
                    if (maxnum <= (athletecount + teammembercount - (IsNew ? 0 : 1)))
                    {
                        throw new Exception(string.Format("代表队总人数已达到规定上限[{0}]!", maxnum));
                    }
                }
                
                if (maxathlete > 0)
                {
                    // Applies the same rule to the athlete count alone. A maxathlete of 8 with 8
                    // existing athletes throws for a new record.
                    if (maxathlete <= (athletecount - (IsNew ? 0 : 1)))
                    {
                        throw new Exception(string.Format("运动员总人数已达到规定上限[{0}]!"
                                , maxathlete));
                    }
                }

                // Only the male and female values have gender caps. Any other gender value skips
                // this part entirely.
                if (AGender == (Int32)Game.Foundation.Database.GenderType.DataType.男)
                {
                    if (maxmale > 0)
                    {
                        // The male count is queried only when a male cap exists, so no query runs
                        // otherwise.
                        int malecount = DatabaseUtils.GetRecordCount(Connection
                                , GAMEENTRY.Athlete.TableName
                                , new string[] { GAMEENTRY.Athlete.DelegationID.FieldName
                                        , GAMEENTRY.Athlete.EventID.FieldName
                                        , GAMEENTRY.Athlete.Gender.FieldName }
                                , new object[] { ADelegationID, AEventID
                                        , Game.Foundation.Database.GenderType.DataType.男 });
                        if (maxmale <= (malecount - (IsNew ? 0 : 1)))
                        {
                            throw new Exception(string.Format(
                                        "代表队男运动员人数已达到规定上限[{0}]!", maxmale));
                        }
                    }
                }
                else if (AGender == (Int32)Game.Foundation.Database.GenderType.DataType.女)
                {
                    if (maxfemale > 0)
                    {
                        // The female count is queried only when the female cap is positive, and it
                        // uses the same reached-cap comparison as the male branch.
                        int femalecount = DatabaseUtils.GetRecordCount(Connection
                                , GAMEENTRY.Athlete.TableName
                                , new string[] { GAMEENTRY.Athlete.DelegationID.FieldName
                                        , GAMEENTRY.Athlete.EventID.FieldName
                                        , GAMEENTRY.Athlete.Gender.FieldName }
                                , new object[] { ADelegationID, AEventID
                                        , Game.Foundation.Database.GenderType.DataType.女 });
                        if (maxfemale > 0)
                        {
                            if (maxfemale <= (femalecount - (IsNew ? 0 : 1)))
                            {
                                throw new Exception(string.Format(
                                            "代表队女运动员人数已达到规定上限[{0}]!", maxfemale));
                            }
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// When the game's local card ID switch is on, the first two characters of AGrantDept must
        /// match the first two characters of the delegation organization's name, or of a name in
        /// the org rows fetched with orgid as parent. Example: a grant department starting "XY"
        /// passes if the organization or one of those rows has a name starting "XY".
        /// </summary>
        private static void Athlete_CheckLocalCardID(WDOleDbConnection Connection, 
                    int AGameID, int ADelegationID,string AGrantDept)
        {
            bool flag = GAME.GameConfigGlobal.Get_Switch_AthleteData_CheckLocalCardID_Value(Connection, AGameID);
            if(flag)
            {
                // Checked before Substring, so a shorter value gets this message instead of
                // ArgumentOutOfRangeException.
                if (AGrantDept.Length < 2)
                {
                    throw new Exception("发证机关信息不全！");
                }
                string grantdept2 = AGrantDept.Substring(0,2);
                // The organization is found through the delegation, and its name is fetched from
                // the security tables.
                int orgid = GAME.GameManageIntf.Delegation.GetOrgIDByID(Connection, ADelegationID);
                string orgname2 =  SecurityIntf.Org.GetNameByID(Connection, orgid, true);
                if(orgname2.Length < 2)
                {
                    throw new Exception("代表团关联的机构信息不全！");
                }
                // The child rows are read only when the delegation's own organization does not
                // match. The first matching row returns at once, and names shorter than two
                // characters are skipped.
                if (orgname2.Substring(0,2) != grantdept2)
                {
                    DataTable orgTable = Connection.GetData(Synelix.Database.SecurityIntf.Org.GetCommandText_ByParentID(orgid));
                    for(int i=0;i<orgTable.Rows.Count;i++)
                    {
                        orgname2 = orgTable.Rows[i][SecurityIntf.Org.Name.FieldName].ToString();
                        if (orgname2.Length >= 2 && orgname2.Substring(0, 2) == grantdept2)
                        {
                            return;
                        }
                    }
                    // Reached only when no child row matched, including when the query returns no
                    // rows.
                    throw new Exception("非代表团所在地户口！");   
                }
            }
        }
        /// <summary>
        /// Inserts an athlete from positional InputParams after a fixed sequence of checks, each of
        /// which throws to abort; nothing is written unless every check passes. The applicant ID is
        /// resolved from UserCode, not taken from InputParams.
        /// </summary>
        private static object Athlete_Insert(object Sender, string UserCode, string Password, string AuthorityCode
            , object[] InputParams)
        {
            // Positions 0 to 17 map to the athlete columns in insert order. Every entry except 10,
            // 19 and 20 is converted through ToString, so a null entry throws
            // NullReferenceException and unparsable text throws FormatException.
            string acode = InputParams[0].ToString();
            string aname = InputParams[1].ToString();
            int agender = System.Convert.ToInt32(InputParams[2].ToString());
            DateTime abirthday = System.Convert.ToDateTime(InputParams[3].ToString());
            int anationid = System.Convert.ToInt32(InputParams[4].ToString());
            string agrantdept = InputParams[5].ToString();
            string aaddress = InputParams[6].ToString();
            string alink = InputParams[7].ToString();
            int aheight = System.Convert.ToInt32(InputParams[8].ToString());
            int aweight = System.Convert.ToInt32(InputParams[9].ToString());
            // CountyID here, and the two photo values below, are placed into the insert values as
            // received, without conversion.
            object acountyid = InputParams[10];
            string aregcode = InputParams[11].ToString();
            int atechrank = System.Convert.ToInt32(InputParams[12].ToString());
            int abone = System.Convert.ToInt32(InputParams[13].ToString());
            int adelegationid = System.Convert.ToInt32(InputParams[14].ToString());
            int aeventid = System.Convert.ToInt32(InputParams[15].ToString());
            int abib = System.Convert.ToInt32(InputParams[16].ToString());
            string adescription = InputParams[17].ToString();
            // The applicant ID is looked up in the Operator table by code. A missing operator
            // aborts before any game check runs.
            object aapplyop = DatabaseUtils.GetFieldValue((WDOleDbConnection)Sender
                        , SecurityIntf.Operator.TableName
                        , SecurityIntf.Operator.ID.FieldName
                        , SecurityIntf.Operator.Code.FieldName
                        , UserCode);
            if (object.ReferenceEquals(aapplyop, null))
            {
                throw new Exception("当前操作员已经被其它操作员删除!");
            }
            int aapplyopid = System.Convert.ToInt32(aapplyop.ToString());
            object aidphoto = InputParams[19];
            object aphoto = InputParams[20];
            // The game ID is taken from the caller, not derived from the delegation or the event.
            int agameid= System.Convert.ToInt32(InputParams[21].ToString());

            // The order decides which message the user sees: game switch, event apply switch,
            // delegation authority, event authority, local card ID, count caps, and finally the
            // photo check.
            GAME.GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, agameid);
            CheckEntryByNameApplySwitch_ByEventID((WDOleDbConnection)Sender, aeventid);
            Athlete_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, 
                        adelegationid, UserCode);
            Athlete_CheckOperatorEventAuthorityByEventID((WDOleDbConnection)Sender, aeventid, UserCode);
            Athlete_CheckLocalCardID((WDOleDbConnection)Sender,agameid,adelegationid,agrantdept);
            // IsNew defaults to true, so the new row is not yet in the counts and a reached cap
            // blocks the insert.
            Athelte_Check_Count((WDOleDbConnection)Sender, adelegationid, aeventid, agender);

            CheckPersonPhoto((WDOleDbConnection)Sender, aphoto, PersonType.DataType.Athlete);

            // Both branches write the same 21 columns in the same order. Only the
            // non-BusinessType2 branch also writes GameID.
            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
            {
                return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password
                        , AuthorityCode, GAMEENTRY.Athlete
                        , new string[] { GAMEENTRY.Athlete.Code.FieldName
                            , GAMEENTRY.Athlete.Name.FieldName
                            , GAMEENTRY.Athlete.Gender.FieldName
                            , GAMEENTRY.Athlete.Birthday.FieldName
                            , GAMEENTRY.Athlete.NationID.FieldName
                            , GAMEENTRY.Athlete.GrantDept.FieldName
                            , GAMEENTRY.Athlete.Address.FieldName
                            , GAMEENTRY.Athlete.Link.FieldName
                            , GAMEENTRY.Athlete.Height.FieldName
                            , GAMEENTRY.Athlete.Weight.FieldName
                            , GAMEENTRY.Athlete.CountyID.FieldName
                            , GAMEENTRY.Athlete.RegCode.FieldName
                            , GAMEENTRY.Athlete.TechRank.FieldName
                            , GAMEENTRY.Athlete.Bone.FieldName
                            , GAMEENTRY.Athlete.DelegationID.FieldName
                            , GAMEENTRY.Athlete.EventID.FieldName
                            , GAMEENTRY.Athlete.Bib.FieldName
                            , GAMEENTRY.Athlete.Description.FieldName
                            , GAMEENTRY.Athlete.ApplyOperatorID.FieldName
                            , GAMEENTRY.Athlete.IDPhoto.FieldName
                            , GAMEENTRY.Athlete.Photo.FieldName}
                        , new object[] { acode, aname, agender
                            , abirthday, anationid
                            , agrantdept, aaddress, alink, aheight, aweight, acountyid
                            , aregcode, atechrank, abone
                            , adelegationid, aeventid, abib
                            , adescription, aapplyopid, aidphoto, aphoto }, true);
            }
            else
            {
                // Field names and values are parallel arrays, so a new column must be added at the
                // same position in both arrays.
                return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password
                        , AuthorityCode, GAMEENTRY.Athlete
                        , new string[] { GAMEENTRY.Athlete.Code.FieldName
                            , GAMEENTRY.Athlete.Name.FieldName
                            , GAMEENTRY.Athlete.Gender.FieldName
                            , GAMEENTRY.Athlete.Birthday.FieldName
                            , GAMEENTRY.Athlete.NationID.FieldName
                            , GAMEENTRY.Athlete.GrantDept.FieldName
                            , GAMEENTRY.Athlete.Address.FieldName
                            , GAMEENTRY.Athlete.Link.FieldName
                            , GAMEENTRY.Athlete.Height.FieldName
                            , GAMEENTRY.Athlete.Weight.FieldName
                            , GAMEENTRY.Athlete.CountyID.FieldName
                            , GAMEENTRY.Athlete.RegCode.FieldName
                            , GAMEENTRY.Athlete.TechRank.FieldName
                            , GAMEENTRY.Athlete.Bone.FieldName
                            , GAMEENTRY.Athlete.DelegationID.FieldName
                            , GAMEENTRY.Athlete.EventID.FieldName
                            , GAMEENTRY.Athlete.Bib.FieldName
                            , GAMEENTRY.Athlete.Description.FieldName
                            , GAMEENTRY.Athlete.ApplyOperatorID.FieldName
                            , GAMEENTRY.Athlete.IDPhoto.FieldName
                            , GAMEENTRY.Athlete.Photo.FieldName
                            , GAMEENTRY.Athlete.GameID.FieldName }
                        , new object[] { acode, aname, agender
                            , abirthday, anationid
                            , agrantdept, aaddress, alink, aheight, aweight, acountyid
                            , aregcode, atechrank, abone
                            , adelegationid, aeventid, abib
                            , adescription, aapplyopid, aidphoto, aphoto, agameid}, true);
            }
        }

        #endregion
        
        #endregion
    }
}
