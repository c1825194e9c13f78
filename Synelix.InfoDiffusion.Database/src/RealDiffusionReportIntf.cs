/*
 * Defines the table that records report output for the shared table layer, with an XML and a PDF
 * file name for each row. DoCreate registers the columns and sets the table name, display name,
 * grant code and event names. GetCommandText lists the rows in one given state, joined with
 * subscriber, report file and file catalog, much as DiffusionReportIntf joins them. Insert,
 * ResetState and Diffusion pass their arguments on to the base Insert and Execute under the
 * table's grant code.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Synelix.InfoDiffusion.Database {
	/// <summary>
	/// 实时订阅文档报表接口;
	/// </summary>
	public class RealDiffusionReportIntf : TableIntf, IRealDiffusionReport {
        /// <summary>
        /// All of these stay null until DoCreate assigns them. The properties and GetCommandText
        /// read them, so they may only be used after creation.
        /// </summary>
        private FieldParam FSubscriberID;
        private FieldParam FSubscriberName;
        private FieldParam FReportFileID;
        private FieldParam FReportFileName;
        private FieldParam FKeyID;
        private FieldParam FXmlFileName;
        private FieldParam FPdfFileName;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FDescription;
        private FieldParam FDate;
        private FieldParam FFileCatalogID;
        private FieldParam FFileCatalogName;
        private FieldParam FName;

		protected override void DoCreate() {
			base.DoCreate();

            FSubscriberID              = FieldParams.Add("F_SubscriberID", typeof(int));
            // Name is registered second and selected right after the ID, but Insert passes no
            // value for it.
            FName                      = FieldParams.Add("F_Name"      , typeof(string), 100, "名称"  , 100);
            FSubscriberName            = FieldParams.Add("F_SubscriberName", typeof(string), 0, "订阅者"  , 60);
            FReportFileID              = FieldParams.Add("F_ReportFileID"     , typeof(int));
            FReportFileName            = FieldParams.Add("F_ReportFileName"   , typeof(string), 0, "订阅文档"  , 60);
            FKeyID                     = FieldParams.Add("F_KeyID"            , typeof(int));
            FXmlFileName               = FieldParams.Add("F_XmlFileName"      , typeof(string), 0, "HTML", 60);
            FPdfFileName               = FieldParams.Add("F_PdfFileName"      , typeof(string), 0, "PDF" , 60);
            FState                     = FieldParams.Add("F_State"            , typeof(int));
            FStateName                 = FieldParams.Add("F_StateName"        , typeof(string), 0, "状态", 4);
            FDescription               = FieldParams.Add("F_Description"      , typeof(string), 200, "描述"  , 100);
            // The date pattern is the .NET custom form of a four-digit year, month and day,
            // followed by hours on a 24-hour clock, minutes and seconds.
            FDate                      = FieldParams.Add("F_Date"             , typeof(DateTime) , 0, "时间", 10, "yyyy-MM-dd HH:mm:ss");
            FFileCatalogID             = FieldParams.Add("F_FileCatalogID"    , typeof(int));
            FFileCatalogName           = FieldParams.Add("F_FileCatalogName"  , typeof(string), 0, "类别", 8);

            TableProps.TableName       = "T_RealDFReport";
            TableProps.DisplayName     = "报表文档";
            TableProps.GrantCode       = InfoDiffusionIntf.GrantCode.RealDiffusionReport;
            TableProps.InsertEvent     = "RealDiffusionReport_Insert";
            TableProps.DeleteEvent     = "RealDiffusionReport_Delete";
		}

        public FieldParam SubscriberID {
            get { return FSubscriberID; }
        }
        public FieldParam Name {
            get { return FName; }
        }
        public FieldParam SubscriberName {
            get { return FSubscriberName; }
        }
        public FieldParam ReportFileID {
            get { return FReportFileID; }
        }
        public FieldParam ReportFileName {
            get { return FReportFileName; }
        }
        public FieldParam KeyID {
            get { return FKeyID; }
        }
        public FieldParam XmlFileName {
            get { return FXmlFileName; }
        }
        public FieldParam PdfFileName {
            get { return FPdfFileName; }
        }
        public FieldParam State {
            get { return FState; }
        }
        public FieldParam StateName {
            get { return FStateName; }
        }
        public FieldParam Description {
            get { return FDescription; }
        }
        public FieldParam Date {
            get { return FDate; }
        }
        public FieldParam FileCatalogID {
            get { return FFileCatalogID; }
        }
        public FieldParam FileCatalogName {
            get { return FFileCatalogName; }
        }

        /// <summary>
        /// Restricts the listing to one state. The enum is cast to int and written into the text as
        /// a literal, so a value of 2 yields "and a.&lt;state column&gt; = 2". The comma list of
        /// tables with its where conditions acts as an inner join, so rows without a subscriber,
        /// report file or catalog match are excluded. The ordering is by subscriber order, then by
        /// report file order. pt is only forwarded to DiffusionState.GetEnumCommandText.
        /// </summary>
        public string GetCommandText(DataType pt, DiffusionState.DataType AState) { 
            // The subscriber, report file and catalog names are taken from b, c and d and aliased
            // to this table's field names. The catalog id is read from the report file without an
            // alias. The state expression is given "a." plus the State field name, so it reads the
            // column of this table.
            return " Select a." + ID.FieldName + 
                   "      , a." + Name.FieldName + 
                   "      , b." + InfoDiffusionIntf.Subscriber.Name.FieldName              + " as " + SubscriberName.FieldName + 
                   "      , c." + InfoDiffusionIntf.ReportFile.Name.FieldName              + " as " + ReportFileName.FieldName + 
                   "      , c." + InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName     +
                   "      , d." + InfoDiffusionIntf.FileCatalog.Name.FieldName             + " as " + FileCatalogName.FieldName + 
                   "      , a." + KeyID.FieldName + 
                   "      , a." + XmlFileName.FieldName + 
                   "      , a." + PdfFileName.FieldName + 
                   "      , a." + Date.FieldName + 
                   "      , a." + State.FieldName + 
                   "      ,   " + DiffusionState.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) + 
                   "      , a." + Description.FieldName + 
                   "      , a." + SubscriberID.FieldName   + 
                   "      , a." + ReportFileID.FieldName   + 
                   " from " + TableName + " a " +
                   "    , " + InfoDiffusionIntf.Subscriber.TableName + " b" + 
                   "    , " + InfoDiffusionIntf.ReportFile.TableName + " c" + 
                   "    , " + InfoDiffusionIntf.FileCatalog.TableName + " d" + 
                   " where a." + SubscriberID.FieldName               + 
                   " = b." + InfoDiffusionIntf.Subscriber.ID.FieldName    + 
                   "   and a." + ReportFileID.FieldName             + 
                   " = c." + InfoDiffusionIntf.ReportFile.ID.FieldName    + 
                   "   and c." + InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName +
                   " = d." + InfoDiffusionIntf.FileCatalog.ID.FieldName + 
                   "   and a." + State.FieldName +
                   " = " + (int)AState +
                   " order by b." + InfoDiffusionIntf.Subscriber.Order.FieldName + 
                   "        , c." + InfoDiffusionIntf.ReportFile.Order.FieldName;
        }

        /// <summary>
        /// Passes eight values to base.Insert by position: subscriber, report file, key, XML name,
        /// PDF name, date, state, then description. Name is not among them. The base return value
        /// is passed straight back.
        /// </summary>
        public int Insert(WSConnection Connection, int ASubscriberID, int AReportFileID, int AKeyID, string AXmlFileName, 
            string APdfFileName, DateTime ADate, int AState, string ADescription) {
            return base.Insert(Connection, new Object[] {ASubscriberID, AReportFileID, AKeyID, AXmlFileName, APdfFileName, ADate, AState, ADescription});
        }


        /// <summary>
        /// Runs RealDiffusionReport_Reset with the grant code and the key as the only element of an
        /// array.
        /// </summary>
        public void ResetState(WSConnection Connection, object KeyValue) { 
			Execute(Connection, "RealDiffusionReport_Reset", GrantCode, new Object[] {KeyValue}); 
		}

        /// <summary>
        /// Runs RealDiffusionReport_Diffusion with the key, date, state and description in that
        /// positional order.
        /// </summary>
        public void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription) {
            Execute(Connection, "RealDiffusionReport_Diffusion", GrantCode, KeyValue, ADate, AState, ADescription);
        }
	}
}
