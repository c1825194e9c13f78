/*
 * Acts as the medal module's shared entry point: it holds the caption and module name, one lazily
 * built instance for each of the eight delegation and county table interfaces, a settable
 * grant-code string per feature, and constant event names. Table interfaces read from here;
 * CountyBeforeIntf.DoCreate copies GrantCode.CountyBefore and the three CountyBefore event names
 * into its TableProps, so grant codes need assigning before that runs. Each event constant's value
 * equals its own name, e.g. CountyBefore_Insert is "CountyBefore_Insert"; Before and Game tables
 * get insert, update and delete names, Ranking and Breaking a CalcByEventItemID name.
 */
namespace Province.CYSAVEX.Medal.Database
{
    using System.Data.OleDb;
    using Synelix.Database;

    using GameEntryIntf = Province.CYSAVEX.GameEntry.Database.GameEntryIntf;

    /// <summary>
    /// 奖牌积分接口
    /// </summary>
    public static class GameMedalIntf
    {
        /// <summary>
        /// 标题
        /// </summary>
        public const string Caption = "奖牌积分";

        /// <summary>
        /// 模块名称
        /// </summary>
        public const string ModuleName = "GameMedal";

        /// <summary>
        /// 代表团名次记分
        /// </summary>
        private static DelegationRankingIntf FDelegationRanking;        

        /// <summary>
        /// 代表团破全省纪录加分
        /// </summary>
        private static DelegationBreakingIntf FDelegationBreaking;

        /// <summary>
        /// 代表团赛前牌分
        /// </summary>
        private static DelegationBeforeIntf FDelegationBefore;
        
        /// <summary>
        /// 代表团实际得分
        /// </summary>
        private static DelegationGameIntf FDelegationGame;

        /// <summary>
        /// 区县名次记分
        /// </summary>
        private static CountyRankingIntf FCountyRanking;

        /// <summary>
        /// 区县破全省纪录加分
        /// </summary>
        private static CountyBreakingIntf FCountyBreaking;

        /// <summary>
        /// 区县赛前牌分
        /// </summary>
        private static CountyBeforeIntf FCountyBefore;

        /// <summary>
        /// 区县实际得分
        /// </summary>
        private static CountyGameIntf FCountyGame;

        /// <summary>
        /// 代表团名次记分
        /// </summary>
        public static DelegationRankingIntf DelegationRanking
        {
            // The backing field starts null, so the instance is built on the first read and later
            // reads return the same object; no lock surrounds the null check.
            get
            {
                if (FDelegationRanking == null)
                {
                    FDelegationRanking = new DelegationRankingIntf();
                }
                return FDelegationRanking;
            }
        }

        /// <summary>
        /// 代表团破全省纪录加分
        /// </summary>
        public static DelegationBreakingIntf DelegationBreaking
        {
            // Same lazy pattern as DelegationRanking: built on first read, then reused.
            get
            {
                if (FDelegationBreaking == null)
                {
                    FDelegationBreaking = new DelegationBreakingIntf();
                }
                return FDelegationBreaking;
            }
        }

        /// <summary>
        /// 代表团赛前牌分
        /// </summary>
        public static DelegationBeforeIntf DelegationBefore
        {
            // Built on first read and reused, like the other table interface properties here.
            get
            {
                if (FDelegationBefore == null)
                {
                    FDelegationBefore = new DelegationBeforeIntf();
                }
                return FDelegationBefore;
            }
        }

        /// <summary>
        /// 代表团实际得分
        /// </summary>
        public static DelegationGameIntf DelegationGame
        {
            // Built on first read and reused.
            get
            {
                if (FDelegationGame == null)
                {
                    FDelegationGame = new DelegationGameIntf();
                }
                return FDelegationGame;
            }
        }

        /// <summary>
        /// 区县名次记分
        /// </summary>
        public static CountyRankingIntf CountyRanking
        {
            // County counterpart of DelegationRanking, built lazily in the same way.
            get
            {
                if (FCountyRanking == null)
                {
                    FCountyRanking = new CountyRankingIntf();
                }
                return FCountyRanking;
            }
        }

        /// <summary>
        /// 区县破全省纪录加分
        /// </summary>
        public static CountyBreakingIntf CountyBreaking
        {
            // County counterpart of DelegationBreaking, built lazily in the same way.
            get
            {
                if (FCountyBreaking == null)
                {
                    FCountyBreaking = new CountyBreakingIntf();
                }
                return FCountyBreaking;
            }
        }

        /// <summary>
        /// 区县赛前牌分
        /// </summary>
        public static CountyBeforeIntf CountyBefore
        {
            // The first read constructs CountyBeforeIntf; later reads return that object, so its
            // TableProps values are those copied when its DoCreate ran.
            get
            {
                if (FCountyBefore == null)
                {
                    FCountyBefore = new CountyBeforeIntf();
                }
                return FCountyBefore;
            }
        }

        /// <summary>
        /// 区县实际得分
        /// </summary>
        public static CountyGameIntf CountyGame
        {
            // County counterpart of DelegationGame, built on first read and reused.
            get
            {
                if (FCountyGame == null)
                {
                    FCountyGame = new CountyGameIntf();
                }
                return FCountyGame;
            }
        }
        
