namespace Synelix.Framework
{
    /// <summary>
    /// 业务类型枚举类
    /// </summary>
    public static class BusinessType
    {
        /// <summary>
        /// 枚举类型
        /// </summary>
        public enum DataType { BusinessType1, BusinessType2, BusinessType3, BusinessType4, BusinessType5 }
    }
}
