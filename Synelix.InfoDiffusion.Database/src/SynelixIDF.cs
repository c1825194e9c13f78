/*
 * Declares contracts for a data layer built around file definitions for XML, JPEG and report
 * output, a file catalog, subscribers and their links to file definitions, trigger configuration
 * and monitoring, and per-subscriber diffusion records. Most entities come in pairs: one interface
 * whose methods take a WSConnection and whose Insert returns an int, and a Local counterpart that
 * takes no connection and whose Insert, where it has one, returns void. Existing rows are
 * addressed by an untyped object KeyValue, so a caller passes whatever key type the table uses.
 * Every Diffusion method records an outcome with the same date, numeric state and description
 * values.
 */
namespace Synelix.InfoDiffusion.Database
{
	using System;
	using Synelix.Database;

    #region Interface

    #region DiffusionJpeg
    /// <summary>
    /// Insert takes the subscriber, the JPEG file definition and the source-row key, plus a name
    /// and a file name, and returns an int; ResetState and Diffusion address the record afterwards
    /// only by KeyValue.
    /// </summary>
    public interface IDiffusionJpeg {
        int Insert(WSConnection Connection, int ASubscriberID, int AJpegFileID, string AName, int AKeyID, string AFileName);

        void ResetState(WSConnection Connection, object KeyValue);

        /// <summary>
        /// Diffusion takes a date, an int state and a free-text description; the same four-value
        /// shape, with or without a connection, is repeated in every Diffusion method in this file.
        /// </summary>
        void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region DiffusionJpegLocal
    /// <summary>
    /// Connection-free counterpart of IDiffusionJpeg with no Insert or ResetState: only a state
    /// Update and Diffusion.
    /// </summary>
    public interface IDiffusionJpegocal {
        void Update(object KeyValue, int AState);

