namespace Synelix.Framework
{
    /// <summary>
    /// 权限等级类
    /// </summary>
    public static class LimitLevel
    {
        /// <summary>
        /// 管理员和工作等级
        /// </summary>
        public enum DataType { Admin, Work }
    }
}
