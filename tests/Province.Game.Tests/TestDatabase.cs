using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The tests share the program's static state (GlobalDatabase.LocalConnection) and Mono's WinForms,
// which fails (crashes in native drawing code) when windows of two tests run on two threads at once:
// one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameTests
{
    /// <summary>
    /// The database the tests need: db/start-db.sh (starts MariaDB and loads the schema; harmless
    /// when it runs), then db/make-settings.sh, which writes the program's settings file beside the
    /// program (the test output folder) when it is missing. Run once a test run, before the
    /// program's start sequence reads that file.
    /// </summary>
    public static class TestDatabase
    {
        private static bool FReady;
        private static readonly object FLock = new object();

        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (dir != null && !File.Exists(Path.Combine(dir, "db", "start-db.sh")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }
                Assert.True(dir != null, "db/start-db.sh not found above " + AppDomain.CurrentDomain.BaseDirectory);
                return dir;
            }
        }

        public static void EnsureReady()
        {
            lock (FLock)
            {
                if (FReady)
                    return;
                string root = RepoRoot;
                Run(Path.Combine(root, "db", "start-db.sh"), "");
                Run(Path.Combine(root, "db", "make-settings.sh"), "\"" + AppDomain.CurrentDomain.BaseDirectory + "\"");
                FReady = true;
            }
        }

        private static void Run(string script, string arguments)
        {
            var info = new ProcessStartInfo("bash", "\"" + script + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(180000), script + " did not finish");
                Assert.True(process.ExitCode == 0, script + " failed: " + output);
            }
        }
    }
}
