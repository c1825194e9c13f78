/*
 * Defines one table for the shared table layer and builds the query that lists it. DoCreate
 * registers each column as a FieldParam and sets the table name, display name, grant code and
 * insert and delete event names. The read-only properties hand those FieldParam objects to
 * GetCommandText and to callers. GetCommandText joins the table with the subscriber, report file
 * and file catalog tables, so their names come back under this table's own field names. Insert,
 * ResetState and Diffusion pass their arguments on to the base Insert and Execute, together with
 * the table's grant code.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Synelix.InfoDiffusion.Database {
	/// <summary>
	/// 报表值订单接口;
	/// </summary>
	public class DiffusionReportIntf : TableIntf, IDiffusionReport {
        /// <summary>
        /// Each of these stays null until DoCreate assigns it. Its property and GetCommandText
        /// dereference it, so neither can be used before creation has run.
        /// </summary>
        private FieldParam FSubscriberID;
        private FieldParam FSubscriberName;
        private FieldParam FReportFileID;
        private FieldParam FReportFileName;
        private FieldParam FName;
        private FieldParam FKeyID;
        private FieldParam FXmlFileName;
        private FieldParam FPdfFileName;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FDescription;
        private FieldParam FDate;
        private FieldParam FFileCatalogID;
        private FieldParam FFileCatalogName;

		protected override void DoCreate() {
			base.DoCreate();

            FSubscriberID              = FieldParams.Add("F_SubscriberID", typeof(int));
            // GetCommandText does not read SubscriberName, ReportFileName, FileCatalogName or
            // StateName from this table. It fills them under these names from the joined tables or
            // from the state expression.
            FSubscriberName            = FieldParams.Add("F_SubscriberName", typeof(string), 0, "订阅者"  , 60);
            FReportFileID              = FieldParams.Add("F_ReportFileID"     , typeof(int));
            FReportFileName            = FieldParams.Add("F_ReportFileName"   , typeof(string), 0, "订阅文档"  , 60);
            FName                      = FieldParams.Add("F_Name"         , typeof(string), 100, "名称"  , 40);
            FKeyID                     = FieldParams.Add("F_KeyID"            , typeof(int));
            FXmlFileName               = FieldParams.Add("F_XmlFileName"      , typeof(string), 0, "HTML", 60);
            FPdfFileName               = FieldParams.Add("F_PdfFileName"      , typeof(string), 0, "PDF" , 60);
            FState                     = FieldParams.Add("F_State"            , typeof(int));
            FStateName                 = FieldParams.Add("F_StateName"        , typeof(string), 0, "状态", 4);
            FDescription               = FieldParams.Add("F_Description"      , typeof(string), 200, "描述", 100);
            FDate                      = FieldParams.Add("F_Date"             , typeof(DateTime) , 0, "时间", 20);
            FFileCatalogID             = FieldParams.Add("F_FileCatalogID"    , typeof(int));
            FFileCatalogName           = FieldParams.Add("F_FileCatalogName"  , typeof(string), 0, "分类", 8);

            TableProps.TableName       = "T_DiffusionReport";
            TableProps.DisplayName     = "报表订单";
            TableProps.GrantCode       = InfoDiffusionIntf.GrantCode.DiffusionReport;
            // These event names share the DiffusionReport prefix with the Reset and Diffusion
            // command names used further down.
            TableProps.InsertEvent     = "DiffusionReport_Insert";
            TableProps.DeleteEvent     = "DiffusionReport_Delete";
		}

        public FieldParam SubscriberID {
            get { return FSubscriberID; }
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
        public FieldParam Name {
            get { return FName; }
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
        /// Builds the listing query. pt is only forwarded to DiffusionState.GetEnumCommandText.
        /// Unlike RealDiffusionJpegIntf and RealDiffusionReportIntf, there is no state condition,
        /// so rows in every state are returned. The comma join with its conditions in the where
        /// clause acts as an inner join: a row with no matching subscriber, report file or
        /// report-file catalog is left out. Rows are sorted by the subscriber's order column, then
        /// by the report file's.
        /// </summary>
        public string GetCommandText(DataType pt) { 
            // Every fragment starts with spaces so that joined pieces never run together. The
            // catalog id is taken from the report file (c) without an alias, so its result column
            // carries the report file's field name. The state expression receives the qualified
            // column and StateName's field name, so its value appears under that name.
            return " Select a." + ID.FieldName + 
                   "      , b." + InfoDiffusionIntf.Subscriber.Name.FieldName              + " as " + SubscriberName.FieldName + 
                   "      , c." + InfoDiffusionIntf.ReportFile.Name.FieldName              + " as " + ReportFileName.FieldName + 
                   "      , c." + InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName     +
                   "      , d." + InfoDiffusionIntf.FileCatalog.Name.FieldName             + " as " + FileCatalogName.FieldName + 
                   "      , a." + Name.FieldName + 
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
                   " order by b." + InfoDiffusionIntf.Subscriber.Order.FieldName + 
                   "        , c." + InfoDiffusionIntf.ReportFile.Order.FieldName;
        }

        /// <summary>
        /// Passes six values to base.Insert by position: subscriber, report file, name, key, XML
        /// file name, then PDF file name. State, Date and Description are not among them. The base
        /// result is returned as it is.
        /// </summary>
        public int Insert(WSConnection Connection, int ASubscriberID, int AReportFileID, string AName, int AKeyID, string AXmlFileName,
            string APdfFileName)     
        {
            return base.Insert(Connection, new Object[] {ASubscriberID, AReportFileID, AName, AKeyID, AXmlFileName, APdfFileName});
        }

        /// <summary>
        /// Runs the DiffusionReport_Reset command with the grant code and a one-element array that
        /// holds the key.
        /// </summary>
        public void ResetState(WSConnection Connection, object KeyValue) { 
			Execute(Connection, "DiffusionReport_Reset", GrantCode, new Object[] {KeyValue}); 
		}

        /// <summary>
        /// Runs DiffusionReport_Diffusion with the key, date, state and description as separate
        /// arguments. Nothing names them, so callers must keep that order.
        /// </summary>
        public void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription) {
            Execute(Connection, "DiffusionReport_Diffusion", GrantCode, KeyValue, ADate, AState, ADescription);
        }
	}
}
