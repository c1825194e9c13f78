/*
 * Exposes insert, update, reset and delete operations on the information-diffusion tables as named
 * web methods served by DatabaseServer. Register binds each name to a private handler, and a call
 * then receives the sender (cast to WDOleDbConnection), the caller's user code, password and
 * authority code, and a positional InputParams array. Insert handlers pair a fixed list of field
 * names with InputParams in order and pass both to CommonImpl.Insert. Update-style handlers take
 * InputParams[0] as the row key, shift the remaining values down by one and call
 * CommonImpl.Update, while delete handlers pass only InputParams[0] to CommonImpl.Delete. The
 * field-name arrays define the value order callers must send.
 */
using System;
using System.Data.OleDb;
using Synelix.Database;
using Synelix.InfoDiffusion;

namespace Synelix.InfoDiffusion.Database
{
  /// <summary>
  /// Database implementation for InfoDiffusion.
  /// </summary>
  public static class InfoDiffusionImpl
  {
    #region Public Methods

    /// <summary>
    /// Register implementation for API
    /// </summary>
    public static void Register()
    {
      // Must run before any of these names can be invoked. The string is the name callers use, and
      // each delegate wraps a handler with the shared signature (Sender, UserCode, Password,
      // AuthorityCode, InputParams) returning object. Renaming a string changes the public method
      // name without touching the handler, so the string and the handler name are free to drift
      // apart.
      DatabaseServer.WebMethodEvents.RegisterMethod ("FileCatalog_Insert", new WebMethodExecuteEventHandler (FileCatalog_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("FileCatalog_Update", new WebMethodExecuteEventHandler (FileCatalog_Update));
      DatabaseServer.WebMethodEvents.RegisterMethod ("FileCatalog_Delete", new WebMethodExecuteEventHandler (FileCatalog_Delete));
      // XmlFile, JpegFile and ReportFile each register Insert, Update and Delete plus an _SQL
      // entry whose handler writes only the SQL column of an existing row.
      DatabaseServer.WebMethodEvents.RegisterMethod ("XmlFile_Insert", new WebMethodExecuteEventHandler (XmlFile_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("XmlFile_Update", new WebMethodExecuteEventHandler (XmlFile_Update));
      DatabaseServer.WebMethodEvents.RegisterMethod ("XmlFile_Delete", new WebMethodExecuteEventHandler (XmlFile_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("XmlFile_SQL", new WebMethodExecuteEventHandler (XmlFile_SQL));
      DatabaseServer.WebMethodEvents.RegisterMethod ("JpegFile_Insert", new WebMethodExecuteEventHandler (JpegFile_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("JpegFile_Update", new WebMethodExecuteEventHandler (JpegFile_Update));
      DatabaseServer.WebMethodEvents.RegisterMethod ("JpegFile_Delete", new WebMethodExecuteEventHandler (JpegFile_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("JpegFile_SQL", new WebMethodExecuteEventHandler (JpegFile_SQL));
      DatabaseServer.WebMethodEvents.RegisterMethod ("ReportFile_Insert", new WebMethodExecuteEventHandler (ReportFile_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("ReportFile_Update", new WebMethodExecuteEventHandler (ReportFile_Update));
      DatabaseServer.WebMethodEvents.RegisterMethod ("ReportFile_Delete", new WebMethodExecuteEventHandler (ReportFile_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("ReportFile_SQL", new WebMethodExecuteEventHandler (ReportFile_SQL));
      // Subscriber gets Insert, Update and Delete, but the three subscriber link tables registered
      // after it get only Insert and Delete. Changing a link therefore means deleting it and
      // inserting a new one.
      DatabaseServer.WebMethodEvents.RegisterMethod ("Subscriber_Insert", new WebMethodExecuteEventHandler (Subscriber_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("Subscriber_Update", new WebMethodExecuteEventHandler (Subscriber_Update));
      DatabaseServer.WebMethodEvents.RegisterMethod ("Subscriber_Delete", new WebMethodExecuteEventHandler (Subscriber_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("SubscriberXml_Insert", new WebMethodExecuteEventHandler (SubscriberXml_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("SubscriberXml_Delete", new WebMethodExecuteEventHandler (SubscriberXml_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("SubscriberJpeg_Insert", new WebMethodExecuteEventHandler (SubscriberJpeg_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("SubscriberJpeg_Delete", new WebMethodExecuteEventHandler (SubscriberJpeg_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("SubscriberReport_Insert", new WebMethodExecuteEventHandler (SubscriberReport_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("SubscriberReport_Delete", new WebMethodExecuteEventHandler (SubscriberReport_Delete));
      // Each Diffusion table registers Insert, Reset, Diffusion and Delete. Reset writes fixed
      // values after the key, while Diffusion writes the Date, State and Description the caller
      // supplies.
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionXml_Insert", new WebMethodExecuteEventHandler (DiffusionXml_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionXml_Reset", new WebMethodExecuteEventHandler (DiffusionXml_Reset));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionXml_Diffusion", new WebMethodExecuteEventHandler (DiffusionXml_Diffusion));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionXml_Delete", new WebMethodExecuteEventHandler (DiffusionXml_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionJpeg_Insert", new WebMethodExecuteEventHandler (DiffusionJpeg_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionJpeg_Reset", new WebMethodExecuteEventHandler (DiffusionJpeg_Reset));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionJpeg_Diffusion", new WebMethodExecuteEventHandler (DiffusionJpeg_Diffusion));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionJpeg_Delete", new WebMethodExecuteEventHandler (DiffusionJpeg_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionReport_Insert", new WebMethodExecuteEventHandler (DiffusionReport_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionReport_Reset", new WebMethodExecuteEventHandler (DiffusionReport_Reset));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionReport_Diffusion", new WebMethodExecuteEventHandler (DiffusionReport_Diffusion));
      DatabaseServer.WebMethodEvents.RegisterMethod ("DiffusionReport_Delete", new WebMethodExecuteEventHandler (DiffusionReport_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionXml_Insert", new WebMethodExecuteEventHandler (RealDiffusionXml_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionXml_Reset", new WebMethodExecuteEventHandler (RealDiffusionXml_Reset));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionXml_Diffusion", new WebMethodExecuteEventHandler (RealDiffusionXml_Diffusion));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionXml_Delete", new WebMethodExecuteEventHandler (RealDiffusionXml_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionXml_CreateFrom", new WebMethodExecuteEventHandler (RealDiffusionXml_CreateFrom));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionJpeg_Insert", new WebMethodExecuteEventHandler (RealDiffusionJpeg_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionJpeg_Reset", new WebMethodExecuteEventHandler (RealDiffusionJpeg_Reset));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionJpeg_Diffusion", new WebMethodExecuteEventHandler (RealDiffusionJpeg_Diffusion));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionJpeg_Delete", new WebMethodExecuteEventHandler (RealDiffusionJpeg_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionReport_Insert", new WebMethodExecuteEventHandler (RealDiffusionReport_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionReport_Reset", new WebMethodExecuteEventHandler (RealDiffusionReport_Reset));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionReport_Diffusion", new WebMethodExecuteEventHandler (RealDiffusionReport_Diffusion));
      DatabaseServer.WebMethodEvents.RegisterMethod ("RealDiffusionReport_Delete", new WebMethodExecuteEventHandler (RealDiffusionReport_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("TriggerConfig_Insert", new WebMethodExecuteEventHandler (TriggerConfig_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("TriggerConfig_Update", new WebMethodExecuteEventHandler (TriggerConfig_Update));
      DatabaseServer.WebMethodEvents.RegisterMethod ("TriggerConfig_Delete", new WebMethodExecuteEventHandler (TriggerConfig_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("TriggerMonitor_Insert", new WebMethodExecuteEventHandler (TriggerMonitor_Insert));
      DatabaseServer.WebMethodEvents.RegisterMethod ("TriggerMonitor_Update", new WebMethodExecuteEventHandler (TriggerMonitor_Update));
      DatabaseServer.WebMethodEvents.RegisterMethod ("TriggerMonitor_Delete", new WebMethodExecuteEventHandler (TriggerMonitor_Delete));
      DatabaseServer.WebMethodEvents.RegisterMethod ("TriggerMonitor_Reset", new WebMethodExecuteEventHandler (TriggerMonitor_Reset));
    }

    #endregion // Public Methods

    #region Private Methods

    #region SubscriberJpeg

    /// <summary>
    /// Links a subscriber to a JPEG file definition. InputParams[0] is the subscriber ID and
    /// InputParams[1] the JPEG file ID, matched to insPropNames by position, and
    /// CommonImpl.Insert's result is returned to the caller unchanged.
    /// </summary>
    private static object SubscriberJpeg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.SubscriberJpeg.SubscriberID.FieldName,
        InfoDiffusionIntf.SubscriberJpeg.JpegFileID.FieldName,
      };
      // The cast throws InvalidCastException when Sender is not a WDOleDbConnection, before any
      // database work starts; the same holds for every handler below.
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.SubscriberJpeg, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Deletes the link row keyed by InputParams[0], and any further elements are ignored. An empty
    /// InputParams throws IndexOutOfRangeException on the index before CommonImpl is reached.
    /// </summary>
    private static object SubscriberJpeg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.SubscriberJpeg, InputParams [0], true);
    }

    #endregion // SubscriberJpeg

    #region DiffusionJpeg

    /// <summary>
    /// Records a JPEG diffusion for one subscriber. Callers send subscriber ID, JPEG file ID, Name,
    /// KeyID and FileName in that order. State, Date and Description are not among the inserted
    /// fields; the Reset and Diffusion handlers write them later.
    /// </summary>
    private static object DiffusionJpeg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.DiffusionJpeg.SubscriberID.FieldName,
        InfoDiffusionIntf.DiffusionJpeg.JpegFileID.FieldName,
        InfoDiffusionIntf.DiffusionJpeg.Name.FieldName,
        InfoDiffusionIntf.DiffusionJpeg.KeyID.FieldName,
        InfoDiffusionIntf.DiffusionJpeg.FileName.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionJpeg, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Returns a JPEG diffusion row to its starting state whatever the caller sends after the key:
    /// State becomes DiffusionState.DataType.None, and Date and Description are written as null.
    /// </summary>
    private static object DiffusionJpeg_Reset(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.DiffusionJpeg.State.FieldName,
        InfoDiffusionIntf.DiffusionJpeg.Date.FieldName,
        InfoDiffusionIntf.DiffusionJpeg.Description.FieldName,
      };
      object key = InputParams [0];
      // Values match updPropNames by position, so None must stay first here. This order (State,
      // Date, Description) differs from the Diffusion handler's order (Date, State, Description),
      // so copying one array into the other method would swap columns.
      object[] updParams = {
        DiffusionState.DataType.None,
        null,
        null,
      };
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionJpeg, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Stores the outcome of a diffusion attempt. Callers send key, Date, State, Description; for
    /// example [42, now, s, "done"] updates row 42 with Date = now, State = s and Description =
    /// "done".
    /// </summary>
    private static object DiffusionJpeg_Diffusion(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.DiffusionJpeg.Date.FieldName,
        InfoDiffusionIntf.DiffusionJpeg.State.FieldName,
        InfoDiffusionIntf.DiffusionJpeg.Description.FieldName
      };
      object key = InputParams [0];
      // Drops the key and shifts the rest down one place: an InputParams of length 4 yields
      // updParams holding input elements 1 to 3. An input holding only the key yields an empty
      // updParams.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionJpeg, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Removes the JPEG diffusion row keyed by InputParams[0]; any further elements are ignored.
    /// </summary>
    private static object DiffusionJpeg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionJpeg, InputParams [0], true);
    }


    #endregion // DiffusionJpeg

    #region DiffusionXml

    /// <summary>
    /// Links a subscriber to an XML file for diffusion. Only the subscriber ID and file ID are
    /// inserted, whereas the JPEG and report variants also carry name, key and file-name values.
    /// </summary>
    private static object DiffusionXml_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.DiffusionXml.SubscriberID.FieldName,
        InfoDiffusionIntf.DiffusionXml.FileID.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionXml, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Same reset as the JPEG variant, applied to DiffusionXml: only InputParams[0] is read, and
    /// State, Date and Description receive None, null and null.
    /// </summary>
    private static object DiffusionXml_Reset(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.DiffusionXml.State.FieldName,
        InfoDiffusionIntf.DiffusionXml.Date.FieldName,
        InfoDiffusionIntf.DiffusionXml.Description.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = {
        DiffusionState.DataType.None,
        null,
        null,
      };
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionXml, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Writes the caller's Date, State and Description, in that order after the key, to the XML
    /// diffusion row.
    /// </summary>
    private static object DiffusionXml_Diffusion(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.DiffusionXml.Date.FieldName,
        InfoDiffusionIntf.DiffusionXml.State.FieldName,
        InfoDiffusionIntf.DiffusionXml.Description.FieldName
      };
      object key = InputParams [0];
      // Key removed, remaining values moved to index 0 onward, so updParams[0] pairs with Date.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionXml, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Removes the XML diffusion row keyed by InputParams[0].
    /// </summary>
    private static object DiffusionXml_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionXml, InputParams [0], true);
    }

    #endregion // DiffusionXml

    #region DiffusionReport

    /// <summary>
    /// Takes six values in order: subscriber ID, report file ID, Name, KeyID, then the XML and the
    /// PDF file names. A report diffusion therefore carries two output file names where the JPEG
    /// variant carries one.
    /// </summary>
    private static object DiffusionReport_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.DiffusionReport.SubscriberID.FieldName,
        InfoDiffusionIntf.DiffusionReport.ReportFileID.FieldName,
        InfoDiffusionIntf.DiffusionReport.Name.FieldName,
        InfoDiffusionIntf.DiffusionReport.KeyID.FieldName,
        InfoDiffusionIntf.DiffusionReport.XmlFileName.FieldName,
        InfoDiffusionIntf.DiffusionReport.PdfFileName.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionReport, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Reset for report diffusions: the key is the only caller value used, and the row gets State
    /// None with Date and Description cleared to null.
    /// </summary>
    private static object DiffusionReport_Reset(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.DiffusionReport.State.FieldName,
        InfoDiffusionIntf.DiffusionReport.Date.FieldName,
        InfoDiffusionIntf.DiffusionReport.Description.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = {
        DiffusionState.DataType.None,
        null,
        null,
      };
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionReport, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Caller layout is [key, Date, State, Description], matching the three names below by position
    /// after the key is removed.
    /// </summary>
    private static object DiffusionReport_Diffusion(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.DiffusionReport.Date.FieldName,
        InfoDiffusionIntf.DiffusionReport.State.FieldName,
        InfoDiffusionIntf.DiffusionReport.Description.FieldName
      };
      object key = InputParams [0];
      // For an input of length 4 this produces three values, input indexes 1 to 3.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionReport, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Removes the report diffusion row keyed by InputParams[0].
    /// </summary>
    private static object DiffusionReport_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.DiffusionReport, InputParams [0], true);
    }

    #endregion // DiffusionReport

    #region FileCatalog

    /// <summary>
    /// Values go in the order Order, Name, Directory, Params. FileCatalog_Update uses the same four
    /// names in the same order, so an update sends the key followed by the insert layout.
    /// </summary>
    private static object FileCatalog_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.FileCatalog.Order.FieldName,
        InfoDiffusionIntf.FileCatalog.Name.FieldName,
        InfoDiffusionIntf.FileCatalog.Directory.FieldName,
        InfoDiffusionIntf.FileCatalog.Params.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.FileCatalog, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Rewrites all four catalog columns for the row keyed by InputParams[0]. For [5, 1, "name",
    /// "dir", "p"] row 5 gets Order 1, Name "name", Directory "dir" and Params "p".
    /// </summary>
    private static object FileCatalog_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.FileCatalog.Order.FieldName,
        InfoDiffusionIntf.FileCatalog.Name.FieldName,
        InfoDiffusionIntf.FileCatalog.Directory.FieldName,
        InfoDiffusionIntf.FileCatalog.Params.FieldName,
      };
      object key = InputParams [0];
      // Length - 1 removes only the key; the four remaining values keep their order.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.FileCatalog, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Removes the catalog row keyed by InputParams[0]; any further elements are ignored.
    /// </summary>
    private static object FileCatalog_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.FileCatalog, InputParams [0], true);
    }

    #endregion // FileCatalog

    #region TriggerConfig

    /// <summary>
    /// Seven positional values: Order, ModuleName, Name, MethodName, Table, Field and State. Unlike
    /// most tables here, State is supplied by the caller on insert.
    /// </summary>
    private static object TriggerConfig_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.TriggerConfig.Order.FieldName,
        InfoDiffusionIntf.TriggerConfig.ModuleName.FieldName,
        InfoDiffusionIntf.TriggerConfig.Name.FieldName,
        InfoDiffusionIntf.TriggerConfig.MethodName.FieldName,
        InfoDiffusionIntf.TriggerConfig.Table.FieldName,
        InfoDiffusionIntf.TriggerConfig.Field.FieldName,
        InfoDiffusionIntf.TriggerConfig.State.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.TriggerConfig, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Rewrites the same seven columns as TriggerConfig_Insert, with the key placed before them in
    /// InputParams.
    /// </summary>
    private static object TriggerConfig_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.TriggerConfig.Order.FieldName,
        InfoDiffusionIntf.TriggerConfig.ModuleName.FieldName,
        InfoDiffusionIntf.TriggerConfig.Name.FieldName,
        InfoDiffusionIntf.TriggerConfig.MethodName.FieldName,
        InfoDiffusionIntf.TriggerConfig.Table.FieldName,
        InfoDiffusionIntf.TriggerConfig.Field.FieldName,
        InfoDiffusionIntf.TriggerConfig.State.FieldName,
      };
      object key = InputParams [0];
      // An input of length 8 (key plus seven values) yields seven update values aligned with
      // updPropNames.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.TriggerConfig, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Removes the trigger configuration row keyed by InputParams[0].
    /// </summary>
    private static object TriggerConfig_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.TriggerConfig, InputParams [0], true);
    }

    #endregion // TriggerConfig

    #region Subscriber

    /// <summary>
    /// Six values in order: Order, State, Name, URL, User and Password. The Password column value
    /// here is separate from the Password argument, which belongs to the caller making the request.
    /// </summary>
    private static object Subscriber_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.Subscriber.Order.FieldName,
        InfoDiffusionIntf.Subscriber.State.FieldName,
        InfoDiffusionIntf.Subscriber.Name.FieldName,
        InfoDiffusionIntf.Subscriber.URL.FieldName,
        InfoDiffusionIntf.Subscriber.User.FieldName,
        InfoDiffusionIntf.Subscriber.Password.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.Subscriber, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Leaves the stored subscriber password untouched when the last input value is null, empty or
    /// whitespace, by using a five-field update that leaves out the Password column. Otherwise all
    /// six fields, including the new password, are written.
    /// </summary>
    private static object Subscriber_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // The last element decides which branch runs. It is read first, so an empty InputParams
      // throws IndexOutOfRangeException here.
      object last = InputParams [InputParams.Length - 1];
      string[] updPropNames;
      object key;
      object[] updParams;
      int i;

      // Trim makes a whitespace-only value such as "  " count as blank, so it never replaces the
      // stored password. A null last element is tested first, so ToString is never called on null.
      if (Object.ReferenceEquals (last, null) ||
        last.ToString().Trim().Length == 0) {
        updPropNames = new string[5] {
          InfoDiffusionIntf.Subscriber.Order.FieldName,
          InfoDiffusionIntf.Subscriber.State.FieldName,
          InfoDiffusionIntf.Subscriber.Name.FieldName,
          InfoDiffusionIntf.Subscriber.URL.FieldName,
          InfoDiffusionIntf.Subscriber.User.FieldName,
        };
        key = InputParams[0];
        // Length - 2 drops both the key and the blank trailing value: for [7, order, state, name,
        // url, user, ""] (length 7) updParams holds 5 elements, input indexes 1 to 5, matching the
        // five names.
        updParams = new object [InputParams.Length - 2];
        for (i = 0; i < updParams.Length; i++) {
          updParams [i] = InputParams [i + 1];
        }
        return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.Subscriber, updPropNames, updParams, key, true);
      }
      // Password supplied: the full six-name list is used so the new value is written.
      updPropNames = new string[6] {
        InfoDiffusionIntf.Subscriber.Order.FieldName,
        InfoDiffusionIntf.Subscriber.State.FieldName,
        InfoDiffusionIntf.Subscriber.Name.FieldName,
        InfoDiffusionIntf.Subscriber.URL.FieldName,
        InfoDiffusionIntf.Subscriber.User.FieldName,
        InfoDiffusionIntf.Subscriber.Password.FieldName,
      };
      key = InputParams [0];
      // With a password present, an input of length 7 gives six values, input indexes 1 to 6, the
      // last pairing with Password.
      updParams = new object [InputParams.Length - 1];
      for (i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.Subscriber, updPropNames, updParams, key, true);
    }

    private static object Subscriber_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Removes the subscriber row keyed by InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.Subscriber, InputParams [0], true);
    }

    #endregion // Subscriber

    #region RealDiffusionReport

    /// <summary>
    /// Seven values in order: report file ID, KeyID, XML file name, PDF file name, Date, State and
    /// Description. Unlike DiffusionReport, this insert carries no subscriber ID and sets the
    /// outcome columns directly.
    /// </summary>
    private static object RealDiffusionReport_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.RealDiffusionReport.ReportFileID.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.KeyID.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.XmlFileName.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.PdfFileName.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.State.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.Description.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionReport, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Resets the report row keyed by InputParams[0] to State None with null Date and Description,
    /// ignoring other input.
    /// </summary>
    private static object RealDiffusionReport_Reset(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.RealDiffusionReport.State.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.Description.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = {
        DiffusionState.DataType.None,
        null,
        null,
      };
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionReport, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Writes caller-supplied Date, State and Description to the report row; layout is [key, Date,
    /// State, Description].
    /// </summary>
    private static object RealDiffusionReport_Diffusion(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.RealDiffusionReport.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.State.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.Description.FieldName
      };
      object key = InputParams [0];
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionReport, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Rewrites all seven columns that RealDiffusionReport_Insert sets, with the key first: [key,
    /// reportFileId, keyId, xmlName, pdfName, date, state, description].
    /// </summary>
    private static object RealDiffusionReport_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.RealDiffusionReport.ReportFileID.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.KeyID.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.XmlFileName.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.PdfFileName.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.State.FieldName,
        InfoDiffusionIntf.RealDiffusionReport.Description.FieldName,
      };
      object key = InputParams [0];
      // An input of length 8 yields seven values aligned with the seven names above.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionReport, updPropNames, updParams, key, true);
    }

    private static object RealDiffusionReport_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Removes the report row keyed by InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionReport, InputParams [0], true);
    }

    #endregion // RealDiffusionReport

    #region SubscriberReport

    /// <summary>
    /// Links a subscriber to a report definition: InputParams[0] is the subscriber ID and
    /// InputParams[1] the report file ID.
    /// </summary>
    private static object SubscriberReport_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.SubscriberReport.SubscriberID.FieldName,
        InfoDiffusionIntf.SubscriberReport.ReportFileID.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.SubscriberReport, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Removes the subscriber-report link keyed by InputParams[0].
    /// </summary>
    private static object SubscriberReport_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.SubscriberReport, InputParams [0], true);
    }

    #endregion // SubscriberReport

    #region SubscriberXml

    /// <summary>
    /// Links a subscriber to an XML file definition: subscriber ID first, XML file ID second.
    /// </summary>
    private static object SubscriberXml_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.SubscriberXml.SubscriberID.FieldName,
        InfoDiffusionIntf.SubscriberXml.XmlFileID.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.SubscriberXml, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Removes the subscriber-XML link keyed by InputParams[0].
    /// </summary>
    private static object SubscriberXml_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.SubscriberXml, InputParams [0], true);
    }

    #endregion // SubscriberXml

    #region ReportFile

    /// <summary>
    /// Nine positional values describing a report source: Order, Name, Table, KeyField, FileField,
    /// ReportField, NameField, Directory and FileCatalogID. SQL is not among them; ReportFile_SQL
    /// sets it on its own.
    /// </summary>
    private static object ReportFile_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.ReportFile.Order.FieldName,
        InfoDiffusionIntf.ReportFile.Name.FieldName,
        InfoDiffusionIntf.ReportFile.Table.FieldName,
        InfoDiffusionIntf.ReportFile.KeyField.FieldName,
        InfoDiffusionIntf.ReportFile.FileField.FieldName,
        InfoDiffusionIntf.ReportFile.ReportField.FieldName,
        InfoDiffusionIntf.ReportFile.NameField.FieldName,
        InfoDiffusionIntf.ReportFile.Directory.FieldName,
        InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.ReportFile, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Rewrites the same nine columns as the insert, with the key placed before them in
    /// InputParams.
    /// </summary>
    private static object ReportFile_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.ReportFile.Order.FieldName,
        InfoDiffusionIntf.ReportFile.Name.FieldName,
        InfoDiffusionIntf.ReportFile.Table.FieldName,
        InfoDiffusionIntf.ReportFile.KeyField.FieldName,
        InfoDiffusionIntf.ReportFile.FileField.FieldName,
        InfoDiffusionIntf.ReportFile.ReportField.FieldName,
        InfoDiffusionIntf.ReportFile.NameField.FieldName,
        InfoDiffusionIntf.ReportFile.Directory.FieldName,
        InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName,
      };
      object key = InputParams [0];
      // An input of length 10 gives nine values, input indexes 1 to 9.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.ReportFile, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Removes the report definition keyed by InputParams[0].
    /// </summary>
    private static object ReportFile_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.ReportFile, InputParams [0], true);
    }

    /// <summary>
    /// Writes only the SQL column of an existing report definition. Callers send [key, sqlText];
    /// that pair becomes one update value matched to the single SQL name.
    /// </summary>
    private static object ReportFile_SQL(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = new string [] {
          InfoDiffusionIntf.ReportFile.SQL.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.ReportFile, updPropNames, updParams, key, true);
    }

    #endregion // ReportFile

    #region TriggerMonitor

    /// <summary>
    /// Three values in order: TriggerConfigID, KeyValue and Date. State and Description are not
    /// inserted here; TriggerMonitor_Update sets them.
    /// </summary>
    private static object TriggerMonitor_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.TriggerMonitor.TriggerConfigID.FieldName,
        InfoDiffusionIntf.TriggerMonitor.KeyValue.FieldName,
        InfoDiffusionIntf.TriggerMonitor.Date.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.TriggerMonitor, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Writes caller-supplied Date, State and Description, laid out as [key, Date, State,
    /// Description].
    /// </summary>
    private static object TriggerMonitor_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.TriggerMonitor.Date.FieldName,
        InfoDiffusionIntf.TriggerMonitor.State.FieldName,
        InfoDiffusionIntf.TriggerMonitor.Description.FieldName,
      };
      object key = InputParams [0];
      // Key removed; an input of length 4 yields three values aligned with the three names.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.TriggerMonitor, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Removes the monitor row keyed by InputParams[0].
    /// </summary>
    private static object TriggerMonitor_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.TriggerMonitor, InputParams [0], true);
    }

    /// <summary>
    /// Only InputParams[0] is taken from the caller. DateTime.Now gives the server's local time,
    /// not UTC.
    /// </summary>
    private static object TriggerMonitor_Reset(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.TriggerMonitor.Date.FieldName,
        InfoDiffusionIntf.TriggerMonitor.State.FieldName,
        InfoDiffusionIntf.TriggerMonitor.Description.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = {
        DateTime.Now,
        DiffusionState.DataType.None,
        null,
        null,
      };
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.TriggerMonitor, updPropNames, updParams, key, true);
    }

    #endregion // TriggerMonitor

    #region RealDiffusionJpeg

    /// <summary>
    /// Six values in order: JPEG file ID, KeyID, FileName, Date, State and Description. There is no
    /// subscriber ID, unlike DiffusionJpeg.
    /// </summary>
    private static object RealDiffusionJpeg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.RealDiffusionJpeg.JpegFileID.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.KeyID.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.FileName.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.State.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.Description.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionJpeg, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Resets the JPEG row keyed by InputParams[0] to State None with null Date and Description.
    /// </summary>
    private static object RealDiffusionJpeg_Reset(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.RealDiffusionJpeg.State.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.Description.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = {
        DiffusionState.DataType.None,
        null,
        null,
      };
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionJpeg, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Rewrites all six columns that RealDiffusionJpeg_Insert sets, with the key first: [key,
    /// jpegFileId, keyId, fileName, date, state, description].
    /// </summary>
    private static object RealDiffusionJpeg_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.RealDiffusionJpeg.JpegFileID.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.KeyID.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.FileName.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.State.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.Description.FieldName,
      };
      object key = InputParams [0];
      // An input of length 7 gives six values aligned with the six names.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionJpeg, updPropNames, updParams, key, true);
    }

    private static object RealDiffusionJpeg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Removes the JPEG row keyed by InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionJpeg, InputParams [0], true);
    }

    /// <summary>
    /// Writes caller-supplied Date, State and Description after the key, in that order.
    /// </summary>
    private static object RealDiffusionJpeg_Diffusion(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.RealDiffusionJpeg.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.State.FieldName,
        InfoDiffusionIntf.RealDiffusionJpeg.Description.FieldName
      };
      object key = InputParams [0];
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionJpeg, updPropNames, updParams, key, true);
    }

    #endregion // RealDiffusionJpeg

    #region XmlFile

    /// <summary>
    /// Six values in order: Order, Name, Table, FileName, Directory and FileCatalogID. SQL is set
    /// separately through XmlFile_SQL.
    /// </summary>
    private static object XmlFile_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.XmlFile.Order.FieldName,
        InfoDiffusionIntf.XmlFile.Name.FieldName,
        InfoDiffusionIntf.XmlFile.Table.FieldName,
        InfoDiffusionIntf.XmlFile.FileName.FieldName,
        InfoDiffusionIntf.XmlFile.Directory.FieldName,
        InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.XmlFile, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Rewrites the same six columns as the insert, with the key first in InputParams.
    /// </summary>
    private static object XmlFile_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.XmlFile.Order.FieldName,
        InfoDiffusionIntf.XmlFile.Name.FieldName,
        InfoDiffusionIntf.XmlFile.Table.FieldName,
        InfoDiffusionIntf.XmlFile.FileName.FieldName,
        InfoDiffusionIntf.XmlFile.Directory.FieldName,
        InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName,
      };
      object key = InputParams [0];
      // An input of length 7 gives six values, input indexes 1 to 6.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.XmlFile, updPropNames, updParams, key, true);
    }

    private static object XmlFile_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Removes the XML file definition keyed by InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.XmlFile, InputParams [0], true);
    }

