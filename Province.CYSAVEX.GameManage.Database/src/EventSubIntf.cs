/*
 * Builds the table description and SQL text for event sub-items: one row per order number under an
 * event item, each bound to a sport item. DoCreate registers the fields and table properties; the
 * field accessors, command-text builders and Insert/Update rely on it having run first.
 * GetCommandText_ByEventItemID reads the configured sub-items and takes each sport item's code
 * through a join. GetCommandText_UnConfig lists the sport items that could still be added. Insert
 * and Update pass positional value arrays to the base table interface.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// Table interface for the sub-items of an event item (比赛分项): one row per order number
    /// (round), each bound to the sport item that is contested in it.
    /// </summary>
    public class EventSubIntf : TableIntf, IEventSub
    {
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FEventItemID;
        private FieldParam FSportItemID;
        private FieldParam FSportItemCode;

        /// <summary>
        /// The fields are added in the order Order, Name, EventItemID, SportItemID: the order of
        /// the value lists in GameManageImpl's EventSub handlers. SportItemCode is only filled by
        /// the alias in GetCommandText_ByEventItemID.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            // Ties this table interface to the foundation sport item table, whose code column
            // GetCommandText_ByEventItemID reads through the join.
            base.UnionTableInf = Game.Foundation.Database.FoundationIntf.SportItem;
            FOrder = FieldParams.Add("F_Order", typeof(System.Int32), 0, "次序", 4);
            FName = FieldParams.Add("F_Name", typeof(System.String), 60, "名称", 40);
            FEventItemID = FieldParams.Add("F_EventItemID", typeof(System.Int32), 0, "比赛小项ID", 0);
            FSportItemID = FieldParams.Add("F_SportItemID", typeof(System.Int32), 0, "运动小项ID", 0);
            FSportItemCode = FieldParams.Add("F_SportItemCode", typeof(System.String), 0, "运动小项代码", 10);

            TableProps.TableName = "T_EventSub";
            TableProps.DisplayName = "比赛分项";
            // Sub-item rows are checked against the event item's grant code; there is no grant
            // code of their own.
            TableProps.GrantCode = GameManageIntf.GrantCode.EventItem;
            TableProps.InsertEvent = GameManageIntf.Events.EventSub_Insert;
            TableProps.UpdateEvent = GameManageIntf.Events.EventSub_Update;
            TableProps.DeleteEvent = GameManageIntf.Events.EventSub_Delete;
        }

        public FieldParam Order { get { return FOrder; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam EventItemID { get { return FEventItemID; } }
        public FieldParam SportItemID { get { return FSportItemID; } }
        public FieldParam SportItemCode { get { return FSportItemCode; } }

        /// <summary>
        /// The sub-items of one event item with their sport item's code, by order number.
        /// </summary>
        public string GetCommandText_ByEventItemID(int AEventItemID)
        {
            // The comma join is an inner join, so a sub-item whose F_SportItemID has no matching
            // sport item row is left out. The int argument is written straight into the text: 12
            // gives "and a.F_EventItemID = 12". An unknown ID gives an empty result.
            return " select a." + ID.FieldName + "\n" +
                   "      , a." + Order.FieldName + "\n" +
                   "      , a." + Name.FieldName + "\n" +
                   "      , a." + EventItemID.FieldName + "\n" +
                   "      , a." + SportItemID.FieldName + "\n" +
                   "      , b." + Game.Foundation.Database.FoundationIntf.SportItem.Code.FieldName + " as " + SportItemCode.FieldName + "\n" +
                   " from " + TableName + " a \n" +
                   "    , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + " b \n" +
                   " where a." + SportItemID.FieldName + " = b." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName + "\n" +
                   "   and a." + EventItemID.FieldName + " = " + AEventItemID.ToString() + "\n" +
                   " order by a." + Order.FieldName;
        }

        /// <summary>
        /// Lists the sport items of the event item's sport that are not yet set up as a sub-item
        /// of this event item.
        /// </summary>
        public string GetCommandText_UnConfig(DataType pt, int AEventItemID)
        {
            // The filtered sport item list (pt passed to its GetCommandText) becomes alias a. The
            // event item row b leads to its own sport item c, and a is kept only where it shares
            // c's sport. The not-exists clause drops sport items that already have a row in this
            // table for the event item. Example: event item 5 is bound to sport item 40 of sport
            // 3, and sport 3 has items 40, 41 and 42. If 41 is already a sub-item, rows 40 and 42
            // are returned in sport item order. The event item's own sport item is listed too
            // until it is configured.
            return " select a." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName + "\n" +
                   "      , a." + Game.Foundation.Database.FoundationIntf.SportItem.Order.FieldName + "\n" +
                   "      , a." + Game.Foundation.Database.FoundationIntf.SportItem.Code.FieldName + "\n" +
                   "      , a." + Game.Foundation.Database.FoundationIntf.SportItem.Name.FieldName + "\n" +
                   "      , a." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + "\n" +
                   "      , a." + Game.Foundation.Database.FoundationIntf.SportItem.GenderName.FieldName + "\n" +
                   "      , a." + Game.Foundation.Database.FoundationIntf.SportItem.MatchType.FieldName + "\n" +
                   "      , a." + Game.Foundation.Database.FoundationIntf.SportItem.MatchTypeName.FieldName + "\n" +
                   " from ( " + Game.Foundation.Database.FoundationIntf.SportItem.GetCommandText(pt) + " ) a \n" +
                   "    , " + GameManageIntf.EventItem.TableName + " b \n" +
                   "    , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + " c \n" +
                   " where b." + GameManageIntf.EventItem.ID.FieldName + " = " + AEventItemID.ToString() + "\n" +
                   "   and b." + GameManageIntf.EventItem.SportItemID.FieldName + " = c." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName + "\n" +
                   "   and a." + Game.Foundation.Database.FoundationIntf.SportItem.SportID.FieldName + " = c." + Game.Foundation.Database.FoundationIntf.SportItem.SportID.FieldName + "\n" +
                   "   and not exists ( select x." + ID.FieldName + "\n" +
                   "                    from " + TableName + " x \n" +
                   "                    where x." + EventItemID.FieldName + " = " + AEventItemID.ToString() + "\n" +
                   "                      and x." + SportItemID.FieldName + " = a." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName + " ) \n" +
                   " order by a." + Game.Foundation.Database.FoundationIntf.SportItem.Order.FieldName;
        }

        /// <summary>
        /// The values line up with the first four registered fields. F_SportItemCode gets no value
        /// here.
        /// </summary>
        public int Insert(WSConnection Connection, int AOrder, string AName, int AEventItemID, int ASportItemID)
        {
            return base.Insert(Connection, new object[] { AOrder, AName, AEventItemID, ASportItemID });
        }

        /// <summary>
        /// The key comes first, followed by values for only the first two fields, Order and Name.
        /// The event item and sport item of a row are not supplied here.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AOrder, string AName)
        {
            base.Update(Connection, new object[] { KeyValue, AOrder, AName });
        }
    }
}
