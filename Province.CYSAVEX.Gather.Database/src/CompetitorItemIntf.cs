/*
 * Defines the data access for per-round competitor results: the table's seven fields, its handler
 * names, and builders that return SQL text listing items alone, by schedule item, by competitor,
 * or pivoted with one column group per round. Writes go through named handlers that take object
 * arrays whose values are matched by position, so each array must follow its handler's field list.
 * The round pivot nests an inner query of competitors and delegations inside an outer query that,
 * for Oracle, merges each round's values into one text column. A separate struct loads one sport
 * venue configuration row through any of three connection types.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.OleDb;

using Synelix.Database;
using static Synelix.Database.Provider;
using Game.Foundation.Database;


namespace Province.CYSAVEX.Gather.Database
{
	/// <summary>
	/// CompetitorItem表的访问层定义
	/// </summary>
	public class CompetitorItemIntf : TableIntf, ICompetitorItem
	{
        /// <summary>
        /// Each of the seven FieldParam fields is assigned only in DoCreate and returned unchanged
        /// by its property; the query builders read their FieldName values, so they yield usable
        /// text only after DoCreate has run.
        /// </summary>
        private FieldParam FOrder;
        private FieldParam FCompetitorID;
        private FieldParam FName;
        private FieldParam FResult;
        private FieldParam FDIFF;
        private FieldParam FRank;
        private FieldParam FRankOrder;

		/// <summary>
		/// 表结构定义
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();

            // Competitor is the table that the query builders below join to, or select from
            // alongside this one.
            UnionTableInf = GameGatherIntf.Competitor;

			// The FieldParams are added in this order. The object arrays passed to Insert and
			// Update below follow the field lists of the CompetitorItem_Insert and _Update
			// handlers instead, which put CompetitorID before Order.
			FOrder = FieldParams.Add("F_Order", typeof(Int32), 0, "轮次", 4);
			FCompetitorID = FieldParams.Add("F_CompetitorID", typeof(Int32), 0, "参赛者ID", 0);
			FName = FieldParams.Add("F_Name", typeof(System.String), 0, "参赛者", 10);
			FResult = FieldParams.Add("F_Result", typeof(System.String), 100, "成绩", 20, ContentAlignment.MiddleRight);
            FDIFF = FieldParams.Add("F_DIFF", typeof(System.String), 20, "差异", 20);
			FRank = FieldParams.Add("F_Rank", typeof(Int32), 0, "排名", 6);
			FRankOrder = FieldParams.Add("F_RankOrder", typeof(Int32), 0, "排序", 6);

            // The three event names are the handlers that the inherited Insert, Update and Delete
            // calls use; UpdateDIFF, UpdateRank and Input name their own handlers directly.
            TableProps.TableName = "T_CompetitorItem";
            TableProps.DisplayName = "过程成绩";
            TableProps.GrantCode = GameGatherIntf.GrantCode.Competitor;
            TableProps.InsertEvent = "CompetitorItem_Insert";
            TableProps.UpdateEvent = "CompetitorItem_Update";
			TableProps.DeleteEvent = "CompetitorItem_Delete";
        }

        /// <summary>
        /// 轮次
        /// </summary>
        public FieldParam Order
        {
            get { return FOrder; }
        }

        /// <summary>
        /// 参赛者
        /// </summary>
        public FieldParam CompetitorID
        {
            get { return FCompetitorID; }
        }

        /// <summary>
        /// 参赛者
        /// </summary>
        public FieldParam Name
        {
            // GetCommandText fills this field from the joined Competitor name, aliased to this
            // field's name.
            get { return FName; }
        }

        /// <summary>
        /// 成绩
        /// </summary>
        public FieldParam Result
        {
            get { return FResult; }
        }

        /// <summary>
        /// 成绩差异
        /// </summary>
        public FieldParam DIFF
        {
            get { return FDIFF; }
        }

        /// <summary>
        /// 排名
        /// </summary>
        public FieldParam Rank
        {
            get { return FRank; }
        }

        /// <summary>
        /// 排序
        /// </summary>
        public FieldParam RankOrder
        {
            get { return FRankOrder; }
        }

	    /// <summary>
        /// 用于元数据维护平台的定义
        /// </summary>
        /// <returns></returns>
        public string GetCommandText()
        {
            // Joins each item to its competitor on CompetitorID = Competitor ID and sorts by Order
            // only, so rows of the same round from different competitors come out in no set order
            // among themselves.
            return " select   a." + ID.FieldName +
                   "\n        , a." + CompetitorID.FieldName +
                   "\n        , b." + GameGatherIntf.Competitor.Name.FieldName + " as " + Name.FieldName +
                   "\n        , a." + Order.FieldName +
                   "\n        , a." + Result.FieldName +
                   "\n        , a." + DIFF.FieldName +
                   "\n        , a." + Rank.FieldName +
                   "\n        , a." + RankOrder.FieldName +
                   "\n from       " + TableName + " a " +
                   "\n          , " + GameGatherIntf.Competitor.TableName + " b " +
                   "\n where    a." + CompetitorID.FieldName + " = " +
                   "b." + GameGatherIntf.Competitor.ID.FieldName +
                   "\n order by a." + Order.FieldName;

        }

        /// <summary>
        /// 按赛程ID查询
        /// </summary>
        /// <param name="AScheduleItemID"></param>
        /// <returns></returns>
        public string GetCommandText_ByScheduleItemID(int AScheduleItemID)
        {
            // Uses the same join as GetCommandText, plus a filter on the competitor's
            // ScheduleItemID. The name column gets no alias here, so it keeps the Competitor
            // table's own field name and readers must use that name, not Name.FieldName.
            return " select   a." + ID.FieldName +
                   "\n        , a." + CompetitorID.FieldName +
                   "\n        , b." + GameGatherIntf.Competitor.Name.FieldName +
                   "\n        , a." + Order.FieldName +
                   "\n        , a." + Result.FieldName +
                   "\n        , a." + DIFF.FieldName +
                   "\n        , a." + Rank.FieldName +
                   "\n        , a." + RankOrder.FieldName +
                   "\n from       " + TableName + " a " +
                   "\n          , " + GameGatherIntf.Competitor.TableName + " b " +
                   "\n where    a." + CompetitorID.FieldName + " = " +
                   "b." + GameGatherIntf.Competitor.ID.FieldName +
                   "\n      and b." + GameGatherIntf.Competitor.ScheduleItemID.FieldName + " = " + AScheduleItemID +
                   "\n order by a." + Order.FieldName;

        }

        /// <summary>
        /// 按比赛分组查询
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="AScheduleItemID"></param>
        /// <param name="ASectionCount"></param>
        /// <param name="AGroup"></param>
        /// <returns></returns>
        public string GetCommandText_ByScheduleItemID_BySection(DataType pt, Game.Foundation.Database.MatchReportType.DataType ListViewType, int AScheduleItemID, int ASectionCount, int AGroup = 0)
        {
            // The inner query starts with the competitor columns and the delegation short name,
            // aliased to the Competitor DelegationName field name so that the outer query can
            // select it by that name.
            string sql =
                      " select a." + GameGatherIntf.Competitor.ID.FieldName +
                      "\n      , a." + GameGatherIntf.Competitor.Name.FieldName +
                      "\n      , a." + GameGatherIntf.Competitor.DelegationID.FieldName +
                      "\n      , b." + GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + " as " + GameGatherIntf.Competitor.DelegationName.FieldName +
                      "\n";

            // For each round i from 1 to ASectionCount, four scalar subqueries fetch the Result,
            // DIFF, Rank and RankOrder of the item with this competitor and Order = i, named by
            // field name plus i; ASectionCount 2 adds eight columns ending in 1 or 2. A missing
            // round gives null, two items for one competitor and round make the subquery fail, and
            // ASectionCount 0 or less adds no columns.
            for (int i = 1; i <= ASectionCount; i++)
            {
                sql = sql +
                      "    , ( select x." + Result.FieldName +
                      "\n       from " + TableName + " x " +
                      "\n       where x." + CompetitorID.FieldName + " = a." + GameGatherIntf.Competitor.ID.FieldName +
                      "\n       and x." + Order.FieldName + " = " + i +
                      "\n       ) as " + Result.FieldName + i +
                      "\n";

                sql = sql +
                      "    , ( select x." + DIFF.FieldName +
                      "\n       from " + TableName + " x " +
                      "\n       where x." + CompetitorID.FieldName + " = a." + GameGatherIntf.Competitor.ID.FieldName +
                      "\n       and x." + Order.FieldName + " = " + i +
                      "\n       ) as " + DIFF.FieldName + i +
                      "\n";

                sql = sql +
                      "    , ( select x." + Rank.FieldName +
                      "\n       from " + TableName + " x " +
                      "\n       where x." + CompetitorID.FieldName + " = a." + GameGatherIntf.Competitor.ID.FieldName +
                      "\n       and x." + Order.FieldName + " = " + i +
                      "\n       ) as " + Rank.FieldName + i +
                      "\n";

                sql = sql +
                      "    , ( select x." + RankOrder.FieldName +
                      "\n       from " + TableName + " x " +
                      "\n       where x." + CompetitorID.FieldName + " = a." + GameGatherIntf.Competitor.ID.FieldName +
                      "\n       and x." + Order.FieldName + " = " + i +
                      "\n       ) as " + RankOrder.FieldName + i +
                      "\n";
            }

            // Competitors are inner-joined to their delegation, so a competitor whose DelegationID
            // matches no delegation row is left out of the result.
            sql = sql +
                  " from     " + GameGatherIntf.Competitor.TableName + " a " +
                  "\n        , " + GameManage.Database.GameManageIntf.Delegation.TableName + " b " +
                  "\n where    a." + GameGatherIntf.Competitor.DelegationID.FieldName + " = b." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
                  "\n      and a." + GameGatherIntf.Competitor.ScheduleItemID.FieldName + " = " + AScheduleItemID +
                  "\n";

            // An AGroup of 0 (the default) or any negative value lists every group of the schedule
            // item.
            if (AGroup > 0)
            {
                sql = sql +
                      " and a." + GameGatherIntf.Competitor.Group.FieldName + " = " + AGroup +
                      "\n";
            }

            // Result lists sort by the competitor's RankOrder first, then by group and position in
            // group; detail views and every other type sort by group and group order only.
            switch (ListViewType)
            {
                case Game.Foundation.Database.MatchReportType.DataType.ddtDetail: 
                case Game.Foundation.Database.MatchReportType.DataType.ddtSingleDetail: 
                    sql = sql + " order by a." + GameGatherIntf.Competitor.Group.FieldName +
                        "\n        , a." + GameGatherIntf.Competitor.GroupOrder.FieldName;
                    break;
                case Game.Foundation.Database.MatchReportType.DataType.ddtResultList:
                case Game.Foundation.Database.MatchReportType.DataType.ddtResultListWithBadge:
                    sql = sql + " order by a." + GameGatherIntf.Competitor.RankOrder.FieldName +
                        "\n        , a." + GameGatherIntf.Competitor.Group.FieldName +
                        "\n        , a." + GameGatherIntf.Competitor.GroupOrder.FieldName;
                    break;
                default:
                    sql = sql + " order by a." + GameGatherIntf.Competitor.Group.FieldName +
                        "\n        , a." + GameGatherIntf.Competitor.GroupOrder.FieldName;
                    break;
            }


            // The outer query selects from the inner one by plain column names, so each name here
            // must equal a column name or alias that the inner query produces.
            string matchsql =
                      " select " + GameGatherIntf.Competitor.ID.FieldName +
                      "\n      , " + GameGatherIntf.Competitor.Name.FieldName +
                      "\n      , " + GameGatherIntf.Competitor.DelegationID.FieldName +
                      "\n      , " + GameGatherIntf.Competitor.DelegationName.FieldName +
                      "\n";

            for (int i = 1; i <= ASectionCount; i++)
            {
                // Only the Oracle case adds round columns; for any other DataType the outer query
                // returns only the four competitor columns.
                switch (pt)
                {
                    case DataType.Oracle:
                        // Each SectionN merges the round's result, rank and difference into one
                        // text, with decode turning a null into ''. For Result1 '12.34', Rank1 2
                        // and DIFF1 '+0.5' the column is '12.34(2,+0.5)'; with DIFF1 null it is
                        // '12.34(2)'; with Rank1 null the whole bracket is dropped, giving '12.34'
                        // even when DIFF1 is set.
                        matchsql = matchsql +
                            "      , (" + GameGatherIntf.CompetitorItem.Result.FieldName + i +
                            "\n        ||decode(" + GameGatherIntf.CompetitorItem.Rank.FieldName + i + ", null, '', \n        '('||" +
                            GameGatherIntf.CompetitorItem.Rank.FieldName + i +
                            "\n        ||decode(" + GameGatherIntf.CompetitorItem.DIFF.FieldName + i + ", null,'', \n        ','||" +
                            GameGatherIntf.CompetitorItem.DIFF.FieldName + i + ")\n        ||')')) as Section" + i +
                            "\n";
                        break;
                }
            }

            // The inner query, with its ORDER BY, becomes an unaliased derived table, and the
            // returned text adds no ORDER BY of its own.
            matchsql = matchsql + " from ( " + sql + " ) ";
            return matchsql;
        }

        /// <summary>
        /// 按参赛者查询
        /// </summary>
        /// <param name="ACompetitorID"></param>
        /// <returns></returns>
        public string GetCommandText_ByCompetitorID(int ACompetitorID)
        {
            // Lists one competitor's items in round order, without the competitor join, so this
            // query carries no name column.
            return " select   a." + ID.FieldName +
                   "\n        , a." + Order.FieldName +
                   "\n        , a." + Result.FieldName +
                   "\n        , a." + DIFF.FieldName +
                   "\n        , a." + Rank.FieldName +
                   "\n        , a." + RankOrder.FieldName +
                   "\n from       " + TableName + " a " +
                   "\n where    a." + CompetitorID.FieldName + " = " + ACompetitorID +
                   "\n order by a." + Order.FieldName;

        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="ACompetitorID"></param>
        /// <param name="AOrder"></param>
        /// <param name="APosition"></param>
        /// <param name="AResult"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
		/// <returns></returns>
        public int Insert(WSConnection Connection, int ACompetitorID, int AOrder, int APosition, string AResult, string ADIFF, object ARank, int ARankOrder)
        {
            // Values are passed by position, in the order of the field list that the
            // CompetitorItem_Insert handler names. APosition has no field in this table and is not
            // sent. Any change to the handler's field list or the parameter list must keep the
            // two in step.
            return Insert(Connection, new object[] { ACompetitorID, AOrder, AResult, ADIFF, ARank, ARankOrder });
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="Connection"></param>
		/// <param name="KeyValue"></param>
        /// <param name="ACompetitorID"></param>
        /// <param name="AOrder"></param>
        /// <param name="APosition"></param>
        /// <param name="AResult"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
        public void Update(WSConnection Connection, object KeyValue, int ACompetitorID, int AOrder, int APosition, string AResult, string ADIFF, object ARank, int ARankOrder)
        {
            // KeyValue goes first, ahead of the same values that Insert sends; APosition again has
            // no slot in the array.
            Update(Connection, new object[] { KeyValue, ACompetitorID, AOrder, AResult, ADIFF, ARank, ARankOrder });
        }


        /// <summary>
        /// 更新差异
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="KeyValue"></param>
        /// <param name="ADIFF"></param>
        public void UpdateDIFF(WSConnection Connection, object KeyValue, object ADIFF)
        {
            // Only the key and the new difference go to CompetitorItem_DIFF, in that order; no
            // other column is sent.
            Execute(Connection, "CompetitorItem_DIFF", GrantCode, new object[] { KeyValue, ADIFF });
        }

        /// <summary>
        /// 更新排名
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="KeyValue"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
        public void UpdateRank(WSConnection Connection, object KeyValue, object ARank, int ARankOrder)
        {
            // Key, rank and rank order go by position to CompetitorItem_Rank. ARank is typed
            // object, unlike ARankOrder, so callers can pass a value that is not an int, such as
            // null.
            Execute(Connection, "CompetitorItem_Rank", GrantCode, new object[] { KeyValue, ARank, ARankOrder });
        }

        /// <summary>
        /// 录入成绩
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="ACompetitorID"></param>
        /// <param name="AOrder"></param>
        /// <param name="AResult"></param>
        public void Input(WSConnection Connection, int ACompetitorID, int AOrder, string AResult)
        {
            // The item is identified by competitor and round rather than by key: CompetitorID,
            // Order and Result go in that order to CompetitorItem_Input.
            Execute(Connection, "CompetitorItem_Input", GrantCode, new object[] { ACompetitorID, AOrder, AResult });
        }

        /// <summary>
        /// 取参赛者ID
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        /// <returns></returns>
        public int GetCompetitorIDByID(WSConnection Connection, int AID)
        {
            // Reads the CompetitorID of the item whose ID is AID and raises an exception when the
            // value is null. Otherwise the value passes through its text form, so an Int16 or
            // Int64 of 15 becomes 15, while text that is not an integer makes Convert.ToInt32
            // throw FormatException.
            object Value = Connection.GetFieldValue(TableName, CompetitorID.FieldName, ID.FieldName, AID);
            if (Value == null)
                throw new Exception("当前操作的数据被意外删除!");

            return Convert.ToInt32(Value.ToString());
        }

        /// <summary>
        /// 取参赛者ID
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        /// <returns></returns>
        public int GetCompetitorIDByID(WDOleDbConnection Connection, int AID)
        {
            // Same lookup, null check and conversion through a WDOleDbConnection.
            object Value = Connection.GetFieldValue(TableName, CompetitorID.FieldName, ID.FieldName, AID);
            if (Value == null)
                throw new Exception("当前操作的数据被意外删除!");

            return Convert.ToInt32(Value.ToString());
        }

        /// <summary>
        /// 取参赛者ID
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        /// <returns></returns>
        public int GetCompetitorIDByID(OleDbConnection Connection, int AID)
        {
            // A plain OleDbConnection has no GetFieldValue method, so this overload does the same
            // lookup through the DatabaseUtils helper.
            object Value = DatabaseUtils.GetFieldValue(Connection, TableName, CompetitorID.FieldName, ID.FieldName, AID);
            if (Value == null)
                throw new Exception("当前操作的数据被意外删除!");

            return Convert.ToInt32(Value.ToString());
        }
	}	//end CompetitorItemIntf

    /// <summary>
    /// 分站的场地配置信息返回结构
    /// </summary>
    public struct SportVenueConfigInfo
    {
        /// <summary>
        /// Holds one venue configuration row; all four fields stay 0 or "" when the constructor's
        /// lookup finds no row.
        /// </summary>
        public int ID;
        public int Order;
        public string Name;
        public int SportID;

        public SportVenueConfigInfo(WSConnection Connection, int AID)
        {
            // A struct constructor cannot call an instance method until every field is definitely
            // assigned, so each constructor sets these defaults before GetInfo runs. The defaults
            // are also what a caller sees when no row is found.
            ID = 0;
            Order = 0;
            Name = "";
            SportID = 0;

            GetInfo(Connection, AID);
        }

        public SportVenueConfigInfo(OleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            SportID = 0;

            GetInfo(Connection, AID);
        }

        public SportVenueConfigInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            SportID = 0;

            GetInfo(Connection, AID);
        }

        /// <summary>
        /// The three-argument constructors look the row up by sport and order instead of by ID.
        /// </summary>
        public SportVenueConfigInfo(WSConnection Connection, int ASportID, int AOrder)
        {
            ID = 0;
            Order = 0;
            Name = "";
            SportID = 0;

            GetInfo(Connection, ASportID, AOrder);
        }

        public SportVenueConfigInfo(OleDbConnection Connection, int ASportID, int AOrder)
        {
            ID = 0;
            Order = 0;
            Name = "";
            SportID = 0;

            GetInfo(Connection, ASportID, AOrder);
        }

        public SportVenueConfigInfo(WDOleDbConnection Connection, int ASportID, int AOrder)
        {
            ID = 0;
            Order = 0;
            Name = "";
            SportID = 0;

            GetInfo(Connection, ASportID, AOrder);
        }

        /// <summary>
        /// Lists the four columns to fetch. AssignFrom reads each one by name, so a column left out
        /// here makes the DataRow indexer throw ArgumentException.
        /// </summary>
        private string[] StructureFields()
        {
            return new string[] {
				GameGatherIntf.SportVenueConfig.ID.FieldName,
                GameGatherIntf.SportVenueConfig.Order.FieldName,
                GameGatherIntf.SportVenueConfig.Name.FieldName,
                GameGatherIntf.SportVenueConfig.SportID.FieldName
			};
        }

        /// <summary>
        /// Values pass through ToString, so a DBNull ID, Order or SportID becomes "" and
        /// Convert.ToInt32 throws FormatException, while a DBNull Name becomes "".
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            ID = Convert.ToInt32(Row[GameGatherIntf.SportVenueConfig.ID.FieldName].ToString());
            Order = Convert.ToInt32(Row[GameGatherIntf.SportVenueConfig.Order.FieldName].ToString());
            Name = Row[GameGatherIntf.SportVenueConfig.Name.FieldName].ToString();
            SportID = Convert.ToInt32(Row[GameGatherIntf.SportVenueConfig.SportID.FieldName].ToString());
        }

        /// <summary>
        /// Fetches the rows matching AID on the ID field, with Order passed as the sort field, and
        /// copies only the first. When nothing matches, the fields keep their current values, so
        /// calling GetInfo again on a filled struct leaves its old data in place.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable Table = Connection.GetData(
                GameGatherIntf.SportVenueConfig.TableName,
                StructureFields(),
                new string[] { GameGatherIntf.SportVenueConfig.ID.FieldName },
                new object[] { AID }, GameGatherIntf.SportVenueConfig.Order.FieldName);

            if (Table.Rows.Count > 0)
                AssignFrom(Table.Rows[0]);
        }

        /// <summary>
        /// Same lookup by ID, done through DatabaseUtils for a plain OleDbConnection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable Table = DatabaseUtils.GetData(Connection,
                GameGatherIntf.SportVenueConfig.TableName,
                StructureFields(),
                new string[] { GameGatherIntf.SportVenueConfig.ID.FieldName },
                new object[] { AID }, GameGatherIntf.SportVenueConfig.Order.FieldName);

            if (Table.Rows.Count > 0)
                AssignFrom(Table.Rows[0]);
        }

        /// <summary>
        /// Same lookup by ID through a WDOleDbConnection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable Table = Connection.GetData(
                GameGatherIntf.SportVenueConfig.TableName,
                StructureFields(),
                new string[] { GameGatherIntf.SportVenueConfig.ID.FieldName },
                new object[] { AID }, GameGatherIntf.SportVenueConfig.Order.FieldName);

            if (Table.Rows.Count > 0)
                AssignFrom(Table.Rows[0]);
        }

        /// <summary>
        /// Matches on both SportID and Order. If several rows match, only the first one returned is
        /// copied, and if none match, the fields are left unchanged.
        /// </summary>
        public void GetInfo(WSConnection Connection, int ASportID, int AOrder)
        {
            DataTable Table = Connection.GetData(
                GameGatherIntf.SportVenueConfig.TableName,
                StructureFields(),
                new string[] { GameGatherIntf.SportVenueConfig.SportID.FieldName, GameGatherIntf.SportVenueConfig.Order.FieldName },
                new object[] { ASportID, AOrder }, GameGatherIntf.SportVenueConfig.Order.FieldName);

            if (Table.Rows.Count > 0)
                AssignFrom(Table.Rows[0]);
        }

        /// <summary>
        /// Same sport and order lookup through DatabaseUtils for a plain OleDbConnection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int ASportID, int AOrder)
        {
            DataTable Table = DatabaseUtils.GetData(Connection,
                GameGatherIntf.SportVenueConfig.TableName,
                StructureFields(),
                new string[] { GameGatherIntf.SportVenueConfig.SportID.FieldName, GameGatherIntf.SportVenueConfig.Order.FieldName },
                new object[] { ASportID, AOrder }, GameGatherIntf.SportVenueConfig.Order.FieldName);

            if (Table.Rows.Count > 0)
                AssignFrom(Table.Rows[0]);
        }

        /// <summary>
        /// Same sport and order lookup as the WSConnection overload, through a WDOleDbConnection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int ASportID, int AOrder)
        {
            DataTable Table = Connection.GetData(
                GameGatherIntf.SportVenueConfig.TableName,
                StructureFields(),
                new string[] { GameGatherIntf.SportVenueConfig.SportID.FieldName, GameGatherIntf.SportVenueConfig.Order.FieldName },
                new object[] { ASportID, AOrder }, GameGatherIntf.SportVenueConfig.Order.FieldName);

            if (Table.Rows.Count > 0)
                AssignFrom(Table.Rows[0]);
        }
    }
}
