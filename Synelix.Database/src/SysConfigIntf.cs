/*
 * Defines the system-parameter table. DoCreate registers four fields and the table's name, display
 * name, grant code and insert, update and delete events on the TableIntf base. The typed Insert
 * and Update wrap their values into object arrays for the base methods. GetCommandText builds the
 * select that lists every parameter by order number. The GetValueByOrder family looks up one value
 * by order number through three connection types and either throws or falls back to a caller
 * default on a null result; the integer, float and string getters build on those and convert the
 * value.
 */
using System;
using System.Data.OleDb;
using Synelix.Enterprise;

namespace Synelix.Database
{
    /// <summary>
    /// 系统运行参数:F_Order,F_Name,F_Value,F_Description
    /// <para>
    /// F_Order   整数,系统参数的编号;
    /// F_Name    字符串(60),系统参数的名称;
    /// F_Value   字符串(60),系统参数具体的值;
    /// F_Description 字符串(100),系统参数描述；
    /// </para>
    /// 方法分类：系统参数,新建数据,修改数据,取得数据
    /// </summary>
    public class SysConfigIntf: TableIntf, ISysConfig
    {
        /// <summary>
        /// Handles to the four registered fields, exposed read-only through Order, Name, Value and
        /// Description. They are null until DoCreate assigns them.
        /// </summary>
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FValue;
        private FieldParam FDescription;

        /// <summary>
        /// Calls base.DoCreate first, then adds the fields in the order Order, Name, Value,
        /// Description. Insert and Update list their values in this same order.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            // For the text fields, the third argument equals the column lengths in the class
            // summary (60, 60, 100); for the integer field it is 0.
            FOrder = this.FieldParams.Add("F_Order", typeof(int), 0, "次序", 6);
            FName = this.FieldParams.Add("F_Name", typeof(String), 60, "名称", 60);
            FValue = this.FieldParams.Add("F_Value", typeof(String), 60, "值", 60);
            FDescription = this.FieldParams.Add("F_Description", typeof(String), 100, "描述", 100);

            // Table settings. The grant code and the three event codes come from SecurityIntf and
            // are paired with inserts, updates and deletes through InsertEvent, UpdateEvent and
            // DeleteEvent.
            this.TableProps.DisplayName = "系统参数";
            this.TableProps.TableName = "T_SysConfig";
            this.TableProps.GrantCode = SecurityIntf.GrantCode.SysConfig;
            this.TableProps.InsertEvent = SecurityIntf.Events.SysConfig_Insert;
            this.TableProps.UpdateEvent = SecurityIntf.Events.SysConfig_Update;
            this.TableProps.DeleteEvent = SecurityIntf.Events.SysConfig_Delete;
        }

        /// <summary>
        /// 编号,序号规定了系统的参数
        /// </summary>
        public FieldParam Order { get { return FOrder; } }

        /// <summary>
        /// 编码, 系统参数对应的名字
        /// </summary>
        public FieldParam Name { get { return FName; } }

        /// <summary>
        /// 文本，系统参数的具体的值
        /// </summary>
        public FieldParam Value { get { return FValue; } }

        /// <summary>
        /// 文本，系统参数具体内容说明
        /// </summary>
        public FieldParam Description { get { return FDescription; } }

        /// <summary>
        /// 增加一个系统参数
        /// </summary>
        /// <param name="Connection">连接类型</param>
        /// <param name="AOrder">编号</param>
        /// <param name="AName">编码</param>
        /// <param name="AValue">值</param>
        /// <param name="ADescription">描述</param>
        public int Insert(WSConnection Connection, int AOrder, String AName, String AValue, String ADescription)
        {
            // Passes the four values to the base Insert in field registration order, with no key
            // value, and returns its result unchanged.
            return this.Insert(Connection, new Object[] { AOrder, AName, AValue, ADescription });
        }
        /// <summary>
        /// 更新一个系统参数
        /// </summary>
        /// <param name="Connection">连接类型</param>
        /// <param name="KeyValue">主键</param>
        /// <param name="AOrder">编号</param>
        /// <param name="AName">编码</param>
        /// <param name="AValue">值</param>
        /// <param name="ADescription">描述</param>
        public void Update(WSConnection Connection, Object KeyValue, int AOrder, String AName, 
            String AValue, String ADescription)
        {
            // KeyValue goes first, followed by the same four values Insert uses, in the same
            // order.
            this.Update(Connection, new Object[] { KeyValue, AOrder, AName, AValue, ADescription });
        }

