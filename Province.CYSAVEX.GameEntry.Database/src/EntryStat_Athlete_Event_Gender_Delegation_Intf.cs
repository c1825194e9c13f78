/*
 * Builds the SQL for a cross-tab of athlete entry counts, and declares the result fields that go
 * with it. The query has one row per event and gender plus a grand-total row, and one count column
 * per delegation. GetCommandText returns the query, and its overload that takes a game ID limits
 * the events and totals to that game. CreateParams adds field definitions whose names match the
 * query's column aliases, numbered by each delegation's row position. Both calls must therefore
 * get the same delegation table in the same row order. DoCreate sets the table name, display
 * caption and grant code.
 */
using System;

namespace Province.CYSAVEX.GameEntry.Database
{
	/// <summary>
	///  分项目、分性别、分代表团的运动员人数
	/// </summary>
	public class EntryStat_Athlete_Event_Gender_Delegation_Intf : Synelix.Database.TableIntf
	{
		/// <summary>
		/// Returns a query over all events and games, with no game filter. ADelegation supplies one
		/// count column per row, read from its Delegation.ID column, and AState filters athletes by
		/// state unless it is All.
		/// </summary>
		public string GetCommandText( System.Data.DataTable ADelegation , Synelix.Framework.DataFlowState2.DataType AState = Synelix.Framework.DataFlowState2.DataType.All )
		{
			// With All the filter is empty, so every state is counted. Otherwise the enum's
			// integer value is compared, for example " and x.<State> = 1".
			string StateCondition = AState == Synelix.Framework.DataFlowState2.DataType.All ? "" : " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState;
			// Each event is paired with the three gender rows from b. A row with gender 2 matches
			// every athlete through the "or b.Gender = 2" test, so it holds that event's total
			// over both genders. The first count column, aliased with the bare DelegationName
			// field name, counts across all delegations.
			string sqlEventRows = 
				@" select a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName + 
				@"
      , a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + 
				@"
      , b." + GameEntryIntf.Athlete.Gender.FieldName + 
				@"
      , b." + GameEntryIntf.Athlete.GenderName.FieldName + 
				@"
      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
         from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.EventID.FieldName + @" = a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + 
				@"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + @" = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2            ) 
"
				+ StateCondition + 
				@"
     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + @"
";
			int i ;
			// Adds one count column per delegation, aliased DelegationName plus the loop index.
			// With three delegations the aliases end in 0, 1 and 2, which CreateParams relies on.
			for ( i = 0 ; i < ADelegation.Rows.Count ; i++ )
			{
				// The delegation ID is written into the SQL as the text of its ToString, not as a
				// parameter.
				sqlEventRows = sqlEventRows + @"      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
     from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.EventID.FieldName + @" = a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + 
					@"
       and x." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegation.Rows[i][Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName].ToString() + 
					@"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + @" = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
"
					+ StateCondition + 
					@"
     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i + @"
";
			}
			// Cross joins events with b. b selects constant rows from the Game table, and union
			// removes the duplicates, so b has three rows when Game has at least one row and none
			// when Game is empty. The outer query refers to b.Gender and b.GenderName, so those
			// field names must match the literal F_Gender and F_GenderName aliases.
			sqlEventRows = sqlEventRows + @" from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" a 
    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"           union            select 1 as F_Gender, '男' as F_GenderName from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"           union            select 2 as F_Gender, '计' from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + @"          ) b ";


			// The grand-total row uses order 0 and the name 合计. Its counts leave out the event
			// condition, so they cover athletes in every event.
			string sqlTotalRow =
				@" select 0 as " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName + @"
      , '合计' as " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + 
				@"
      , b." + GameEntryIntf.Athlete.Gender.FieldName + 
				@"
      , b." + GameEntryIntf.Athlete.GenderName.FieldName + 
				@"
      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
         from " + GameEntryIntf.Athlete.TableName + @" x 
     where ( x." + GameEntryIntf.Athlete.Gender.FieldName + @" = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
"
				+ StateCondition + 
				@"
     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + @"
";
			// Same per-delegation columns as the event part, without the event condition. The
			// aliases must keep the same order so the union lines the columns up.
			for ( i = 0 ; i < ADelegation.Rows.Count ; i++ )
			{
				sqlTotalRow = sqlTotalRow + @"      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
     from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegation.Rows[i][Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName].ToString() + 
					@"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + @" = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
"
					+ StateCondition + 
					@"
     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i + @"
";
			}
			// Every Game row produces identical total rows here, because the counts do not depend
			// on a. The outer union collapses those duplicates into one row per gender.
			sqlTotalRow = sqlTotalRow + @" from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + @" a 
    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"           union            select 1 as F_Gender, '男' as F_GenderName from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"           union            select 2 as F_Gender, '计' from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + @"          ) b ";

			// Sorting by Event.Order puts the total rows, with order 0, before events with higher
			// order. Gender descending lists 计 (2), then 男 (1), then 女 (0) within each event.
			return string.Concat(
				@" select * 
 from ( 
", sqlEventRows, @" union 
", sqlTotalRow, @"      ) 
 order by ", Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName, 
				@"         , ", GameEntryIntf.Athlete.Gender.FieldName, @" desc ");
		}

