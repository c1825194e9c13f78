/*
 * Lists three sort modes as an enum nested inside a static class.
 */
namespace Province.CYSAVEX.Schedule.Database
{
    public static class ScheduleSortMode
    {
        public enum DataType
        {
            ByOrder,      // 按序列排序
            ByStartTime,  // 按赛事开始时间排序
            ByEvent       // 按所属主赛事排序
        }
    }
}
