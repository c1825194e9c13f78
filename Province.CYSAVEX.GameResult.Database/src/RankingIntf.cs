/*
 * Describes the ranking result table and builds the SQL and commands that read and change it.
 * DoCreate registers one column descriptor per field and sets the table name, permission code and
 * insert, update and delete event names. The query builders splice those descriptors' FieldName
 * values, together with the related event item, age group, event and delegation tables, into
 * select text that joins ranking rows to their names and sorts them. Thin wrappers send positional
 * value arrays to the inherited Insert, Update and Execute calls. The GetGameIDByID overloads find
 * the game by way of a row's event item. DoCreate has to run before any property or query builder
 * is used, because until then every descriptor is null.
 */
using System;
using System.Data;
using System.Drawing;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
    
namespace Province.CYSAVEX.GameResult.Database
{
    public class RankingIntf : TableIntf, IRanking
    {
        /// <summary>
        /// Column descriptors, each assigned once in DoCreate and null before that; the read-only
        /// properties below just hand them out.
        /// </summary>
        private FieldParam FEventID;
        private FieldParam FEventName;
        private FieldParam FAgeGroupID;
        private FieldParam FAgeGroupName;
        private FieldParam FEventItemID;
        private FieldParam FEventItemName;
        private FieldParam FDelegationID;
        private FieldParam FDelegationName;
        private FieldParam FName;
        private FieldParam FDate;
        private FieldParam FResult;
        private FieldParam FOrder;
        private FieldParam FRank;
        private FieldParam FScore;
        private FieldParam FGold;
        private FieldParam FSilver;
        private FieldParam FBronze;
        private FieldParam FRemark;

