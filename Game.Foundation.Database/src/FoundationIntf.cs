/*
 * Gives one shared, lazily created interface object per foundation table, plus settable permission
 * codes per table, so frames and the data access handlers reach each table through the same
 * instance.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 基础数据子系统的访问入口：授权码和每张基础数据表的接口对象。
    /// </summary>
    public static class FoundationIntf
    {
        /// <summary>
        /// Permission codes have setters and no initial value; the host assigns them at startup
        /// (Province.CYSAVEX.Common.GrantCode), before any table interface below is first read,
        /// because each table copies its code when it is created.
        /// </summary>
        public static class GrantCode
        {
            // 民族
            public static string Nation { get; set; }

            // 记录类型
            public static string RecordType { get; set; }

            // 大项
            public static string Sport { get; set; }

            // 小项
            public static string SportItem { get; set; }

            // 分项
            public static string SportSub { get; set; }

            // 分数体系
            public static string SportScore { get; set; }

            // 比赛分类
            public static string GameType { get; set; }

            // 团员类型
            public static string MemberType { get; set; }

            // 裁判类型
            public static string JudgeType { get; set; }
        }

        /// <summary>
        /// Null until the first read of Nation; the getter fills it and then returns that same
        /// instance for the rest of the process, because the field is static.
        /// </summary>
        private static NationIntf FNation;
        public static NationIntf Nation
        {
            get
            {
                if (FNation == null) FNation = new NationIntf();
                return FNation;
            }
        }

        private static RecordTypeIntf FRecordType;
        public static RecordTypeIntf RecordType
        {
            get
            {
                if (FRecordType == null) FRecordType = new RecordTypeIntf();
                return FRecordType;
            }
        }

        private static SportIntf FSport;
        /// <summary>
        /// SportFrame reads Sport three times in its constructor; only the first of those reads
        /// builds SportIntf.
        /// </summary>
        public static SportIntf Sport
        {
            get
            {
                if (FSport == null) FSport = new SportIntf();
                return FSport;
            }
        }

        private static SportItemIntf FSportItem;
        public static SportItemIntf SportItem
        {
            get
            {
                // Each getter follows the same check-then-create pattern, so no table interface is
                // built until code first touches its property.
                if (FSportItem == null) FSportItem = new SportItemIntf();
                return FSportItem;
            }
        }

        private static SportSubIntf FSportSub;
        public static SportSubIntf SportSub
        {
            get
            {
                if (FSportSub == null) FSportSub = new SportSubIntf();
                return FSportSub;
            }
        }

        /// <summary>
        /// SportScoreIntf is created only when a caller, such as the SportScore handlers, first
        /// reads this property.
        /// </summary>
        private static SportScoreIntf FSportScore;
        public static SportScoreIntf SportScore
        {
            get
            {
                if (FSportScore == null) FSportScore = new SportScoreIntf();
                return FSportScore;
            }
        }

        /// <summary>
        /// FGameType stays null in a process that never reads GameType.
        /// </summary>
        private static GameTypeIntf FGameType;
        public static GameTypeIntf GameType
        {
            get
            {
                if (FGameType == null) FGameType = new GameTypeIntf();
                return FGameType;
            }
        }

        private static MemberTypeIntf FMemberType;
        /// <summary>
        /// The property has no setter, so the only way to obtain an instance is this getter.
        /// </summary>
        public static MemberTypeIntf MemberType
        {
            get
            {
                if (FMemberType == null) FMemberType = new MemberTypeIntf();
                return FMemberType;
            }
        }
    }
}
