namespace Synelix.Framework
{
    /// <summary>
    /// 创建子级事件的委托
    /// </summary>
    /// <param name="sender">事件发生者</param>
    /// <param name="e">创建子级事件参数</param>
    public delegate void OnCreateChildrenEventHandler(object sender, CreateChildrenEventArgs e);
}
