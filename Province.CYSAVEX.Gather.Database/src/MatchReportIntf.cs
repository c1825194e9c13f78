/*
 * Describes the T_MatchReport table to the table framework and provides typed writes, SQL builders
 * and single-column reads over it. DoCreate registers every column as a FieldParam and sets the
 * table name, display name, grant code and event names. The public properties expose those
 * FieldParams, so the query text uses the registered column names rather than literals. Insert and
 * Update pass positional value arrays to the base class; template, report, official state and
 * control state are each written separately through named Execute commands. The GetCommandText
 * methods only build SQL strings, adding a name expression for each enum column based on the
 * provider type. The by-ID reads come in overloads for three connection kinds.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.Gather.Database
{
    /// <summary>
    /// 现场报表
    /// </summary>
    public class MatchReportIntf
        : TableIntf
        , IMatchReport
    {
        /// <summary>
        /// These handles are assigned only in DoCreate, so they are null until DoCreate has run.
        /// Every property and query builder below reads them.
        /// </summary>
        private FieldParam FOrder;
        private FieldParam FScheduleItemID;
        private FieldParam FName;
        private FieldParam FReportType;
        private FieldParam FReportTypeName;
        private FieldParam FReport;
        private FieldParam FDescription;
        private FieldParam FOfficialState;
        private FieldParam FOfficialStateName;
        private FieldParam FControlState;
        private FieldParam FControlStateName;
        private FieldParam FDiffusion;
        private FieldParam FDiffusionName;
        private FieldParam FTemplate;
        /// <summary>
        /// Calls the base setup before any column is added here. The registration order below
        /// differs from the order in which Insert and Update send values, because those methods
        /// pass their arrays by position to named commands.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FScheduleItemID = FieldParams.Add("F_ScheduleItemID", typeof(int), 0, "详细计划ID", 0);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "名称", 20);
            // Report and Template are registered as object columns. None of the GetCommandText
            // queries selects them; they are read one value at a time through GetReportByID and
            // GetTemplateByID. The by-age-group query uses Report only in its not-null filter.
            FReport = FieldParams.Add("F_Report", typeof(object), 0, "报表", 0);
            FTemplate = FieldParams.Add("F_Template", typeof(object), 0, "模板", 0);
            // Each int state column has a companion Name field. In the queries, the Name field's
            // name is passed as the third argument to GetEnumCommandText, next to the a.-qualified
            // value column.
            FReportType = FieldParams.Add("F_ReportType", typeof(int), 0, "类型值", 0);
            FReportTypeName = FieldParams.Add("F_ReportTypeName", typeof(string), 0, "类型", 6);
            FDescription = FieldParams.Add("F_Description", typeof(string), 2000, "备注", 20);
            FControlState = FieldParams.Add("F_ControlState", typeof(int), 0, "控制值", 0);
            FControlStateName = FieldParams.Add("F_ControlStateName", typeof(string), 0, "控制", 4);
            FOfficialState = FieldParams.Add("F_OfficialState", typeof(int), 0, "状态值", 0);
            FOfficialStateName = FieldParams.Add("F_OfficialStateName", typeof(string), 0, "官方", 4);
            FDiffusion = FieldParams.Add("F_Diffusion", typeof(int), 0, "发布值", 0);
            FDiffusionName = FieldParams.Add("F_DiffusionName", typeof(string), 0, "发布", 4);
            TableProps.TableName = "T_MatchReport";
            TableProps.DisplayName = "现场报表";
            // Access to this table is tied to the MatchReport grant code defined in
            // GameGatherIntf.
            TableProps.GrantCode = GameGatherIntf.GrantCode.MatchReport;
            // Insert, Update and Delete run under these event names. The value arrays built by
            // Insert and Update must match what these events expect, in order and in count.
            TableProps.InsertEvent = "MatchReport_Insert";
            TableProps.UpdateEvent = "MatchReport_Update";
            TableProps.DeleteEvent = "MatchReport_Delete";
        }

        public FieldParam Order { get { return FOrder; } }
        public FieldParam ScheduleItemID { get { return FScheduleItemID; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam ReportType { get { return FReportType; } }
        public FieldParam ReportTypeName { get { return FReportTypeName; } }
        public FieldParam Template { get { return FTemplate; } }
        public FieldParam Report { get { return FReport; } }
        public FieldParam Description { get { return FDescription; } }
        public FieldParam ControlState { get { return FControlState; } }
        public FieldParam ControlStateName { get { return FControlStateName; } }
        public FieldParam Diffusion { get { return FDiffusion; } }
        public FieldParam DiffusionName { get { return FDiffusionName; } }
        public FieldParam OfficialState { get { return FOfficialState; } }
        public FieldParam OfficialStateName { get { return FOfficialStateName; } }

        /// <summary>
        /// Sends seven positional values: schedule item, order, name, type, template, description,
        /// diffusion. Report and both state columns are not part of an insert. The method returns
        /// whatever the base Insert returns.
        /// </summary>
        public int Insert(WSConnection Connection, int AScheduleItemID, int AOrder, string AName, int AReportType, object ATemplate, string ADescription, int ADiffusion)
        {
            return base.Insert(Connection, new object[] { AScheduleItemID, AOrder, AName, AReportType, ATemplate, ADescription, ADiffusion });
        }

        /// <summary>
        /// The key value comes first. Unlike Insert, the array has no schedule item and no
        /// template, so this call never moves a report to another schedule item or changes its
        /// template. Templates change only through UpdateTemplate.
        /// </summary>
        public void Update(WSConnection Connection, object AKeyValue, int AOrder, string AName, int AReportType, string ADescription, int ADiffusion)
        {
            base.Update(Connection, new object[] { AKeyValue, AOrder, AName, AReportType, ADescription, ADiffusion });
        }

        /// <summary>
        /// Writes only the template column for the row matching AKeyValue, through the
        /// MatchReport_Template command. All other columns are left as they are.
        /// </summary>
        public void UpdateTemplate(WSConnection Connection, object AKeyValue, object ATemplate)
        {
            Execute(Connection, "MatchReport_Template", new object[] { AKeyValue, ATemplate });
        }

        /// <summary>
        /// Writes only the report content for one row. Because the by-age-group query selects only
        /// rows whose Report is not null, setting it decides whether the row appears there.
        /// </summary>
        public void UpdateReport(WSConnection Connection, object AKeyValue, object AReport)
        {
            Execute(Connection, "MatchReport_Report", new object[] { AKeyValue, AReport });
        }

        /// <summary>
        /// Raw int overload. The enum overload below casts to int and sends the same two-element
        /// array to the same command.
        /// </summary>
        public void UpdateOfficialState(WSConnection Connection, object AKeyValue, int AOfficialState)
        {
            Execute(Connection, "MatchReport_OfficialState", new object[] { AKeyValue, AOfficialState });
        }

        /// <summary>
        /// The enum value is converted to its int before sending, so both overloads store the same
        /// column value.
        /// </summary>
        public void UpdateOfficialState(WSConnection Connection, object AKeyValue, Game.Foundation.Database.OfficialState.DataType AOfficialState)
        {
            Execute(Connection, "MatchReport_OfficialState", new object[] { AKeyValue, (int)AOfficialState });
        }

        /// <summary>
        /// Raw int overload for the control state. It issues the same command as the enum overload
        /// below.
        /// </summary>
        public void UpdateControlState(WSConnection Connection, object AKeyValue, int AControlState)
        {
            Execute(Connection, "MatchReport_ControlState", new object[] { AKeyValue, AControlState });
        }

        /// <summary>
        /// Casts the ControlState enum to int so the stored value matches what GetControlStateByID
        /// casts back.
        /// </summary>
        public void UpdateControlState(WSConnection Connection, object AKeyValue, Game.Foundation.Database.ControlState.DataType AControlState)
        {
            Execute(Connection, "MatchReport_ControlState", new object[] { AKeyValue, (int)AControlState });
        }

        /// <summary>
        /// Lists every report across all schedule items, including the ScheduleItemID column,
        /// sorted by Order alone. Rows from different schedule items with the same Order value have
        /// no defined order relative to each other. The pt argument only affects the four enum name
        /// expressions.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + ScheduleItemID.FieldName + "\n" +
                "      , a." + Order.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + ReportType.FieldName + "\n" +
                "      , " + Game.Foundation.Database.MatchReportType.GetEnumCommandText(pt, "a." + ReportType.FieldName, ReportTypeName.FieldName) + "\n" +
                "      , a." + ControlState.FieldName + "\n" +
                "      , " + Game.Foundation.Database.ControlState.GetEnumCommandText(pt, "a." + ControlState.FieldName, ControlStateName.FieldName) + "\n" +
                "      , a." + OfficialState.FieldName + "\n" +
                "      , " + Game.Foundation.Database.OfficialState.GetEnumCommandText(pt, "a." + OfficialState.FieldName, this.OfficialStateName.FieldName) + "\n" +
                "      , a." + Diffusion.FieldName + "\n" +
                "      , " + Game.Foundation.Database.DiffusionType.GetEnumCommandText(pt, "a." + Diffusion.FieldName, DiffusionName.FieldName) + "\n" +
                "      , a." + Description.FieldName + "\n" +
                " from " + TableName + " a " +
                " order by a." + Order.FieldName
                ;
        }

        /// <summary>
        /// Selects the same columns as the unfiltered version except ScheduleItemID, limited to one
        /// schedule item. The ID is concatenated into the SQL as an integer. For example, 12
        /// produces "where a.F_ScheduleItemID = 12 order by a.F_Order".
        /// </summary>
        public string GetCommandText(DataType pt, int AScheduleItemID)
        {
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Order.FieldName + "\n" +
                "      , a." + Name.FieldName + "\n" +
                "      , a." + ReportType.FieldName + "\n" +
                "      , " + Game.Foundation.Database.MatchReportType.GetEnumCommandText(pt, "a." + ReportType.FieldName, ReportTypeName.FieldName) + "\n" +
                "      , a." + ControlState.FieldName + "\n" +
                "      , " + Game.Foundation.Database.ControlState.GetEnumCommandText(pt, "a." + ControlState.FieldName, ControlStateName.FieldName) + "\n" +
                "      , a." + OfficialState.FieldName + "\n" +
                "      , " + Game.Foundation.Database.OfficialState.GetEnumCommandText(pt, "a." + OfficialState.FieldName, this.OfficialStateName.FieldName) + "\n" +
                "      , a." + Diffusion.FieldName + "\n" +
                "      , " + Game.Foundation.Database.DiffusionType.GetEnumCommandText(pt, "a." + Diffusion.FieldName, DiffusionName.FieldName) + "\n" +
                "      , a." + Description.FieldName + "\n" +
                " from " + TableName + " a " +
                " where a." + ScheduleItemID.FieldName + " = " + AScheduleItemID +
                " order by a." + Order.FieldName
                ;
        }

        /// <summary>
        /// Returns only the report name and its type name for the single row whose ID equals AID.
        /// The ID is concatenated into the SQL text as an integer.
        /// </summary>
        public string GetCommandText_ByPrint(DataType pt, int AID)
        {
            return " select a." + Name.FieldName + "\n" +
                "      , " + Game.Foundation.Database.MatchReportType.GetEnumCommandText(pt, "a." + ReportType.FieldName, ReportTypeName.FieldName) + "\n" +
                " from " + TableName + " a " +
                " where a." + ID.FieldName + " = " + AID;
        }

        /// <summary>
        /// Joins report to schedule item, event item, age group and event with comma joins plus
        /// where conditions, so a report whose chain is broken at any link is left out. The name
        /// column joins five names with underscores using the || operator: event "E", age group
        /// "G", event item "I", schedule item "S" and report "R" give "E_G_I_S_R". Only the enum
        /// expressions depend on pt.
        /// </summary>
        public string GetCommandText_ByAgeGroupID_ByNotNullReport(DataType pt, int AAgeGroupID)
        {
            return
                " select a." + ID.FieldName + "\n" +
                "      , a." + Order.FieldName + "\n" +
                "      , e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + "\n" +
                "          ||'_'||d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Name.FieldName + "\n" +
                "          ||'_'||c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Name.FieldName + "\n" +
                "          ||'_'||b." + Name.FieldName + "\n" +
                "          ||'_'||a." + Name.FieldName + "\n" +
                "           as " + Name.FieldName + "\n" +
                "      , a." + ReportType.FieldName + "\n" +
                "      ,   " + Game.Foundation.Database.MatchReportType.GetEnumCommandText(pt, "a." + ReportType.FieldName, ReportTypeName.FieldName) + "\n" +
                "      , a." + ControlState.FieldName + "\n" +
                "      ,   " + Game.Foundation.Database.ControlState.GetEnumCommandText(pt, "a." + ControlState.FieldName, ControlStateName.FieldName) + "\n" +
                "      , a." + OfficialState.FieldName + "\n" +
                "      ,   " + Game.Foundation.Database.OfficialState.GetEnumCommandText(pt, "a." + OfficialState.FieldName, this.OfficialStateName.FieldName) + "\n" +
                "      , a." + Diffusion.FieldName + "\n" +
                "      ,   " + Game.Foundation.Database.DiffusionType.GetEnumCommandText(pt, "a." + Diffusion.FieldName, DiffusionName.FieldName) + "\n" +
                "      , a." + Description.FieldName + "\n" +
                " from     " + TableName + " a " +
                "        , " + Province.CYSAVEX.Schedule.Database.GameScheduleIntf.ScheduleItem.TableName + " b \n" +
                "        , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " c \n" +
                "        , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " d \n" +
                "        , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " e \n" +
                " where a." + ScheduleItemID.FieldName + " = b." + Province.CYSAVEX.Schedule.Database.GameScheduleIntf.ScheduleItem.ID.FieldName + "\n" +
                "   and b." + Province.CYSAVEX.Schedule.Database.GameScheduleIntf.ScheduleItem.EventItemID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
                "   and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
                "   and d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
                "   and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = " + AAgeGroupID + "\n" +
                "   and a." + Report.FieldName + " is not null\n" +
                " order by b." + Order.FieldName + "\n" +
                "        , a." + Order.FieldName
                ;
        }

        /// <summary>
        /// A null result is treated as a deleted row and raises an exception with a fixed message.
        /// Any other value is converted through its string form. A DBNull value would give an empty
        /// string, which Convert.ToInt32 rejects with a FormatException.
        /// </summary>
        public int GetScheduleItemIDByID(WSConnection Connection, int AID)
        {
            object sc = Connection.GetFieldValue(TableName
                , ScheduleItemID.FieldName
                , ID.FieldName, AID);
            if (sc == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(sc.ToString());
        }

        /// <summary>
        /// Same lookup and null check for a WDOleDbConnection, which provides GetFieldValue itself.
        /// </summary>
        public int GetScheduleItemIDByID(WDOleDbConnection Connection, int AID)
        {
            object sc = Connection.GetFieldValue(TableName
                , ScheduleItemID.FieldName
                , ID.FieldName, AID);
            if (sc == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(sc.ToString());
        }

        /// <summary>
        /// A plain OleDbConnection has no GetFieldValue of its own, so the lookup goes through the
        /// static DatabaseUtils helper. The null handling and conversion are the same.
        /// </summary>
        public int GetScheduleItemIDByID(OleDbConnection Connection, int AID)
        {
            object sc = DatabaseUtils.GetFieldValue(Connection, TableName
                , ScheduleItemID.FieldName
                , ID.FieldName, AID);
            if (sc == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return Convert.ToInt32(sc.ToString());
        }

        /// <summary>
        /// Returns the stored template value without a null check. A missing row and an empty
        /// template are not told apart here; both are passed back as returned.
        /// </summary>
        public object GetTemplateByID(WSConnection Connection, int AID)
        {
            return Connection.GetFieldValue(TableName, Template.FieldName, ID.FieldName, AID);
        }

        public object GetTemplateByID(WDOleDbConnection Connection, int AID)
        {
            return Connection.GetFieldValue(TableName, Template.FieldName, ID.FieldName, AID);
        }

        public object GetTemplateByID(OleDbConnection Connection, int AID)
        {
            return DatabaseUtils.GetFieldValue(Connection, TableName, Template.FieldName, ID.FieldName, AID);
        }

        /// <summary>
        /// Returns the stored report value without a null check. As with the template, the caller
        /// handles null.
        /// </summary>
        public object GetReportByID(WSConnection Connection, int AID)
        {
            return Connection.GetFieldValue(TableName, Report.FieldName, ID.FieldName, AID);
        }

        public object GetReportByID(WDOleDbConnection Connection, int AID)
        {
            return Connection.GetFieldValue(TableName, Report.FieldName, ID.FieldName, AID);
        }

        public object GetReportByID(OleDbConnection Connection, int AID)
        {
            return DatabaseUtils.GetFieldValue(Connection, TableName, Report.FieldName, ID.FieldName, AID);
        }

        /// <summary>
        /// Reads the stored int and casts it onto the ControlState enum, which UpdateControlState
        /// writes as an int. A missing row throws the same deleted-row exception as
        /// GetScheduleItemIDByID.
        /// </summary>
        public Game.Foundation.Database.ControlState.DataType GetControlStateByID(WSConnection Connection, int AID)
        {
            object sc = Connection.GetFieldValue(TableName
                , ControlState.FieldName
                , ID.FieldName, AID);
            if (sc == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return (Game.Foundation.Database.ControlState.DataType)Convert.ToInt32(sc.ToString());
        }

        public Game.Foundation.Database.ControlState.DataType GetControlStateByID(WDOleDbConnection Connection, int AID)
        {
            object sc = Connection.GetFieldValue(TableName
                , ControlState.FieldName
                , ID.FieldName, AID);
            if (sc == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return (Game.Foundation.Database.ControlState.DataType)Convert.ToInt32(sc.ToString());
        }

        /// <summary>
        /// The OleDbConnection overload reads through DatabaseUtils and otherwise behaves like the
        /// other two overloads.
        /// </summary>
        public Game.Foundation.Database.ControlState.DataType GetControlStateByID(OleDbConnection Connection, int AID)
        {
            object sc = DatabaseUtils.GetFieldValue(Connection, TableName
                , ControlState.FieldName
                , ID.FieldName, AID);
            if (sc == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }
            return (Game.Foundation.Database.ControlState.DataType)Convert.ToInt32(sc.ToString());
        }
    }
}
