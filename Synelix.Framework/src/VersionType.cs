/*
 * Lists the product editions and gives each a Chinese display name.
 */
using System;

namespace Synelix.Framework
{
    /// <summary>
    /// 版本类型的枚举类型
    /// </summary>
    public static class VersionType
    {
        /// <summary>
        /// 版本类型的枚举类型
        /// </summary>
        public enum DataType { None, Web, Network, Standalone, Training }
        #region ToLocal方法
        /// <summary>
        /// 返回指定数据类型的本地特征的描述
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static String ToLocal(Synelix.Framework.VersionType.DataType dt)
        {
            // Each edition that has its own case maps to one fixed label.
            switch (dt)
            {
                case VersionType.DataType.Web: return "Web版";
                case VersionType.DataType.Network: return "局域网版";
                case VersionType.DataType.Standalone: return "单机版";
                // None and any value lacking its own case read as the unknown-edition label.
                default: return "未知版本";
            }
        }
        #endregion
    }
}
