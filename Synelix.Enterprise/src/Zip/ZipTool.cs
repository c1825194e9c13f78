/*
 * Compresses and decompresses data in two ways. In memory, the framework's GZipStream is used, and
 * strings go from UTF-8 bytes to GZip data to Base64 text and back. Zip archives are written and
 * read through SharpZipLib for a single file, a whole directory tree, and extraction into a
 * folder. The byte and string helpers are thin layers over DeflateStream and InflateStream.
 * ZipFileDirectory walks the tree recursively in ZipSetp, giving each file an entry name relative
 * to the root, and UnZipFile rebuilds that layout under a target directory.
 */
namespace Synelix.Enterprise.Zip
{
	using System;
	using System.Collections.Generic;
	using System.IO.Compression;
	using System.IO;
	using ICSharpCode.SharpZipLib.Checksum;
	using ICSharpCode.SharpZipLib.Zip;

	/// <summary>
	/// 压缩工具包
	/// </summary>
	public static class ZipTool
	{
		/// <summary>
		/// 默认压缩等级
		/// </summary>
		public const int DefaultLevel = 6; 

		#region 使用 .NET Framework 自带的压缩方法

		/// <summary>
		/// Completion callback for an asynchronous write: AsyncState must be the GZipStream that
		/// was written, and it is ended and closed here.
		/// </summary>
		private static void DeflateStreamCallback(IAsyncResult result)
		{
			GZipStream stream = (GZipStream)result.AsyncState;
			stream.EndWrite(result);
			stream.Close();
		}

		/// <summary>
		/// 压缩字节流
		/// </summary>
		/// <param name="Source">需要压缩的字节流</param>
		/// <returns>压缩后的字节流</returns>
		public static MemoryStream DeflateStream(MemoryStream Source)
		{
			// ToArray copies the whole source whatever its Position.
			byte[] buffer = Source.ToArray();
			MemoryStream output = new MemoryStream();
			// The output is in GZip format. leaveOpen is true, so closing the GZip stream writes
			// its trailer and leaves output usable. The returned stream is positioned at its end,
			// so callers should use ToArray or rewind it before reading.
			using (GZipStream zipStream = new GZipStream(output, CompressionMode.Compress, true))
			{
				zipStream.Write(buffer, 0, buffer.Length);
				zipStream.Close();
			}
			return output;
		}

		/// <summary>
		/// 压缩
		/// </summary>
		/// <param name="Data"></param>
		/// <returns></returns>
		public static byte[] DeflateBytes(byte[] Data)
		{
			byte[] result;
			using (MemoryStream rawStream = new MemoryStream(Data))
			{
				using (MemoryStream zipStream = ZipTool.DeflateStream(rawStream))
				{
					result = zipStream.ToArray();
				}
			}
			return result;
		}

		/// <summary>
		/// 压缩字符串
		/// </summary>
		/// <param name="Source"></param>
		/// <returns></returns>
		public static string DeflateString(string Source)
		{
			// ASCIIEncoding.UTF8 is the ordinary UTF-8 encoding, so non-ASCII text survives;
			// InflateString reverses these three steps.
			var data = System.Text.ASCIIEncoding.UTF8.GetBytes(Source);
			data = DeflateBytes(data);
			return Convert.ToBase64String(data);
		}

		/// <summary>
		/// 解压字节流
		/// </summary>
		/// <param name="Source">需要解压字节</param>
		/// <returns>解压后的字节流</returns>
		public static MemoryStream InflateStream(MemoryStream Source)
		{
			MemoryStream output = new MemoryStream();
			// leaveOpen keeps the caller's Source open, and its Position is reset so decompression
			// starts at the beginning. As with DeflateStream, the result is positioned at its end.
			using (GZipStream zipStream = new GZipStream(Source, CompressionMode.Decompress, true))
			{
				Source.Position = 0;
				zipStream.CopyTo(output);
			}
			return output;
		}

		/// <summary>
		/// 解压字节数组
		/// </summary>
		/// <param name="Data"></param>
		/// <returns></returns>
		public static byte[] InflateBytes(byte[] Data)
		{
			byte[] result;
			using (MemoryStream rawStream = new MemoryStream(Data))
			{
				using (MemoryStream zipStream = ZipTool.InflateStream(rawStream))
				{
					result = zipStream.ToArray();
				}
			}
			return result;
		}

