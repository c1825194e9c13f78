/*
 * Central registry for the module. Each static property creates one accessor object per database
 * table the first time it is read, then hands out that same object. Other code uses these
 * accessors to get table and column names, for example InfoDiffusionIntf.Subscriber.TableName or
 * InfoDiffusionIntf.Subscriber.ID.FieldName. The class also holds the module's display constants,
 * a settable grant-code string for each accessor, and the event-name strings grouped by table and
 * operation. Nothing here clears the backing fields, so an accessor stays cached for the life of
 * the process once it is built.
 */
using System;

namespace Synelix.InfoDiffusion.Database
{
  public static class InfoDiffusionIntf
  {
    /// <summary>
    /// Holds one grant-code string for each table accessor below, with matching names. The setters
    /// are public and nothing here assigns them, so each one reads null until other code sets it.
    /// </summary>
    public static class GrantCode
    {
        public static String FileCatalog { get; set; }
        public static String XmlFile { get; set; }
        public static String JpegFile { get; set; }
        public static String ReportFile { get; set; }
        public static String Subscriber { get; set; }
        public static String SubscriberXml { get; set; }
        public static String SubscriberJpeg { get; set; }
        public static String SubscriberReport { get; set; }
        public static String DiffusionXml { get; set; }
        public static String DiffusionJpeg { get; set; }
        public static String DiffusionReport { get; set; }
        public static String RealDiffusionXml { get; set; }
        public static String RealDiffusionJpeg { get; set; }
        public static String RealDiffusionReport { get; set; }
        public static String TriggerConfig { get; set; }
        public static String TriggerMonitor { get; set; }
    }
    
    /// <summary>
    /// 模块常量定义
    /// </summary>
    public const String Caption = "信息分发接口";
    /// <summary>
    /// These are const, so their values are copied into every assembly compiled against them.
    /// Changing one means those callers must be rebuilt to see the new text.
    /// </summary>
    public const String ModuleName = "IDF";
    public const String Diffustion = "订单分发";
    public const String RealDiffustion = "实时分发";
    public const String Trigger = "触发器";
    
