namespace Game.Report.Database
{
    /// <summary>
    /// 统计数据（报表）子系统的访问入口：授权码。
    /// </summary>
    public static class ReportIntf
    {
        /// <summary>
        /// Permission codes have setters and no initial value, so each one is null until the host
        /// assigns it at startup (Province.CYSAVEX.Common.GrantCode).
        /// </summary>
        public static class GrantCode
        {
            // 单位统计类型（运动队,训练队统计权限）
            public static string OrgDFRType { get; set; }

            // 操作员统计类型（运动队,训练队统计权限）
            public static string OperatorDFRType { get; set; }

            // 报表目录
            public static string ReportCatalog { get; set; }

            // 报表类型
            public static string ReportType { get; set; }

            // 报表模板
            public static string ReportTemplate { get; set; }

            // 报表项目
            public static string ReportItem { get; set; }

            // 数据报表类型
            public static string DataReportType { get; set; }

            // 数据报表
            public static string DataReport { get; set; }

            // 数据模板
            public static string DataTemplate { get; set; }

            // 成绩册章节
            public static string DFRChapter { get; set; }

            // 成绩册目录
            public static string DFRCatalog { get; set; }

            // 成绩册类型
            public static string DFRType { get; set; }

            // 成绩册报表
            public static string DFReport { get; set; }
        }
    }
}
