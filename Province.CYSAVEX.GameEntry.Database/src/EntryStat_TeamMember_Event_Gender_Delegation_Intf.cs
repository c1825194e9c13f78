/*
 * Builds SQL for a headcount of team members broken down by event, gender and delegation, and
 * declares the matching output columns. Each GetCommandText overload joins two SELECTs with UNION
 * and sorts the result: one gives a row per event and gender bucket, the other a total row per
 * bucket. Each row has an all-delegation count followed by one count per row of the delegation
 * table. The second overload limits events and the overall total to one game. CreateParams must
 * get the same delegation table, in the same row order, so its column names match the SQL aliases.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 队部人员统计报表(分项目、分性别、分代表团的队部人员数)
    /// </summary>
    public class EntryStat_TeamMember_Event_Gender_Delegation_Intf : TableIntf
    {
        /// <summary>
        /// 获取队部人员统计报表的SQL文本
        /// </summary>
        /// <param name="ADelegation">系统代表团信息</param>
        public string GetCommandText(DataTable ADelegation, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            // Optional status filter. For any state but All it becomes " and x.<state column> = n"
            // using the enum's integer value, appended after the gender condition in every count
            // subquery. For All it is empty, so no status is checked.
            string State;
            if (AState != DataFlowState2.DataType.All)
                State = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)AState;
            else
                State = "";
            // Pairs each event row a with each gender row b. This first count spans all
            // delegations, and when b's gender is 2 the OR matches every member, giving the
            // event's total for both genders.
            string SQLStr = " select a." + GameManageIntf.Event.Order.FieldName +
                   "\n      , a." + GameManageIntf.Event.Name.FieldName +
                   "\n      , b." + GameEntryIntf.TeamMember.Gender.FieldName + 
                   "\n      , b." + GameEntryIntf.TeamMember.GenderName.FieldName +
                   "\n      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
                    "\n         from " + GameEntryIntf.TeamMember.TableName + " x " +
                    "\n     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName +
                    "\n       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +
                    " or \n             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 " +
                    "\n           ) \n" + State +
                    "\n     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + "\n";
            String SumSQLStr;

            // Adds one count column per delegation row, aliased DelegationName plus the row index.
            // With two delegations the list ends DelegationName, DelegationName0, DelegationName1;
            // with an empty table only the all-delegation column remains. Each delegation ID is
            // written into the SQL as text.
            for(int I = 0; I < ADelegation.Rows.Count; I++)
            {
                SumSQLStr = SQLStr;
                SQLStr    = SumSQLStr +
                    "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
                    "\n     from " + GameEntryIntf.TeamMember.TableName + " x " +
                    "\n     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName +
                    "\n       and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " +
                    ADelegation.Rows[I][GameManageIntf.Delegation.ID.FieldName].ToString() +
                    "\n       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName + 
                    " or \n             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 " +
                    "\n           ) \n" + State +
                    "\n     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + I + "\n";
            }
            
            // b is a three-row table built from the game table: 0 (女), 1 (男) and 2 (计, combined).
            // UNION drops the copies made per game row, so b has three rows if the game table has
            // any rows and none if it is empty. Its columns are named literally F_Gender and
            // F_GenderName, so the TeamMember Gender and GenderName field names used above must
            // match them.
            SQLStr = SQLStr + 
                    " from " + GameManageIntf.Event.TableName + " a " +
                    "\n    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName + 
                    "           union " + 
                    "           select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + 
                    "           union " + 
                    "           select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName +
                    "          ) b ";
            // SumSQLStr now holds the complete event query, and SQLStr is reused for the total
            // rows.
            SumSQLStr = SQLStr;

            // Total part: order 0 and the fixed name '合计' label rows whose counts ignore the
            // event, so each gender bucket counts members across all events.
            SQLStr = " select 0 as " + GameManageIntf.Event.Order.FieldName +
                    "\n      , '合计' as " + GameManageIntf.Event.Name.FieldName + 
                    "\n      , b." + GameEntryIntf.TeamMember.Gender.FieldName +
                    "\n      , b." + GameEntryIntf.TeamMember.GenderName.FieldName +
                    "\n      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
                    "\n         from " + GameEntryIntf.TeamMember.TableName + " x " +
                    "\n     where ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +
                    " or \n             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 " +
                    "\n           ) \n" + State +
                    "\n     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + "\n";

            for(int I = 0; I < ADelegation.Rows.Count; I++)
            {
                SQLStr    = SQLStr +
                    "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
                    "\n     from " + GameEntryIntf.TeamMember.TableName + " x " +
                    "\n     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " +
                    ADelegation.Rows[I][GameManageIntf.Delegation.ID.FieldName].ToString() +
                    "\n       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName + 
                    " or \n             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 " +
                    "\n           ) \n" + State +
                    "\n     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + I + "\n";
            }
            
            // No count refers to a, so every game row yields identical rows, which UNION merges.
            // The result is three total rows whenever the game table is non-empty.
            SQLStr = SQLStr + 
                    " from " + GameManageIntf.Game.TableName + " a " +
                    "\n    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName + 
                    "           union " + 
                    "           select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + 
                    "           union " + 
                    "           select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName +
                    "          ) b ";

            // Both parts list the same columns in the same order, which UNION needs. Rows sort by
            // event order, putting order-0 totals before higher orders, then by gender descending:
            // 2, 1, 0. The Athlete gender field name must resolve to b's gender column.
            return " select * " +
                   "\n from ( \n" + SumSQLStr +
                   " union \n" + SQLStr +
                   "      ) " +
                   "\n order by " + GameManageIntf.Event.Order.FieldName +
                   "\n         , " + GameEntryIntf.Athlete.Gender.FieldName + " desc ";
        }

        /// <summary>
        /// 获取队部人员统计报表的SQL文本
        /// </summary>
        /// <param name="ADelegation">系统代表团信息</param>
        public string GetCommandText(DataTable ADelegation, int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            string State;
            if (AState != DataFlowState2.DataType.All)
                State = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)AState;
            else
                State = "";
            // Same layout as the first overload, but events are limited to AGameID and the overall
            // total counts only members whose delegation belongs to that game. The per-delegation
            // columns still filter on delegation ID alone.
            string SQLStr = " select a." + GameManageIntf.Event.Order.FieldName +
                   "\n      , a." + GameManageIntf.Event.Name.FieldName +
                   "\n      , b." + GameEntryIntf.TeamMember.Gender.FieldName + 
                   "\n      , b." + GameEntryIntf.TeamMember.GenderName.FieldName +
                   "\n      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
                    "\n         from " + GameEntryIntf.TeamMember.TableName + " x " +
                    "\n     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName +
                    "\n       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +
                    " or \n             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 " +
                    "\n           ) \n" + State +
                    "\n         and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName +
                    "\n     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + "\n";
            string SumSQLStr;

            for(int I = 0; I < ADelegation.Rows.Count; I++)
            {
                SumSQLStr = SQLStr;
                SQLStr    = SumSQLStr +
                    "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
                    "\n     from " + GameEntryIntf.TeamMember.TableName + " x " +
                    "\n     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName +
                    "\n       and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " +
                    ADelegation.Rows[I][GameManageIntf.Delegation.ID.FieldName].ToString() +
                    "\n       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName + 
                    " or \n             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 " +
                    "\n           ) \n" + State +
                    "\n     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + I + "\n";
            }
            
            // The WHERE after b keeps only events whose game ID equals AGameID, written into the
            // SQL as text.
            SQLStr = SQLStr + 
                    " from " + GameManageIntf.Event.TableName + " a " +
                    "\n    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName +
                    "\n           union " + 
                    "\n           select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + 
                    "\n           union " + 
                    "\n           select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName +
                    "\n          ) b " +
                    "\n where a." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
                    "\n";
            SumSQLStr = SQLStr;

            // The overall total joins each member x to its delegation x1 and keeps those whose
            // delegation's game ID equals the game row a.
            SQLStr = " select 0 as " + GameManageIntf.Event.Order.FieldName +
                    "\n      , '合计' as " + GameManageIntf.Event.Name.FieldName + 
                    "\n      , b." + GameEntryIntf.TeamMember.Gender.FieldName +
                    "\n      , b." + GameEntryIntf.TeamMember.GenderName.FieldName +
                    "\n      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
                    "\n         from " + GameEntryIntf.TeamMember.TableName + " x " +
                    "\n            , " + GameManageIntf.Delegation.TableName + " x1 " + 
                    "\n     where ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +
                    " or \n             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 " +
                    "\n           ) \n" + State +
                    "\n      and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName +
                    "\n      and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName +
                    "\n     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + "\n";

            for(int I = 0; I < ADelegation.Rows.Count; I++)
            {
                SQLStr    = SQLStr +
                    "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
                    "\n     from " + GameEntryIntf.TeamMember.TableName + " x " +
                    "\n     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " +
                    ADelegation.Rows[I][GameManageIntf.Delegation.ID.FieldName].ToString() +
                    "\n       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName + 
                    " or \n             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 " +
                    "\n           ) \n" + State +
                    "\n     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + I + "\n";
            }
            
            // Only the game row with ID AGameID is used, so the three total rows appear once. If
            // no such game exists, the total part returns nothing.
            SQLStr = SQLStr + 
                    " from " + GameManageIntf.Game.TableName + " a " +
                    "\n    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName +
                    "\n           union " + 
                    "\n           select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + 
                    "\n           union " + 
                    "\n           select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName +
                    "\n          ) b " +
                    "\n where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID +
                    "\n";

            return " select * " +
                   "\n from ( \n" + SumSQLStr +
                   " union \n" + SQLStr +
                   "      ) " +
                   "\n order by " + GameManageIntf.Event.Order.FieldName +
                   "\n         , " + GameEntryIntf.Athlete.Gender.FieldName + " desc ";
        }

        /// <summary>
        /// 过程定义
        /// </summary>
        protected override void DoCreate()
        {
            // After the base setup, sets the report's table name, its display name (team-staff
            // counts by event, gender and delegation) and the EntryStat grant code.
            base.DoCreate();

            TableProps.TableName   = "EntryStat_TeamMember_Event_Gender_Delegation";
            TableProps.DisplayName = "分项目、分性别、分代表团的队部人员数";
            TableProps.GrantCode   = GameEntryIntf.GrantCode.EntryStat;
        }

        /// <summary>
        /// 结构定义
        /// </summary>
        public void CreateParams(DataTable ADelegation)
        {
            // Columns are added only while the list holds four or fewer entries. One run adds 5 +
            // N for N delegations, so a repeat call adds nothing and the columns keep the layout
            // from the first call.
            if (FieldParams.Count <= 4)
            {
                FieldParams.Add(GameEntryIntf.TeamMember.Gender.Clone());
                FieldParams.Add(GameEntryIntf.TeamMember.GenderName.Clone());
                FieldParams.Add(GameManageIntf.Event.Order.Clone());
                // The event-name column goes in under the literal name F_Name with caption '项目'.
                // The unsuffixed count column is an int captioned '合计', matching the
                // all-delegation count in the SQL.
                FieldParams.Add("F_Name", typeof(string), 0, "项目", 4);
                FieldParams.Add(GameEntryIntf.TeamMember.DelegationName.FieldName, typeof(int), 0, "合计", 4);
                for (int I = 0; I < ADelegation.Rows.Count; I++)
                {
                    FieldParams.Add(GameEntryIntf.TeamMember.DelegationName.FieldName + I, typeof(int), 0,
                        ADelegation.Rows[I][GameManageIntf.Delegation.ShortName.FieldName].ToString(), 4);
                }
            }
        }
    }
}
