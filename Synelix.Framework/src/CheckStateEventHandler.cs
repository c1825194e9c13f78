namespace Synelix.Framework
{
    /// <summary>
    /// 执行检查状态过程的委托
    /// </summary>
    /// <param name="sender">事件发生者</param>
    /// <param name="e">检查状态事件参数</param>
    public delegate void CheckStateEventHandler(object sender, CheckStateEventArgs e);
}
