/*
 * Describes the table that records trigger events, and builds the query that lists those events
 * together with their trigger definitions. DoCreate registers the column descriptors and table
 * settings, and the properties hand them out. GetCommandText joins each event row to its trigger
 * configuration and filters by state. Insert, Update and ResetState pack their arguments into
 * object arrays for the inherited Insert, Update and Execute calls.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Synelix.InfoDiffusion.Database
{
    /// <summary>
    /// 条件触发器监控命令结构声明类
    /// </summary>
    public class TriggerMonitorIntf : TableIntf, ITriggerMonitor
    {
        #region 私有属性

        /// <summary>
        /// Only DoCreate assigns these descriptors, so each property returns null until it has run.
        /// </summary>
        private FieldParam FName;
        private FieldParam FModuleName;
        private FieldParam FMethodName;
        private FieldParam FTriggerConfigID;
        private FieldParam FSourceTable;
        private FieldParam FSourceField;
        private FieldParam FDestTable;
        private FieldParam FDestField;
        private FieldParam FKeyValue;
        private FieldParam FDate;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FDescription;

        #endregion 私有属性

        #region 属性方法

        protected override void DoCreate()
        {
            base.DoCreate();

            FName = FieldParams.Add("F_Name", typeof(string), 100, "名称", 60);
            FModuleName = FieldParams.Add("F_ModuleName", typeof(string), 200, "模块", 60);
            FMethodName = FieldParams.Add("F_MethodName", typeof(string), 100, "执行命令", 60);
            // GetCommandText uses this as the join key, matching it against the trigger
            // configuration's ID to attach each event row to its definition.
            FTriggerConfigID = FieldParams.Add("F_TriggerConfigID", typeof(int));
            FKeyValue = FieldParams.Add("F_KeyValue", typeof(object), 0, "标识值", 4);
            // This format uses "HH", so times are shown on a 24-hour clock.
            // For example, 14:05 is shown as 14:05.
            FDate = FieldParams.Add("F_Date", typeof(DateTime), 0, "生成时间", 10, "yyyy-MM-dd HH:mm:ss");
            // This integer holds a DiffusionState.DataType value, since GetCommandText compares it
            // with the enum cast to int. StateName on the next line is not read from a column; the
            // query computes it from this value.
            FState = FieldParams.Add("F_State", typeof(int), 0);
            FStateName = FieldParams.Add("F_StateName", typeof(string), 0, "状态", 4);
            FDescription = FieldParams.Add("F_Description", typeof(string), 200, "描述", 100);

            // GetCommandText fills SourceTable and SourceField from the configuration table
            // through aliases. It does not select DestTable or DestField.
            FSourceTable = FieldParams.Add("F_SourceTable", typeof(string), 40, "触发源", 40);
            FSourceField = FieldParams.Add("F_SourceField", typeof(string), 40, "触发列", 40);
            FDestTable = FieldParams.Add("F_DestTable", typeof(string), 40, "关联表", 40);
            FDestField = FieldParams.Add("F_DestField", typeof(string), 40, "关联列", 40);

            TableProps.TableName = "T_TriggerMonitor";
            TableProps.DisplayName = "触发器监控";
            TableProps.GrantCode = InfoDiffusionIntf.GrantCode.TriggerMonitor;
            TableProps.InsertEvent = "TriggerMonitor_Insert";
            TableProps.UpdateEvent = "TriggerMonitor_Update";
            TableProps.DeleteEvent = "TriggerMonitor_Delete";
        }

        public FieldParam Name
        {
            get
            {
                return FName;
            }
        }
        public FieldParam ModuleName
        {
            get
            {
                return FModuleName;
            }
        }
        public FieldParam MethodName
        {
            get
            {
                return FMethodName;
            }
        }
        public FieldParam TriggerConfigID
        {
            get
            {
                return FTriggerConfigID;
            }
        }
        public FieldParam KeyValue
        {
            get
            {
                return FKeyValue;
            }
        }
        public FieldParam Date
        {
            get
            {
                return FDate;
            }
        }
        public FieldParam State
        {
            get
            {
                return FState;
            }
        }
        public FieldParam StateName
        {
            get
            {
                return FStateName;
            }
        }
        public FieldParam Description
        {
            get
            {
                return FDescription;
            }
        }

        public FieldParam SourceTable
        {
            get
            {
                return FSourceTable;
            }
        }

        public FieldParam SourceField
        {
            get
            {
                return FSourceField;
            }
        }

        public FieldParam DestTable
        {
            get
            {
                return FDestTable;
            }
        }

        public FieldParam DestField
        {
            get
            {
                return FDestField;
            }
        }


        #endregion 属性方法
                

        /// <summary>
        /// 返回检索命令
        /// </summary>
        /// <param name="pt">数据库类型</param>
        /// <param name="AState">输出状态</param>
        /// <returns>检索命令</returns>
        public string GetCommandText(DataType pt, DiffusionState.DataType AState)
        {
            // The module, name, method, table and field columns come from the configuration row b
            // and are aliased to this table's field names, so readers find them under the same
            // names as the properties. The state label comes from a database-type-specific
            // expression built from pt. The enum is compared as its integer value; if that value
            // is 2, the filter reads "and a.F_State = 2". Rows are returned oldest date first.
            return
                " select   a." + ID.FieldName +
                "\n        , b." + InfoDiffusionIntf.TriggerConfig.ModuleName.FieldName + " as " + ModuleName.FieldName +
                "\n        , b." + InfoDiffusionIntf.TriggerConfig.Name.FieldName + " as " + Name.FieldName +
                "\n        , b." + InfoDiffusionIntf.TriggerConfig.MethodName.FieldName + " as " + MethodName.FieldName +
                "\n        , b." + InfoDiffusionIntf.TriggerConfig.Table.FieldName + " as " + SourceTable.FieldName +
                "\n        , b." + InfoDiffusionIntf.TriggerConfig.Field.FieldName + " as " + SourceField.FieldName +                "\n        , a." + TriggerConfigID.FieldName +
                "\n        , a." + KeyValue.FieldName +
                "\n        , a." + Date.FieldName +
                "\n        , a." + State.FieldName +
                "\n        ,   " + DiffusionState.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) +
                "\n        , a." + Description.FieldName +
                "\n from      " + TableName + " a " +
                "\n         , " + InfoDiffusionIntf.TriggerConfig.TableName + " b " +
                "\n where   a." + TriggerConfigID.FieldName + " = b." + InfoDiffusionIntf.TriggerConfig.ID.FieldName +
                "\n     and a." + State.FieldName + " = " + ((int)AState).ToString() +
                " order by a." + Date.FieldName;
        }

        /// <summary>
        /// 插入指定的表记录
        /// </summary>
        /// <param name="Connection">数据连接</param>
        /// <param name="ATriggerConfigID">触发器定义编号</param>
        /// <param name="AKeyValue">标识值</param>
        /// <param name="ADate">日期</param>
        /// <returns>标识值。如果为-1，则出错</returns>
        public int Insert(WSConnection Connection, int ATriggerConfigID, object AKeyValue, DateTime ADate)
        {
            // Only the configuration ID, key value and date are sent, so state and description are
            // not set by this call.
            return Insert(Connection, new object[] { ATriggerConfigID, AKeyValue, ADate });
        }

        /// <summary>
        /// 更新指定的表记录
        /// </summary>
        /// <param name="Connection">数据连接</param>
        /// <param name="KeyValue">标识值</param>
        /// <param name="ADate">日期</param>
        /// <param name="AState">状态</param>
        /// <param name="ADescription">描述</param>
        public void Update(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription)
        {
            // The key comes first, then the date, state and description. The configuration ID and
            // key value of an existing row are not part of this array.
            Update(Connection, new object[] { KeyValue, ADate, AState, ADescription });
        }

        /// <summary>
        /// 设置重发状态
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AID">监控编号</param>
        public void ResetState(WSConnection Connection, int AID)
        {
            // Only the monitor ID goes to the TriggerMonitor_Reset handler; this code passes no
            // new state value itself.
            Execute(Connection, "TriggerMonitor_Reset", GrantCode, new object[] { AID });
        }

    }
}
