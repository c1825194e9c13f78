/*
 * Defines the schedule table T_Schedule on top of TableIntf. DoCreate registers its field
 * parameters and table properties, and the query builders and lookups below read every column name
 * back through those fields. The GetCommandText family only returns SQL strings for callers to
 * run; the main variants inner-join each schedule to its stage row from GameScheduleIntf.Stage and
 * decode the flag, mark and stat integers into names through ScheduleFlag, ScheduleMark and
 * YesOrNo. Insert and Update pack typed arguments into object arrays for the base class, and the
 * lookups fetch one column by another, turning a missing value into an exception or, for order
 * lookups, optionally into 0.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Schedule.Database
{
    #region 全局接口类...
    public class ScheduleIntf : TableIntf, ISchedule
    {
        #region 变量,属性,方法...

        /// <summary>
        /// Each field holds the FieldParam that DoCreate adds and that the property of the matching
        /// name exposes; they stay null until DoCreate assigns them.
        /// </summary>
        private FieldParam FGameID;
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FDate;
        private FieldParam FMedal;
        private FieldParam FFlag;
        private FieldParam FFlagName;
        private FieldParam FMark;
        private FieldParam FMarkName;
        private FieldParam FStat;
        private FieldParam FStatName;
        private FieldParam FStageID;
        private FieldParam FStageName;

        /// <summary>
        /// The base runs first, and then this class adds its fields to FieldParams; because the
        /// queries take column names from these objects, renaming a column here renames it in the
        /// generated SQL too.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            this.FGameID = base.FieldParams.Add("F_GameID", typeof(int), 0, "赛事ID", 0);
            this.FOrder = base.FieldParams.Add("F_Order", typeof(int), 0, "次序", 3);
            this.FName = base.FieldParams.Add("F_Name", typeof(string), 40, "名称", 40);
            this.FDate = base.FieldParams.Add("F_Date", typeof(DateTime), 0, "日期", 10);
            this.FMedal = base.FieldParams.Add("F_Medal", typeof(int), 0, "奖牌", 4);
            this.FFlag = base.FieldParams.Add("F_Flag", typeof(int), 0, "标志值", 0);
            // FlagName, MarkName, StatName and StageName appear in the queries below as aliases
            // for the decoded or joined name columns, next to the raw Flag, Mark, Stat and StageID
            // values.
            this.FFlagName = base.FieldParams.Add("F_FlagName", typeof(string), 0, "标志", 4);
            this.FMark = base.FieldParams.Add("F_Mark", typeof(int), 0, "类型值", 0);
            this.FMarkName = base.FieldParams.Add("F_MarkName", typeof(string), 0, "类型", 4);
            this.FStat = base.FieldParams.Add("F_Stat", typeof(int), 0, "日排行榜值", 0);
            this.FStatName = base.FieldParams.Add("F_StatName", typeof(string), 0, "日排行榜", 4);
            this.FStageID = base.FieldParams.Add("F_StageID", typeof(int), 0, "阶段ID", 0);
            this.FStageName = base.FieldParams.Add("F_StageName", typeof(string), 0, "阶段", 4);
            base.TableProps.TableName = "T_Schedule";
            // DisplayName is the table text that the lookup methods put into their not-found
            // exception messages.
            base.TableProps.DisplayName = "竞赛日程";
            base.TableProps.GrantCode = GameScheduleIntf.GrantCode.Schedule;
            base.TableProps.InsertEvent = "Schedule_Insert";
            base.TableProps.UpdateEvent = "Schedule_Update";
            base.TableProps.DeleteEvent = "Schedule_Delete";

        }

        #endregion

        /// <summary>
        /// Lists the schedules of all games, each inner-joined to its stage so the stage name comes
        /// back as StageName; a schedule whose StageID has no stage row is left out. Flag, Mark and
        /// Stat each appear twice, once as the raw integer and once as a name expression built for
        /// provider pt. Rows come back sorted by Order.
        /// </summary>
        public string GetCommandText(Provider.DataType pt)
        {
            return " select a." + this.ID.FieldName +
                   "      , a." + this.Order.FieldName +
                   "      , a." + this.Name.FieldName +
                   "      , a." + this.Date.FieldName +
                   "      , a." + this.Medal.FieldName +
                   "      , a." + this.Flag.FieldName +
                   "      ,   " + ScheduleFlag.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName) +
                   "      , a." + this.Mark.FieldName +
                   "      ,   " + ScheduleMark.GetEnumCommandText(pt, "a." + this.Mark.FieldName, this.MarkName.FieldName) +
                   "      , a." + this.Stat.FieldName +
                   "      ,   " + YesOrNo.GetEnumCommandText(pt, "a." + this.Stat.FieldName, this.StatName.FieldName) +
                   "      , a." + this.StageID.FieldName +
                   "      , b." + GameScheduleIntf.Stage.Name.FieldName + " as " + this.StageName.FieldName +
                   " from     " + this.TableName +
                   " a         , " + GameScheduleIntf.Stage.TableName + " b" +
                   "  where  a." + this.StageID.FieldName + " = b." + GameScheduleIntf.Stage.ID.FieldName +
                   " order by a." + this.Order.FieldName;
        }

        /// <summary>
        /// Same columns and join as the unfiltered version, narrowed to one game through the
        /// stage's GameID rather than the schedule's own GameID column. AGameID is an int, so only
        /// digits enter the SQL, e.g. 7 gives "b.&lt;stage GameID&gt; = 7".
        /// </summary>
        public string GetCommandText(Provider.DataType pt, int AGameID)
        {
            return " select a." + this.ID.FieldName +
                   "      , a." + this.Order.FieldName +
                   "      , a." + this.Name.FieldName +
                   "      , a." + this.Date.FieldName +
                   "      , a." + this.Medal.FieldName +
                   "      , a." + this.Flag.FieldName +
                   "      ,   " + ScheduleFlag.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName) +
                   "      , a." + this.Mark.FieldName +
                   "      ,   " + ScheduleMark.GetEnumCommandText(pt, "a." + this.Mark.FieldName, this.MarkName.FieldName) +
                   "      , a." + this.Stat.FieldName +
                   "      ,   " + YesOrNo.GetEnumCommandText(pt, "a." + this.Stat.FieldName, this.StatName.FieldName) +
                   "      , a." + this.StageID.FieldName +
                   "      , b." + GameScheduleIntf.Stage.Name.FieldName + " as " + this.StageName.FieldName +
                   " from     " + this.TableName +
                   " a         , " + GameScheduleIntf.Stage.TableName + " b" +
                   "  where  a." + this.StageID.FieldName + " = b." + GameScheduleIntf.Stage.ID.FieldName +
                   "    and b." + GameScheduleIntf.Stage.GameID.FieldName + " = " + AGameID +
                   " order by a." + this.Order.FieldName;
        }

        /// <summary>
        /// Same select again, narrowed to schedules whose StageID equals AStageID; the join still
        /// requires that stage row to exist.
        /// </summary>
        public string GetCommandText_ByStageID(Provider.DataType pt, int AStageID)
        {
            return " select a." + this.ID.FieldName +
                   "      , a." + this.Order.FieldName +
                   "      , a." + this.Name.FieldName +
                   "      , a." + this.Date.FieldName +
                   "      , a." + this.Medal.FieldName +
                   "      , a." + this.Flag.FieldName +
                   "      ,   " + ScheduleFlag.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName) +
                   "      , a." + this.Mark.FieldName +
                   "      ,   " + ScheduleMark.GetEnumCommandText(pt, "a." + this.Mark.FieldName, this.MarkName.FieldName) +
                   "      , a." + this.Stat.FieldName +
                   "      ,   " + YesOrNo.GetEnumCommandText(pt, "a." + this.Stat.FieldName, this.StatName.FieldName) +
                   "      , a." + this.StageID.FieldName +
                   "      , b." + GameScheduleIntf.Stage.Name.FieldName + " as " + this.StageName.FieldName +
                   " from     " + this.TableName +
                   " a         , " + GameScheduleIntf.Stage.TableName + " b" +
                   "  where  a." + this.StageID.FieldName + " = b." + GameScheduleIntf.Stage.ID.FieldName +
                   "    and a." + this.StageID.FieldName + " = " + AStageID +
                   " order by a." + this.Order.FieldName;
        }

        /// <summary>
        /// Returns only ID, order, name and date of schedules whose Stat is YesOrNo Yes, across all
        /// games. GetHashCode on this enum gives its integer value, the same number the (int) cast
        /// yields in GetCommandText_ByDate. No provider is needed because no enum names are
        /// decoded.
        /// </summary>
        public string GetCommandText_ByDayRK()
        {
            return " select a." + this.ID.FieldName +
                   "      , a." + this.Order.FieldName +
                   "      , a." + this.Name.FieldName +
                   "      , a." + this.Date.FieldName +
                   " from     " + this.TableName +
                   " a" +
                   "  where  a." + this.Stat.FieldName + " = " + YesOrNo.DataType.Yes.GetHashCode() +
                   " order by a." + this.Order.FieldName;
        }

        /// <summary>
        /// Like the parameterless version, but filtered on the schedule's own GameID column, unlike
        /// GetCommandText(pt, AGameID), which filters through the stage table.
        /// </summary>
        public string GetCommandText_ByDayRK(int AGameID)
        {
            return " select a." + this.ID.FieldName +
                   "      , a." + this.Order.FieldName +
                   "      , a." + this.Name.FieldName +
                   "      , a." + this.Date.FieldName +
                   " from     " + this.TableName +
                   " a" +
                   "  where a." + this.Stat.FieldName + " = " + YesOrNo.DataType.Yes.GetHashCode() +
                   "   and a." + this.GameID.FieldName + " = " + AGameID +
                   " order by a." + this.Order.FieldName;
        }

        /// <summary>
        /// Returns Stat = Yes schedules dated on or after ADate, with no stage join and no decoded
        /// names; only the date test differs between providers.
        /// </summary>
        public string GetCommandText_ByDate(Provider.DataType pt, DateTime ADate)
        {
            // Oracle branch: both the column and ADate become eight-digit year-month-day numbers,
            // so time of day on either side is ignored and whole days are compared numerically.
            if (pt == Provider.DataType.Oracle)
            {
                return " select a." + this.ID.FieldName +
                       "      , a." + this.Order.FieldName +
                       "      , a." + this.Name.FieldName +
                       "      , a." + this.Date.FieldName +
                       "      , a." + this.Medal.FieldName +
                       "      , a." + this.Flag.FieldName +
                       "      , a." + this.Mark.FieldName +
                       "      , a." + this.Stat.FieldName +
                       "      , a." + this.StageID.FieldName +
                       " from     " + this.TableName +
                       " a" +
                       "  where a." + this.Stat.FieldName + " = " + (int)YesOrNo.DataType.Yes +
                       "   and to_number(to_char(a." + this.Date.FieldName + ",'yyyymmdd')) >= " + ADate.ToString("yyyyMMdd") +
                       " order by a." + this.Order.FieldName;
            }
            // Other providers: ADate is rebuilt from its year, month and day alone, dropping its
            // time, so the column is compared against the start of that day; the parts are not
            // zero-padded and Convert(DateTime, ...) parses the text.
            return " select a." + this.ID.FieldName +
                   "      , a." + this.Order.FieldName +
                   "      , a." + this.Name.FieldName +
                   "      , a." + this.Date.FieldName +
                   "      , a." + this.Medal.FieldName +
                   "      , a." + this.Flag.FieldName +
                   "      , a." + this.Mark.FieldName +
                   "      , a." + this.Stat.FieldName +
                   "      , a." + this.StageID.FieldName +
                   " from     " + this.TableName +
                   " a" +
                   "  where a." + this.Stat.FieldName + " = " + (int)YesOrNo.DataType.Yes +
                   "   and a." + this.Date.FieldName + " >= Convert(DateTime, '" + String.Format("{0}-{1}-{2}", ADate.Year, ADate.Month, ADate.Day) + "')" +
                   " order by a." + this.Order.FieldName;
        }

        /// <summary>
        /// Returns the IDs of schedules dated strictly before schedule AScheduleID, earliest first,
        /// across the whole table rather than one game; a schedule on the very same date is
        /// excluded. If AScheduleID has no row, the subquery gives no date, the comparison is never
        /// true and the result is empty.
        /// </summary>
        public string GetCommandText_ByProirScheduleID(int AScheduleID)
        {
            return " select a." + this.ID.FieldName +
                   " from     " + this.TableName +
                   " a" +
                   "  where a." + this.Date.FieldName + " <  (select x." + this.Date.FieldName + "  from " + this.TableName + " x " +
                    "  where x." + this.ID.FieldName + " = " + AScheduleID +  " ) " +
                   " order by a." + this.Date.FieldName;
        }

        /// <summary>
        /// Hides the inherited Insert and fulfils ISchedule; the typed arguments are packed
        /// positionally into one object array for base.Insert, whose int result is returned.
        /// </summary>
        public new int Insert(WSConnection Connection, int AOrder, string AName, DateTime ADate, int AMedal, int AFlag, int AMark, int AStat, int AStageID)
        {
            return base.Insert(Connection, new object[] { AOrder, AName, ADate, AMedal, AFlag, AMark, AStat, AStageID });
        }

        /// <summary>
        /// Same positional packing as Insert, with KeyValue placed first so the row being changed
        /// leads the array.
        /// </summary>
        public new void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, DateTime ADate, int AMedal, int AFlag, int AMark, int AStat, int AStageID)
        {
            base.Update(Connection, new object[] { KeyValue, AOrder, AName, ADate, AMedal, AFlag, AMark, AStat, AStageID });
        }

        #region 字段参数属性

        public FieldParam GameID
        {
            get { return FGameID; }
        }

        public FieldParam Order
        {
            get { return FOrder; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam Date
        {
            get { return FDate; }
        }

        public FieldParam Medal
        {
            get { return FMedal; }
        }

        public FieldParam Mark
        {
            get { return FMark; }
        }

        public FieldParam MarkName
        {
            get { return FMarkName; }
        }

        public FieldParam Stat
        {
            get { return FStat; }
        }

        public FieldParam StatName
        {
            get { return FStatName; }
        }

        public FieldParam Flag
        {
            get { return FFlag; }
        }

        public FieldParam FlagName
        {
            get { return FFlagName; }
        }

        public FieldParam StageID
        {
            get { return FStageID; }
        }

        public FieldParam StageName
        {
            get { return FStageName; }
        }
        #endregion

        #region  自定义方法
        /// <summary>
        /// Reads the ID of the row whose Date matches ADate through the connection's own
        /// GetFieldValue; a null result becomes an exception naming the date and the table's
        /// display name. The value goes through ToString before Convert.ToInt32, so any numeric
        /// column type converts.
        /// </summary>
        public int GetIDByDate(WSConnection Connection, DateTime ADate)
        {
            object aKeyValue = Connection.GetFieldValue(TableName, ID.FieldName, Date.FieldName, ADate);
            if (aKeyValue == null)
                throw (new Exception(String.Format("日期为[{0}]的{1}不存在!", ADate, TableProps.DisplayName)));
            return Convert.ToInt32(aKeyValue.ToString());

        }

        /// <summary>
        /// Same lookup for a plain OleDbConnection, which has no GetFieldValue of its own, so it is
        /// routed through DatabaseUtils.
        /// </summary>
        public int GetIDByDate(OleDbConnection Connection, DateTime ADate)
        {
            object aKeyValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Date.FieldName, ADate);
            if (aKeyValue == null)
                throw (new Exception(String.Format("日期为[{0}]的{1}不存在!", ADate, TableProps.DisplayName)));
            return Convert.ToInt32(aKeyValue.ToString());

        }
        /// <summary>
        /// Same lookup for WDOleDbConnection, also routed through DatabaseUtils.
        /// </summary>
        public int GetIDByDate(WDOleDbConnection Connection, DateTime ADate)
        {
            object aKeyValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Date.FieldName, ADate);
            if (aKeyValue == null)
                throw (new Exception(String.Format("日期为[{0}]的{1}不存在!", ADate, TableProps.DisplayName)));
            return Convert.ToInt32(aKeyValue.ToString());
        }
        /// <summary>
        /// Returns the GameID of schedule AID, and a null result becomes a not-found exception;
        /// this overload calls GetFieldValue on the WDOleDbConnection itself, whereas GetIDByDate
        /// for the same type goes through DatabaseUtils.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            object aKeyValue = Connection.GetFieldValue(TableName, this.GameID.FieldName, ID.FieldName, AID);
            if (aKeyValue == null)
                throw (new Exception(String.Format("未找到指定的{0}!", this.TableProps.DisplayName)));
            return Convert.ToInt32(aKeyValue.ToString());

        }

        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            object aKeyValue = Connection.GetFieldValue(TableName, this.GameID.FieldName, ID.FieldName, AID);
            if (aKeyValue == null)
                throw (new Exception(String.Format("未找到指定的{0}!", this.TableProps.DisplayName)));
            return Convert.ToInt32(aKeyValue.ToString());

        }

        /// <summary>
        /// OleDbConnection form of the same GameID lookup, routed through DatabaseUtils.
        /// </summary>
        public int GetGameIDByID(OleDbConnection Connection, int AID)
        {
            object aKeyValue = DatabaseUtils.GetFieldValue(Connection, TableName, this.GameID.FieldName, ID.FieldName,AID);
            if (aKeyValue == null)
                throw (new Exception(String.Format("未找到指定的{0}!", this.TableProps.DisplayName)));
            return Convert.ToInt32(aKeyValue.ToString());
        }

        /// <summary>
        /// Finds the schedule ID with the given Order; when GetFieldValue returns null, ThrowError
        /// chooses between an exception and 0. Callers passing false must treat 0 as not found,
        /// e.g. with no schedule of order 9, GetIDByOrder(c, 9, false) returns 0.
        /// </summary>
        public int GetIDByOrder(WDOleDbConnection Connection, int AOrder, bool ThrowError = true)
        {
            object aKeyValue = Connection.GetFieldValue(TableName, ID.FieldName, Order.FieldName, AOrder);
            if (aKeyValue == null)
            {
                if (ThrowError)
                    throw (new Exception(String.Format("未找到指定次序[{0}]的[{1}]!", AOrder, TableProps.DisplayName)));
                else
                    return 0;
            }
            return Convert.ToInt32(aKeyValue.ToString());
        }

        /// <summary>
        /// WSConnection form with the same throw-or-0 rule.
        /// </summary>
        public int GetIDByOrder(WSConnection Connection, int AOrder, bool ThrowError = true)
        {
            object aKeyValue = Connection.GetFieldValue(TableName, ID.FieldName, Order.FieldName, AOrder);
            if (aKeyValue == null)
            {
                if (ThrowError)
                    throw (new Exception(String.Format("未找到指定次序[{0}]的[{1}]!", AOrder, TableProps.DisplayName)));
                else
                    return 0;
            }
            return Convert.ToInt32(aKeyValue.ToString());
        }

        public int GetGameIDByID(OleDbConnection Connection, int AOrder, bool ThrowError = true)
        {
            object aKeyValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Order.FieldName,AOrder);
            if (aKeyValue == null)
            {
                if(ThrowError)
                    throw (new Exception(String.Format("未找到指定次序[{0}]的[{1}]!", AOrder, TableProps.DisplayName)));
                else
                    return 0;

            }
            return Convert.ToInt32(aKeyValue.ToString());
        }



        #endregion
    }
    #endregion
}
