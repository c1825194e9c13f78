/*
 * Builds the report query and its column definitions for athlete entry counts by delegation,
 * gender and event. GetCommandText puts together SQL text in which each delegation appears as
 * three rows, crossed with a small gender table (female 0, male 1, total 2). A grand-total block
 * follows, joined with union and sorted. Each event row in AEvent becomes one count column whose
 * alias carries that row's index. CreateParams registers field definitions under the same indexed
 * names, so both calls must get the same AEvent rows in the same order.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;
using System.Data;
/*
 * 报名统计表.分代表团、分性别、分项目的运动员人数
 * */
namespace Province.CYSAVEX.GameEntry.Database
{
    public class EntryStat_Athlete_Delegation_Gender_Event_Intf : TableIntf
    {
        /// <summary>
        /// Sets what the framework uses to identify this table: its name, its display name and the
        /// grant code for entry statistics.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            this.TableProps.TableName = "EntryStat_Athlete_Delegation_Gender_Event";
            this.TableProps.DisplayName = "分代表团、分性别、分项目的运动员人数";
            this.TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
        }

        /// <summary>
        /// Returns the SQL text for all delegations, with no game filter. For example, with three
        /// events and two delegations the columns are order, name, gender, gender name, the overall
        /// count and count columns suffixed 0 to 2. There are nine rows: three per delegation plus
        /// three grand-total rows.
        /// </summary>
        public string GetCommandText(DataTable AEvent, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            // When a specific state is asked for, every count subquery gets an equality test on
            // the athlete state, cast to an integer. For All the string is empty, so no state
            // limit applies.
            string mStateFilter = (AState != DataFlowState2.DataType.All ? " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState : "");

            // Per-delegation block, where the overall count column takes the event-name field's
            // own name. The gender test lets the total row (gender 2) match every athlete, while
            // rows 0 and 1 match only athletes of their own gender.
            string a = @" select a." + GameManageIntf.Delegation.Order.FieldName + @"
      , a." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameManageIntf.Delegation.Name.FieldName + @"
      , b." + GameEntryIntf.Athlete.Gender.FieldName + @"
      , b." + GameEntryIntf.Athlete.GenderName.FieldName + @"
      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
         from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + @"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + " = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
" + mStateFilter + @"
     ) as " + GameEntryIntf.Athlete.EventName.FieldName + @"
";

            // Adds one column per event, numbered by row index. The event ID goes into the text
            // through its ToString form, so that form must read as a valid SQL value there. An
            // empty AEvent leaves only the overall count.
            for (int i = 0; i < AEvent.Rows.Count; i++)
            {
                a = a + @"      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
     from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + @"
       and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + @"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + " = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) " + mStateFilter + @"
     ) as " + GameEntryIntf.Athlete.EventName.FieldName + i.ToString() + @"
";
            }

            // Crosses delegations with three gender rows. The gender table reads from the game
            // table only to produce rows, and the union inside it folds the repeats that several
            // game rows would give back down to three rows.
            a = a + " from " + GameManageIntf.Delegation.TableName + @" a 
    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName + @"           union            select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + @"           union            select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName + @"          ) b ";

            // Grand-total block with order 0 and the name 合计. It counts athletes across all
            // delegations, with the same gender rule and state filter.
            string b = @" select 0 as " + GameManageIntf.Delegation.Order.FieldName + @"
      , '合计' as " + GameManageIntf.Delegation.Name.FieldName + @"
      , b." + GameEntryIntf.Athlete.Gender.FieldName + @"
      , b." + GameEntryIntf.Athlete.GenderName.FieldName + @"
      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
         from " + GameEntryIntf.Athlete.TableName + @" x 
     where ( x." + GameEntryIntf.Athlete.Gender.FieldName + " = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
" + mStateFilter + @"
     ) as " + GameEntryIntf.Athlete.EventName.FieldName + @"
";

            // Adds the same event columns as the per-delegation block but without the delegation
            // condition, so the column positions line up for the union.
            for (int i = 0; i < AEvent.Rows.Count; i++)
            {
                b = b + @"      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
     from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + @"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + " = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or              b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
" + mStateFilter + @"
     ) as " + GameEntryIntf.Athlete.EventName.FieldName + i.ToString() + @"
