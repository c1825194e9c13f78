namespace Synelix.Framework
{
    /// <summary>
    /// 框架消息常量类
    /// </summary>
    public static class FrameworkMessage
    {
        /// <summary>
        /// 动词状态被改变
        /// </summary>
        public const int WM_VerbStatusChanged = 2025;
    }
}
