/*
 * Builds a report table of team-member entry counts split by delegation, by event and by gender,
 * and the SQL that fills it. DoCreate registers five fixed columns (order, name, total, male,
 * female) and sets the table's name, display name and grant code. GetCommandText takes a DataTable
 * of events and builds one query: a grand-total row, then one row per delegation, each with
 * overall counts and a total/male/female triple for every event; its second overload limits both
 * parts to one game. CreateParams adds column definitions for those per-event triples, so it and
 * GetCommandText must be given the same event table in the same row order.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 分代表团、分项目、分性别的报名统计表
    /// </summary>
    public class EntryStat_TeamMember_Delegation_Event_Gender_Intf : TableIntf
    {
        /// <summary>
        /// Assigned only in DoCreate, like the other four FieldParam fields below, so it stays null
        /// until DoCreate has run.
        /// </summary>
        private FieldParam FName;
        /// <summary>
        /// 名称
        /// </summary>
        public FieldParam Name
        {
            // GetCommandText reads FieldName from this property to alias the name column, so it
            // depends on DoCreate having assigned FName first.
            get { return FName; }
        }


        /// <summary>
        /// Holds the sort key column; the grand-total row gets 0 here and each delegation row gets
        /// its own order value.
        /// </summary>
        private FieldParam FOrder;
        /// <summary>
        /// 次序
        /// </summary>
        public FieldParam Order
        {
            // Used both as the alias of the first select column and as the ORDER BY key of the
            // outer query in both GetCommandText overloads.
            get { return FOrder; }
        }

        /// <summary>
        /// Base column for overall counts; CreateParams and GetCommandText append an event index to
        /// its FieldName to name the per-event total columns.
        /// </summary>
        private FieldParam FTotal;
        /// <summary>
        /// 总计
        /// </summary>
        public FieldParam Total
        {
            // With AEvent holding two rows, this name plus "0" and "1" gives the two per-event
            // total aliases, next to the unsuffixed overall total.
            get { return FTotal; }
        }

        /// <summary>
        /// Base column for male counts; per-event male columns use its FieldName with the event
        /// index appended.
        /// </summary>
        private FieldParam FMale;
        /// <summary>
        /// 男
        /// </summary>
        public FieldParam Male
        {
            // Returned as-is; GetCommandText uses its FieldName as the alias for male counts, with
            // or without an event index suffix.
            get { return FMale; }
        }

        /// <summary>
        /// Base column for female counts; per-event female columns use its FieldName with the event
        /// index appended.
        /// </summary>
        private FieldParam FFemale;
        /// <summary>
        /// 女
        /// </summary>
        public FieldParam Female
        {
            // Returned as-is; GetCommandText uses its FieldName as the alias for female counts,
            // with or without an event index suffix.
            get { return FFemale; }
        }

        /// <summary>
        /// Registers the five fixed columns in the same order as the first five select columns of
        /// GetCommandText, then sets the static table properties.
        /// </summary>
        protected override void DoCreate()
        {
            // Runs the base setup before the fields are added, so any parameters the base adds
            // come ahead of these five.
            base.DoCreate();
            //动态
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            //动态
            FName = FieldParams.Add("F_Name", typeof(string), 0, "代表团", 4);
            // The three count columns are integers, matching the count(...) subqueries that fill
            // them.
            FTotal = FieldParams.Add("F_Total", typeof(int), 0, "合计", 4);
            // Caption is the plain gender label; per-event male columns added later by
            // CreateParams reuse the same caption.
            FMale = FieldParams.Add("F_Male", typeof(int), 0, "男", 4);
            // Caption is the plain gender label; per-event female columns added later by
            // CreateParams reuse the same caption.
            FFemale = FieldParams.Add("F_Female", typeof(int), 0, "女", 4);


            //static
            TableProps.TableName = "EntryStat_TeamMember_Delegation_Event_Gender";
            // The display name differs from the class summary in saying the counts are of team
            // staff members.
            TableProps.DisplayName = "分代表团、分项目、分性别的队部人员数";
            // Access to this table is tied to the entry-statistics grant code defined on
            // GameEntryIntf.
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
        }

        /// <summary>
        /// 取得最终SQL
        /// </summary>
        /// <param name="AEvent">大项dataTable</param>
        /// <param name="AState">状态</param>
        public string GetCommandText(System.Data.DataTable AEvent, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            // Returns a SQL string for all games: a grand-total row taken from the game table and
            // combined by UNION with one row per delegation, every count a correlated subquery
            // over the team-member table aliased x. Columns are order, name, total, male, female,
            // then for each AEvent row i the columns total+i, male+i and female+i. Event IDs and
            // the state value are written straight into the text rather than passed as parameters.
            string all;

            // Shared loop index for both event loops; the same i produces the column suffixes in
            // each half of the UNION, which keeps their column lists aligned.
            int i;

            // State filter appended to every subquery; it begins with " and", so it must always
            // follow an existing condition.
            string sWhere;
            // When a specific state is asked for, its enum value is cast to int and written into
            // the text, e.g. an underlying value of 2 gives " and x.<state field> = 2"; with All
            // the filter is empty and members in every state are counted.
            if (AState != DataFlowState2.DataType.All)
                sWhere = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)AState;
            else
                sWhere = "";

            #region all

            // Grand-total row: its order is the constant 0 and its name the literal '合计'. The
            // first count uses "where 1 = 1" so the state filter's leading " and" has a condition
            // to follow; the male and female counts compare Gender with the enum's int value.
            all = " select 0 as " + Order.FieldName
                + "\n      , '合计' as " + Name.FieldName
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where 1 = 1 "
                            + sWhere
                        + "\n        ) as " + Total.FieldName

                //男
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString()
                            + "\n" + sWhere
                        + "\n        ) as " + Male.FieldName

                //女
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString()
                            + "\n" + sWhere
                        + "\n        ) as " + Female.FieldName

                + "\n";
            // One total/male/female triple per event row, each filtered by that row's event ID;
            // with an empty AEvent the query has only the five fixed columns.
            for (i = 0; i < AEvent.Rows.Count; i++)
            {
                // The event ID is read from the row by the Event ID field name and turned into
                // text with ToString, so it is written unquoted into the SQL.
                all += "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                            + "\n" + sWhere
                        + "\n        ) as " + Total.FieldName + i.ToString()
                        //男
                        + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                            + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                            + "\n         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString()
                                + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                                + "\n" + sWhere
                            + "\n        ) as " + Male.FieldName + i.ToString()
                    //女
                        + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                            + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                            + "\n         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString()
                                + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                                + "\n" + sWhere
                            + "\n        ) as " + Female.FieldName + i.ToString()

                    + "\n";
            }
            #endregion

            #region deleg
            // Closes the grand-total select over the game table, then starts the delegation half.
            // UNION drops duplicate rows and takes its column names from the first select, so the
            // unaliased delegation order column appears under the order alias. Delegation
            // subqueries are correlated on x.DelegationID = a.ID.
            all += " from " + GameManageIntf.Game.TableName
                +"\n union " 
                + "\n select a." + GameManageIntf.Delegation.Order.FieldName
                + "\n      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + Name.FieldName
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                            + "\n" + sWhere
                        + "\n        ) as " + Total.FieldName
                //男
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString()
                        + "\n" + sWhere
                        + "\n        ) as " + Male.FieldName
                //女
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString()
                        + "\n" + sWhere
                        + "\n        ) as " + Female.FieldName

                + "\n";
            // Must iterate the same AEvent rows in the same order as the first loop; otherwise the
            // two halves of the UNION would differ in column count or match events to the wrong
            // columns.
            for (i = 0; i < AEvent.Rows.Count; i++)
            {
                // Each per-event count here has both the delegation and the event condition, so a
                // cell counts the members of one delegation in one event.
                all += "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                        + "\n" + sWhere
                        + "\n        ) as " + Total.FieldName + i.ToString()
                //男
                        + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                            + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                            + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                            + "\n           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString()
                            + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                            + "\n" + sWhere
                            + "\n        ) as " + Male.FieldName + i.ToString()
                //女
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                    + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                    + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                    + "\n           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString()
                    + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                    + "\n" + sWhere
                    + "\n        ) as " + Female.FieldName + i.ToString()
                  + "\n";
            }

            // Covers every delegation row with no game filter; compare the AGameID overload, which
            // restricts this to one game.
            all += " from " + GameManageIntf.Delegation.TableName + " a ";
            #endregion
            // Wraps the UNION so the whole result can be sorted by order; the total row (0) comes
            // before every delegation whose order is greater than 0.
            all = " select * from ( " + all + " ) "
                + " order by " + Order.FieldName;

            // The caller runs this text itself; column names only line up with this table's fields
            // if CreateParams was given the same AEvent.
            return all;
        }

        /// <summary>
        /// 取得最终SQL
        /// </summary>
        /// <param name="AEvent">大项dataTable</param>
        /// <param name="AGameID">比赛id</param>
        /// <param name="AState">状态</param>
        public string GetCommandText(System.Data.DataTable AEvent, int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            // Same shape as the other overload, but scoped to the game AGameID: the total row
            // comes from the game row with that ID, and its counts join team members to
            // delegations (x1) whose game ID matches that row, so only members of that game's
            // delegations are counted.
            string all;

            // Used by both event loops below so that the column suffixes match between the two
            // halves of the UNION.
            int i;

            // Built exactly as in the other overload and appended after the last join condition of
            // each subquery.
            string sWhere;
            // The state's enum value is cast to int and inlined; All leaves the filter empty.
            if (AState != DataFlowState2.DataType.All)
                sWhere = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)AState;
            else
                sWhere = "";

            #region all

            // The game table is aliased a here, so every total-row subquery can correlate x1's
            // game ID to a.ID, and the filter on AGameID below reduces this to a single game row.
            all = " select 0 as " + Order.FieldName
                + "\n      , '合计' as " + Name.FieldName
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n            , " + GameManageIntf.Delegation.TableName + " x1 "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName
                            + "\n" + sWhere
                        + "\n        ) as " + Total.FieldName

                //男
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n            , " + GameManageIntf.Delegation.TableName + " x1 "
                        + "\n         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString()
                        + "\n           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName
                            + "\n" + sWhere
                        + "\n        ) as " + Male.FieldName

                //女
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n            , " + GameManageIntf.Delegation.TableName + " x1 "
                        + "\n         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString()
                        + "\n           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName
                            + "\n" + sWhere
                        + "\n        ) as " + Female.FieldName

                + "\n";
            // One triple per event, each joining through x1 so it counts only this game's members
            // entered in that event.
            for (i = 0; i < AEvent.Rows.Count; i++)
            {
                // The condition on the event ID comes before the delegation join here, but the
                // order of ANDed conditions does not change the result.
                all += "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n            , " + GameManageIntf.Delegation.TableName + " x1 "
                        + "\n         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                        + "\n           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName
                            + "\n" + sWhere
                        + "\n        ) as " + Total.FieldName + i.ToString()
                        //男
                        + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                            + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                            + "\n            , " + GameManageIntf.Delegation.TableName + " x1 "
                            + "\n         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString()
                            + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                            + "\n           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName
                            + "\n           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName
                            + "\n" + sWhere
                        + "\n        ) as " + Male.FieldName + i.ToString()
                    //女
                    + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n            , " + GameManageIntf.Delegation.TableName + " x1 "
                        + "\n         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString()
                        + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                        + "\n           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName
                            + "\n" + sWhere
                        + "\n        ) as " + Female.FieldName + i.ToString()

                    + "\n";
            }
            #endregion

            #region deleg

            // Limits the total row to the game whose ID is AGameID; if no game has that ID, the
            // total row is missing and only delegation rows remain.
            all += " from " + GameManageIntf.Game.TableName + " a "
                + "\n where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID
                +"\n union " 

                + "\n select a." + GameManageIntf.Delegation.Order.FieldName
                    + "\n      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + Name.FieldName
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                            + "\n" + sWhere
                        + "\n        ) as " + Total.FieldName
                //男
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString()
                        + "\n" + sWhere
                        + "\n        ) as " + Male.FieldName
                //女
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString()
                        + "\n" + sWhere
                        + "\n        ) as " + Female.FieldName

                + "\n";
            // Must walk AEvent in the same order as the first loop so that the per-event column
            // names and counts line up across the UNION.
            for (i = 0; i < AEvent.Rows.Count; i++)
            {
                // Delegation counts need no join to a game, since each delegation row selected
                // below already belongs to AGameID.
                all += "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                        + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                        + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                        + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                        + "\n" + sWhere
                        + "\n        ) as " + Total.FieldName + i.ToString()
                //男
                        + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                            + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                            + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                            + "\n           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString()
                            + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                            + "\n" + sWhere
                            + "\n        ) as " + Male.FieldName + i.ToString()
                //女
                + "\n      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")"
                    + "\n         from " + GameEntryIntf.TeamMember.TableName + " x "
                    + "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName
                    + "\n           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString()
                    + "\n           and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
                    + "\n" + sWhere
                    + "\n        ) as " + Female.FieldName + i.ToString()
                  + "\n";
            }

            // Selects only the delegations of the requested game; AGameID is an int, so it is
            // written into the text as a number.
            all += " from " + GameManageIntf.Delegation.TableName + " a "
                + "\n where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID
                + "\n";
            #endregion
            // Sorts the combined rows by the order column, as in the other overload.
            all = " select * from ( " + all + " ) "
                + " order by " + Order.FieldName;

            // Returned for the caller to run; the per-event column names must have been registered
            // through CreateParams with the same AEvent.
            return all;
        }


        /// <summary>
        /// 创建fieldParams
        /// </summary>
        public void CreateParams(System.Data.DataTable AEvent)
        {
            //判断已有param个数
            if (FieldParams.Count <= 9)
            {
                // Adds three integer columns per event, named like the aliases in GetCommandText.
                // The Count <= 9 check stops a repeat call once enough columns exist; with an
                // empty AEvent nothing is added and the check stays open for the next call.
                for (int i = 0; i < AEvent.Rows.Count; i++)
                {
                    // The per-event total column gets the event's name as its caption, read from
                    // the row by the Event Name field name.
                    FieldParams.Add(Total.FieldName + i.ToString(), typeof(int), 0, AEvent.Rows[i][GameManageIntf.Event.Name.FieldName].ToString(), 4);
                    // Male column for event i; its name matches the male+i alias that
                    // GetCommandText writes for the same row index.
                    FieldParams.Add(Male.FieldName + i.ToString(), typeof(int), 0, "男", 4);
                    // Female column for event i; its name matches the female+i alias that
                    // GetCommandText writes for the same row index.
                    FieldParams.Add(Female.FieldName + i.ToString(), typeof(int), 0, "女", 4);
                }
            }
        }

    }
}
