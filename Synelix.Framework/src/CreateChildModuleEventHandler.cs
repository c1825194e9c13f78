namespace Synelix.Framework
{
    /// <summary>
    /// 创建子模块事件委托
    /// </summary>
    /// <param name="sender">事件发生者</param>
    /// <param name="e">创建子模块事件参数</param>
    /// <returns></returns>
    public delegate BSModule CreateChildModuleEventHandler(object sender, CreateChildModuleEventArgs e); 
}
