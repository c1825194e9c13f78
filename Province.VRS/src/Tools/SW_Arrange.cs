/*
 * Ranks competitors by their entry result and gives each a heat (GroupIndex) and a lane
 * (GroupOrder). Arrange stores the sizes and rebuilds the member list in rank order. It then puts
 * members into heats by one of two modes and numbers lanes from the centre outward within each
 * heat. It can also shuffle heat and lane among members who share a rank. Each step reads the list
 * order and fields left by the one before, and heats count down: the best-ranked members go to
 * heat AGroupCount and later members to lower numbers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using Synelix.Enterprise;
using Synelix.Enterprise.Tools;

namespace Province.VRS.Tools
{
    /// <summary>
    /// 分组排道算法
    /// </summary>
    public class SW_Arrange
    {
        #region 排组方式
        /// <summary>
        /// 排组方式
        /// </summary>
        public enum GroupArrangeMode 
        {
            /// <summary>
            /// 按终赛 
            /// </summary>
            Final,
            /// <summary>
            /// 按预赛 
            /// </summary>
            Heat
        };
        #endregion

        #region 类 型 定义

        /// <summary>
        /// 参赛者对象
        /// </summary>
        public class MemberItem
        {
            /// <summary>构造方法</summary>
            public MemberItem()
            {
            }

            /// <summary>构造方法</summary>
            /// <param name="key">参赛者唯一标识</param>
            /// <param name="result">成绩</param>
            public MemberItem(object key, object result)
            {
                // GroupIndex and GroupOrder of -1 mark a member not yet placed; the parameterless
                // constructor leaves them at 0 instead.
                Key = key;
                Result = result;
                Rank = 0;
                GroupIndex = -1;
                GroupOrder = -1;
            }

            /// <summary>构造方法</summary>
            /// <param name="key">参赛者唯一标识</param>
            /// <param name="rank">名次</param>
            public MemberItem(object key, int rank)
            {
                Key = key;
                Result = null;
                Rank = rank;
                GroupIndex = -1;
                GroupOrder = -1;
            }

            /// <summary>参赛者唯一标识</summary>
            public object Key;

            /// <summary>素质达标成绩</summary>
            public object Result;

            /// <summary>达标名次</summary>
            public int Rank;

            /// <summary>泳道号</summary>
            public int GroupIndex;

            /// <summary>泳道道次</summary>
            public int GroupOrder;

            /// <summary>初始化参赛者基本数据</summary>
            /// <param name="Source">数据源</param>
            public void Assign(MemberItem Source)
            {
                // Copies the key and the placement only; Result and Rank are left as they were, so
                // callers copy Rank themselves.
                Key = Source.Key;
                GroupIndex = Source.GroupIndex;
                GroupOrder = Source.GroupOrder;
            }

            /// <summary>以字符串方式显示本对象内容库</summary>
            /// <returns>输出信息</returns>
            public override string ToString()
            {
                // Comma-separated Key, Result, Rank, GroupIndex and GroupOrder, with a null field
                // written as the text null.
                return string.Format("{0},{1},{2},{3},{4}", Key == null ? "null" : Key.ToString(),
                    Result == null ? "null" : Result.ToString(),
                    Rank, GroupIndex, GroupOrder);
            }
        }
        #endregion

        #region 字段 设置
        /// <summary>
        /// Kept in rank order after ArrangeSortRank, and every later step relies on that order.
        /// </summary>
        private List<MemberItem> FMemberList;
        private GroupArrangeMode FArrangeMode;
        /// <summary>
        /// Lanes per heat; ArrangeOrder treats 0 as the whole member count.
        /// </summary>
        private int FGroupMax;
        private int FGroupMin;
        /// <summary>
        /// Heat numbers run from 1 to this value. It must be at least the number of heats the
        /// members need, or low-ranked members get heat numbers of 0 or below.
        /// </summary>
        private int FGroupCount;
        /// <summary>
        /// 晋级时的排组的组的个数
        /// </summary>
        private int FFrontGroupCount = 3;
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public SW_Arrange()
        {
            FMemberList = new List<MemberItem>();
        }
        #endregion

        #region ArrangeGroup 方法
        /// <summary>
        /// 分组
        /// </summary>
        private void ArrangeGroup()
        {
            // Both modes take heats from list positions, so the list must already be in rank
            // order.
            if (FArrangeMode == GroupArrangeMode.Final)
            {
                DoArrangeGroupByFinal();
            }
            else
            {
                DoArrangeGroupByHeat();
            }
        }
        #endregion

        #region ArrangeOrder 方法
        /// <summary>
        /// 排道次
        /// </summary>
        private void ArrangeOrder()
        {
            int FMax = 0;
            // A heat size of 0 means a single heat holds everyone, so the centre is worked out
            // from the member count.
            if (FGroupMax == 0)
            {
                FMax = FMemberList.Count;
            }
            else
            {
                FMax = FGroupMax;
            }
            // With 8 lanes the centre is 4, and the 1st to 8th members of a heat get lanes 4, 5,
            // 3, 6, 2, 7, 1, 8. With 7 lanes the centre rounds up to 4, and they get 4, 5, 3, 6,
            // 2, 7, 1.
            int FHalf = MathUtils.Div(FMax, 2);
            bool FOdd = FMax % 2 == 1;
            if (FOdd)
            {
                FHalf = FHalf + 1;
            }
            // Members are visited in rank order within each heat, so the best takes the centre
            // lane; a member whose heat is outside 1..FGroupCount keeps lane -1.
            for (int i = 1; i <= FGroupCount; i++)
            {
                int FCount = 0;
                for (int j = 0; j < FMemberList.Count; j++)
                {
                    if (FMemberList[j].GroupIndex == i)
                    {
                        FCount++;
                        if (FCount % 2 == 1)
                        {
                            FMemberList[j].GroupOrder = FHalf - MathUtils.Div(FCount, 2);
                        }
                        else
                        {
                            FMemberList[j].GroupOrder = FHalf + MathUtils.Div(FCount, 2);
                        }
                    }
                }
            }
        }
        #endregion

        #region DoArrangeGroupByHeat 方法
        /// <summary>
        /// 按预赛分组
        /// </summary>
        private void DoArrangeGroupByHeat()
        {
            // Requires FGroupMax of at least 2·FGroupMin − 1; with a minimum of 3, at least 5
            // lanes are needed.
            if (FGroupMax < FGroupMin * 2 - 1)
            {
                throw new Exception("泳道数不能小于每组最少人数乘2减1！");
            }
            for (int i = 1; i <= FMemberList.Count; i++)
            {
                // Consecutive blocks of FGroupMax by rank, numbered from the top: with 20 members,
                // 8 lanes and 3 heats, ranks 1–8 go to heat 3, 9–16 to heat 2 and 17–20 to heat 1.
                int FGroup = MathUtils.Ceil(i, FGroupMax);
                FGroup = FGroupCount - FGroup + 1;
                FMemberList[i - 1].GroupIndex = FGroup;
            }
            int FCount = 0;
            if (FMemberList.Count > FGroupMax)
            {
                // Any position past FGroupMax has a block number of at least 2, so none of these
                // is in heat FGroupCount and the count stays 0. The step then puts the last
                // FGroupMin members into heat 1, for example positions 18–20 in the trace above,
                // which are already there.
                for (int i = FGroupMax + 1; i <= FMemberList.Count; i++)
                {
                    if (FMemberList[i - 1].GroupIndex == FGroupCount)
                    {
                        FCount++;
                    }
                }
                if (FCount < FGroupMin)
                {
                    int FStart = FMemberList.Count - (FGroupMin - FCount);
                    for (int i = FStart + 1; i <= FStart + (FGroupMin - FCount); i++)
                    {
                        FMemberList[i - 1].GroupIndex = 1;
                    }
                }
            }
        }
        #endregion

        #region DoArrangeGroupByFinal 方法
        /// <summary>
        /// 按终赛分组
        /// </summary>
        private void DoArrangeGroupByFinal()
        {
            if (FGroupMax < FGroupMin * 2 - 1)
            {
                throw new Exception("泳道数不能小于每组最少人数乘2减1！");
            }

            //人数
            int FFinalCount = 0;
            //科研所提出晋级人数
            int FFinalLevelUpCount = FFrontGroupCount * FGroupMax;
            // Sizes the top part that is spread over FFrontGroupCount heats. With 8 lanes and a
            // minimum of 3, 20 members all go there and 30 give 24. 25 members fall in the middle
            // case, 24 − 3 + 25 % 8 = 22, which leaves exactly 3 for the next heat.
            if (FMemberList.Count <= FFinalLevelUpCount)
            {
                FFinalCount = FMemberList.Count;
            }
            else if (FMemberList.Count < FFinalLevelUpCount + FGroupMin)
            {
                FFinalCount = FFinalLevelUpCount - FGroupMin + FMemberList.Count % FGroupMax;
            }
            else
            {
                FFinalCount = FFinalLevelUpCount;
            }

            //晋级时的组数
            int FFinalGroupCount = MathUtils.Ceil(FFinalCount, FGroupMax);

            // The top part is dealt round-robin, not in blocks: with 3 top heats and FGroupCount
            // 4, ranks 1, 4, 7… go to heat 4, ranks 2, 5, 8… to heat 3 and ranks 3, 6, 9… to heat
            // 2.
            for (int i = 1; i <= FFinalCount; i++)
            {
                int FGroup = i % FFinalGroupCount;
                if (0 == FGroup)
                {
                    FGroup = FFinalGroupCount;
                }
                FGroup = FGroupCount - FGroup + 1;
                FMemberList[i - 1].GroupIndex = FGroup;
            }

            //后续运动员排组
            int FStartIndex = FFinalCount + 1;
            // The remaining members fill blocks of FGroupMax below the top heats: with 30 members
            // and FGroupCount 4, ranks 25–30 go to heat 4 − 3 − 1 + 1 = 1.
            for (int i = FStartIndex; i <= FMemberList.Count; ++i)
            {
                int FGroup = MathUtils.Ceil(i - FStartIndex + 1, FGroupMax);
                FGroup = FGroupCount - FFinalGroupCount - FGroup + 1;
                FMemberList[i - 1].GroupIndex = FGroup;
            }
            

            #region 最后一组有遗留人数则移至第一组
            FFinalCount = 0;	//按FGroupMin再次计算，科研所定义的有效运动员数
            // This runs only with more than (FFrontGroupCount + 1)·FGroupMax members. Every member
            // counted was placed by the loop above in a heat below FGroupCount, so the count stays
            // 0 and the last FGroupMin members are put in heat 1.
            if (FMemberList.Count > (FFrontGroupCount + 1) * FGroupMax)
            {
                for (int i = (FFrontGroupCount + 1) * FGroupMax + 1; i <= FMemberList.Count; i++)
                {
                    if (FMemberList[i - 1].GroupIndex == FGroupCount)
                    {
                        FFinalCount++;
                    }
                }
                if (FFinalCount < FGroupMin)
                {
                    FStartIndex = FMemberList.Count - (FGroupMin - FFinalCount);
                    for (int i = FStartIndex + 1; i <= FStartIndex + (FGroupMin - FFinalCount); i++)
                    {
                        FMemberList[i - 1].GroupIndex = 1;
                    }
                }
            }
            #endregion
        }
        #endregion

        #region ArrangeSameRankRandDom 方法
        /// <summary>
        /// 相同名次随机排组
        /// </summary>
        private void ArrangeSameRankRandDom()
        {
            // The working copy holds each member's key, rank and placement. Tied members are taken
            // out of it as they are collected, so each rank is handled once, at its first member.
            List<MemberItem> FList2 = new List<MemberItem>();
            List<MemberItem> FList3 = new List<MemberItem>();

            #region 复制列表
            List<MemberItem> list = new List<MemberItem>();
            foreach (MemberItem one in FMemberList)
            {
                MemberItem item = new MemberItem();
                item.Assign(one);
                item.Rank = one.Rank;
                list.Add(item);
            }
            #endregion

            foreach (MemberItem one in FMemberList)
            {
                FList2.Clear();
                // Scanning backwards keeps RemoveAt from skipping entries.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].Rank == one.Rank)
                    {
                        FList2.Add(new MemberItem(list[i].Key, list[i].Rank));
                        FList2[FList2.Count - 1].GroupIndex = list[i].GroupIndex;
                        FList2[FList2.Count - 1].GroupOrder = list[i].GroupOrder;
                        list.RemoveAt(i);
                    }
                }
                if (FList2.Count > 1)
                {
                    FList3.Clear();
                }
                // Each slot added here is removed once below, so FList3 is empty at the end of
                // every pass and a rank held by one member gets its own slot back.
                for (int j = 0; j < FList2.Count; j++)
                {
                    MemberItem item = new MemberItem();
                    item.GroupIndex = FList2[j].GroupIndex;
                    item.GroupOrder = FList2[j].GroupOrder;
                    FList3.Add(item);
                }
                Random FRandom = new Random();
                // Deals the collected slots back at random, so tied members may swap heat and lane
                // together. Two members tied at rank 3 in heat 2 lane 5 and in heat 1 lane 4
                // either keep or swap those pairs.
                for (int i = 0; i < FList2.Count; i++)
                {
                    int FIndex = FRandom.Next(FList3.Count);
                    FList2[i].GroupIndex = FList3[FIndex].GroupIndex;
                    FList2[i].GroupOrder = FList3[FIndex].GroupOrder;
                    FList3.RemoveAt(FIndex);
                }
                for (int i = 0; i < FList2.Count; i++)
                {
                    for (int j = 0; j < FMemberList.Count; j++)
                    {
                        // Results are written back by Key.Equals, so keys must be non-null, and a
                        // key shared by two members makes both take the same slot.
                        if (FMemberList[j].Key.Equals(FList2[i].Key))
                        {
                            FMemberList[j].GroupIndex = FList2[i].GroupIndex;
                            FMemberList[j].GroupOrder = FList2[i].GroupOrder;
                        }
                    }
                }
            }
        }
        #endregion

        #region ArrangeSortRank 方法
        /// <summary>
        /// 获取选手名次
        /// </summary>
        private void ArrangeSortRank()
        {
            // The list is rebuilt from the tool's output with new MemberItem objects, so
            // references taken from MemberList before Arrange no longer receive results. Rank
            // comes from the tool, and members with equal Rank are treated as tied by the shuffle
            // step.
            SortRankTool FTool = new SortRankTool();
            for (int i = 0; i < FMemberList.Count; i++)
            {
                FTool.Add(FMemberList[i].Key, FMemberList[i].Result);
            }
            FTool.Sort(SortMode.ASC, true);
            FMemberList.Clear();
            for (int i = 0; i < FTool.Count; i++)
            {
                MemberItem FMemberItem = new MemberItem();
                FMemberItem.Key = FTool[i].Key;
                FMemberItem.Result = FTool[i].Result;
                FMemberItem.Rank = FTool[i].Rank;
                FMemberItem.GroupIndex = -1;
                FMemberItem.GroupOrder = -1;
                FMemberList.Add(FMemberItem);
            }
        }
        #endregion

        #region Arrange 方法
        /// <summary>
        /// 分组算法
        /// </summary>
        /// <param name="AArrangeMode">排组方式</param>
        /// <param name="AGroupCount">组数</param>
        /// <param name="AGroupMax">每组最多人数</param>
        /// <param name="AGroupMin">每组最少人数</param>
        /// <param name="SameRankRankdom">相同名次随机排组</param>
        public void Arrange(GroupArrangeMode AArrangeMode, int AGroupCount, int AGroupMax, int AGroupMin, bool SameRankRankdom)
        {
            #region 将成绩转换为名次
            // The sizes go into fields before any step runs, because every later step reads the
            // fields rather than parameters.
            FGroupCount = AGroupCount;
            FGroupMax = AGroupMax;
            FGroupMin = AGroupMin;
            FArrangeMode = AArrangeMode;
            ArrangeSortRank();
            #endregion

            #region 分组
            ArrangeGroup();	//分组
            #endregion

            #region 排道次
            // Lanes are numbered only after heats are set, and the tie shuffle moves whole
            // heat-and-lane pairs, so it comes last.
            ArrangeOrder();
            #endregion

            #region 相同名次随机排组
            if (SameRankRankdom)
            {
                ArrangeSameRankRandDom();
            }
            #endregion
        }
        #endregion

        #region AddCompetitor 方法
        /// <summary>
        /// 添加参赛者
        /// </summary>
        /// <param name="Key">唯一标识</param>
        /// <param name="Result">素质达标成绩</param>
        public void AddCompetitor(object Key, object Result)
        {
            // Rank stays 0 and placement -1 until Arrange runs; Result is used only for ranking.
            FMemberList.Add(new MemberItem(Key, Result));
        }
        #endregion

        #region 属性 设置
        /// <summary>
        /// 选手列表
        /// </summary>
        /// <value>The member list.</value>
        public List<MemberItem> MemberList
        {
            get
            {
                // The list itself is returned, and after Arrange it holds the rebuilt,
                // rank-ordered items.
                return FMemberList;
            }
        }
        #endregion
    }
}
