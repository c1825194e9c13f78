/*
 * Describes the table of per-subscriber data documents and their diffusion state. DoCreate
 * registers the stored columns plus name-only columns that serve as aliases in the joined query,
 * and sets the table's name, label, grant code and insert and delete event names. GetCommandText
 * joins each row to its subscriber, XML file and file catalog and keeps a single state. Insert
 * stores a new row, while ResetState, Diffusion and CreateFrom each pass arguments to a named
 * command through the inherited Execute with this table's GrantCode.
 */
using System;
using System.Data.Common;
using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
    public class RealDiffusionXmlIntf : TableIntf, IRealDiffusionXml
    {
        private FieldParam FSubscriberID;
        private FieldParam FSubscriberName;
        private FieldParam FXmlFileID;
        private FieldParam FName;
        private FieldParam FXmlFileName;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FDescription;
        private FieldParam FDate;
        private FieldParam FFileCatalogID;
        private FieldParam FFileCatalogName;

        /// <summary>
        /// Subscriber name, state name and catalog name are not read from table a; GetCommandText
        /// uses their FieldName as aliases for values taken from joined tables or computed from the
        /// state.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FSubscriberID = FieldParams.Add("F_SubscriberID", typeof(int));
            FSubscriberName = FieldParams.Add("F_SubscriberName", typeof(string), 0, "订阅者", 60);
            FXmlFileID = FieldParams.Add("F_XmlFileID", typeof(int));
            FName = FieldParams.Add("F_Name", typeof(string), 0, "订阅文档", 60);
            FXmlFileName = FieldParams.Add("F_FileName", typeof(string), 0, "文件", 60);
            FState = FieldParams.Add("F_State", typeof(int));
            FStateName = FieldParams.Add("F_StateName", typeof(string), 0, "状态", 4);
            FDescription = FieldParams.Add("F_Description", typeof(string), 200, "描述", 100);
            // Dates use the pattern yyyy-MM-dd HH:mm:ss, with a 24-hour clock.
            FDate = FieldParams.Add("F_Date", typeof(DateTime), 0, "时间", 20, "yyyy-MM-dd HH:mm:ss");
            FFileCatalogID = FieldParams.Add("F_FileCatalogID", typeof(int));
            FFileCatalogName = FieldParams.Add("F_FileCatalogName", typeof(string), 0, "类别", 8);
            TableProps.TableName = "T_RealDFXml";
            TableProps.DisplayName = "数据文档";
            TableProps.GrantCode = InfoDiffusionIntf.GrantCode.RealDiffusionXml;
            TableProps.InsertEvent = "RealDiffusionXml_Insert";
            TableProps.DeleteEvent = "RealDiffusionXml_Delete";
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

        public FieldParam XmlFileName
        {
            get { return FXmlFileName; }
        }

        public FieldParam State
        {
            get { return FState; }
        }

        public FieldParam StateName
        {
            get { return FStateName; }
        }

        public FieldParam Description
        {
            get { return FDescription; }
        }

        public FieldParam Date
        {
            get { return FDate; }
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
        /// The comma-separated from list with where conditions is an inner join, so a row whose
        /// subscriber, XML file or catalog has no match is left out. The state label column comes
        /// from DiffusionState.GetEnumCommandText for the given provider type. The filter embeds
        /// the numeric state directly: an enum member whose value is 2 gives "and a.&lt;state
        /// field&gt; = 2". Rows sort by subscriber order, then XML file order. Every fragment
        /// starts with spaces so the concatenated tokens stay apart.
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt, DiffusionState.DataType AState)
        {
            return " Select a." + ID.FieldName +
                   "      , b." + InfoDiffusionIntf.Subscriber.Name.FieldName + " as " + SubscriberName.FieldName +
                   "      , c." + InfoDiffusionIntf.XmlFile.Name.FieldName +
                   "      , c." + InfoDiffusionIntf.XmlFile.FileName.FieldName +
                   "      , c." + InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName +
                   "      , d." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
                   "      , a." + Date.FieldName +
                   "      , a." + State.FieldName +
                   "      ,   " + DiffusionState.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) +
                   "      , a." + Description.FieldName +
                   "      , a." + SubscriberID.FieldName +
                   "      , a." + XmlFileID.FieldName +
                   " from " + TableName + " a" +
                   "     , " + InfoDiffusionIntf.Subscriber.TableName + " b" +
                   "     , " + InfoDiffusionIntf.XmlFile.TableName + " c" +
                   "     , " + InfoDiffusionIntf.FileCatalog.TableName + " d " +
                   " where a." + SubscriberID.FieldName + " = b." + InfoDiffusionIntf.Subscriber.ID.FieldName +
                   "   and a." + XmlFileID.FieldName + " = c." + InfoDiffusionIntf.XmlFile.ID.FieldName +
                   "   and c." + InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName + " = d." +
                   InfoDiffusionIntf.FileCatalog.ID.FieldName +
                   "   and a." + State.FieldName + " = " + ((int)AState).ToString() +
                   " order by b." + InfoDiffusionIntf.Subscriber.Order.FieldName +
                   "        , c." + InfoDiffusionIntf.XmlFile.Order.FieldName;
        }

        /// <summary>
        /// Only subscriber ID, XML file ID, date, state and description are passed, in that order;
        /// the name columns appear only as aliases in the joined query.
        /// </summary>
        public Int32 Insert(WSConnection Connection, Int32 ASubscriberID, Int32 AXmlFileID, DateTime ADate, 
            Int32 AState, String ADescription)
        {
            return Insert(Connection, new object[] { ASubscriberID, AXmlFileID, ADate, AState, ADescription });
        }


        /// <summary>
        /// Runs the RealDiffusionXml_Reset command for one row key with this table's GrantCode.
        /// </summary>
        public void ResetState(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "RealDiffusionXml_Reset", GrantCode, new Object[] { KeyValue });
        }

        /// <summary>
        /// Passes the key, date, state and description to the RealDiffusionXml_Diffusion command in
        /// that order.
        /// </summary>
        public void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, Int32 AState, String ADescription)
        {
            Execute(Connection, "RealDiffusionXml_Diffusion", GrantCode, new Object[] { KeyValue, ADate, AState, ADescription });            
        }
        
        /// <summary>
        /// Passes only a table name to RealDiffusionXml_CreateFrom; what it creates from that table
        /// is decided by the command itself.
        /// </summary>
        public void CreateFrom(WSConnection Connection, String ATableName)
        {
            Execute(Connection, "RealDiffusionXml_CreateFrom", GrantCode, new Object[] { ATableName });
        }
    }
}