        /// <summary>
        /// Selects the inherited ID column and then the four fields from the inherited TableName.
        /// Rows are sorted ascending by order number, since SQL sorts ascending when no direction
        /// is given. Each piece starts with spaces so the concatenated parts do not run together.
        /// </summary>
        public String GetCommandText()
        {
            return " select " + ID.FieldName
                + "      , " + Order.FieldName
                + "      , " + Name.FieldName
                + "      , " + Value.FieldName
                + "      , " + Description.FieldName
                + " from " + TableName + " order by " + Order.FieldName;
        }

        /// <summary>
        /// 根据系统参数编号取参数值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>参数值,不存在或为空时抛出异常.</returns>
        public Object GetValueByOrder(WSConnection Connection, int Order)
        {
            // Table and column names come from the shared SecurityIntf.SysConfig instance, not
            // from this object's own fields. Inside this method, Order is the int parameter, which
            // hides the Order property.
            Object ReturnValue = Connection.GetFieldValue(SecurityIntf.SysConfig.TableName, 
                SecurityIntf.SysConfig.Value.FieldName, SecurityIntf.SysConfig.Order.FieldName, Order);
            // Only a null reference raises the exception; any non-null result, including an empty
            // string, is returned as is. Example: Order 7 with a null lookup result throws with
            // [7] in the message.
            if (ReferenceEquals(ReturnValue, null))
            {
                throw new Exception(String.Format("配置号[{0}]不存在或为空!", Order));
            }
            return ReturnValue;
        }

        /// <summary>
        /// 根据系统参数编号取参数值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>参数值,不存在或为空时抛出异常.</returns>
        public Object GetValueByOrder(OleDbConnection Connection, int Order)
        {
            // Same lookup as the WSConnection overload, but through DatabaseUtils.GetFieldValue
            // with a plain OleDbConnection. The null rule is the same.
            Object ReturnValue = DatabaseUtils.GetFieldValue(Connection,
                SecurityIntf.SysConfig.TableName,
                SecurityIntf.SysConfig.Value.FieldName,
                SecurityIntf.SysConfig.Order.FieldName, Order);
            if (ReferenceEquals(ReturnValue, null))
            {
                throw new Exception(String.Format("配置号[{0}]不存在或为空!", Order));
            }
            return ReturnValue;
        }

        /// <summary>
        /// 根据系统参数编号取参数值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>参数值,不存在或为空时抛出异常.</returns>
        public Object GetValueByOrder(WDOleDbConnection Connection, int Order)
        {
            // WDOleDbConnection variant; only the connection type differs.
            Object ReturnValue = DatabaseUtils.GetFieldValue(Connection,
                SecurityIntf.SysConfig.TableName,
                SecurityIntf.SysConfig.Value.FieldName,
                SecurityIntf.SysConfig.Order.FieldName, Order);
            if (ReferenceEquals(ReturnValue, null))
            {
                throw new Exception(String.Format("配置号[{0}]不存在或为空!", Order));
            }
            return ReturnValue;
        }


        /// <summary>
        /// 根据系统参数编号取参数值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>参数值或默认值.</returns>
        public Object GetValueByOrder(WSConnection Connection, int Order, Object DefaultValue)
        {
            // Default variant: a null lookup result is replaced by DefaultValue, which may itself
            // be null. No exception is thrown for a missing value.
            Object ReturnValue = Connection.GetFieldValue(SecurityIntf.SysConfig.TableName,
                SecurityIntf.SysConfig.Value.FieldName, SecurityIntf.SysConfig.Order.FieldName, Order);
            if (ReferenceEquals(ReturnValue, null))
            {
                ReturnValue = DefaultValue;
            }
            return ReturnValue;
        }

