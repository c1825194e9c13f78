namespace Synelix.Framework
{
    /// <summary>
    /// 模块事件委托
    /// </summary>
    /// <param name="sender">事件发生者</param>
    /// <param name="e">模块事件参数</param>
    public delegate void ModuleEventHandler(object sender, ModuleEventArgs e);
}