        /// <summary>获取
        /// </summary>
        public FieldParam EventID
        {
            // The FieldName of each descriptor exposed here is what the query builders and
            // GetGameIDByID splice into SQL, so renaming a column in DoCreate changes every query.
            get { return FEventID; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam EventName
        {
            get { return FEventName; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam AgeGroupID
        {
            get { return FAgeGroupID; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam AgeGroupName
        {
            get { return FAgeGroupName; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam EventItemID
        {
            get { return FEventItemID; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam EventItemName
        {
            get { return FEventItemName; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam DelegationID
        {
            get { return FDelegationID; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam DelegationName
        {
            get { return FDelegationName; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Name
        {
            get { return FName; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Date
        {
            get { return FDate; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Result
        {
            get { return FResult; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Order
        {
            get { return FOrder; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Rank
        {
            get { return FRank; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Score
        {
            get { return FScore; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Gold
        {
            get { return FGold; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Silver
        {
            get { return FSilver; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Bronze
        {
            get { return FBronze; }
        }

        /// <summary>获取
        /// </summary>
        public FieldParam Remark
        {
            get { return FRemark; }
        }

        protected override void DoCreate()
        {
            // Runs the base setup first, so FieldParams and TableProps are ready before the
            // columns and table settings below are added to them.
            base.DoCreate();

            // The ID columns are registered with only a name and type, while the name and value
            // columns also get a display caption, a width and sometimes an alignment or a number
            // format.
            FEventID = FieldParams.Add("F_EventID", typeof(System.Int32));
            FEventName = FieldParams.Add("F_EventName", typeof(string), 0, "项目", 8);
            FAgeGroupID = FieldParams.Add("F_AgeGroupID", typeof(System.Int32));
            FAgeGroupName = FieldParams.Add("F_AgeGroupName", typeof(string), 0, "年龄组", 8);
            FEventItemID = FieldParams.Add("F_EventItemID", typeof(System.Int32));
            FEventItemName = FieldParams.Add("F_EventItemName", typeof(string), 0, "小项", 40);
            FDelegationID = FieldParams.Add("F_DelegationID", typeof(System.Int32));
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 6);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "参赛者", 20);
            FDate = FieldParams.Add("F_Date", typeof(DateTime), 0, "日期", 4);
            FResult = FieldParams.Add("F_Result", typeof(string), 0, "成绩", 10, ContentAlignment.MiddleRight);
            FOrder = FieldParams.Add("F_Order", typeof(System.Int32), 0, "次序", 4, ContentAlignment.MiddleCenter);
            FRank = FieldParams.Add("F_Rank", typeof(System.Int32), 0, "名次", 4, ContentAlignment.MiddleCenter);
            // The medal and score columns are floats formatted with "0.00", so they show two
            // decimals. Score is registered after the medals even though its field is declared
            // before them.
            FGold = FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            FRemark = FieldParams.Add("F_Remark", typeof(string), 0, "备注", 4);

            TableProps.DisplayName = "名次";
            // TableName below returns this value, and every query and GetFieldValue lookup in this
            // class reads from it.
            TableProps.TableName = "T_Ranking";
            TableProps.GrantCode = GameResultIntf.GrantCode.Ranking;
            // These named events sit next to the permission code above. The Insert and Update
            // wrappers only pass values, so what actually runs for each action depends on these
            // names.
            TableProps.InsertEvent = "Ranking_Insert";
            TableProps.UpdateEvent = "Ranking_Update";
            TableProps.DeleteEvent = "Ranking_Delete";
        }

        public string GetCommandText()
        {
          // Joins ranking rows (a) to event item (b), age group (c), event (d) and delegation (e)
          // with implicit inner joins, so a row with no match in any of them is dropped. Name
          // columns are aliased to this table's own field names, which lets the wrapper queries
          // below filter on them. Rows are sorted by event, age group and event item order, then
          // by rank, then by entry order, and are not limited to any game.
          return
            " select a." + ID.FieldName + "\n" +
            "      , c." + EventID.FieldName + "\n" +
            "      , d." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + "\n" +
            "      , b." + AgeGroupID.FieldName + "\n" +
            "      , c." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName +
            "      , a." + EventItemID.FieldName + "\n" +
            "      , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName +
            "      , a." + DelegationID.FieldName + "\n" +
            "      , e." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
            "      , a." + Name.FieldName + "\n" +
            "      , a." + Date.FieldName + "\n" +
            "      , a." + Result.FieldName + "\n" +
            "      , a." + Remark.FieldName + "\n" +
            "      , a." + Rank.FieldName + "\n" +
            "      , a." + Order.FieldName + "\n" +
            "      , a." + Score.FieldName + "\n" +
            "      , a." + Gold.FieldName + "\n" +
            "      , a." + Silver.FieldName + "\n" +
            "      , a." + Bronze.FieldName + "\n" +
            " from     " + TableName + " a \n" +
            "        , " + GameManageIntf.EventItem.TableName + " b \n" +
            "        , " + GameManageIntf.AgeGroup.TableName + " c \n" +
            "        , " + GameManageIntf.Event.TableName + " d \n" +
            "        , " + GameManageIntf.Delegation.TableName + " e \n" +
            " where  a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + "\n" +
            "    and b." + AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "\n" +
            "    and c." + EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName + "\n" +
            "    and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName + "\n" +
            " order by d." + GameManageIntf.Event.Order.FieldName +
            "\n        , c." + GameManageIntf.AgeGroup.Order.FieldName +
            "\n        , b." + GameManageIntf.EventItem.Order.FieldName +
            "\n        , a." + Rank.FieldName +
            "\n        , a." + Order.FieldName;
        }

        public string GetCommandText(int AGameID)
        {
          // Same query as the overload without a parameter, plus two conditions that hold both the
          // event and the delegation to the given game. For example, AGameID = 3 adds "d.<GameID>
          // = 3" and "e.<GameID> = 3", so a row whose delegation belongs to another game drops out
          // even if its event matches.
          return
            " select a." + ID.FieldName + "\n" +
            "      , c." + EventID.FieldName + "\n" +
            "      , d." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + "\n" +
            "      , b." + AgeGroupID.FieldName + "\n" +
            "      , c." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName +
            "      , a." + EventItemID.FieldName + "\n" +
            "      , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName +
            "      , a." + DelegationID.FieldName + "\n" +
            "      , e." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
            "      , a." + Name.FieldName + "\n" +
            "      , a." + Date.FieldName + "\n" +
            "      , a." + Result.FieldName + "\n" +
            "      , a." + Remark.FieldName + "\n" +
            "      , a." + Rank.FieldName + "\n" +
            "      , a." + Order.FieldName + "\n" +
            "      , a." + Score.FieldName + "\n" +
            "      , a." + Gold.FieldName + "\n" +
            "      , a." + Silver.FieldName + "\n" +
            "      , a." + Bronze.FieldName + "\n" +
            " from     " + TableName + " a \n" +
            "        , " + GameManageIntf.EventItem.TableName + " b \n" +
            "        , " + GameManageIntf.AgeGroup.TableName + " c \n" +
            "        , " + GameManageIntf.Event.TableName + " d \n" +
            "        , " + GameManageIntf.Delegation.TableName + " e \n" +
            " where  a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + "\n" +
            "    and b." + AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "\n" +
            "    and c." + EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName + "\n" +
            "    and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName + "\n" +
            "    and d." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
            "    and e." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + "\n" +
            " order by d." + GameManageIntf.Event.Order.FieldName +
            "\n        , c." + GameManageIntf.AgeGroup.Order.FieldName +
            "\n        , b." + GameManageIntf.EventItem.Order.FieldName +
            "\n        , a." + Rank.FieldName +
            "\n        , a." + Order.FieldName;
        }

        public string GetCommandText_ByEventItemID(int AEventItemID)
        {
          // Wraps the game-wide query as a derived table and filters on the output column name
          // without a table alias. For example, AEventItemID = 5 appends "where <EventItemID
          // field> = 5". There is no game condition, because the inner query has none.
          return " select *  from ( " + GetCommandText() + ")  where " + EventItemID.FieldName + " = " + AEventItemID;
        }

        public string GetCommandText_ByEventID(int AEventID)
        {
          // Filters on the EventID column, which the inner query takes from the age group row (c),
          // so it returns every age group and event item under that event.
          return " select *  from ( " + GetCommandText() + ")  where " + EventID.FieldName + " = " + AEventID;
        }

        public int Insert(WSConnection Connection, int AEventItemID, int ADelegationID, string AName, DateTime ADate, string AResult, string ARemark, int AOrder, int ARank, object AMembers)
        {
          // Sends the values in this order: delegation, name, event item, date, result, remark,
          // order, rank, members. The event item ID comes third even though it is the first
          // parameter, and the arguments must stay in this order for the inherited Insert. The int
          // it returns is passed back unchanged.
          return Insert(Connection, new object[] { ADelegationID, AName, AEventItemID, ADate, AResult, ARemark, AOrder, ARank, AMembers });
        }

        public void Update(WSConnection Connection, object KeyValue, int AEventItemID, int ADelegationID, string AName, DateTime ADate, string AResult, string ARemark, int AOrder, int ARank, object AMembers)
        {
          // Uses the same order as Insert, with the key value put in front, so each value lines up
          // with its column when the row is updated.
          Update(Connection, new object[] { KeyValue, ADelegationID, AName, AEventItemID, ADate, AResult, ARemark, AOrder, ARank, AMembers });
        }

        public void Calc_ByEventItemID(WSConnection Connection, int AEventItemID)
        {
            // Runs the named command "Ranking_CalcByEventItemID" under the ranking permission
            // code. The only argument is the event item ID, so ranks are worked out for one event
            // item at a time.
            Execute(Connection, "Ranking_CalcByEventItemID", GameResultIntf.GrantCode.Ranking, new object[] { AEventItemID });
        }

        public void InduceFromScheduleItemID(WSConnection Connection, int AScheduleItemID, int AMaxRanking)
        {
            // Passes the schedule item ID and AMaxRanking, in that order, to the named command
            // "Ranking_InduceFromScheduleItemID", under the same permission code as
            // Calc_ByEventItemID.
            Execute(Connection, "Ranking_InduceFromScheduleItemID", GameResultIntf.GrantCode.Ranking, new object[] { AScheduleItemID, AMaxRanking });
        }

        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            // Reads the event item ID of the ranking row whose ID equals AID. A missing row and a
            // null column both end up in the check below.
            object eventItemID = Connection.GetFieldValue(TableName, EventItemID.FieldName, ID.FieldName, AID);
            if (eventItemID == null || eventItemID == DBNull.Value)
            {
                // The message is built from TableProps.DisplayName, so it names the ranking table
                // instead of returning a default game ID.
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            // Converts through ToString, so any boxed numeric type the provider returns can be
            // parsed. The game is then found through the event item table, passing true as its
            // last argument.
            return GameManageIntf.EventItem.GetGameIDByID(Connection, Convert.ToInt32(eventItemID.ToString()), true);
        }

        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            // Same lookup as the overload above, but through a WSConnection. Each connection type
            // has its own overload, and all of them share the same null and DBNull check.
            object eventItemID = Connection.GetFieldValue(TableName, EventItemID.FieldName, ID.FieldName, AID);
            if (eventItemID == null || eventItemID == DBNull.Value)
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            return GameManageIntf.EventItem.GetGameIDByID(Connection, Convert.ToInt32(eventItemID.ToString()), true);
        }

        public int GetGameIDByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            // Plain OleDbConnection has no GetFieldValue method of its own, so this overload calls
            // DatabaseUtils.GetFieldValue with the same arguments.
            object eventItemID = DatabaseUtils.GetFieldValue(Connection, TableName, EventItemID.FieldName, ID.FieldName, AID);
            if (eventItemID == null || eventItemID == DBNull.Value)
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            // Hands the plain OleDbConnection to the event item lookup, so every overload keeps
            // using the connection it was given.
            return GameManageIntf.EventItem.GetGameIDByID(Connection, Convert.ToInt32(eventItemID.ToString()), true);
        }
    }
}
