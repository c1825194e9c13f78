/*
 * Describes the table that links subscribers to the XML data files they order. DoCreate registers
 * the subscriber and XML file IDs plus name columns used as aliases, and sets the table's name,
 * label, grant code and event names. Three query builders read these: one over all subscribers,
 * one for a single subscriber, and one for a subscriber's orders that have no matching diffusion
 * record yet. Insert stores a subscriber–file pair.
 */
using System;
using System.Data.Common;
using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
    public class SubscriberXmlIntf : TableIntf, ISubscriberXml
    {
        private FieldParam FSubscriberID;
        private FieldParam FSubscriberName;
        private FieldParam FXmlFileID;
        private FieldParam FName;
        private FieldParam FFileCatalogID;
        private FieldParam FFileCatalogName;

        /// <summary>
        /// Insert writes only the two ID fields; the name and catalog fields supply alias names for
        /// values read from the subscriber, XML file and catalog tables.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FSubscriberID = FieldParams.Add("F_SubscriberID", typeof(Int32));
            // Registered as FSubscriberName, and that FieldName is the alias GetCommandText gives
            // the subscriber name column.
            FSubscriberName = FieldParams.Add("FSubscriberName", typeof(String), 0, "订阅者", 8);
            FXmlFileID = FieldParams.Add("F_XmlFileID", typeof(Int32));
            FName = FieldParams.Add("F_Name", typeof(String), 0, "名称", 60);
            FFileCatalogID = FieldParams.Add("F_FileCatalogID", typeof(Int32));
            FFileCatalogName = FieldParams.Add("F_FileCatalogName", typeof(String), 0, "分类", 8);
            TableProps.TableName = "T_SubscribeXml";
            TableProps.DisplayName = "数据订单";
            TableProps.GrantCode = InfoDiffusionIntf.GrantCode.SubscriberXml;
            TableProps.InsertEvent = "SubscriberXml_Insert";
            TableProps.UpdateEvent = "SubscriberXml_Update";
            TableProps.DeleteEvent = "SubscriberXml_Delete";
        }

        public FieldParam SubscriberID
        {
            get { return FSubscriberID; }
        }

        public FieldParam SubscriberName
        {
            get { return FSubscriberName; }
        }

        public FieldParam XmlFileID
        {
            get { return FXmlFileID; }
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
        /// Joins table a to XML files (b), catalogs (c) and subscribers (d) through where
        /// conditions, so orders whose file, catalog or subscriber has no match are left out. Rows
        /// sort by subscriber order, then catalog order, then file order.
        /// </summary>
        public String GetCommandText()
        {
            return " select a." + ID.FieldName +
                   "      , a." + SubscriberID.FieldName +
                   "      , a." + XmlFileID.FieldName +
                   "      , d." + InfoDiffusionIntf.Subscriber.Name.FieldName + " as " + SubscriberName.FieldName +
                   "      , b." + InfoDiffusionIntf.XmlFile.Name.FieldName +
                   "      , b." + InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName +
                   "      , c." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
                   " from " + TableProps.TableName + " a" +
                   "     , " + InfoDiffusionIntf.XmlFile.TableName + " b" +
                   "     , " + InfoDiffusionIntf.FileCatalog.TableName + " c" +
                   "     , " + InfoDiffusionIntf.Subscriber.TableName + " d " +
                   " where a." + XmlFileID.FieldName + " = b." + InfoDiffusionIntf.XmlFile.ID.FieldName +
                   "   and b." + InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName + " = c." +
                   InfoDiffusionIntf.FileCatalog.ID.FieldName +
                   "   and a." + SubscriberID.FieldName + " = d." + InfoDiffusionIntf.Subscriber.ID.FieldName +
                   " order by d." + InfoDiffusionIntf.Subscriber.Order.FieldName +
                   "        , c." + InfoDiffusionIntf.FileCatalog.Order.FieldName +
                   "        , b." + InfoDiffusionIntf.XmlFile.Order.FieldName;
        }

        /// <summary>
        /// Drops the subscriber join and filters on the ID as an integer literal: subscriber 7
        /// gives "and a.&lt;subscriber field&gt; = 7". Output sorts by catalog order, then file
        /// order, and a subscriber with no matching orders gets an empty result.
        /// </summary>
        public String GetCommandText(Int32 ASubscriberID)
        {
            return " select a." + ID.FieldName +
                   "      , a." + XmlFileID.FieldName +
                   "      , b." + InfoDiffusionIntf.XmlFile.Name.FieldName +
                   "      , b." + InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName +
                   "      , c." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
                   " from " + TableProps.TableName + " a" +
                   "     , " + InfoDiffusionIntf.XmlFile.TableName + " b" +
                   "     , " + InfoDiffusionIntf.FileCatalog.TableName + " c " +
                   " where a." + XmlFileID.FieldName + " = b." + InfoDiffusionIntf.XmlFile.ID.FieldName +
                   "   and b." + InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName + " = c." +
                   InfoDiffusionIntf.FileCatalog.ID.FieldName +
                   "   and a." + SubscriberID.FieldName + " = " + ASubscriberID +
                   " order by c." + InfoDiffusionIntf.FileCatalog.Order.FieldName +
                   "        , b." + InfoDiffusionIntf.XmlFile.Order.FieldName;
        }

        /// <summary>
        /// Extends the single-subscriber query with a correlated not exists test: an order stays
        /// only when no DiffusionXml row has the same file ID and this subscriber ID. For example,
        /// subscriber 7 orders files 3 and 4, and a DiffusionXml row links file 3 to subscriber 7;
        /// only file 4 is listed. The ID is embedded twice, once in the outer filter and once in
        /// the subquery.
        /// </summary>
        public String GetCommandText_UnGrant(Int32 ASubscriberID)
        {
            return " select a." + ID.FieldName +
                   "      , a." + XmlFileID.FieldName +
                   "      , b." + InfoDiffusionIntf.XmlFile.Name.FieldName +
                   "      , b." + InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName +
                   "      , c." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
                   " from " + TableProps.TableName + " a" +
                   "     , " + InfoDiffusionIntf.XmlFile.TableName + " b" +
                   "     , " + InfoDiffusionIntf.FileCatalog.TableName + " c " +
                   " where a." + XmlFileID.FieldName + " = b." + InfoDiffusionIntf.XmlFile.ID.FieldName +
                   "   and b." + InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName + " = c." +
                   InfoDiffusionIntf.FileCatalog.ID.FieldName +
                   "   and a." + SubscriberID.FieldName + " = " + ASubscriberID +
                   "   and not exists (                     select x." + InfoDiffusionIntf.DiffusionXml.ID.FieldName +
                   "                    from " + InfoDiffusionIntf.DiffusionXml.TableName +
                   " x                     where x." + InfoDiffusionIntf.DiffusionXml.FileID.FieldName + " = a." +
                   XmlFileID.FieldName +
                   "                      and x." + InfoDiffusionIntf.DiffusionXml.SubscriberID.FieldName + " = " +
                   ASubscriberID +
                   "                  )  order by c." + InfoDiffusionIntf.FileCatalog.Order.FieldName +
                   "        , b." + InfoDiffusionIntf.XmlFile.Order.FieldName;
        }

        /// <summary>
        /// Subscriber ID first, XML file ID second, which is the order those ID fields are added in
        /// DoCreate.
        /// </summary>
        public Int32 Insert(WSConnection Connection, Int32 SubscriberID, Int32 AXmlFileID)
        {
            return Insert(Connection, new object[] { SubscriberID, AXmlFileID });
        }
    }
}
