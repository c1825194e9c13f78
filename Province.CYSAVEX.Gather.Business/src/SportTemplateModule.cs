/*
 * Module and frame for a sport's report templates. The frame filters by SportID, and if
 * OnGetSportID is assigned it refreshes SportID each time the command text is built. Insert and
 * Update write the current SportID with the template fields and mirror them locally, adding
 * display text for report type and property. XML import reads the fields registered in ExpParams,
 * updates or inserts a row keyed by sport and order, then stores the template content as bytes in
 * a separate call. A Design verb follows the four base verbs.
 */
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.Schedule.Business;
using System;
using System.Data;
using System.Xml;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;
using System.Windows.Forms;

namespace Province.CYSAVEX.Gather.Business
{
    public class SportTemplateModule : BSModule
    {
        public SportTemplateModule()
        {
            this.Caption = GameGatherIntf.SportTemplate.DisplayName;
            this.ModuleName = GameGatherIntf.SportTemplate.TableName;
            this.HasChild = false;
        }
    }

    public class SportTemplateFrame : StandardFrame, ISportTemplateLocal
    {
        public SportTemplateFrame()
            : base()
        {
            this.TableIntf = GameGatherIntf.SportTemplate;
            this.Caption = GameGatherIntf.SportTemplate.DisplayName;
            this.FrameName = GameGatherIntf.SportTemplate.TableName;
            // The import reads these same seven names back through ExpParams.ItemOfName, so any
            // field read there has to be registered here.
            this.ExpParams.AddRange(new string[] {
                GameGatherIntf.SportTemplate.Order.FieldName,
                GameGatherIntf.SportTemplate.Name.FieldName,
                GameGatherIntf.SportTemplate.ReportType.FieldName,
                GameGatherIntf.SportTemplate.Property.FieldName,
                GameGatherIntf.SportTemplate.Param.FieldName,
                GameGatherIntf.SportTemplate.Description.FieldName,
                GameGatherIntf.SportTemplate.Template.FieldName});
        }

        /// <summary>
        /// Set either through the property or from OnGetSportID inside GetCommandText. Insert,
        /// Update and the XML import all use whichever value it holds at that moment.
        /// </summary>
        private int FSportID;

        #region 公共属性
        public int SportID
        {
            get { return FSportID; }
            // Unlike the competitor frames' ID properties, assigning this value does not reload
            // data.
            set { FSportID = value; }
        }
        public GetIntegerValueEventHandler OnGetSportID { get; set; }
        #endregion

        /// <summary>
        /// When OnGetSportID is assigned, its result replaces any SportID set through the property
        /// before the query is built.
        /// </summary>
        public override string GetCommandText()
        {
            if (!ReferenceEquals(this.OnGetSportID, null))
            {
                this.FSportID = this.OnGetSportID(this, null);
            }
            return GameGatherIntf.SportTemplate.GetCommandText_BySportID(this.Connection.ProviderType, FSportID);
        }

        /// <summary>
        /// Uses the frame's current SportID. The local row stores each code next to its ToLocal
        /// text. Template content is not part of this call.
        /// </summary>
        public void Insert(int AOrder, string AName, int AReportType, int AProperty, string AParam, string ADescription)
        {
            int AID = ((SportTemplateIntf)TableIntf).Insert(this.Connection, SportID, AOrder, AName, AReportType, AProperty, AParam, ADescription);
            LocalInsert(AID, AOrder, AName, AReportType, MatchReportType.ToLocal(AReportType), 
                AProperty, TemplateProperty.ToLocal(AProperty),
                AParam, ADescription);
        }

        /// <summary>
        /// Also writes the current SportID to the row. ReportType and Property are each updated
        /// together with their display-name column, paired by array position.
        /// </summary>
        public void Update(object AKeyValue, int AOrder, string AName, int AReportType, int AProperty, string AParam, string ADescription)
        {
            ((SportTemplateIntf)TableIntf).Update(this.Connection, AKeyValue, SportID, AOrder, AName, AReportType, AProperty, AParam, ADescription);
            LocalUpdate(TableIntf.ID.FieldName, AKeyValue, new string[] {
                ((SportTemplateIntf)TableIntf).Order.FieldName,
                ((SportTemplateIntf)TableIntf).Name.FieldName,
                ((SportTemplateIntf)TableIntf).ReportType.FieldName,
                ((SportTemplateIntf)TableIntf).ReportTypeName.FieldName,
                ((SportTemplateIntf)TableIntf).Property.FieldName,
                ((SportTemplateIntf)TableIntf).PropertyName.FieldName,
                ((SportTemplateIntf)TableIntf).Param.FieldName,
                ((SportTemplateIntf)TableIntf).Description.FieldName}, new object[] { 
                AOrder, AName, AReportType, MatchReportType.ToLocal(AReportType), 
                AProperty, TemplateProperty.ToLocal(AProperty), AParam, ADescription});
        }

