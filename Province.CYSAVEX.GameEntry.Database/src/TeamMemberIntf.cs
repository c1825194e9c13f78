/*
 * Describes the team member table and builds the SQL text that reads it. It also hands inserts,
 * updates and named workflow actions to the inherited table code. DoCreate assigns every column
 * descriptor and table property, and the query builders read those descriptors through the public
 * properties, so DoCreate has to run before any query text is built. GetCommandText is the base
 * select; GetCommandText_ByGameID repeats it with one more condition, and every other builder
 * wraps one of these two as a derived table and adds grant, state or operator filters. The ID
 * lookups resolve a member's event and, through the event table, its game.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;
using static Synelix.Database.Provider;
using Synelix.Database;
using Synelix.Framework;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 队部人员
    /// </summary>
    public class TeamMemberIntf : TableIntf, ITeamMember
    {
        #region Parame
        /// <summary>
        /// The F-prefixed fields stay null until DoCreate assigns them. Each holds the descriptor
        /// returned by FieldParams.Add, and the query builders read its FieldName.
        /// </summary>
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FGender;
        private FieldParam FGenderName;
        private FieldParam FBirthday;
        private FieldParam FNationID;
        private FieldParam FNationName;
        private FieldParam FGrantDept;
        private FieldParam FAddress;
        private FieldParam FLink;
        private FieldParam FDelegationID;
        private FieldParam FDelegationName;
        private FieldParam FEventID;
        private FieldParam FEventName;
        private FieldParam FMemberTypeID;
        private FieldParam FMemberTypeName;
        /// <summary>
        /// Unlike its neighbours this field is public, so it can be reached directly as well as
        /// through the MemberTypeCode property. None of the select texts below lists this column.
        /// </summary>
        public FieldParam FMemberTypeCode;
        /// <summary>
        /// The two photo descriptors are registered with type object and appear in no select text
        /// here. Their values travel only in the Insert and Update value arrays of this class.
        /// </summary>
        private FieldParam FIDPhoto;
        private FieldParam FPhoto;
        private FieldParam FDescription;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FApplyOperatorID;
        private FieldParam FApproveOperatorID;
        private FieldParam FApplyOperatorName;
        private FieldParam FApproveOperatorName;
        #endregion

        /// <summary>
        /// These read-only accessors return whatever the matching field holds, so they return null
        /// if read before DoCreate has run.
        /// </summary>
        public FieldParam Code
        {
            get { return FCode; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam Gender
        {
            get { return FGender; }
        }

        public FieldParam GenderName
        {
            get { return FGenderName; }
        }

        public FieldParam Birthday
        {
            get { return FBirthday; }
        }

        public FieldParam NationID
        {
            get { return FNationID; }
        }

        public FieldParam NationName
        {
            get { return FNationName; }
        }

        public FieldParam GrantDept
        {
            get { return FGrantDept; }
        }

        public FieldParam Address
        {
            get { return FAddress; }
        }

        public FieldParam Link
        {
            get { return FLink; }
        }

        public FieldParam DelegationID
        {
            get { return FDelegationID; }
        }

        public FieldParam DelegationName
        {
            get { return FDelegationName; }
        }

        public FieldParam EventID
        {
            get { return FEventID; }
        }

        public FieldParam EventName
        {
            get { return FEventName; }
        }

        public FieldParam MemberTypeID
        {
            get { return FMemberTypeID; }
        }

        public FieldParam MemberTypeCode
        {
            get { return FMemberTypeCode; }
        }

        public FieldParam MemberTypeName
        {
            get { return FMemberTypeName; }
        }

        public FieldParam IDPhoto
        {
            get { return FIDPhoto; }
        }

        public FieldParam Photo
        {
            get { return FPhoto; }
        }

        public FieldParam Description
        {
            get { return FDescription; }
        }

        public FieldParam State
        {
            get { return FState; }
        }

        public FieldParam StateName
        {
            get { return FStateName; }
        }

        public FieldParam ApplyOperatorID
        {
            get { return FApplyOperatorID; }
        }

        public FieldParam ApplyOperatorName
        {
            get { return FApplyOperatorName; }
        }

        public FieldParam ApproveOperatorID
        {
            get { return FApproveOperatorID; }
        }

        public FieldParam ApproveOperatorName
        {
            get { return FApproveOperatorName; }
        }

        #region Create
        /// <summary>
        /// Registers the columns and table properties that every other member of this class reads.
        /// </summary>
        protected override void DoCreate()
        {
            // Base setup runs first. The ID descriptor used in every query is not declared here
            // and is reached through the inherited members.
            base.DoCreate();

            // Each Add call takes the column name, its CLR type, a number, a display caption and a
            // second number, and returns the descriptor kept in the matching field.
            FCode = FieldParams.Add("F_Code", typeof(string), 18, "身份证号", 18);
            FName = FieldParams.Add("F_Name", typeof(string), 40, "姓名", 8);
            FGender = FieldParams.Add("F_Gender", typeof(int), 0, "性别值", 0);
            // GenderName has no stored source in the selects. GenderType.GetEnumCommandText
            // produces it from F_Gender under this name, just as the nation, delegation, event,
            // member type and operator names come from joined tables.
            FGenderName = FieldParams.Add("F_GenderName", typeof(string), 0, "性别", 4);
            FBirthday = FieldParams.Add("F_Birthday", typeof(string), 0, "出生日期", 10);
            FNationID = FieldParams.Add("F_NationID", typeof(int), 0, "民族ID", 0);
            FNationName = FieldParams.Add("F_NationName", typeof(string), 0, "民族", 4);
            FGrantDept = FieldParams.Add("F_GrantDept", typeof(string), 40, "发证机关", 40);
            FAddress = FieldParams.Add("F_Address", typeof(string), 0, "住址", 0);
            FLink = FieldParams.Add("F_Link", typeof(string), 0, "联系电话", 0);
            FDelegationID = FieldParams.Add("F_DelegationID", typeof(int), 0, "代表团ID", 0);
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 8);
            FEventID = FieldParams.Add("F_EventID", typeof(int), 0, "项目ID", 0);
            FEventName = FieldParams.Add("F_EventName", typeof(string), 0, "项目", 8);
            FMemberTypeID = FieldParams.Add("F_MemberTypeID", typeof(int), 0, "职务ID", 0);
            FMemberTypeCode = FieldParams.Add("F_MemberTypeCode", typeof(string), 0, "职务代码", 0);
            FMemberTypeName = FieldParams.Add("F_MemberTypeName", typeof(string), 0, "职务", 8);
            // Both photo columns use type object, so any value type passes through the Insert and
            // Update arrays unchanged by this class.
            FIDPhoto = FieldParams.Add("F_IDPhoto", typeof(object), 0, "身份证照片", 0);
            FPhoto = FieldParams.Add("F_Photo", typeof(object), 0, "注册照片", 0);
            FDescription = FieldParams.Add("F_Description", typeof(string), 8, "备注", 8);
            // F_State holds the workflow state number. The state filters compare it with the
            // integer value of a DataFlowState2.DataType, and StateName is rendered from it by
            // DataFlowState2.GetEnumCommandText.
            FState = FieldParams.Add("F_State", typeof(int), 0, "状态值", 0);
            FStateName = FieldParams.Add("F_StateName", typeof(string), 0, "状态", 6);
            FApplyOperatorID = FieldParams.Add("F_ApplyOperatorID", typeof(int), 0, "申请人ID", 0);
            FApproveOperatorID = FieldParams.Add("F_ApproveOperatorID", typeof(int), 0, "审核人ID", 0);
            FApplyOperatorName = FieldParams.Add("F_ApplyOperatorName", typeof(string), 0, "申请人", 8);
            FApproveOperatorName = FieldParams.Add("F_ApproveOperatorName", typeof(string), 0, "审核人", 8);

            // DisplayName also appears in the not-found messages of the ID lookups. TableName is
            // the alias-a table in the selects and the table the lookups read.
            TableProps.DisplayName = "队部人员";
            TableProps.TableName = "T_TeamMember";
            // This is the same grant code that Insert, Update and the two apply-side workflow
            // methods pass explicitly.
            TableProps.GrantCode = GameEntryIntf.GrantCode.TeamMember_Apply;
            // The insert, update and delete event names are stored as plain strings. The workflow
            // methods below name their own actions directly in each Execute call instead.
            TableProps.InsertEvent = "TeamMember_Insert";
            TableProps.UpdateEvent = "TeamMember_Update";
            TableProps.DeleteEvent = "TeamMember_Delete";
        }
        #endregion

        #region GetCommandText
        /// <summary>
        /// Builds the base select. Member rows, aliased a, are joined by comma joins and equality
        /// conditions to nation b, delegation c, applicant operator d, member type e and event f,
        /// which makes these inner joins: a row whose nation, delegation, applicant, member type or
        /// event ID has no match is left out. The pt argument reaches only the two enum renderers
        /// for the gender and state names. Rows are sorted by Code.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // The approver name comes from a correlated subquery rather than a join. A row with no
            // approver, or one whose approver ID matches no operator, therefore still appears,
            // with a null ApproveOperatorName.
            return " select a." + ID.FieldName
                 + "      , a." + Code.FieldName
                 + "      , a." + Name.FieldName
                 + "      , a." + Gender.FieldName
                 + "      ,   " + GenderType.GetEnumCommandText(pt, "a." + Gender.FieldName, GenderName.FieldName)
                 + "      , a." + Birthday.FieldName
                 + "      , a." + NationID.FieldName
                 + "      , b." + FoundationIntf.Nation.Name.FieldName + " as " + NationName.FieldName
                 + "      , a." + GrantDept.FieldName
                 + "      , a." + Address.FieldName
                 + "      , a." + Link.FieldName
                 + "      , a." + DelegationID.FieldName
                 + "      , c." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName
                 + "      , a." + EventID.FieldName
                 + "      , f." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName
                 + "      , a." + MemberTypeID.FieldName
                 + "      , e." + FoundationIntf.MemberType.Name.FieldName + " as " + MemberTypeName.FieldName
                 + "      , a." + Description.FieldName
                 + "      , a." + State.FieldName
                 + "      ,   " + DataFlowState2.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName)
                 + "      , a." + ApplyOperatorID.FieldName
                 + "      , d." + SecurityIntf.Operator.Name.FieldName + " as " + ApplyOperatorName.FieldName
                 + "      , a." + ApproveOperatorID.FieldName
                 + "      ,"
                 + "       (select x." + SecurityIntf.Operator.Name.FieldName
                 + "               from " + SecurityIntf.Operator.TableName + " x "
                 + "               where a." + ApproveOperatorID.FieldName + " = x." + SecurityIntf.Operator.ID.FieldName
                 + "              ) as " + ApproveOperatorName.FieldName
                 + " from    "
                 + " " + TableName + " a"
                 + "         , " + FoundationIntf.Nation.TableName + " b"
                 + "         , " + GameManageIntf.Delegation.TableName + " c"
                 + "         , " + SecurityIntf.Operator.TableName + " d"
                 + "         , " + FoundationIntf.MemberType.TableName + " e"
                 + "         , " + GameManage.Database.GameManageIntf.Event.TableName + " f"
                 + "  where "
                 + " a." + NationID.FieldName + " = b." + FoundationIntf.Nation.ID.FieldName
                 + "    and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName
                 + "    and a." + ApplyOperatorID.FieldName + " = d." + SecurityIntf.Operator.ID.FieldName
                 + "    and a." + MemberTypeID.FieldName + " = e." + FoundationIntf.MemberType.ID.FieldName
                 + "    and a." + EventID.FieldName + " = f." + GameManageIntf.Event.ID.FieldName
                 + " order by a." + Code.FieldName;
        }

        /// <summary>
        /// This is a copy of the base select with one extra condition that keeps only events whose
        /// GameID equals AGameID. The number is appended as text, so AGameID = 5 yields
        /// f.&lt;GameID column&gt; = 5. A column added to one copy is not present in the other, and
        /// each wrapping builder uses one copy or the other.
        /// </summary>
        public string GetCommandText_ByGameID(DataType pt, int AGameID)
        {
            return " select a." + ID.FieldName
                 + "      , a." + Code.FieldName
                 + "      , a." + Name.FieldName
                 + "      , a." + Gender.FieldName
                 + "      ,   " + GenderType.GetEnumCommandText(pt, "a." + Gender.FieldName, GenderName.FieldName)
                 + "      , a." + Birthday.FieldName
                 + "      , a." + NationID.FieldName
                 + "      , b." + FoundationIntf.Nation.Name.FieldName + " as " + NationName.FieldName
                 + "      , a." + GrantDept.FieldName
                 + "      , a." + Address.FieldName
                 + "      , a." + Link.FieldName
                 + "      , a." + DelegationID.FieldName
                 + "      , c." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName
                 + "      , a." + EventID.FieldName
                 + "      , f." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName
                 + "      , a." + MemberTypeID.FieldName
                 + "      , e." + FoundationIntf.MemberType.Name.FieldName + " as " + MemberTypeName.FieldName
                 + "      , a." + Description.FieldName
                 + "      , a." + State.FieldName
                 + "      ,   " + DataFlowState2.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName)
                 + "      , a." + ApplyOperatorID.FieldName
                 + "      , d." + SecurityIntf.Operator.Name.FieldName + " as " + ApplyOperatorName.FieldName
                 + "      , a." + ApproveOperatorID.FieldName
                 + "      ,"
                 + "       (select x." + SecurityIntf.Operator.Name.FieldName
                 + "               from " + SecurityIntf.Operator.TableName + " x "
                 + "               where a." + ApproveOperatorID.FieldName + " = x." + SecurityIntf.Operator.ID.FieldName
                 + "              ) as " + ApproveOperatorName.FieldName
                 + " from    "
                 + " " + TableName + " a"
                 + "         , " + FoundationIntf.Nation.TableName + " b"
                 + "         , " + GameManageIntf.Delegation.TableName + " c"
                 + "         , " + SecurityIntf.Operator.TableName + " d"
                 + "         , " + FoundationIntf.MemberType.TableName + " e"
                 + "         , " + GameManage.Database.GameManageIntf.Event.TableName + " f"
                 + "  where "
                 + " a." + NationID.FieldName + " = b." + FoundationIntf.Nation.ID.FieldName
                 + "    and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName
                 + "    and a." + ApplyOperatorID.FieldName + " = d." + SecurityIntf.Operator.ID.FieldName
                 + "    and a." + MemberTypeID.FieldName + " = e." + FoundationIntf.MemberType.ID.FieldName
                 + "    and a." + EventID.FieldName + " = f." + GameManageIntf.Event.ID.FieldName
                 + "    and f." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID
                 + " order by a." + Code.FieldName;
        }


        /// <summary>
        /// Wraps the base select as derived table a and joins it to the operator's granted events b
        /// and granted delegations c. A member is returned only when both its event ID and its
        /// delegation ID appear in those grant queries, so an empty grant query on either side
        /// gives an empty result. The outer select has no order by clause of its own.
        /// </summary>
        public string GetCommandText_ByGrant(DataType pt, int AOperatorID)
        {
            // Both grant subqueries are built for the same operator. The outer conditions compare
            // against the Event and Delegation ID column names, so each subquery has to expose
            // that column.
            string DelegationGrant = GameManageIntf.Delegation.GetCommandText_ByGrant(AOperatorID);
            string EventGrant = GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant(AOperatorID);
            return " select a.*"
                 + "  from ( " + GetCommandText(pt) + ") a"
                 + "     , (" + EventGrant + ") b"
                 + "     , (" + DelegationGrant + ") c"
                 + "  where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName
                 + "   and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName;
        }

        /// <summary>
        /// Same shape as GetCommandText_ByGrant, but the inner select and both grant subqueries are
        /// each restricted to AGameID.
        /// </summary>
        public string GetCommandText_ByGrant_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            string DelegationGrant = GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            string EventGrant = GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            return " select a.*"
                 + "  from ( " + GetCommandText_ByGameID(pt, AGameID) + ") a"
                 + "     , (" + EventGrant + ") b"
                 + "     , (" + DelegationGrant + ") c"
                 + "  where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName
                 + "   and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName;
        }

        /// <summary>
        /// Adds a state condition to the grant filter. The enum is cast to its integer value, so a
        /// state whose underlying value is 2 produces a.&lt;State column&gt; = 2 against the inner
        /// select's output column.
        /// </summary>
        public string GetCommandText_ByGrant_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            string DelegationGrant = GameManageIntf.Delegation.GetCommandText_ByGrant(AOperatorID);
            string EventGrant = GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant(AOperatorID);
            return " select a.*"
                 + "  from ( " + GetCommandText(pt) + ") a"
                 + "     , (" + EventGrant + ") b"
                 + "     , (" + DelegationGrant + ") c"
                 + "  where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName
                 + "   and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName
                 + "   and a." + State.FieldName + " = " + ((int)st).ToString();
        }

        /// <summary>
        /// Combines the game-scoped grant filter with the state condition. The parameters come in
        /// the order pt, operator, state, game.
        /// </summary>
        public string GetCommandText_ByGrant_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st, int AGameID)
        {
            string DelegationGrant = GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            string EventGrant = GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            return " select a.*"
                 + "  from ( " + GetCommandText_ByGameID(pt, AGameID) + ") a"
                 + "     , (" + EventGrant + ") b"
                 + "     , (" + DelegationGrant + ") c"
                 + "  where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName
                 + "   and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName
                 + "   and a." + State.FieldName + " = " + ((int)st).ToString();
        }


        /// <summary>
        /// Keeps only rows whose stored applicant ID equals AOperatorID; for example, 12 yields
        /// &lt;ApplyOperatorID column&gt; = 12. The derived table has no alias and the column names
        /// are unqualified, so they resolve to the inner select's output columns.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID(DataType pt, int AOperatorID)
        {
            return " select * from ( " + GetCommandText(pt) + ") "
                 + " where " + ApplyOperatorID.FieldName + " = " + AOperatorID;
        }

        /// <summary>
        /// Applies the same applicant filter over the game-scoped select.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return " select * from ( " + GetCommandText_ByGameID(pt, AGameID) + ") "
                 + " where " + ApplyOperatorID.FieldName + " = " + AOperatorID;
        }

        /// <summary>
        /// Applies the applicant filter together with a state condition, which uses the enum's
        /// integer value as in the grant variants.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            return " select * from ( " + GetCommandText(pt) + ") "
                 + " where " + ApplyOperatorID.FieldName + " = " + AOperatorID
                 + "   and " + State.FieldName + " = " + ((int)st).ToString();
        }

        /// <summary>
        /// Combines the applicant, state and game filters. The parameter order here is operator,
        /// state, game.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st, int AGameID)
        {
            return " select * from ( " + GetCommandText_ByGameID(pt, AGameID) + ") "
                 + " where " + ApplyOperatorID.FieldName + " = " + AOperatorID
                 + "   and " + State.FieldName + " = " + ((int)st).ToString();
        }


        /// <summary>
        /// Keeps rows whose stored approver ID equals AOperatorID. The filter reads the ID column
        /// itself, so it does not depend on whether the approver name subquery found an operator.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID(DataType pt, int AOperatorID)
        {
            return " select * from ( " + GetCommandText(pt) + ") "
                 + " where " + ApproveOperatorID.FieldName + " = " + AOperatorID;
        }

        /// <summary>
        /// Applies the approver filter over the game-scoped select.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return " select * from ( " + GetCommandText_ByGameID(pt, AGameID) + ") "
                 + " where " + ApproveOperatorID.FieldName + " = " + AOperatorID;
        }

        /// <summary>
        /// Applies the approver filter together with the integer state condition.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            return " select * from ( " + GetCommandText(pt) + ") "
                 + " where " + ApproveOperatorID.FieldName + " = " + AOperatorID
                 + "   and " + State.FieldName + " = " + ((int)st).ToString();
        }

        /// <summary>
        /// The parameter order here puts game before state, the reverse of
        /// GetCommandText_ByApplyOperatorID_ByState_ByGameID. The two types differ, so the compiler
        /// rejects swapped positional arguments.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByState_ByGameID(DataType pt, int AOperatorID, int AGameID, DataFlowState2.DataType st)
        {
            return " select * from ( " + GetCommandText_ByGameID(pt, AGameID) + ") "
                 + " where " + ApproveOperatorID.FieldName + " = " + AOperatorID
                 + "   and " + State.FieldName + " = " + ((int)st).ToString();
        }
        #endregion

        #region Insert
        /// <summary>
        /// Passes the inputs to the inherited Insert under the apply grant code and returns its int
        /// result unchanged. The array carries only the stored inputs: no name column and no state
        /// value appear in it.
        /// </summary>
        public int Insert(WSConnection Connection,
            string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept,
            string AAddress, string ALink, int ADelegationID, int AEventID, int AMemberTypeID,
            string ADescription, int AApplyOperatorID, object AIDPhoto, object APhoto)
        {
            // The array has no names, so its order is the only link between each value and its
            // destination. Keep it in step with the parameter list when adding or removing an
            // input.
            return base.Insert(Connection, GameEntryIntf.GrantCode.TeamMember_Apply, new object[] {
                ACode, AName, AGender, ABirthday, ANationID, AGrantDept,
                AAddress, ALink, ADelegationID, AEventID, AMemberTypeID,
                ADescription, AApplyOperatorID, AIDPhoto, APhoto });
        }
        #endregion

        #region Update
        /// <summary>
        /// Builds a similar array with the key value first. Unlike Insert, it carries no applicant
        /// operator ID.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue,
            string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept,
            string AAddress, string ALink, int ADelegationID, int AEventID, int AMemberTypeID,
            string ADescription, object AIDPhoto, object APhoto)
        {
            // The same apply grant code is used as for Insert.
            base.Update(Connection, GameEntryIntf.GrantCode.TeamMember_Apply, new object[] { KeyValue,
                ACode, AName, AGender, ABirthday, ANationID, AGrantDept,
                AAddress, ALink, ADelegationID, AEventID, AMemberTypeID,
                ADescription, AIDPhoto, APhoto });
        }
        #endregion

        #region ApplyRefer 申请提交
        /// <summary>
        /// Runs the TeamMember_ApplyRefer action on one record under the apply grant. The method
        /// name is spelled AppyRefer as declared, and callers must use that spelling.
        /// </summary>
        public void AppyRefer(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_ApplyRefer", GameEntryIntf.GrantCode.TeamMember_Apply, KeyValue);
        }
        #endregion

        #region ApplyTakeBack 申请撤回
        /// <summary>
        /// Runs TeamMember_ApplyTakeBack for one record under the same apply grant as AppyRefer.
        /// </summary>
        public void ApplyTakeBack(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_ApplyTakeBack", GameEntryIntf.GrantCode.TeamMember_Apply, KeyValue);
        }
        #endregion

        #region AuditReceipt 审核接收
        /// <summary>
        /// The four audit-side methods pass TeamMember_Audit instead of the apply code. This one
        /// runs TeamMember_AuditReceipt.
        /// </summary>
        public void AuditReceipt(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_AuditReceipt", GameEntryIntf.GrantCode.TeamMember_Audit, KeyValue);
        }
        #endregion

        #region AuditUntread 审核退回
        /// <summary>
        /// Runs TeamMember_AuditUntread under the audit grant.
        /// </summary>
        public void AuditUntread(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_AuditUntread", GameEntryIntf.GrantCode.TeamMember_Audit, KeyValue);
        }
        #endregion

        #region AuditPass 审核通过
        /// <summary>
        /// Runs TeamMember_AuditPass under the audit grant.
        /// </summary>
        public void AuditPass(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_AuditPass", GameEntryIntf.GrantCode.TeamMember_Audit, KeyValue);
        }
        #endregion

        #region AuditTakeBack 审核撤回
        /// <summary>
        /// Runs TeamMember_AuditTakeBack under the audit grant.
        /// </summary>
        public void AuditTakeBack(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_AuditTakeBack", GameEntryIntf.GrantCode.TeamMember_Audit, KeyValue);
        }
        #endregion

        #region ClearData 清空
        /// <summary>
        /// ClearData, Over and UnOver are the three methods that pass the admin grant code. This
        /// one runs TeamMember_ClearData for the given key.
        /// </summary>
        public void ClearData(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_ClearData", GameEntryIntf.GrantCode.TeamMember_Admin, KeyValue);
        }
        #endregion

        #region Over
        /// <summary>
        /// Runs TeamMember_Over under the admin grant.
        /// </summary>
        public void Over(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_Over", GameEntryIntf.GrantCode.TeamMember_Admin, KeyValue);
        }
        #endregion

        #region UnOver
        /// <summary>
        /// Runs TeamMember_UnOver under the admin grant, as the counterpart action to Over.
        /// </summary>
        public void UnOver(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "TeamMember_UnOver", GameEntryIntf.GrantCode.TeamMember_Admin, KeyValue);
        }
        #endregion

        #region GetGameIDByID
        /// <summary>
        /// Reads the member's EventID by its ID, then asks the event table which game that event
        /// belongs to. When the lookup returns null, the exception message names the ID and the
        /// display name; for AID 7 it reads ID为[7]的队部人员不存在!.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            object o = Connection.GetFieldValue(TableName, EventID.FieldName, ID.FieldName, AID);
            // A DBNull result is not a null reference, so it would pass this check. Its ToString
            // gives an empty string, and Convert.ToInt32 of that throws a FormatException.
            if (ReferenceEquals(o, null))
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return GameManageIntf.Event.GetGameIDByID(Connection, Convert.ToInt32(o.ToString()));
        }

        /// <summary>
        /// The OleDbConnection overload reads through DatabaseUtils and passes the same connection
        /// to the event lookup, so both reads use one connection.
        /// </summary>
        public int GetGameIDByID(OleDbConnection Connection, int AID)
        {
            object o = DatabaseUtils.GetFieldValue(Connection, TableName, EventID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(o, null))
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return GameManageIntf.Event.GetGameIDByID(Connection, Convert.ToInt32(o.ToString()));
        }

        /// <summary>
        /// The WDOleDbConnection overload follows the same steps as the OleDbConnection one.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            object o = DatabaseUtils.GetFieldValue(Connection, TableName, EventID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(o, null))
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return GameManageIntf.Event.GetGameIDByID(Connection, Convert.ToInt32(o.ToString()));
        }
        #endregion

        #region GetEventIDByID
        /// <summary>
        /// Returns the stored EventID alone, without the game step, and raises the same not-found
        /// exception when the lookup gives null.
        /// </summary>
        public int GetEventIDByID(WSConnection Connection, int AID)
        {
            object o = Connection.GetFieldValue(TableName, EventID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(o, null))
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            // Converting through ToString accepts any stored value whose text is an integer, so 12
            // or "12" both give 12.
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// The OleDbConnection overload reads through DatabaseUtils and applies the same null check
        /// and conversion.
        /// </summary>
        public int GetEventIDByID(OleDbConnection Connection, int AID)
        {
            object o = DatabaseUtils.GetFieldValue(Connection, TableName, EventID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(o, null))
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// The WDOleDbConnection overload behaves exactly like the OleDbConnection one.
        /// </summary>
        public int GetEventIDByID(WDOleDbConnection Connection, int AID)
        {
            object o = DatabaseUtils.GetFieldValue(Connection, TableName, EventID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(o, null))
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return Convert.ToInt32(o.ToString());
        }
        #endregion

    }
}
