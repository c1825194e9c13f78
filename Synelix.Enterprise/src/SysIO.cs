namespace Synelix.Enterprise
{
	///<summary>
	///Static class SysIO.Operator for system file of dir.
	///</summary>
	public static class SysIO
	{
        /// <summary>
        /// 获取程序运行目录
        /// </summary>
        /// <param name="IncludePathChar">指定返回路径中包含路径分割符</param>
        /// <returns>返回目录</returns>
		public static string GetApplicationPath(bool IncludePathChar)
		{
			// BaseDirectory is the folder of the application domain.
			string Result= System.AppDomain.CurrentDomain.BaseDirectory;

			if(IncludePathChar)
			{
				// Appends a backslash only when it is missing, so "C:\App" becomes "C:\App\" and
				// "C:\App\" is left unchanged.
				if(Result.Substring(Result.Length-1) != @"\")
				{
					Result += @"\";
				}
			}

			return(Result);
		}

        /// <summary>
        /// 获取程序运行目录
        /// </summary>
        /// <returns>返回目录</returns>
		public static string GetApplicationPath()
		{
			// Returned as BaseDirectory gives it, with no trailing separator added or removed.
			return System.AppDomain.CurrentDomain.BaseDirectory;
		}
    }
}
