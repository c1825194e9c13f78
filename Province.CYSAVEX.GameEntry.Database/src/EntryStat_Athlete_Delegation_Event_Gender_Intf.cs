/*
 * Builds the SQL and column definitions for an athlete-entry statistics table. The result has one
 * totals row followed by one row per delegation, each with overall, male and female athlete counts
 * plus the same three counts for every row of a caller-supplied event table. DoCreate registers
 * the five fixed columns, CreateParams appends three columns per event, and either GetCommandText
 * overload returns one SELECT that unions the totals row with the delegation rows and sorts them
 * by order. The SQL and the extra columns both name per-event values by suffixing the event's row
 * index, so both must be given the same event table in the same row order.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 参赛情况统计：分代表团、分项目、分性别的运动员人数
    /// </summary>
    public class EntryStat_Athlete_Delegation_Event_Gender_Intf : TableIntf
    {
        /// <summary>
        /// Column definitions created in DoCreate; they stay null until it runs. The properties
        /// below expose them so the SQL builders and CreateParams can read each one's FieldName.
        /// </summary>
        private FieldParam FName;
        private FieldParam FOrder;
        private FieldParam FTotal;
        private FieldParam FMale;
        private FieldParam FFemale;

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam Order
        {
        	get { return FOrder; }
        }

        public FieldParam Total
		{
			get { return FTotal; }
		}

		public FieldParam Male 
		{
			get { return FMale; }
		}

		public FieldParam Female
		{
			get { return FFemale; }
		}

        /// <summary>
        /// Runs the base setup first, then registers the fixed columns (order, delegation name,
        /// total, male, female) and sets the table name, display caption and the grant code taken
        /// from GameEntryIntf.GrantCode.EntryStat.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            // GetCommandText later uses each parameter's FieldName as a SELECT alias, so renaming
            // a column here renames the matching result column as well.
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "代表团", 4);
            FTotal = FieldParams.Add("F_Total", typeof(int), 0, "合计", 4);
            FMale = FieldParams.Add("F_Male", typeof(int), 0, "男", 4);
            FFemale = FieldParams.Add("F_Female", typeof(int), 0, "女", 4);

            TableProps.TableName = "EntryStat_Athlete_Delegation_Event_Gender";
            TableProps.DisplayName = "分代表团、分项目、分性别的运动员人数";
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
        }

        /// <summary>
        /// Returns the statistics query limited to game AGameID. Each AEvent row, read through its
        /// Event ID column, adds one set of columns. AState, unless All, keeps only athletes whose
        /// State equals its integer value. With two event rows, each result row has the 5 fixed
        /// columns plus the Total, Male and Female field names suffixed 0 and 1, which makes 11
        /// columns.
        /// </summary>
        public string GetCommandText(DataTable AEvent, int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            // li collects the totals branch and lw the delegation branch; the two are joined by
            // UNION at the end.
            string lw, li;
            int i, j;
            string lState;
            // lState is appended after the other conditions in every subquery, so it begins with "
            // and". With All it is empty and adds only a blank line.
            if (AState != DataFlowState2.DataType.All)
                lState = string.Format(" and x.{0} = {1}", GameEntryIntf.Athlete.State.FieldName, (Int32)AState);
            else
                lState = "";
            // 合计
            li = " select 0 as " + Order.FieldName + "\n" +
            "      , '合计' as " + Name.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
            lState + "\n" +
            "        ) as " + Total.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 1 + "\n" +
            "           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
            lState + "\n" +
            "        ) as " + Male.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 0 + "\n" +
            "           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
            lState + "\n" +
            "        ) as " + Female.FieldName + "\n";
            // Adds three counts per event row to the totals branch: all athletes, Gender 1
            // athletes and Gender 0 athletes with that event ID in this game. Gender 1 fills the
            // Male column and 0 the Female column, as in the fixed totals above. The event ID is
            // copied into the SQL as the text of the row's ID value.
            for (i = 0; i < AEvent.Rows.Count; i++)
            {
                li = li +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                "           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
                lState + "\n" +
                "        ) as " + Total.FieldName + i.ToString() + "\n" +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 1 + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                "           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
                lState + "\n" +
                "        ) as " + Male.FieldName + i.ToString() + "\n" +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 0 + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                "           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
                lState + "\n" +
                "        ) as " + Female.FieldName + i.ToString() + "\n";
            }
            // The totals branch reads the Game row whose ID is AGameID, and its subqueries
            // correlate on that row through alias a. Its Order is fixed at 0 and its Name at '合计'.
            // If no such game row exists, no totals row is produced.
            li = li +
            " from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.TableName + " a \n" +
            " where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n";
            // 代表团
            lw = " select a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.Order.FieldName + "\n" +
            "      , a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + " as " + Name.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
            lState + "\n" +
            "        ) as " + Total.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
            "           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 1 + "\n" +
            lState + "\n" +
            "        ) as " + Male.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
            "           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 0 + "\n" +
            lState + "\n" +
            "        ) as " + Female.FieldName + "\n";
            // Adds the same per-event counts to each delegation row, correlated on the athlete's
            // DelegationID instead of GameID. Index j runs like i above, so both branches emit the
            // same columns in the same order, which UNION needs because it matches columns by
            // position.
            for (j = 0; j < AEvent.Rows.Count; j++)
            {
                lw = lw +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[j][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                lState + "\n" +
                "        ) as " + Total.FieldName + j.ToString() + "\n" +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 1 + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[j][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                lState + "\n" +
                "        ) as " + Male.FieldName + j.ToString() + "\n" +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 0 + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[j][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                lState + "\n" +
                "        ) as " + Female.FieldName + j.ToString() + "\n";
            }
            // Delegation rows cover every delegation of game AGameID. Each row is named by the
            // delegation's ShortName and carries the delegation's own Order value.
            lw = lw +
            " from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + " a \n" +
            " where a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + "\n"
            ;
            // Wraps both branches in one SELECT sorted by the order column. The totals row's order
            // of 0 places it ahead of any delegation whose order is above 0, and UNION drops rows
            // that are identical in every column.
            li = " select * from ( " + li + " union \n" + lw + " )  order by " + Order.FieldName;
            return li;
        }

        /// <summary>
        /// Same query without any game filter. Totals and delegation counts cover athletes of all
        /// games, and every delegation in the table is listed.
        /// </summary>
        public string GetCommandText(DataTable AEvent, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            string lw, li;
            int i, j;
            string lState;
            if (AState != DataFlowState2.DataType.All)
                lState = string.Format(" and x.{0} = {1}", GameEntryIntf.Athlete.State.FieldName, (Int32)AState);
            else
                lState = "";
            // 合计
            li = " select 0 as " + Order.FieldName + "\n" +
            "      , '合计' as " + Name.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where 1 = 1\n" +
            lState + "\n" +
            "        ) as " + Total.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 1 + "\n" +
            lState + "\n" +
            "        ) as " + Male.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 0 + "\n" +
            lState + "\n" +
            "        ) as " + Female.FieldName + "\n";
            // The fixed totals above use "where 1 = 1" so that lState, which begins with " and",
            // still forms a valid condition when it is the only filter. In this loop lState comes
            // before the event condition, which gives the same filter in a different order.
            for (i = 0; i < AEvent.Rows.Count; i++)
            {
                li = li +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                lState + "\n" +
                "        ) as " + Total.FieldName + i.ToString() + "\n" +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 1 + "\n" +
                lState + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                "        ) as " + Male.FieldName + i.ToString() + "\n" +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 0 + "\n" +
                lState + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                "        ) as " + Female.FieldName + i.ToString() + "\n";
            }
            // These totals subqueries are not correlated with the Game table, so every Game row
            // yields identical values and UNION merges them into one totals row. If the Game table
            // is empty, no totals row is returned.
            li = li +
            " from " + GameManageIntf.Game.TableName + "\n";
            // 代表团
            lw = " select a." + GameManageIntf.Delegation.Order.FieldName + "\n" +
            "      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + Name.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
            lState + "\n" +
            "        ) as " + Total.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
            "           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 1 + "\n" +
            lState + "\n" +
            "        ) as " + Male.FieldName + "\n" +
            "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
            "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
            "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
            "           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 0 + "\n" +
            lState + "\n" +
            "        ) as " + Female.FieldName + "\n";
            // Per-event counts for each delegation, suffixed with j so they line up by position
            // with the totals branch.
            for (j = 0; j < AEvent.Rows.Count; j++)
            {
                lw = lw +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                lState + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[j][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                "        ) as " + Total.FieldName + j.ToString() + "\n" +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 1 + "\n" +
                lState + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[j][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                "        ) as " + Male.FieldName + j.ToString() + "\n" +
                "      , (select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "         from " + GameEntryIntf.Athlete.TableName + " x \n" +
                "         where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "           and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + 0 + "\n" +
                lState + "\n" +
                "           and x." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEvent.Rows[j][GameManageIntf.Event.ID.FieldName].ToString() + "\n" +
                "        ) as " + Female.FieldName + j.ToString() + "\n";
            }
            // No WHERE clause here, so every row of the delegation table is listed, whatever its
            // game.
            lw = lw +
            " from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + " a "
            ;
            // Union and ordering behave as in the game-limited overload, with the totals row at
            // order 0.
            li = " select * from ( " + li + " union \n" + lw + " )  order by " + Order.FieldName;
            return li;
        }

        /// <summary>
        /// Appends the per-event result columns to match the aliases GetCommandText produces. For
        /// event row i, these are the Total, Male and Female field names with suffix i, captioned
        /// with the event's Name, 男 and 女. Call it with the same event table, in the same row
        /// order, as the query.
        /// </summary>
        public void CreateParams(DataTable AEvent)
        {
            // Columns are added only while the collection holds nine parameters or fewer; once it
            // holds more, the call changes nothing.
            if (FieldParams.Count <= 9)
            {
                for (int i = 0; i < AEvent.Rows.Count; i++)
                {
                    FieldParams.Add(Total.FieldName + i.ToString(), typeof(Int32), 0, AEvent.Rows[i][GameManageIntf.Event.Name.FieldName].ToString(), 4);
                    FieldParams.Add(Male.FieldName + i.ToString(), typeof(Int32), 0, "男", 4);
                    FieldParams.Add(Female.FieldName + i.ToString(), typeof(Int32), 0, "女", 4);
                }
            }
        }

    }
}
