/*
 * Describes the sport template table to the shared table layer and builds the SQL text and
 * single-value lookups that read it. DoCreate registers each column as a FieldParam and sets the
 * table name, grant code and event names. The read-only properties hand those FieldParams to the
 * query builders, which return SQL strings without running them and splice integer arguments
 * straight into the text. Insert, Update and UpdateTemplate pass positional value arrays to
 * inherited members. The lookup methods repeat the same logic for WSConnection, WDOleDbConnection
 * and OleDbConnection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;
using Game.Foundation.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.Gather.Database {
    public class SportTemplateIntf: TableIntf, ISportTemplate
    {

        FieldParam FOrder;
        FieldParam FSportID;
        FieldParam FSportName;
        FieldParam FName;
        FieldParam FReportType;
        FieldParam FReportTypeName;
        FieldParam FProperty;
        FieldParam FPropertyName;
        FieldParam FParam;
        FieldParam FTemplate;
        FieldParam FDescription;

        /// <summary>
        /// Runs the base setup first, then adds the fields. In the queries below, F_SportName,
        /// F_ReportTypeName and F_PropertyName appear only as aliases, produced by the sport table
        /// join and by the enum expressions.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FSportID = FieldParams.Add("F_SportID", typeof(int), 0, "项目ID", 0);
            FSportName = FieldParams.Add("F_SportName", typeof(string), 0, "项目", 10);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "名称", 20);
            FTemplate = FieldParams.Add("F_Template", typeof(object), 0, "模板", 0);
            FReportType = FieldParams.Add("F_ReportType", typeof (int), 0, "类型值", 0);
            FReportTypeName = FieldParams.Add("F_ReportTypeName", typeof(string), 0, "类型", 6);
            FDescription = FieldParams.Add("F_Description", typeof(string), 200, "备注", 20);
            FProperty =  FieldParams.Add("F_Property", typeof (int), 0, "适用性值", 0);
            FParam = FieldParams.Add("F_Param", typeof(string), 100, "参数", 20);
            FPropertyName = FieldParams.Add("F_PropertyName", typeof(string), 0, "适用性", 6);

            TableProps.TableName = "T_SportTemplate";
            TableProps.DisplayName = "项目模板";
            TableProps.GrantCode = GameGatherIntf.GrantCode.SportTemplate;
            TableProps.InsertEvent = "SportTemplate_Insert";
            TableProps.UpdateEvent = "SportTemplate_Update";
            TableProps.DeleteEvent = "SportTemplate_Delete";
        }

        /// <summary>
        /// These properties expose the registered FieldParams, so the SQL builders take column
        /// names from FieldName rather than from literals.
        /// </summary>
        public FieldParam Order
        {
            get { return FOrder; }
        }

        public FieldParam SportID
        {
            get { return FSportID; }
        }

        public FieldParam SportName
        {
            get { return FSportName; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam ReportType
        {
            get { return FReportType; }
        }

        public FieldParam ReportTypeName
        {
            get { return FReportTypeName; }
        }

        public FieldParam Template
        {
            get { return FTemplate; }
        }

        public FieldParam Description
        {
            get { return FDescription; }
        }

        public FieldParam Property
        {
            get { return FProperty; }
        }

        public FieldParam Param
        {
            get { return FParam; }
        }

        public FieldParam PropertyName
        {
            get { return FPropertyName; }
        }

        /// <summary>
        /// Joins the template table (a) to the sport table (b) on the sport ID, pulling the sport
        /// name in under the F_SportName alias. Report type and property name columns come from
        /// GetEnumCommandText, which is given pt, the source column and the alias. Rows are ordered
        /// by F_Order, and the Template blob is not selected.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            return " select a." + ID.FieldName + 
                   "\n      , a." + SportID.FieldName +
                   "\n      , b." + FoundationIntf.Sport.Name.FieldName + " as " + SportName.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + Name.FieldName +
                   "\n      , a." + ReportType.FieldName + 
                   "\n      , " + MatchReportType.GetEnumCommandText(pt, "a." + ReportType.FieldName, ReportTypeName.FieldName) + 
                   "\n      , a." + Property.FieldName +
                   "\n      , " + TemplateProperty.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) +
                   "\n      , a." + Param.FieldName +
                   "\n      , a." + Description.FieldName + 
                   "\n from " + TableName + " a \n    , " + FoundationIntf.Sport.TableName + " b " +
                   "\n where a." + SportID.FieldName + " = b." + FoundationIntf.Sport.ID.FieldName +
                   "\n order by a." + Order.FieldName;
        }

        /// <summary>
        /// Plain variant with no join, no name columns and no DataType. The sport ID is
        /// concatenated directly, so ASportID 5 yields where F_SportID =5.
        /// </summary>
        public string GetCommandText_BySportID(int ASportID)
        {
            return " select " + ID.FieldName +
                   "\n      , " + Order.FieldName +
                   "\n      , " + Name.FieldName +
                   "\n      , " + ReportType.FieldName +
                   "\n      , " + Property.FieldName + 
                   "\n      , " + Param.FieldName +  
                   "\n      , " + Description.FieldName + 
                   "\n from " + TableName +
                   "\n where " + SportID.FieldName + " =" + ASportID +
                   "\n order by " + Order.FieldName;
        }

        /// <summary>
        /// Adds the report type and property name columns to the plain variant. It still does not
        /// join the sport table, so it returns no sport name.
        /// </summary>
        public string GetCommandText_BySportID(DataType pt, int ASportID)
        {
            return " select a." + ID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + Name.FieldName +
                   "\n      , a." + ReportType.FieldName +
                   "\n      , " + MatchReportType.GetEnumCommandText(pt, "a." + ReportType.FieldName, ReportTypeName.FieldName) +
                   "\n      , a." + Property.FieldName +
                   "\n      , " + TemplateProperty.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) +
                   "\n      , a." + Param.FieldName +
                   "\n      , a." + Description.FieldName + 
                   "\n from " + TableName + " a " +
                   "\n where a." + SportID.FieldName + " = " + ASportID +
                   "\n order by a." + Order.FieldName;
        }

        /// <summary>
        /// Wraps the full joined query as a derived table and filters on its output names, which
        /// works because the inner select exposes F_SportID and F_ReportType without a prefix. For
        /// ASportID 3 and a report type whose integer value is 2, the tail reads where F_SportID =
        /// 3 and F_ReportType = 2.
        /// </summary>
        public string GetCommandText_BySportID_ByReportType(DataType pt, int ASportID, MatchReportType.DataType MD)
        {
            return  " select * from ( " +
                            GetCommandText(pt) +
                    " )  where " + SportID.FieldName + " = " + ASportID + 
                    "   and " + ReportType.FieldName + " = " + ((int)MD).ToString();
        }

        /// <summary>
        /// Lists one sport's templates of one report type, sorted by property and then order. It
        /// mixes columns named through GameGatherIntf.SportTemplate with this instance's own
        /// Property, Param and Order fields.
        /// </summary>
        public string GetCommandText_ByReplaceTemplate(DataType pt, int ASportID, MatchReportType.DataType MT)
        {
            return " select a." + GameGatherIntf.SportTemplate.ID.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.Order.FieldName +
                   "\n      , a." + GameGatherIntf.SportTemplate.Name.FieldName +
                   "\n      , a." + Property.FieldName +
                   "\n      , " + TemplateProperty.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) +
                   "\n      , a." + Param.FieldName +
                   "\n from " + GameGatherIntf.SportTemplate.TableName + " a " +
                   "\n where a." + GameGatherIntf.SportTemplate.SportID.FieldName + " = " + ASportID +
                   "\n   and " + GameGatherIntf.SportTemplate.ReportType.FieldName + " = " + ((int)MT).ToString() +
                   "\n order by " + Property.FieldName + 
                   "\n          , " + Order.FieldName;
        }

        /// <summary>
        /// The only builder here that selects the Template blob. It also returns SportID but no
        /// display-name columns.
        /// </summary>
        public string GetCommandText_ByID(int AID)
        {
            return " select a." + ID.FieldName +
                   "\n      , a." + SportID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + Name.FieldName +
                   "\n      , a." + ReportType.FieldName +
                   "\n      , a." + Template.FieldName +
                   "\n      , a." + Param.FieldName +
                   "\n      , a." + Description.FieldName +
                   "\n from " + TableName + " a " +
                   "\n where a." + ID.FieldName + " = " + AID;
        }

        /// <summary>
        /// Values are positional: sport ID, order, name, report type, property, param and
        /// description, with no ID and no template. The int returned is whatever the inherited
        /// Insert returns.
        /// </summary>
        public int Insert(WSConnection Connection, int ASportID, int AOrder, string AName, int AReportType, int AProperty, string AParam, string ADescription)
        {
            return Insert(Connection, new object[] { ASportID, AOrder, AName, AReportType, AProperty, AParam, ADescription});
        }


        /// <summary>
        /// Takes the same positional list as Insert, with the key value first. The template is not
        /// part of it and changes only through UpdateTemplate.
        /// </summary>
        public void Update(WSConnection Connection, Object AKeyValue, int ASportID, int AOrder, string AName, int AReportType, int AProperty, string AParam, string ADescription)
        {
            Update(Connection, new object[] { AKeyValue, ASportID, AOrder, AName, AReportType, AProperty, AParam, ADescription});
        }

        /// <summary>
        /// Runs the SportTemplate_Template event under this table's grant code with the key and the
        /// new template value, instead of the standard update.
        /// </summary>
        public void UpdateTemplate(WSConnection Connection, Object AKeyValue, Object ATemplate)
        {
            Execute(Connection, GameGatherIntf.Events.SportTemplate_Template, GrantCode, new object[]{AKeyValue, ATemplate});
        }

        /// <summary>
        /// Reads the F_SportID value of the row whose ID is AID. A null result is treated as a
        /// deleted row and raises a plain Exception; the next two overloads do the same through the
        /// other connection kinds.
        /// </summary>
        public int GetSportIDByID(WSConnection Connection, int AID)
        {
            object LValue = Connection.GetFieldValue(TableName, SportID.FieldName, ID.FieldName, AID);
            if (LValue == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }

            return Convert.ToInt32(LValue.ToString());
        }

        public int GetSportIDByID(WDOleDbConnection Connection, int AID)
        {
            object LValue = Connection.GetFieldValue(TableName, SportID.FieldName, ID.FieldName, AID);
            if (LValue == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }

            return Convert.ToInt32(LValue.ToString());
        }


        public int GetSportIDByID(OleDbConnection Connection, int AID)
        {
            object LValue = DatabaseUtils.GetFieldValue(Connection, TableName, SportID.FieldName, ID.FieldName, AID);
            if (LValue == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }

            return Convert.ToInt32(LValue.ToString());
        }

        /// <summary>
        /// Returns the raw template value without a null check. A missing row reaches the caller as
        /// whatever GetFieldValue returns.
        /// </summary>
        public Object GetTemplateByID(WSConnection Connection, int AID)
        {
            return Connection.GetFieldValue(TableName, Template.FieldName, ID.FieldName, AID);
        }

        public Object GetTemplateByID(WDOleDbConnection Connection, int AID)
        {
            return Connection.GetFieldValue(TableName, Template.FieldName, ID.FieldName, AID);
        }

        public Object GetTemplateByID(OleDbConnection Connection, int AID)
        {
            return DatabaseUtils.GetFieldValue(Connection, TableName, Template.FieldName, ID.FieldName, AID);
        }

        /// <summary>
        /// Looks up the ID by the pair of sport ID and template name. A null result raises the same
        /// deleted-row exception as GetSportIDByID.
        /// </summary>
        public int GetIDBySportIDBySportTemplateName(WSConnection Connection, int ASportID, string AName)
        {
            object LValue = Connection.GetFieldValue(TableName, ID.FieldName, new string[] { SportID.FieldName, Name.FieldName }, new object[] { ASportID, AName});
            if (LValue == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }

            return Convert.ToInt32(LValue.ToString());
        }
        public int GetIDBySportIDBySportTemplateName(WDOleDbConnection Connection, int ASportID, string AName)
        {
            object LValue = Connection.GetFieldValue(TableName, ID.FieldName, new string[] { SportID.FieldName, Name.FieldName }, new object[] { ASportID, AName });
            if (LValue == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }

            return Convert.ToInt32(LValue.ToString());
        }

        public int GetIDBySportIDBySportTemplateName(OleDbConnection Connection, int ASportID, string AName)
        {
            object LValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, new string[] { SportID.FieldName, Name.FieldName }, new object[] { ASportID, AName });
            if (LValue == null)
            {
                throw new Exception("当前操作的数据被意外删除!");
            }

            return Convert.ToInt32(LValue.ToString());
        }

        /// <summary>
        /// Builds its SQL from the SportTemplateConfig interface rather than this table, passing
        /// the sport item ID, and returns the table the connection produces.
        /// </summary>
        public DataTable GetSportTemplateList_BySportItemID(WSConnection Connection, int ASportItemID)
        {
            return Connection.GetData(GameGatherIntf.SportTemplateConfig.GetCommandText_BySportItemID(ASportItemID));
        }


    }
}
