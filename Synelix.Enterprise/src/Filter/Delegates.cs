namespace Synelix.Enterprise.Filter
{
    /// <summary>
    /// 过滤 - 遍历数据行
    /// </summary>
    public delegate void DataRowEventHandler(DataTableFilter filter, DataRowEventArgs e);

}
