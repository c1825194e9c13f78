/*
 * Describes the table that links a yearly statistic to the games counted in it, and builds the
 * text of the queries that read and fill it. DoCreate registers the columns and table settings,
 * and the property getters expose those column descriptors. Every query builder reads their
 * FieldName values together with the game and event descriptors from GameManageIntf, so renaming a
 * column in DoCreate changes the generated queries as well. Insert and Update pass positional
 * value arrays to the inherited data-access methods.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    public class YearGameIntf : TableIntf,
        IYearGame
    {
        #region create

        // 次序
        private FieldParam FOrder;

        // 统计ID
        private FieldParam FYearStatID;

        // 赛事ID
        private FieldParam FGameID;

        // 赛事名称
        private FieldParam FGameName;

        #endregion

        #region properties

        public FieldParam Order
        {
            get { return FOrder; }
        }

        public FieldParam YearStatID
        {
            get { return FYearStatID; }
        }

        public FieldParam GameID
        {
            get { return FGameID; }
        }

        public FieldParam GameName
        {
            get { return FGameName; }
        }

        #endregion

        #region create

        protected override void DoCreate()
        {
            base.DoCreate();

            #region fields

            // Order is a three-digit integer that sets the display sequence of games within a
            // statistic; GetCommandText sorts by it.
            FOrder = FieldParams.Add("F_Order", typeof(Int32), 3, "次序", 3);
            FYearStatID = FieldParams.Add("F_YearStatID", typeof(Int32));
            FGameID = FieldParams.Add("F_GameID", typeof(Int32));
            // GameName is never written by Insert; it exists so the game's name, joined from the
            // game table, can come back under this table's own column name.
            FGameName = FieldParams.Add("F_GameName", typeof(String), 60, "统计赛事", 60);

            #endregion

            #region table props

            // Each kind of change gets its own event name, and the table is tied to the YearGame
            // grant code from GameYearStatIntf.
            TableProps.TableName = "T_YearGame";
            TableProps.DisplayName = "统计赛事";
            TableProps.GrantCode = GameYearStatIntf.GrantCode.YearGame;
            TableProps.InsertEvent = "YearGame_Insert";
            TableProps.UpdateEvent = "YearGame_Update";
            TableProps.DeleteEvent = "YearGame_Delete";

            #endregion
        }

        /// <summary>
        /// Lists the games in one statistic by joining rows of this table to the game table on
        /// GameID, filtering by the given statistic id and sorting by Order. The game name is
        /// aliased to GameName's field name so result columns line up with this table's
        /// descriptors. The id goes into the text as a number, so AYearStatID 5 yields the
        /// YearStatID column = 5.
        /// </summary>
        public string GetCommandText(
            int AYearStatID)
        {
            return
                " select a." + ID.FieldName +
                "       ,a." + Order.FieldName +
                "       ,a." + GameID.FieldName +
                "       ,b." + GameManageIntf.Game.Name.FieldName + " as " + GameName.FieldName +
                " from " + TableName + " a" +
                "     , " + GameManageIntf.Game.TableName + " b" +
                "  where a." + GameID.FieldName +
                " = b." + GameManageIntf.Game.ID.FieldName +
                "   and a." + YearStatID.FieldName +
                " = " + AYearStatID +
                " order by a." + Order.FieldName;
        }

        /// <summary>
        /// AID is the id of a row in this table, not a game id: the join goes from that row to its
        /// GameID and returns the id and name of each event of that game, sorted by the event order
        /// column.
        /// </summary>
        public string GetCommandText_ByGameEvent(
            int AID)
        {
            return
                " select a." + GameManageIntf.Event.ID.FieldName +
                "      , a." + GameManageIntf.Event.Name.FieldName +
                " from " + GameManageIntf.Event.TableName + " a" +
                "     , " + TableName + " b" +
                "  where a." + GameManageIntf.Event.GameID.FieldName +
                " = b." + GameID.FieldName +
                "   and b." + ID.FieldName +
                " = " + AID +
                " order by a." + GameManageIntf.Event.Order.FieldName;
        }

        /// <summary>
        /// Offers the games still open for a statistic: games whose year equals the statistic's
        /// year, minus any game already linked to it through this table (the not exists subquery),
        /// sorted by opening date. Once a game is added with Insert it drops out of this list.
        /// </summary>
        public string GetCommandTextForSelectByYearID(
            Synelix.Database.Provider.DataType pt,
            int AYearStatID)
        {
            return
                " select  a." + GameManageIntf.Game.ID.FieldName +
                "       , a." + GameManageIntf.Game.Name.FieldName +
                " from " + GameManageIntf.Game.TableName + " a" +
                "      , " + GameYearStatIntf.YearStat.TableName + " b" +
                " where a." + GameManageIntf.Game.YearID.FieldName +
                " = b." + GameYearStatIntf.YearStat.YearID.FieldName +
                "   and b." + GameYearStatIntf.YearStat.ID.FieldName +
                " = " + AYearStatID +
                "   and not exists(" +
                "                   select x." + ID.FieldName +
                "                  from " + TableName + " x" +
                "                   where x." + YearStatID.FieldName +
                " = " + AYearStatID +
                "                    and x." + GameID.FieldName +
                " = a." + GameManageIntf.Game.ID.FieldName +
                "                 )" +
                "  order by a." + GameManageIntf.Game.OpenDate.FieldName;
        }

        #endregion

        #region data access

        /// <summary>
        /// The values follow the order Order, YearStatID, GameID in which DoCreate adds those
        /// fields; GameName gets no value because only the join in GetCommandText fills it. The
        /// Int32 returned is whatever the inherited Insert returns.
        /// </summary>
        public Int32 Insert(
            WSConnection Connection,
            Int32 AOrder,
            Int32 AYearStatID,
            Int32 AGameID)
        {
            return Insert(
                Connection,
                new object[] { AOrder, AYearStatID, AGameID });
        }

        /// <summary>
        /// Only the order can be changed here: the array holds the row key first and then the new
        /// order value.
        /// </summary>
        public void Update(
            WSConnection Connection,
            object KeyValue,
            Int32 AOrder)
        {
            Update(
                Connection,
                new object[] { KeyValue, AOrder });
        }
        #endregion
    }
}
