/*
 * Runs the athlete and team-member operations of game entry, each taking the connection as Sender
 * and a positional InputParams array, along with the guard helpers those operations call. Each
 * athlete state, bib or bone change checks the game switch first and the operator's delegation and
 * event authority last, then calls CommonImpl.Update keyed by the athlete ID. An exception from
 * any check stops the method before the update is called. Import copies an athlete either straight
 * from InputParams or from a registration row. Most TeamMember helpers read one column of the
 * team-member row by ID, throw when it is null, and pass the value to a shared check.
 * TeamMember_Insert chains these helpers with a head-count limit before inserting.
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
        /// <summary>
        /// Moves an athlete from Pass to Over; InputParams[0] is the athlete ID, and a non-numeric
        /// value throws at conversion before any database access. The update at the end is reached
        /// only if none of the checks throws: game switch, event admin switch, state still Pass,
        /// then delegation and event authority for UserCode.
        /// </summary>
        private static object Athlete_Over(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Stays 0 unless the business type is BusinessType1, so for other types
            // Check_Game_Switch receives 0 rather than the athlete's game.
            int CLS_GameID = 0;
            int CLS_ID = Convert.ToInt32(InputParams[0].ToString());

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
                CLS_GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection) Sender, Convert.ToInt32(CLS_ID.ToString()));

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection) Sender, CLS_GameID);
            Athlete_CheckEventAdminSwitchByID((WDOleDbConnection) Sender, CLS_ID);

            // Requiring Pass makes Over reachable only from Pass; a second Over call on the same
            // row fails here because the row is by then in Over.
            Athlete_CheckState_Match((WDOleDbConnection) Sender, CLS_ID, DataFlowState2.DataType.Pass);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection) Sender, CLS_ID, UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection) Sender, CLS_ID, UserCode);
            // Writes only the State column, setting it to Over, for the row whose key is CLS_ID.
            return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Athlete, new string[] {GameEntryIntf.Athlete.State.FieldName}, new object[] {DataFlowState2.DataType.Over}, CLS_ID, true);
        }


        /// <summary>
        /// Reverses Athlete_Over with the same checks in the same order, but the row must be in
        /// Over and is set back to Pass, so Over followed by UnOver returns the row to Pass.
        /// </summary>
        private static object Athlete_UnOver(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int CLS_GameID = 0;
            int CLS_ID = Convert.ToInt32(InputParams[0].ToString());

            // Same BusinessType1 test as in Athlete_Over, so the game ID stays 0 for other
            // business types.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
                CLS_GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection) Sender, Convert.ToInt32(CLS_ID.ToString()));

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection) Sender, CLS_GameID);
            Athlete_CheckEventAdminSwitchByID((WDOleDbConnection) Sender, CLS_ID);

            Athlete_CheckState_Match((WDOleDbConnection) Sender, CLS_ID, DataFlowState2.DataType.Over);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection) Sender, CLS_ID, UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection) Sender, CLS_ID, UserCode);
            return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Athlete, new string[] {GameEntryIntf.Athlete.State.FieldName}, new object[] {DataFlowState2.DataType.Pass}, CLS_ID, true);
        }


        /// <summary>
        /// Sets an athlete's bib: InputParams[0] is the athlete ID and InputParams[1] the new
        /// value, passed to the update unchanged. Unlike Over and UnOver, no state check or event
        /// admin switch check runs, so the bib can change in any state once the game switch and the
        /// operator's authority checks pass.
        /// </summary>
        private static object Athlete_Bib(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int CLS_GameID;

            // The test is the reverse of Athlete_Over's: BusinessType2 checks the switch with game
            // 0, and every other business type looks up the athlete's game.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection) Sender, 0);
            else
            {
                // Only this branch converts InputParams[0], so a non-numeric ID throws here; in
                // the BusinessType2 branch the raw object goes on to the authority checks and the
                // update.
                CLS_GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection) Sender, Convert.ToInt32(InputParams[0].ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection) Sender, CLS_GameID);
            }

            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection) Sender, InputParams[0], UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection) Sender, InputParams[0], UserCode);
            return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Athlete, new string[] {GameEntryIntf.Athlete.Bib.FieldName}, new object[] {InputParams[1]}, InputParams[0], true);
        }


        /// <summary>
        /// Inserts a game-entry athlete. For BusinessType2 the caller supplies every column value;
        /// otherwise personal details are copied from a registration row and only the game,
        /// delegation, event, operators and state come from the caller. Neither branch runs the
        /// game switch or authority checks that the other athlete operations use.
        /// </summary>
        private static object Athlete_Import(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // InputParams is passed as the value list, so its entries must follow the 23 field
            // names below position by position, Code first and Photo last; nothing is converted
            // here before the insert.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Athlete, new string[]
                {
                    GameEntryIntf.Athlete.Code.FieldName,
                    GameEntryIntf.Athlete.Name.FieldName,
                    GameEntryIntf.Athlete.Gender.FieldName,
                    GameEntryIntf.Athlete.Birthday.FieldName,
                    GameEntryIntf.Athlete.NationID.FieldName,
                    GameEntryIntf.Athlete.GrantDept.FieldName,
                    GameEntryIntf.Athlete.Address.FieldName,
                    GameEntryIntf.Athlete.Link.FieldName,
                    GameEntryIntf.Athlete.Height.FieldName,
                    GameEntryIntf.Athlete.Weight.FieldName,
                    GameEntryIntf.Athlete.CountyID.FieldName,
                    GameEntryIntf.Athlete.RegCode.FieldName,
                    GameEntryIntf.Athlete.TechRank.FieldName,
                    GameEntryIntf.Athlete.Bone.FieldName,
                    GameEntryIntf.Athlete.DelegationID.FieldName,
                    GameEntryIntf.Athlete.EventID.FieldName,
                    GameEntryIntf.Athlete.Bib.FieldName,
                    GameEntryIntf.Athlete.Description.FieldName,
                    GameEntryIntf.Athlete.ApplyOperatorID.FieldName,
                    GameEntryIntf.Athlete.ApproveOperatorID.FieldName,
                    GameEntryIntf.Athlete.State.FieldName,
                    GameEntryIntf.Athlete.IDPhoto.FieldName,
                    GameEntryIntf.Athlete.Photo.FieldName
                }, InputParams, true);

            // Outside Local mode the seven inputs are numbers in the order that the seven-number
            // AthleteIntf.Import sends them. Non-numeric text throws before any data is read.
            Int32 CLS_GameID = Convert.ToInt32(InputParams[0].ToString());
            Int32 CLS_DelegationID = Convert.ToInt32(InputParams[1].ToString());
            Int32 CLS_RegisterID = Convert.ToInt32(InputParams[2].ToString());
            Int32 CLS_EventID = Convert.ToInt32(InputParams[3].ToString());
            Int32 CLS_ApplyOperatorID = Convert.ToInt32(InputParams[4].ToString());
            Int32 CLS_ApproveOperatorID = Convert.ToInt32(InputParams[5].ToString());
            Int32 CLS_State = Convert.ToInt32(InputParams[6].ToString());

            // Reads the registration athlete chosen by CLS_RegisterID. Only the first row is used,
            // and a result with no rows throws at Rows[0] before anything is inserted.
            DataTable QData = DatabaseUtils.GetData((WDOleDbConnection) Sender, RegistrationIntf.RegAthlete.GetCommandText_ByInsert(CLS_RegisterID));

            String CLS_Code = QData.Rows[0][RegistrationIntf.RegAthlete.Code.FieldName].ToString();
            String CLS_Name = QData.Rows[0][RegistrationIntf.RegAthlete.Name.FieldName].ToString();
            // Integer and date columns go through ToString and Convert, so a database null, whose
            // string form is empty, throws a FormatException and stops the import; text columns
            // turn a null into an empty string instead.
            Int32 CLS_Gender = Convert.ToInt32(QData.Rows[0][RegistrationIntf.RegAthlete.Gender.FieldName].ToString());
            DateTime CLS_Birthday = Convert.ToDateTime(QData.Rows[0][RegistrationIntf.RegAthlete.Birthday.FieldName].ToString());
            Int32 CLS_NationID;
            CLS_NationID = Convert.ToInt32(QData.Rows[0][RegistrationIntf.RegAthlete.NationID.FieldName].ToString());
            String CLS_GrantDept = QData.Rows[0][RegistrationIntf.RegAthlete.GrantDept.FieldName].ToString();
            String CLS_Address = QData.Rows[0][RegistrationIntf.RegAthlete.Address.FieldName].ToString();
            String CLS_Link = QData.Rows[0][RegistrationIntf.RegAthlete.Link.FieldName].ToString();
            Int32 CLS_Height = Convert.ToInt32(QData.Rows[0][RegistrationIntf.RegAthlete.Height.FieldName].ToString());
            Int32 CLS_Weight = Convert.ToInt32(QData.Rows[0][RegistrationIntf.RegAthlete.Weight.FieldName].ToString());
            // CountyID is kept as the raw cell object rather than converted, so a null county
            // reaches the insert as read.
            object CLS_CountyID = QData.Rows[0][RegistrationIntf.RegAthlete.CountyID.FieldName];
            String CLS_RegCode = QData.Rows[0][RegistrationIntf.RegAthlete.RegCode.FieldName].ToString();
            Int32 CLS_TechRank = Convert.ToInt32(QData.Rows[0][RegistrationIntf.RegAthlete.TechRank.FieldName].ToString());
            Int32 CLS_Bone = Convert.ToInt32(QData.Rows[0][RegistrationIntf.RegAthlete.Bone.FieldName].ToString());

            // Names and values are paired by position, 21 of each: GameID takes the caller's game
            // and RegAthleteID the registration ID used for the lookup. Bib, Description and both
            // photos are not written in this branch.
            return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Athlete, new string[]
            {
                GameEntryIntf.Athlete.GameID.FieldName,
                GameEntryIntf.Athlete.RegAthleteID.FieldName,
                GameEntryIntf.Athlete.Code.FieldName,
                GameEntryIntf.Athlete.Name.FieldName,
                GameEntryIntf.Athlete.Gender.FieldName,
                GameEntryIntf.Athlete.Birthday.FieldName,
                GameEntryIntf.Athlete.NationID.FieldName,
                GameEntryIntf.Athlete.GrantDept.FieldName,
                GameEntryIntf.Athlete.Address.FieldName,
                GameEntryIntf.Athlete.Link.FieldName,
                GameEntryIntf.Athlete.Height.FieldName,
                GameEntryIntf.Athlete.Weight.FieldName,
                GameEntryIntf.Athlete.CountyID.FieldName,
                GameEntryIntf.Athlete.RegCode.FieldName,
                GameEntryIntf.Athlete.TechRank.FieldName,
                GameEntryIntf.Athlete.Bone.FieldName,
                GameEntryIntf.Athlete.DelegationID.FieldName,
                GameEntryIntf.Athlete.EventID.FieldName,
                GameEntryIntf.Athlete.ApplyOperatorID.FieldName,
                GameEntryIntf.Athlete.ApproveOperatorID.FieldName,
                GameEntryIntf.Athlete.State.FieldName
            }, new object[]
            {
                CLS_GameID,
                CLS_RegisterID,
                CLS_Code,
                CLS_Name,
                CLS_Gender,
                CLS_Birthday,
                CLS_NationID,
                CLS_GrantDept,
                CLS_Address,
                CLS_Link,
                CLS_Height,
                CLS_Weight,
                CLS_CountyID,
                CLS_RegCode,
                CLS_TechRank,
                CLS_Bone,
                CLS_DelegationID,
                CLS_EventID,
                CLS_ApplyOperatorID,
                CLS_ApproveOperatorID,
                CLS_State
            }, true);
        }


        /// <summary>
        /// Same flow as Athlete_Bib but writes the Bone column: InputParams[0] is the athlete ID
        /// and InputParams[1] the new value. No state or admin switch check runs first.
        /// </summary>
        private static object Athlete_Bone(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int CLS_GameID;

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection) Sender, 0);
            else
            {
                CLS_GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection) Sender, Convert.ToInt32(InputParams[0].ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection) Sender, CLS_GameID);
            }

            // Delegation authority is checked before event authority, and an exception from either
            // stops the method before the update.
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection) Sender, InputParams[0], UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection) Sender, InputParams[0], UserCode);
            return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, GameEntryIntf.Athlete, new string[] {GameEntryIntf.Athlete.Bone.FieldName}, new object[] {InputParams[1]}, InputParams[0], true);
        }
        
        
        /// <summary>
        /// Throws unless the team member's stored State equals st. The stored value is read by ID,
        /// converted through its string form to an int and cast to DataFlowState2.DataType; a null
        /// result throws the deleted-data message instead. The mismatch message names the state
        /// found, via ToLocal, not the one required.
        /// </summary>
        private static void TeamMember_CheckState_Match(WDOleDbConnection Connection, object KeyValue, DataFlowState2.DataType st)
        {
            object QValue = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.State.FieldName, GameEntryIntf.TeamMember.ID.FieldName, KeyValue);
            if (object.ReferenceEquals(QValue, null))
                throw (new Exception("当前数据已经被其它操作员删除!"));
            DataFlowState2.DataType dt = (DataFlowState2.DataType)Convert.ToInt32(QValue.ToString());
            if (dt != st)
                throw (new Exception(string.Format("当前运动员的数据状态为[{0}], 不能执行本操作!", DataFlowState2.ToLocal(dt))));
        }


        /// <summary>
        /// The reverse of TeamMember_CheckState_Match: it throws only when the stored state equals
        /// st, so any other state passes. Because the two are equal when it throws, formatting st
        /// gives the same text as the stored state would.
        /// </summary>
        private static void TeamMember_CheckState_NoMatch(WDOleDbConnection Connection, object KeyValue, DataFlowState2.DataType st)
        {
            object QValue = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.State.FieldName, GameEntryIntf.TeamMember.ID.FieldName, KeyValue);
            if (object.ReferenceEquals(QValue, null))
                throw (new Exception("当前数据已经被其它操作员删除!"));
            DataFlowState2.DataType dt = (DataFlowState2.DataType)Convert.ToInt32(QValue.ToString());
            if (dt == st)
                throw (new Exception(string.Format("当前运动员的数据状态为[{0}], 不能执行本操作!", DataFlowState2.ToLocal(st))));
        }


        /// <summary>
        /// Confirms that the user is the team member's applicant. The row's ApplyOperatorID is
        /// compared as an int with the operator ID found by matching UserCode against the operator
        /// table's Code column. For example, a row applied for by operator 7 and a user whose
        /// operator ID is 9 throws; if both are 7 the method returns.
        /// </summary>
        private static void TeamMember_CheckApplyOperator(WDOleDbConnection Connection, object KeyValue, string UserCode)
        {
            object QO1 = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.ApplyOperatorID.FieldName, GameEntryIntf.TeamMember.ID.FieldName, KeyValue);
            if (object.ReferenceEquals(QO1, null))
                throw (new Exception("当前数据已经被其它操作员删除!"));

            // A null here means the lookup by code found no ID, which is reported as the operator
            // having been deleted.
            object QO2 = DatabaseUtils.GetFieldValue(Connection, SecurityIntf.Operator.TableName, SecurityIntf.Operator.ID.FieldName, SecurityIntf.Operator.Code.FieldName, UserCode);
            if (object.ReferenceEquals(QO2, null))
                throw (new Exception("当前操作员已经被其它操作员删除!"));

            if (Convert.ToInt32(QO2.ToString()) != Convert.ToInt32(QO1.ToString()))
                throw (new Exception("所操作数据的申请人不是当前操作员!"));
        }


        /// <summary>
        /// Same comparison as TeamMember_CheckApplyOperator, but against ApproveOperatorID. A null
        /// from the row lookup is reported as having no approver assigned rather than as deleted
        /// data.
        /// </summary>
        private static void TeamMember_CheckApproveOperator(WDOleDbConnection Connection, object KeyValue, string UserCode)
        {
            object QO1 = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.ApproveOperatorID.FieldName, GameEntryIntf.TeamMember.ID.FieldName, KeyValue);
            if (object.ReferenceEquals(QO1, null))
                throw (new Exception("当前数据未指定审核人!"));

            object QO2 = DatabaseUtils.GetFieldValue(Connection, SecurityIntf.Operator.TableName, SecurityIntf.Operator.ID.FieldName, SecurityIntf.Operator.Code.FieldName, UserCode);
            if (object.ReferenceEquals(QO2, null))
                throw (new Exception("当前操作员已经被其它操作员删除!"));

            if (Convert.ToInt32(QO2.ToString()) != Convert.ToInt32(QO1.ToString()))
                throw (new Exception("所操作数据的审核人不是当前操作员!"));
        }


        /// <summary>
        /// Converts the event ID through its string form and passes it to CheckEventAuthority; a
        /// non-numeric value throws before the check.
        /// </summary>
        private static void TeamMember_CheckOperatorEventAuthorityByEventID(WDOleDbConnection Connection, object AEventID, string AOperatorCode)
        {
            int CLS_EventID = Convert.ToInt32(AEventID.ToString());
            CheckEventAuthority(Connection, CLS_EventID, AOperatorCode);
        }


        /// <summary>
        /// Resolves the member's EventID by key, then runs the same CheckEventAuthority as the
        /// EventID form; a null lookup throws the event-deleted message.
        /// </summary>
        private static void TeamMember_CheckOperatorEventAuthorityByID(WDOleDbConnection Connection, object AKeyValue, string AOperatorCode)
        {
            object QValue = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.EventID.FieldName, GameEntryIntf.TeamMember.ID.FieldName, AKeyValue);
            if (!object.ReferenceEquals(QValue, null))
            {
                int CLS_EventID = Convert.ToInt32(QValue.ToString());
                CheckEventAuthority(Connection, CLS_EventID, AOperatorCode);
            }
            else
                throw (new Exception("当前项目已经被其它操作员删除!"));
        }


        /// <summary>
        /// The three switch helpers below share one shape: read EventID from the team-member row,
        /// throw on null, then pass the int to one event-level check. This one calls
        /// CheckEntryByNameApplySwitch_ByEventID.
        /// </summary>
        private static void TeamMember_CheckEventApplySwitchByID(WDOleDbConnection Connection, object AKeyValue)
        {
            object QValue = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.EventID.FieldName, GameEntryIntf.TeamMember.ID.FieldName, AKeyValue);
            if (!object.ReferenceEquals(QValue, null))
                CheckEntryByNameApplySwitch_ByEventID(Connection, Convert.ToInt32(QValue.ToString()));
            else
                throw (new Exception("当前项目已经被其它操作员删除!"));
        }


        /// <summary>
        /// Audit variant: the event ID goes to CheckEntryByNameAuditSwitch_ByEventID.
        /// </summary>
        private static void TeamMember_CheckEventAuditSwitchByID(WDOleDbConnection Connection, object AKeyValue)
        {
            object QValue = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.EventID.FieldName, GameEntryIntf.TeamMember.ID.FieldName, AKeyValue);
            if (!object.ReferenceEquals(QValue, null))
                CheckEntryByNameAuditSwitch_ByEventID(Connection, Convert.ToInt32(QValue.ToString()));
            else
                throw (new Exception("当前项目已经被其它操作员删除!"));
        }


        /// <summary>
        /// Admin variant: the event ID goes to CheckTeamAdminSwitch_ByEventID, the team check
        /// rather than an entry-by-name one.
        /// </summary>
        private static void TeamMember_CheckEventAdminSwitchByID(WDOleDbConnection Connection, object AKeyValue)
        {
            object QValue = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.EventID.FieldName, GameEntryIntf.TeamMember.ID.FieldName, AKeyValue);
            if (!object.ReferenceEquals(QValue, null))
                CheckTeamAdminSwitch_ByEventID(Connection, Convert.ToInt32(QValue.ToString()));
            else
                throw (new Exception("当前项目已经被其它操作员删除!"));
        }


        /// <summary>
        /// Passes a known delegation ID straight to CheckDelegationAuthority with no row lookup.
        /// TeamMember_Insert uses it because the member row does not exist yet.
        /// </summary>
        private static void TeamMember_CheckOperatorDelegationAuthorityByDelegationID(WDOleDbConnection Connection, int ADelegationID, string AOperatorCode)
        {
            CheckDelegationAuthority(Connection, ADelegationID, AOperatorCode);
        }


        /// <summary>
        /// Looks up the member's DelegationID by key, throws when it is null, then runs the same
        /// CheckDelegationAuthority.
        /// </summary>
        private static void TeamMember_CheckOperatorDelegationAuthorityByID(WDOleDbConnection Connection, object AKeyValue, string AOperatorCode)
        {
            object QValue = DatabaseUtils.GetFieldValue(Connection, GameEntryIntf.TeamMember.TableName, GameEntryIntf.TeamMember.DelegationID.FieldName, GameEntryIntf.TeamMember.ID.FieldName, AKeyValue);
            if (object.ReferenceEquals(QValue, null))
                throw (new Exception("当前数据已经被其它操作员删除!"));
            CheckDelegationAuthority(Connection, Convert.ToInt32(QValue.ToString()), AOperatorCode);
        }


        /// <summary>
        /// Enforces one event's head-count limits for one delegation before a team member is added.
        /// MaxNum, MaxMember and HostException are read from the event row in one call; a null or
        /// non-array result throws before anything is counted.
        /// </summary>
        private static void TeamMember_Check_Count(WDOleDbConnection Connection, int ADelegationID, int AEventID)
        {
            object QValues = DatabaseUtils.GetFieldValues(Connection, GameManageIntf.Event.TableName, new string[] {GameManageIntf.Event.MaxNum.FieldName, GameManageIntf.Event.MaxMember.FieldName, GameManageIntf.Event.HostException.FieldName}, GameManageIntf.Event.ID.FieldName, AEventID);
            if (object.ReferenceEquals(QValues, null) || !(QValues is object[]))
                throw (new Exception("关联的比赛项目被意外删除!"));

            int CLS_MaxNum = Convert.ToInt32(((object[]) QValues)[0].ToString());
            int CLS_MaxMember = Convert.ToInt32(((object[]) QValues)[1].ToString());
            int HOST_EXCEPTION = Convert.ToInt32(((object[]) QValues)[2].ToString());

            int CLS_Flag = GameManageIntf.Delegation.GetFlagByID(Connection, ADelegationID);

            // The limits are skipped only when both the delegation flag and HostException are 1;
            // every other combination checks them. For example, flag 1 with HostException 0, or
            // flag 2 with HostException 1, still counts.
            if (CLS_Flag != 1 || (CLS_Flag == 1 && HOST_EXCEPTION != 1))
            {
                // Athletes and team members are counted separately for the same delegation and
                // event; MaxNum caps their sum and MaxMember caps team members alone.
                int CLS_CountAthlete = DatabaseUtils.GetRecordCount(Connection, GameEntryIntf.Athlete.TableName, new string[] {GameEntryIntf.Athlete.DelegationID.FieldName, GameEntryIntf.Athlete.EventID.FieldName}, new object[] {ADelegationID, AEventID});
                int CLS_CountTeamMember = DatabaseUtils.GetRecordCount(Connection, GameEntryIntf.TeamMember.TableName, new string[] {GameEntryIntf.TeamMember.DelegationID.FieldName, GameEntryIntf.TeamMember.EventID.FieldName}, new object[] {ADelegationID, AEventID});

                // A limit of 0 or less turns its check off. The test uses <= because it runs
                // before the insert: with MaxNum 10, 6 athletes and 4 members already make 10 and
                // throw, while 6 and 3 make 9 and pass, and the insert then brings the total to
                // 10.
                if ((CLS_MaxNum > 0) && (CLS_MaxNum <= (CLS_CountAthlete + CLS_CountTeamMember)))
                    throw new Exception(string.Format("代表队总人数已达到规定上限[{0}]!", CLS_MaxNum));
                if ((CLS_MaxMember > 0) && (CLS_MaxMember <= CLS_CountTeamMember))
                    throw new Exception(string.Format("工作人员人数已达到规定上限[{0}]!", CLS_MaxMember));
            }
        }


        /// <summary>
        /// Adds a team member from 15 positional inputs. The conversions at the top throw on a
        /// non-numeric or non-date value before any database check. The insert then passes
        /// InputParams itself rather than the converted copies, so the input order is also the
        /// column order.
        /// </summary>
        private static object TeamMember_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string CLS_Code = InputParams[0].ToString();
            string CLS_Name = InputParams[1].ToString();
            int CLS_Gender = Convert.ToInt32(InputParams[2].ToString());
            DateTime CLS_Birthday = Convert.ToDateTime(InputParams[3].ToString());
            int CLS_NationID = Convert.ToInt32(InputParams[4].ToString());
            string CLS_GrantDept = InputParams[5].ToString();
            string CLS_Address = InputParams[6].ToString();
            string CLS_Link = InputParams[7].ToString();
            int CLS_DelegationID = Convert.ToInt32(InputParams[8].ToString());
            int CLS_EventID = Convert.ToInt32(InputParams[9].ToString());
            int CLS_MemberTypeID = Convert.ToInt32(InputParams[10].ToString());
            string CLS_Description = InputParams[11].ToString();
            int CLS_ApplyOperatorID = Convert.ToInt32(InputParams[12].ToString());
            object CLS_IDPhoto = InputParams[13];
            object CLS_Photo = InputParams[14];

            // For BusinessType2 the switch is checked with game 0; otherwise the game comes from
            // the member's delegation, because no member row exists yet to read it from.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection) Sender, 0);
            else
            {
                int CLS_GameID = GameManageIntf.Delegation.GetGameIDByID((WDOleDbConnection) Sender, CLS_DelegationID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection) Sender, CLS_GameID);
            }

            // Check order: team apply switch, head count, delegation authority, event authority,
            // entry-by-name apply switch, then the photo. An exception from any of them stops the
            // insert, so a full team fails on the count before authority is checked.
            CheckTeamApplySwitch_ByEventID((WDOleDbConnection) Sender, CLS_EventID);
            TeamMember_Check_Count((WDOleDbConnection) Sender, CLS_DelegationID, CLS_EventID);
            TeamMember_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection) Sender, CLS_DelegationID, UserCode);
            // Receives the raw InputParams[9], which the helper converts again to the same value
            // as CLS_EventID.
            TeamMember_CheckOperatorEventAuthorityByEventID((WDOleDbConnection) Sender, InputParams[9], UserCode);
            CheckEntryByNameApplySwitch_ByEventID((WDOleDbConnection) Sender, Convert.ToInt32(InputParams[9].ToString()));
            // Only the Photo input at index 14 is checked against the team person type; IDPhoto at
            // index 13 is not.
            CheckPersonPhoto((WDOleDbConnection) Sender, CLS_Photo, PersonType.DataType.Team);

            // The 15 field names line up with InputParams indexes 0 to 14; ApproveOperatorID and
            // State are not written here.
            return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, GameEntryIntf.TeamMember, new string[]
            {
                GameEntryIntf.TeamMember.Code.FieldName,
                GameEntryIntf.TeamMember.Name.FieldName,
                GameEntryIntf.TeamMember.Gender.FieldName,
                GameEntryIntf.TeamMember.Birthday.FieldName,
                GameEntryIntf.TeamMember.NationID.FieldName,
                GameEntryIntf.TeamMember.GrantDept.FieldName,
                GameEntryIntf.TeamMember.Address.FieldName,
                GameEntryIntf.TeamMember.Link.FieldName,
                GameEntryIntf.TeamMember.DelegationID.FieldName,
                GameEntryIntf.TeamMember.EventID.FieldName,
                GameEntryIntf.TeamMember.MemberTypeID.FieldName,
                GameEntryIntf.TeamMember.Description.FieldName,
                GameEntryIntf.TeamMember.ApplyOperatorID.FieldName,
                GameEntryIntf.TeamMember.IDPhoto.FieldName,
                GameEntryIntf.TeamMember.Photo.FieldName
            }, InputParams, true);
        }


    }
}
