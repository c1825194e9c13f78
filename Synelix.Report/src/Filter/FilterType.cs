namespace Synelix.Report.Filter
{
    /// <summary>
    /// Filter类型
    /// </summary>
    public static class FilterType
    {
        /// <summary>
        /// 类型枚举
        /// </summary>
        public enum DataType { Stream = 0, File = 1 };

        /// <summary>
        /// 转化为本地化字符串
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string ToLocal(DataType dt)
        {
            // Any value other than File, including undefined ones, reads as stream.
            if (dt == DataType.File ) { return "文件"; }
            else { return "流"; }
        }
    }
}
