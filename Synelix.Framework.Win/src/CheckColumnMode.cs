namespace Synelix.Framework.Win
{
    /// <summary>
    /// checkbox列与image列的先后位置
    /// </summary>
    public enum CheckColumnMode
    {
        /// <summary>
        /// 不指定
        /// </summary>
        None,
        /// <summary>
        /// 选择框列在前
        /// </summary>
        CheckBoxColumnFirst,
        /// <summary>
        /// 图像列在前
        /// </summary>
        ImageColumnFirst
    }
}
