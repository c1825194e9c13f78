/*
 * Describes the small-item configuration table and builds its queries. DoCreate registers five
 * columns, the table name, display name, grant code and insert and delete event names on the base
 * table; the properties expose those FieldParam objects, which stay null until DoCreate has run.
 * The three query builders join this table to FoundationIntf.SportItem and
 * GameGatherIntf.SportVenueConfig through those objects' field names, so renaming a column in any
 * DoCreate changes the generated SQL. Insert and Update pass positional values straight to the
 * base table.
 */
using System;
using System.Linq;
using Synelix.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Gather.Database 
{
    /// <summary>
    /// 小项配置
    /// </summary>
    public class SportItemConfigIntf : TableIntf, ISportItemConfig
    {
        private FieldParam FOrder;
        /// <summary>
        /// 次序
        /// </summary>
        public FieldParam Order
        {
            get
            {
                return FOrder;
            }
        }
        
        private FieldParam FSportVenueConfigID;
        /// <summary>
        /// 配置ID
        /// </summary>
        public FieldParam SportVenueConfigID
        {
            get
            {
                return FSportVenueConfigID;
            }
        }
        
        private FieldParam FSportItemID;
        /// <summary>
        /// 小项ID
        /// </summary>
        public FieldParam SportItemID
        {
            get
            {
                return FSportItemID;
            }
        }
        
        private FieldParam FCode;
        /// <summary>
        /// 代码
        /// </summary>
        public FieldParam Code
        {
            get
            {
                return FCode;
            }
        }
        
        private FieldParam FName;
        /// <summary>
        /// 名称
        /// </summary>
        public FieldParam Name
        {
            get
            {
                return FName;
            }
        }
        
        #region DoCreate
        protected override void DoCreate()
        {
            base.DoCreate();

            // Code and name are registered as columns of this table, yet the query builders read
            // code and name from the sport item table instead.
            FOrder = FieldParams.Add("F_Order", typeof(Int32), 0, "次序", 4);
            FSportVenueConfigID = FieldParams.Add("F_SportVenueConfigID", typeof(Int32), 0, "配置ID", 0);
            FSportItemID = FieldParams.Add("F_SportItemID", typeof(Int32), 0, "小项ID", 0);
            FCode = FieldParams.Add("F_Code", typeof(String), 0, "代码", 8);
            FName = FieldParams.Add("F_Name", typeof(String), 0, "名称", 8);

            TableProps.TableName = "T_SportItemConfig";
            TableProps.DisplayName = "小项配置";
            // The grant code string is copied from GameGatherIntf.GrantCode at the moment DoCreate
            // runs, so it must be assigned there first; a later assignment does not reach this
            // table, and an unset one leaves it null.
            TableProps.GrantCode = GameGatherIntf.GrantCode.SportItemConfig;

            TableProps.InsertEvent = GameGatherIntf.Events.SportItemConfig_Insert;
            TableProps.DeleteEvent = GameGatherIntf.Events.SportItemConfig_Delete;
        }
        #endregion DoCreate

        #region 公共方法

        /// <summary>
        /// 获得 SQL 命令文本
        /// </summary>
        /// <returns>字串</returns>
        public string GetCommandText()
        {
            // Lists every config row, taking item code and name from the sport item table b rather
            // than from this table's own columns; the join to c exists only to sort rows by venue
            // config order, then by item order within each config.
            return " select a." + ID.FieldName + "\n" +
                    "      , a." + Order.FieldName + "\n" +
                    "      , a." + SportVenueConfigID.FieldName + "\n" +
                    "      , a." + SportItemID.FieldName + "\n" +
                    "      , b." + FoundationIntf.SportItem.Code.FieldName + "\n" +
                    "      , b." + FoundationIntf.SportItem.Name.FieldName + "\n" +
                    " from " + TableName + " a \n" +
                    "    , " + FoundationIntf.SportItem.TableName + " b \n" +
                    "    , " + GameGatherIntf.SportVenueConfig.TableName + " c \n" +
                    " where a." + SportItemID.FieldName + " = b." + FoundationIntf.SportItem.ID.FieldName + "\n" +
                    "   and a." + SportVenueConfigID.FieldName + " = c." + GameGatherIntf.SportVenueConfig.ID.FieldName + "\n" +
                    " order by c." + GameGatherIntf.SportVenueConfig.Order.FieldName + "\n" +
                    "        , a." + Order.FieldName;
        }

        /// <summary>
        /// 获得 SQL 命令文本
        /// </summary>
        /// <param name="ASportVenueConfigID">配置ID</param>
        /// <returns>字串</returns>
        public string GetCommandText_BySportVenueConfigID(int ASportVenueConfigID)
        {
            // Same as the full list but limited to one venue config and sorted by item order
            // alone; the integer is concatenated straight into the SQL text, so 5 yields "= 5".
            return " select a." + ID.FieldName + "\n" +
                    "      , a." + Order.FieldName + "\n" +
                    "      , a." + SportItemID.FieldName + "\n" +
                    "      , b." + FoundationIntf.SportItem.Code.FieldName + "\n" +
                    "      , b." + FoundationIntf.SportItem.Name.FieldName + "\n" +
                    " from " + TableName + " a \n" +
                    "    , " + FoundationIntf.SportItem.TableName + " b \n" +
                    " where a." + SportItemID.FieldName + " = b." + FoundationIntf.SportItem.ID.FieldName + "\n" +
                    "   and a." + SportVenueConfigID.FieldName + " = " + ASportVenueConfigID + "\n" +
                    " order by a." + Order.FieldName;
        }

        /// <summary>
        /// 获得 SQL 命令文本
        /// </summary>
        /// <param name="ASportVenueConfigID">配置ID</param>
        /// <returns>字串</returns>
        public string GetCommandText_ByUnConfig(int ASportVenueConfigID)
        {
            // Returns items of the venue config's sport that no config row references at all: the
            // not-exists subquery does not filter by config ID, so an item already assigned under
            // config 3 is also left out of the list for config 5.
            return " select a." + FoundationIntf.SportItem.ID.FieldName + "\n" +
                    "      , a." + FoundationIntf.SportItem.Order.FieldName + "\n" +
                    "      , a." + FoundationIntf.SportItem.Code.FieldName + "\n" +
                    "      , a." + FoundationIntf.SportItem.Name.FieldName + "\n" +
                    " from " + FoundationIntf.SportItem.TableName + " a \n" +
                    "    , " + GameGatherIntf.SportVenueConfig.TableName + " b \n" +
                    " where a." + FoundationIntf.SportItem.SportID.FieldName + " = b." + GameGatherIntf.SportVenueConfig.SportID.FieldName + "\n" +
                    "   and b." + GameGatherIntf.SportVenueConfig.ID.FieldName + " = " + ASportVenueConfigID + "\n" +
                    " and not exists ( \n" +
                    "                    select x." + ID.FieldName + "\n" +
                    "                    from " + TableName + " x \n" +
                    "                    where x." + SportItemID.FieldName + " = a." + FoundationIntf.SportItem.ID.FieldName + "\n" +
                    "                   ) \n" +
                    " order by a." + FoundationIntf.SportItem.Order.FieldName;
        }
        
        /// <summary>
        /// Returns the base insert result; the three values follow the order in which DoCreate adds
        /// the fields, with code and name not supplied.
        /// </summary>
        public int Insert(WSConnection Connection,int AOrder,int ASportVenueConfigID,int ASportItemID)
        {
            return base.Insert(Connection,AOrder,ASportVenueConfigID,ASportItemID);
        }

        /// <summary>
        /// Passes only the key and the order value to the base update, leaving venue config and
        /// item IDs untouched.
        /// </summary>
        public void Update(WSConnection Connection,object KeyValue,int AOrder)
        {
            base.Update(Connection,KeyValue,AOrder);
        }
        #endregion 公共方法

    }
}