		/// <summary>
		/// 解压字符串
		/// </summary>
		/// <param name="Source"></param>
		/// <returns></returns>
		public static string InflateString(string Source)
		{
			// Input that is not valid Base64 throws a FormatException here.
			var data = Convert.FromBase64String(Source);
			data = InflateBytes(data);
			return System.Text.ASCIIEncoding.UTF8.GetString(data);
		}
		#endregion

		#region 使用 SharpZipLib 组件进行压缩及解压

		/// <summary>
		/// 压缩单个文件                                  
		/// </summary>
		/// <param name="AFileName">要压缩的文件</param>
		/// <param name="AZipFile">压缩后的文件名</param>
		/// <param name="APassword">密码</param>
		/// <param name="AComment">备注信息</param>
		/// <param name="ACompressionLevel">压缩等级，0~9, 默认 6</param>
		public static void ZipFile(string AFileName, string AZipFile, string APassword = "", string AComment = "", int ACompressionLevel = DefaultLevel)
		{
			using (FileStream ZipFileStream = File.OpenRead(AFileName))
			{
				// The whole file is read into memory before the archive is created.
				byte[] buffer = new byte[ZipFileStream.Length];
				ZipFileStream.Read(buffer, 0, buffer.Length);
				ZipFileStream.Close();
				using (FileStream output = File.Create(AZipFile))
				{
					using (ZipOutputStream ZipStream = new ZipOutputStream(output))
					{
						// The password and the comment are applied only when they are not blank.
						if (APassword != null && APassword.Trim().Length > 0)
						{
							ZipStream.Password = APassword;
						}
						if (AComment != null && AComment.Trim().Length > 0)
						{
							ZipStream.SetComment(AComment);
						}
						ZipStream.SetLevel(ACompressionLevel);
						// The entry name is the part after the last backslash, so "C:\data\q.sql"
						// is stored as "q.sql" with no folders.
						string entryName = AFileName.Substring(AFileName.LastIndexOf("\\") + 1);
						ZipEntry entry = new ZipEntry(entryName);
						ZipStream.PutNextEntry(entry);
						ZipStream.SetLevel(5);
						ZipStream.Write(buffer, 0, buffer.Length);
						// Finish writes the archive's closing directory before the streams are
						// closed.
						ZipStream.Finish();
						ZipStream.Close();
					}
				}
			}
		}

		/// <summary>
		/// 压缩指定目录
		/// </summary>
		/// <param name="ADirectory">要压缩的文件目录</param>
		/// <param name="AZipFile">压缩后的文件名</param>
		/// <param name="APassword">密码</param>
		/// <param name="AComment">备注信息</param>
		/// <param name="ACompressionLevel">压缩等级，0~9, 默认 6</param>
		public static void ZipFileDirectory(string ADirectory, string AZipFile, string APassword = "", string AComment = "", int ACompressionLevel = DefaultLevel)
		{
			using (FileStream OutPutStream = File.Create(AZipFile))
			using (ZipOutputStream ZipStream = new ZipOutputStream(OutPutStream))
			{
				if (APassword != null && APassword.Trim().Length > 0)
				{
					ZipStream.Password = APassword;
				}
				if (AComment != null && AComment.Trim().Length > 0)
				{
					ZipStream.SetComment(AComment);
				}
				ZipStream.SetLevel(ACompressionLevel);
				// The walk starts at the root with an empty prefix, so the root's contents sit at
				// the top level of the archive.
				ZipSetp(ADirectory, ZipStream, "");
			}
		}