";
            }

            // The game table is the outer source only so the three gender rows have something to
            // cross with. The counts do not depend on it, so several game rows give identical
            // rows, which the outer union drops.
            b = b + " from " + GameManageIntf.Game.TableName + @" a 
    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName + @"           union            select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + @"           union            select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName + @"          ) b ";

            // Union matches columns by position, so both blocks must keep the same column count
            // and order. Sorting by order and then by gender descending puts each group's total
            // row (2) first, then male (1), then female (0).
            string mCommandText = @" select * 
 from ( 
" + a + @" union 
" + b + @"      ) 
 order by " + GameManageIntf.Delegation.Order.FieldName + @"        , " + GameEntryIntf.Athlete.Gender.FieldName + @" desc ";

            return mCommandText;
        }

        /// <summary>
        /// Game-scoped variant. Delegations are limited to AGameID, and the overall count in the
        /// grand-total block also requires the athlete's game ID to match. The per-event columns of
        /// that block test only the event ID, gender and state.
        /// </summary>
        public string GetCommandText(DataTable AEvent,int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            string mStateFilter = (AState != DataFlowState2.DataType.All ? " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState : "");

            string a = @" select a." + GameManageIntf.Delegation.Order.FieldName + @"
      , a." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + GameManageIntf.Delegation.Name.FieldName + @"
      , b." + GameEntryIntf.Athlete.Gender.FieldName + @"
      , b." + GameEntryIntf.Athlete.GenderName.FieldName + @"
      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
         from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + @"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + " = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
" + mStateFilter + @"
     ) as " + GameEntryIntf.Athlete.EventName.FieldName + @"
";

            for (int i = 0; i < AEvent.Rows.Count; i++)
            {
                a = a + @"      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
     from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + @"
       and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + @"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + " = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
" + mStateFilter + @"
     ) as " + GameEntryIntf.Athlete.EventName.FieldName + i.ToString() + @"
";
            }

            // The game filter comes after the derived gender table, so it applies to the
            // delegation alias a.
            a = a + " from " + GameManageIntf.Delegation.TableName + @" a 
    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName + @"           union            select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + @"           union            select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName + @"          ) b " + " where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + @"
";

            string b = @" select 0 as " + GameManageIntf.Delegation.Order.FieldName + @"
      , '合计' as " + GameManageIntf.Delegation.Name.FieldName + @"
      , b." + GameEntryIntf.Athlete.Gender.FieldName + @"
      , b." + GameEntryIntf.Athlete.GenderName.FieldName + @"
      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
         from " + GameEntryIntf.Athlete.TableName + @" x 
         where ( x." + GameEntryIntf.Athlete.Gender.FieldName + " = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or 
             b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
             ) 
" + mStateFilter + @"
         and x." + GameEntryIntf.Athlete.GameID.FieldName + @" = " + AGameID + @"
     ) as " + GameEntryIntf.Athlete.EventName.FieldName + @"
";

            for (int i = 0; i < AEvent.Rows.Count; i++)
            {
                b = b + @"      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + @" ) 
     from " + GameEntryIntf.Athlete.TableName + @" x 
     where x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + @"
       and ( x." + GameEntryIntf.Athlete.Gender.FieldName + " = b." + GameEntryIntf.Athlete.Gender.FieldName + @" or              b." + GameEntryIntf.Athlete.Gender.FieldName + @" = 2 
           ) 
" + mStateFilter + @"
     ) as " + GameEntryIntf.Athlete.EventName.FieldName + i.ToString() + @"
";
            }

            // Limits the outer game row to AGameID, and union removes any repeated rows. If no
            // game has that ID, the grand-total block returns no rows.
            b = b + " from " + GameManageIntf.Game.TableName + @" a 
    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName + @"           union            select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + @"           union            select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName + @"          ) b " + " where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID + @"
";

            string mCommandText = @" select * 
 from ( 
" + a + @" union 
" + b + @"      ) 
 order by " + GameManageIntf.Delegation.Order.FieldName + @"        , " + GameEntryIntf.Athlete.Gender.FieldName + @" desc ";

            return mCommandText;
        }

        /// <summary>
        /// Registers the result's field definitions in the query's column order. These are order,
        /// delegation name labeled 代表团, gender, gender name and the overall count labeled 合计. Then
        /// comes one integer column per event, named with its row index and labeled with the
        /// event's name.
        /// </summary>
        public void CreateParams(DataTable AEvent)
        {
            // Keeps fields from being registered twice. After the first call adds its five or more
            // fields the count is above four, so later calls add nothing. The columns from the
            // first AEvent stay in place even if a different event list is passed.
            if (this.FieldParams.Count <= 4)
            {
                this.FieldParams.Add(GameManageIntf.Event.Order.Clone());
                this.FieldParams.Add("F_Name", typeof(string), 0, "代表团", 4);
                this.FieldParams.Add(GameEntryIntf.Athlete.Gender.Clone());
                this.FieldParams.Add(GameEntryIntf.Athlete.GenderName.Clone());
                this.FieldParams.Add(GameEntryIntf.Athlete.EventName.FieldName, typeof(int), 0, "合计", 4);

                for (int i = 0; i < AEvent.Rows.Count; i++)
                {
                    this.FieldParams.Add(GameEntryIntf.Athlete.EventName.FieldName + i.ToString(), typeof(int), 0, AEvent.Rows[i][GameManageIntf.Event.Name.FieldName].ToString(), 4);
                }
            }
        }
    }
}
