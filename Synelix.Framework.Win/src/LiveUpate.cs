/*
 * Checks the running program's files against a list served by the connection and downloads the
 * ones that differ into an "update" folder under the application base directory. Start fetches an
 * XML list for ProgramName, compares each entry's length, last-write time and file version with
 * the local copy, and queues every mismatch or missing file. It then downloads each queued file,
 * inflates it, and writes it under the update folder. UpdateForm must be set before Start, since
 * every step reports progress through it. IsUnderDirectory filters out names that would resolve
 * outside either folder.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using Synelix.Enterprise.Zip;
using Synelix.Database;
using System.Collections.Generic;
using System.Xml;

namespace Synelix.Framework.Win
{
  /// <summary>
  /// 在线程序更新
  /// </summary>
  public class LiveUpate
  {
    /// <summary>
    /// 下载文件存放目录
    /// </summary>
    public const string UPDATE_PATH = "update";

    /// <summary>
    /// 需要更新的文件列表
    /// </summary>
    private List<string> updateList;

    /// <summary>
    /// 服务器链接
    /// </summary>
    private WSConnection FConnection;
    
    /// <summary>
    /// 显示窗体
    /// </summary>
    public LiveUpdateForm UpdateForm { get; set; }

    /// <summary>
    /// 程序名称
    /// </summary>
    public string ProgramName { get; set; }

    public LiveUpate(WSConnection connection)
    {
      FConnection = connection;
      // ProgramName is the key for both GetDownloadFileList and DownloadFile, so setting it after
      // construction redirects both calls.
      ProgramName = FConnection.VersionInfo.Code;
    }

    /// <summary>
    /// 开始更新
    /// </summary>
    public void Start()
    {
      // The catch below swallows every exception, so the closing SetEnabled call always runs and
      // the form is re-enabled.
      UpdateForm.SetEnabled(false, false);
      UpdateForm.AddMessage("开始检查更新...");
      bool isDown = false;
      try
      {
        UpdateForm.AddMessage("开始获取文件列表...");
        string xml = FConnection.GetDownloadFileList(ProgramName) as string;
        if (string.IsNullOrWhiteSpace(xml))
        {
          UpdateForm.AddMessage("未能获取文件列表, 更新结束!");
        }
        else
        {
          var doc = new XmlDocument();
          // A null resolver keeps the parser from fetching external DTDs or entities named in the
          // server's text.
          doc.XmlResolver = null;
          doc.InnerXml = xml;

          string path = AppDomain.CurrentDomain.BaseDirectory;
          updateList = new List<string>();

          UpdateForm.AddMessage("开始比较文件...");
          foreach (XmlNode node in doc.DocumentElement.ChildNodes)
          {
            Application.DoEvents();
            // Each child element needs FileName, Length, DateTime and Version attributes. If one
            // is missing, the access throws, the catch ends the whole update, and isDown stays
            // false.
            var fileName = node.Attributes["FileName"].Value;
            var path_file = Path.Combine(path, fileName);
            // A name such as "..\x.dll" resolves outside the base directory, so it is skipped with
            // a message instead of being compared or downloaded.
            if (!IsUnderDirectory(path, path_file) ||
              !IsUnderDirectory(Path.Combine(path, UPDATE_PATH), Path.Combine(path, UPDATE_PATH, fileName)))
            {
              UpdateForm.AddMessage("忽略文件..." + fileName);
              continue;
            }
            if (File.Exists(path_file))
            {
              var fi = new FileInfo(path_file);
              var fv = FileVersionInfo.GetVersionInfo(path_file);

              var version = fv.FileVersion == null ? "" : fv.FileVersion;
              // Any single difference queues the file: a size change, a local copy older than the
              // server time, or a version string mismatch. A file with no version resource
              // compares as "", so it matches only an empty Version attribute.
              if (fi.Length != Convert.ToInt64(node.Attributes["Length"].Value) ||
                fi.LastWriteTime < Convert.ToDateTime(node.Attributes["DateTime"].Value) ||
                version != node.Attributes["Version"].Value)
                updateList.Add(fileName);
            }
            else
              updateList.Add(fileName);
          }

          UpdateForm.AddMessage(string.Format("共有[{0}]个文件需要更新...", updateList.Count));

          if (updateList.Count > 0)
          {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, UPDATE_PATH);
            if (!Directory.Exists(path))
              Directory.CreateDirectory(path);

            foreach (string fileName in updateList)
            {
              UpdateForm.AddMessage("开始下载文件..." + fileName);
              Application.DoEvents();
              var target = Path.Combine(path, fileName);
              // The folder test is repeated for the download target, so a skipped name never
              // reaches DownloadFile.
              if (!IsUnderDirectory(path, target))
                continue;
              // If the result is not a byte array, the file is skipped without a message.
              byte[] buffer = FConnection.DownloadFile(ProgramName, fileName) as byte[];
              if (buffer != null)
              {
                // Names that contain subfolders get those folders created under the update
                // directory first.
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.WriteAllBytes(target, ZipTool.InflateBytes(buffer));
              }
            }
            // isDown becomes true whenever at least one file was queued, whatever the individual
            // downloads returned.
            isDown = true;
          }

          UpdateForm.AddMessage("更新完毕!");        
        }
      }
      catch (Exception e)
      {
        UpdateForm.AddMessage("更新发生错误：" + e.Message);
      }
      UpdateForm.SetEnabled(true, isDown);
    }

    /// <summary>
    /// 判断文件路径是否位于指定目录之内
    /// </summary>
    private static bool IsUnderDirectory(string directory, string filePath)
    {
      var root = Path.GetFullPath(directory);
      // The trailing separator keeps "C:\app" from matching "C:\app2\x.dll" in the prefix test,
      // which ignores case.
      if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
        root += Path.DirectorySeparatorChar;
      return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
    }   
  }
}
