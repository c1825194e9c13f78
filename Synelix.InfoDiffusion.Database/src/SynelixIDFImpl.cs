/*
 * Turns one change to a table row into pending diffusion work. CreateRealTimeDiffusionData stores
 * the connection, operation type, table name, changed fields and row key in instance fields, then
 * runs four steps in order: it records trigger monitor entries, then builds XML, JPEG and report
 * entries for each subscriber with state 0 that is linked to a file definition for the changed
 * table. Every step reads the shared fields, so they must be set before any helper runs. Each
 * insert is preceded by a count or lookup of matching rows with state 0, so a pending entry is
 * added only when none exists yet.
 */
namespace Synelix.InfoDiffusion.Database
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using Synelix.Database;

    /// <summary>
    /// Per-call data lives in instance fields, so a second call on the same instance overwrites the
    /// values the first call is still using.
    /// </summary>
    public class SynelixIDFImpl : Synelix.Database.IDFImpl
    {
        private string[] FKeyFields;
        /// <summary>
        /// Read only when FOperType is Update, to narrow JPEG and report definitions to those whose
        /// image or report field was among the changed columns.
        /// </summary>
        private string[] FUpdateFields;
        /// <summary>
        /// Matched position by position with FKeyFields to pick out the changed row in the trigger
        /// lookup and in the JPEG and report source queries.
        /// </summary>
        private object[] FKeyValues;
        /// <summary>
        /// Name of the changed table; it is escaped where it goes inside a quoted literal in the
        /// subscriber queries and passed as is to the trigger configuration and field lookups.
        /// </summary>
        private string FTableName;
        /// <summary>
        /// Only the Update value changes behaviour here, by turning on the changed-field filters.
        /// </summary>
        private ServerOperate.OperateType FOperType;
        private Synelix.Database.WDOleDbConnection FConnection;

        /// <summary>
        /// Doubles each single quote so the value fits inside a '...' SQL literal, for example a'b
        /// becomes a''b; null yields an empty string, giving the literal ''.
        /// </summary>
        private static string EscapeSqlLiteral(string AValue)
        {
            return AValue == null ? "" : AValue.Replace("'", "''");
        }

        /// <summary>
        /// Joins XML links to subscribers with state 0 and to XML definitions, ordered by
        /// subscriber order and then file order. The table test is LIKE '%name%', so FTableName
        /// News also matches a definition whose table is NewsArchive, and no changed-field filter
        /// applies here, unlike the JPEG and report lists.
        /// </summary>
        protected DataTable GetXMLSubscribeList()
        {
            string vstrSQL = " Select a." + InfoDiffusionIntf.SubscriberXml.ID.FieldName +
                             "\n      , a." + InfoDiffusionIntf.SubscriberXml.SubscriberID.FieldName +
                             "\n      , a." + InfoDiffusionIntf.SubscriberXml.XmlFileID.FieldName +
                             "\n from " + InfoDiffusionIntf.SubscriberXml.TableName + " a " +
                             "\n    , " + InfoDiffusionIntf.Subscriber.TableName + " b " +
                             "\n    , " + InfoDiffusionIntf.XmlFile.TableName + " c " +
                             "\n where a." + InfoDiffusionIntf.SubscriberXml.SubscriberID.FieldName + " = b." + InfoDiffusionIntf.Subscriber.ID.FieldName +
                              "\n   and a." + InfoDiffusionIntf.SubscriberXml.XmlFileID.FieldName + " = c." + InfoDiffusionIntf.XmlFile.ID.FieldName +
                              "\n   and b." + InfoDiffusionIntf.Subscriber.State.FieldName + " = " + 0 +
                              "\n   and c." + InfoDiffusionIntf.XmlFile.Table.FieldName + " like '%" + EscapeSqlLiteral(FTableName) + "%'" +
                              "\n order by b." + InfoDiffusionIntf.Subscriber.Order.FieldName +
                              "\n        , c." + InfoDiffusionIntf.XmlFile.Order.FieldName;
            return FConnection.GetData(vstrSQL);
        }

        /// <summary>
        /// Same join for JPEG links, but the definition's table must equal FTableName exactly, and
        /// on an Update its image field must be one of the changed fields.
        /// </summary>
        protected DataTable GetJpegSubscribeList()
        {
            string vstrUpdateFields = "";
            // The list is built only for Update; for any other operation type, or an empty field
            // array, the string stays empty and no field filter is added.
            if (FOperType == ServerOperate.OperateType.Update)
            {
                for (int i = 0; i < FUpdateFields.Length; i++)
                {
                    if (i == 0)
                        vstrUpdateFields = "'" + EscapeSqlLiteral(FUpdateFields[i]) + "'\n";
                    else
                        vstrUpdateFields += ",'" + EscapeSqlLiteral(FUpdateFields[i]) + "'\n";
                }
            }
            // For example, UpdateFields Photo and Thumb yield and c.<image field> in
            // ('Photo','Thumb'), with a newline after each item.
            if (vstrUpdateFields.Trim().Length > 0)
                vstrUpdateFields = " and c." + InfoDiffusionIntf.JpegFile.ImageField.FieldName + " in (" + vstrUpdateFields + ")";
            string vstrSQL =                  " Select  a." + InfoDiffusionIntf.SubscriberJpeg.ID.FieldName +
                             "\n       , a." + InfoDiffusionIntf.SubscriberJpeg.SubscriberID.FieldName +
                             "\n       , a." + InfoDiffusionIntf.SubscriberJpeg.JpegFileID.FieldName +
                             "\n from      " +
                             InfoDiffusionIntf.SubscriberJpeg.TableName + " a " +
                             "\n         , " + InfoDiffusionIntf.Subscriber.TableName + " b " +
                             "\n         , " + InfoDiffusionIntf.JpegFile.TableName + " c " +
                             "\n where   a." + InfoDiffusionIntf.SubscriberJpeg.SubscriberID.FieldName + " = b." + InfoDiffusionIntf.Subscriber.ID.FieldName +
                             "\n     and a." + InfoDiffusionIntf.SubscriberJpeg.JpegFileID.FieldName + " = c." + InfoDiffusionIntf.JpegFile.ID.FieldName +
                             "\n     and b." + InfoDiffusionIntf.Subscriber.State.FieldName + " = " + 0 +
                             "\n     and c." + InfoDiffusionIntf.JpegFile.Table.FieldName + " = '" + EscapeSqlLiteral(FTableName) + "'" +
                             vstrUpdateFields +
                             "\n order by b." + InfoDiffusionIntf.Subscriber.Order.FieldName +
                             "\n        , c." + InfoDiffusionIntf.JpegFile.Order.FieldName;
            return FConnection.GetData(vstrSQL);
        }
        /// <summary>
        /// Inserts a pending XML entry only if the subscriber and file have none at state 0, so
        /// repeated changes leave a single pending entry. Only the two IDs are supplied; the
        /// remaining columns are left to the table and to InsertRecord.
        /// </summary>
        protected void DoInsertXML_RealDffsion(int ASubscriberID, int AXmlFileID)
        {
            if (FConnection.GetRecordCount(InfoDiffusionIntf.RealDiffusionXml.TableName, 
                new string[] { InfoDiffusionIntf.RealDiffusionXml.SubscriberID.FieldName,
                    InfoDiffusionIntf.RealDiffusionXml.XmlFileID.FieldName,
                    InfoDiffusionIntf.RealDiffusionXml.State.FieldName}, 
                    new object[] { ASubscriberID, AXmlFileID, 0 }) == 0)
                FConnection.InsertRecord(InfoDiffusionIntf.RealDiffusionXml.TableName, InfoDiffusionIntf.RealDiffusionXml.ID.FieldName,
               new string[] { InfoDiffusionIntf.RealDiffusionXml.SubscriberID.FieldName,
                    InfoDiffusionIntf.RealDiffusionXml.XmlFileID.FieldName }, new object[] { ASubscriberID, AXmlFileID });                
        }

        /// <summary>
        /// Each ID is read through ToString and Convert.ToInt32, so a DBNull column turns into an
        /// empty string and throws FormatException, which ends the whole call.
        /// </summary>
        protected void DoCreateXML_RealDffsion(DataTable ASubscriberList)
        {
            
            for (int i = 0; i < ASubscriberList.Rows.Count; i++)
            {
                this.DoInsertXML_RealDffsion(System.Convert.ToInt32(ASubscriberList.Rows[i][InfoDiffusionIntf.SubscriberXml.SubscriberID.FieldName].ToString()),
                                             System.Convert.ToInt32(ASubscriberList.Rows[i][InfoDiffusionIntf.SubscriberXml.XmlFileID.FieldName].ToString()));
            }
        }

        /// <summary>
        /// Loads the JPEG definition and continues only when its ID is positive. It then reads the
        /// key, file and name columns of the source rows that match the changed row's key, and adds
        /// one pending entry for each source row.
        /// </summary>
        protected void DoInsertJpeg_RealDffsion(int ASubscriberID, int AJpegID)
        {
            JpegFileInfo vJpeg = new JpegFileInfo(FConnection, AJpegID);
            if (vJpeg.ID > 0)
            {
                string vstrTable = vJpeg.GetSQLString();
                // The parentheses let the definition's query text be placed where a table source
                // is expected.
                vstrTable = "(" + vstrTable + ")";
                DataTable vArticles = FConnection.GetData(vstrTable, new string[] { vJpeg.KeyField, vJpeg.FileField, vJpeg.NameField }, FKeyFields, FKeyValues, vJpeg.KeyField);
                for (int i = 0; i < vArticles.Rows.Count; i++)
                {
                    // The key stays an untyped object here, whereas the report path converts it to
                    // int.
                    object vKeyValue = vArticles.Rows[i][vJpeg.KeyField];
                    // The stored file name is the file column's text plus .jpg; for example, 1234
                    // becomes 1234.jpg.
                    string vFileName = vArticles.Rows[i][vJpeg.FileField].ToString() + ".jpg";
                    string vName = vArticles.Rows[i][vJpeg.NameField].ToString();
                    // The source key is part of the duplicate check, so each source row gets its
                    // own pending entry per subscriber and definition.
                    if (FConnection.GetRecordCount(InfoDiffusionIntf.RealDiffusionJpeg.TableName,
                        new string[] { InfoDiffusionIntf.RealDiffusionJpeg.SubscriberID.FieldName,
                                       InfoDiffusionIntf.RealDiffusionJpeg.JpegFileID.FieldName,
                                       InfoDiffusionIntf.RealDiffusionJpeg.State.FieldName,
                                       InfoDiffusionIntf.RealDiffusionJpeg.KeyID.FieldName },
                        new object[] { ASubscriberID, AJpegID, 0, vKeyValue }) == 0)
                        FConnection.InsertRecord(InfoDiffusionIntf.RealDiffusionJpeg.TableName, InfoDiffusionIntf.RealDiffusionJpeg.ID.FieldName,
                                        new string[] { InfoDiffusionIntf.RealDiffusionJpeg.SubscriberID.FieldName,
                                                       InfoDiffusionIntf.RealDiffusionJpeg.JpegFileID.FieldName,
                                                       InfoDiffusionIntf.RealDiffusionJpeg.KeyID.FieldName,
                                                       InfoDiffusionIntf.RealDiffusionJpeg.FileName.FieldName,
                                                       InfoDiffusionIntf.RealDiffusionJpeg.Name.FieldName },
                                        new object[] { ASubscriberID, AJpegID, vKeyValue, vFileName, vName });
                }
            }
        }

        protected void DoCreateJpeg_RealDffsion(DataTable ASubscriber)
        {
            for (int i = 0; i < ASubscriber.Rows.Count; i++)
            {
                this.DoInsertJpeg_RealDffsion(System.Convert.ToInt32(ASubscriber.Rows[i][InfoDiffusionIntf.SubscriberJpeg.SubscriberID.FieldName].ToString()),
                                             System.Convert.ToInt32(ASubscriber.Rows[i][InfoDiffusionIntf.SubscriberJpeg.JpegFileID.FieldName].ToString()));
            }
        }

        /// <summary>
        /// Report counterpart of GetJpegSubscribeList: the definition's table must match exactly,
        /// and on an Update its report field must be among the changed fields.
        /// </summary>
        protected DataTable GetReportSubscribeList()
        {
            string vstrUpdateFields = "";
            if (FOperType == ServerOperate.OperateType.Update)
            {
                for (int i = 0; i < FUpdateFields.Length; i++)
                {
                    if (i == 0)
                        vstrUpdateFields = "'" + EscapeSqlLiteral(FUpdateFields[i]) + "'\n";
                    else
                        vstrUpdateFields += ",'" + EscapeSqlLiteral(FUpdateFields[i]) + "'\n";
                }
            }
            if (vstrUpdateFields.Trim().Length > 0)
                vstrUpdateFields = " and c." + InfoDiffusionIntf.ReportFile.ReportField.FieldName + " in (" + vstrUpdateFields + ")";
            string vstrSQL =                  " Select   a." + InfoDiffusionIntf.SubscriberReport.ID.FieldName +
                             "\n        , a." + InfoDiffusionIntf.SubscriberReport.SubscriberID.FieldName +
                             "\n        , a." + InfoDiffusionIntf.SubscriberReport.ReportFileID.FieldName +
                             "\n from       " +
                             InfoDiffusionIntf.SubscriberReport.TableName + " a " +
                             "\n          , " + InfoDiffusionIntf.Subscriber.TableName + " b " +
                             "\n          , " + InfoDiffusionIntf.ReportFile.TableName + " c " +
                             "\n where    a." + InfoDiffusionIntf.SubscriberReport.SubscriberID.FieldName + " = b." + InfoDiffusionIntf.Subscriber.ID.FieldName +
                             "\n      and a." + InfoDiffusionIntf.SubscriberReport.ReportFileID.FieldName + " = c." + InfoDiffusionIntf.ReportFile.ID.FieldName +
                             "\n      and b." + InfoDiffusionIntf.Subscriber.State.FieldName + " = " + 0 +
                             "      and c." + InfoDiffusionIntf.ReportFile.Table.FieldName + " = '" + EscapeSqlLiteral(FTableName) + "'" +
                             vstrUpdateFields +                         
                             "\n order by b." + InfoDiffusionIntf.Subscriber.Order.FieldName +
                             "\n        , c." + InfoDiffusionIntf.ReportFile.Order.FieldName;
            return FConnection.GetData(vstrSQL);
        }

        /// <summary>
        /// Follows the JPEG path, but each source row yields two file names from the same file
        /// column, and its key must convert to an int.
        /// </summary>
        protected void DoInsertReport_RealDffsion(int ASubscriberID, int AReportFileID)
        {
            ReportFileInfo vReport = new ReportFileInfo(FConnection, AReportFileID);
            if (vReport.ID > 0)
            {
                string vstrTable = vReport.GetSQLString();
                vstrTable = "(" + vstrTable + ")";
                // NameField is the final argument here, where the JPEG path passes KeyField.
                DataTable vArticles = FConnection.GetData(vstrTable, new string[] { vReport.KeyField, vReport.FileField, vReport.NameField }, FKeyFields, FKeyValues, vReport.NameField);
                for (int i = 0; i < vArticles.Rows.Count; i++)
                {
                    // A file column of 1234 gives 1234.html, which is stored in the XML file name
                    // column, and 1234.pdf for the PDF column.
                    string vstrXmlFileName = vArticles.Rows[i][vReport.FileField].ToString() + ".html";
                    string vstrPdfFileName = vArticles.Rows[i][vReport.FileField].ToString() + ".pdf";
                    string vstrName = vArticles.Rows[i][vReport.NameField].ToString();
                    // A key that is not an integer throws FormatException, so the remaining source
                    // rows and report steps are skipped.
                    int vintKeyID = System.Convert.ToInt32(vArticles.Rows[i][vReport.KeyField].ToString());
                    if (FConnection.GetRecordCount(InfoDiffusionIntf.RealDiffusionReport.TableName,
                        new string[] { InfoDiffusionIntf.RealDiffusionReport.SubscriberID.FieldName,
                                       InfoDiffusionIntf.RealDiffusionReport.ReportFileID.FieldName,
                                       InfoDiffusionIntf.RealDiffusionReport.State.FieldName,
                                       InfoDiffusionIntf.RealDiffusionReport.KeyID.FieldName },
                        new object[] { ASubscriberID, AReportFileID, 0, vintKeyID}) == 0)
                        FConnection.InsertRecord(InfoDiffusionIntf.RealDiffusionReport.TableName, InfoDiffusionIntf.RealDiffusionReport.ID.FieldName,
                                       new string[] { InfoDiffusionIntf.RealDiffusionReport.SubscriberID.FieldName,
                                                      InfoDiffusionIntf.RealDiffusionReport.ReportFileID.FieldName,
                                                      InfoDiffusionIntf.RealDiffusionReport.KeyID.FieldName,
                                                      InfoDiffusionIntf.RealDiffusionReport.XmlFileName.FieldName,
                                                      InfoDiffusionIntf.RealDiffusionReport.PdfFileName.FieldName,
                                                      InfoDiffusionIntf.RealDiffusionReport.Name.FieldName },
                                       new object[] { ASubscriberID, AReportFileID, vintKeyID, vstrXmlFileName, vstrPdfFileName, vstrName });
                }

            }
        }

        protected void DoCreateReport_RealDffsion(DataTable ASubscriber)
        {
            for (int i = 0; i < ASubscriber.Rows.Count; i++)
            {
                this.DoInsertReport_RealDffsion(System.Convert.ToInt32(ASubscriber.Rows[i][InfoDiffusionIntf.SubscriberReport.SubscriberID.FieldName].ToString()),
                                             System.Convert.ToInt32(ASubscriber.Rows[i][InfoDiffusionIntf.SubscriberReport.ReportFileID.FieldName].ToString()));
            }
        }

        /// <summary>
        /// Adds at most one pending trigger monitor entry for each trigger configuration returned
        /// for the changed table.
        /// </summary>
        private void DoCreateRealMinitorData() {
            DataTable vTriggerConfigs = FConnection.GetData(InfoDiffusionIntf.TriggerConfig.GetCommandText_ByTableName(FTableName));
            for (int i = 0; i < vTriggerConfigs.Rows.Count; i++) {
                // Each configuration is loaded again by its ID so that its ID and Field values are
                // available.
                TriggerConfigInfo vTriggerConf = new TriggerConfigInfo(FConnection,
                                                                                 System.Convert.ToInt32(vTriggerConfigs.Rows[i][InfoDiffusionIntf.TriggerConfig.ID.FieldName].ToString()));
                object vKeyValue = null;
                object vID = null;
                // With key fields and a configured field, the pending entry is tied to that
                // field's value in the changed row, so different values get separate entries.
                // Otherwise a single pending entry per configuration covers every change.
                if (FKeyFields.Length > 0 && vTriggerConf.Field.Length > 0)
                {
                    // Reads the configured field from the changed row, which is located in
                    // FTableName by FKeyFields and FKeyValues.
                    vKeyValue = FConnection.GetFieldValue(FTableName, vTriggerConf.Field, FKeyFields, FKeyValues);
                    vID = FConnection.GetFieldValue(InfoDiffusionIntf.TriggerMonitor.TableName,
                                                    InfoDiffusionIntf.TriggerMonitor.ID.FieldName,
                                                    new string[] { InfoDiffusionIntf.TriggerMonitor.TriggerConfigID.FieldName,
                                                                    InfoDiffusionIntf.TriggerMonitor.KeyValue.FieldName,
                                                                    InfoDiffusionIntf.TriggerMonitor.State.FieldName},
                                                    new object[] {vTriggerConf.ID,
                                                                    vKeyValue,
                                                                    0 });

                }
                else
                    vID = FConnection.GetFieldValue(InfoDiffusionIntf.TriggerMonitor.TableName, 
                                                    InfoDiffusionIntf.TriggerMonitor.ID.FieldName, 
                                                    new string[] { InfoDiffusionIntf.TriggerMonitor.TriggerConfigID.FieldName,
                                                                    InfoDiffusionIntf.TriggerMonitor.State.FieldName},
                                                    new object[] {vTriggerConf.ID, 
                                                                    0 });
                // A null lookup result is treated as no pending entry. The new row stores the
                // current time, state 0 and the key value, which stays null in the
                // configuration-only case.
                if (vID == null)
                    FConnection.InsertRecord(InfoDiffusionIntf.TriggerMonitor.TableName, InfoDiffusionIntf.TriggerMonitor.ID.FieldName, 
                        new string[] {  InfoDiffusionIntf.TriggerMonitor.TriggerConfigID.FieldName,
                                        InfoDiffusionIntf.TriggerMonitor.KeyValue.FieldName,
                                        InfoDiffusionIntf.TriggerMonitor.Date.FieldName, 
                                        InfoDiffusionIntf.TriggerMonitor.State.FieldName},
                        new object[] {  vTriggerConf.ID, 
                                        vKeyValue, 
                                        System.DateTime.Now, 
                                        0 });
            }
        }

        /// <summary>
        /// Sets every field first because each step below reads them, then runs the monitor, XML,
        /// JPEG and report steps in that order. This method opens no transaction, so steps that
        /// finished before an exception are not undone here, and the catch passes the exception on
        /// to the caller.
        /// </summary>
        public override void CreateRealTimeDiffusionData(Synelix.Database.WDOleDbConnection Connection, ServerOperate.OperateType OperType, string TableName, string[] UpdateFields, string[] KeyFields, object[] KeyValues)
        {
            try
            {
                FConnection = Connection;
                FOperType = OperType;
                FTableName = TableName;
                FUpdateFields = UpdateFields;
                FKeyFields = KeyFields;
                FKeyValues = KeyValues;
                // Monitor entries are written before any diffusion entries, so a failure at this
                // point skips all three diffusion steps.
                DoCreateRealMinitorData();
                DataTable vSubscribeList = this.GetXMLSubscribeList();
                this.DoCreateXML_RealDffsion(vSubscribeList);
                DataTable vJpegList = this.GetJpegSubscribeList();
                this.DoCreateJpeg_RealDffsion(vJpegList);
                DataTable vReportList = this.GetReportSubscribeList();
                this.DoCreateReport_RealDffsion(vReportList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds a new WDOleDbConnection from the passed connection's string and delegates to the
        /// overload above, so the work runs on that new connection object rather than on the one
        /// passed in.
        /// </summary>
        public override void CreateRealTimeDiffusionData(OleDbConnection Connection, ServerOperate.OperateType OperType, string TableName, string[] UpdateFields, string[] KeyFields, object[] KeyValues)
        {
            Synelix.Database.WDOleDbConnection vOleDbConnection = new Synelix.Database.WDOleDbConnection(Connection.ConnectionString);
            this.CreateRealTimeDiffusionData(vOleDbConnection, OperType, TableName, UpdateFields, KeyFields, KeyValues);
        }
    }
}
