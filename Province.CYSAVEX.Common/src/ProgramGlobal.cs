/*
 * Sets up the WinForm client once at startup and holds a print frame type that adds nothing to its
 * base. Start writes only into static globals of the framework libraries. It sets the mode flags,
 * creates the local and remote connections by reflection from configured types, and may load a
 * module image file. It then registers database implementations, report design and preview types,
 * export filters and the three VRS sport modules. Code that reads these registries depends on
 * Start having run first.
 */
using System;

using System.IO;
using System.Diagnostics;

using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Report;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.InfoDiffusion.Database;
using Province.CYSAVEX.Security.Database;
using Game.Report.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.GameResult.Database;
using Province.CYSAVEX.Medal.Database;
using Province.CYSAVEX.Stat.Database;
using Province.CYSAVEX.YearStat.Database;

using AT = Province.VRS.AT.Database.VRS_AT_Impl;
using SW = Province.VRS.SW.Database.VRS_SW_Impl;
using TK = Province.VRS.TK.Database.VRS_TK_Impl;

namespace Province.CYSAVEX.Common
{
    /// <summary>
    /// 程序的全局实施类
    /// </summary>
    public static class ProgramGlobal
    {
        /// <summary>
        /// 系统全局实施程序启动方法
        /// </summary>
        public static void Start()
        {
            //Application
            FrameworkGlobal.VersionType = VersionType.DataType.Network;
            // The version and application type are set first, before any connection or registry
            // setup that follows.
            FrameworkGlobal.ApplicationType = ApplicationType.DataType.WinForm;
            //数据库常量
            GlobalDatabase.LocalConnection = (WSConnection)FrameworkGlobal.LocalConnectionType.Assembly.CreateInstance(FrameworkGlobal.LocalConnectionType.FullName);
            // Both connections are built with Assembly.CreateInstance, so each configured type
            // needs a public parameterless constructor and must derive from WSConnection, or the
            // cast throws and startup stops.
            GlobalDatabase.RemoteConnection = (WSConnection)FrameworkGlobal.RemoveConnectionType.Assembly.CreateInstance(FrameworkGlobal.RemoveConnectionType.FullName);
            // The role of each connection is set here, since the reflected instances are otherwise
            // alike.
            GlobalDatabase.LocalConnection.ConnectionType = ConnectionInfo.ConnectionType.Local;
            GlobalDatabase.RemoteConnection.ConnectionType = ConnectionInfo.ConnectionType.Remote;
            // Only the local connection loads its config file here; the remote connection is left
            // as created.
            GlobalDatabase.LocalConnection.LoadConfigFile();
            //图标存放文件
            if (!Debugger.IsAttached)
            {
                // The image file is looked up only when no debugger is attached. Under a debugger
                // the module image name keeps whatever value it already had.
                EnterpriseGlobal.ModuleImageFileName = Path.Combine(GlobalDatabase.Config_FilePath, "Province.CYSAVEX.Image");
                // A missing image file is skipped without error, and startup goes on without the
                // images.
                if (File.Exists(EnterpriseGlobal.ModuleImageFileName))
                    EnterpriseGlobal.ModuleImageManage.LoadFromFile(EnterpriseGlobal.ModuleImageFileName);
            }
            // Printing creates CYSAVEXPrintDataFrame, which keeps the base report data loading
            // unchanged.
            FrameworkGlobal.PrintFrameType = typeof(CYSAVEXPrintDataFrame);
            //数据库实施
            SecurityIntf.Register();
            // Each implementation registers itself into the database layer. Every call runs
            // unconditionally and in this fixed order.
            SecurityImpl.Register();
            CYSAVEXSecurityImpl.Register();
            ReportImpl.Register();
            FoundationImpl.Register();
            GameManageImpl.Register();
            RegistrationImpl.Register();
            GameEntryImpl.Register();
            GameGatherImpl.Register();
            GameScheduleImpl.Register();
            GameResultImpl.Register();
            GameMedalImpl.Register();
            GameStatImpl.Register();
            InfoDiffusionImpl.Register();
            GameYearStatImpl.Register();

            //辅助工具包
            EnterpriseGlobal.Assemblys.Load(AppDomain.CurrentDomain, new String[] { "Synelix", "Game", "Province" }, true);

            #region IDF
            //IDF
            DatabaseServer.IDFImplType = typeof(Synelix.InfoDiffusion.Database.SynelixIDFImpl);
            // The IDF implementation type is set before IDF is switched on.
            DatabaseServer.IDFActive = true;
            #endregion

            #region Report Design & Preview
            //Design & Preview
            ReportGlobal.ReportEnvironment.ReportDesignFormType   = typeof(Synelix.Report.Design.ReportDesignForm);
            // These four types are stored for the report library to create later; nothing is built
            // here.
            ReportGlobal.ReportEnvironment.ReportPreviewFormType  = typeof(Synelix.Report.Design.ReportPreviewForm);
            ReportGlobal.ReportEnvironment.ReportCompilerType     = typeof(Synelix.Report.Design.DesignCompiler);
            ReportGlobal.ReportEnvironment.ReportPreviewType      = typeof(Synelix.Report.Preview.DesignPreviewReport);
            //registry
            ReportGlobal.FilterRegistry.Add(typeof(Synelix.Report.Filter.Excel.ExcelFilter), "ExcelFilter", "Excel文档", "xls", Synelix.Report.Filter.Excel.ExcelFilterRegisterImage.Key);
            // Each export filter is added with a key, a display name, a file extension and an
            // image key. Four are registered: Excel, Word, HTML and PDF.
            ReportGlobal.FilterRegistry.Add(typeof(Synelix.Report.Filter.Word.WordFilter), "WordFilter", "Word文档", "doc", Synelix.Report.Filter.Word.WordFilterRegisterImage.Key);
            ReportGlobal.FilterRegistry.Add(typeof(Synelix.Report.Filter.HTML.HTMLFilter), "HTMLFilter", "HTML文档", "html", Synelix.Report.Filter.HTML.HTMLFilterRegisterImage.Key);
            ReportGlobal.FilterRegistry.Add(typeof(Synelix.Report.Filter.PDF.PDFFilter), "PDFFilter", "PDF文档", "pdf", Synelix.Report.Filter.PDF.PDFFilterRegisterImage.Key);
            #endregion

            #region VRS
            // The AT, SW and TK database implementations are registered before their competitor
            // windows below.
            AT.Register();
            SW.Register();
            TK.Register();
            #endregion


            // The keys "AT", "SW" and "TK" pair each competitor window type with its matching VRS
            // implementation registered above.
            Province.CYSAVEX.Gather.Database.GatherGlobal.CompetitorModuleRegistry.Registry(typeof(Province.VRS.AT.Win.ATCompetitorFrameWin), "AT");

            Province.CYSAVEX.Gather.Database.GatherGlobal.CompetitorModuleRegistry.Registry(typeof(Province.VRS.SW.Win.SWCompetitorFrameWin), "SW");

            Province.CYSAVEX.Gather.Database.GatherGlobal.CompetitorModuleRegistry.Registry(typeof(Province.VRS.TK.Win.TKCompetitorFrameWin), "TK");
            
        }
    }

    public class CYSAVEXPrintDataFrame : Game.Report.Win.PrintDataFrame
    {
        /// <summary>
        /// Passes the data set frame straight to the base print frame, with no extra state.
        /// </summary>
        public CYSAVEXPrintDataFrame(BSDataSetFrame frame)
            : base(frame)
        {
        }

        public override void LoadReportDataSet(Synelix.Report.GridReport Report)
        {
            // The override only calls the base, so report data loading behaves exactly as in
            // PrintDataFrame.
            base.LoadReportDataSet(Report);
        }
    }
}
