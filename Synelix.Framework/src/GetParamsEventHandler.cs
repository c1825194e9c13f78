namespace Synelix.Framework
{
    /// <summary>
    /// 获取参数事件的委托
    /// </summary>
    /// <param name="sender">事件发生者</param>
    /// <returns></returns>
    public delegate object[] GetParamsEventHandler(object sender);
}