    /// <summary>
    /// Event names follow the pattern Table_Operation, and each value is spelled exactly like its
    /// identifier. This lets a name be compared or logged as plain text; renaming an identifier
    /// without its string would break that match.
    /// </summary>
    public static class Events
    {
        /// <summary>
        /// Plain master-data tables such as FileCatalog, the Subscriber tables and TriggerConfig
        /// have only Insert, Update and Delete.
        /// </summary>
        public const String FileCatalog_Insert = "FileCatalog_Insert";
        public const String FileCatalog_Update = "FileCatalog_Update";
        public const String FileCatalog_Delete = "FileCatalog_Delete";
        public const String XmlFile_Insert = "XmlFile_Insert";
        public const String XmlFile_Update = "XmlFile_Update";
        public const String XmlFile_Delete = "XmlFile_Delete";
        /// <summary>
        /// The three file tables, XmlFile, JpegFile and ReportFile, add an _SQL event to the usual
        /// three operations.
        /// </summary>
        public const String XmlFile_SQL = "XmlFile_SQL";
        public const String JpegFile_Insert = "JpegFile_Insert";
        public const String JpegFile_Update = "JpegFile_Update";
        public const String JpegFile_Delete = "JpegFile_Delete";
        public const String JpegFile_SQL = "JpegFile_SQL";
        public const String ReportFile_Insert = "ReportFile_Insert";
        public const String ReportFile_Update = "ReportFile_Update";
        public const String ReportFile_Delete = "ReportFile_Delete";
        public const String ReportFile_SQL = "ReportFile_SQL";
        public const String Subscriber_Insert = "Subscriber_Insert";
        public const String Subscriber_Update = "Subscriber_Update";
        public const String Subscriber_Delete = "Subscriber_Delete";
        public const String SubscriberXml_Insert = "SubscriberXml_Insert";
        public const String SubscriberXml_Update = "SubscriberXml_Update";
        public const String SubscriberXml_Delete = "SubscriberXml_Delete";
        public const String SubscriberJpeg_Insert = "SubscriberJpeg_Insert";
        public const String SubscriberJpeg_Update = "SubscriberJpeg_Update";
        public const String SubscriberJpeg_Delete = "SubscriberJpeg_Delete";
        public const String SubscriberReport_Insert = "SubscriberReport_Insert";
        public const String SubscriberReport_Update = "SubscriberReport_Update";
        public const String SubscriberReport_Delete = "SubscriberReport_Delete";
        public const String DiffusionXml_Insert = "DiffusionXml_Insert";
        /// <summary>
        /// The Diffusion and RealDiffusion tables have no Update event; they have Reset and
        /// Diffusion alongside Insert and Delete instead.
        /// </summary>
        public const String DiffusionXml_Reset = "DiffusionXml_Reset";
        public const String DiffusionXml_Diffusion = "DiffusionXml_Diffusion";
        public const String DiffusionXml_Delete = "DiffusionXml_Delete";
        public const String DiffusionJpeg_Insert = "DiffusionJpeg_Insert";
        public const String DiffusionJpeg_Reset = "DiffusionJpeg_Reset";
        public const String DiffusionJpeg_Diffusion = "DiffusionJpeg_Diffusion";
        public const String DiffusionJpeg_Delete = "DiffusionJpeg_Delete";
        public const String DiffusionReport_Insert = "DiffusionReport_Insert";
        public const String DiffusionReport_Reset = "DiffusionReport_Reset";
        public const String DiffusionReport_Diffusion = "DiffusionReport_Diffusion";
        public const String DiffusionReport_Delete = "DiffusionReport_Delete";
        public const String RealDiffusionXml_Insert = "RealDiffusionXml_Insert";
        public const String RealDiffusionXml_Reset = "RealDiffusionXml_Reset";
        public const String RealDiffusionXml_Diffusion = "RealDiffusionXml_Diffusion";
        public const String RealDiffusionXml_Delete = "RealDiffusionXml_Delete";
        /// <summary>
        /// CreateFrom exists only for RealDiffusionXml; the Jpeg and Report versions of
        /// RealDiffusion have no such event.
        /// </summary>
        public const String RealDiffusionXml_CreateFrom = "RealDiffusionXml_CreateFrom";
        public const String RealDiffusionJpeg_Insert = "RealDiffusionJpeg_Insert";
        public const String RealDiffusionJpeg_Reset = "RealDiffusionJpeg_Reset";
        public const String RealDiffusionJpeg_Diffusion = "RealDiffusionJpeg_Diffusion";
        public const String RealDiffusionJpeg_Delete = "RealDiffusionJpeg_Delete";
        public const String RealDiffusionReport_Insert = "RealDiffusionReport_Insert";
        public const String RealDiffusionReport_Reset = "RealDiffusionReport_Reset";
        public const String RealDiffusionReport_Diffusion = "RealDiffusionReport_Diffusion";
        public const String RealDiffusionReport_Delete = "RealDiffusionReport_Delete";
        public const String TriggerConfig_Insert = "TriggerConfig_Insert";
        public const String TriggerConfig_Update = "TriggerConfig_Update";
        public const String TriggerConfig_Delete = "TriggerConfig_Delete";
        public const String TriggerMonitor_Insert = "TriggerMonitor_Insert";
        public const String TriggerMonitor_Update = "TriggerMonitor_Update";
        public const String TriggerMonitor_Delete = "TriggerMonitor_Delete";
        /// <summary>
        /// TriggerMonitor is the only Trigger table with a Reset event in addition to Insert,
        /// Update and Delete.
        /// </summary>
        public const String TriggerMonitor_Reset = "TriggerMonitor_Reset";
    }
    
    /// <summary>
    /// Backing fields for the lazy accessors below. Each starts null and is filled on the first get
    /// of its property; every later read returns that same instance.
    /// </summary>
    private static FileCatalogIntf FFileCatalogIntf;
    private static XmlFileIntf FXmlFileIntf;
    private static JpegFileIntf FJpegFileIntf;
    private static ReportFileIntf FReportFileIntf;
    private static SubscriberIntf FSubscriberIntf;
    private static SubscriberXmlIntf FSubscriberXmlIntf;
    private static SubscriberJpegIntf FSubscriberJpegIntf;
    private static SubscriberReportIntf FSubscriberReportIntf;
    private static DiffusionXmlIntf FDiffusionXmlIntf;
    private static DiffusionJpegIntf FDiffusionJpegIntf;
    private static DiffusionReportIntf FDiffusionReportIntf;
    private static RealDiffusionXmlIntf FRealDiffusionXmlIntf;
    private static RealDiffusionJpegIntf FRealDiffusionJpegIntf;
    private static RealDiffusionReportIntf FRealDiffusionReportIntf;
    private static TriggerConfigIntf FTriggerConfigIntf;
    private static TriggerMonitorIntf FTriggerMonitorIntf;
    
    /// <summary>
    /// Every accessor property follows the same pattern: check the field, create the object only if
    /// it is still null, then return the stored one. To add a table, add a field and a property of
    /// this shape, and, to match the others, a GrantCode entry and event names.
    /// </summary>
    public static FileCatalogIntf FileCatalog
    {
      get
      {
        // This null check is what limits creation to once. The constructor runs only on the first
        // read, so any work it does is put off until the table is first used.
        if(FFileCatalogIntf == null)
        {
          FFileCatalogIntf = new FileCatalogIntf();
        }
        return FFileCatalogIntf;
      }
    }
    