		/// <summary>
		/// 压缩目录
		/// </summary>
		/// <param name="ADirectory">要压缩的文件目录</param>
		/// <param name="AOutputStream">压缩数据流</param>
		/// <param name="AParentPath">压缩文件路径</param>
		private static void ZipSetp(string ADirectory, ZipOutputStream AOutputStream, string AParentPath)
		{
			// A trailing separator is added so "C:\d" and "C:\d\" are treated alike.
			if (ADirectory[ADirectory.Length - 1] != Path.DirectorySeparatorChar)
			{
				ADirectory += Path.DirectorySeparatorChar;
			}
			// One Crc32 is shared by all files and reset before each.
			Crc32 crc = new Crc32();
			string[] filenames = Directory.GetFileSystemEntries(ADirectory);
			foreach (string file in filenames)// 遍历所有的文件和目录
			{
				// Subdirectories recurse with their name and a backslash added to the prefix, so
				// under root "C:\d" the file "C:\d\sub\x.txt" becomes entry "sub\x.txt". Empty
				// directories add no entry.
				if (Directory.Exists(file))// 先当作目录处理如果存在这个目录就递归Copy该目录下面的文件
				{
					string DirPath = AParentPath;
					DirPath += file.Substring(file.LastIndexOf("\\") + 1);
					DirPath += "\\";
					ZipSetp(file, AOutputStream, DirPath);
				}
				else// 否则直接压缩文件
				{
					//打开压缩文件
					using (FileStream fs = File.OpenRead(file))
					{
						byte[] buffer = new byte[fs.Length];
						fs.Read(buffer, 0, buffer.Length);
						string FileName = AParentPath + file.Substring(file.LastIndexOf("\\") + 1);
						ZipEntry entry = new ZipEntry(FileName);
						// Size and CRC are set from the buffer before PutNextEntry writes the
						// entry header.
						entry.DateTime = System.DateTime.Now;
						entry.Size = fs.Length;
						fs.Close();
						crc.Reset();
						crc.Update(buffer);
						entry.Crc = crc.Value;
						AOutputStream.PutNextEntry(entry);
						AOutputStream.Write(buffer, 0, buffer.Length);
					}
				}
			}
		}

		/// <summary>
		/// 解压文件
		/// </summary>                             
		/// <param name="AZipFile">待设压缩文件</param>
		/// <param name="ADirectory">指定解压要存放的目录,直接写目录名</param>
		/// <param name="APassword">Zip压缩文件的密码</param>
		/// <param name="AOverWrite">是否覆盖已存在的文件</param>
		public static void UnZipFile(string AZipFile, string ADirectory, string APassword = "", bool AOverWrite = true)
		{
			// An empty target means the current directory, and a backslash is appended so paths
			// can be built by concatenation.
			if (ADirectory == "")
			{
				ADirectory = System.IO.Directory.GetCurrentDirectory();
			}
			if (!ADirectory.EndsWith("\\"))
			{
				ADirectory += "\\";
			}
			// The full target path against which each entry is checked.
			string rootPath = Path.GetFullPath(ADirectory);
			using (ZipInputStream ZipStream = new ZipInputStream(File.OpenRead(AZipFile)))
			{
				ZipStream.Password = APassword;
				ZipEntry theEntry;
				while ((theEntry = ZipStream.GetNextEntry()) != null)
				{
					string directoryName = "";
					string pathToZip = "";
					pathToZip = theEntry.Name;
					// Entries whose combined path resolves outside the target, such as "..\x.txt",
					// are skipped; the comparison ignores case.
					string entryPath = Path.GetFullPath(Path.Combine(ADirectory, pathToZip));
					if (!entryPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
					if (pathToZip != "")
					{
						directoryName = Path.GetDirectoryName(pathToZip) + "\\";
					}
					string fileName = Path.GetFileName(pathToZip);
					// The folder is created for every entry, and entries naming only a folder have
					// an empty file name, so they stop here.
					Directory.CreateDirectory(ADirectory + directoryName);
					if (fileName != "")
					{
						// A file is written when it does not exist yet or AOverWrite is true;
						// otherwise it is left alone and GetNextEntry moves past the entry.
						if ((File.Exists(ADirectory + directoryName + fileName) && AOverWrite == true) || (!File.Exists(ADirectory + directoryName + fileName)))
						{
							using (FileStream streamWriter = File.Create(ADirectory + directoryName + fileName))
							{
								int size = 2048;
								byte[] data = new byte[2048];
								while (true)
								{
									// Read returns the current entry's data in chunks of up to
									// 2048 bytes and returns 0 at the end of the entry.
									size = ZipStream.Read(data, 0, data.Length);
									if (size > 0)
									{
										streamWriter.Write(data, 0, size);
									}
									else
									{
										break;
									}
								}
								streamWriter.Close();
							}
						}
					}
				}
				ZipStream.Close();
			}
		}
		#endregion
	}
}
