/*
 * Data access code around sport templates. SportTemplateConfigIntf describes the table that links
 * templates to venue configurations. It builds joined select statements against the template,
 * venue configuration and item configuration tables, which it reaches through GameGatherIntf; the
 * overloads that take a provider type add readable name columns for the report type and property
 * codes. SportTemplateInfo loads one template row by ID through any of three connection types,
 * optionally including its blob column. PriorResultType maps result kind codes to display names,
 * and CompetitorModuleCollection keeps a registry of module types keyed by code, with no
 * duplicates and matching that ignores case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Synelix.Database;
using Synelix.Enterprise;
using System.Data;
namespace Province.CYSAVEX.Gather.Database
{
    //比赛报告单列表接口
    public class SportTemplateConfigIntf : TableIntf, ISportTemplateConfig
    {
        #region 字段定义

        //排序
        private FieldParam FOrder;

        //赛道编号
        private FieldParam FSportVenueConfigID;

        //模版编号
        private FieldParam FSportTemplateID;

        //名称
        private FieldParam FName;

        //模版类型
        private FieldParam FReportType;

        //模版类型名称
        private FieldParam FReportTypeName;

        //模版属性
        private FieldParam FProperty;

        //模版属性名称
        private FieldParam FPropertyName;
        #endregion

        #region 创建表结构定义
        /// <summary>
        /// The base setup runs first. The first three columns added here are order, venue
        /// configuration and template, and Insert supplies its values in that same order. An insert
        /// event and a delete event are set here, but no update event.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FSportVenueConfigID = FieldParams.Add("F_SportVenueConfigID", typeof(int), 0, "配置ID", 0);
            FSportTemplateID = FieldParams.Add("F_SportTemplateID", typeof(int), 0, "模板ID", 0);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "模板名称", 8);
            FReportType = FieldParams.Add("F_ReportType", typeof(int), 0, "类型属性值", 0);
            FReportTypeName = FieldParams.Add("F_ReportTypeName", typeof(string), 0, "模板类型", 8);
            FProperty = FieldParams.Add("F_Property", typeof(int), 0, "适用性值", 0);
            FPropertyName = FieldParams.Add("F_PropertyName", typeof(string), 0, "适用性", 8);

            TableProps.TableName = "T_SportTemplateConfig";
            TableProps.DisplayName = "模板配置";
            TableProps.GrantCode = GameGatherIntf.GrantCode.SportTemplateConfig;
            TableProps.InsertEvent = "SportTemplateConfig_Insert";
            TableProps.DeleteEvent = "SportTemplateConfig_Delete";
        }
        #endregion

        #region 对外接口

        //排序
        public FieldParam Order
        {
            get { return FOrder; }
        }

        //赛道编号
        public FieldParam SportVenueConfigID
        {
            get { return FSportVenueConfigID; }
        }

        //模版编号
        public FieldParam SportTemplateID
        {
            get { return FSportTemplateID; }
        }

        //名称
        public FieldParam Name
        {
            get { return FName; }
        }

        //模版类型
        public FieldParam ReportType
        {
            get { return FReportType; }
        }

        //模版类型名称
        public FieldParam ReportTypeName
        {
            get { return FReportTypeName; }
        }

        //模版属性
        public FieldParam Property
        {
            get { return FProperty; }
        }

        //模版属性名称
        public FieldParam PropertyName
        {
            get { return FPropertyName; }
        }

        //比赛字段列表
        public string GetCommandText(Synelix.Database.Provider.DataType pt)
        {
            // Lists every link row with its template's name, report type and property. It also
            // adds two computed columns, named after ReportTypeName and PropertyName, which the
            // enum helpers build for the given provider type. The join to c is used only for
            // sorting: rows sort by the venue configuration's order, then by the link's own order.
            return " select a." + ID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + SportVenueConfigID.FieldName +
                   "\n      , a." + SportTemplateID.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.Name.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.ReportType.FieldName +
                   "\n      ,   " + Game.Foundation.Database.MatchReportType.GetEnumCommandText(pt, "b." + GameGatherIntf.SportTemplate.ReportType.FieldName, ReportTypeName.FieldName) +
                   "\n      , b." + GameGatherIntf.SportTemplate.Property.FieldName +
                   "\n      ,   " + TemplateProperty.GetEnumCommandText(pt, "b." + GameGatherIntf.SportTemplate.Property.FieldName, PropertyName.FieldName) +
                   "\n from " + TableName + " a " +
                   "\n    , " + GameGatherIntf.SportTemplate.TableName + " b " +
                   "\n    , " + GameGatherIntf.SportVenueConfig.TableName + " c " +
                   "\n where a." + SportTemplateID.FieldName + " = b." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n   and a." + SportVenueConfigID.FieldName + " = c." + GameGatherIntf.SportVenueConfig.ID.FieldName +
                   "\n order by c." + GameGatherIntf.SportVenueConfig.Order.FieldName +
                   "\n        , a." + Order.FieldName;
        }

        /// <summary>
        /// Same joins and ordering as the overload above, but it returns only the raw report type
        /// and property codes with no name columns, so it needs no provider type.
        /// </summary>
        public string GetCommandText()
        {
            return " select a." + ID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + SportVenueConfigID.FieldName +
                   "\n      , a." + SportTemplateID.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.Name.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.ReportType.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.Property.FieldName +
                   "\n from " + TableName + " a " +
                   "\n    , " + GameGatherIntf.SportTemplate.TableName + " b " +
                   "\n    , " + GameGatherIntf.SportVenueConfig.TableName + " c " +
                   "\n where a." + SportTemplateID.FieldName + " = b." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n   and a." + SportVenueConfigID.FieldName + " = c." + GameGatherIntf.SportVenueConfig.ID.FieldName +
                   "\n order by c." + GameGatherIntf.SportVenueConfig.Order.FieldName +
                   "\n        , a." + Order.FieldName;
        }

        //按赛道查询
        public string GetCommandText_BySportVenueConfigID(int ASportVenueConfigID)
        {
            // Filters on one venue configuration, whose ID is concatenated into the SQL text. The
            // venue column is therefore left out of the output, and rows sort by the link order
            // alone. The template's report type column is aliased to this table's report type
            // field name, which gives it a fixed name in the result.
            return " select a." + ID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + SportTemplateID.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.Name.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.ReportType.FieldName + " as " + ReportType.FieldName + 
                   "\n      , b." + GameGatherIntf.SportTemplate.Property.FieldName +
                   "\n from " + TableName + " a " +
                   "\n    , " + GameGatherIntf.SportTemplate.TableName + " b " +
                   "\n where a." + SportTemplateID.FieldName + " = b." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n   and a." + SportVenueConfigID.FieldName + " = " + ASportVenueConfigID +
                   "\n order by a." + Order.FieldName;
        }

        //按赛道查询
        public string GetCommandText_BySportVenueConfigID(Synelix.Database.Provider.DataType pt, int ASportVenueConfigID)
        {
            // Adds the provider-specific name columns for report type and property to the
            // single-venue query above; the filter, join and ordering are unchanged.
            return " select a." + ID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + SportTemplateID.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.Name.FieldName +
                   "\n      , b." + GameGatherIntf.SportTemplate.ReportType.FieldName + " as " + ReportType.FieldName +
                   "\n      ,   " + Game.Foundation.Database.MatchReportType.GetEnumCommandText(pt, "b." + GameGatherIntf.SportTemplate.ReportType.FieldName, ReportTypeName.FieldName) +
                   "\n      , b." + GameGatherIntf.SportTemplate.Property.FieldName +
                   "\n      ,   " + TemplateProperty.GetEnumCommandText(pt, "b." + GameGatherIntf.SportTemplate.Property.FieldName, PropertyName.FieldName) +
                   "\n from " + TableName + " a " +
                   "\n    , " + GameGatherIntf.SportTemplate.TableName + " b " +
                   "\n where a." + SportTemplateID.FieldName + " = b." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n   and a." + SportVenueConfigID.FieldName + " = " + ASportVenueConfigID +
                   "\n order by a." + Order.FieldName;
        }

        //按赛道查询未限定的模板
        public string GetCommandText_ByUnConfig(int ASportVenueConfigID)
        {
            // Returns the templates not yet linked to the given venue configuration: templates
            // whose sport matches that configuration's sport, minus any that already have a link
            // row for it. For example, if the configuration's sport has templates 1, 2 and 3 and
            // links exist for 1 and 3, only template 2 comes back. An unknown configuration ID
            // matches no row in b, so the result is empty.
            return " select a." + GameGatherIntf.SportTemplate.ID.FieldName + 
                   "\n      , a." + GameGatherIntf.SportTemplate.Order.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.Name.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.ReportType.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.Property.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.Description.FieldName + 
                   "\n from " + GameGatherIntf.SportTemplate.TableName + " a " +
                   "\n    , " + GameGatherIntf.SportVenueConfig.TableName + " b " +
                   "\n where a." + GameGatherIntf.SportTemplate.SportID.FieldName + " = b." + GameGatherIntf.SportVenueConfig.SportID.FieldName +
                   "\n   and b." + GameGatherIntf.SportVenueConfig.ID.FieldName + " = " + ASportVenueConfigID +
                   "\n   and not exists (" +
                   "\n                   select x." + GameGatherIntf.SportTemplateConfig.ID.FieldName +
                   "\n                   from " + GameGatherIntf.SportTemplateConfig.TableName + " x " +
                   "\n                   where x." + GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName + " = b." + GameGatherIntf.SportVenueConfig.ID.FieldName +
                   "\n                     and x." + GameGatherIntf.SportTemplateConfig.SportTemplateID.FieldName + " = a." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n                   ) " +
                   "\n order by a." + Order.FieldName;
        }

        //按赛道查询未限定的模板
        public string GetCommandText_ByUnConfig(Synelix.Database.Provider.DataType pt, int ASportVenueConfigID)
        {
            // Same candidate set as the overload above, with the report type and property name
            // columns added for the given provider type.
            return " select a." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.Order.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.Name.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.ReportType.FieldName +
                   "\n      ,   " + Game.Foundation.Database.MatchReportType.GetEnumCommandText(pt, "a." + GameGatherIntf.SportTemplate.ReportType.FieldName, ReportTypeName.FieldName) +
                   "\n      , a." + GameGatherIntf.SportTemplate.Property.FieldName +
                   "\n      ,   " + TemplateProperty.GetEnumCommandText(pt, "a." + GameGatherIntf.SportTemplate.Property.FieldName, PropertyName.FieldName) + 
                   "\n      , a." + GameGatherIntf.SportTemplate.Description.FieldName +
                   "\n from " + GameGatherIntf.SportTemplate.TableName + " a " +
                   "\n    , " + GameGatherIntf.SportVenueConfig.TableName + " b " +
                   "\n where a." + GameGatherIntf.SportTemplate.SportID.FieldName + " = b." + GameGatherIntf.SportVenueConfig.SportID.FieldName +
                   "\n   and b." + GameGatherIntf.SportVenueConfig.ID.FieldName + " = " + ASportVenueConfigID +
                   "\n   and not exists (" +
                   "\n                   select x." + GameGatherIntf.SportTemplateConfig.ID.FieldName +
                   "\n                   from " + GameGatherIntf.SportTemplateConfig.TableName + " x " +
                   "\n                   where x." + GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName + " = b." + GameGatherIntf.SportVenueConfig.ID.FieldName +
                   "\n                     and x." + GameGatherIntf.SportTemplateConfig.SportTemplateID.FieldName + " = a." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n                   ) " +
                   "\n order by a." + Order.FieldName;
        }

        //按比赛查询
        public string GetCommandText_BySportItemID(int ASportItemID)
        {
            // Reaches the link rows through the item configuration table. The sport item ID
            // selects item configuration rows, their venue configuration ID selects the links, and
            // each link is joined to its template to get the report type and property codes.
            return " select a." + ID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + SportVenueConfigID.FieldName +
                   "\n      , a." + SportTemplateID.FieldName +
                   "\n      , c." + GameGatherIntf.SportTemplate.ReportType.FieldName +
                   "\n      , c." + GameGatherIntf.SportTemplate.Property.FieldName +
                   "\n from " + TableName + " a " +
                   "\n    , " + GameGatherIntf.SportItemConfig.TableName + " b " +
                   "\n    , " + GameGatherIntf.SportTemplate.TableName + " c " +
                   "\n where a." + SportVenueConfigID.FieldName + " = b." + GameGatherIntf.SportItemConfig.SportVenueConfigID.FieldName +
                   "\n   and b." + GameGatherIntf.SportItemConfig.SportItemID.FieldName + " = " + ASportItemID +
                   "\n   and a." + SportTemplateID.FieldName + " = c." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n order by a." + Order.FieldName;
        }


        //插入
        public int Insert(WSConnection Connection,
            int AOrder, int ASportVenueConfigID, int ASportTemplateID)
        {
            // Values follow the DoCreate column order: order, then venue configuration, then
            // template.
            return base.Insert(Connection, new object[] { AOrder, ASportVenueConfigID, ASportTemplateID });
        }

        //修改
        public void Update(WSConnection Connection,
            object KeyValue, int AOrder)
        {
            // Only the key and the new order are passed; the venue configuration and template
            // values are not among them.
            base.Update(Connection, new object[] { KeyValue, AOrder });
        }
        #endregion
    }

    /// <summary>
    /// A value type holding one template row. If the ID given to a constructor matches no row, the
    /// instance keeps the zero, empty-string and null defaults.
    /// </summary>
    public struct SportTemplateInfo
    {
        /// <summary>
        /// A struct constructor must assign every field before it can call an instance method such
        /// as GetInfo, so each field gets a default first. Those defaults are what remains when no
        /// row matches AID.
        /// </summary>
        public SportTemplateInfo(WSConnection Connection, int AID, bool AWithBlob = false)
        {
            ID = 0;
            Order = 0;
            ReportType = 0;
            SportID = 0;
            Template = null;
            Name = "";
            Property = 0;
            Param = "";
            Description = "";
            GetInfo(Connection, AID, AWithBlob);
        }

        /// <summary>
        /// Same defaults as the first constructor, but loading through a plain OleDb connection.
        /// </summary>
        public SportTemplateInfo(System.Data.OleDb.OleDbConnection Connection, int AID, bool AWithBlob = false)
        {
            ID = 0;
            Order = 0;
            ReportType = 0;
            SportID = 0;
            Template = null;
            Name = "";
            Property = 0;
            Param = "";
            Description = "";
            GetInfo(Connection, AID, AWithBlob);
        }
        
        /// <summary>
        /// Same defaults again, but loading through the WDOleDbConnection overload of GetInfo.
        /// </summary>
        public SportTemplateInfo(WDOleDbConnection Connection, int AID, bool AWithBlob = false)
        {
            ID = 0;
            Order = 0;
            ReportType = 0;
            SportID = 0;
            Template = null;
            Name = "";
            Property = 0;
            Param = "";
            Description = "";
            GetInfo(Connection, AID, AWithBlob);
        }

        /// <summary>
        /// Public fields that AssignFrom fills from the template table columns of the same names.
        /// </summary>
        public int ID;
        public int Order;
        public string Name;
        public int ReportType;
        public int Property;
        public int SportID;
        /// <summary>
        /// AssignFrom writes this field only when AWithBlob is true; otherwise it keeps its earlier
        /// value, which is null after construction.
        /// </summary>
        public object Template;
        public string Param;
        public string Description;

        /// <summary>
        /// Builds the select list for GetInfo. The two lists are the same except that the blob
        /// variant adds the template column after report type.
        /// </summary>
        private string[] StructureFields(bool AWithBlob = false)
        {
            if (AWithBlob)
            {
                string[] Fields = new string[] {
                    GameGatherIntf.SportTemplate.ID.FieldName,
                    GameGatherIntf.SportTemplate.Order.FieldName,
                    GameGatherIntf.SportTemplate.Name.FieldName,
                    GameGatherIntf.SportTemplate.SportID.FieldName,
                    GameGatherIntf.SportTemplate.ReportType.FieldName,
                    GameGatherIntf.SportTemplate.Template.FieldName,
                    GameGatherIntf.SportTemplate.Property.FieldName,
                    GameGatherIntf.SportTemplate.Param.FieldName,
                    GameGatherIntf.SportTemplate.Description.FieldName
                };
                return Fields;
            }
            // Without the blob, the template column is left out of the list, which is why
            // AssignFrom must skip reading it.
            return new string[] {
                    GameGatherIntf.SportTemplate.ID.FieldName,
                    GameGatherIntf.SportTemplate.Order.FieldName,
                    GameGatherIntf.SportTemplate.Name.FieldName,
                    GameGatherIntf.SportTemplate.SportID.FieldName,
                    GameGatherIntf.SportTemplate.ReportType.FieldName,
                    GameGatherIntf.SportTemplate.Property.FieldName,
                    GameGatherIntf.SportTemplate.Param.FieldName,
                    GameGatherIntf.SportTemplate.Description.FieldName
                };
        }

        /// <summary>
        /// Copies one row into the fields, reading each numeric column through ToString and
        /// Convert.ToInt32. A null numeric column becomes an empty string, and Convert.ToInt32 then
        /// throws FormatException. Every column named in StructureFields must be present in Row.
        /// </summary>
        private void AssignFrom(System.Data.DataRow Row, bool AWithBlob = false)
        {
            ID = Convert.ToInt32(Row[GameGatherIntf.SportTemplate.ID.FieldName].ToString());
            Order = Convert.ToInt32(Row[GameGatherIntf.SportTemplate.Order.FieldName].ToString());
            Name = Row[GameGatherIntf.SportTemplate.Name.FieldName].ToString();
            ReportType = Convert.ToInt32(Row[GameGatherIntf.SportTemplate.ReportType.FieldName].ToString());
            SportID = Convert.ToInt32(Row[GameGatherIntf.SportTemplate.SportID.FieldName].ToString());
            Property = Convert.ToInt32(Row[GameGatherIntf.SportTemplate.Property.FieldName].ToString());
            Param = Row[GameGatherIntf.SportTemplate.Param.FieldName].ToString();
            Description = Row[GameGatherIntf.SportTemplate.Description.FieldName].ToString();
            // Reads the blob only when it was selected; without AWithBlob the column is missing
            // from the row, and the DataRow indexer would throw ArgumentException for it.
            if (AWithBlob)
                Template = Row[GameGatherIntf.SportTemplate.Template.FieldName];
        }

        /// <summary>
        /// Reads the template rows whose ID equals AID, sorted by ID, through the connection's own
        /// GetData. Only the first row is used; when none is found, the fields keep their current
        /// values and nothing is thrown.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID, bool AWithBlob = false)
        {
            System.Data.DataTable dt = Connection.GetData(GameGatherIntf.SportTemplate.TableName
                , StructureFields(AWithBlob)
                , new string[] { GameGatherIntf.SportTemplate.ID.FieldName }, new object[] { AID }
                , GameGatherIntf.SportTemplate.ID.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0], AWithBlob);
            }
        }

        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, int AID, bool AWithBlob = false)
        {
            // AWithBlob controls both whether the blob column is selected on this connection type
            // and whether AssignFrom reads it.
            System.Data.DataTable dt = DatabaseUtils.GetData(Connection, GameGatherIntf.SportTemplate.TableName
                , StructureFields(AWithBlob)
                , new string[] { GameGatherIntf.SportTemplate.ID.FieldName }, new object[] { AID }
                , GameGatherIntf.SportTemplate.ID.FieldName);
            // With no match, the fields keep the values they already had, just as in the
            // WSConnection overload.
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0], AWithBlob);
            }
        }
        
        public void GetInfo(WDOleDbConnection Connection, int AID, bool AWithBlob = false)
        {
            // As in the OleDb overload, the field list here includes the blob column only
            // when AWithBlob is set.
            System.Data.DataTable dt = DatabaseUtils.GetData(Connection, GameGatherIntf.SportTemplate.TableName
                , StructureFields(AWithBlob)
                , new string[] { GameGatherIntf.SportTemplate.ID.FieldName }, new object[] { AID }
                , GameGatherIntf.SportTemplate.ID.FieldName);
            // Only the first row is copied, as in the other overloads.
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0], AWithBlob);
            }
        }
    }

    //成绩种类
    public static class PriorResultType
    {
        /// <summary>
        /// Codes stored for result kinds; ToLocal maps each of the three values to its display
        /// name.
        /// </summary>
        public enum DataType
        {
            //报项成绩
            EntryResult = 0,

            //比赛成绩
            MatchResult = 1,

            //最好成绩
            BestResult = 2
        }

        /// <summary>
        /// Casts the enum to its integer and reuses the integer overload, so both forms share one
        /// mapping.
        /// </summary>
        public static string ToLocal(DataType type)
        {
            return ToLocal((int)type);
        }

        /// <summary>
        /// Switches on the integer so that codes read straight from the database can be named
        /// without a cast; any value outside 0 to 2 yields an empty string.
        /// </summary>
        public static string ToLocal(int type)
        {
            switch (type)
            {
                case (int)DataType.EntryResult:
                    return "报项成绩";
                case (int)DataType.MatchResult:
                    return "比赛成绩";
                case (int)DataType.BestResult:
                    return "最好成绩";
                default:
                    return "";
            }
        }

        public static string[] GetNameList()
        {
            // Hands the enum type and ToLocal to StringTool, so the name list comes from the same
            // mapping as single lookups.
            return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }

        public static string GetEnumCommandText(
            Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            // Passes the enum type and ToLocal to the provider helper as the naming callback,
            // together with the column expression and the result column name; the query builders
            // above place its output directly in their select lists.
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
    }

    //参赛项目类型
    public class CompetitorModuleCollection
    {
        /// <summary>
        /// Registered modules, kept in registration order; IndexOf and the indexer use the same
        /// positions.
        /// </summary>
        private List<CompetitorModuleItem> FList;

        /// <summary>
        /// The list starts empty, and nothing is in it until Registry is called.
        /// </summary>
        public CompetitorModuleCollection()
        {
            FList = new List<CompetitorModuleItem>();
        }

        /// <summary>
        /// Adds the pair only when no entry has the same code ignoring case, so a second
        /// registration of a code is dropped silently and the first type stays. For example,
        /// registering "relay" after "RELAY" leaves Count unchanged.
        /// </summary>
        public void Registry(Type type, string code)
        {
            if (IndexOf(code) == -1)
            {
                FList.Add(new CompetitorModuleItem(type, code));
            }
        }

        public void Clear()
        {
            FList.Clear();
        }

        /// <summary>
        /// Searches the list one entry at a time, comparing upper-cased codes, and returns null
        /// when nothing matches. A null Code throws NullReferenceException once the list has any
        /// entry, but on an empty list it returns null because the loop body never runs.
        /// </summary>
        public CompetitorModuleItem ItemOf(string Code)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ModuleCode.ToUpper() == Code.ToUpper())
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// Uses the same comparison as ItemOf and returns the position, or -1 when nothing matches;
        /// Registry relies on that -1 to detect a new code.
        /// </summary>
        public int IndexOf(string Code)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ModuleCode.ToUpper() == Code.ToUpper())
                    return i;
            }
            return -1;
        }

        public int Count
        {
            get
            {
                return FList.Count;
            }
        }

        /// <summary>
        /// Read-only access by position; an index outside 0 to Count - 1 throws
        /// ArgumentOutOfRangeException from the underlying list.
        /// </summary>
        public CompetitorModuleItem this[int Index]
        {
            get
            {
                return FList[Index];
            }
        }
    }
}
