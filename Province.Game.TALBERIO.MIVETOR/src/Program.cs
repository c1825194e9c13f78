/*
 * Copies files staged in an "update" folder beside the executable over the installed files, then
 * starts another program from the same folder. The copy runs first, so the launched program sees
 * the new files. The StringBuilder gathers error messages from the copy and cleanup steps. Whether
 * it is empty decides if the update folder is deleted or a log is written. The launch happens
 * whether or not the update succeeded.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Province.Game.TALBERIO.MIVETOR
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Collects error messages; an empty builder after the loop means every copy succeeded.
            StringBuilder sb = new StringBuilder();
            try
            {
                string updateDir = System.IO.Path.Combine(dir, "update");
                if (System.IO.Directory.Exists(updateDir))
                {
                    DirectoryInfo updateDirInfo = new DirectoryInfo(updateDir);
                    // Only files are listed, so empty subfolders in the update folder are not
                    // recreated.
                    FileInfo[] newFiles = updateDirInfo.GetFiles("*", SearchOption.AllDirectories);
                    foreach (FileInfo fileInfo in newFiles)
                    {
                        try
                        {
                            // Files of subfolders go to the same subfolders of the installed
                            // files, and existing installed files are overwritten. A failing file
                            // is recorded and the loop moves on to the rest.
                            string target = System.IO.Path.Combine(dir, fileInfo.FullName.Substring(updateDirInfo.FullName.Length + 1));
                            // For update\data\a.dll the relative part is data\a.dll, so a missing
                            // data subfolder is created under the base folder first.
                            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target));
                            System.IO.File.Copy(fileInfo.FullName, target, true);
                        }
                        catch (Exception e)
                        {
                            sb.AppendLine(e.Message);
                        }
                    }
                    try
                    {
                        // Recursive delete removes the folder and any subfolders, only when every
                        // copy succeeded; otherwise the folder is kept and the failures are logged.
                        if (sb.Length == 0)
                        {
                            Directory.Delete(updateDir, true);
                        }
                        else
                        {
                            // The log file is overwritten on each run that has failures.
                            System.IO.File.WriteAllLines(System.IO.Path.Combine(dir, "Province.CYSAVEX.MIVETOR.Log"), new string[] { sb.ToString() });
                        }
                    }
                    catch (Exception e)
                    {
                        sb.AppendLine(e.Message);
                    }
                }
            }
            catch (Exception)
            {
                // Reached when, for example, listing the update folder throws; the log gets
                // whatever messages were gathered before that.
                System.IO.File.WriteAllLines(System.IO.Path.Combine(dir, "Province.CYSAVEX.MIVETOR.Log"), new string[] { sb.ToString() });
            }

            {
                string process = "Province.Game.MIVETOR.exe";
                // The first argument replaces the default program name; Path.Combine keeps a
                // rooted argument as given and resolves a relative one against the base folder.
                if (args != null && args.Length > 0)
                {
                    process = args[0];
                }
                process = System.IO.Path.Combine(dir, process);
                {
                    // A missing program is skipped without any error, and Main returns without
                    // waiting for a started one.
                    if (System.IO.File.Exists(process))
                    {
                        Process myProcess = new Process();
                        myProcess.StartInfo.FileName = System.IO.Path.Combine(dir, process);
                        myProcess.Start();
                    }
                }
            }
        }
    }
}
