/*
 * Gives each competitor a distinct draw number from 1 to the member count N. Draw runs its steps
 * in a fixed order over shared state. It resets every draw number and refills the pool FDrawList
 * with 1..N, checks that seeds are 1..k, and places the seeds. It can then spread the unseeded
 * members of each listed delegation across separate areas of a bracket-order template, and finally
 * fills every remaining member at random from the pool. Each placement takes its number out of the
 * pool, so later steps only use what earlier ones left, and a full Draw empties it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using Synelix.Enterprise;
using Synelix.Enterprise.Tools;

namespace Province.VRS.Tools
{
    #region 分组排序算法
    /// <summary>
    /// 循环赛签表算法
    /// </summary>
    public class Duel_Draw
    {
        #region 类 定义

        /// <summary>
        /// 参赛者对象
        /// </summary>
        public class MemberItem
        {
            /// <summary>
            /// 唯一标识
            /// </summary>
            public object Key;
            /// <summary>
            /// 签号
            /// </summary>
            public int DrawNum;
            /// <summary>
            /// 种子号
            /// </summary>
            public int SeedNum;
            /// <summary>
            /// 单位标识
            /// </summary>
            public int DelegationID;
        }
        #endregion

        #region 字段 定义
        /// <summary>
        /// Competitors in insertion order; Draw writes DrawNum into these items in place, and any
        /// SeedNum above 0 marks a seed.
        /// </summary>
        private List<MemberItem> FMemberList;
        /// <summary>
        /// Only delegations listed here are spread by DrawByDelegation, in this order, so earlier
        /// delegations choose areas first.
        /// </summary>
        private List<int> FDelegationList;
        /// <summary>
        /// Pool of draw numbers not yet given out; ResetDrawNum fills it with 1..N and every
        /// assignment removes its number.
        /// </summary>
        private List<int> FDrawList;
        #endregion

        #region 构造 方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public Duel_Draw()
        {
            FMemberList = new List<MemberItem>();
            FDelegationList = new List<int>();
            FDrawList = new List<int>();
        }
        #endregion

        #region AddDelegation 方法
        /// <summary>
        /// 添加参赛单位
        /// </summary>
        /// <param name="ADelegationID">参赛单位Key</param>
        public void AddDelegation(int ADelegationID)
        {
            // Duplicates are not filtered; a delegation added twice is processed twice, but the
            // second pass finds all its members already drawn and changes nothing.
            FDelegationList.Add(ADelegationID);
        }
        #endregion

        #region RemoveDelegation 方法
        /// <summary>
        ///  移除参赛单位
        /// </summary>
        /// <param name="Index">序号</param>
        public void RemoveDelegation(int Index)
        {
            // Index is a position in the list, not a delegation ID; an invalid index throws
            // ArgumentOutOfRangeException.
            FDelegationList.RemoveAt(Index);
        }
        #endregion

        #region InsertDelegation 方法
        /// <summary>
        /// 插入参赛单位
        /// </summary>
        /// <param name="Index">序号</param>
        /// <param name="ADelegationID">参赛单位Key</param>
        public void InsertDelegation(int Index, int ADelegationID)
        {
            FDelegationList.Insert(Index, ADelegationID);
        }
        #endregion

        #region ClearDelegation 方法
        /// <summary>
        /// 清除参赛单位
        /// </summary>
        public void ClearDelegation()
        {
            FDelegationList.Clear();
        }
        #endregion

        #region AddCompetitor 方法
        /// <summary>
        ///  添加参赛者
        /// </summary>
        /// <param name="Key">唯一标识</param>
        /// <param name="SeedNum">种子号</param>
        /// <param name="DrawNum">签号</param>
        /// <param name="DelegationID">单位标识</param>
        public void AddCompetitor(object Key, int SeedNum, int DrawNum, int DelegationID)
        {
            // The DrawNum given here is overwritten with 0 by ResetDrawNum at the start of every
            // Draw.
            MemberItem FItem = new MemberItem();
            FItem.Key = Key;
            FItem.SeedNum = SeedNum;
            FItem.DrawNum = DrawNum;
            FItem.DelegationID = DelegationID;
            FMemberList.Add(FItem);
        }

        /// <summary>
        /// 添加参赛者
        /// </summary>
        public void AddCompetitor(MemberItem ACompetitorItem)
        {
            // The item is stored by reference, so Draw writes its result into the caller's object.
            FMemberList.Add(ACompetitorItem);
        }
        #endregion

        #region InsertCompetitor 方法

        /// <summary>
        /// 插入参赛者
        /// </summary>
        public void InsertCompetitor(int Index, MemberItem ACompetitorItem)
        {
            FMemberList.Insert(Index, ACompetitorItem);
        }
        /// <summary>
        /// 插入参赛者
        /// </summary>
        /// <param name="Index">序号</param>
        /// <param name="Key">唯一标识</param>
        /// <param name="SeedNum">种子号</param>
        /// <param name="DrawNum">签号</param>
        /// <param name="DelegationID">单位标识</param>
        public void InsertCompetitor(int Index, object Key, int SeedNum, int DrawNum, int DelegationID)
        {
            MemberItem FItem = new MemberItem();
            FItem.Key = Key;
            FItem.SeedNum = SeedNum;
            FItem.DrawNum = DrawNum;
            FItem.DelegationID = DelegationID;
            FMemberList.Insert(Index, FItem);
        }
        #endregion

        #region DeleteCompetitor 方法
        /// <summary>
        /// 删除参赛者
        /// </summary>
        /// <param name="Index">序号</param>
        public void DeleteCompetitor(int Index)
        {
            FMemberList.RemoveAt(Index);
        }

        /// <summary>
        /// 删除参赛者
        /// </summary>
        /// <param name="ACompetitorItem">参赛者</param>
        public void RemoveCompetitor(MemberItem ACompetitorItem)
        {
            // Matching is by reference, since MemberItem does not override Equals; an item not in
            // the list is ignored.
            FMemberList.Remove(ACompetitorItem);
        }

        /// <summary>
        /// 清除参赛者
        /// </summary>
        public void ClearCompetitor()
        {
            FMemberList.Clear();
        }
        #endregion

        #region CheckSeedNum 方法
        /// <summary>
        /// 检查种子是否是从 1 开始的连续正整数
        /// </summary>
        private void CheckSeedNum()
        {
            // Only members with a positive seed are checked; the member's index is passed as the
            // key and its seed number as the value to sort.
            SortRankTool FTool = new SortRankTool();

            for (int i = 0; i < FMemberList.Count; i++)
            {
                if (FMemberList[i].SeedNum > 0)
                {
                    FTool.Add(i, FMemberList[i].SeedNum);
                }
            }
            // After the ascending sort, seeds 1, 2, 3 pass; seeds 1 and 3 fail at the second
            // position because 3 is not 2, and two members both seeded 1 fail the same way.
            FTool.Sort(SortMode.ASC, true);
            for (int i = 0; i < FTool.Count; i++)
            {
                // The i-th seed in ascending order must be seed number i + 1; otherwise the draw
                // stops here, before any seed is placed.
                if (Convert.ToInt32(FTool[i].Result) != (i + 1))
                {
                    throw new Exception("种子签号不是一组连续的最小签号！");
                }
            }
        }
        #endregion

        #region ResetDrawNum 方法
        /// <summary>
        /// 重置签号
        /// </summary>
        /// <param name="ProtectSeed">保护种子选手</param>
        private void ResetDrawNum(bool ProtectSeed)
        {
            // With N members the pool becomes 1..N, for example [1, 2, 3, 4, 5] for five members;
            // when ProtectSeed is false every seed is cleared, so the seed steps that follow place
            // nobody.
            FDrawList.Clear();
            for (int i = 0; i < FMemberList.Count; i++)
            {
                FMemberList[i].DrawNum = 0;
                if (!ProtectSeed)
                {
                    FMemberList[i].SeedNum = 0;
                }
                FDrawList.Add(i + 1);
            }
        }
        #endregion

        #region DrawBySeed 方法
        /// <summary>
        /// 根据种子号确定选手签号
        /// </summary>
        private void DrawBySeed(bool IsRandom = false)
        {
            // Draw already ran this check, so an invalid seed set throws here only if seeds
            // changed in between; either way it throws before any seed is placed.
            CheckSeedNum();

            if (IsRandom)
            {
                DoDrawSeed_WithRandom();
            }
            else
            {
                DoDrawSeed_WithoutRandom();
            }
        }

        /// <summary>
        /// 随机确定种子选手位置
        /// </summary>
        private void DoDrawSeed_WithRandom()
        {
            // The pool is still 1..N in order here, so an index drawn below the seed count k picks
            // from the first k numbers. Each pick removes one number and the bound shrinks by one,
            // so the k seeds end up on 1..k in random order; with two seeds and N = 6, the first
            // pick is from [1, 2] and the second takes what is left.
            int FCount = GetSeedCount();

            Random Random = new Random();
            for (int i = 0; i < FMemberList.Count; i++)
            {
                if (FMemberList[i].SeedNum > 0)
                {
                    int FIndex = Random.Next(FCount);
                    FMemberList[i].DrawNum = FDrawList[FIndex];
                    FDrawList.RemoveAt(FIndex);
                    FCount--;
                }
            }
        }

        /// <summary>
        /// 获取种子个数
        /// </summary>
        /// <returns>种子个数</returns>
        private int GetSeedCount()
        {
            int FResult = 0;
            for (int i = 0; i < FMemberList.Count; i++)
            {
                if (FMemberList[i].SeedNum > 0)
                {
                    FResult++;
                }
            }
            return FResult;
        }

        /// <summary>
        /// 不随机确定种子选手位置
        /// </summary>
        private void DoDrawSeed_WithoutRandom()
        {
            for (int i = 0; i < FMemberList.Count; i++)
            {
                if (FMemberList[i].SeedNum > 0)
                {
                    // A seed's draw number equals its seed number; the earlier check guarantees
                    // these are distinct and within 1..k, so each Remove finds its number in the
                    // pool.
                    FMemberList[i].DrawNum = FMemberList[i].SeedNum;
                    FDrawList.Remove(FMemberList[i].DrawNum);
                }
            }
        }
        #endregion


        #region GetDuelList 方法

        /// <summary>
        /// 获取循环赛对阵组合列表
        /// </summary>
        private List<int> GetDuelList(int ACount)
        {
            // For two or more members the template has 2^ceil(log2 ACount) entries, which can
            // exceed the member count: 5 members give 8 entries, and numbers 6 to 8 are never in
            // the pool.
            int FLoopCount = MathUtils.Ceil(Math.Log(ACount, 2));
            List<int> FMateList = new List<int>();
            List<int> FMateList2 = new List<int>();

            int[] FSource = { 1, 2 };
            for (int i = 1; i <= 2; i++)
            {
                FMateList.Add(FSource[i - 1]);
            }
            int FTemp = 2;
            // Each pass doubles the template. Every entry x is paired with its mirror FTemp + 1 −
            // x, placed after x at even positions and before it at odd ones. Trace: [1,2] becomes
            // [1,4,3,2] with FTemp 4, then [1,8,5,4,3,6,7,2] with FTemp 8.
            for (int i = 1; i < FLoopCount; i++)
            {
                FMateList2.Clear();
                for (int j = 0; j < FMateList.Count; j++)
                {
                    FMateList2.Add(FMateList[j]);
                }
                FMateList.Clear();
                FTemp = FTemp * 2;
                for (int j = 0; j < FMateList2.Count; j++)
                {
                    if ((j % 2) == 0)
                    {
                        FMateList.Add(FMateList2[j]);
                        FMateList.Add(FTemp + 1 - FMateList2[j]);
                    }
                    else
                    {
                        FMateList.Add(FTemp + 1 - FMateList2[j]);
                        FMateList.Add(FMateList2[j]);
                    }
                }
            }
            return FMateList;
        }
        #endregion

        #region GetCompetitorCountByDelegation 方法
        /// <summary>
        /// 获取单位非种子选手人数
        /// </summary>
        /// <param name="ADelegationID">单位标识</param>
        private int GetCompetitorCountByDelegation(int ADelegationID)
        {
            // Seeds are not counted, and a member's current DrawNum is not looked at.
            int FResult = 0;
            for (int i = 0; i < FMemberList.Count; i++)
            {
                if (FMemberList[i].DelegationID == ADelegationID && FMemberList[i].SeedNum == 0)
                {
                    FResult++;
                }
            }
            return FResult;
        }
        #endregion

        #region GetAreaByDrawNum 方法
        /// <summary>
        /// 根据签号获取所在区域
        /// </summary>
        /// <param name="ADrawNum">签号</param>
        /// <param name="AAreaCount">分区数</param>
        /// <param name="ATemplateDraw">循环赛签表</param>
        /// <returns>区域位置</returns>
        private int GetAreaByDrawNum(int ADrawNum, int AAreaCount, List<int> ATemplateDraw)
        {
            int FResult = 0;
            // Splits the template into AAreaCount equal consecutive blocks and returns the 1-based
            // block that holds the number. In [1,8,5,4,3,6,7,2] with 2 areas, number 3 at index 4
            // gives ceil(5/4) = 2 and number 4 at index 3 gives 1. A number not in the template
            // gives 0.
            int FPerAreaCount = MathUtils.Div(ATemplateDraw.Count, AAreaCount);
            for (int i = 0; i < ATemplateDraw.Count; i++)
            {
                if (ATemplateDraw[i] == ADrawNum)
                {
                    FResult = MathUtils.Ceil((double)(i + 1) / FPerAreaCount);
                    break;
                }
            }
            return FResult;
        }
        #endregion

        #region DoDrawByDelegation 方法
        /// <summary>
        /// 根据单位打散选手签号
        /// </summary>
        /// <param name="ADelegationID">单位标识</param>
        /// <param name="ADelegationMemberCount">单位人数</param>
        /// <param name="AArrangeList">循环赛签表</param>
        private void DoDrawByDelegation(int ADelegationID, int ADelegationMemberCount, List<int> AArrangeList)
        {
            List<int> FAreaIndexList = new List<int>();
            // The area count is the delegation's unseeded member count rounded up to a power of
            // two: 3 members give 4 areas, which over an 8-entry template are {1,8}, {5,4}, {3,6}
            // and {7,2}.
            int FDrawCount = (int)Math.Round(Math.Pow(2.0, MathUtils.Ceil(Math.Log(ADelegationMemberCount, 2))));
            List<int>[] FDrawList2 = new List<int>[FDrawCount];

            for (int i = 0; i < FDrawCount; i++)
            {
                FDrawList2[i] = new List<int>();
                FAreaIndexList.Add(i);
            }

            // Only numbers still in the pool are bucketed, and the range check skips any area
            // outside 1..FDrawCount, including the 0 returned for a number not found.
            for (int i = 0; i < FDrawList.Count; i++)
            {
                int FTemp = GetAreaByDrawNum(FDrawList[i], FDrawCount, AArrangeList);
                if (FTemp > 0 && FTemp <= FDrawCount)
                {
                    FDrawList2[FTemp - 1].Add(FDrawList[i]);
                }
            }

            // Areas whose numbers are all taken are dropped so no member is sent to an empty
            // bucket.
            for (int i = 0; i < FDrawCount; i++)
            {
                if (FDrawList2[i].Count == 0)
                {
                    for (int j = 0; j < FAreaIndexList.Count; j++)
                    {
                        if (FAreaIndexList[j] == i)
                        {
                            FAreaIndexList.RemoveAt(j);
                            break;
                        }
                    }
                }
            }

            int FDrawCompetitor = 0;
            Random Random = new Random();
            for (int i = 0; i < FMemberList.Count; i++)
            {
                if (FMemberList[i].DelegationID == ADelegationID && FMemberList[i].SeedNum == 0
                    && FMemberList[i].DrawNum == 0)
                {
                    // Each area is used at most once per call, so the delegation's members land in
                    // different areas. The chosen number leaves the shared pool but stays in the
                    // local bucket, which does no harm because that area is not picked again in
                    // this call.
                    int FIndex = Random.Next(FAreaIndexList.Count);
                    int FAreaIndex = FAreaIndexList[FIndex];
                    FAreaIndexList.RemoveAt(FIndex);
                    FIndex = Random.Next(FDrawList2[FAreaIndex].Count);
                    FMemberList[i].DrawNum = FDrawList2[FAreaIndex][FIndex];
                    FDrawList.Remove(FMemberList[i].DrawNum);
                    FDrawCompetitor++;
                    // The loop stops once every non-empty area holds one member; this happens
                    // before all members are placed only when some areas were empty.
                    if (FAreaIndexList.Count == 0)
                    {
                        break;
                    }
                }
            }

            // Members left over take random numbers from anywhere in the pool, without spreading.
            if (FDrawCompetitor < ADelegationMemberCount)
            {
                for (int i = 0; i < FMemberList.Count; i++)
                {
                    if (FMemberList[i].DelegationID == ADelegationID && FMemberList[i].SeedNum == 0
                        && FMemberList[i].DrawNum == 0)
                    {
                        int FIndex = Random.Next(FDrawList.Count);
                        FMemberList[i].DrawNum = FDrawList[FIndex];
                        FDrawList.RemoveAt(FIndex);
                    }
                }
            }
        }

        /// <summary>
        /// 根据单位为选手签号
        /// </summary>
        private void DrawByDelegation()
        {
            //获取循环赛签表
            List<int> FArrangeList = GetDuelList(FMemberList.Count);

            // Delegations with at most one unseeded member need no spreading and are left to
            // DrawOther.
            for (int i = 0; i < FDelegationList.Count; i++)
            {
                int FDelegationID = FDelegationList[i];
                int FCompetitorCount = GetCompetitorCountByDelegation(FDelegationID);
                if (FCompetitorCount > 1)
                {
                    DoDrawByDelegation(FDelegationID, FCompetitorCount, FArrangeList);
                }
            }
        }
        #endregion

        #region DrawOther 方法
        /// <summary>
        /// 安排其他未抽到签号选手
        /// </summary>
        private void DrawOther()
        {
            // Every member still at 0 takes a random number from the pool. The pool started with
            // one number per member and each placement removed one, so it never runs short here
            // and ends empty.
            Random FRandom = new Random();
            for (int i = 0; i < FMemberList.Count; i++)
            {
                if (FMemberList[i].DrawNum == 0)
                {
                    int FIndex = FRandom.Next(FDrawList.Count);
                    FMemberList[i].DrawNum = FDrawList[FIndex];
                    FDrawList.RemoveAt(FIndex);
                }
            }
        }
        #endregion

        #region Draw 方法
        /// <summary>
        /// 为选手抽取签位信息
        /// </summary>
        /// <param name="ProtectSeed">保护种子选手</param>
        /// <param name="SeedRandom">随机产生种子选手号码</param>
        /// <param name="SameTeamSplit">同队打散</param>
        public void Draw(bool ProtectSeed, bool SeedRandom, bool SameTeamSplit)
        {
            // The pool must be refilled before any placement. Seeds take their numbers before
            // spreading, so areas only hold free numbers, and DrawOther runs last to place
            // everyone left.
            ResetDrawNum(ProtectSeed);
            CheckSeedNum();
            DrawBySeed(SeedRandom);
            if (SameTeamSplit)
            {
                DrawByDelegation();
            }
            DrawOther();
        }
        #endregion

        #region 属性 定义
        /// <summary>
        /// 选手列表
        /// </summary>
        /// <value>The member list.</value>
        public List<MemberItem> MemberList
        {
            get
            {
                // The list itself is returned, and after Draw each item's DrawNum holds its
                // result.
                return FMemberList;
            }
        }

        /// <summary>
        /// 参赛单位列表
        /// </summary>
        /// <value>The delegation list.</value>
        public List<int> DelegationList
        {
            get
            {
                // The list itself is returned, so callers can edit the delegations directly.
                return FDelegationList;
            }
        }

        /// <summary>
        /// 签号列表
        /// </summary>
        /// <value>The draw list.</value>
        public List<int> DrawList
        {
            get
            {
                // Numbers not yet given out; it is empty after a complete Draw.
                return FDrawList;
            }
        }
        #endregion
    }
    #endregion
}
