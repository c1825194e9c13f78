namespace Synelix.Enterprise.Tools
{
    /// <summary>
    /// 需要排序的项目对象
    /// </summary>
    public class SortData
    {
        /// <summary>
        /// 键值，系统项目中使用为唯一性标识的名称
        /// </summary>
        public object Key;
        /// <summary>
        /// Like the other fields it is untyped, so readers must cast it back to whatever type was
        /// stored.
        /// </summary>
        public object Result;
        /// <summary>
        /// 值，通常为名称的拼音首字母
        /// </summary>
        public object Value;
        /// <summary>
        /// 排名,识别为同一值
        /// </summary>
        public int Rank;     // 识别等位
        /// <summary>
        /// 排序值, 作为检测值进行排序
        /// </summary>
        public object SortValue;
    }
}
