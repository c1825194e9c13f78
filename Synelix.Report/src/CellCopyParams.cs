namespace Synelix.Report
{
    /// <summary>
    /// 表示复制Cell参数枚举
    /// </summary>
    public enum CellCopyParams { None = 0, Body = 1, Frame = 2, Embed = 4, Text = 8, CellType = 16, DataType = 32, TextAlign = 64, Event = 128, All = 256 }

}
