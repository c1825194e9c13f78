/*
 * Defines the schedule-item table. DoCreate registers its columns, table name, display name, grant
 * code and insert, update and delete event names with the TableIntf base. Read-only properties
 * expose each FieldParam so that callers and the SQL builders refer to columns through FieldName
 * rather than literal text. Most GetCommandText methods start from one six-table join that links
 * the item with its schedule event, event item, age group, event and venue; the narrower variants
 * either repeat that join with an extra condition or wrap the full query and filter it. Writes go
 * through the base Insert, Update and Execute with positional value arrays. Each single-value
 * getter comes in three overloads, for WSConnection, WDOleDbConnection and OleDbConnection, and
 * throws when its lookup returns null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using static Synelix.Database.Provider;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.Schedule.Database
{
    /// <summary>
    /// 详细日程接口类
    /// </summary>
    public class ScheduleItemIntf : TableIntf, IScheduleItem
    {

        /// <summary>
        /// These column descriptors are assigned only in DoCreate and stay null until it runs; the
        /// public properties return them unchanged. Many of them are not read from T_ScheduleItem
        /// in the queries here. EventName, EventSymbol, the age group fields, EventItemCode,
        /// EventItemName and VenueName are aliased from the joined tables. GoldPointName, StateName
        /// and ProtectName are computed expressions. Date is a second copy of StartTime.
        /// </summary>
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FRound;
        private FieldParam FEventID;
        private FieldParam FEventName;
        private FieldParam FEventSymbol;
        private FieldParam FAgeGroupID;
        private FieldParam FAgeGroupName;
        private FieldParam FEventItemID;
        private FieldParam FEventItemCode;
        private FieldParam FEventItemName;
        private FieldParam FScheduleEventID;
        private FieldParam FGoldPoint;
        private FieldParam FGoldPointName;
        private FieldParam FVenueID;
        private FieldParam FVenueName;
        private FieldParam FStartTime;
        private FieldParam FDate;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FProtect;
        private FieldParam FProtectName;

        /// <summary>
        /// These sort keys are copied from the event, age group and event item tables. Only
        /// GetCommandText selects them. The GameID variant and the print query leave them out, so
        /// rows from those queries carry no values for these fields.
        /// </summary>
        private FieldParam FEventOrder;
        private FieldParam FAgeGroupOrder;
        private FieldParam FEventItemOrder;

        /// <summary>
        /// 表结构定义
        /// </summary>
        protected override void DoCreate()
        {
            // ID is used as the key in every lookup and query below but is not declared in this
            // class, so it comes from the base. base.DoCreate runs before any column is added
            // here.
            base.DoCreate();

            // Each FieldParam returned by Add is stored in its matching field. Name is the only
            // column given a nonzero size, 60; every other column passes 0.
            FOrder = FieldParams.Add("F_Order", typeof(int), 0
                                , "次序", 3);
            FName = FieldParams.Add("F_Name", typeof(string), 60
                                , "名称", 40);

            FEventID = FieldParams.Add("F_EventID", typeof(int), 0
                                , "项目ID", 0);
            FEventName = FieldParams.Add("F_EventName", typeof(string), 0
                                , "项目", 4);
            // EventSymbol is the only column typed as object rather than a concrete type. The
            // queries fill it from the event table's Symbol column.
            FEventSymbol = FieldParams.Add("F_EventSymbol", typeof(object), 0
                                , "项目图标", 0);
            FAgeGroupID = FieldParams.Add("F_AgeGroupID", typeof(int), 0
                                , "年龄组ID", 0);
            FAgeGroupName = FieldParams.Add("F_AgeGroupName", typeof(string), 0
                                , "年龄组", 4);
            FEventItemID = FieldParams.Add("F_EventItemID", typeof(int), 0
                                , "小项ID", 0);
            FEventItemCode = FieldParams.Add("F_EventItemCode", typeof(string), 0
                                , "小项代码", 0);
            FEventItemName = FieldParams.Add("F_EventItemName", typeof(string), 0
                                , "小项", 4);
            FScheduleEventID = FieldParams.Add("F_ScheduleEventID", typeof(int), 0
                                , "分项日程ID", 0);
            FRound = FieldParams.Add("F_Round", typeof(int), 0
                                , "轮次", 3);
            FGoldPoint = FieldParams.Add("F_GoldPoint", typeof(int), 0
                                , "金牌点值", 0);
            FGoldPointName = FieldParams.Add("F_GoldPointName", typeof(string), 0
                                , "金牌点", 4);
            FVenueID = FieldParams.Add("F_VenueID", typeof(int), 0
                                , "场馆ID", 0);
            FVenueName = FieldParams.Add("F_VenueName", typeof(string), 0
                                , "场馆", 4);
            // StartTime is the only column given a display format string. The SQL builders render
            // StartTime as text through their own provider-specific functions, so changing this
            // format does not change the text the queries return.
            FStartTime = FieldParams.Add("F_StartTime", typeof(DateTime), 0
                                , "开赛时间", 10, "yyyy-MM-dd HH24:mm");
            // Date has no column of its own in the queries here. The full query and the GameID
            // query select a.StartTime a second time under this name, so each row holds StartTime
            // as formatted text and Date as the unformatted value.
            FDate = FieldParams.Add("F_Date", typeof(DateTime), 0
                                , "开赛时间值", 0);
            // State and Protect hold integer codes. Their Name counterparts are built in SQL by
            // CompeteState and ProtectState from the provider type and the code column.
            FState = FieldParams.Add("F_State", typeof(int), 0
                                , "状态值", 0);
            FStateName = FieldParams.Add("F_StateName", typeof(string), 0
                                , "状态", 4);
            FProtect = FieldParams.Add("F_Protect", typeof(int), 0
                                , "控制值", 0);
            FProtectName = FieldParams.Add("F_ProtectName", typeof(string), 0
                                , "控制", 4);

            FEventOrder  = FieldParams.Add("F_EventOrder", typeof(int), 0
                                , "项目次序", 0);
            FAgeGroupOrder  = FieldParams.Add("F_AgeGroupOrder", typeof(int), 0
                                , "年龄组次序", 0);
            FEventItemOrder  = FieldParams.Add("F_EventItemOrder", typeof(int), 0
                                , "小项次序", 0);

            // Table settings are assigned only after all columns have been added. The single-table
            // queries and lookups below read TableName directly, so this is the table they query.
            TableName = "T_ScheduleItem";
            TableProps.DisplayName = "详细日程";
            TableProps.GrantCode = GameScheduleIntf.GrantCode.ScheduleItem;
            // One event name is set for each kind of write. UpdateState and UpdateProtect do not
            // use these names; they pass their own names to Execute.
            TableProps.InsertEvent = "ScheduleItem_Insert";
            TableProps.UpdateEvent = "ScheduleItem_Update";
            TableProps.DeleteEvent = "ScheduleItem_Delete";
        }

        /// <summary>
        /// 次序
        /// </summary>
        public FieldParam Order { get { return FOrder; } }
        /// <summary>
        /// 名称
        /// </summary>
        public FieldParam Name { get { return FName; } }
        /// <summary>
        /// 项目ID
        /// </summary>
        public FieldParam EventID { get { return FEventID; } }
        /// <summary>
        /// 项目
        /// </summary>
        public FieldParam EventName { get { return FEventName; } }
        /// <summary>
        /// 项目图标
        /// </summary>
        public FieldParam EventSymbol { get { return FEventSymbol; } }
        /// <summary>
        /// 项目次序
        /// </summary>
        public FieldParam EventOrder { get { return FEventOrder; } }
        /// <summary>
        /// 年龄组ID
        /// </summary>
        public FieldParam AgeGroupID { get { return FAgeGroupID; } }
        /// <summary>
        /// 年龄组
        /// </summary>
        public FieldParam AgeGroupName { get { return FAgeGroupName; } }
        /// <summary>
        /// 年龄组次序
        /// </summary>
        public FieldParam AgeGroupOrder { get { return FAgeGroupOrder; } }
        /// <summary>
        /// 小项ID
        /// </summary>
        public FieldParam EventItemID { get { return FEventItemID; } }
        /// <summary>
        /// 代码
        /// </summary>
        public FieldParam EventItemCode { get { return FEventItemCode; } }
        /// <summary>
        /// 小项
        /// </summary>
        public FieldParam EventItemName { get { return FEventItemName; } }
        /// <summary>
        /// 小项次序
        /// </summary>
        public FieldParam EventItemOrder { get { return FEventItemOrder; } }
        /// <summary>
        /// 分项日程ID
        /// </summary>
        public FieldParam ScheduleEventID { get { return FScheduleEventID; } }
        /// <summary>
        /// 轮次
        /// </summary>
        public FieldParam Round { get { return FRound; } }
        /// <summary>
        /// 金牌点值
        /// </summary>
        public FieldParam GoldPoint { get { return FGoldPoint; } }
        /// <summary>
        /// 金牌点
        /// </summary>
        public FieldParam GoldPointName { get { return FGoldPointName; } }
        /// <summary>
        /// 场馆ID
        /// </summary>
        public FieldParam VenueID { get { return FVenueID; } }
        /// <summary>
        /// 场馆
        /// </summary>
        public FieldParam VenueName { get { return FVenueName; } }
        /// <summary>
        /// 开赛时间
        /// </summary>
        public FieldParam StartTime { get { return FStartTime; } }
        /// <summary>
        /// 开赛时间值
        /// </summary>
        public FieldParam Date { get { return FDate; } }
        /// <summary>
        /// 状态值
        /// </summary>
        public FieldParam State { get { return FState; } }
        /// <summary>
        /// 状态
        /// </summary>
        public FieldParam StateName { get { return FStateName; } }
        /// <summary>
        /// 控制值
        /// </summary>
        public FieldParam Protect { get { return FProtect; } }
        /// <summary>
        /// 控制
        /// </summary>
        public FieldParam ProtectName { get { return FProtectName; } }

        /// <summary>
        /// 生成SQL语句
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // The start time is rendered as text in SQL, with a different function for each
            // provider. Oracle gets to_char with hh24:mi, Access gets Format with hh:nn, and
            // every other type falls through to Format. The aliased column keeps the StartTime
            // field name, so readers bind to it unchanged.
            string sStartTime = "";
            switch (pt)
            {
                case DataType.Oracle:
                    // With a StartTime.FieldName of F_StartTime, this branch yields
                    // "to_char(a.F_StartTime, 'yyyy-mm-dd hh24:mi') as F_StartTime". The Access
                    // and default branches produce identical text.
                    sStartTime = "to_char(a." + StartTime.FieldName + ", 'yyyy-mm-dd hh24:mi') as " + StartTime.FieldName;
                    break;
                case DataType.Access:
                    sStartTime = "Format(a." + StartTime.FieldName + ", 'yyyy-mm-dd hh:nn') as " + StartTime.FieldName;
                    break;
                default:
                    sStartTime = "Format(a." + StartTime.FieldName + ", 'yyyy-mm-dd hh:nn') as " + StartTime.FieldName;
                    break;
            }

            // The query joins six tables, aliased a to f, through where-clause conditions, which
            // act as inner joins: a is the schedule item, b its schedule event, c the event item,
            // d the event item's age group, e the event and f the venue. An item appears only if
            // every join finds a match. The last join condition also requires the schedule event's
            // EventID to equal the item's own EventID, so an item pointing at a schedule event of
            // a different event is dropped. AgeGroupID comes from d through the event item, not
            // from the item row. Rows sort by the event's order, then by the item's own order.
            return  " Select a." + ID.FieldName + @"
      , a." + Order.FieldName + @"
      , e." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + @"
      , e." + GameManageIntf.Event.Symbol.FieldName + " as " + EventSymbol.FieldName + @"
      , d." + GameManageIntf.AgeGroup.ID.FieldName + " as " + AgeGroupID.FieldName + @"
      , d." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName + @"
      , c." + GameManageIntf.EventItem.Code.FieldName + " as " + EventItemCode.FieldName + @"
      , c." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + Round.FieldName + @"
      , a." + GoldPoint.FieldName + @"
      , " + Game.Foundation.Database.YesOrNo.GetEnumCommandText(pt, "a." + GoldPoint.FieldName, GoldPointName.FieldName) + @"
      , " + sStartTime + @"
      , a." + StartTime.FieldName + " as " + Date.FieldName + @"
      , f." + GameManageIntf.Venue.Name.FieldName + " as " + VenueName.FieldName + @"
      , a." + State.FieldName + @"
      , " + CompeteState.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) + @"
      , a." + Protect.FieldName + @"
      , " + ProtectState.GetEnumCommandText(pt, "a." + Protect.FieldName, ProtectName.FieldName) + @"
      , a." + EventID.FieldName + @"
      , a." + ScheduleEventID.FieldName + @"
      , a." + EventItemID.FieldName + @"
      , a." + VenueID.FieldName + @"
      , e." + GameManageIntf.Event.Order.FieldName + " as " + EventOrder.FieldName + @"
      , d." + GameManageIntf.AgeGroup.Order.FieldName + " as " + AgeGroupOrder.FieldName + @"
      , c." + GameManageIntf.EventItem.Order.FieldName + " as " + EventItemOrder.FieldName + @"
 from " + GameScheduleIntf.ScheduleItem.TableName + @" a 
    , " + GameScheduleIntf.ScheduleEvent.TableName + @" b 
    , " + GameManageIntf.EventItem.TableName + @" c 
    , " + GameManageIntf.AgeGroup.TableName + @" d 
    , " + GameManageIntf.Event.TableName + @" e 
    , " + GameManageIntf.Venue.TableName + @" f 
 where a." + ScheduleEventID.FieldName + " = b." + GameScheduleIntf.ScheduleEvent.ID.FieldName + @"
   and a." + EventItemID.FieldName + " = c." + GameManageIntf.EventItem.ID.FieldName + @"
   and c." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and a." + EventID.FieldName + " = e." + GameManageIntf.Event.ID.FieldName + @"
   and a." + VenueID.FieldName + " = f." + GameManageIntf.Venue.ID.FieldName + @"
   and b." + GameScheduleIntf.ScheduleEvent.EventID.FieldName + " = a." + EventID.FieldName + @"
 order by e." + GameManageIntf.Event.Order.FieldName + @"
        , a." + Order.FieldName;
        }

        /// <summary>
        /// 根据GameID生成SQL语句
        /// </summary>
        public string GetCommandText_ByGameID(DataType pt, int AGameID)
        {
            // This is the same provider switch as in GetCommandText. Both copies must be edited
            // together to keep StartTime text identical across the two queries.
            string sStartTime = "";
            switch (pt)
            {
                case DataType.Oracle:
                    sStartTime = "to_char(a." + StartTime.FieldName + ", 'yyyy-mm-dd hh24:mi') as " + StartTime.FieldName;
                    break;
                case DataType.Access:
                    sStartTime = "Format(a." + StartTime.FieldName + ", 'yyyy-mm-dd hh:nn') as " + StartTime.FieldName;
                    break;
                default:
                    sStartTime = "Format(a." + StartTime.FieldName + ", 'yyyy-mm-dd hh:nn') as " + StartTime.FieldName;
                    break;
            }

            // The query repeats GetCommandText's select list and joins without the three order
            // columns, and adds a filter on the event's GameID. AGameID is an int, so ToString
            // inlines it as a numeric literal: an AGameID of 12 ends the where clause with "= 12".
            // Rows still sort by event order and then item order, although the event order value
            // is not returned.
            return " Select a." + ID.FieldName + @"
      , a." + Order.FieldName + @"
      , e." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + @"
      , e." + GameManageIntf.Event.Symbol.FieldName + " as " + EventSymbol.FieldName + @"
      , d." + GameManageIntf.AgeGroup.ID.FieldName + " as " + AgeGroupID.FieldName + @"
      , d." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName + @"
      , c." + GameManageIntf.EventItem.Code.FieldName + " as " + EventItemCode.FieldName + @"
      , c." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + Round.FieldName + @"
      , a." + GoldPoint.FieldName + @"
      , " + Game.Foundation.Database.YesOrNo.GetEnumCommandText(pt, "a." + GoldPoint.FieldName, GoldPointName.FieldName) + @"
      , " + sStartTime + @"
      , a." + StartTime.FieldName + " as " + Date.FieldName + @"
      , f." + GameManageIntf.Venue.Name.FieldName + " as " + VenueName.FieldName + @"
      , a." + State.FieldName + @"
      , " + CompeteState.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) + @"
      , a." + Protect.FieldName + @"
      , " + ProtectState.GetEnumCommandText(pt, "a." + Protect.FieldName, ProtectName.FieldName) + @"
      , a." + EventID.FieldName + @"
      , a." + ScheduleEventID.FieldName + @"
      , a." + EventItemID.FieldName + @"
      , a." + VenueID.FieldName + @"
 from " + GameScheduleIntf.ScheduleItem.TableName + @" a 
    , " + GameScheduleIntf.ScheduleEvent.TableName + @" b 
    , " + GameManageIntf.EventItem.TableName + @" c 
    , " + GameManageIntf.AgeGroup.TableName + @" d 
    , " + GameManageIntf.Event.TableName + @" e 
    , " + GameManageIntf.Venue.TableName + @" f 
 where a." + ScheduleEventID.FieldName + " = b." + GameScheduleIntf.ScheduleEvent.ID.FieldName + @"
   and a." + EventItemID.FieldName + " = c." + GameManageIntf.EventItem.ID.FieldName + @"
   and c." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and a." + EventID.FieldName + " = e." + GameManageIntf.Event.ID.FieldName + @"
   and a." + VenueID.FieldName + " = f." + GameManageIntf.Venue.ID.FieldName + @"
   and b." + GameScheduleIntf.ScheduleEvent.EventID.FieldName + " = a." + EventID.FieldName + @"
   and e." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID.ToString() + @"
 order by e." + GameManageIntf.Event.Order.FieldName + @"
        , a." + Order.FieldName;
        }

        /// <summary>
        /// 根据ScheduleEventID生成SQL语句
        /// </summary>
        public string GetCommandText_ByScheduleEventID(DataType pt, int AScheduleEventID)
        {
            // The method builds the full unfiltered query and filters it from outside, so the
            // condition names the output column without a table alias. That name equals
            // ScheduleEventID.FieldName because the inner query selects a.ScheduleEventID without
            // renaming it. With AScheduleEventID 5, the outer clause compares that column to 5.
            string SQLText = GetCommandText(pt);

            return " select * from ( " + SQLText + @" ) 
 where " + ScheduleEventID.FieldName + " = " + AScheduleEventID.ToString() + @" ";

        }

        /// <summary>
        /// 根据ScheduleEventID生成统计SQL语句
        /// </summary>
        public string GetCommandText_ByStatByScheduleEventID(int AScheduleEventID)
        {
            // The query counts the items of one schedule event whose GoldPoint equals 1. It reads
            // only TableName, with no joins and no provider switch, and returns the count under
            // the schedule event's Medal column name. For example, items with GoldPoint values 1,
            // 0 and 1 give 2. A schedule event with no items gives 0, because Count(*) without
            // grouping still returns one row.
            return @" select Count(*) as " + GameScheduleIntf.ScheduleEvent.Medal.FieldName + @" 
 from " + TableName + @" 
 where " + GoldPoint.FieldName + " = " + 1.ToString() + @"
   and " + ScheduleEventID.FieldName + " = " + AScheduleEventID.ToString() + @" ";
        }

        /// <summary>
        /// 根据EventItemID生成SQL语句
        /// </summary>
        public string GetCommandText_ByEventItemID(DataType pt, int AEventItemID)
        {
            // This uses the same wrap-and-filter pattern as GetCommandText_ByScheduleEventID. It
            // filters on the EventItemID output column, which the inner query also selects without
            // renaming.
            string SQLText = GetCommandText(pt);

            return @" select * from ( " + SQLText + @" ) 
 where " + EventItemID.FieldName + " = " + AEventItemID.ToString() + @" ";
        }

        /// <summary>
        /// 根据EventItemID生成SQL语句
        /// </summary>
        public string GetCommandText_ByEventItemID_Except(DataType pt, int AEventItemID, int AScheduleItemID)
        {
            // The filter keeps the rows of one event item and drops the row whose ID equals
            // AScheduleItemID. With AEventItemID 3 and AScheduleItemID 40, the outer clause
            // requires EventItemID = 3 and ID <> 40. If AScheduleItemID matches no row, every row
            // of that event item is returned.
            string SQLText = GetCommandText(pt);

            return @" select * from ( " + SQLText + @" ) 
 where " + EventItemID.FieldName + " = " + AEventItemID.ToString() + @"
   and " + ID.FieldName + " <> " + AScheduleItemID.ToString();
        }

        /// <summary>
        /// 根据EventItemID生成ROUND的SQL语句
        /// </summary>
        public string GetCommandText_ByRound_ByEventItemID(int AEventItemID)
        {
            // The query reads only TableName and returns each round number used by the event item
            // once, in ascending order. Round is an int column, so the sort is numeric: stored
            // rounds 2, 1, 2 come back as 1, 2.
            return @" select Distinct " + Round.FieldName + @" from " + TableName + @" 
 where " + EventItemID.FieldName + " = " + AEventItemID.ToString() + @" 
 order by " + Round.FieldName;
        }

        /// <summary>
        /// 按ID生成Print的SQL语句
        /// </summary>
        public string GetCommandText_ByPrint(DataType pt, int AID)
        {
            // This narrower query returns one schedule item for printing. It keeps the six-table
            // join and the sort order but drops every ID, state and protect column. StartTime is
            // returned unformatted, so pt only affects the gold point text expression. An item
            // that fails any join returns no rows.
            return " Select a." + Order.FieldName + @"
      , e." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + @"
      , e." + GameManageIntf.Event.Symbol.FieldName + " as " + EventSymbol.FieldName + @"
      , d." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName + @"
      , c." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + Round.FieldName + @"
      , " + Game.Foundation.Database.YesOrNo.GetEnumCommandText(pt, "a." + GoldPoint.FieldName, GoldPointName.FieldName) + @"
      , a." + StartTime.FieldName + @"
      , f." + GameManageIntf.Venue.Name.FieldName + " as " + VenueName.FieldName + @"
 from " + GameScheduleIntf.ScheduleItem.TableName + @" a 
    , " + GameScheduleIntf.ScheduleEvent.TableName + @" b 
    , " + GameManageIntf.EventItem.TableName + @" c 
    , " + GameManageIntf.AgeGroup.TableName + @" d 
    , " + GameManageIntf.Event.TableName + @" e 
    , " + GameManageIntf.Venue.TableName + @" f 
 where a." + ScheduleEventID.FieldName + " = b." + GameScheduleIntf.ScheduleEvent.ID.FieldName + @"
   and a." + EventItemID.FieldName + " = c." + GameManageIntf.EventItem.ID.FieldName + @"
   and c." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and a." + EventID.FieldName + " = e." + GameManageIntf.Event.ID.FieldName + @"
   and a." + VenueID.FieldName + " = f." + GameManageIntf.Venue.ID.FieldName + @"
   and b." + GameScheduleIntf.ScheduleEvent.EventID.FieldName + " = a." + EventID.FieldName + @"
   and a." + GameScheduleIntf.ScheduleItem.ID.FieldName + " = " + AID.ToString() + @"
 order by e." + GameManageIntf.Event.Order.FieldName + @"
        , a." + Order.FieldName;
        }

        /// <summary>
        /// 新建项目详细日程记录
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AOrder">次序</param>
        /// <param name="AName">名称</param>
        /// <param name="AEventID">项目ID</param>
        /// <param name="AEventItemID">小项ID</param>
        /// <param name="AScheduleEventID">分项日程ID</param>
        /// <param name="ARound">轮次</param>
        /// <param name="AGoldPoint">金牌点值</param>
        /// <param name="AVenueID">场馆ID</param>
        /// <param name="AStartTime">开赛时间</param>
        /// <returns>序号</returns>
        public int Insert(WSConnection Connection, int AOrder, string AName
                                , int AEventID, int AEventItemID, int AScheduleEventID, int ARound
                                , int AGoldPoint, int AVenueID, DateTime AStartTime)
        {
            // Values are passed by position in the order Order, Name, EventID, EventItemID,
            // ScheduleEventID, Round, GoldPoint, VenueID, StartTime. Reordering the parameters or
            // the array changes which value lands in each slot. No values are supplied for the
            // joined or computed fields. The result of base.Insert is returned unchanged.
            return base.Insert(Connection, new object[] { AOrder, AName
                                , AEventID, AEventItemID, AScheduleEventID, ARound
                                , AGoldPoint, AVenueID, AStartTime });
        }

        /// <summary>
        /// 更改项目详细日程记录
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="KeyValue">记录标识，唯一</param>
        /// <param name="AOrder">次序</param>
        /// <param name="AName">名称</param>
        /// <param name="AEventID">项目ID</param>
        /// <param name="AEventItemID">小项ID</param>
        /// <param name="AScheduleEventID">分项日程ID</param>
        /// <param name="ARound">轮次</param>
        /// <param name="AGoldPoint">金牌点值</param>
        /// <param name="AVenueID">场馆ID</param>
        /// <param name="AStartTime">开赛时间</param>
        public void Update(WSConnection Connection, object KeyValue, int AOrder, string AName
                                , int AEventID, int AEventItemID, int AScheduleEventID, int ARound
                                , int AGoldPoint, int AVenueID, DateTime AStartTime)
        {
            // The array matches Insert's, with KeyValue placed in front as the first element.
            base.Update(Connection, new object[] { KeyValue, AOrder, AName
                                , AEventID, AEventItemID, AScheduleEventID, ARound
                                , AGoldPoint, AVenueID, AStartTime });
        }

        /// <summary>
        /// 更改状态
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="KeyValue">记录标识，唯一</param>
        /// <param name="AState">状态</param>
        public void UpdateState(WSConnection Connection, object KeyValue, int AState)
        {
            // Only the state is changed here. The method calls Execute with the operation name
            // ScheduleItem_State and base.GrantCode instead of the general Update, passing the key
            // first and the new state second.
            Execute(Connection, "ScheduleItem_State", base.GrantCode, new object[] { KeyValue, AState });
        }

        /// <summary>
        /// 更改Protect
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="KeyValue">记录标识，唯一</param>
        /// <param name="AProtect">protect</param>
        public void UpdateProtect(WSConnection Connection, object KeyValue, int AProtect)
        {
            // The pattern matches UpdateState but names ScheduleItem_Protect and passes the new
            // protect code.
            Execute(Connection, "ScheduleItem_Protect", base.GrantCode, new object[] { KeyValue, AProtect });
        }

        /// <summary>
        /// 根据ID获取项目ID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>项目ID</returns>
        public int GetEventIDByID(WSConnection Connection, int AID)
        {
            // The event ID is read from the age group reached through the item's event item (item,
            // then event item, then age group), not from the item's own EventID column. The result
            // therefore follows the event item chain even if the stored EventID holds another
            // value. AID is inlined as an integer literal.
            string SQL = " select c." + GameManageIntf.AgeGroup.EventID.FieldName + @" from " + TableName + @" a
     , " + GameManageIntf.EventItem.TableName + @" b
     , " + GameManageIntf.AgeGroup.TableName + @" c
  where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + @"
   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and a." + ID.FieldName + " = " + AID.ToString();
            object o = Connection.GetFieldValue(SQL);
            // A null result is treated as a deleted row and raises a plain Exception. Any other
            // value goes through ToString and Convert.ToInt32, which throws if the text is not an
            // integer.
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取项目ID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>项目ID</returns>
        public int GetEventIDByID(WDOleDbConnection Connection, int AID)
        {
            // This runs the same query as the WSConnection overload, through WDOleDbConnection's
            // own GetFieldValue, with the same null check and conversion.
            string SQL = " select c." + GameManageIntf.AgeGroup.EventID.FieldName + @" from " + TableName + @" a
     , " + GameManageIntf.EventItem.TableName + @" b
     , " + GameManageIntf.AgeGroup.TableName + @" c
  where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + @"
   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and a." + ID.FieldName + " = " + AID.ToString();
            object o = Connection.GetFieldValue(SQL);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取项目ID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>项目ID</returns>
        public int GetEventIDByID(OleDbConnection Connection, int AID)
        {
            // This runs the same query again. OleDbConnection has no GetFieldValue of its own, so
            // the static DatabaseUtils helper executes the SQL.
            string SQL = " select c." + GameManageIntf.AgeGroup.EventID.FieldName + @" from " + TableName + @" a
     , " + GameManageIntf.EventItem.TableName + @" b
     , " + GameManageIntf.AgeGroup.TableName + @" c
  where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + @"
   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and a." + ID.FieldName + " = " + AID.ToString();
            object o = DatabaseUtils.GetFieldValue(Connection, SQL);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取竞赛ID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>竞赛ID</returns>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            // Two lookups run in sequence on one connection. The first maps the item to an event
            // ID through the age group chain, and the event table then maps that ID to a game ID.
            // Either step throws if its row is missing.
            int iEventID = GetEventIDByID(Connection, AID);

            return GameManageIntf.Event.GetGameIDByID(Connection, iEventID);
        }

        /// <summary>
        /// 根据ID获取竞赛ID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>竞赛ID</returns>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            // The chain matches the WSConnection overload; each call selects the WDOleDbConnection
            // overload.
            int iEventID = GetEventIDByID(Connection, AID);

            return GameManageIntf.Event.GetGameIDByID(Connection, iEventID);
        }

        /// <summary>
        /// 根据ID获取竞赛ID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>竞赛ID</returns>
        public int GetGameIDByID(OleDbConnection Connection, int AID)
        {
            // The chain matches the WSConnection overload; each call selects the OleDbConnection
            // overload.
            int iEventID = GetEventIDByID(Connection, AID);

            return GameManageIntf.Event.GetGameIDByID(Connection, iEventID);
        }

        /// <summary>
        /// 根据ID获取state
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>state</returns>
        public int GetStateByID(WSConnection Connection, int AID)
        {
            // This four-argument form takes the table, the wanted column, the key column and the
            // key value. The state is read from TableName alone, with no joins, and goes through
            // the same null check and integer conversion as GetEventIDByID.
            object o = Connection.GetFieldValue(TableName, State.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取state
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>state</returns>
        public int GetStateByID(WDOleDbConnection Connection, int AID)
        {
            // The lookup and checks match the WSConnection overload, run through
            // WDOleDbConnection.
            object o = Connection.GetFieldValue(TableName, State.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取state
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>state</returns>
        public int GetStateByID(OleDbConnection Connection, int AID)
        {
            // OleDbConnection has no such method, so DatabaseUtils takes the connection as its
            // first argument.
            object o = DatabaseUtils.GetFieldValue(Connection, TableName, State.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取protect
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>protect</returns>
        public int GetProtectByID(WSConnection Connection, int AID)
        {
            // The lookup matches GetStateByID but reads the Protect column, so a missing row
            // raises the same exception.
            object o = Connection.GetFieldValue(TableName, Protect.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取protect
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>protect</returns>
        public int GetProtectByID(WDOleDbConnection Connection, int AID)
        {
            // The lookup and checks match the WSConnection overload, run through
            // WDOleDbConnection.
            object o = Connection.GetFieldValue(TableName, Protect.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取protect
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>protect</returns>
        public int GetProtectByID(OleDbConnection Connection, int AID)
        {
            // The lookup matches the other overloads, run through DatabaseUtils.
            object o = DatabaseUtils.GetFieldValue(Connection, TableName, Protect.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取EventItemID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>EventItemID</returns>
        public int GetEventItemByID(WSConnection Connection, int AID)
        {
            // Despite the method name, this returns only the stored EventItemID value from
            // TableName, with no join to the event item table.
            object o = Connection.GetFieldValue(TableName, EventItemID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取EventItemID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>EventItemID</returns>
        public int GetEventItemByID(WDOleDbConnection Connection, int AID)
        {
            // The lookup and checks match the WSConnection overload, run through
            // WDOleDbConnection.
            object o = Connection.GetFieldValue(TableName, EventItemID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取EventItemID
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>EventItemID</returns>
        public int GetEventItemByID(OleDbConnection Connection, int AID)
        {
            // The lookup matches the other overloads, run through DatabaseUtils.
            object o = DatabaseUtils.GetFieldValue(Connection, TableName, EventItemID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(o.ToString());
        }

        /// <summary>
        /// 根据ID获取名称
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>名称</returns>
        public string GetNameByID(WSConnection Connection, int AID)
        {
            // The Name column is read from TableName alone. There is no integer conversion, so any
            // non-null value is returned through ToString, and only a null result throws.
            object o = Connection.GetFieldValue(TableName, Name.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return o.ToString();
        }

        /// <summary>
        /// 根据ID获取名称
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>名称</returns>
        public string GetNameByID(WDOleDbConnection Connection, int AID)
        {
            // This is the same Name read over a WDOleDbConnection.
            object o = Connection.GetFieldValue(TableName, Name.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return o.ToString();
        }

        /// <summary>
        /// 根据ID获取名称
        /// </summary>
        /// <param name="Connection">数据库联接</param>
        /// <param name="AID">ID</param>
        /// <returns>名称</returns>
        public string GetNameByID(OleDbConnection Connection, int AID)
        {
            // This is the same Name read through DatabaseUtils.
            object o = DatabaseUtils.GetFieldValue(Connection, TableName, Name.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(o, null))
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return o.ToString();
        }
      
    }
}
