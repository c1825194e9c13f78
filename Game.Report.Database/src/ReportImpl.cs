namespace Game.Report.Database
{
    /// <summary>
    /// 统计数据子系统数据访问实现
    /// </summary>
    public static class ReportImpl
    {
        /// <summary>
        /// Called at startup with the other modules' Register methods. The report subsystem keeps
        /// no tables of its own in this program (its permission codes guard the report screens of
        /// the other modules), so it has no server methods to bind.
        /// </summary>
        public static void Register()
        {
        }
    }
}
