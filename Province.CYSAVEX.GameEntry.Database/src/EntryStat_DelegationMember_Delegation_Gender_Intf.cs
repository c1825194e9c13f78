/*
 * Counts delegation members per delegation and by gender, and builds the SQL that returns those
 * counts. DoCreate sets the table name, display name and permission code, then registers five
 * columns in FieldParams; each column's FieldParam is kept in a private field and exposed through
 * a getter. Both GetCommandText overloads use those getters' FieldName values as column aliases
 * and as the sort key, so DoCreate must have run before either overload is called. Each query
 * returns one total row and one row per delegation, with an optional member-state filter; the
 * second overload also limits the rows to one game.
 */
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    //*******************************************************
    //分代表团、分性别的团部人员数
    //*******************************************************
    public class EntryStat_DelegationMember_Delegation_Gender_Intf : TableIntf
    {
        //创建
        protected override void DoCreate()
        {
            base.DoCreate();

            //设置数据表属性
            TableProps.TableName = "EntryStat_DelegationMember_Delegation_Gender";
            TableProps.DisplayName = "分代表团、分性别的团部人员数";
            // The table is tied to the EntryStat permission code held on GameEntryIntf.
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;

            //表字段定义（一定要全部定义，Count 属性才是正确的）
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            // These five columns match, by name and order, the columns the GetCommandText queries
            // return. F_Name holds the literal total label on the total row and the delegation
            // short name on every other row.
            FName = FieldParams.Add("F_Name", typeof(string), 0, "代表团", 4);
            FTotal = FieldParams.Add("F_Total", typeof(int), 0, "合计", 4);
            // Male counts members whose gender value is 1 and Female counts those whose value is
            // 0. Total counts every member, so it is larger than Male plus Female when other
            // gender values are stored.
            FMale = FieldParams.Add("F_Male", typeof(int), 0, "男", 4);
            FFemale = FieldParams.Add("F_Female", typeof(int), 0, "女", 4);
        }

        /// <summary>
        /// Each backing field stays null until DoCreate assigns it. The matching property, and any
        /// GetCommandText call that reads its FieldName, therefore depend on DoCreate having run
        /// first.
        /// </summary>
        private FieldParam FOrder;
        /// <summary>
        /// The outer ORDER BY in both queries sorts on this column's name.
        /// </summary>
        public FieldParam Order
        {
            get { return FOrder; }
        }
        private FieldParam FName;
        /// <summary>
        /// This FieldName is the alias for the delegation short name in the per-delegation branch.
        /// The total branch writes F_Name literally instead.
        /// </summary>
        public FieldParam Name
        {
            get { return FName; }
        }
        /// <summary>
        /// The Total, Male and Female FieldNames become the aliases of the count subqueries in both
        /// branches of each query.
        /// </summary>
        private FieldParam FTotal;
        //合计
        public FieldParam Total
        {
            get { return FTotal; }
        }
        private FieldParam FMale;
        //男
        public FieldParam Male
        {
            get { return FMale; }
        }
        private FieldParam FFemale;
        //女
        public FieldParam Female
        {
            get { return FFemale; }
        }

        //SQL 定义
        //查询全部记录
        public string GetCommandText(DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            //待审状态
            string State = AState != DataFlowState2.DataType.All ? " and x." + GameEntryIntf.DelegationMember.State.FieldName +
                " = " + ((int)AState).ToString() : "";

            // Builds the union of a total row and per-delegation rows across every game. The total
            // row takes F_Order 0 and the literal label, and its three subqueries count all
            // members, members with gender 1 and members with gender 0. Its 1 = 1 condition lets
            // the optional State clause, which starts with "and", be appended. This row is
            // selected from the Game table, so it is produced once per game row; UNION then
            // collapses those identical copies into one row. If the Game table is empty, the total
            // row is absent. Each delegation row repeats the three counts, filtered by that
            // delegation's ID.
            return " select * from (" +

                "  select 0 as F_Order \n" +
                "      , '合计' as F_Name \n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where 1 = 1 \n" + State + "\n" +
                "        ) as " + Total.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + 1.ToString() + "\n" + State + "\n" +
                "        ) as " + Male.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + 0.ToString() + "\n" + State + "\n" +
                "        ) as " + Female.FieldName + "\n" +

                "        from " + GameManageIntf.Game.TableName + 

                " union " +

                " select a." + GameManageIntf.Delegation.Order.FieldName + "\n" +
                "      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + Name.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" + State + "\n" +
                "        ) as " + Total.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "            and x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + 1.ToString() + "\n" + State + "\n" +
                "        ) as " + Male.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "            and x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + 0.ToString() + "\n" + State + "\n" +
                "        ) as " + Female.FieldName + "\n" +

                " from " + GameManageIntf.Delegation.TableName + " a \n" +

                " ) a " +

                " order by a." + Order.FieldName;
        }

        //查询全部记录
        public string GetCommandText(int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            //待审状态
            string State = AState != DataFlowState2.DataType.All ? " and x." + GameEntryIntf.DelegationMember.State.FieldName +
                " = " + ((int)AState).ToString() : "";

            // Builds the same union, limited to game AGameID. The total row comes from that game's
            // own Game row, and its subqueries join members to delegations x1 whose GameID equals
            // that game's ID, so it counts only that game's members. If no Game row has that ID,
            // the total row is missing but the delegation rows still appear, because they are
            // filtered by the delegation's own GameID. Ordering uses F_Order, the column name set
            // by the total branch, so the total row (order 0) comes before any delegation whose
            // order is above 0. For example, if AState casts to 2, each subquery gains " and
            // x.<state field> = 2".
            return " select * from (" +

                "  select 0 as F_Order \n" +
                "      , '合计' as F_Name \n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "              , " + GameManageIntf.Delegation.TableName + " x1 \n" +
                "          where x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "            and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" + State + "\n" +
                "        ) as " + Total.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "              , " + GameManageIntf.Delegation.TableName + " x1 \n" +
                "          where x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + 1.ToString() + "\n" +
                "            and x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "            and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" + State + "\n" +
                "        ) as " + Male.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "              , " + GameManageIntf.Delegation.TableName + " x1 \n" +
                "          where x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + 0.ToString() + "\n" +
                "            and x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "            and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" + State + "\n" +
                "        ) as " + Female.FieldName + "\n" +

                "        from " + GameManageIntf.Game.TableName + " a \n" +
                "        where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n" +
                
                " union " +

                " select a." + GameManageIntf.Delegation.Order.FieldName + "\n" +
                "      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + Name.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" + State + "\n" +
                "        ) as " + Total.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "            and x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + 1.ToString() + "\n" + State + "\n" +
                "        ) as " + Male.FieldName + "\n" +
                "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x " +
                "          where x." + GameEntryIntf.DelegationMember.DelegationID.FieldName +
                " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                "            and x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = " + 0.ToString() + "\n" + State + "\n" +
                "        ) as " + Female.FieldName + "\n" +

                " from " + GameManageIntf.Delegation.TableName + " a \n" +
                        "        where " + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + "\n" +

                " ) a " +

                " order by a." + Order.FieldName;
        }

    }
}
