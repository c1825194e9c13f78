/*
 * Collects the game-result module's caption, module code, permission codes that are assigned from
 * outside, and one interface object per table: ranking, ranking member, breaking and breaking
 * member. Each table accessor builds its object on the first read and hands back that same
 * instance afterwards. Callers such as RankingInfo read table names, field names and display names
 * through these accessors.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameResult.Database
{
    /// <summary>
    /// 赛事成绩(名次、破纪录)模块的公共入口: 标题、权限代码和每个表的接口对象.
    /// </summary>
    public static class GameResultIntf
    {
        // 子系统显示标题
        public const string Caption = "赛事成绩";

        // 子系统模块代码名
        public const string ModuleName = "GameResult";

        /// <summary>
        /// Permission codes; the host assigns them at startup (GrantCode.cs of the common part).
        /// </summary>
        public static class GrantCode
        {
            // 名次
            public static string Ranking { get; set; }

            // 破纪录
            public static string Breaking { get; set; }
        }

        /// <summary>
        /// Stays null until the Ranking getter first runs; from then on every read returns this one
        /// instance.
        /// </summary>
        private static RankingIntf FRanking;
        public static RankingIntf Ranking
        {
            get
            {
                // The null check makes the first read create the object, so nothing has to set
                // these fields up before use.
                if (FRanking == null) FRanking = new RankingIntf();
                return FRanking;
            }
        }

        /// <summary>
        /// Created on the first read of RankingMember, like the other backing fields here.
        /// </summary>
        private static RankingMemberIntf FRankingMember;
        public static RankingMemberIntf RankingMember
        {
            get
            {
                if (FRankingMember == null) FRankingMember = new RankingMemberIntf();
                return FRankingMember;
            }
        }

        private static BreakingIntf FBreaking;
        public static BreakingIntf Breaking
        {
            get
            {
                if (FBreaking == null) FBreaking = new BreakingIntf();
                return FBreaking;
            }
        }

        private static BreakingMemberIntf FBreakingMember;
        public static BreakingMemberIntf BreakingMember
        {
            get
            {
                if (FBreakingMember == null) FBreakingMember = new BreakingMemberIntf();
                return FBreakingMember;
            }
        }
    }
}
