/*
 * Binds string method names to handler methods in DatabaseServer.WebMethodEvents for athletes,
 * team members, delegation members, entries and protocols. Also provides private guard helpers
 * that check record state, operator grants on an event or delegation, per-event switches and
 * person photos. Each guard returns quietly when its check passes and throws a plain Exception
 * with a localized message when it fails. A sequence of guards therefore stops at the first failed
 * check. None of the guards writes to the database; they only read through the WDOleDbConnection
 * they are given.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    public static partial class GameEntryImpl
    {
        #region Register 函数：

        /// <summary>
        /// Each call pairs a key string with a handler delegate in WebMethodEvents. The string is
        /// the registered name, and the second argument is the method it maps to. Adding a handler
        /// means writing the method and adding one line here. Renaming a method changes only the
        /// delegate argument, while renaming the string changes the registered name itself.
        /// </summary>
        public static void Register()
        {
            #region Athlete

            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_Insert", Athlete_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_FromRegAthlete", Athlete_FromRegAthlete);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_Update", Athlete_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_Delete", Athlete_Delete);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_ClearData", Athlete_ClearData);
            //业务
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_ApplyRefer", Athlete_ApplyRefer);
            // The registered name is spelled "TakeBack" but the handler identifier is
            // Athlete_ApplyTackBack, so a text search for the registered name will not find the
            // method.
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_ApplyTakeBack", Athlete_ApplyTackBack);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_AuditReceipt", Athlete_AuditReceipt);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_AuditPass", Athlete_AuditPass);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_AuditUntread", Athlete_AuditUntread);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_AuditTakeBack", Athlete_AuditTakeBack);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_Over", Athlete_Over);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_UnOver", Athlete_UnOver);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_Bib", Athlete_Bib);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_Import", Athlete_Import);
            DatabaseServer.WebMethodEvents.RegisterMethod("Athlete_Bone", Athlete_Bone);

            #endregion

            #region TeamMember

            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_Insert", TeamMember_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_Update", TeamMember_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_Delete", TeamMember_Delete);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_ClearData", TeamMember_ClearData);
            //业务
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_ApplyRefer", TeamMember_ApplyRefer);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_ApplyTakeBack", TeamMember_ApplyTakeBack);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_AuditReceipt", TeamMember_AuditReceipt);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_AuditPass", TeamMember_AuditPass);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_AuditUntread", TeamMember_AuditUntread);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_AuditTakeBack", TeamMember_AuditTakeBack);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_Over", TeamMember_Over);
            DatabaseServer.WebMethodEvents.RegisterMethod("TeamMember_UnOver", TeamMember_UnOver);

            #endregion

            #region DelegationMember

            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_Insert", DelegationMember_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_Update", DelegationMember_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_Delete", DelegationMember_Delete);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_ClearData", DelegationMember_ClearData);
            //业务
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_ApplyRefer", DelegationMember_ApplyRefer);
            // As with athletes, the registered name "DelegationMember_ApplyTakeBack" differs in
            // spelling from its handler identifier DelegationMember_ApplyTackBack.
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_ApplyTakeBack", DelegationMember_ApplyTackBack);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_AuditReceipt", DelegationMember_AuditReceipt);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_AuditPass", DelegationMember_AuditPass);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_AuditUntread", DelegationMember_AuditUntread);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_AuditTakeBack", DelegationMember_AuditTakeBack);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_Over", DelegationMember_Over);
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationMember_UnOver", DelegationMember_UnOver);

            #endregion

            #region Entry

            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_Insert", Entry_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_Update", Entry_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_Delete", Entry_Delete);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_ClearData", Entry_ClearData);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_ApplyRefer", Entry_ApplyRefer);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_ApplyTakeBack", Entry_ApplyTakeBack);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_AuditReceipt", Entry_AuditReceipt);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_AuditPass", Entry_AuditPass);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_AuditUntread", Entry_AuditUntread);
            // The name "Entry_AuditTakeBack" maps to Entry_AuditTackBack, which is spelled
            // differently from the registered string.
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_AuditTakeBack", Entry_AuditTackBack);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_Over", Entry_Over);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_UnOver", Entry_UnOver);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_Import", Entry_Import);
            DatabaseServer.WebMethodEvents.RegisterMethod("Entry_Member", Entry_Member);

            #endregion

            #region Protocol

            // Protocol registers only insert, update and delete here, with none of the apply,
            // audit or over names the other groups have.
            DatabaseServer.WebMethodEvents.RegisterMethod("Protocol_Insert", Protocol_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("Protocol_Update", Protocol_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("Protocol_Delete", Protocol_Delete);

            #endregion
        }

        #endregion

        #region 各种私有类函数：判断数据状态...

        /// <summary>
        /// Looks up StateField for the row whose Intf ID field equals AKeyID and throws unless the
        /// stored state equals CheckState. If GetFieldValue returns null, no comparison is made and
        /// the method returns without error. For example, when CheckState is X and the stored code
        /// maps to a different state Y, the message shows the local name of Y, the state actually
        /// found.
        /// </summary>
        private static void CheckDataState_Match(
            WDOleDbConnection Connection, DataFlowState2.DataType CheckState,
            TableIntf Intf, string StateField, int AKeyID)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection, Intf.TableName, StateField, Intf.ID.FieldName, AKeyID);
            if (!object.ReferenceEquals(obj, null))
            {
                // The stored value is converted through its string form. An integer column whose
                // text is "3" gives state 3. Text that is not an integer makes Convert.ToInt32
                // throw FormatException before any state comparison.
                DataFlowState2.DataType state = (DataFlowState2.DataType)Convert.ToInt32(obj.ToString());
                if (state != CheckState)
                {
                    throw (new Exception(string.Format(
                        "当前数据状态为[{0}], 不能执行本操作!",
                        DataFlowState2.ToLocal(state))));
                }
            }
        }

        /// <summary>
        /// This is the inverse of CheckDataState_Match: it throws only when the stored state equals
        /// CheckState, and it passes on every other state. Like the match check, it skips the
        /// comparison when the lookup returns null. The message uses CheckState, which is equal to
        /// the stored state whenever it is thrown.
        /// </summary>
        private static void CheckDataState_NoMatch(
            WDOleDbConnection Connection, DataFlowState2.DataType CheckState,
            TableIntf Intf, string StateField, int AKeyID)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection, Intf.TableName, StateField, Intf.ID.FieldName, AKeyID);
            if (!object.ReferenceEquals(obj, null))
            {
                DataFlowState2.DataType state = (DataFlowState2.DataType)Convert.ToInt32(obj.ToString());
                if (state == CheckState)
                {
                    throw (new Exception(string.Format(
                        "当前数据状态为[{0}], 不能执行本操作!",
                        DataFlowState2.ToLocal(CheckState))));
                }
            }
        }

        #endregion

        #region 各种私有类函数：检查权限...

        /// <summary>
        /// Runs the grant query that GameManageIntf.Event builds for this operator and event. The
        /// result is judged only by its row count: zero rows means no grant, and one or more rows
        /// passes. EventInfo and OperatorInfo are loaded only on the failure path, to put readable
        /// names into the message. Those lookups run after the grant check has already failed.
        /// </summary>
        private static void CheckEventAuthority(WDOleDbConnection Connection, int AEventID, int AOperatorID)
        {
            DataTable dtbl = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant_ByID(AOperatorID, AEventID));
            if (dtbl.Rows.Count == 0)
            {
                EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
                OperatorInfo operatorInfo = new OperatorInfo(Connection, AOperatorID);
                throw (new Exception(string.Format("操作员[{0}]没有项目[{1}]的权限!", operatorInfo.Name, eventInfo.Name)));
            }
        }

        /// <summary>
        /// Resolves the operator code to an ID through the Operator table's Code field. It throws
        /// if no value comes back, and otherwise hands the ID to the integer overload. The ID is
        /// parsed from its string form, so a non-integer ID value would throw FormatException.
        /// </summary>
        private static void CheckEventAuthority(WDOleDbConnection Connection, int AEventID, string AOperatorCode)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection,
                SecurityIntf.Operator.TableName, SecurityIntf.Operator.ID.FieldName,
                SecurityIntf.Operator.Code.FieldName, AOperatorCode);
            if (object.ReferenceEquals(obj, null))
            {
                throw (new Exception(string.Format("未找到代码为[{0}的操作员!", AOperatorCode)));
            }
            CheckEventAuthority(Connection, AEventID, Convert.ToInt32(obj.ToString()));
        }

        /// <summary>
        /// Same pattern as the event grant check, but it uses the Delegation grant query and names
        /// the delegation in the message. The local named eventInfo holds a DelegationInfo.
        /// </summary>
        private static void CheckDelegationAuthority(WDOleDbConnection Connection, int ADelegationID, int AOperatorID)
        {
            DataTable dtbl = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant_ByID(AOperatorID, ADelegationID));
            if (dtbl.Rows.Count == 0)
            {
                DelegationInfo eventInfo = new DelegationInfo(Connection, ADelegationID);
                OperatorInfo operatorInfo = new OperatorInfo(Connection, AOperatorID);
                throw (new Exception(string.Format("操作员[{0}]没有代表团[{1}]的权限!", operatorInfo.Name, eventInfo.Name)));
            }
        }

        /// <summary>
        /// Code-based overload for delegations: it maps the operator code to an ID exactly as the
        /// event overload does, then delegates to the integer version.
        /// </summary>
        private static void CheckDelegationAuthority(WDOleDbConnection Connection, int ADelegationID, string AOperatorCode)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection,
                SecurityIntf.Operator.TableName, SecurityIntf.Operator.ID.FieldName,
                SecurityIntf.Operator.Code.FieldName, AOperatorCode);
            if (object.ReferenceEquals(obj, null))
            {
                throw (new Exception(string.Format("未找到代码为[{0}的操作员!", AOperatorCode)));
            }
            CheckDelegationAuthority(Connection, ADelegationID, Convert.ToInt32(obj.ToString()));
        }

        #endregion

        #region 各种私有类函数：检查开关...

        /// <summary>
        /// Each switch guard comes as a pair, one taking an event ID and one taking an event code.
        /// Both build a fresh EventInfo, passing false as the third argument, and test one boolean
        /// flag on it. Because every helper constructs its own EventInfo, calling two guards for
        /// the same event loads it twice. This helper tests the by-name apply flag.
        /// </summary>
        private static void CheckEntryByNameApplySwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.EntryByNameApplySwitchActive)
            {
                throw (new Exception("本项目的运动员报名申请开关已经关闭！"));
            }
        }

        /// <summary>
        /// Event-code twin of the ID version above, testing the same flag with the same message, so
        /// the two must be changed together.
        /// </summary>
        private static void CheckEntryByNameApplySwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.EntryByNameApplySwitchActive)
            {
                throw (new Exception("本项目的运动员报名申请开关已经关闭！"));
            }
        }

        /// <summary>
        /// Tests the by-name audit flag. It is independent of the apply flag, so one can be open
        /// while the other is closed.
        /// </summary>
        private static void CheckEntryByNameAuditSwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.EntryByNameAuditSwitchActive)
            {
                throw (new Exception("本项目的运动员报名审核开关已经关闭！"));
            }
        }

        /// <summary>
        /// Code-based twin of the by-name audit check.
        /// </summary>
        private static void CheckEntryByNameAuditSwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.EntryByNameAuditSwitchActive)
            {
                throw (new Exception("本项目的运动员报名审核开关已经关闭！"));
            }
        }

        /// <summary>
        /// Tests the by-name admin flag, the third of the three by-name switches.
        /// </summary>
        private static void CheckEntryByNameAdminSwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.EntryByNameAdminSwitchActive)
            {
                throw (new Exception("本项目的运动员报名管理开关已经关闭！"));
            }
        }

        /// <summary>
        /// Code-based twin of the by-name admin check.
        /// </summary>
        private static void CheckEntryByNameAdminSwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.EntryByNameAdminSwitchActive)
            {
                throw (new Exception("本项目的运动员报名管理开关已经关闭！"));
            }
        }

        /// <summary>
        /// The by-event group mirrors the by-name group flag for flag, but it reads the
        /// EntryByEvent properties and its messages use a different wording.
        /// </summary>
        private static void CheckEntryByEventApplySwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.EntryByEventApplySwitchActive)
            {
                throw (new Exception("本项目的运动员报项申请开关已经关闭！"));
            }
        }

        /// <summary>
        /// Code-based twin of the by-event apply check.
        /// </summary>
        private static void CheckEntryByEventApplySwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.EntryByEventApplySwitchActive)
            {
                throw (new Exception("本项目的运动员报项申请开关已经关闭！"));
            }
        }

        /// <summary>
        /// Tests the by-event audit flag for the event identified by ID.
        /// </summary>
        private static void CheckEntryByEventAuditSwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.EntryByEventAuditSwitchActive)
            {
                throw (new Exception("本项目的运动员报项审核开关已经关闭！"));
            }
        }

        /// <summary>
        /// Code-based twin of the by-event audit check.
        /// </summary>
        private static void CheckEntryByEventAuditSwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.EntryByEventAuditSwitchActive)
            {
                throw (new Exception("本项目的运动员报项审核开关已经关闭！"));
            }
        }

        /// <summary>
        /// Tests the by-event admin flag for the event identified by ID.
        /// </summary>
        private static void CheckEntryByEventAdminSwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.EntryByEventAdminSwitchActive)
            {
                throw (new Exception("本项目的运动员报项管理开关已经关闭！"));
            }
        }

        /// <summary>
        /// Code-based twin of the by-event admin check.
        /// </summary>
        private static void CheckEntryByEventAdminSwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.EntryByEventAdminSwitchActive)
            {
                throw (new Exception("本项目的运动员报项管理开关已经关闭！"));
            }
        }

        /// <summary>
        /// The team group follows the same apply, audit and admin pattern, reading the Team switch
        /// properties of EventInfo.
        /// </summary>
        private static void CheckTeamApplySwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.TeamApplySwitchActive)
            {
                throw (new Exception("本项目的队部人员申请开关已经关闭！"));
            }
        }

        /// <summary>
        /// Code-based twin of the team apply check.
        /// </summary>
        private static void CheckTeamApplySwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.TeamApplySwitchActive)
            {
                throw (new Exception("本项目的队部人员申请开关已经关闭！"));
            }
        }

        /// <summary>
        /// Tests the team audit flag for the event identified by ID.
        /// </summary>
        private static void CheckTeamAuditSwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.TeamAuditSwitchActive)
            {
                throw (new Exception("本项目的队部人员审核开关已经关闭！"));
            }
        }

        /// <summary>
        /// Code-based twin of the team audit check.
        /// </summary>
        private static void CheckTeamAuditSwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.TeamAuditSwitchActive)
            {
                throw (new Exception("本项目的队部人员审核开关已经关闭！"));
            }
        }

        /// <summary>
        /// Tests the team admin flag for the event identified by ID.
        /// </summary>
        private static void CheckTeamAdminSwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventID, false);
            if (!eventInfo.TeamAdminSwitchActive)
            {
                throw (new Exception("本项目的队部人员管理开关已经关闭！"));
            }
        }

        /// <summary>
        /// Code-based twin of the team admin check, which is the last of the switch guards.
        /// </summary>
        private static void CheckTeamAdminSwitch_ByEventCode(WDOleDbConnection Connection, string AEventCode)
        {
            EventInfo eventInfo = new EventInfo(Connection, AEventCode, false);
            if (!eventInfo.TeamAdminSwitchActive)
            {
                throw (new Exception("本项目的队部人员管理开关已经关闭！"));
            }
        }

        #endregion

        #region 各种私有类函数：检查照片...

        /// <summary>
        /// Validates a person photo against the configuration for the given person type. The size
        /// limit and the allow-null flag are read from GameConfigGlobal, each call passing 0 as its
        /// second argument. Delegation, Team and Athlete each read their own pair of settings. Any
        /// other person type returns at once, so neither the size nor the null rule is applied.
        /// </summary>
        private static void CheckPersonPhoto(WDOleDbConnection Connection, object APhoto, PersonType.DataType APersonType)
        {
            int intAllowSize = 0;
            bool boolAllowNull = false;
            switch (APersonType)
            {
                case PersonType.DataType.Delegation:
                    intAllowSize = GameConfigGlobal.Get_Switch_DelegationData_PhotoSize_Value(Connection, 0);
                    boolAllowNull = GameConfigGlobal.Get_Switch_DelegationData_Photo_AllowNull_Value(Connection, 0);
                    break;
                case PersonType.DataType.Team:
                    intAllowSize = GameConfigGlobal.Get_Switch_TeamData_PhotoSize_Value(Connection, 0);
                    boolAllowNull = GameConfigGlobal.Get_Switch_TeamData_Photo_AllowNull_Value(Connection, 0);
                    break;
                case PersonType.DataType.Athlete:
                    intAllowSize = GameConfigGlobal.Get_Switch_AthleteData_PhotoSize_Value(Connection, 0);
                    boolAllowNull = GameConfigGlobal.Get_Switch_AthleteData_Photo_AllowNull_Value(Connection, 0);
                    break;
                default:
                    return;
            }
            // Only a non-null byte[] counts as a photo here. Any other object, such as a string,
            // fails this test and falls to the null branch, where it is treated as if no photo was
            // given.
            if (!object.ReferenceEquals(APhoto, null) && APhoto is byte[])
            {
                // The limit is in kilobytes and 0 (or a negative value) turns the size check off.
                // Example: a limit of 200 allows up to 204800 bytes, so a 204801-byte photo
                // throws.
                if ((intAllowSize > 0) && (((byte[])APhoto).Length > intAllowSize * 1024))
                {
                    throw (new Exception(string.Format("照片超出最大限制值[{0}K]!", intAllowSize)));
                }
            }
            else if (!boolAllowNull)
            {
                // Reached for a null photo or any value that is not a byte[]. When the
                // configuration allows null the method returns without error; otherwise it throws.
                throw (new Exception("照片不得为空"));
            }
        }

        #endregion
    }
}
