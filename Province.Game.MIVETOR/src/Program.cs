/*
 * Starts the Windows Forms entry-registration program. Main sets the framework limit level and
 * hands a factory for the master module to Start. Start fills in the framework and database
 * settings, the version info and the main form, then runs the message loop. Outside a debugger,
 * Start first installs the two exception handlers and wraps startup in a try/catch, so failures
 * appear as a warning dialog. Under a debugger the same steps run without them, and the window
 * title uses the short text instead. The handlers and the catch each build a dialog showing the
 * exception type and message.
 */
using System;
using System.Windows.Forms;
using Province.CYSAVEX.Common;
using Province.CYSAVEX.GameEntry.Win;
using Synelix.Enterprise;
using Synelix.Framework;

namespace Province.Game.MIVETOR
{
    #region 应用程序主接口类...
    /// <summary>
    /// The master module that Main's factory creates for Start. It adds nothing to its base class.
    /// </summary>
    public class MainModule : GameEntryManageModuleWin
    {
        public MainModule()
        {
        }
    }
    #endregion

    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            FrameworkGlobal.LimitLevel = Synelix.Framework.LimitLevel.DataType.Work;
            Start(() => new MainModule(), "Province.Game.MIVETOR", "年度赛事竞赛报名系统", "竞赛报名系统");
        }

        /// <summary>
        /// The start every program of the games office shares (this one, the game management and
        /// the entry administration): settings, grant codes, version, the main form with the given
        /// master module and the exception handlers. The limit level is set before the master module
        /// is made (here in Main, in the others by their createMasterModule).
        /// </summary>
        public static void Start(Func<BSModule> createMasterModule, string versionCode, string versionName, string shortText)
        {
            FrameworkGlobal.BusinessType = Synelix.Framework.BusinessType.DataType.BusinessType1;
            Synelix.Database.GlobalDatabase.Config_FilePath = Synelix.Enterprise.SysIO.GetApplicationPath(true);
            Synelix.Database.GlobalDatabase.Config_AppName = "Province.Game.Application.xml";
            Synelix.Database.GlobalDatabase.Config_FileName = "Province.Game.Database.xml";
            Synelix.Database.GlobalDatabase.Config_LogPath = Synelix.Database.GlobalDatabase.Config_FilePath;
            Synelix.Database.GlobalDatabase.Config_LogName = "Province.Game.Log";
            // Makes the enterprise layer read the same application config file as the database
            // layer.
            EnterpriseGlobal.AppConfigFileName = Synelix.Database.GlobalDatabase.Config_AppName;
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                // The mode and handlers must be set before any form exists. After that, exceptions
                // on the UI thread reach Application_ThreadException instead of the default error
                // dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                try
                {
                    // Visual styles and text rendering only take effect if they are set before the
                    // first window is created.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    GrantCode.InitGrantCode();
                    ProgramGlobal.Start();
                    Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Code = versionCode;
                    Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Name = versionName;
                    Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Number = 100;
                    var mainForm = new GameMIVETORMainForm();
                    mainForm.Text = versionName;
                    // The module must be created and set on the form before the tree view is bound
                    // to it in the next line.
                    mainForm.MasterModule = createMasterModule();
                    mainForm.TreeView.Module = mainForm.MasterModule;
                    mainForm.MasterModule.Caption = "未登录";
                    Application.Run(mainForm);
                }
                catch (Exception ex)
                {
                    string exStr;
                    // Avoids a doubled label. A message "X" becomes "错误信息:X", while a message that
                    // already starts with the label is shown as it is.
                    if (ex.Message.StartsWith("错误信息"))
                    {
                        exStr = ex.Message;
                    }
                    else
                    {
                        exStr = "错误信息:" + ex.Message;
                    }

                    string message = string.Format("错误类型:[{0}]\n{1}", ex.GetType().Name, exStr);
                    MessageBox.Show(message, "程序运行错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                GrantCode.InitGrantCode();
                ProgramGlobal.Start();
                Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Code = versionCode;
                Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Name = versionName;
                Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Number = 100;
                var mainForm = new GameMIVETORMainForm();
                // Under a debugger the title is the short text rather than the version name used
                // in the other branch.
                mainForm.Text = shortText;
                mainForm.MasterModule = createMasterModule();
                mainForm.TreeView.Module = mainForm.MasterModule;
                mainForm.MasterModule.Caption = "未登录";
                Application.Run(mainForm);
            }
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string exStr;
            // Uses the same label check as the startup catch block, so UI-thread errors look the
            // same as startup errors.
            if (e.Exception.Message.StartsWith("错误信息"))
            {
                exStr = e.Exception.Message;
            }
            else
            {
                exStr = "错误信息:" + e.Exception.Message;
            }

            string message = string.Format("错误类型:[{0}]\n{1}", e.Exception.GetType().Name, exStr);
            MessageBox.Show(message, "程序运行错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, so the cast can give null, and that case
            // gets the generic unknown-error message.
            Exception ex = e.ExceptionObject as Exception;
            if (!ReferenceEquals(ex, null))
            {
                // Unlike the other two paths, this always brackets the message and adds the label,
                // with no check for an existing one.
                string message = string.Format("错误类型:[{0}]\n错误信息:[{1}]", ex.GetType().Name, ex.Message);
                MessageBox.Show(message, "程序运行错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show("未知错误.", "程序运行错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
