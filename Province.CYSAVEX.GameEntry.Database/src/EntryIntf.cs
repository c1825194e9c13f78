/*
 * Builds SQL query text over the entry table and forwards entry writes and workflow steps to
 * inherited helpers. DoCreate registers the column metadata and table properties. Every query
 * splices in the FieldName values of the fields it registers, so DoCreate must have run before any
 * GetCommandText method is called. GetCommandText and GetCommandText_ByGameID produce the base
 * joined and ordered row set. Most other builders wrap one of these as a derived table and add
 * filters for grant, state, operator, delegation, event, athlete or match type. Write methods pack
 * their arguments into object arrays for the inherited Insert, Update or Execute, each with a
 * grant code, while the ID lookups read one column for a row and throw when none comes back.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using static Synelix.Database.Provider;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    public class EntryIntf : TableIntf, IEntry
    {
        /// <summary>
        /// Match type codes compared with the sport item's match type column by the _ByInd and
        /// _ByGroup builders. Individual filters accept 0 or 1, and group filters accept 2, 3 or 4.
        /// They are emitted as literal digits through ToString, so changing a value here changes
        /// the generated SQL directly.
        /// </summary>
        private const int MatchTypeInd = 0;
        private const int MatchTypeIndFoul = 1;
        private const int MatchTypeTwoGroup = 2;
        private const int MatchTypeThreeGroup = 3;
        private const int MatchTypeFourGroup = 4;

        /// <summary>
        /// Backing fields for the public FieldParam properties below. Each is assigned in DoCreate
        /// and stays null until then, so any query built earlier would fail on FieldName.
        /// </summary>
        private FieldParam FName;
        private FieldParam FDelegationID;
        private FieldParam FDelegationName;
        private FieldParam FEventID;
        private FieldParam FEventName;
        private FieldParam FAgeGroupID;
        private FieldParam FAgeGroupName;
        private FieldParam FEventItemID;
        private FieldParam FEventItemName;
        private FieldParam FResult;
        private FieldParam FDescription;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FApplyOperatorID;
        private FieldParam FApplyOperatorName;
        private FieldParam FApproveOperatorID;
        private FieldParam FApproveOperatorName;

        /// <summary>
        /// base.DoCreate is called before these fields are added to FieldParams. Each Add passes a
        /// column name, a CLR type, a size, a display caption and a second number. The ID field
        /// used by every query is not added here; it is inherited.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FName = FieldParams.Add("F_Name", typeof(String), 60, "参赛者", 20);
            FDelegationID = FieldParams.Add("F_DelegationID", typeof(Int32), 0, "代表团ID", 0);
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(String), 40, "代表团", 20);
            FEventID = FieldParams.Add("F_EventID", typeof(Int32), 0, "项目ID", 0);
            FEventName = FieldParams.Add("F_EventName", typeof(String), 40, "项目", 40);
            FAgeGroupID = FieldParams.Add("F_AgeGroupID", typeof(Int32), 0, "年龄组ID", 0);
            FAgeGroupName = FieldParams.Add("F_AgeGroupName", typeof(String), 40, "年龄组", 40);
            FEventItemID = FieldParams.Add("F_EventItemID", typeof(String), 0, "小项ID", 0);
            FEventItemName = FieldParams.Add("F_EventItemName", typeof(String), 60, "小项", 20);
            FResult = FieldParams.Add("F_Result", typeof(String), 20, "资格成绩", 20);
            FDescription = FieldParams.Add("F_Description", typeof(String), 200, "备注", 20);
            FState = FieldParams.Add("F_State", typeof(Int32), 0, "状态值", 0);
            // StateName is never selected from the table. The queries build it from the State
            // column through DataFlowState2.GetEnumCommandText and alias it to this FieldName. The
            // other name fields are likewise filled by joins and aliased to their FieldName.
            FStateName = FieldParams.Add("F_StateName", typeof(String), 0, "状态", 6);
            FApplyOperatorID = FieldParams.Add("F_ApplyOperatorID", typeof(Int32), 0, "申请人ID", 0);
            FApplyOperatorName = FieldParams.Add("F_ApplyOperatorName", typeof(String), 40, "申请人", 10);
            FApproveOperatorID = FieldParams.Add("F_ApproveOperatorID", typeof(Int32), 0, "审核人ID", 0);
            FApproveOperatorName = FieldParams.Add("F_ApproveOperatorName", typeof(String), 40, "审核人", 10);
            // InsertEvent, UpdateEvent and DeleteEvent name the events used for writes. GrantCode
            // sets the table's default grant; Update below also passes Entry_Apply explicitly.
            TableProps.TableName = "T_Entry";
            TableProps.DisplayName = "参赛报项";
            TableProps.GrantCode = GameEntryIntf.GrantCode.Entry_Apply;
            TableProps.InsertEvent = "Entry_Insert";
            TableProps.UpdateEvent = "Entry_Update";
            TableProps.DeleteEvent = "Entry_Delete";
        }

        /// <summary>
        /// Inner-joins six tables: a is the entry, b the delegation, c the event item, d the age
        /// group, e the event and f the applying operator. The event is reached through event item,
        /// then age group, then event. An entry therefore drops out if any link in that chain, or
        /// its applicant operator row, has no match. The approver name comes from a correlated
        /// subquery rather than a join, so entries whose approver ID matches no operator still
        /// appear, with a null name. pt only affects the state-name expression. Rows sort by
        /// delegation, event, age group and item order, then by name.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            return " select    a." + ID.FieldName
  + "         , a." + Name.FieldName
  + "         , a." + DelegationID.FieldName
  + "         , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName
  + "         , e." + GameManageIntf.Event.ID.FieldName + " as " + EventID.FieldName
  + "         , e." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName
  + "         , c." + GameManageIntf.EventItem.AgeGroupID.FieldName
  + "         , d." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName
  + "         , a." + EventItemID.FieldName
  + "         , c." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName
  + "         , a." + Result.FieldName
  + "         , a." + Description.FieldName
  + "         , a." + State.FieldName
  + "         , " + DataFlowState2.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName)
  + "         , a." + ApplyOperatorID.FieldName
  + "         , f." + SecurityIntf.Operator.Name.FieldName + " as " + ApplyOperatorName.FieldName
  + "         , a." + ApproveOperatorID.FieldName
  + "         ,       (select x." + SecurityIntf.Operator.Name.FieldName
  + "                 from " + SecurityIntf.Operator.TableName
  + " x                  where x." + SecurityIntf.Operator.ID.FieldName + " = a." + ApproveOperatorID.FieldName
  + "                ) as " + ApproveOperatorName.FieldName
  + " from        " + TableName
  + " a            , " + GameManageIntf.Delegation.TableName
  + " b            , " + GameManageIntf.EventItem.TableName
  + " c            , " + GameManageIntf.AgeGroup.TableName
  + " d            , " + GameManageIntf.Event.TableName
  + " e            , " + SecurityIntf.Operator.TableName
  + " f  where    a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName
  + "      and a." + EventItemID.FieldName + " = c." + GameManageIntf.EventItem.ID.FieldName
  + "      and c." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + GameManageIntf.AgeGroup.ID.FieldName
  + "      and d." + GameManageIntf.AgeGroup.EventID.FieldName + " = e." + GameManageIntf.Event.ID.FieldName
  + "      and a." + ApplyOperatorID.FieldName + " = f." + SecurityIntf.Operator.ID.FieldName
  + " order by b." + GameManageIntf.Delegation.Order.FieldName
  + "        , e." + GameManageIntf.Event.Order.FieldName
  + "        , d." + GameManageIntf.AgeGroup.Order.FieldName
  + "        , c." + GameManageIntf.EventItem.Order.FieldName
  + "        , a." + Name.FieldName;
        }
        /// <summary>
        /// Same as GetCommandText, with two extra conditions: the delegation and the event must
        /// both belong to AGameID. For example, AGameID 7 appends "and b.&lt;GameID&gt; = 7" and
        /// "and e.&lt;GameID&gt; = 7". An entry whose delegation and event belong to different
        /// games is excluded.
        /// </summary>
        public string GetCommandText_ByGameID(DataType pt,int AGameID)
        {
            return " select    a." + ID.FieldName
  + "         , a." + Name.FieldName
  + "         , a." + DelegationID.FieldName
  + "         , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName
  + "         , e." + GameManageIntf.Event.ID.FieldName + " as " + EventID.FieldName
  + "         , e." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName
  + "         , c." + GameManageIntf.EventItem.AgeGroupID.FieldName
  + "         , d." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName
  + "         , a." + EventItemID.FieldName
  + "         , c." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName
  + "         , a." + Result.FieldName
  + "         , a." + Description.FieldName
  + "         , a." + State.FieldName
  + "         , " + DataFlowState2.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName)
  + "         , a." + ApplyOperatorID.FieldName
  + "         , f." + SecurityIntf.Operator.Name.FieldName + " as " + ApplyOperatorName.FieldName
  + "         , a." + ApproveOperatorID.FieldName
  + "         ,       (select x." + SecurityIntf.Operator.Name.FieldName
  + "                 from " + SecurityIntf.Operator.TableName
  + " x                  where x." + SecurityIntf.Operator.ID.FieldName + " = a." + ApproveOperatorID.FieldName
  + "                ) as " + ApproveOperatorName.FieldName
  + " from        " + TableName
  + " a            , " + GameManageIntf.Delegation.TableName
  + " b            , " + GameManageIntf.EventItem.TableName
  + " c            , " + GameManageIntf.AgeGroup.TableName
  + " d            , " + GameManageIntf.Event.TableName
  + " e            , " + SecurityIntf.Operator.TableName
  + " f  where    a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName
  + "      and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID
  + "      and a." + EventItemID.FieldName + " = c." + GameManageIntf.EventItem.ID.FieldName
  + "      and c." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + GameManageIntf.AgeGroup.ID.FieldName
  + "      and d." + GameManageIntf.AgeGroup.EventID.FieldName + " = e." + GameManageIntf.Event.ID.FieldName
  + "      and e." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID
  + "      and a." + ApplyOperatorID.FieldName + " = f." + SecurityIntf.Operator.ID.FieldName
  + " order by b." + GameManageIntf.Delegation.Order.FieldName
  + "        , e." + GameManageIntf.Event.Order.FieldName
  + "        , d." + GameManageIntf.AgeGroup.Order.FieldName
  + "        , c." + GameManageIntf.EventItem.Order.FieldName
  + "        , a." + Name.FieldName;
        }
        /// <summary>
        /// A lighter query that joins only the delegation, so it needs no pt for a state
        /// expression. It returns just the entry ID, name, delegation, result and description for
        /// one event item. Entries are ordered by delegation order, then by name.
        /// </summary>
        public string GetCommandText_ByEventItemID(int AEventItemID)
        {
            return " select    a." + ID.FieldName
  + "         , a." + Name.FieldName
  + "         , a." + DelegationID.FieldName
  + "         , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName
  + "         , a." + Result.FieldName
  + "         , a." + Description.FieldName
  + " from        " + TableName
  + " a            , " + GameManageIntf.Delegation.TableName
  + " b  where    a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName
  + "      and a." + EventItemID.FieldName + " = " + AEventItemID
  + " order by b." + GameManageIntf.Delegation.Order.FieldName
  + "        , a." + Name.FieldName;
        }
        /// <summary>
        /// Reads the stored columns of one entry by primary key with no joins. The result has IDs
        /// only, with no display names or state name. An AID that does not exist yields an empty
        /// result rather than an error.
        /// </summary>
        public string GetCommandText_ByID(int AID)
        {
            return " select "
  + "        " + Name.FieldName + ", "
  + "        " + DelegationID.FieldName + ", "
  + "        " + EventItemID.FieldName + ", "
  + "        " + Result.FieldName + ", "
  + "        " + Description.FieldName + ", "
  + "        " + State.FieldName + ", "
  + "        " + ApplyOperatorID.FieldName + ", "
  + "        " + ApproveOperatorID.FieldName + " "
  + " from      " + TableName + " a "
  + " where " + ID.FieldName + " = " + AID;
        }
        /// <summary>
        /// Wraps GetCommandText as derived table a and joins it to the event grant query (b) and
        /// the delegation grant query (c) for AOperatorID. An entry survives only when both its
        /// event and its delegation appear in those results. The join relies on the grant queries
        /// exposing the Event ID and Delegation ID columns. If a grant query returns the same ID
        /// twice, the entry row is repeated.
        /// </summary>
        public string GetCommandText_ByGrant(DataType pt, int AOperatorID)
        {
            string lvDelegationGrant = GameManageIntf.Delegation.GetCommandText_ByGrant(AOperatorID);
            string lvEventGrant = GameManageIntf.Event.GetCommandText_ByGrant(AOperatorID);
            return " select a.* "
  + " from ( " + GetCommandText(pt) + ") a "
  + "    , ( " + lvEventGrant + ") b "
  + "    , ( " + lvDelegationGrant + ") c "
  + " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName
  + "   and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName;
        }
        /// <summary>
        /// Game-scoped version of GetCommandText_ByGrant. The inner query and both grant queries
        /// are all restricted to AGameID.
        /// </summary>
        public string GetCommandText_ByGrant_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            string lvDelegationGrant = GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            string lvEventGrant = GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            return " select a.* "
  + " from ( " + GetCommandText_ByGameID(pt, AGameID) + ") a "
  + "    , ( " + lvEventGrant + ") b "
  + "    , ( " + lvDelegationGrant + ") c "
  + " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName
  + "   and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName;
        }

        /// <summary>
        /// Adds a state filter to the grant query by casting the DataFlowState2 value to int. For
        /// example, a state whose numeric value is 2 appends "and a.&lt;State&gt; = 2".
        /// </summary>
        public string GetCommandText_ByGrant_ByState( DataType pt, int AOperatorID, DataFlowState2.DataType st )
        {
            string lvDelegationGrant = GameManageIntf.Delegation.GetCommandText_ByGrant(AOperatorID);
            string lvEventGrant = GameManageIntf.Event.GetCommandText_ByGrant(AOperatorID);
            return " select a.* "
  + " from ( " + GetCommandText( pt ) + ") a "
  + "    , (" + lvEventGrant + ") b "
  + "    , (" + lvDelegationGrant + ") c "
  + " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName
  + "   and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName
  + "   and a." + State.FieldName + " = " + ((int)st);
        }
        /// <summary>
        /// Combines the grant join, the game restriction on the inner and grant queries, and the
        /// numeric state filter.
        /// </summary>
        public string GetCommandText_ByGrant_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st,int AGameID)
        {
            string lvDelegationGrant = GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(AOperatorID,AGameID);
            string lvEventGrant = GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            return " select a.* "
  + " from ( " + GetCommandText_ByGameID(pt,AGameID) + ") a "
  + "    , (" + lvEventGrant + ") b "
  + "    , (" + lvDelegationGrant + ") c "
  + " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName
  + "   and a." + DelegationID.FieldName + " = c." + GameManageIntf.Delegation.ID.FieldName
  + "   and a." + State.FieldName + " = " + ((int)st);
        }
        /// <summary>
        /// The outer filter names ApplyOperatorID without a table prefix. This resolves because the
        /// inner query outputs that column under the same FieldName.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID(DataType pt, int AOperatorID)
        {
            return " select * from ( "+GetCommandText(pt)+") "
                + " where "+ApplyOperatorID.FieldName+" = "+AOperatorID;
        }
        /// <summary>
        /// Game-scoped version of the applicant filter.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return " select * from ( " + GetCommandText_ByGameID(pt, AGameID) + ") "
                + " where " + ApplyOperatorID.FieldName + " = " + AOperatorID;
        }
        /// <summary>
        /// Applicant filter plus the numeric state value of st.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            return " select * from ( " + GetCommandText(pt) + ") "
                + " where " + ApplyOperatorID.FieldName + " = " + AOperatorID
                + "   and " + State.FieldName + " = " + ((int)st);
        }
        public string GetCommandText_ByApplyOperatorID_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st,int AGameID)
        {
            return " select * from ( " + GetCommandText_ByGameID(pt, AGameID) + ") "
                + " where " + ApplyOperatorID.FieldName + " = " + AOperatorID
                + "   and " + State.FieldName + " = " + ((int)st);
        }
        /// <summary>
        /// Filters on the stored approver ID from the inner query. Because the approver name comes
        /// from a subquery, every row the inner query returns is a candidate regardless of whether
        /// the approver has a name.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID(DataType pt, int AOperatorID)
        {
            return " select * from ( "+GetCommandText(pt)+") "
                + " where "+ApproveOperatorID.FieldName+" = "+AOperatorID;
        }
        public string GetCommandText_ByApproveOperatorID_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return " select * from ( " + GetCommandText_ByGameID(pt, AGameID) + ") "
                + " where " + ApproveOperatorID.FieldName + " = " + AOperatorID;
        }
        /// <summary>
        /// Approver filter plus the numeric state value of st; the _ByGameID variant below also
        /// narrows the inner query to the game.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            return " select * from ( " + GetCommandText(pt) + ") "
                + " where " + ApproveOperatorID.FieldName + " = " + AOperatorID
                + "   and " + State.FieldName + " = " + ((int)st);
        }
        public string GetCommandText_ByApproveOperatorID_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st,int AGameID)
        {
            return " select * from ( " + GetCommandText_ByGameID(pt, AGameID)  + ") "
                + " where " + ApproveOperatorID.FieldName + " = " + AOperatorID
                + "   and " + State.FieldName + " = " + ((int)st);
        }
        /// <summary>
        /// EventID in the derived table is the event ID reached through the item, age group and
        /// event joins, not a column stored on the entry.
        /// </summary>
        public string GetCommandText_ByDelegationID_ByEventID(DataType pt, int ADelegationID, int AEventID)
        {
            return " select * from ( "+GetCommandText(pt)+" ) "
  + " where " + DelegationID.FieldName + " = " + ADelegationID
  + "   and " + EventID.FieldName + " = " + AEventID;
        }
        /// <summary>
        /// Joins the derived table back to the event item and its sport item to read the match
        /// type, keeping only individual types (0 or 1). select * returns the entry columns
        /// followed by every event item and sport item column, so callers get more columns than
        /// GetCommandText alone.
        /// </summary>
        public string GetCommandText_ByDelegationID_ByEventID_ByInd(DataType pt, int ADelegationID, int AEventID)
        {
            return " select * "
  + " from ( " + GetCommandText( pt ) + " ) a "
  + "    , "+GameManageIntf.EventItem.TableName+" b "
  + "    , "+Game.Foundation.Database.FoundationIntf.SportItem.TableName+" c "
  + " where a." + DelegationID.FieldName + " = " + ADelegationID
  + "   and a." + EventID.FieldName + " = " + AEventID
  + "   and a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
  + "   and b." + GameManageIntf.EventItem.SportItemID.FieldName+" = c." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName
  + "   and (c."+Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = "+MatchTypeInd.ToString()
  + "       or "+Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = "+MatchTypeIndFoul.ToString()+" ) ";
        }
        /// <summary>
        /// Same shape as the _ByInd builder, but it keeps only the group match types 2, 3 and 4.
        /// </summary>
        public string GetCommandText_ByDelegationID_ByEventID_ByGroup(DataType pt, int ADelegationID, int AEventID)
        {
            return " select * "
  + " from ( " + GetCommandText( pt ) + " ) a "
  + "    , "+GameManageIntf.EventItem.TableName+" b "
  + "    , "+Game.Foundation.Database.FoundationIntf.SportItem.TableName+" c "
  + " where a." + DelegationID.FieldName + " = " + ADelegationID
  + "   and a." + EventID.FieldName + " = " + AEventID
  + "   and a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
  + "   and b." + GameManageIntf.EventItem.SportItemID.FieldName+" = c." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName
  + "   and (c."+Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = "+MatchTypeTwoGroup.ToString()
  + "       or "+Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = "+MatchTypeThreeGroup.ToString()
  + "       or "+Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = "+MatchTypeFourGroup.ToString()+" ) ";
        }

        /// <summary>
        /// Keeps entries of one event that list AAthleteID among their members. EXISTS is used so
        /// an entry appears once even if the athlete is linked to it more than once.
        /// </summary>
        public string GetCommandText_ByEventID_ByAthleteID(DataType pt, int AAthleteID, int AEventID)
        {
            return " select * from ( " + GetCommandText(pt) + " ) a "
  + " where " + EventID.FieldName + " = " + AEventID
  + "   and exists ( "
  + "                select x." + GameEntryIntf.EntryMember.ID.FieldName
  + "                from " + GameEntryIntf.EntryMember.TableName + " x "
  + "                where x." + GameEntryIntf.EntryMember.AthleteID.FieldName + " = " + AAthleteID
  + "                  and x." + GameEntryIntf.EntryMember.EntryID.FieldName + " = a." + ID.FieldName
  + "              ) ";
        }
        /// <summary>
        /// Combines the athlete membership test with the individual match type filter. The output
        /// includes event item and sport item columns, as in
        /// GetCommandText_ByDelegationID_ByEventID_ByInd.
        /// </summary>
        public string GetCommandText_ByEventID_ByAthleteID_ByInd(DataType pt, int AAthleteID, int AEventID)
        {
            return " select * "
  + " from ( " + GetCommandText(pt) + " ) a "
  + "    , " + GameManageIntf.EventItem.TableName + " b "
  + "    , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + " c "
  + " where a." + EventID.FieldName + " = " + AEventID
  + "   and a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
  + "   and b." + GameManageIntf.EventItem.SportItemID.FieldName + " = c." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName
  + "   and (c." + Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = " + MatchTypeInd.ToString()
  + "       or " + Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = " + MatchTypeIndFoul.ToString() + " ) "
  + "   and exists ( "
  + "                select x." + GameEntryIntf.EntryMember.ID.FieldName
  + "                from " + GameEntryIntf.EntryMember.TableName + " x "
  + "                where x." + GameEntryIntf.EntryMember.AthleteID.FieldName +" = "+AAthleteID
  + "                  and x." + GameEntryIntf.EntryMember.EntryID.FieldName + " = a." + ID.FieldName
  + "              ) ";
        }
        /// <summary>
        /// Combines the athlete membership test with the group match type filter for types 2 to 4.
        /// </summary>
        public string GetCommandText_ByEventID_ByAthleteID_ByGroup(DataType pt, int AAthleteID, int AEventID)
        {
            return " select * "
  + " from ( " + GetCommandText(pt) + " ) a "
  + "    , " + GameManageIntf.EventItem.TableName + " b "
  + "    , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + " c "
  + " where a." + EventID.FieldName + " = " + AEventID
  + "   and a." + EventItemID.FieldName +" = b."+GameManageIntf.EventItem.ID.FieldName
  + "   and b." + GameManageIntf.EventItem.SportItemID.FieldName + " = c." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName
  + "   and (c."+Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = "+MatchTypeTwoGroup.ToString()
  + "       or "+Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = "+MatchTypeThreeGroup.ToString()
  + "       or "+Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName
  + " = "+MatchTypeFourGroup.ToString()+" ) "
  + "   and exists ( "
  + "                select x." + GameEntryIntf.EntryMember.ID.FieldName
  + "                from " + GameEntryIntf.EntryMember.TableName + " x "
  + "                where x." + GameEntryIntf.EntryMember.AthleteID.FieldName + " = " + AAthleteID
  + "                  and x." + GameEntryIntf.EntryMember.EntryID.FieldName + " = a." + ID.FieldName
  + "              ) ";
        }
        /// <summary>
        /// Narrows the full joined row set to one event item and one delegation. An entry that is
        /// missing any join link in GetCommandText is not found here.
        /// </summary>
        public string GetCommandText_ByEventItemID_ByDelegation(DataType pt, int AEventItemID, int ADelegationID)
        {
            return " select * "
  + " from ( " + GetCommandText( pt ) + " ) a "
  + " where a." + EventItemID.FieldName + " = " + AEventItemID
  + "   and a." + DelegationID.FieldName + " = " + ADelegationID;
        }

        /// <summary>
        /// Packs the values into an object array in this order and returns the int from the
        /// inherited Insert. No state or approver is supplied at this point. Reordering the array
        /// changes which value lands in which position.
        /// </summary>
        public int Insert(WSConnection Connection,String AName,int ADelegationID,int AEventItemID,String AResult,String ADescription,int AApplyOperatorID,Object AMembers)
        {
            return Insert(Connection, new Object[]{AName,ADelegationID,AEventItemID,AResult,ADescription,AApplyOperatorID,AMembers});
        }
        /// <summary>
        /// Only the name, result, description and members are sent with the key. Delegation and
        /// event item cannot be changed through this call. The call is checked against the
        /// Entry_Apply grant.
        /// </summary>
        public void Update(WSConnection Connection, Object KeyValue,String AName,String AResult,String ADescription,Object AMembers)
        {
            Update(Connection, GameEntryIntf.GrantCode.Entry_Apply, new Object[]{KeyValue,AName,AResult,ADescription,AMembers});
        }

        /// <summary>
        /// Each workflow step runs a named event through Execute with only the key. ApplyRefer and
        /// ApplyTakeBack use the Entry_Apply grant, the audit steps use Entry_Audit, and the admin
        /// steps use Entry_Admin.
        /// </summary>
        public void ApplyRefer(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection,"Entry_ApplyRefer" , GameEntryIntf.GrantCode.Entry_Apply, new Object[]{KeyValue});
        }
        public void ApplyTakeBack(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection,"Entry_ApplyTakeBack" , GameEntryIntf.GrantCode.Entry_Apply, new Object[]{KeyValue});
        }
        /// <summary>
        /// The four audit steps share one pattern: each sends only the key to its named event under
        /// the Entry_Audit grant.
        /// </summary>
        public void AuditReceipt(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "Entry_AuditReceipt", GameEntryIntf.GrantCode.Entry_Audit, new Object[] { KeyValue });
        }
        public void AuditUntread(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "Entry_AuditUntread", GameEntryIntf.GrantCode.Entry_Audit, new Object[] { KeyValue });
        }
        public void AuditPass(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "Entry_AuditPass", GameEntryIntf.GrantCode.Entry_Audit, new Object[] { KeyValue });
        }
        public void AuditTakeBack(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "Entry_AuditTakeBack", GameEntryIntf.GrantCode.Entry_Audit, new Object[] { KeyValue });
        }
        /// <summary>
        /// ClearData, Over and UnOver send only the key to their events under the Entry_Admin
        /// grant.
        /// </summary>
        public void ClearData(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "Entry_ClearData", GameEntryIntf.GrantCode.Entry_Admin, new Object[] { KeyValue });
        }
        public void Over(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "Entry_Over", GameEntryIntf.GrantCode.Entry_Admin, new Object[] { KeyValue });
        }
        public void UnOver(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "Entry_UnOver", GameEntryIntf.GrantCode.Entry_Admin, new Object[] { KeyValue });
        }
        /// <summary>
        /// Unlike Insert, Import supplies the approver and the state directly, under the
        /// Entry_Admin grant. The Execute result is unboxed with (int). A null result throws
        /// NullReferenceException, and a boxed value of another numeric type throws
        /// InvalidCastException.
        /// </summary>
        public int Import(WSConnection Connection, String AName, int ADelegationID, int AEventItemID, String AResult, string ADescription, int AApplyOperatorID
            , int AApproveOperatorID, int AState)
        {
            return (int)Execute(Connection, "Entry_Import", GameEntryIntf.GrantCode.Entry_Admin, new Object[] { AName, ADelegationID, AEventItemID, AResult
                , ADescription, AApplyOperatorID, AApproveOperatorID, AState});
        }
        /// <summary>
        /// Adds one member row for an existing entry through the Entry_Member event under the
        /// Entry_Admin grant. The result is unboxed to int, with the same rules as Import.
        /// </summary>
        public int Import_Member(WSConnection Connection, int AEntryID, int AOrder, int AAthleteID, string APosition)
        {
            return (int)Execute(Connection, "Entry_Member", GameEntryIntf.GrantCode.Entry_Admin, new Object[] { AEntryID, AOrder, AAthleteID, APosition });
        }
        /// <summary>
        /// Read-only accessors for the FieldParams created in DoCreate. The query builders read
        /// FieldName from them, so they return null before DoCreate runs.
        /// </summary>
        public FieldParam Name
        {
            get { return FName; }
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
        public FieldParam AgeGroupID
        {
            get { return FAgeGroupID; }
        }
        public FieldParam AgeGroupName
        {
            get { return FAgeGroupName; }
        }
        public FieldParam EventItemID
        {
            get { return FEventItemID; }
        }
        public FieldParam EventItemName
        {
            get { return FEventItemName; }
        }
        public FieldParam Result
        {
            get { return FResult; }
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
        /// <summary>
        /// Reads the DelegationID column of the row whose ID equals AID. A null result throws an
        /// Exception whose message carries AID and the table's display name. The value is converted
        /// through ToString, so a DBNull value gives an empty string and Convert.ToInt32 throws
        /// FormatException. The three overloads differ only in connection type: the OleDb ones go
        /// through DatabaseUtils.GetFieldValue.
        /// </summary>
        public int GetDelegationIDByID(WSConnection Connection, int AID)
        {
            Object lvResult = Connection.GetFieldValue(TableName, DelegationID.FieldName, ID.FieldName,AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return Convert.ToInt32(lvResult.ToString());
        }
        public int GetDelegationIDByID(OleDbConnection Connection, int AID)
        {
            Object lvResult = DatabaseUtils.GetFieldValue(Connection, TableName, DelegationID.FieldName, ID.FieldName,AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return Convert.ToInt32(lvResult.ToString());
        }
        /// <summary>
        /// Same lookup and failure rules as the other two overloads, for a WDOleDbConnection.
        /// </summary>
        public int GetDelegationIDByID(WDOleDbConnection Connection, int AID)
        {
            Object lvResult = DatabaseUtils.GetFieldValue(Connection, TableName, DelegationID.FieldName, ID.FieldName,AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return Convert.ToInt32(lvResult.ToString());
        }
        /// <summary>
        /// Resolves the game in two steps: it reads the entry's delegation ID, then asks
        /// GameManageIntf.Delegation for that delegation's game. The game therefore follows the
        /// delegation, not the event. A missing entry throws here, before the delegation lookup
        /// runs.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            Object lvResult = Connection.GetFieldValue(TableName, DelegationID.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return GameManageIntf.Delegation.GetGameIDByID(Connection,Convert.ToInt32(lvResult.ToString()));
        }
        /// <summary>
        /// Same two-step resolution through the delegation, for an OleDbConnection.
        /// </summary>
        public int GetGameIDByID(OleDbConnection Connection, int AID)
        {
            Object lvResult = DatabaseUtils.GetFieldValue(Connection, TableName, DelegationID.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(lvResult.ToString()));
        }
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            Object lvResult = DatabaseUtils.GetFieldValue(Connection, TableName, DelegationID.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(lvResult.ToString()));
        }
        /// <summary>
        /// Reads the entry's EventItemID with the same null check and ToString plus Convert.ToInt32
        /// conversion as GetDelegationIDByID.
        /// </summary>
        public int GetEventItemIDByID(WSConnection Connection, int AID)
        {
            Object lvResult = Connection.GetFieldValue(TableName, EventItemID.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return Convert.ToInt32(lvResult.ToString());
        }
        public int GetEventItemIDByID(OleDbConnection Connection, int AID)
        {
            Object lvResult = DatabaseUtils.GetFieldValue(Connection, TableName, EventItemID.FieldName, ID.FieldName,AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return Convert.ToInt32(lvResult.ToString());
        }
        public int GetEventItemIDByID(WDOleDbConnection Connection, int AID)
        {
            Object lvResult = DatabaseUtils.GetFieldValue(Connection, TableName, EventItemID.FieldName, ID.FieldName,AID);
            if (Object.ReferenceEquals(lvResult, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            return Convert.ToInt32(lvResult.ToString());
        }
        /// <summary>
        /// Gets the event item first, which throws if the entry is missing. It then asks
        /// GameManageIntf.EventItem for that item's event, passing true as the third argument. The
        /// three overloads differ only in connection type.
        /// </summary>
        public int GetEventIDByID(WSConnection Connection, int AID)
        {
            int lvEventItemID = GetEventItemIDByID(Connection, AID);
            return GameManageIntf.EventItem.GetEventIDByID(Connection,lvEventItemID,true);
        }
        public int GetEventIDByID(OleDbConnection Connection, int AID)
        {
            int lvEventItemID = GetEventItemIDByID(Connection, AID);
            return GameManageIntf.EventItem.GetEventIDByID(Connection,lvEventItemID,true);
        }
        public int GetEventIDByID(WDOleDbConnection Connection, int AID)
        {
            int lvEventItemID = GetEventItemIDByID(Connection, AID);
            return GameManageIntf.EventItem.GetEventIDByID(Connection,lvEventItemID,true);
        }
   }
}
