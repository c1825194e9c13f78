/*
 * Builds the SQL for a cross-tab of athlete counts, with one row per event plus a grand-total row,
 * and declares the matching result columns. Each row has one count for all delegations and one
 * count per delegation. Both GetCommandText overloads and CreateParams walk the same ADelegation
 * table by row index, so the i-th count alias lines up with the i-th column caption only if all of
 * them get the same rows in the same order. The second overload narrows everything to one game,
 * and an optional state adds the same filter to every count.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using Game.Foundation;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;
using System.Data.Common;
using System.Data;
namespace Province.CYSAVEX.GameEntry.Database {
    /// <summary>
    /// Table interface for the per-event, per-delegation athlete count; its name, caption and grant
    /// code are set in DoCreate.
    /// </summary>
    public class EntryStat_Athlete_Event_Delegation_Intf : TableIntf {
        /// <summary>
        /// Each count is a correlated subquery on the Athlete table. For example, with delegation
        /// rows whose IDs are 7 and 9, the count columns are named DelegationName for all
        /// delegations, DelegationName0 for ID 7 and DelegationName1 for ID 9, each built from the
        /// Athlete.DelegationName field name.
        /// </summary>
        public string GetCommandText(System.Data.DataTable ADelegation, DataFlowState2.DataType AState = DataFlowState2.DataType.All) {
            string sState, sEventRows, sTotalRow;
            int i;
            // The state text is empty for All, so no state condition is emitted. Otherwise it
            // begins with " and", which is why every place it is appended already follows a where
            // condition.
            sState = (AState != DataFlowState2.DataType.All) ? (" and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState) : "";
            sEventRows = " select a." + GameManageIntf.Event.Order.FieldName
                + "\n      , a." + GameManageIntf.Event.Name.FieldName
                + "\n      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) " 
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n     where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName
                + "\n" + sState
                + "\n     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName
                + "\n";

            // Delegation IDs are spliced into the SQL unquoted through ToString, so this relies on
            // the ID column holding numeric values.
            for (i = 0; i < ADelegation.Rows.Count; i++) {
                sEventRows += "      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) " 
                    + "\n     from " + GameEntryIntf.Athlete.TableName + " x "
                    + "\n     where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName 
                    + "\n       and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() 
                    + "\n" + sState
                    + "\n     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i + "\n";
            }

            sEventRows += " from " + GameManageIntf.Event.TableName + " a \n";

            // The total row takes 0 as its order value and a fixed caption. "where 1 = 1" lets the
            // optional state text, which starts with "and", still form a valid clause.
            sTotalRow = " select 0 as " + GameManageIntf.Event.Order.FieldName
                + "\n      , '合计' as " + GameManageIntf.Event.Name.FieldName
                + "\n      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n         where 1 = 1 " + sState
                + "\n     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName
                + "\n";

            for (i = 0; i < ADelegation.Rows.Count; i++) {
                sTotalRow += "      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
                    + "\n     from " + GameEntryIntf.Athlete.TableName + " x "
                     + "\n     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                     + "\n" + sState
                     + "\n     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i + "\n";
            }

            // Selecting from the Game table yields one total row per game row. Because those rows
            // are identical, the union below keeps only one of them.
            sTotalRow += " from " + GameManageIntf.Game.TableName + " a \n";

            // The union merges the event rows and the total row and drops exact duplicates. The
            // outer order by then sorts the total row, by its order value of 0, together with the
            // event rows.
            return " select * \n from ( \n" + sEventRows + " union \n" + sTotalRow + "      ) \n order by " + GameManageIntf.Event.Order.FieldName;
        }

        /// <summary>
        /// Same layout as the overload above, but limited to AGameID: event rows come only from
        /// that game's events, and the total row counts only athletes whose game ID matches.
        /// </summary>
        public string GetCommandText(System.Data.DataTable ADelegation, int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All) {
            string sState, sEventRows, sTotalRow;
            int i;
            sState = (AState != DataFlowState2.DataType.All) ? (" and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState) : "";
            sEventRows = " select a." + GameManageIntf.Event.Order.FieldName
                + "\n      , a." + GameManageIntf.Event.Name.FieldName
                + "\n      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n     where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName
                  + "\n" + sState
                + "\n     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName
                + "\n";

            for (i = 0; i < ADelegation.Rows.Count; i++) {
                sEventRows += "      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
                    + "\n     from " + GameEntryIntf.Athlete.TableName + " x "
                    + "\n     where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName
                    + "\n       and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                 + "\n" + sState
                    + "\n     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i + "\n";
            }

            sEventRows += " from " + GameManageIntf.Event.TableName + " a \n"
                                + " where a." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID.ToString() + "\n";


            // The total counts here correlate on the game ID instead of using "where 1 = 1", so
            // the state text again follows an existing condition.
            sTotalRow = " select 0 as " + GameManageIntf.Event.Order.FieldName
                + "\n      , '合计' as " + GameManageIntf.Event.Name.FieldName
                + "\n      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n         where x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName
                + "\n" + sState

                + "\n     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName
                + "\n";

            for (i = 0; i < ADelegation.Rows.Count; i++) {
                sTotalRow += "      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
                    + "\n     from " + GameEntryIntf.Athlete.TableName + " x "
                     + "\n     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                      + "\n       and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName
                     + "\n" + sState
                     + "\n     ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i + "\n";
            }

            // Restricting the Game table to AGameID gives at most one distinct total row, and none
            // when no game has that ID.
            sTotalRow += " from " + GameManageIntf.Game.TableName + " a \n"
                                + " where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID.ToString();

            return " select * \n from ( \n" + sEventRows + " union \n" + sTotalRow + "      ) \n order by " + GameManageIntf.Event.Order.FieldName;
        }

        /// <summary>
        /// Base setup runs first, and then this statistic's table name, display caption and grant
        /// code are set on TableProps.
        /// </summary>
        protected override void DoCreate() {
            base.DoCreate();
            base.TableProps.TableName = "EntryStat_Athlete_Event_Delegation";
            //设置显示名称
            base.TableProps.DisplayName = "分项目、分代表团的运动员人数";
            base.TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
        }

        /// <summary>
        /// Declares the columns in the order the SQL selects them: event order, name, total count,
        /// then one int column per delegation. Each delegation column is captioned with that
        /// delegation's short name and carries the same index suffix that GetCommandText uses.
        /// </summary>
        public void CreateParams(DataTable ADelegation) {
            // Fields are added only while the list holds four or fewer entries, so once the added
            // columns take it past four, repeated calls leave it unchanged.
            if (base.FieldParams.Count <= 4) {
                base.FieldParams.Add(GameManageIntf.Event.Order.Clone());
                base.FieldParams.Add("F_Name", typeof(string), 0, "项目", 4);
                base.FieldParams.Add(GameEntryIntf.Athlete.DelegationName.FieldName, typeof(int), 0, "合计", 4);
                for (int i = 0; i < ADelegation.Rows.Count; i++) {
                    base.FieldParams.Add(GameEntryIntf.Athlete.DelegationName.FieldName + i, typeof(int), 0, ADelegation.Rows[i][GameManageIntf.Delegation.ShortName.FieldName].ToString(), 4);
                }
            }
        }
    }
}
