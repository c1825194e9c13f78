/*
 * Declares the two application kinds, Web and WinForm, as a nested enum.
 */
namespace Synelix.Framework
{
    /// <summary>
    /// 应用程序类型枚举类
    /// </summary>
    public static class ApplicationType
    {
        public enum DataType { Web, WinForm }
    }
}
