/*
 * Builds SQL text for a statistics table that counts team-member rows by event, delegation and
 * gender, and declares the output columns that the result set is read into. DoCreate registers
 * five fixed columns: order, name, total, male and female. CreateParams adds three more columns
 * for each row of a delegation DataTable. Both GetCommandText overloads produce a union of two
 * parts, sorted by order: one summary row with order 0 labelled 合计, and one row per event. For
 * every delegation they add total, gender-1 and gender-0 counts whose aliases end in the
 * delegation's row index. Pass the same delegation table, in the same row order, to CreateParams
 * and GetCommandText, so that each suffixed column gets the right delegation's label.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// summary
    /// type: Table
    /// DisplayName: 统计－分项目、分代表团、分性别的队部人员数
    /// TableName: EntryStat_TeamMember_Event_Delegation_Gender
    /// GrantCode: GameEntryIntf.GrantCode.EntryStat
    /// /summary
    public class EntryStat_TeamMember_Event_Delegation_Gender_Intf: TableIntf
    {
        /// <summary>
        /// Backing field for Name; it is assigned in DoCreate and stays null until DoCreate has
        /// run, so the getter returns null before that.
        /// </summary>
        private FieldParam FName;
        /// summary
        /// type: field
        /// DisplayName: 项目
        /// FieldName: Name
        /// FieldType: string
        /// /summary
        public FieldParam Name
        {
            // Callers read FieldName from this parameter to get the alias used for the name column
            // in the generated SQL.
            get { return FName; }
        }

        /// <summary>
        /// Backing field for Order; the summary row gets a literal 0 here and event rows get the
        /// event's own order value, and the outer query sorts on this column.
        /// </summary>
        private FieldParam FOrder;
        /// summary
        /// type: field
        /// DisplayName: 次序
        /// FieldName: Order,0表示合计
        /// FieldType: int
        /// /summary
        public FieldParam Order
        {
            // Its FieldName is both the alias in each union branch and the ORDER BY key, so it
            // must stay identical in both places.
            get { return FOrder; }
        }

        /// <summary>
        /// Backing field for Total, the count of all matching team members in a row, ignoring
        /// gender.
        /// </summary>
        private FieldParam FTotal;
        /// summary
        /// type: field
        /// DisplayName: 合计
        /// FieldName: Total
        /// FieldType: int
        /// /summary
        public FieldParam Total
        {
            // Besides the plain alias, its FieldName plus a delegation index (Total0, Total1, …)
            // names each delegation's total column.
            get { return FTotal; }
        }

        /// <summary>
        /// Backing field for Male, which the SQL fills with counts where the gender column equals
        /// 1.
        /// </summary>
        private FieldParam FMale;
        /// summary
        /// type: field
        /// DisplayName: 男
        /// FieldName: Male
        /// FieldType: int
        /// /summary
        public FieldParam Male
        {
            // Its FieldName plus an index gives per-delegation aliases such as Male0, which must
            // match the params added in CreateParams.
            get { return FMale; }
        }

        /// <summary>
        /// Backing field for Female, which the SQL fills with counts where the gender column equals
        /// 0.
        /// </summary>
        private FieldParam FFemale;
        /// summary
        /// type: field
        /// DisplayName: 女
        /// FieldName: Female
        /// FieldType: int
        /// /summary
        public FieldParam Female
        {
            // Its FieldName plus an index gives per-delegation aliases such as Female0, added in
            // CreateParams.
            get { return FFemale; }
        }

        /// <summary>
        /// Sets up the fixed schema; it runs before any GetCommandText call can use the FieldName
        /// of these params.
        /// </summary>
        protected override void  DoCreate()
        {
 	        // The base setup runs first, so anything it registers comes before the five columns
 	        // added here.
 	        base.DoCreate();
            // Order is registered first, then Name, so these two columns come ahead of the counts
            // in FieldParams.
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            // The name column holds the literal 合计 for the summary row and the event name for the
            // other rows.
            FName = FieldParams.Add("F_Name", typeof(string), 0, "项目", 4);  
            // The three count columns follow, in the same total, male, female order that the SQL
            // selects them in.
            FTotal = FieldParams.Add("F_Total", typeof(int), 0, "合计", 4);                      
            // Registered here for the gender-1 count.
            FMale = FieldParams.Add("F_Male", typeof(int), 0, "男", 4);
            // Registered here for the gender-0 count.
            FFemale = FieldParams.Add("F_Female", typeof(int), 0, "女", 4);
            // The table name and display name are set after the fields, on TableProps of the base
            // class.
            TableProps.TableName = "EntryStat_TeamMember_Event_Delegation_Gender";
            // Display name shown for this statistic.
            TableProps.DisplayName = "分项目、分代表团、分性别的队部人员数";
            // Ties the table to the EntryStat grant code defined on GameEntryIntf.
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
        }

        /// <summary>
        ///  获取获取分项目、分代表团、分性别的队部人员数统计字段明细
        /// </summary>
        /// <param name="ADelegation">代表团表</param>
        /// <param name="AState">状态:默认全部,10 提起认定申请,20 认定未通过,30 通过认定,正取 40 参赛并通过报名结果公布,60 期满放弃,70 替补,80 未参赛放弃参赛资格,90 参赛,待定状态</param>
        public string GetCommandText(DataTable ADelegation, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            #region 正常状态搜索条件
            // Holds a SQL fragment that is appended to every subquery's where clause to filter
            // team members by state.
            String  vState;
            // With the default All no state filter is applied; any other value filters on its
            // underlying integer.
            if (AState != DataFlowState2.DataType.All)
            {
                // The fragment starts with " and", so each where clause it is appended to already
                // needs a condition; this is why the unfiltered total uses "where 1 = 1". An enum
                // whose underlying value is 40 gives " and x.<state field> = 40".
                vState = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + ((int)AState).ToString();
            }
            else
            {
                // An empty string leaves every count unfiltered by state.
                vState = "";
            }
            #endregion

            // Result builds the union body piece by piece; vSQL is the final text with the sorting
            // wrapper.
            string Result, vSQL;
            // i is reused by both delegation loops. In the summary branch that follows, the total
            // subquery counts every team member and the male and female subqueries count gender 1
            // and gender 0, with no event condition.
            int i;
            //Begin:第一行显示合计
            Result = " select 0 as " + Order.FieldName + "\n"
                + "      , '合计' as " + Name.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName +" x \n"
                + "         where 1 = 1 " + vState + "\n"
                + "        ) as " + Total.FieldName +    "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 1.ToString()  + "\n" + vState + "\n"
                + "        ) as " + Male.FieldName + "\n" 
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 0.ToString() + "\n" + vState + "\n"
                + "        ) as " + Female.FieldName + "\n";
            //代表团
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                // For each delegation row i, three scalar subqueries count that delegation's
                // members (all, gender 1, gender 0) under aliases suffixed with i. With two
                // delegations this adds Total0, Male0, Female0, Total1, Male1 and Female1. The
                // delegation ID value is written into the SQL text with ToString.
                Result = Result
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Total.FieldName + i.ToString()  + "\n"
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 1.ToString() + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Male.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 0.ToString() + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Female.FieldName + i.ToString() + "\n";
            }
            //End:第一行显示合计 
            
            Result = Result + " from " + GameManageIntf.Game.TableName;

            //Begin:正常数据行
            Result = Result + "\n" + 
                " union \n"
                + " select a." + GameManageIntf.Event.Order.FieldName + "\n"
                + "      , a." + GameManageIntf.Event.Name.FieldName + " as " + Name.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n" + vState + "\n"
                + "        ) as " + Total.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                + "           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 1.ToString() + "\n" + vState + "\n"
                + "        ) as " + Male.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                + "           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 0.ToString() + "\n" + vState + "\n"
                + "        ) as " + Female.FieldName + "\n";
            //代表团
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                // The event branch adds the same per-delegation triple, each also correlated to
                // the outer event row a. This keeps its column list the same length and order as
                // the summary branch, which the union needs.
                Result = Result
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " 
                            + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Total.FieldName + i.ToString()  + "\n"
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 1.ToString() + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " 
                            + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Male.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 0.ToString() + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " 
                            + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Female.FieldName + i.ToString() + "\n";
            }
            //End:正常数据行 

            Result = Result + " from " + GameManageIntf.Event.TableName + " a "; 
            
            // The union is wrapped in an outer select so that a single ORDER BY covers both
            // branches; the summary row, with order 0, comes first only when every event order is
            // above 0.
            vSQL = " select * from ( " + Result + " ) " 
                + " order by " + Order.FieldName;

            // Only text is returned here; the caller executes it and binds the columns by the
            // names declared in DoCreate and CreateParams.
            return vSQL;
        }

        /// <summary>
        ///  获取获取分项目、分代表团、分性别的队部人员数统计字段明细
        /// </summary>
        /// <param name="ADelegation">代表团表</param>
        /// <param name="AGameID">赛事ID</param>
        /// <param name="AState">状态:默认全部,10 提起认定申请,20 认定未通过,30 通过认定，正取 40 参赛并通过报名结果公布,60 期满放弃,70 替补,80 未参赛放弃参赛资格,90 参赛,待定状态</param>
        public string GetCommandText(DataTable ADelegation, int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            #region 正常状态搜索条件
            // Same state fragment as the other overload; it is appended to every subquery,
            // including the ones that join the delegation table.
            String vState;
            // All means no state condition at all.
            if (AState != DataFlowState2.DataType.All)
            {
                // Casts the enum to its integer value and appends it as a SQL literal.
                vState = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + ((int)AState).ToString();
            }
            else
            {
                // Leaves the counts unfiltered by state.
                vState = "";
            }
            #endregion

            // In this overload the summary totals join team members to the delegation table and
            // keep only delegations whose game ID matches a, the game row selected by AGameID.
            string Result, vSQL;
            // Loop index shared by the two delegation loops; each loop's suffixes start again at
            // 0, so the two branches produce matching aliases.
            int i;
            //Begin:第一行显示合计
            Result = " select 0 as " + Order.FieldName + "\n"
                + "      , '合计' as " + Name.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "            , " + GameManageIntf.Delegation.TableName + " x1 \n"
                + "         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n"
                + "           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" + vState + "\n"
                + "        ) as " + Total.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "            , " + GameManageIntf.Delegation.TableName + " x1 \n"
                + "         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 1.ToString() + "\n"
                + "          and  x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n"
                + "           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" + vState + "\n"
                + "        ) as " + Male.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "            , " + GameManageIntf.Delegation.TableName + " x1 \n"
                + "         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 0.ToString() + "\n"
                + "          and  x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n"
                + "           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" + vState + "\n"
                + "        ) as " + Female.FieldName + "\n";
            //代表团
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                // These per-delegation summary counts filter only on the delegation ID, not on the
                // game. The delegation table passed in is expected to hold the delegations of
                // AGameID.
                Result = Result
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Total.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 1.ToString() + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Male.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 0.ToString() + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Female.FieldName + i.ToString() + "\n";
            }
            //End:第一行显示合计 
            
            Result = Result + " from " + GameManageIntf.Game.TableName + " a \n" 
                + " where a." + GameManageIntf.Game.ID.FieldName +" = " + AGameID;

            //Begin:正常数据行
            Result = Result + "\n" + 
                " union \n"
                + " select a." + GameManageIntf.Event.Order.FieldName + "\n"
                + "      , a." + GameManageIntf.Event.Name.FieldName + " as " + Name.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n" + vState + "\n"
                + "        ) as " + Total.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                + "           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 1.ToString() + "\n" + vState + "\n"
                + "        ) as " + Male.FieldName + "\n"
                + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                + "           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 0.ToString() + "\n" + vState + "\n"
                + "        ) as " + Female.FieldName + "\n";
            //代表团
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                // Event-branch delegation counts, correlated to event a and to delegation i. The
                // events themselves are limited to AGameID by the where clause added after this
                // loop.
                Result = Result
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = "
                            + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Total.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 1.ToString() + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = "
                            + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Male.FieldName + i.ToString() + "\n"
                    + "      , (select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")\n"
                    + "         from " + GameEntryIntf.TeamMember.TableName + " x \n"
                    + "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + 0.ToString() + "\n"
                    + "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = "
                            + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" + vState + "\n"
                    + "        ) as " + Female.FieldName + i.ToString() + "\n";
            }
            //End:正常数据行 

            Result = Result + " from " + GameManageIntf.Event.TableName + " a \n"
                + " where a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +  "\n";
            
            // Same sorting wrapper as the other overload: the summary row with order 0 sorts
            // first, then events by their order.
            vSQL = " select * from ( " + Result + " ) "  
                + " order by " + Order.FieldName;

            // Returns the SQL text for the game given by AGameID only.
            return vSQL;
        }

        /// <summary>
        /// 分项目、分代表团、分性别的队部人员数 据字段设定
        /// </summary>
        /// <param name="ADelegation">加载参赛单位的数据表</param>
        public void CreateParams(DataTable ADelegation)
        {
            // Adds delegation columns only while the collection holds nine params or fewer. Once
            // earlier calls have pushed the count above nine, further calls add nothing, so a
            // later call with another delegation table does not change the columns.
            if (FieldParams.Count <= 9)
            {
                // Index i here must match the index used in GetCommandText, so both must read the
                // same delegation table in the same row order.
                for (int i = 0; i < ADelegation.Rows.Count; i++)    
                {
                    // The total column for delegation i is named like the SQL alias Total plus i,
                    // and its display text is the delegation's short name.
                    FieldParams.Add(Total.FieldName + i, typeof(int), 0, ADelegation.Rows[i][GameManageIntf.Delegation.ShortName.FieldName].ToString(), 4);
                    // The male column for delegation i, displayed as 男.
                    FieldParams.Add(Male.FieldName + i, typeof(int), 0, "男", 4);
                    // The female column for delegation i, displayed as 女; each delegation adds
                    // exactly three params.
                    FieldParams.Add(Female.FieldName + i, typeof(int), 0, "女", 4);
                }
            }
        }
    }
}
