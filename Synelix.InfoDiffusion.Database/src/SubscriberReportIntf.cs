/*
 * Describes the table that links subscribers to the report files they order. DoCreate registers
 * the subscriber and report file IDs plus name columns that serve as aliases, and sets the table's
 * name, label, grant code and event names. The two GetCommandText overloads build joined selects,
 * one across all subscribers and one for a single subscriber. Insert stores a subscriber–report
 * pair.
 */
using System;
using System.Data.Common;
using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
    public class SubscriberReportIntf : TableIntf, ISubscriberReport
    {
        private FieldParam FSubscriberID;
        private FieldParam FSubscriberName;
        private FieldParam FReportFileID;
        private FieldParam FName;
        private FieldParam FFileCatalogID;
        private FieldParam FFileCatalogName;
        
        /// <summary>
        /// Insert writes only SubscriberID and ReportFileID; the name and catalog fields give alias
        /// names for columns read from the joined tables.
        /// </summary>
        protected override void  DoCreate()
        {
 	        base.DoCreate();
            FSubscriberID = FieldParams.Add("F_SubscriberID", typeof(Int32));
            FSubscriberName = FieldParams.Add("F_SubscriberName", typeof(String), 0, "订阅者", 8);
            FReportFileID = FieldParams.Add("F_ReportFileID", typeof(Int32));
            FName = FieldParams.Add("F_Name", typeof(String), 0, "名称", 60);
            FFileCatalogID = FieldParams.Add("F_FileCatalogID", typeof(Int32));
            FFileCatalogName = FieldParams.Add("F_FileCatalogName", typeof(String), 0, "分类", 8);
                        
            TableProps.TableName = "T_SubscribeReport";
            TableProps.DisplayName = "报表订单";
            TableProps.GrantCode = InfoDiffusionIntf.GrantCode.SubscriberReport;
            TableProps.InsertEvent = "SubscriberReport_Insert";
            TableProps.UpdateEvent = "SubscriberReport_Update";
            TableProps.DeleteEvent = "SubscriberReport_Delete";
        }

        public FieldParam SubscriberID
        {
            get { return FSubscriberID; }
        }

        public FieldParam SubscriberName
        {
            get { return FSubscriberName; }
        }

        public FieldParam ReportFileID
        {
            get { return FReportFileID; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam FileCatalogID
        {
            get { return FFileCatalogID; }
        }

        public FieldParam FileCatalogName
        {
            get { return FFileCatalogName; }
        }

        /// <summary>
        /// Joins table a to report files (b), file catalogs (c) and subscribers (d) through where
        /// conditions. This is an inner join, so an order whose report file, catalog or subscriber
        /// is missing is dropped. Subscriber and catalog names are renamed to this table's alias
        /// field names. Rows sort by subscriber order, then catalog order, then report file order.
        /// </summary>
        public String GetCommandText()
        {
            return " select a." + ID.FieldName +
                   "      , a." + ReportFileID.FieldName +
                   "      , a." + SubscriberID.FieldName +
                   "      , d." + InfoDiffusionIntf.Subscriber.Name.FieldName + " as " + SubscriberName.FieldName +
                   "      , b." + InfoDiffusionIntf.ReportFile.Name.FieldName +
                   "      , b." + InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName +
                   "      , c." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
                   " from " + TableProps.TableName + " a" +
                   "     , " + InfoDiffusionIntf.ReportFile.TableName + " b" +
                   "     , " + InfoDiffusionIntf.FileCatalog.TableName + " c" +
                   "     , " + InfoDiffusionIntf.Subscriber.TableName + " d " +
                   " where a." + ReportFileID.FieldName + " = b." + InfoDiffusionIntf.ReportFile.ID.FieldName +
                   "   and b." + InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName + " = c." +
                   InfoDiffusionIntf.FileCatalog.ID.FieldName +
                   "   and a." + SubscriberID.FieldName + " = d." + InfoDiffusionIntf.Subscriber.ID.FieldName +
                   " order by d." + InfoDiffusionIntf.Subscriber.Order.FieldName +
                   "        , c." + InfoDiffusionIntf.FileCatalog.Order.FieldName +
                   "        , b." + InfoDiffusionIntf.ReportFile.Order.FieldName;
        }

        /// <summary>
        /// Same joins without the subscriber table, so subscriber columns are absent and the sort
        /// starts at the catalog. The subscriber ID is appended as an integer literal: 12 gives
        /// "and a.&lt;subscriber field&gt; = 12", so only that subscriber's orders come back. A
        /// subscriber with no orders yields an empty result.
        /// </summary>
        public String GetCommandText(Int32 ASubscriberID)
        {
            return " select a." + ID.FieldName +
                    "      , a." + ReportFileID.FieldName +
                    "      , b." + InfoDiffusionIntf.ReportFile.Name.FieldName +
                    "      , b." + InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName +
                    "      , c." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
                    " from " + TableProps.TableName + " a" +
                    "     , " + InfoDiffusionIntf.ReportFile.TableName + " b" +
                    "     , " + InfoDiffusionIntf.FileCatalog.TableName + " c " +
                    " where a." + ReportFileID.FieldName + " = b." + InfoDiffusionIntf.ReportFile.ID.FieldName +
                    "   and b." + InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName + " = c." +
                    InfoDiffusionIntf.FileCatalog.ID.FieldName +
                    "   and a." + SubscriberID.FieldName + " = " + ASubscriberID +
                    " order by c." + InfoDiffusionIntf.FileCatalog.Order.FieldName +
                    "        , b." + InfoDiffusionIntf.ReportFile.Order.FieldName;
        }

        /// <summary>
        /// Subscriber ID first, report file ID second, matching the order the two ID fields are
        /// added in DoCreate.
        /// </summary>
        public Int32 Insert(WSConnection Connection, Int32 SubscriberID, Int32 AReportFileID)
        {
            return Insert(Connection, new object[] { SubscriberID, AReportFileID });
        }
    }
}