        /// <summary>
        /// 授权码
        /// </summary>
        public static class GrantCode
        {
            /// <summary>
            /// 代表团名次记分
            /// </summary>
            public static string DelegationRanking
            {
                // These are auto-properties without initializers: each grant code is null until
                // some caller assigns it, and nothing in this class checks for that.
                get;
                set;
            }

            /// <summary>
            /// 代表团破全省纪录加分
            /// </summary>
            public static string DelegationBreaking
            {
                get;
                set;
            }

            /// <summary>
            /// 代表团赛前牌分
            /// </summary>
            public static string DelegationBefore
            {
                get;
                set;
            }

            /// <summary>
            /// 代表团实际得分
            /// </summary>
            public static string DelegationGame
            {
                get;
                set;
            }

            /// <summary>
            /// 代表团名次得分
            /// </summary>
            public static string RankScore
            {
                // RankScore has no matching table interface property in this class; it is a plain
                // string for callers to set and read.
                get;
                set;
            }

            /// <summary>
            /// 代表团破纪录得分
            /// </summary>
            public static string BreakingScore
            {
                // BreakingScore, like RankScore, is held here without a matching table interface
                // property.
                get;
                set;
            }

            /// <summary>
            /// 区县名次记分
            /// </summary>
            public static string CountyRanking
            {
                // The four county grant codes mirror the four delegation codes above, one for each
                // lazily built table interface.
                get;
                set;
            }

            /// <summary>
            /// 区县破全省纪录加分
            /// </summary>
            public static string CountyBreaking
            {
                get;
                set;
            }

            /// <summary>
            /// 区县赛前牌分
            /// </summary>
            public static string CountyBefore
            {
                // Read by CountyBeforeIntf.DoCreate into TableProps.GrantCode; since the string
                // reference is copied, an assignment made after that does not change an existing
                // instance.
                get;
                set;
            }

            /// <summary>
            /// 区县实际得分
            /// </summary>
            public static string CountyGame
            {
                get;
                set;
            }

            /// <summary>
            /// 区县名次得分
            /// </summary>
            public static string RankCounty
            {
                // RankCounty, like RankScore, has no matching table interface property in this
                // class.
                get;
                set;
            }

            /// <summary>
            /// 区县破纪录得分
            /// </summary>
            public static string BreakingCounty
            {
                // BreakingCounty, like BreakingScore, is a plain settable string with no table
                // interface property alongside it.
                get;
                set;
            }
        }

        /// <summary>
        /// 事件名称
        /// </summary>
        public static class Events
        {
            /// <summary>
            /// 代表团赛前牌分_新增
            /// </summary>
            public const string DelegationBefore_Insert = "DelegationBefore_Insert";

            /// <summary>
            /// 代表团赛前牌分_修改
            /// </summary>
            public const string DelegationBefore_Update = "DelegationBefore_Update";

            /// <summary>
            /// 代表团赛前牌分_删除
            /// </summary>
            public const string DelegationBefore_Delete = "DelegationBefore_Delete";

            /// <summary>
            /// 代表团实际得分_新增
            /// </summary>
            public const string DelegationGame_Insert = "DelegationGame_Insert";

            /// <summary>
            /// 代表团实际得分_修改
            /// </summary>
            public const string DelegationGame_Update = "DelegationGame_Update";

            /// <summary>
            /// 代表团实际得分_删除
            /// </summary>
            public const string DelegationGame_Delete = "DelegationGame_Delete";

            /// <summary>
            /// 代表团名次记分_计算_事件项ID
            /// </summary>
            public const string DelegationRanking_CalcByEventItemID = "DelegationRanking_CalcByEventItemID";

            /// <summary>
            /// 代表团破纪录得分_计算_事件项ID
            /// </summary>
            public const string DelegationBreaking_CalcByEventItemID = "DelegationBreaking_CalcByEventItemID";

            /// <summary>
            /// 区县赛前牌分_新增
            /// </summary>
            public const string CountyBefore_Insert = "CountyBefore_Insert";

            /// <summary>
            /// 区县赛前牌分_修改
            /// </summary>
            public const string CountyBefore_Update = "CountyBefore_Update";

            /// <summary>
            /// 区县赛前牌分_删除
            /// </summary>
            public const string CountyBefore_Delete = "CountyBefore_Delete";

            /// <summary>
            /// 区县实际得分_新增
            /// </summary>
            public const string CountyGame_Insert = "CountyGame_Insert";

            /// <summary>
            /// 区县实际得分_修改
            /// </summary>
            public const string CountyGame_Update = "CountyGame_Update";

            /// <summary>
            /// 区县实际得分_删除
            /// </summary>
            public const string CountyGame_Delete = "CountyGame_Delete";

            /// <summary>
            /// 区县名次记分_计算_事件项ID
            /// </summary>
            public const string CountyRanking_CalcByEventItemID = "CountyRanking_CalcByEventItemID";

            /// <summary>
            /// 区县破纪录得分_计算_事件项ID
            /// </summary>
            public const string CountyBreaking_CalcByEventItemID = "CountyBreaking_CalcByEventItemID";
        }
    }
}
