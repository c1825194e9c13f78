/*
 * Builds SQL text that lists athletes' event entries, plus per-athlete and per-event-item
 * summaries built on top of that list. DoCreate registers three integer order fields and the table
 * properties. GetCommandText joins athlete, delegation, event, entry member, entry, event item and
 * age group rows; it can filter by athlete state and offers two sort orders.
 * GetCommandText_Athlete and GetCommandText_EventItem each wrap the Standard-sorted GetCommandText
 * output and filter it with a caller's condition. They then reduce it to distinct athletes or
 * distinct event items, using the three order fields' names as column aliases, so DoCreate must
 * run before either is called.
 */
using Synelix.Database;
using Synelix.Framework;
using Game.Foundation.Database;
using static Synelix.Database.Provider;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 运动员参赛报项接口
    /// </summary>
    public class EntryStat_Entry_Athlete_EventItem_Intf : TableIntf
    {
        /// <summary>
        /// Assigned in DoCreate and null until then; GetCommandText_Athlete uses its FieldName as
        /// the alias of the delegation order column.
        /// </summary>
        private FieldParam FDelegationOrder;
        /// <summary>
        /// 代表团次序
        /// </summary>
        public FieldParam DelegationOrder
        {
            get { return FDelegationOrder; }
        }
        /// <summary>
        /// Assigned in DoCreate; GetCommandText_EventItem uses its FieldName as the alias of the
        /// age group order column.
        /// </summary>
        private FieldParam FGroupOrder;
        /// <summary>
        /// 年龄组次序
        /// </summary>
        public FieldParam GroupOrder
        {
            get { return FGroupOrder; }
        }
        /// <summary>
        /// Assigned in DoCreate; GetCommandText_EventItem uses its FieldName as the alias of the
        /// event item order column.
        /// </summary>
        private FieldParam FEventItemOrder;
        /// <summary>
        /// 小项次序
        /// </summary>
        public FieldParam EventItemOrder
        {
            get { return FEventItemOrder; }
        }
        //---------------------------------------------
        protected override void DoCreate()
        {
            base.DoCreate();
            // The field names registered here are the aliases the wrapper queries emit, so
            // renaming one changes the column name their result sets expose.
            this.FDelegationOrder = this.FieldParams.Add( "F_DelegationOrder", typeof( int ), 0, "代表团次序", 0 );
            this.FGroupOrder = this.FieldParams.Add( "F_GroupOrder", typeof( int ), 0, "年龄组次序", 0 );
            this.FEventItemOrder = this.FieldParams.Add( "F_EventItemOrder", typeof( int ), 0, "小项次序", 0 );

            // The Athlete and Entry interfaces assigned here also supply most of the column names
            // and aliases used in the queries below.
            this.UnionTableInf = GameEntryIntf.Athlete;
            this.UnionTableInf1 = GameEntryIntf.Entry;

            this.TableProps.TableName = "EntryStat_Entry_Athlete_EventItem";
            this.TableProps.DisplayName = "运动员参赛报项一览表";
            this.TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
        }
        //-------------------------------------------------------------
        /// <summary>
        /// 取得命令字符串
        /// </summary>
        /// <param name="pt">数据库类型</param>
        /// <param name="AState">数据流状态</param>
        /// <param name="ASortMode">排序方式</param>
        /// <returns>命令字符串</returns>
        public string GetCommandText( Synelix.Database.Provider.DataType pt
            , DataFlowState2.DataType AState = DataFlowState2.DataType.All
            , DataSortMode.DataType ASortMode = DataSortMode.DataType.Standard )
        {
            // When AState is All, no filter is added. Otherwise the enum's integer value is
            // compared with the athlete state column; for example, a state whose value is 2 yields
            // " and a.<State> = 2". The fragment begins with "and" because it is appended after
            // the last join condition.
            string tail = AState == DataFlowState2.DataType.All ? ""
                : " and a." + GameEntryIntf.Athlete.State.FieldName
                    + " = " + (int) AState;

            // Starts empty so that the else branch's "result = result + ..." yields just the
            // query.
            string result = "";

            // Only Standard gets the delegation-first layout; every other sort mode falls through
            // to the else branch.
            if( ASortMode == Game.Foundation.Database.DataSortMode.DataType.Standard )
            {
                // The comma joins with equality conditions act as inner joins. Each EntryMember
                // row whose athlete, entry, event item, age group, delegation and event all exist
                // gives one row, so an athlete in three event items appears three times and an
                // athlete with no entry member row is absent. Gender is returned only as the name
                // column built by GenderType.GetEnumCommandText for the given database type.
                // County name comes from a correlated subquery on District. Rows are ordered by
                // delegation, event, gender descending, name, age group, then event item.
                result
                = " select a." + GameEntryIntf.Athlete.ID.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.Name.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.Code.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.Birthday.FieldName
            + "\n      ,   " + GenderType.GetEnumCommandText( pt, "a." + GameEntryIntf.Athlete.Gender.FieldName, GameEntryIntf.Athlete.GenderName.FieldName )
            + "\n      ,       ( select x." + SecurityIntf.District.ShortName.FieldName
            + "\n                from " + SecurityIntf.District.TableName + " x "
            + "\n                where a." + GameEntryIntf.Athlete.CountyID.FieldName
            + " = x." + SecurityIntf.District.ID.FieldName
            + "\n              ) as " + GameEntryIntf.Athlete.CountyName.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.Link.FieldName

            + "\n      , a." + GameEntryIntf.Athlete.DelegationID.FieldName
            + "\n      , b." + GameManageIntf.Delegation.ShortName.FieldName
            + " as " + GameEntryIntf.Entry.DelegationName.FieldName

            + "\n      , a." + GameEntryIntf.Athlete.EventID.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.RegCode.FieldName
            + "\n      , c." + GameManageIntf.Event.Name.FieldName
            + " as " + GameEntryIntf.Entry.EventName.FieldName

            + "\n      , g." + GameManageIntf.AgeGroup.Name.FieldName
            + " as " + GameEntryIntf.Entry.AgeGroupName.FieldName

            + "\n      , f." + GameManageIntf.EventItem.ID.FieldName
            + " as " + GameEntryIntf.Entry.EventItemID.FieldName
            + "\n      , f." + GameManageIntf.EventItem.Name.FieldName
            + " as " + GameEntryIntf.Entry.EventItemName.FieldName
            + "\n      , f." + GameManageIntf.EventItem.AgeGroupID.FieldName

            + "\n from " + GameEntryIntf.Athlete.TableName + " a "
            + "\n    , " + GameManageIntf.Delegation.TableName + " b "
            + "\n    , " + GameManageIntf.Event.TableName + " c "
            + "\n    , " + GameEntryIntf.EntryMember.TableName + " d "
            + "\n    , " + GameEntryIntf.Entry.TableName + " e "
            + "\n    , " + GameManageIntf.EventItem.TableName + " f "
            + "\n    , " + GameManageIntf.AgeGroup.TableName + " g "

            + "\n where a." + GameEntryIntf.Athlete.DelegationID.FieldName
            + " = b." + GameManageIntf.Delegation.ID.FieldName
            + "\n   and a." + GameEntryIntf.Athlete.EventID.FieldName
            + " = c." + GameManageIntf.Event.ID.FieldName
            + "\n   and d." + GameEntryIntf.EntryMember.AthleteID.FieldName
            + " = a." + GameEntryIntf.Athlete.ID.FieldName
            + "\n   and d." + GameEntryIntf.EntryMember.EntryID.FieldName
            + " = e." + GameEntryIntf.Entry.ID.FieldName
            + "\n   and e." + GameEntryIntf.Entry.EventItemID.FieldName
            + " = f." + GameManageIntf.EventItem.ID.FieldName
            + "\n   and f." + GameManageIntf.EventItem.AgeGroupID.FieldName
            + " = g." + GameManageIntf.AgeGroup.ID.FieldName
            + "\n" + tail
            + "\n order by b." + GameManageIntf.Delegation.Order.FieldName
            + "\n        , c." + GameManageIntf.Event.Order.FieldName
            + "\n        , a." + GameEntryIntf.Athlete.Gender.FieldName + " desc "
            + "\n        , a." + GameEntryIntf.Athlete.Name.FieldName
            + "\n        , g." + GameManageIntf.AgeGroup.Order.FieldName
            + "\n        , f." + GameManageIntf.EventItem.Order.FieldName
                ;
            }
            else
            {
                // Selects the same columns through the same joins as the Standard branch, with the
                // event and item columns moved first. It orders by event, age group, event item,
                // delegation, athlete name, then gender descending, which groups rows by event
                // item rather than by delegation.
                result = result
            + " select a." + GameEntryIntf.Athlete.ID.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.EventID.FieldName
            + "\n      , c." + GameManageIntf.Event.Name.FieldName
            + " as " + GameEntryIntf.Entry.EventName.FieldName

            + "\n      , g." + GameManageIntf.AgeGroup.Name.FieldName
            + " as " + GameEntryIntf.Entry.AgeGroupName.FieldName

            + "\n      , f." + GameManageIntf.EventItem.ID.FieldName
            + " as " + GameEntryIntf.Entry.EventItemID.FieldName
            + "\n      , f." + GameManageIntf.EventItem.Name.FieldName
            + " as " + GameEntryIntf.Entry.EventItemName.FieldName
            + "\n      , f." + GameManageIntf.EventItem.AgeGroupID.FieldName

            + "\n      , a." + GameEntryIntf.Athlete.Name.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.Code.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.Birthday.FieldName
            + "\n      ,   " + GenderType.GetEnumCommandText( pt, "a." + GameEntryIntf.Athlete.Gender.FieldName, GameEntryIntf.Athlete.GenderName.FieldName )
            + "\n      ,       ( select x." + SecurityIntf.District.ShortName.FieldName
            + "\n                from " + SecurityIntf.District.TableName + " x "
            + "\n                where a." + GameEntryIntf.Athlete.CountyID.FieldName
            + " = x." + SecurityIntf.District.ID.FieldName
            + "\n              ) as " + GameEntryIntf.Athlete.CountyName.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.Link.FieldName

            + "\n      , a." + GameEntryIntf.Athlete.DelegationID.FieldName
            + "\n      , b." + GameManageIntf.Delegation.ShortName.FieldName
            + " as " + GameEntryIntf.Entry.DelegationName.FieldName
            + "\n      , a." + GameEntryIntf.Athlete.RegCode.FieldName

            + "\n from " + GameEntryIntf.Athlete.TableName + " a "
            + "\n    , " + GameManageIntf.Delegation.TableName + " b "
            + "\n    , " + GameManageIntf.Event.TableName + " c "
            + "\n    , " + GameEntryIntf.EntryMember.TableName + " d "
            + "\n    , " + GameEntryIntf.Entry.TableName + " e "
            + "\n    , " + GameManageIntf.EventItem.TableName + " f "
            + "\n    , " + GameManageIntf.AgeGroup.TableName + " g "

            + "\n where a." + GameEntryIntf.Athlete.DelegationID.FieldName
            + " = b." + GameManageIntf.Delegation.ID.FieldName
            + "\n   and a." + GameEntryIntf.Athlete.EventID.FieldName
            + " = c." + GameManageIntf.Event.ID.FieldName
            + "\n   and d." + GameEntryIntf.EntryMember.AthleteID.FieldName
            + " = a." + GameEntryIntf.Athlete.ID.FieldName
            + "\n   and d." + GameEntryIntf.EntryMember.EntryID.FieldName
            + " = e." + GameEntryIntf.Entry.ID.FieldName
            + "\n   and e." + GameEntryIntf.Entry.EventItemID.FieldName
            + " = f." + GameManageIntf.EventItem.ID.FieldName
            + "\n   and f." + GameManageIntf.EventItem.AgeGroupID.FieldName
            + " = g." + GameManageIntf.AgeGroup.ID.FieldName
            + "\n" + tail
            + "\n order by c." + GameManageIntf.Event.Order.FieldName
            + "\n        , g." + GameManageIntf.AgeGroup.Order.FieldName
            + "\n        , f." + GameManageIntf.EventItem.Order.FieldName
            + "\n        , b." + GameManageIntf.Delegation.Order.FieldName
            + "\n        , a." + GameEntryIntf.Athlete.Name.FieldName
            + "\n        , a." + GameEntryIntf.Athlete.Gender.FieldName + " desc "
                    ;
            }

            // The wrappers below embed this text as a subquery, so they always use the Standard
            // layout and rely on its column names.
            return result;
        }
        //--------------------------------------------------------------------
        /// <summary>
        /// 取得命令字符串
        /// </summary>
        /// <param name="pt">数据库类型</param>
        /// <param name="AState">数据流状态</param>
        /// <param name="Condition">条件字符串</param>
        /// <returns></returns>
        public string GetCommandText_Athlete( Synelix.Database.Provider.DataType pt
            , DataFlowState2.DataType AState = DataFlowState2.DataType.All
            , string Condition = "" )
        {
            // The variable named tail holds the inner query: the Standard listing wrapped in
            // "select * from (...) where 1 = 1". Because of that, Condition must be empty or begin
            // with a connector such as " and ". It may refer to any column alias the listing
            // exposes, such as the delegation name or the event item ID.
            string tail = " select * from ( "
                + GetCommandText( pt, AState, DataSortMode.DataType.Standard )
                + " ) where 1 = 1 " + Condition
            ;

            // The filtered listing is used only for its athlete IDs. Each ID is joined back to the
            // athlete table m1 and its delegation m2, and every selected column then depends on
            // the athlete alone. This lets distinct collapse an athlete's several entries into one
            // row. Compared with the listing, this adds the raw gender value, county code,
            // GrantDept and the delegation order under the DelegationOrder field's name. It sorts
            // by delegation order, gender descending, then name.
            return " select distinct m." + GameEntryIntf.Athlete.ID.FieldName
    + "\n      , m1." + GameEntryIntf.Athlete.Name.FieldName
    + "\n      , m1." + GameEntryIntf.Athlete.Code.FieldName
    + "\n      , m1." + GameEntryIntf.Athlete.Birthday.FieldName
    + "\n      , m1." + GameEntryIntf.Athlete.Gender.FieldName
    + "\n      ,   " + GenderType.GetEnumCommandText( pt, "m1." + GameEntryIntf.Athlete.Gender.FieldName, GameEntryIntf.Athlete.GenderName.FieldName )
    + "\n      ,       ( select x." + SecurityIntf.District.ShortName.FieldName
    + "\n                from " + SecurityIntf.District.TableName + " x "
    + "\n                where m1." + GameEntryIntf.Athlete.CountyID.FieldName
    + " = x." + SecurityIntf.District.ID.FieldName
    + "\n              ) as " + GameEntryIntf.Athlete.CountyName.FieldName
    + "\n      ,       ( select x." + SecurityIntf.District.Code.FieldName
    + "\n                from " + SecurityIntf.District.TableName + " x "
    + "\n                where m1." + GameEntryIntf.Athlete.CountyID.FieldName
    + " = x." + SecurityIntf.District.ID.FieldName
    + "\n              ) as " + GameEntryIntf.Athlete.CountyCode.FieldName

    + "\n      , m1." + GameEntryIntf.Athlete.GrantDept.FieldName
    + "\n      , m1." + GameEntryIntf.Athlete.Link.FieldName

    + "\n      , m1." + GameEntryIntf.Athlete.DelegationID.FieldName
    + "\n      , m1." + GameEntryIntf.Athlete.RegCode.FieldName

    + "\n      , m2." + GameManageIntf.Delegation.ShortName.FieldName
    + " as " + GameEntryIntf.Entry.DelegationName.FieldName
    + "\n      , m2." + GameManageIntf.Delegation.Order.FieldName
    + " as " + this.DelegationOrder.FieldName

    + "\n from ( " + tail + " ) m "
    + "\n     , " + GameEntryIntf.Athlete.TableName + " m1 "
    + "\n     , " + GameManageIntf.Delegation.TableName + " m2 "

    + "\n where m." + GameEntryIntf.Athlete.ID.FieldName
    + " = m1." + GameEntryIntf.Athlete.ID.FieldName

    + "\n   and m1." + GameEntryIntf.Athlete.DelegationID.FieldName
    + " = m2." + GameManageIntf.Delegation.ID.FieldName

    + "\n order by m2." + GameManageIntf.Delegation.Order.FieldName
    + "\n       ,  m1." + GameEntryIntf.Athlete.Gender.FieldName + " desc "
    + "\n       ,  m1." + GameEntryIntf.Athlete.Name.FieldName
            ;

        }
        //-------------------------------------------------------
        /// <summary>
        /// 取得命令字符串
        /// </summary>
        /// <param name="pt">数据库类型</param>
        /// <param name="AState">数据流状态</param>
        /// <param name="Condition">条件字符串</param>
        /// <returns></returns>
        public string GetCommandText_EventItem( Synelix.Database.Provider.DataType pt
            , DataFlowState2.DataType AState = DataFlowState2.DataType.All
            , string Condition = "" )
        {
            // This is the same filtered inner query as in GetCommandText_Athlete, so a Condition
            // passed to both methods selects the same entry rows.
            string tail = " select * from ( "
                + GetCommandText( pt, AState, DataSortMode.DataType.Standard )
                + " ) where 1 = 1 " + Condition
            ;

            // Keeps only each filtered row's event item ID, aliased to the EventItem ID column
            // name, and rejoins the event item, its age group and that age group's event. The
            // event is reached through the age group, not through the athlete row. Distinct leaves
            // one row per event item, carrying its order and its age group's order under the
            // EventItemOrder and GroupOrder field names. Rows are sorted by age group order, then
            // event item order.
            return " select distinct a." + GameEntryIntf.Entry.EventItemID.FieldName
                    + " as " + GameManageIntf.EventItem.ID.FieldName
    + "\n      , b." + GameManageIntf.EventItem.Name.FieldName
    + "\n      , b." + GameManageIntf.EventItem.Code.FieldName
    + "\n      , b." + GameManageIntf.EventItem.AgeGroupID.FieldName
    + "\n      , b." + GameManageIntf.EventItem.Order.FieldName
    + " as " + this.EventItemOrder.FieldName

    + " \n      , c." + GameManageIntf.AgeGroup.Name.FieldName
    + " as " + GameManageIntf.EventItem.AgeGroupName.FieldName
    + " \n      , c." + GameManageIntf.AgeGroup.Order.FieldName
    + " as " + this.GroupOrder.FieldName
    + " \n      , d." + GameManageIntf.Event.Name.FieldName
    + " as " + GameManageIntf.AgeGroup.EventName.FieldName

    + " \n from ( " + tail + " ) a "
    + "\n     , " + GameManageIntf.EventItem.TableName + " b "
    + "\n     , " + GameManageIntf.AgeGroup.TableName + " c "
    + "\n     , " + GameManageIntf.Event.TableName + " d "

    + "\n where a." + GameEntryIntf.Entry.EventItemID.FieldName
    + " = b." + GameManageIntf.EventItem.ID.FieldName
    + "\n   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName
    + " = c." + GameManageIntf.AgeGroup.ID.FieldName
    + "\n   and c." + GameManageIntf.AgeGroup.EventID.FieldName
    + " = d." + GameManageIntf.Event.ID.FieldName

    + "\n order by c." + GameManageIntf.AgeGroup.Order.FieldName
    + "\n       ,  b." + GameManageIntf.EventItem.Order.FieldName
            ;

        }
    }


}
