/*
 * Builds a report table of athlete counts per delegation, split by gender, and the SQL that fills
 * it. DoCreate names the table, sets its display name and grant code, and registers five columns,
 * which read-only properties expose as FieldParam objects. Each GetCommandText overload returns
 * one SELECT that unions a single total row with one row per delegation. Each row holds three
 * correlated counts over the athlete table: all, male and female. An optional data-flow state
 * narrows every count, and the integer overload confines both the total and the delegation list to
 * one game.
 */
using Synelix.Framework;
using Synelix.Database;
using GameEntryIntf = Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using GameManageIntf = Province.CYSAVEX.GameManage.Database.GameManageIntf;


namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// The generated queries alias their output columns with the FieldParam names registered here,
    /// so the table's columns and the SELECT's columns must keep matching.
    /// </summary>
    public class EntryStat_Athlete_Delegation_Gender_Intf : TableIntf
    {
        /// <summary>
        /// Both GetCommandText overloads read FName, FTotal, FMale, FFemale and Order, so DoCreate
        /// must run before either is called. Until then those fields are null, and reading
        /// FieldName from them would throw.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            TableProps.TableName = "EntryStat_Athlete_Delegation_Gender";
            TableProps.DisplayName = "分代表团、分性别的运动员人数";
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
            // F_Order and F_Name are also written as literal aliases in each total row, so
            // renaming either column here also needs those literals changed.
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "代表团", 4);
            FTotal = FieldParams.Add("F_Total", typeof(int), 0, "合计", 4);
            FMale = FieldParams.Add("F_Male", typeof(int), 0, "男", 4);
            FFemale = FieldParams.Add("F_Female", typeof(int), 0, "女", 4);
        }

        private FieldParam FOrder;
        public FieldParam Order
        {
            get { return FOrder; }
        }

        private FieldParam FName;
        public FieldParam Name
        {
            get { return FName; }
        }

        private FieldParam FTotal;
        public FieldParam Total
        {
            get { return FTotal; }
        }

        private FieldParam FMale;
        public FieldParam Male
        {
            get { return FMale; }
        }

        private FieldParam FFemale;
        public FieldParam Female
        {
            get { return FFemale; }
        }

        /// <summary>
        /// Counts athletes across every game. The total row has no game condition, and the
        /// delegation branch lists delegations from all games. AState defaults to All, which adds
        /// no state condition.
        /// </summary>
        public string GetCommandText(DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            string sWhereOfState;
            // A state other than All becomes an extra AND on the athlete alias x, appended to
            // every count subquery. For a state whose integer value is 2, the text is " and x." +
            // state column + " = 2". Each WHERE it follows must already hold a condition, which is
            // why the first total subquery uses "where 1 = 1".
            if (AState != DataFlowState2.DataType.All)
                sWhereOfState = " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState;
            else
                sWhereOfState = "";

            // The first branch's aliases name the columns of the derived table a. That is why the
            // outer ORDER BY on Order's field name works, and why the delegation branch's
            // Delegation.Order value lands in F_Order. The total row is fixed at order 0 with the
            // label 合计, so it sorts ahead of any delegation whose order is above 0. Gender
            // conditions write the enum values cast to int as literals. UNION without ALL merges
            // rows that are identical in every column.
            return " select * " +
                "from ( " +

                //总计。
                " select 0 as F_Order \n" +
                "      , '合计' as F_Name \n" +
                "      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where 1 = 1 " + sWhereOfState +
                "\n        ) as " + FTotal.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString() + "\n" +
                sWhereOfState +
                "\n        ) as " + FMale.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString() + "\n" +
                sWhereOfState +
                "\n        ) as " + FFemale.FieldName +
                "\n        from " + GameManageIntf.Game.TableName +

                //分代表团。
                " union" +
                "  select a." + GameManageIntf.Delegation.Order.FieldName +
                "\n      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + FName.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                 sWhereOfState +
                "\n        ) as " + FTotal.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString() + "\n" +
                sWhereOfState +
                "\n        ) as " + FMale.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString() + "\n" +
                sWhereOfState +
                "\n        ) as " + FFemale.FieldName +
                "\n from " + GameManageIntf.Delegation.TableName + " a " +
                "\n ) a " +
                " order by a." + Order.FieldName;
        }

        /// <summary>
        /// Restricts the report to one game. The total row comes from the game row whose ID equals
        /// AGameID, and the delegation branch lists only delegations whose game ID equals AGameID.
        /// If no game has that ID, the total row is absent and only matching delegations, if any,
        /// are returned.
        /// </summary>
        public string GetCommandText(int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            // Same state condition as in the first overload. An empty string for All leaves each
            // WHERE ending at its last real condition.
            string sWhereOfState;
            if (AState != DataFlowState2.DataType.All)
                sWhereOfState = " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState;
            else
                sWhereOfState = "";

            // In the total row, every count is correlated to game alias a, so for AGameID 7 each
            // subquery counts athletes whose game ID equals 7. The per-delegation counts match
            // athletes on delegation ID only, with the state condition added when one is given.
            // AGameID is an int and is written into the text as its decimal digits in both WHERE
            // clauses. The ORDER BY again uses Order's field name on the outer alias a.
            return " select * " +
                "from ( " +

                //总计。
                " select 0 as F_Order \n" +
                "      , '合计' as F_Name \n" +
                "      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
                sWhereOfState +
                "\n        ) as " + FTotal.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString() +
                "\n            and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
                sWhereOfState +
                "\n        ) as " + FMale.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString() +
                "\n            and x." + GameEntryIntf.Athlete.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
                sWhereOfState +
                "\n        ) as " + FFemale.FieldName +
                "\n        from " + GameManageIntf.Game.TableName + " a " +
                "\n        where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID.ToString() +

                //分代表团。
                "\n union" +
                "  select a." + GameManageIntf.Delegation.Order.FieldName +
                "\n      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + FName.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                sWhereOfState +
                "\n        ) as " + FTotal.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.男).ToString() + "\n" +
                sWhereOfState +
                "\n        ) as " + FMale.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.Athlete.TableName + " x " +
                "          where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName +
                "\n            and x." + GameEntryIntf.Athlete.Gender.FieldName + " = " + ((int)Game.Foundation.Database.GenderType.DataType.女).ToString() + "\n" +
                sWhereOfState +
                "\n        ) as " + FFemale.FieldName +
                "\n from " + GameManageIntf.Delegation.TableName + " a " +
                "\n where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID.ToString() +
                "\n ) a " +
                " order by a." + Order.FieldName;
        }
    }
}
