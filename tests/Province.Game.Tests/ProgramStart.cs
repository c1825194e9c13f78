/*
 * Runs the program's start-up settings once per test run, under a lock, so the tests share one
 * configured local connection. It makes sure the database and settings file exist, then sets the
 * config paths and names. Then it starts the program globals and stamps the connection's version
 * info.
 */
using Synelix.Framework;

namespace GameTests
{
    /// <summary>
    /// The main program's start sequence (001 Program.Main before its window), run once a test run.
    /// </summary>
    public static class ProgramStart
    {
        /// <summary>
        /// Set only after every step succeeds, so if a step throws, the next call retries the whole
        /// sequence.
        /// </summary>
        private static bool FStarted;
        private static readonly object FLock = new object();

        public static void Run()
        {
            lock (FLock)
            {
                if (FStarted)
                    return;
                // Must come first: the settings file it writes is read by the config steps below.
                TestDatabase.EnsureReady();
                FrameworkGlobal.LimitLevel = LimitLevel.DataType.Work;
                FrameworkGlobal.BusinessType = BusinessType.DataType.BusinessType1;
                // The config folder is the program's folder, which is where make-settings.sh
                // writes the settings file.
                Synelix.Database.GlobalDatabase.Config_FilePath = Synelix.Enterprise.SysIO.GetApplicationPath(true);
                Synelix.Database.GlobalDatabase.Config_AppName = "Province.Game.Application.xml";
                Synelix.Database.GlobalDatabase.Config_FileName = "Province.Game.Database.xml";
                Synelix.Database.GlobalDatabase.Config_LogPath = Synelix.Database.GlobalDatabase.Config_FilePath;
                Synelix.Database.GlobalDatabase.Config_LogName = "Province.Game.Log";
                Synelix.Enterprise.EnterpriseGlobal.AppConfigFileName = Synelix.Database.GlobalDatabase.Config_AppName;
                Province.CYSAVEX.Common.GrantCode.InitGrantCode();
                Province.CYSAVEX.Common.ProgramGlobal.Start();
                Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Code = "Province.Game.MIVETOR";
                Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Name = "年度赛事竞赛报名系统";
                Synelix.Database.GlobalDatabase.LocalConnection.VersionInfo.Number = 100;
                // Marked last so that a partial start is never taken as done.
                FStarted = true;
            }
        }
    }
}