        void Diffusion(object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region DiffusionReport
    public interface IDiffusionReport {
        /// <summary>
        /// Differs from IDiffusionJpeg in Insert, which takes two file names, one for XML and one
        /// for PDF, in place of a single file name.
        /// </summary>
        int Insert(WSConnection Connection, int ASubscriberID, int AReportFileID, string AName, int AKeyID, string AXmlFileName, string APdfFileName);

        void ResetState(WSConnection Connection, object KeyValue);

        void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region DiffusionReportLocal
    public interface IDiffusionReportLocal {
        void Update(object KeyValue, int AState);

        void Diffusion(object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region DiffusionXml
    public interface IDiffusionXml {
        /// <summary>
        /// Insert takes only the subscriber and the XML file definition, with no source-row key,
        /// name or file name, unlike the JPEG and report variants.
        /// </summary>
        int Insert(WSConnection Connection, int ASubscriberID, int AXmlFileID);

        void ResetState(WSConnection Connection, object KeyValue);

        void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region DiffusionXmlLocal
    public interface IDiffusionXmlLocal {
        void Update(object KeyValue, int AState);

        void Diffusion(object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region FileCatalog
    public interface IFileCatalog {
        /// <summary>
        /// AParams is a plain string, so this contract fixes no structure for whatever it holds.
        /// </summary>
        int Insert(WSConnection Connection, int AOrder, string AName, string ADirectory, string AParams);

        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, string ADirectory, string AParams);
    }
    #endregion

    #region FileCatalogLocal
    public interface IFileCatalogLocal {
        /// <summary>
        /// The Local Insert returns void, so a caller that needs the new key cannot get it from
        /// this call.
        /// </summary>
        void Insert(int AOrder, string AName, string ADirectory, string AParams);

        void Update(object KeyValue, int AOrder, string AName, string ADirectory, string AParams);
    }
    #endregion

    #region JpegFile
    public interface IJpegFile {
        /// <summary>
        /// All parameters except AOrder and AFileCatalogID are strings; the Local variant drops
        /// both the connection and AFileCatalogID.
        /// </summary>
        int Insert(WSConnection Connection, int AOrder, string AName, string ATable, string AKeyField, 
                    string AFileField, string AImageField, string ANameField, 
                    string ADirectory, int AFileCatalogID);

        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, string ATable, string AKeyField, 
                    string AFileField, string AImageField, string ANameField, 
                    string ADirectory, int AFileCatalogID);

        /// <summary>
        /// UpdateSQL takes ASQL as an object rather than a string, so the contract does not fix its
        /// type; its connection parameter is named Connect here but Connection elsewhere.
        /// </summary>
        void UpdateSQL(WSConnection Connect, object KeyValue, object ASQL);
    }
    #endregion

    #region JpegFileLocal
    public interface IJpegFileLocal {
        /// <summary>
        /// Same fields as IJpegFile.Insert without the connection and AFileCatalogID.
        /// </summary>
        void Insert(int AOrder, string AName, string ATable, string AKeyField, 
                    string AFileField, string AImageField, string ANameField, 
                    string ADirectory);

        void Update(object KeyValue, int AOrder, string AName, string ATable, string AKeyField, 
                    string AFileField, string AImageField, string ANameField, 
                    string ADirectory);

        void UpdateSQL(object KeyValue, object ASQL);
    }
    #endregion

    #region ReadDiffusionJpegLocal
    /// <summary>
    /// Declares the same two members, with the same signatures, as IDiffusionJpegocal.
    /// </summary>
    public interface IReadDiffusionJpegLocal {
        void Update(object KeyValue, int AState);
        void Diffusion(object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region ReadDiffusionReportLocal
    public interface IReadDiffusionReportLocal {
        void Update(object KeyValue, int AState);
        void Diffusion(object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region ReadDiffusionXmlLocal
    public interface IReadDiffusionXmlLocal {
        void Update(object KeyValue, int AState);
        void Diffusion(object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region RealDiffusionJpeg
    public interface IRealDiffusionJpeg {
        /// <summary>
        /// Insert takes the date, state and description up front, so a record can be created
        /// already carrying an outcome, whereas IDiffusionJpeg sets these only through Diffusion.
        /// </summary>
        int Insert(WSConnection Connection, int ASubscriberID, int AJpegFileID, int AKeyID, string AFileName, DateTime ADate, int AState, string ADescription);

        void ResetState(WSConnection Connection, object KeyValue);

        void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region RealDiffusionReport
    public interface IRealDiffusionReport {
        /// <summary>
        /// Same pattern as IRealDiffusionJpeg, with separate XML and PDF file names in place of one
        /// file name.
        /// </summary>
        int Insert(WSConnection Connection, int ASubscriberID, int AReportFileID, int AKeyID, string AXmlFileName, string APdfFileName, DateTime ADate, int AState, string ADescription);

        void ResetState(WSConnection Connection, object KeyValue);

        void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region RealDiffusionXml
    public interface IRealDiffusionXml {
        int Insert(WSConnection Connection, int ASubscriberID, int AXmlFileID, DateTime ADate, int AState, string ADescription);

        void ResetState(WSConnection Connection, object KeyValue);

        void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription);

        /// <summary>
        /// CreateFrom is the only member of this file that takes a table name with no key, IDs or
        /// field list.
        /// </summary>
        void CreateFrom(WSConnection Connection, string ATableName);
    }
    #endregion

    #region ReportFile
    public interface IReportFile {
        /// <summary>
        /// Mirrors IJpegFile exactly, with AReportField in place of AImageField.
        /// </summary>
        int Insert(WSConnection Connection, int AOrder, string AName, string ATable, string AKeyField, 
                    string AFileField, string AReportField, string ANameField, 
                    string ADirectory, int AFileCatalogID);

        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, string ATable, string AKeyField, 
                    string AFileField, string AReportField, string ANameField, 
                    string ADirectory, int AFileCatalogID);

        void UpdateSQL(WSConnection Connection, object KeyValue, object ASQL);
    }
    #endregion

    #region ReportFileLocal
    public interface IReportFileLocal {
        void Insert(int AOrder, string AName, string ATable, string AKeyField, 
                    string AFileField, string AReportField, string ANameField, 
                    string ADirectory);

        void Update(object KeyValue, int AOrder, string AName, string ATable, string AKeyField, 
                    string AFileField, string AReportField, string ANameField, 
                    string ADirectory);

        void UpdateSQL(object KeyValue, object ASQL);
    }
    #endregion

    #region Subscriber
    public interface ISubscriber {
        /// <summary>
        /// AURL, AUser and APassword are all passed as plain strings; AState is an int beside
        /// AOrder.
        /// </summary>
        int Insert(WSConnection Connection, int AOrder, int AState, string AName, string AURL, string AUser, string APassword);

        void Update(WSConnection Connection, object KeyValue, int AOrder, int AState, string AName, string AURL, string AUser, string APassword);
    }
    #endregion

    #region SubscriberJpeg
    public interface ISubscriberJpeg {
        /// <summary>
        /// Each of the three subscriber link interfaces declares only an Insert that takes the
        /// subscriber and one file definition ID and returns an int, with no Update.
        /// </summary>
        int Insert(WSConnection Connection, int SubscriberID, int AJpegFileID);
    }
    #endregion

    #region SubscriberLocal
    public interface ISubscriberLocal {
        void Insert(int AOrder, int AState, string AName, string AURL, string AUser, string APassword);

        void Update(object KeyValue, int AOrder, int AState, string AName, string AURL, string AUser, string APassword);
    }
    #endregion

    #region SubscriberReport
    public interface ISubscriberReport {
        int Insert(WSConnection Connection, int SubscriberID, int AReportFileID);
    }
    #endregion

    #region SubscriberXml
    public interface ISubscriberXml {
        int Insert(WSConnection Connection, int SubscriberID, int AXmlFileID);
    }
    #endregion

    #region TriggerConfig
    public interface ITriggerConfig {
        /// <summary>
        /// Module, name, method, table and field are all strings; AState is an int passed on both
        /// Insert and Update.
        /// </summary>
        int Insert(WSConnection Connection, int AOrder, string AModuleName, string AName, string AMethodName, string ATable, string AField, int AState);

        void Update(WSConnection Connection, object KeyValue, int AOrder, string AModuleName, string AName, string AMethodName, string ATable, string AField, int AState);
    }
    #endregion

    #region TriggerConfigLocal
    public interface ITriggerConfigLocal {
        void Insert(int AOrder, string AModuleName, string AName, string AMethodName, string ATable, string AField, int AState);

        void Update(object KeyValue, int AOrder, string AModuleName, string AName, string AMethodName, string ATable, string AField, int AState);
    }
    #endregion

    #region TriggerMonitor
    public interface ITriggerMonitor {
        /// <summary>
        /// Insert takes the trigger configuration, the key value as an untyped object and a date;
        /// Update later adds the state and description for that entry.
        /// </summary>
        int Insert(WSConnection Connection, int ATriggerConfigID, object AKeyValue, DateTime ADate);

        void Update(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription);
    }
    #endregion

    #region XmlFile
    public interface IXmlFile {
        /// <summary>
        /// Unlike IJpegFile and IReportFile, takes a single AFileName in place of separate key,
        /// file, name and image or report columns.
        /// </summary>
        int Insert(WSConnection Connection, int AOrder, string AName, string ATable, string AFileName, string ADirectory, int AFileCatalogID);
        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, string ATable, string AFileName, string ADirectory, int AFileCatalogID);
        void UpdateSQL(WSConnection Connection, object KeyValue, object ASQL);
    }
    #endregion

    #region XmlFileLocal
    public interface IXmlFileLocal {
        /// <summary>
        /// The Local form drops the connection and AFileCatalogID, as the other Local file
        /// definition interfaces do.
        /// </summary>
        void Insert(int AOrder, string AName, string ATable, string AFileName, string ADirectory);
        void Update(object KeyValue, int AOrder, string AName, string ATable, string AFileName, string ADirectory);
        void UpdateSQL(object KeyValue, object ASQL);
    }
    #endregion

    #endregion
}