        /// <summary>
        /// 根据系统参数编号取参数值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>参数值或默认值.</returns>
        public Object GetValueByOrder(OleDbConnection Connection, int Order, Object DefaultValue)
        {
            // Same default rule as the WSConnection overload, read through DatabaseUtils with an
            // OleDbConnection.
            Object ReturnValue = DatabaseUtils.GetFieldValue(Connection,
                SecurityIntf.SysConfig.TableName,
                SecurityIntf.SysConfig.Value.FieldName,
                SecurityIntf.SysConfig.Order.FieldName, Order);
            if (ReferenceEquals(ReturnValue, null))
            {
                ReturnValue = DefaultValue;
            }
            return ReturnValue;
        }

        /// <summary>
        /// 根据系统参数编号取参数值
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>参数值或默认值.</returns>
        public Object GetValueByOrder(WDOleDbConnection Connection, int Order, Object DefaultValue)
        {
            // Same default rule, read through DatabaseUtils with a WDOleDbConnection.
            Object ReturnValue = DatabaseUtils.GetFieldValue(Connection,
                SecurityIntf.SysConfig.TableName,
                SecurityIntf.SysConfig.Value.FieldName,
                SecurityIntf.SysConfig.Order.FieldName, Order);
            if (ReferenceEquals(ReturnValue, null))
            {
                ReturnValue = DefaultValue;
            }
            return ReturnValue;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>返回一个整数，无法转换时返回0.</returns>
        public Int32 GetIntegerValueByOrder(WSConnection Connection, int Order, Object DefaultValue)
        {
            // Reads with the default variant, then converts with ConvertTool.TryToInt32. The
            // default replaces only a null result, so a stored value that fails conversion returns
            // 0 even when DefaultValue is given. A DefaultValue that fails conversion also gives
            // 0. Example: no stored value and DefaultValue 5 make v equal 5, and 5 is returned if
            // the conversion succeeds.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            int iResult = 0;
            if (ConvertTool.TryToInt32(v, out iResult))
            {
                return iResult;
            }
            // A failed conversion and a stored 0 both return 0, so the caller cannot tell them
            // apart.
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>返回一个整数，无法转换时返回0.</returns>
        public Int32 GetIntegerValueByOrder(OleDbConnection Connection, int Order, Object DefaultValue)
        {
            // Same as the WSConnection overload, read through an OleDbConnection.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            int iResult = 0;
            if (ConvertTool.TryToInt32(v, out iResult))
            {
                return iResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>返回一个整数，无法转换时返回0.</returns>
        public Int32 GetIntegerValueByOrder(WDOleDbConnection Connection, int Order, Object DefaultValue)
        {
            // Same as the WSConnection overload, read through a WDOleDbConnection.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            int iResult = 0;
            if (ConvertTool.TryToInt32(v, out iResult))
            {
                return iResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个整数，无法转换时返回0.</returns>
        public Int32 GetIntegerValueByOrder(WSConnection Connection, int Order)
        {
            // Throwing variant: a null lookup throws from GetValueByOrder and the exception passes
            // through to the caller. Only a non-null value that fails conversion yields 0.
            Object v = GetValueByOrder(Connection, Order);
            int iResult = 0;
            if (ConvertTool.TryToInt32(v, out iResult))
            {
                return iResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个整数，无法转换时返回0.</returns>
        public Int32 GetIntegerValueByOrder(OleDbConnection Connection, int Order)
        {
            // OleDbConnection form of the throwing integer read.
            Object v = GetValueByOrder(Connection, Order);
            int iResult = 0;
            if (ConvertTool.TryToInt32(v, out iResult))
            {
                return iResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个整数，无法转换时返回0.</returns>
        public Int32 GetIntegerValueByOrder(WDOleDbConnection Connection, int Order)
        {
            // WDOleDbConnection form of the throwing integer read.
            Object v = GetValueByOrder(Connection, Order);
            int iResult = 0;
            if (ConvertTool.TryToInt32(v, out iResult))
            {
                return iResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>返回一个浮点数。无法转换时返回0.</returns>
        public Single GetFloatValueByOrder(WSConnection Connection, int Order, Object DefaultValue)
        {
            // Float counterpart with a default. The TryToFloat result is returned, or 0 when
            // conversion fails; the default covers only a null lookup.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            Single fResult = 0;
            if (ConvertTool.TryToFloat(v, out fResult))
            {
                return fResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>返回一个浮点数。无法转换时返回0.</returns>
        public Single GetFloatValueByOrder(OleDbConnection Connection, int Order, Object DefaultValue)
        {
            // OleDbConnection form of the float read with a default.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            Single fResult = 0;
            if (ConvertTool.TryToFloat(v, out fResult))
            {
                return fResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <returns>返回一个浮点数。无法转换时返回0.</returns>
        public Single GetFloatValueByOrder(WDOleDbConnection Connection, int Order, Object DefaultValue)
        {
            // WDOleDbConnection form of the float read with a default.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            Single fResult = 0;
            if (ConvertTool.TryToFloat(v, out fResult))
            {
                return fResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个浮点数。无法转换时返回0.</returns>
        public Single GetFloatValueByOrder(WSConnection Connection, int Order)
        {
            // Throwing float variant: a null lookup raises the exception from GetValueByOrder, and
            // a value that fails conversion yields 0.
            Object v = GetValueByOrder(Connection, Order);
            Single fResult = 0;
            if (ConvertTool.TryToFloat(v, out fResult))
            {
                return fResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个浮点数。无法转换时返回0.</returns>
        public Single GetFloatValueByOrder(OleDbConnection Connection, int Order)
        {
            // OleDbConnection form of the throwing float read.
            Object v = GetValueByOrder(Connection, Order);
            Single fResult = 0;
            if (ConvertTool.TryToFloat(v, out fResult))
            {
                return fResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个浮点数。无法转换时返回0.</returns>
        public Single GetFloatValueByOrder(WDOleDbConnection Connection, int Order)
        {
            // WDOleDbConnection form of the throwing float read.
            Object v = GetValueByOrder(Connection, Order);
            Single fResult = 0;
            if (ConvertTool.TryToFloat(v, out fResult))
            {
                return fResult;
            }
            return 0;
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个字符串.</returns>
        public String GetStringValueByOrder(WSConnection Connection, int Order, Object DefaultValue)
        {
            // v is null only when both the lookup result and DefaultValue are null, and only then
            // is an empty string returned. Any other value is turned into text by its own
            // ToString.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            if (ReferenceEquals(v, null)) return "";
            return v.ToString();
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值.</param>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个字符串.</returns>
        public String GetStringValueByOrder(OleDbConnection Connection, int Order, Object DefaultValue)
        {
            // OleDbConnection form of the string read with a default.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            if (ReferenceEquals(v, null)) return "";
            return v.ToString();
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="DefaultValue">数据参数为空或不存在时的默认值</param>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个字符串.</returns>
        public String GetStringValueByOrder(WDOleDbConnection Connection, int Order, Object DefaultValue)
        {
            // WDOleDbConnection form of the string read with a default.
            Object v = GetValueByOrder(Connection, Order, DefaultValue);
            if (ReferenceEquals(v, null)) return "";
            return v.ToString();
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个字符串.</returns>
        public String GetStringValueByOrder(WSConnection Connection, int Order)
        {
            // Throwing variant: a missing value surfaces as the exception from GetValueByOrder,
            // and any other value is converted with ToString.
            Object v = GetValueByOrder(Connection, Order);
            if (ReferenceEquals(v, null)) return "";
            return v.ToString();
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个字符串.</returns>
        public String GetStringValueByOrder(OleDbConnection Connection, int Order)
        {
            // OleDbConnection form of the throwing string read.
            Object v = GetValueByOrder(Connection, Order);
            if (ReferenceEquals(v, null)) return "";
            return v.ToString();
        }

        /// <summary>
        /// 根据系统参数编号取参数值,不用考虑值的转换的问题了.
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="Order">参数序号</param>
        /// <returns>返回一个字符串.</returns>
        public String GetStringValueByOrder(WDOleDbConnection Connection, int Order)
        {
            // WDOleDbConnection form of the throwing string read.
            Object v = GetValueByOrder(Connection, Order);
            if (ReferenceEquals(v, null)) return "";
            return v.ToString();
        }
    }
}
