/*
 * Builds SQL text that lists the people of one delegation in one event, for use as a statistics
 * table. Athletes and team staff are each selected from their own table and shaped into the same
 * ordered set of columns. The two parts are joined with union and sorted by member type code,
 * gender name and name. DoCreate registers the athlete, entry and team member tables, together
 * with the table name, display name and grant code. The three command builders differ only in
 * which athlete rows they keep and which entry columns they add. Each builder takes a database
 * type, a delegation ID, an event ID and an optional state filter, and returns the text without
 * running it.
 */
using System;
using static Synelix.Database.Provider;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 按参赛项目统计 代表队工作人员及运动员名单 表
    /// </summary>
    public class EntryStat_Entry_TeamMember_Athlete_Intf : TableIntf
    {
		
		/// <summary>
		/// Sets up this table definition: the three related tables (athlete, entry, team member),
		/// its table name, its display name and the grant code that covers it. These assignments
		/// come after base.DoCreate, so they replace any values the base setup places in the same
		/// properties.
		/// </summary>
		protected override void DoCreate()
        {
            base.DoCreate();
            
            this.UnionTableInf = GameEntryIntf.Athlete;
			this.UnionTableInf1 = GameEntryIntf.Entry;
			this.UnionTableInf2 = GameEntryIntf.TeamMember;
            
			this.TableProps.TableName = "EntryStat_Entry_TeamMember_Athlete";
            this.TableProps.DisplayName = "代表队工作人员及运动员名单";
			this.TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
        }
		
		/// <summary>
		/// 代表队工作人员及运动员名单
		/// </summary>
		public string GetCommandText(DataType pt,int ADelegationID,int AEventID,Synelix.Framework.DataFlowState2.DataType AState=Synelix.Framework.DataFlowState2.DataType.All)
		{
            // When AState is All, no extra condition is added. Otherwise the athlete's state
            // column must equal the enum's integer value: for a state whose int value is 2, this
            // yields " and a.<State> = 2". The fragment starts with " and", so it can only follow
            // an existing where clause.
            string veriCmdtxt_athlete = AState == Synelix.Framework.DataFlowState2.DataType.All ? ""
                : " and a." + GameEntryIntf.Athlete.State.FieldName 
                + " = " + ((int)AState).ToString();

            // Athlete half of the list. The (+) marks are Oracle outer joins through entry member,
            // entry, event item and age group. An athlete with no entry still appears once, with
            // null age group and event item names. An athlete in several entries gives one row per
            // entry member row. Delegation and event are inner joins, so an athlete whose
            // delegation or event is missing is dropped. Each ID is shifted by 2000000000, so
            // athlete 15 becomes 2000000015. The delegation and event IDs are written into the
            // text as numbers. Athletes get the fixed type name '运动员' and code '99'.
            String cmdtxt_athlete = @" select * from ( 
 select a." + GameEntryIntf.Athlete.ID.FieldName + @" + 2000000000 as " + GameEntryIntf.Athlete.ID.FieldName + @"
      , a." + GameEntryIntf.Athlete.Name.FieldName + @"
      , a." + GameEntryIntf.Athlete.Code.FieldName + @"
      , a." + GameEntryIntf.Athlete.Birthday.FieldName + @"
      , a." + GameEntryIntf.Athlete.Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt,"a."+GameEntryIntf.Athlete.Gender.FieldName, GameEntryIntf.Athlete.GenderName.FieldName) + @"
      ,       ( select x." + SecurityIntf.District.ShortName.FieldName + @"
                from " + SecurityIntf.District.TableName + @" x 
                where a." + GameEntryIntf.Athlete.CountyID.FieldName + @" = x." + SecurityIntf.District.ID.FieldName + @"
              ) as " + GameEntryIntf.Athlete.CountyName.FieldName + @"
      , a." + GameEntryIntf.Athlete.GrantDept.FieldName + @"
      , a." + GameEntryIntf.Athlete.Link.FieldName + @"
      , a." + GameEntryIntf.Athlete.DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameEntryIntf.Entry.DelegationName.FieldName + @"
      , a." + GameEntryIntf.Athlete.EventID.FieldName + @"
      , c." + GameManageIntf.Event.Name.FieldName + @" as " + GameEntryIntf.Entry.EventName.FieldName + @"
      , g." + GameManageIntf.AgeGroup.Name.FieldName + @" as " + GameEntryIntf.Entry.AgeGroupName.FieldName + @"
      , f." + GameManageIntf.EventItem.Name.FieldName + @" as " + GameEntryIntf.Entry.EventItemName.FieldName + @"
      , '运动员' as " + GameEntryIntf.TeamMember.MemberTypeName.FieldName + @"
      , '99' as " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
 from " + GameEntryIntf.Athlete.TableName + @" a 
    , " + GameManageIntf.Delegation.TableName + @" b 
    , " + GameManageIntf.Event.TableName + @" c 
    , " + GameEntryIntf.EntryMember.TableName + @" d 
    , " + GameEntryIntf.Entry.TableName + @" e 
    , " + GameManageIntf.EventItem.TableName + @" f 
    , " + GameManageIntf.AgeGroup.TableName + @" g 
 where a." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + GameEntryIntf.Athlete.EventID.FieldName + @" = c." + GameManageIntf.Event.ID.FieldName + @"
   and a." + GameEntryIntf.Athlete.ID.FieldName + @" = d." + GameEntryIntf.EntryMember.AthleteID.FieldName + @"(+)
   and d." + GameEntryIntf.EntryMember.EntryID.FieldName + @" = e." + GameEntryIntf.Entry.ID.FieldName + @"(+)
   and e." + GameEntryIntf.Entry.EventItemID.FieldName + @" = f." + GameManageIntf.EventItem.ID.FieldName + @"(+)
   and f." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = g." + GameManageIntf.AgeGroup.ID.FieldName + @"(+)
   and a." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegationID + @"
   and a." + GameEntryIntf.Athlete.EventID.FieldName + @" = " + AEventID + @"
" + veriCmdtxt_athlete + @"
 order by b." + GameManageIntf.Delegation.Order.FieldName + @"
        , c." + GameManageIntf.Event.Order.FieldName + @"
        , a." + GameEntryIntf.Athlete.Gender.FieldName + @" desc 
        , a." + GameEntryIntf.Athlete.Name.FieldName + @"
        , g." + GameManageIntf.AgeGroup.Order.FieldName + @"
        , f." + GameManageIntf.EventItem.Order.FieldName + @"
 ) 
";
            // Same state filter as for athletes, but aimed at the team member state column. In the
            // staff half the alias a refers to the team member table, so a separate fragment is
            // needed.
            String veriCmdtxt_member = AState == Synelix.Framework.DataFlowState2.DataType.All ? ""
                : " and a." + GameEntryIntf.TeamMember.State.FieldName
                + " = " + ((int)AState).ToString();
           
            // Staff half of the list. Its select items must match the athlete half in count and
            // order, or the union fails. That is why county is filled with ' ' and the age group
            // and event item names with ''. Each ID is shifted by 1000000000, so member 15 becomes
            // 1000000015. The two halves therefore never share an ID while raw IDs stay below
            // 1000000000. The member type join is an inner join, so a member whose type ID has no
            // match in the member type table is left out. The member's type name and code come
            // from that table.
            String cmdtxt_member = @" select * from ( 
 select a." + GameEntryIntf.TeamMember.ID.FieldName + @" + 1000000000 as " + GameEntryIntf.TeamMember.ID.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Name.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Code.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Birthday.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt,"a." + GameEntryIntf.TeamMember.Gender.FieldName,GameEntryIntf.TeamMember.GenderName.FieldName) + @"
      ,   ' ' as " + GameEntryIntf.Athlete.CountyName.FieldName + @"
      , a." + GameEntryIntf.TeamMember.GrantDept.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Link.FieldName + @"
      , a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameEntryIntf.Entry.DelegationName.FieldName + @"
      , a." + GameEntryIntf.TeamMember.EventID.FieldName + @"
      , c." + GameManageIntf.Event.Name.FieldName + @" as " + GameEntryIntf.Entry.EventName.FieldName + @"
      , '' as " + GameEntryIntf.Entry.AgeGroupName.FieldName + @"
      , '' as " + GameEntryIntf.Entry.EventItemName.FieldName + @"
      , d." + FoundationIntf.MemberType.Name.FieldName + @" as " + GameEntryIntf.TeamMember.MemberTypeName.FieldName + @"
      , d." + FoundationIntf.MemberType.Code.FieldName + @" as " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
 from " + GameEntryIntf.TeamMember.TableName + @" a 
    , " + GameManageIntf.Delegation.TableName + @" b 
    , " + GameManageIntf.Event.TableName + @" c 
     , " + FoundationIntf.MemberType.TableName + @" d 
 where a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + GameEntryIntf.TeamMember.EventID.FieldName + @" = c." + GameManageIntf.Event.ID.FieldName + @"
   and a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = " + ADelegationID + @"
   and a." + GameEntryIntf.TeamMember.EventID.FieldName + @" = " + AEventID + @"
   and a." + GameEntryIntf.TeamMember.MemberTypeID.FieldName + @" = d." + FoundationIntf.MemberType.ID.FieldName + @"
" + veriCmdtxt_member + @"
 order by b." + GameManageIntf.Delegation.Order.FieldName + @"
        , c." + GameManageIntf.Event.Order.FieldName + @"
        , d." + FoundationIntf.MemberType.Code.FieldName + @"
        , a." + GameEntryIntf.TeamMember.Gender.FieldName + @" desc 
        , a." + GameEntryIntf.TeamMember.Name.FieldName + @"
 ) ";		
		
            // The union combines the two halves and removes rows that are identical in every
            // column. Because of the ID offsets, an athlete row and a staff row can never be
            // identical, even when both people have the same raw ID.
            String t_cmdText =   cmdtxt_athlete
                        + @" union "
                        + cmdtxt_member;
			
			// Wraps the union in a further select so one ordering applies to both halves: member
			// type code, then gender name, then name. Sorting by code is a string comparison
			// against the athletes' fixed '99'. The order by clauses inside each half do not
			// decide the final row order; only this outer one does.
			return " select * from ( " + t_cmdText + @" ) "
                 + @" order by " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
        , " + GameEntryIntf.TeamMember.GenderName.FieldName + @"
        , " + GameEntryIntf.TeamMember.Name.FieldName;
		}

        /// <summary>
        /// 代表队参赛人员名单-按参赛项目
        /// </summary>
		public string GetCommandText_EntryByEventList(DataType pt,int ADelegationID,int AEventID,Synelix.Framework.DataFlowState2.DataType AState = Synelix.Framework.DataFlowState2.DataType.All)
		{
            // Athlete state filter, built the same way as in GetCommandText. It is empty when
            // AState is All.
            string veriCmdtxt_athlete = AState == Synelix.Framework.DataFlowState2.DataType.All ? ""
                : " and a." + GameEntryIntf.Athlete.State.FieldName
                + " = " + ((int)AState).ToString();

            // Team member state filter. It is kept apart from the athlete one because alias a
            // names a different table in each half of the union.
            string veriCmdtxt_member  = AState == Synelix.Framework.DataFlowState2.DataType.All ? ""
                : " and a." + GameEntryIntf.TeamMember.State.FieldName
                + " = " + ((int)AState).ToString();

			// Unlike GetCommandText, this version has no entry, event item or age group columns
			// and no joins to those tables. The exists test keeps only athletes who appear in at
			// least one entry member row. Each such athlete therefore gives exactly one row,
			// however many entries they are in. Athletes with no entry are left out. The staff
			// half is the same as in GetCommandText except that it has no age group or event item
			// placeholders. The whole union is wrapped and sorted by member type code, gender name
			// and name.
			string t_cmdText = @" select * from ( 
 select a." + GameEntryIntf.Athlete.ID.FieldName + @" + 2000000000 as " + GameEntryIntf.Athlete.ID.FieldName + @"
      , a." + GameEntryIntf.Athlete.Name.FieldName + @"
      , a." + GameEntryIntf.Athlete.Code.FieldName + @"
      , a." + GameEntryIntf.Athlete.Birthday.FieldName + @"
      , a." + GameEntryIntf.Athlete.Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt,"a."+GameEntryIntf.Athlete.Gender.FieldName,GameEntryIntf.Athlete.GenderName.FieldName) + @"
      ,       ( select x." + SecurityIntf.District.ShortName.FieldName + @"
                from " + SecurityIntf.District.TableName + @" x 
                where a." + GameEntryIntf.Athlete.CountyID.FieldName + @" = x." + SecurityIntf.District.ID.FieldName + @"
              ) as " + GameEntryIntf.Athlete.CountyName.FieldName + @"
      , a." + GameEntryIntf.Athlete.GrantDept.FieldName + @"
      , a." + GameEntryIntf.Athlete.Link.FieldName + @"
      , a." + GameEntryIntf.Athlete.DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameEntryIntf.Entry.DelegationName.FieldName + @"
      , a." + GameEntryIntf.Athlete.EventID.FieldName + @"
      , c." + GameManageIntf.Event.Name.FieldName + @" as " + GameEntryIntf.Entry.EventName.FieldName + @"
      , '运动员' as " + GameEntryIntf.TeamMember.MemberTypeName.FieldName + @"
      , '99' as " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
 from " + GameEntryIntf.Athlete.TableName + @" a 
    , " + GameManageIntf.Delegation.TableName + @" b 
    , " + GameManageIntf.Event.TableName + @" c 
 where a." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegationID + @"
   and a." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + GameEntryIntf.Athlete.EventID.FieldName + @" = " + AEventID + @"
" + veriCmdtxt_athlete + @"
   and a." + GameEntryIntf.Athlete.EventID.FieldName + @" = c." + GameManageIntf.Event.ID.FieldName + @"
   and exists ( select x." + GameEntryIntf.EntryMember.ID.FieldName + @"
                from " + GameEntryIntf.EntryMember.TableName + @" x 
                where x." + GameEntryIntf.EntryMember.AthleteID.FieldName + @" = a." + GameEntryIntf.Athlete.ID.FieldName + @"
              ) 
 union 
 select a." + GameEntryIntf.TeamMember.ID.FieldName + @" + 1000000000 as " + GameEntryIntf.TeamMember.ID.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Name.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Code.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Birthday.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt,"a."+GameEntryIntf.TeamMember.Gender.FieldName,GameEntryIntf.TeamMember.GenderName.FieldName) + @"
      ,   ' ' as " + GameEntryIntf.Athlete.CountyName.FieldName + @"
      , a." + GameEntryIntf.TeamMember.GrantDept.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Link.FieldName + @"
      , a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameEntryIntf.Entry.DelegationName.FieldName + @"
      , a." + GameEntryIntf.TeamMember.EventID.FieldName + @"
      , c." + GameManageIntf.Event.Name.FieldName + @" as " + GameEntryIntf.Entry.EventName.FieldName + @"
      , d." + FoundationIntf.MemberType.Name.FieldName + @" as " + GameEntryIntf.TeamMember.MemberTypeName.FieldName + @"
      , d." + FoundationIntf.MemberType.Code.FieldName + @" as " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
 from " + GameEntryIntf.TeamMember.TableName + @" a 
    , " + GameManageIntf.Delegation.TableName + @" b 
    , " + GameManageIntf.Event.TableName + @" c 
    , " + FoundationIntf.MemberType.TableName + @" d 
 where a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + GameEntryIntf.TeamMember.EventID.FieldName + @" = c." + GameManageIntf.Event.ID.FieldName + @"
   and a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = " + ADelegationID + @"
   and a." + GameEntryIntf.TeamMember.EventID.FieldName + @" = " + AEventID + @"
   and a." + GameEntryIntf.TeamMember.MemberTypeID.FieldName + @" = d." + FoundationIntf.MemberType.ID.FieldName + @"
" + veriCmdtxt_member + @"
 ) 
 order by " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
        , " + GameEntryIntf.TeamMember.GenderName.FieldName + @"
        , " + GameEntryIntf.TeamMember.Name.FieldName;
			
			// Returns the finished text. The caller runs it against the database described by pt.
			return t_cmdText;
		}
		
		/// <summary>
		/// 代表队参赛人员名单-按姓名
		/// </summary>
		public string GetCommandText_EntryByNameList(DataType pt,int ADelegationID,int AEventID,Synelix.Framework.DataFlowState2.DataType AState = Synelix.Framework.DataFlowState2.DataType.All)
		{
            // Athlete state filter. It adds nothing when AState is All.
            string veriCmdtxt_athlete = AState == Synelix.Framework.DataFlowState2.DataType.All ? ""
                : " and a." + GameEntryIntf.Athlete.State.FieldName
                + " = " + ((int)AState).ToString();

            // Team member state filter. Alias a is the team member table in the second half of the
            // union.
            string veriCmdtxt_member  = AState == Synelix.Framework.DataFlowState2.DataType.All ? ""
                : " and a." + GameEntryIntf.TeamMember.State.FieldName
                + " = " + ((int)AState).ToString();

			// Same shape as GetCommandText_EntryByEventList, but without the exists test. Every
			// athlete of the given delegation and event is listed, whether or not they appear in
			// any entry. With no entry join, each athlete still gives one row. The staff half
			// keeps the inner join to member type, so staff with an unmatched type are still
			// dropped. Outer ordering is member type code, gender name, then name.
			string t_cmdText = @" select * from ( 
 select a." + GameEntryIntf.Athlete.ID.FieldName + @" + 2000000000 as " + GameEntryIntf.Athlete.ID.FieldName + @"
      , a." + GameEntryIntf.Athlete.Name.FieldName + @"
      , a." + GameEntryIntf.Athlete.Code.FieldName + @"
      , a." + GameEntryIntf.Athlete.Birthday.FieldName + @"
      , a." + GameEntryIntf.Athlete.Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt,"a."+GameEntryIntf.Athlete.Gender.FieldName,GameEntryIntf.Athlete.GenderName.FieldName) + @"
      ,       ( select x." + SecurityIntf.District.ShortName.FieldName + @"
                from " + SecurityIntf.District.TableName + @" x 
                where a." + GameEntryIntf.Athlete.CountyID.FieldName + @" = x." + SecurityIntf.District.ID.FieldName + @"
              ) as " + GameEntryIntf.Athlete.CountyName.FieldName + @"
      , a." + GameEntryIntf.Athlete.GrantDept.FieldName + @"
      , a." + GameEntryIntf.Athlete.Link.FieldName + @"
      , a." + GameEntryIntf.Athlete.DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameEntryIntf.Entry.DelegationName.FieldName + @"
      , a." + GameEntryIntf.Athlete.EventID.FieldName + @"
      , c." + GameManageIntf.Event.Name.FieldName + @" as " + GameEntryIntf.Entry.EventName.FieldName + @"
      , '运动员' as " + GameEntryIntf.TeamMember.MemberTypeName.FieldName + @"
      , '99' as " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
 from " + GameEntryIntf.Athlete.TableName + @" a 
    , " + GameManageIntf.Delegation.TableName + @" b 
    , " + GameManageIntf.Event.TableName + @" c 
 where a." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegationID + @"
   and a." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + GameEntryIntf.Athlete.EventID.FieldName + @" = " + AEventID + @"
" + veriCmdtxt_athlete + @"
   and a." + GameEntryIntf.Athlete.EventID.FieldName + @" = c." + GameManageIntf.Event.ID.FieldName + @"
 union 
 select a." + GameEntryIntf.TeamMember.ID.FieldName + @" + 1000000000 as " + GameEntryIntf.TeamMember.ID.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Name.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Code.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Birthday.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt,"a."+GameEntryIntf.TeamMember.Gender.FieldName,GameEntryIntf.TeamMember.GenderName.FieldName) + @"
      ,   ' ' as " + GameEntryIntf.Athlete.CountyName.FieldName + @"
      , a." + GameEntryIntf.TeamMember.GrantDept.FieldName + @"
      , a." + GameEntryIntf.TeamMember.Link.FieldName + @"
      , a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @"
      , b." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameEntryIntf.Entry.DelegationName.FieldName + @"
      , a." + GameEntryIntf.TeamMember.EventID.FieldName + @"
      , c." + GameManageIntf.Event.Name.FieldName + @" as " + GameEntryIntf.Entry.EventName.FieldName + @"
      , d." + FoundationIntf.MemberType.Name.FieldName + @" as " + GameEntryIntf.TeamMember.MemberTypeName.FieldName + @"
      , d." + FoundationIntf.MemberType.Code.FieldName + @" as " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
 from " + GameEntryIntf.TeamMember.TableName + @" a 
    , " + GameManageIntf.Delegation.TableName + @" b 
    , " + GameManageIntf.Event.TableName + @" c 
    , " + FoundationIntf.MemberType.TableName + @" d 
 where a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + GameEntryIntf.TeamMember.EventID.FieldName + @" = c." + GameManageIntf.Event.ID.FieldName + @"
   and a." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = " + ADelegationID + @"
   and a." + GameEntryIntf.TeamMember.EventID.FieldName + @" = " + AEventID + @"
   and a." + GameEntryIntf.TeamMember.MemberTypeID.FieldName + @" = d." + FoundationIntf.MemberType.ID.FieldName + @"
" + veriCmdtxt_member + @"
 ) 
 order by " + GameEntryIntf.TeamMember.MemberTypeCode.FieldName + @"
        , " + GameEntryIntf.TeamMember.GenderName.FieldName + @"
        , " + GameEntryIntf.TeamMember.Name.FieldName;
			
			// Returns the finished text without running it. The column set matches
			// GetCommandText_EntryByEventList.
			return t_cmdText;
		}
	}
}