    public static XmlFileIntf XmlFile
    {
      get
      {
        if(FXmlFileIntf == null)
        {
          FXmlFileIntf = new XmlFileIntf();
        }
        return FXmlFileIntf;
      }
    }
    
    public static JpegFileIntf JpegFile
    {
      get
      {
        if(FJpegFileIntf == null)
        {
          FJpegFileIntf = new JpegFileIntf();
        }
        return FJpegFileIntf;
      }
    }
    
    public static ReportFileIntf ReportFile
    {
      get
      {
        if(FReportFileIntf == null)
        {
          FReportFileIntf = new ReportFileIntf();
        }
        return FReportFileIntf;
      }
    }
    
    /// <summary>
    /// Supplies the table name and the column FieldName values that SubscriberInfo uses for its
    /// column list, its ID filter and its sort column.
    /// </summary>
    public static SubscriberIntf Subscriber
    {
      get
      {
        if(FSubscriberIntf == null)
        {
          FSubscriberIntf = new SubscriberIntf();
        }
        return FSubscriberIntf;
      }
    }
    
    public static SubscriberXmlIntf SubscriberXml
    {
      get
      {
        if(FSubscriberXmlIntf == null)
        {
          FSubscriberXmlIntf = new SubscriberXmlIntf();
        }
        return FSubscriberXmlIntf;
      }
    }
    
    public static SubscriberJpegIntf SubscriberJpeg
    {
      get
      {
        if(FSubscriberJpegIntf == null)
        {
          FSubscriberJpegIntf = new SubscriberJpegIntf();
        }
        return FSubscriberJpegIntf;
      }
    }
    
    public static SubscriberReportIntf SubscriberReport
    {
      get
      {
        if(FSubscriberReportIntf == null)
        {
          FSubscriberReportIntf = new SubscriberReportIntf();
        }
        return FSubscriberReportIntf;
      }
    }
    
    public static DiffusionXmlIntf DiffusionXml
    {
      get
      {
        if(FDiffusionXmlIntf == null)
        {
          FDiffusionXmlIntf = new DiffusionXmlIntf();
        }
        return FDiffusionXmlIntf;
      }
    }
    
    public static DiffusionJpegIntf DiffusionJpeg
    {
      get
      {
        if(FDiffusionJpegIntf == null)
        {
          FDiffusionJpegIntf = new DiffusionJpegIntf();
        }
        return FDiffusionJpegIntf;
      }
    }
    
    public static DiffusionReportIntf DiffusionReport
    {
      get
      {
        if(FDiffusionReportIntf == null)
        {
          FDiffusionReportIntf = new DiffusionReportIntf();
        }
        return FDiffusionReportIntf;
      }
    }
    
    /// <summary>
    /// The RealDiffusion accessors have their own backing fields, separate from the Diffusion ones,
    /// so the two groups never share an instance.
    /// </summary>
    public static RealDiffusionXmlIntf RealDiffusionXml
    {
      get
      {
        if(FRealDiffusionXmlIntf == null)
        {
          FRealDiffusionXmlIntf = new RealDiffusionXmlIntf();
        }
        return FRealDiffusionXmlIntf;
      }
    }
    
    public static RealDiffusionJpegIntf RealDiffusionJpeg
    {
      get
      {
        if(FRealDiffusionJpegIntf == null)
        {
          FRealDiffusionJpegIntf = new RealDiffusionJpegIntf();
        }
        return FRealDiffusionJpegIntf;
      }
    }
    
    public static RealDiffusionReportIntf RealDiffusionReport
    {
      get
      {
        if(FRealDiffusionReportIntf == null)
        {
          FRealDiffusionReportIntf = new RealDiffusionReportIntf();
        }
        return FRealDiffusionReportIntf;
      }
    }
    
    /// <summary>
    /// Supplies the table and column names that TriggerConfigInfo reads to build its query.
    /// </summary>
    public static TriggerConfigIntf TriggerConfig
    {
      get
      {
        if(FTriggerConfigIntf == null)
        {
          FTriggerConfigIntf = new TriggerConfigIntf();
        }
        return FTriggerConfigIntf;
      }
    }
    
    public static TriggerMonitorIntf TriggerMonitor
    {
      get
      {
        if(FTriggerMonitorIntf == null)
        {
          FTriggerMonitorIntf = new TriggerMonitorIntf();
        }
        return FTriggerMonitorIntf;
      }
    }
  }
}
