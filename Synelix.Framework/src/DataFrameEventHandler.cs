namespace Synelix.Framework
{
    /// <summary>
    /// 数据框架事件的委托
    /// </summary>
    /// <param name="sender">事件的发生者</param>
    /// <param name="e">数据框架事件参数</param>
    public delegate void DataFrameEventHandler(object sender, DataFrameEventArgs e);
}
