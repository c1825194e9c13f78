/*
 * StageIntf describes the T_Stage table. DoCreate declares its columns, sets its display name and
 * grant code, and binds it to the web-method names that GameScheduleImpl registers. It also builds
 * SELECT text and offers typed insert and update helpers, plus ID lookups for three kinds of
 * connection. GameScheduleIntf is a static registry of event-name constants, settable grant codes
 * and lazily created single instances of the four table descriptors. CompeteState and ScheduleMark
 * map small integer codes to Chinese labels, and pass their ToLocal method as a callback to
 * StringTool and Provider to build name lists and enum SQL.
 */
using System;
using System.Linq;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.Schedule.Database
{
    /// <summary>
    /// <b>赛程阶段信息</b>
    /// </summary>
    public class StageIntf : TableIntf, IStage
    {
        /// <summary>
        /// These fields hold the column descriptors created in DoCreate; the public accessors below
        /// return them.
        /// </summary>
        private FieldParam FGameID;
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FStart;
        private FieldParam FEnd;

        /// <summary>
        /// The order of the Add calls is the column order that the positional Insert helpers below
        /// rely on: GameID, Order, Name, Start, End.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FGameID = this.FieldParams.Add("F_GameID", typeof(Int32), 0, "赛事ID", 0);
            FOrder = this.FieldParams.Add("F_Order", typeof(Int32), 0, "次序", 3);
            FName = this.FieldParams.Add("F_Name", typeof(String), 40, "名称", 40);
            FStart = this.FieldParams.Add("F_Start", typeof(DateTime), 0, "开始日期", 10);
            FEnd = this.FieldParams.Add("F_End", typeof(DateTime), 0, "截止日期", 10);
            this.TableProps.TableName = "T_Stage";
            this.TableProps.DisplayName = "赛程阶段";
            // GrantCode.Stage is a settable static string that is read when DoCreate runs, so it
            // should be assigned before the Stage instance is first created.
            this.TableProps.GrantCode = GameScheduleIntf.GrantCode.Stage;
            // These event names are the same strings that GameScheduleImpl.Register binds to its
            // Stage handlers.
            this.TableProps.InsertEvent = "Stage_Insert";
            this.TableProps.UpdateEvent = "Stage_Update";
            this.TableProps.DeleteEvent = "Stage_Delete";
        }

        /// <summary>
        /// Lists every stage in the table, across all games, sorted by Order.
        /// </summary>
        public string GetCommandText()
        {
            return " select " + this.ID.FieldName +
                   "      , " + Order.FieldName +
                   "      , " + Name.FieldName +
                   "      , " + Start.FieldName +
                   "      , " + End.FieldName +
                   " from " + this.TableName +
                   " order by " + Order.FieldName;
        }

        /// <summary>
        /// AGameID is an int, so only its decimal text is added to the SQL. For example, 5 produces
        /// "where F_GameID = 5".
        /// </summary>
        public string GetCommandText(int AGameID)
        {
            return " select " + this.ID.FieldName +
                   "      , " + Order.FieldName +
                   "      , " + Name.FieldName +
                   "      , " + Start.FieldName +
                   "      , " + End.FieldName +
                   " from " + this.TableName +
                   " where " + GameID.FieldName + " = " + AGameID +
                   " order by " + Order.FieldName;
        }

        /// <summary>
        /// Supplies four values in the order Order, Name, Start, End, which matches the
        /// Stage_Insert field list used under BusinessType2.
        /// </summary>
        public int Insert(WSConnection Connection, int AOrder, string AName, DateTime AStart, DateTime AEnd)
        {
            return base.Insert(Connection, new object[] { AOrder, AName, AStart, AEnd });
        }

        /// <summary>
        /// Puts GameID first, matching the five-field Stage_Insert layout used outside
        /// BusinessType2.
        /// </summary>
        public int Insert(WSConnection Connection, int AGameID, int AOrder, string AName, DateTime AStart, DateTime AEnd)
        {
            return base.Insert(Connection, new object[] { AGameID, AOrder, AName, AStart, AEnd });
        }

        /// <summary>
        /// Builds {key, Order, Name, Start, End}, the same shape that the Stage_Update handler
        /// splits into key and values.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, DateTime AStart, DateTime AEnd)
        {
            base.Update(Connection, new object[] { KeyValue, AOrder, AName, AStart, AEnd });
        }

        public FieldParam GameID
        {
            get { return this.FGameID; }
        }

        public FieldParam Order
        {
            get { return this.FOrder; }
        }

        public FieldParam Name
        {
            get { return this.FName; }
        }

        public FieldParam Start
        {
            get { return this.FStart; }
        }

        public FieldParam End
        {
            get { return this.FEnd; }
        }

        /// <summary>
        /// Reads the F_GameID of the stage whose ID is AID. A missing row throws an exception whose
        /// message includes the table's display name. Otherwise the value is converted through its
        /// string form, so a row with F_GameID 3 returns 3.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            object obj = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(obj, null))
                throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Does the same lookup as the overload above, for a WSConnection.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            object obj = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(obj, null))
                throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Does the same lookup for a plain OleDbConnection, going through DatabaseUtils instead of
        /// a method on the connection.
        /// </summary>
        public int GetGameIDByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection, TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(obj, null))
                throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Matches on the Order column alone, with no GameID filter. When nothing matches, it
        /// throws if ThrowError is true and returns 0 otherwise.
        /// </summary>
        public int GetIDByOrder(WDOleDbConnection Connection, int AOrder, bool ThrowError = true)
        {
            object obj = Connection.GetFieldValue(this.TableName, this.ID.FieldName, Order.FieldName, AOrder);
            if (object.ReferenceEquals(obj, null))
            {
                if (ThrowError)
                    throw new Exception(String.Format("未找到指定次序的{0}!", TableProps.DisplayName));
                return 0;
            }
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Behaves like the overload above, for a WSConnection.
        /// </summary>
        public int GetIDByOrder(WSConnection Connection, int AOrder, bool ThrowError = true)
        {
            object obj = Connection.GetFieldValue(this.TableName, this.ID.FieldName, Order.FieldName, AOrder);
            if (object.ReferenceEquals(obj, null))
            {
                if (ThrowError)
                    throw new Exception(String.Format("未找到指定次序的{0}!", TableProps.DisplayName));
                return 0;
            }
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Behaves like the overloads above, using DatabaseUtils on a plain OleDbConnection.
        /// </summary>
        public int GetIDByOrder(System.Data.OleDb.OleDbConnection Connection, int AOrder, bool ThrowError = true)
        {
            object obj = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.ID.FieldName, Order.FieldName, AOrder);
            if (object.ReferenceEquals(obj, null))
            {
                if (ThrowError)
                    throw new Exception(String.Format("未找到指定次序的{0}!", TableProps.DisplayName));
                return 0;
            }
            return Convert.ToInt32(obj.ToString());
        }
    }

    /// <summary>
    /// <b>赛事计划接口</b>
    /// </summary>
    public static class GameScheduleIntf
    {
        /// <summary>
        /// 模块标题
        /// </summary>
        public const string Caption = "赛事计划";

        /// <summary>
        /// 模块名称
        /// </summary>
        public const string ModuleName = "GameSchedule";

        /// <summary>
        /// 操作代码
        /// </summary>
        public static class GrantCode
        {
            /// <summary>
            /// 赛程阶段操作代码
            /// </summary>
            public static string Stage { get; set; }

            /// <summary>
            /// 赛事计划操作代码
            /// </summary>
            public static string Schedule { get; set; }

            /// <summary>
            /// 赛程事件操作代码
            /// </summary>
            public static string ScheduleEvent { get; set; }

            /// <summary>
            /// 赛程项目操作代码
            /// </summary>
            public static string ScheduleItem { get; set; }
        }

        /// <summary>
        /// 事件名称
        /// </summary>
        public static class Events
        {
            #region 赛程阶段事件
            /// <summary>
            /// These constants equal the literal strings used in GameScheduleImpl.Register and
            /// StageIntf.DoCreate, but those places do not reference them, so the values must be
            /// kept identical by hand.
            /// </summary>
            public const string Stage_Insert = "Stage_Insert";
            public const string Stage_Update = "Stage_Update";
            public const string Stage_Delete = "Stage_Delete";
            #endregion

            #region 赛事计划事件
            public const string Schedule_Insert = "Schedule_Insert";
            public const string Schedule_Update = "Schedule_Update";
            public const string Schedule_Delete = "Schedule_Delete";
            #endregion

            #region 赛程事件事件
            public const string ScheduleEvent_Insert = "ScheduleEvent_Insert";
            public const string ScheduleEvent_Update = "ScheduleEvent_Update";
            public const string ScheduleEvent_Delete = "ScheduleEvent_Delete";
            public const string ScheduleEvent_Medal = "ScheduleEvent_Medal";
            #endregion

            #region 赛程项目事件
            public const string ScheduleItem_Insert = "ScheduleItem_Insert";
            public const string ScheduleItem_Update = "ScheduleItem_Update";
            public const string ScheduleItem_Delete = "ScheduleItem_Delete";
            public const string ScheduleItem_State = "ScheduleItem_State";
            public const string ScheduleItem_Protect = "ScheduleItem_Protect";
            #endregion
        }

        #region 数据表实例
        /// <summary>
        /// The instance is created on first access to Stage and the same one is returned
        /// afterwards. Its DoCreate setup, such as the grant code, therefore reflects the state at
        /// that first access.
        /// </summary>
        private static StageIntf FStageIntf;
        public static StageIntf Stage
        {
            get
            {
                if (FStageIntf == null)
                {
                    FStageIntf = new StageIntf();
                }
                return FStageIntf;
            }
        }

        private static ScheduleIntf FScheduleIntf;
        public static ScheduleIntf Schedule
        {
            get
            {
                if (FScheduleIntf == null)
                {
                    FScheduleIntf = new ScheduleIntf();
                }
                return FScheduleIntf;
            }
        }

        private static ScheduleEventIntf FScheduleEventIntf;
        public static ScheduleEventIntf ScheduleEvent
        {
            get
            {
                if (FScheduleEventIntf == null)
                {
                    FScheduleEventIntf = new ScheduleEventIntf();
                }
                return FScheduleEventIntf;
            }
        }

        private static ScheduleItemIntf FScheduleItemIntf;
        public static ScheduleItemIntf ScheduleItem
        {
            get
            {
                if (FScheduleItemIntf == null)
                {
                    FScheduleItemIntf = new ScheduleItemIntf();
                }
                return FScheduleItemIntf;
            }
        }
        #endregion
    }

    /// <summary>
    /// <b>比赛状态代码</b>
    /// </summary>
    public static class CompeteState
    {
        /// <summary>
        /// 数据类型枚举
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// 未赛
            /// </summary>
            None = 0,

            /// <summary>
            /// 比赛过程中
            /// </summary>
            Competiting = 1,

            /// <summary>
            /// 比赛结束
            /// </summary>
            Complete = 2
        }

        /// <summary>
        /// 将数据类型值转为本地化的字符串值
        /// </summary>
        /// <param name="dt">数据类型</param>
        /// <returns>本地化字符串返回值</returns>
        public static String ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 将数据类型值转为本地化的字符串值
        /// </summary>
        /// <param name="dt">数据类型</param>
        /// <returns>本地化字符串返回值</returns>
        public static String ToLocal(int dt)
        {
            // Matches the code against the enum values 0, 1 and 2.
            switch (dt)
            {
                case (int)DataType.None:
                    return "未赛";
                case (int)DataType.Competiting:
                    return "赛中";
                case (int)DataType.Complete:
                    return "结束";
            }
            // Any code outside 0 to 2 yields an empty string, so an unknown code shows as a blank
            // label.
            return "";
        }

        /// <summary>
        /// 获取名称列表
        /// </summary>
        /// <returns>名称列表文本</returns>
        public static string[] GetNameList()
        {
            // ToLocal is passed as the callback that supplies a label for each enum value.
            return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }

        /// <summary>
        /// 获取枚举查询SQL
        /// </summary>
        /// <param name="pt">数据提供器类型</param>
        /// <param name="EnumField">枚举数据字段名</param>
        /// <param name="NameField">显示名称字段名</param>
        /// <returns>SQL内容</returns>
        public static String GetEnumCommandText(Provider.DataType pt, String EnumField, String NameField)
        {
            // Hands the enum type and ToLocal to Provider, which builds the SQL that maps
            // EnumField codes to NameField labels for the given provider type.
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
    }


    /// <summary>
    /// <b>赛程标记代码</b>
    /// </summary>
    public static class ScheduleMark
    {
        /// <summary>
        /// 数据类型枚举
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// 赛前
            /// </summary>
            BeforeOpen = 0,

            /// <summary>
            /// 开幕日
            /// </summary>
            OpenDay = 1,

            /// <summary>
            /// 赛中
            /// </summary>
            MatchDay = 2,

            /// <summary>
            /// 闭幕日
            /// </summary>
            CloseDay = 3
        }

        /// <summary>
        /// 将数据类型值转为本地化的字符串值
        /// </summary>
        /// <param name="dt">数据类型</param>
        /// <returns>本地化字符串返回值</returns>
        public static String ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 将数据类型值转为本地化的字符串值
        /// </summary>
        /// <param name="dt">数据类型</param>
        /// <returns>本地化字符串返回值</returns>
        public static String ToLocal(int dt)
        {
            // Unlike CompeteState.ToLocal, this switch has a default branch.
            switch (dt)
            {
                case (int)DataType.BeforeOpen:
                    return "赛前";
                case (int)DataType.OpenDay:
                    return "开幕日";
                case (int)DataType.MatchDay:
                    return "赛中";
                // Every value other than 0, 1 and 2 falls here. That includes CloseDay (3) and
                // also out-of-range values such as -1 or 7, which likewise show as the closing-day
                // label.
                default:
                    return "闭幕日";
            }
        }

        /// <summary>
        /// 获取名称列表
        /// </summary>
        /// <returns>名称列表文本</returns>
        public static string[] GetNameList()
        {
            // Builds the list from the enum's values, with the label for each taken from ToLocal.
            return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }

        /// <summary>
        /// 获取枚举查询SQL
        /// </summary>
        /// <param name="pt">数据提供器类型</param>
        /// <param name="EnumField">枚举数据字段名</param>
        /// <param name="NameField">显示名称字段名</param>
        /// <returns>SQL内容</returns>
        public static String GetEnumCommandText(Provider.DataType pt, String EnumField, String NameField)
        {
            // Works as in CompeteState, but any unexpected code in the data maps to the
            // closing-day label, not an empty string.
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
    }
} 