		/// <summary>
		/// Same layout, limited to AGameID. Events are filtered on their GameID, and total counts
		/// include only athletes whose GameID equals that game.
		/// </summary>
		public string GetCommandText( System.Data.DataTable ADelegation , int AGameID, Synelix.Framework.DataFlowState2.DataType AState = Synelix.Framework.DataFlowState2.DataType.All )
		{
			string StateCondition = AState == Synelix.Framework.DataFlowState2.DataType.All ? "" : " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState;
			string sqlEventRows = 
				@" select a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName + 
				@"
      , a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + 
				@"
      , b." + GameEntryIntf.Athlete.Gender.FieldName + 
				@"
      , b." + GameEntryIntf.Athlete.GenderName.FieldName + 
				@"
      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
         from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.EventID.FieldName + @" = a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + 
				@"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + @" = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
"
				+ StateCondition + 
				@"
     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + @"
";
			int i ;
			for ( i = 0 ; i < ADelegation.Rows.Count ; i++ )
			{
				sqlEventRows = sqlEventRows + @"      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
     from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.EventID.FieldName + @" = a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + 
					@"
       and x." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegation.Rows[i][Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName].ToString() + 
					@"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + @" = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
"
					+ StateCondition + 
					@"
     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i + @"
";
			}
			// Only the event side needs the game filter here, because the event-row counts already
			// match athletes by event ID.
			sqlEventRows = sqlEventRows + @" from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" a 
    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"           union            select 1 as F_Gender, '男' as F_GenderName from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"           union            select 2 as F_Gender, '计' from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"          ) b  where a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n";


			// The total counts are tied to game row a through x.GameID, and a is narrowed to
			// AGameID below.
			string sqlTotalRow =
				@" select 0 as " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName + @"
      , '合计' as " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + 
				@"
      , b." + GameEntryIntf.Athlete.Gender.FieldName + 
				@"
      , b." + GameEntryIntf.Athlete.GenderName.FieldName + 
				@"
      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
         from " + GameEntryIntf.Athlete.TableName + @" x 
     where ( x." + GameEntryIntf.Athlete.Gender.FieldName + @" = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
"
				+ StateCondition + @"
        and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.ID.FieldName + 
				@"
     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + @"
";
			for ( i = 0 ; i < ADelegation.Rows.Count ; i++ )
			{
				// Each delegation's total is limited to the same game as well.
				sqlTotalRow = sqlTotalRow + @"      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
     from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegation.Rows[i][Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName].ToString() + 
					"\n        and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.ID.FieldName + @"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + @" = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
"
					+ StateCondition + 
					@"
     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i + @"
";
			}
			// Leaves a single Game row, so the total part yields exactly three rows, one per
			// gender, provided that game exists.
			sqlTotalRow = sqlTotalRow + @" from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + @" a 
    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"           union            select 1 as F_Gender, '男' as F_GenderName from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"           union            select 2 as F_Gender, '计' from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + 
				@"          ) b  where a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n";

			return string.Concat(
				@" select * 
 from ( 
", sqlEventRows, @" union 
", sqlTotalRow, @"      ) 
 order by ", Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName,
				 @"         , ", GameEntryIntf.Athlete.Gender.FieldName, @" desc ");
		}

		/// <summary>
		/// Calls base.DoCreate first, then overrides the table name, caption and grant code it may
		/// have set.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();
			this.TableProps.TableName = "EntryStat_Athlete_Event_Gender_Delegation";
			this.TableProps.DisplayName = "分项目、分性别、分代表团的运动员人数";
			this.TableProps.GrantCode = Province.CYSAVEX.GameEntry.Database.GameEntryIntf.GrantCode.EntryStat;
		}

		public void CreateParams( System.Data.DataTable ADelegation )
		{
			// Adds fields only while the list holds at most four entries. The first call adds five
			// plus one per delegation, so later calls add nothing, even if they pass a different
			// delegation table.
			if( this.FieldParams.Count <= 4 )
			{
				this.FieldParams.Add( GameEntryIntf.Athlete.Gender.Clone() );
				this.FieldParams.Add( GameEntryIntf.Athlete.GenderName.Clone() );
				this.FieldParams.Add( Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.Clone() );
				// The literal F_Name has to equal Event.Name's field name, because the query
				// aliases the event name with that field name.
				this.FieldParams.Add( "F_Name" , typeof( string ), 0, "项目", 4 );
				// This column matches the bare DelegationName alias, the all-delegation count
				// captioned 合计.
				this.FieldParams.Add( GameEntryIntf.Athlete.DelegationName.FieldName , typeof( int ), 0, "合计", 4 );

				for( int i = 0 ; i < ADelegation.Rows.Count ; i++ )
				{
					// The caption comes from the delegation's ShortName. The name uses index i, so
					// the rows must be in the same order as the table given to GetCommandText.
					this.FieldParams.Add( GameEntryIntf.Athlete.DelegationName.FieldName + i , typeof( int ), 0,  ADelegation.Rows[i][ Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName ].ToString() , 4 );
				}
			}
		}

	}
}
