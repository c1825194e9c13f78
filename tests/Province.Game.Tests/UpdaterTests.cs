/*
 * Runs the updater exe from a fresh temporary folder under mono and checks the folder afterwards.
 * The exe is given one argument naming the program to start. One test checks a full update: the
 * files under update/ replace or join the installed files, the update folder is removed, and the
 * named script runs. The other makes one target file impossible to write, then checks that update/
 * is kept and that the file's name shows up in the log.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Province.Game.Tests
{
    public class UpdaterTests
    {
        [Fact]
        public void CopiesUpdateFolderOverInstalledFilesAndStartsTheProgram()
        {
            // A new GUID in the name keeps runs from sharing a folder.
            string dir = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "update"));
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Province.Game.TALBERIO.MIVETOR.exe");
            File.Copy(exe, Path.Combine(dir, Path.GetFileName(exe)));
            File.WriteAllText(Path.Combine(dir, "data.txt"), "old");
            File.WriteAllText(Path.Combine(dir, "update", "data.txt"), "new");
            File.WriteAllText(Path.Combine(dir, "update", "added.txt"), "added");
            // The program to start: a script that leaves a mark, named by the first argument.
            File.WriteAllText(Path.Combine(dir, "start.sh"), "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
            // The script needs the execute bit so that it can be started as a program.
            Process.Start("chmod", "+x " + Path.Combine(dir, "start.sh")).WaitForExit();

            // The exe is copied into the temporary folder and run from there, so its own folder is
            // the one that holds update/.
            var run = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, Path.GetFileName(exe)) + "\" start.sh") { UseShellExecute = false });
            Assert.True(run.WaitForExit(60000));

            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "data.txt")));
            Assert.Equal("added", File.ReadAllText(Path.Combine(dir, "added.txt")));
            Assert.False(Directory.Exists(Path.Combine(dir, "update")));
            // The started script may run after the updater exits, so the test polls for its mark
            // for up to 100 × 100 ms = 10 s.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "started")); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.True(File.Exists(Path.Combine(dir, "started")));
            // The folder is removed only when every assertion passed.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void KeepsTheUpdateFolderAndLogsWhenAFileCannotBeCopied()
        {
            string dir = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "update"));
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Province.Game.TALBERIO.MIVETOR.exe");
            File.Copy(exe, Path.Combine(dir, Path.GetFileName(exe)));
            File.WriteAllText(Path.Combine(dir, "update", "data.txt"), "new");
            // The installed data.txt is a link into a folder that is gone, so it can't be written.
            Process.Start("ln", "-s " + Path.Combine(dir, "gone", "data.txt") + " " + Path.Combine(dir, "data.txt")).WaitForExit();

            // none.sh names no file in the folder; this test checks only the update folder and the
            // log.
            var run = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, Path.GetFileName(exe)) + "\" none.sh") { UseShellExecute = false });
            Assert.True(run.WaitForExit(60000));

            // update/data.txt still holds "new", which shows the update folder was not removed
            // after the copy failed.
            Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "update", "data.txt")));
            Assert.Contains("data.txt", File.ReadAllText(Path.Combine(dir, "Province.CYSAVEX.MIVETOR.Log")));
            Directory.Delete(dir, true);
        }
    }
}
