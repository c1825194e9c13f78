/*
 * Stores named, string-valued settings for each game, each identified by a game ID and an order
 * number; game ID 0 holds the global settings. DoCreate must register the fields before any
 * command text or lookup is built. GetValueByOrder looks up the Value column by the (game, order)
 * pair through any of three connection types. The integer, float and string getters build on it
 * and turn a missing or unconvertible value into a default. Insert, Update and Delete pass
 * positional arrays to the base table interface.
 */
using System;
using System.Data.OleDb;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 赛事配置:F_GameID,F_Order,F_Name,F_Value,F_Description
    /// <para>
    /// 每个赛事一组按编号(F_Order)区分的配置项;F_GameID为0时为全局配置.
    /// </para>
    /// </summary>
    public class GameConfigIntf : TableIntf, IGameConfig
    {
        private FieldParam FGameID;
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FValue;
        private FieldParam FDescription;

        /// <summary>
        /// The fields are added in the order GameID, Order, Name, Value, Description; Insert and
        /// Update pass their values in that order, as GameManageImpl's GameConfig handlers expect.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FGameID = FieldParams.Add("F_GameID", typeof(System.Int32), 0, "赛事ID", 0);
            FOrder = FieldParams.Add("F_Order", typeof(System.Int32), 0, "次序", 6);
            FName = FieldParams.Add("F_Name", typeof(System.String), 60, "名称", 30);
            FValue = FieldParams.Add("F_Value", typeof(System.String), 60, "值", 10);
            FDescription = FieldParams.Add("F_Description", typeof(System.String), 100, "描述", 60);

            TableProps.TableName = "T_GameConfig";
            TableProps.DisplayName = "赛事配置";
            TableProps.GrantCode = GameManageIntf.GrantCode.GameConfig;
            TableProps.InsertEvent = GameManageIntf.Events.GameConfig_Insert;
            TableProps.UpdateEvent = GameManageIntf.Events.GameConfig_Update;
            TableProps.DeleteEvent = GameManageIntf.Events.GameConfig_Delete;
        }

        public FieldParam GameID { get { return FGameID; } }
        public FieldParam Order { get { return FOrder; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam Value { get { return FValue; } }
        public FieldParam Description { get { return FDescription; } }

        /// <summary>
        /// 一个赛事的全部配置项,按编号排序
        /// </summary>
        public string GetCommandText(int AGameID)
        {
            // AGameID is written into the text as an integer, so passing 0 lists the global
            // settings.
            return " select " + ID.FieldName + "\n" +
                   "      , " + Order.FieldName + "\n" +
                   "      , " + Name.FieldName + "\n" +
                   "      , " + Value.FieldName + "\n" +
                   "      , " + Description.FieldName + "\n" +
                   " from " + TableName + "\n" +
                   " where " + GameID.FieldName + " = " + AGameID.ToString() + "\n" +
                   " order by " + Order.FieldName;
        }

        public int Insert(WSConnection Connection, int AGameID, int AOrder, string AName, string AValue, string ADescription)
        {
            // Array positions follow the field registration order.
            return base.Insert(Connection, new object[] { AGameID, AOrder, AName, AValue, ADescription });
        }

        public void Update(WSConnection Connection, object KeyValue, int AGameID, int AOrder, string AName, string AValue, string ADescription)
        {
            // The key is followed by every field, so each update rewrites all five columns.
            base.Update(Connection, new object[] { KeyValue, AGameID, AOrder, AName, AValue, ADescription });
        }

        /// <summary>
        /// 删除一个配置项
        /// </summary>
        public void Delete(WSConnection Connection, string AAuthorityCode, object KeyValue)
        {
            // The authority code is passed through to the base delete together with a
            // single-element key array.
            base.Delete(Connection, AAuthorityCode, new object[] { KeyValue });
        }

        #region 按编号取配置值

        /// <summary>
        /// 按赛事与编号取配置值;AGameID为0时取全局配置.配置项不存在时返回null.
        /// </summary>
        public object GetValueByOrder(WSConnection Connection, int AGameID, int AOrder)
        {
            // Both filter arrays are matched by position: F_GameID to AGameID and F_Order to
            // AOrder.
            return Connection.GetFieldValue(TableName, Value.FieldName,
                new string[] { GameID.FieldName, Order.FieldName }, new object[] { AGameID, AOrder });
        }

        public object GetValueByOrder(OleDbConnection Connection, int AGameID, int AOrder)
        {
            // Performs the same two-column lookup through DatabaseUtils for callers that hold a
            // plain OleDb connection.
            return DatabaseUtils.GetFieldValue(Connection, TableName, Value.FieldName,
                new string[] { GameID.FieldName, Order.FieldName }, new object[] { AGameID, AOrder });
        }

        public object GetValueByOrder(WDOleDbConnection Connection, int AGameID, int AOrder)
        {
            // Performs the same lookup for a WDOleDbConnection.
            return DatabaseUtils.GetFieldValue(Connection, TableName, Value.FieldName,
                new string[] { GameID.FieldName, Order.FieldName }, new object[] { AGameID, AOrder });
        }

        /// <summary>
        /// 取整数配置值;配置项不存在或无法转换时返回0.
        /// </summary>
        public int GetIntegerValueByOrder(WSConnection Connection, int AGameID, int AOrder)
        {
            // Because the default is 0, a stored "0" cannot be told apart from a missing or
            // non-numeric value. For example, "15" gives 15 and "abc" gives 0.
            return ConvertTool.TryToInt32(GetValueByOrder(Connection, AGameID, AOrder), 0);
        }

        /// <summary>
        /// Same conversion as above, but over a plain OleDb connection.
        /// </summary>
        public int GetIntegerValueByOrder(OleDbConnection Connection, int AGameID, int AOrder)
        {
            return ConvertTool.TryToInt32(GetValueByOrder(Connection, AGameID, AOrder), 0);
        }

        /// <summary>
        /// Same conversion as above, but over a WDOleDbConnection.
        /// </summary>
        public int GetIntegerValueByOrder(WDOleDbConnection Connection, int AGameID, int AOrder)
        {
            return ConvertTool.TryToInt32(GetValueByOrder(Connection, AGameID, AOrder), 0);
        }

        /// <summary>
        /// 取浮点配置值;配置项不存在或无法转换时返回0.
        /// </summary>
        public float GetFloatValueByOrder(WSConnection Connection, int AGameID, int AOrder)
        {
            // Only the WSConnection path has a float getter.
            return ConvertTool.TryToFloat(GetValueByOrder(Connection, AGameID, AOrder), 0);
        }

        /// <summary>
        /// 取字符串配置值;配置项不存在时返回空串.
        /// </summary>
        public string GetStringValueByOrder(WSConnection Connection, int AGameID, int AOrder)
        {
            object value = GetValueByOrder(Connection, AGameID, AOrder);
            // Only a true null reference is caught here. If the lookup yields DBNull instead, its
            // ToString also gives an empty string.
            if (ReferenceEquals(value, null)) return "";
            return value.ToString();
        }

        #endregion
    }
}