    /// <summary>
    /// Writes only the SQL column of an XML file definition; callers send [key, sqlText].
    /// </summary>
    private static object XmlFile_SQL(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = new string [] {
          InfoDiffusionIntf.XmlFile.SQL.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.XmlFile, updPropNames, updParams, key, true);
    }

    #endregion // XmlFile

    #region RealDiffusionXml

    /// <summary>
    /// Only subscriber ID and XML file ID are inserted, whereas the JPEG and report variants start
    /// from a file ID plus KeyID and file names.
    /// </summary>
    private static object RealDiffusionXml_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.RealDiffusionXml.SubscriberID.FieldName,
        InfoDiffusionIntf.RealDiffusionXml.XmlFileID.FieldName,

      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionXml, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Resets the XML row keyed by InputParams[0] to State None with null Date and Description.
    /// </summary>
    private static object RealDiffusionXml_Reset(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.RealDiffusionXml.State.FieldName,
        InfoDiffusionIntf.RealDiffusionXml.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionXml.Description.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = {
        DiffusionState.DataType.None,
        null,
        null,
      };
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionXml, updPropNames, updParams, key, true);
    }

    /// <summary>
    /// Layout is [key, Date, State, Description], matched by position after the key is removed.
    /// </summary>
    private static object RealDiffusionXml_Diffusion(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.RealDiffusionXml.Date.FieldName,
        InfoDiffusionIntf.RealDiffusionXml.State.FieldName,
        InfoDiffusionIntf.RealDiffusionXml.Description.FieldName
      };
      object key = InputParams [0];
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionXml, updPropNames, updParams, key, true);
    }

    private static object RealDiffusionXml_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Removes the XML row keyed by InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.RealDiffusionXml, InputParams [0], true);
    }

    private static object RealDiffusionXml_CreateFrom(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      return null;
    }

    #endregion // RealDiffusionXml

    #region JpegFile

    /// <summary>
    /// Nine positional values describing an image source: Order, Name, Table, KeyField, FileField,
    /// ImageField, NameField, Directory and FileCatalogID. This mirrors ReportFile with ImageField
    /// in place of ReportField.
    /// </summary>
    private static object JpegFile_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] insPropNames = {
        InfoDiffusionIntf.JpegFile.Order.FieldName,
        InfoDiffusionIntf.JpegFile.Name.FieldName,
        InfoDiffusionIntf.JpegFile.Table.FieldName,
        InfoDiffusionIntf.JpegFile.KeyField.FieldName,
        InfoDiffusionIntf.JpegFile.FileField.FieldName,
        InfoDiffusionIntf.JpegFile.ImageField.FieldName,
        InfoDiffusionIntf.JpegFile.NameField.FieldName,
        InfoDiffusionIntf.JpegFile.Directory.FieldName,
        InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName,
      };
      return CommonImpl.Insert((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.JpegFile, insPropNames, InputParams, true);
    }

    /// <summary>
    /// Rewrites the same nine columns as the insert, with the key first in InputParams.
    /// </summary>
    private static object JpegFile_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = {
        InfoDiffusionIntf.JpegFile.Order.FieldName,
        InfoDiffusionIntf.JpegFile.Name.FieldName,
        InfoDiffusionIntf.JpegFile.Table.FieldName,
        InfoDiffusionIntf.JpegFile.KeyField.FieldName,
        InfoDiffusionIntf.JpegFile.FileField.FieldName,
        InfoDiffusionIntf.JpegFile.ImageField.FieldName,
        InfoDiffusionIntf.JpegFile.NameField.FieldName,
        InfoDiffusionIntf.JpegFile.Directory.FieldName,
        InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName,
      };
      object key = InputParams [0];
      // An input of length 10 gives nine values aligned with the nine names.
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.JpegFile, updPropNames, updParams, key, true);
    }

    private static object JpegFile_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Removes the JPEG file definition keyed by InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.JpegFile, InputParams [0], true);
    }

    /// <summary>
    /// Writes only the SQL column of a JPEG file definition; callers send [key, sqlText], and the
    /// text becomes the single update value.
    /// </summary>
    private static object JpegFile_SQL(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      string[] updPropNames = new string [] {
          InfoDiffusionIntf.JpegFile.SQL.FieldName,
      };
      object key = InputParams [0];
      object[] updParams = new object [InputParams.Length - 1];
      for (int i = 0; i < updParams.Length; i++)
        updParams [i] = InputParams [i + 1];
      return CommonImpl.Update((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode, InfoDiffusionIntf.JpegFile, updPropNames, updParams, key, true);
    }
    #endregion // JpegFile

    #endregion // Private Methods
  }
}
