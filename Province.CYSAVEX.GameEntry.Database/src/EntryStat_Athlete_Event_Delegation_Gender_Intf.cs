/*
 * Defines a table of athlete counts per event, split by gender and by delegation, and builds the
 * SQL that fills it. DoCreate registers the fixed columns, and CreateParams appends three more
 * columns for each delegation row. The two GetCommandText overloads emit a query whose column
 * aliases match those names: one covers every game and the other covers a single game id. Both
 * queries produce a summary row with order 0 followed by one row per event, sorted on the order
 * column. Callers must pass the same delegation table, in the same row order, to CreateParams and
 * GetCommandText, because row index i is what ties a column such as F_Total0 to a delegation.
 */
using System;
using System.Data;

using Synelix.Database;
using Synelix.Framework;


using GameEntryIntf = Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using GameManageIntf = Province.CYSAVEX.GameManage.Database.GameManageIntf;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 定义 分项目、分代表团、分性别的运动员人数【EntryStat_Athlete_Event_Delegation_Gender】
    /// 
    /// 分项目、分代表团、分性别的运动员人数
    /// 
    /// </summary>
    public class EntryStat_Athlete_Event_Delegation_Gender_Intf:TableIntf
    {
        /// <summary>
        /// These params stay null until DoCreate assigns them. GetCommandText and CreateParams read
        /// their FieldName through the properties, so DoCreate must have run before either is
        /// called.
        /// </summary>
        private FieldParam FName;
        private FieldParam FOrder;

        /// <summary>
        /// Besides naming their own columns, the FieldName values of these three params are the
        /// prefixes for the per-delegation columns. For example, the first delegation row gets
        /// F_Total0, F_Male0 and F_Female0.
        /// </summary>
        private FieldParam FTotal;
        private FieldParam FMale;
        private FieldParam FFemale;
        #region public 属性

        public FieldParam Name 
        {
            get 
            {
                return FName;
            }
        }

        /// <summary>
        /// Its FieldName is the alias of the first select's order column and also the ORDER BY key,
        /// so the whole union is sorted under this name.
        /// </summary>
        public FieldParam Order
        {
            get
            {
                return FOrder;
            }
        }

        public FieldParam Total
        {
            get
            {
                return FTotal;
            }
        }

        public FieldParam Male
        {
            get
            {
                return FMale;
            }
        }

        public FieldParam Female
        {
            get
            {
                return FFemale;
            }
        }

        #endregion

        /// <summary>
        /// 定义表格结构
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();        // 创建ID字段

            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "项目", 4);

            // Only five columns are fixed here. The per-delegation columns come later from
            // CreateParams, named by appending the row index to F_Total, F_Male and F_Female.
            FTotal = FieldParams.Add("F_Total", typeof(int), 0, "合计", 4);
            FMale = FieldParams.Add("F_Male", typeof(int), 0, "男", 4);
            FFemale = FieldParams.Add("F_Female", typeof(int), 0, "女", 4);

            // 设置数据表名称
            TableProps.TableName = "EntryStat_Athlete_Event_Delegation_Gender";

            //分项目代表团报名表(分项目、分代表团、分性别的运动员人数)
            TableProps.DisplayName = "分项目、分代表团、分性别的运动员人数";

            //报名管理
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
        }

        /// <summary>
        /// Builds the report over all games: it reads the whole athlete table for the summary row
        /// and every event row. With two delegation rows, the result has 5 + 3×2 = 11 columns:
        /// F_Order, F_Name, F_Total, F_Male, F_Female, then F_Total0, F_Male0, F_Female0, F_Total1,
        /// F_Male1, F_Female1. A null ADelegation throws when its Rows property is read.
        /// </summary>
        public string GetCommandText(DataTable ADelegation, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            string sSQL, sFrame;
            int i;

            // For DataType.All the filter is empty. Otherwise " and x.<state column> = n" is
            // appended to every subquery's where clause, with n the enum's integer value. This is
            // why each where clause opens with a real condition, or with 1 = 1 for the plain
            // total, so that the leading "and" has something to join.
            string sState = (AState != DataFlowState2.DataType.All) ? " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)(AState) : "";


            // The summary row has fixed order 0 and the label '合计'. Its counts have no event
            // condition, and the male and female counts compare Gender with the enum values cast
            // to int.
            sSQL = " select 0 as " + Order.FieldName
                + "\n      , '合计' as " + Name.FieldName
                + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n         where 1 = 1 " + sState
                + "\n        ) as " + Total.FieldName
                + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.男) + "\n" + sState
                + "\n        ) as " + Male.FieldName
                + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n         where  x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.女) + "\n" + sState
                + "\n        ) as " + Female.FieldName + "\n";

            // sFrame holds the text built so far, and each loop pass appends the three count
            // columns for delegation row i to it.
            sFrame = sSQL;
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                // The delegation id is read from the Delegation.ID column and written into the SQL
                // as text via ToString, so each row of ADelegation must carry that column, or the
                // DataRow indexer throws. In the summary row these columns filter by delegation
                // and state only, not by event.
                sSQL = sFrame
                    + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                    + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                    + "\n         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                                                            + "\n" + sState
                    + "\n        ) as " + Total.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                    + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                    + "\n         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.男)
                    + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                                                            + "\n" + sState
                    + "\n        ) as " + Male.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                    + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                    + "\n         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.女)
                    + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                                                            + "\n" + sState
                    + "\n        ) as " + Female.FieldName + i.ToString() + "\n";

                sFrame = sSQL;
            }

            // The summary select reads the Game table without a where clause and references none
            // of its columns, so every game row yields identical values. UNION, being distinct,
            // folds them into one summary row; an empty Game table yields no summary row at all.
            sSQL = sFrame + " from " + GameManageIntf.Game.TableName
                + "\n union "
                     + "\n select a." +GameManageIntf.Event.Order.FieldName 
                     + "\n      , a." +GameManageIntf.Event.Name.FieldName + " as "+Name.FieldName
                     + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                     + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                     + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                     + "\n" + sState
                     + "\n        ) as "+Total.FieldName
                     + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                     + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                     + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                                                            + "\n           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.男)
                                                            + "\n" + sState
                     + "\n        ) as " + Male.FieldName
                     + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                     + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                     + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                                                            + "\n           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.女)
                                                            + "\n" + sState
                     + "\n        ) as " + Female.FieldName + "\n";

            // This second pass must walk the rows in the same order as the first, so that column
            // F_Total{i} means the same delegation in the summary row and in the event rows.
            sFrame = sSQL;
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                // These subqueries correlate on a, the current event, and add the literal
                // delegation id, giving counts per event, per delegation and per gender.
                sSQL = sFrame
                       + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                       + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                       + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                                                            + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                                                            + "\n" + sState
                       + "\n        ) as " + Total.FieldName + i.ToString() + "\n"
                       + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                       + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                       + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                                                            + "\n           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.男)
                                                            + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                                                            + "\n" + sState
                       + "\n        ) as " + Male.FieldName + i.ToString() + "\n"
                       + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                       + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                       + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                                                            + "\n           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.女)
                                                            + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                                                            + "\n" + sState
                       + "\n        ) as " + Female.FieldName + i.ToString() + "\n";

                sFrame = sSQL;
            }

            // Alias a is the event row that every correlated subquery in this half refers to.
            sSQL = sFrame + " from " + GameManageIntf.Event.TableName + " a ";
            // Wrapping the union in a derived table lets ORDER BY act on the combined rows. The
            // union takes its column names from the first select, so the event half's unaliased
            // order column is sorted as F_Order, and the summary row's 0 places it ahead of events
            // with a larger order.
            sSQL = " select * from ( " + 
                    sSQL +
                    " ) " +
                    " order by " + Order.FieldName;

            return sSQL;
        }

        /// <summary>
        /// Same shape as the overload above, restricted to one game. The summary total and gender
        /// counts keep only athletes whose GameID matches that game, and the event rows keep only
        /// events of that game. The summary row's per-delegation columns still filter by delegation
        /// and state only.
        /// </summary>
        public string GetCommandText(DataTable ADelegation, int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            string sSQL, sFrame;
            int i;
            
            string sState = (AState != DataFlowState2.DataType.All) ? " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)(AState) : "";

            

            // Here the summary counts correlate with a.ID of the selected game row, so their where
            // clauses open with the GameID condition instead of 1 = 1.
            sSQL = " select 0 as " + Order.FieldName
                + "\n      , '合计' as " + Name.FieldName
                + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n         where x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + ""
                                        + "\n" + sState
                + "\n        ) as " + Total.FieldName
                + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.男)
                + "\n           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + ""
                    + "\n" + sState
                + "\n        ) as " + Male.FieldName
                + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                + "\n         where  x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.女)
                + "\n           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + ""
                    + "\n" + sState
                + "\n        ) as " + Female.FieldName + "\n";

            sFrame = sSQL;
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                // Unlike the total and gender columns above, these delegation columns carry no
                // GameID condition. They count by delegation id and state alone.
                sSQL = sFrame
                    + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                    + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                    + "\n         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                        + "\n" + sState
                    + "\n        ) as " + Total.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                    + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                    + "\n         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.男)
                    + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                        + "\n" + sState
                    + "\n        ) as " + Male.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                    + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                    + "\n         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.女)
                    + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                        + "\n" + sState
                    + "\n        ) as " + Female.FieldName + i.ToString() + "\n";

                sFrame = sSQL;
            }

            // Only the game whose ID equals AGameID supplies the summary row. If no such game
            // exists, the result holds event rows only.
            sSQL = sFrame + " from " + GameManageIntf.Game.TableName + " a "
                + "\n where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID.ToString();
            // The event half is appended directly after the game filter, keeping the same five
            // leading columns so that the union lines up with the summary select.
            sSQL = sSQL
                + "\n union "
                     + "\n select a." + GameManageIntf.Event.Order.FieldName
                     + "\n      , a." + GameManageIntf.Event.Name.FieldName + " as " + Name.FieldName
                     + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                     + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                     + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                        + "\n" + sState
                     + "\n        ) as " + Total.FieldName
                     + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                     + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                     + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                     + "\n           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.男)
                        + "\n" + sState
                     + "\n        ) as " + Male.FieldName
                     + "\n      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                     + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                     + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                     + "\n           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.女)
                        + "\n" + sState
                     + "\n        ) as " + Female.FieldName + "\n";

            sFrame = sSQL;
            // This loop again iterates the delegation rows in the same order, keeping the union's
            // column count and the meaning of each index-suffixed alias equal in both halves.
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                sSQL = sFrame
                       + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                       + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                       + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                        + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                        + "\n" + sState
                       + "\n        ) as " + Total.FieldName + i.ToString() + "\n"
                       + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                       + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                       + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                       + "\n           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.男)
                       + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                        + "\n" + sState
                       + "\n        ) as " + Male.FieldName + i.ToString() + "\n"
                       + "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")"
                       + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
                       + "\n         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + ""
                       + "\n           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + (int)(Game.Foundation.Database.GenderType.DataType.女)
                       + "\n           and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString()
                        + "\n" + sState
                       + "\n        ) as " + Female.FieldName + i.ToString() + "\n";

                sFrame = sSQL;
            }

            // Restricts event rows to events whose GameID is AGameID. The per-event subqueries
            // then count athletes by EventID, with no separate game condition.
            sSQL = sFrame + " from " + GameManageIntf.Event.TableName + " a "
                + "\n where a." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID.ToString();
            // As in the first overload, the union is wrapped so that the final sort on F_Order
            // covers the summary row and all event rows together.
            sSQL = " select * from ( " +
                    sSQL +
                    " ) " +
                    " order by " + Order.FieldName;
            return sSQL;
        }

        /// <summary>
        /// Adds three int params per delegation row, named to match the aliases that GetCommandText
        /// produces for the same row index. ADelegation must therefore supply a ShortName column
        /// here and an ID column for GetCommandText.
        /// </summary>
        public void CreateParams(DataTable ADelegation)
        {
            // Columns are added only while FieldParams holds at most nine entries. Once the count
            // is above nine, later calls add nothing, even if the delegation table has changed.
            if (FieldParams.Count <= 9)
            {
                for (int i = 0; i < ADelegation.Rows.Count; i++)
                {
                    // For row 0 this adds F_Total0 captioned with that delegation's short name,
                    // then F_Male0 captioned 男 and F_Female0 captioned 女.
                    FieldParams.Add(Total.FieldName + i.ToString(), typeof(int), 0, ADelegation.Rows[i][GameManageIntf.Delegation.ShortName.FieldName].ToString(), 4);
                    FieldParams.Add(Male.FieldName + i.ToString(), typeof(int), 0, "男", 4);
                    FieldParams.Add(Female.FieldName + i.ToString(), typeof(int), 0, "女", 4);

                }
            }
        }

    }


}