        #region 重写
        /// <summary>
        /// Imports one template from XML. Rows are matched by Order within the frame's sport: an
        /// existing row of the sport with that order is updated, otherwise a new one is inserted.
        /// Template content is written afterwards in a separate call.
        /// </summary>
        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);
            int AOrder = ExpParams.ItemOfName(GameGatherIntf.SportTemplate.Order.FieldName).AsInteger;
            string AName = ExpParams.ItemOfName(GameGatherIntf.SportTemplate.Name.FieldName).AsString;
            int AReportType = ExpParams.ItemOfName(GameGatherIntf.SportTemplate.ReportType.FieldName).AsInteger;
            int AProperty = ExpParams.ItemOfName(GameGatherIntf.SportTemplate.Property.FieldName).AsInteger;
            string AParam = ExpParams.ItemOfName(GameGatherIntf.SportTemplate.Param.FieldName).AsString;
            string ADescription = ExpParams.ItemOfName(GameGatherIntf.SportTemplate.Description.FieldName).AsString;
            string ATemplate = ExpParams.ItemOfName(GameGatherIntf.SportTemplate.Template.FieldName).AsString;
            // AData stays null when the Template text is null or empty; for example, an empty
            // string leaves it null.
            byte[] AData = null;
            if (!ReferenceEquals(ATemplate, null) && ATemplate.Length > 0)
            {
                AData = ConvertTool.ToBytes(ATemplate);
            }
            // Looks up the ID of the sport's row whose Order equals AOrder; null means no such row
            // exists.
            object AValue = this.Connection.GetFieldValue(GameGatherIntf.SportTemplate.TableName, GameGatherIntf.SportTemplate.ID.FieldName, new string[] { GameGatherIntf.SportTemplate.SportID.FieldName, GameGatherIntf.SportTemplate.Order.FieldName }, new object[] { SportID, AOrder });
            // A row found by sport and order is updated under its existing ID. Otherwise Insert
            // returns a new ID, which replaces AValue so the template write below targets the new
            // row.
            if (!ReferenceEquals(AValue, null))
            {
                GameGatherIntf.SportTemplate.Update(this.Connection, AValue, SportID, AOrder, AName, AReportType, AProperty, AParam, ADescription);
            }
            else
            {
                AValue = GameGatherIntf.SportTemplate.Insert(this.Connection, SportID, AOrder, AName, AReportType, AProperty, AParam, ADescription);
            }
            // Runs in both branches, and AData may be null here.
            GameGatherIntf.SportTemplate.UpdateTemplate(this.Connection, AValue, AData);
        }

        /// <summary>
        /// Empty in this class; verb 4 calls it, and a subclass can override it.
        /// </summary>
        protected virtual void ShowDesign()
        {
        }

        /// <summary>
        /// Indexes 0 to 3 are the base frame's verbs, and index 4 is Design.
        /// </summary>
        public override int GetVerbCount()
        {
            return 5;
        }

        /// <summary>
        /// Titles for 0 to 3 come from the base class; 4 is "设计" (design), and other indexes get an
        /// empty title.
        /// </summary>
        public override string GetVerbTitle(int Index)
        {
            switch (Index)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return base.GetVerbTitle(Index);
                case 4:
                    return "设计";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Indexes 0 to 3 run the base verbs, 4 calls ShowDesign, and other indexes do nothing.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    base.ExecuteVerb(Index);
                    break;
                case 4:
                    ShowDesign();
                    break;
            }
        }

        /// <summary>
        /// Design is enabled only with the edit right, while 0 to 3 keep the base status.
        /// </summary>
        public override bool GetVerbStatus(int Index)
        {
            switch (Index)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return base.GetVerbStatus(Index);
                case 4:
                    return base.CanEdit;
                default:
                    return false;
            }
        }
        #endregion
    }
}
