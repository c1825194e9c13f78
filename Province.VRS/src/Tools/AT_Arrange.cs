/*
 * Places a list of members into heats and lanes for one draw. Arrange splits the members into
 * groups of near-equal size and fills each group with lane numbers taken from the start of
 * LineOrders. It then runs a random draw or a snake draw, which writes the placement back onto
 * each MemberItem. The snake draw spreads ranked members across groups in a back-and-forth order,
 * then shuffles lanes inside each group so ranked members get the first half of the lanes. Last,
 * each group receives a randomly drawn 1-based number; MemberList must be filled before Arrange,
 * and each call rebuilds GroupList.
 */
using System;
using Synelix.Enterprise;

namespace Province.VRS.Tools
{
    public class AT_Arrange
    {
        /// <summary>
        /// Members in the order they were added; the draw methods store each member's placement in
        /// these items rather than in a separate result.
        /// </summary>
        private MemberItems FMemberList;
        private GroupItems FGroupList;
        /// <summary>
        /// Group size limit from the last Arrange call; the snake draw halves it to size the set of
        /// front lanes.
        /// </summary>
        private int FGroupMax;

        public MemberItems MemberList
        {
            get { return FMemberList; }
        }

        public GroupItems GroupList
        {
            get { return FGroupList; }
        }

        public int GroupMax
        {
            get { return FGroupMax; }
        }

        public AT_Arrange()
        {
            FMemberList = new MemberItems();
            FGroupList = new GroupItems();
        }

        #region 每次测试的随机排位

        /// <summary>
        ///  每次测试的随机排位
        /// </summary>
        public void Arrange(int AGroupMax, GroupArrangeMode ArrangeMode, int[] LineOrders)
        {
            if (AGroupMax <= 0)
            {
                throw new Exception("每组最多人数不得小于等于零！");
            }

            // Groups take their lanes from the start of LineOrders by position, so the array has
            // to hold at least one entry per possible place in a group.
            if (LineOrders.Length < AGroupMax)
            {
                throw new Exception("道次数与每组最多人数必须相等！");
            }

            if (this.FMemberList.Count == 0)
            {
                throw new Exception("没有可供编排的人员！");
            }

            this.FGroupMax = AGroupMax;

            // Example, if Ceil and Floor round the quotient up and down: 10 members with AGroupMax
            // 4 give 3 groups, a smallest group of 3 and aRemark 1, so one group gets a fourth
            // member and the sizes are 4, 3, 3.
            int aGroupCount = MathUtils.Ceil(this.FMemberList.Count, AGroupMax);    //组数
            int aMinGroupCount = MathUtils.Floor(this.FMemberList.Count, aGroupCount);  //最少组中的人数,并且是每组的前 aMinGroupCount 个人
            int aRemark = FMemberList.Count - aMinGroupCount * aGroupCount; //需要从每个小组抽取人一员，形成一个没有凑足的小组

            // GroupList is the property view of FGroupList, so both names refer to the same list
            // cleared here.
            FGroupList.Clear();
            //对每组编排
            int m;
            GroupItem aGroupItem;
            int I;
            // Every group starts with the same lanes, LineOrders[0] to LineOrders[aMinGroupCount -
            // 1], in that order; the position in a group is later used as the place within the
            // group.
            for (m = 0; m < aGroupCount; m++)//组数
            {
                aGroupItem = new GroupItem();
                for (I = 0; I < aMinGroupCount; I++)//最多人数
                {
                    aGroupItem.Add(LineOrders[I]);
                }
                GroupList.Add(aGroupItem);
            }

            int v;

            // Each leftover member adds one lane to a group, starting from group 0, so larger
            // groups always come first and no group gets more than one extra. The added lane is
            // the LineOrders entry right after the group's current ones, which in the example is
            // LineOrders[3] for group 0.
            if (aRemark > 0)
            {
                for (v = 0; v < aGroupCount; v++) //组数
                {
                    GroupList[v].Add(LineOrders[GroupList[v].Count]);
                    aRemark--;
                    if (aRemark <= 0)
                        break;
                }
            }

            //根据抽道方式设置道次
            if (ArrangeMode == GroupArrangeMode.Random)
                DoArrangeByRandom();
            else
                DoArrangeBySnake();

            //随机抽签组数
            System.Collections.Generic.List<int> GroupNumberList = new System.Collections.Generic.List<int>();
            // Group numbers 1 to GroupList.Count are drawn without replacement, so each
            // GroupItem.GroupIndex is a distinct heat number. This differs from
            // MemberItem.GroupIndex, which keeps the 0-based position in GroupList.
            int i;
            for (i = 0; i < GroupList.Count; i++)
                GroupNumberList.Add(i + 1);

            Random r = new Random();
            for (int t = 0; t < GroupList.Count; t++)
            {
                int o = r.Next(GroupNumberList.Count);
                GroupList[t].GroupIndex = GroupNumberList[o];
                GroupNumberList.RemoveAt(o);
            }
        }

        #endregion

        #region 按蛇形曲线抽道

        /// <summary>
        ///  按蛇形曲线抽道
        /// </summary>
        private void DoArrangeBySnake()
        {
            //参赛人员抽出来一组对待，剩下的人员抽出来一组对待，先用参赛人员签牌。
            DrawItems slots = new DrawItems();
            // One slot per lane of every group, keyed by group position v and place g within the
            // group; each member must end up taking exactly one slot.
            int v;
            int g;
            for (v = 0; v < GroupList.Count; v++)
            {
                for (g = 0; g < GroupList[v].Count; g++)
                {
                    slots.Add(v, GroupList[v][g], g);
                }
            }

            //几个人就该对应签码的数量
            if (slots.Count != MemberList.Count)
                throw new Exception("签牌数与人员数不相等！");

            int t;
            int x;
            //参赛人员先抽签
            for (t = 0; t < FMemberList.Count; t++)
            {
                // Ranked members are dealt in rows of GroupList.Count using their index t in
                // MemberList. Even rows run from group 0 upward and odd rows run back down. With
                // Div as integer division and groups sized 4, 3, 3: t 0 to 2 go to groups 0, 1, 2
                // in row 0, t 3 to 5 go to groups 2, 1, 0 in row 1, and t 9 in row 3 goes to group
                // 0.
                if (FMemberList[t].Rank > 0)
                {
                    x = MathUtils.Div(t, GroupList.Count);
                    if (x % 2 == 0)
                    {
                        FMemberList[t].GroupIndex = t % GroupList.Count;
                    }
                    else
                    {
                        // Only groups that still have slot x take part in this round.
                        int gc = 0;
                        // gc counts the leading groups that still have place x; because larger
                        // groups come first, those are the groups a partial last row can use, and
                        // the reverse order starts from the last of them.
                        while (gc < GroupList.Count && GroupList[gc].Count > x)
                            gc++;
                        FMemberList[t].GroupIndex = gc - t % GroupList.Count - 1;
                    }
                    FMemberList[t].ItemIndex = x;
                    // The slot this member takes is removed so the unranked draw below cannot
                    // reuse it; DrawItems.RemoveAt throws if the slot is already gone.
                    slots.RemoveAt(FMemberList[t].GroupIndex, FMemberList[t].ItemIndex);
                }
            }

            //其余的非参赛人员随机抽签,放入到签码的空位上
            Random random = new Random();
            int pick;
            for (t = 0; t < FMemberList.Count; t++)
            {
                // Unranked members fill the remaining slots at random. Only Rank > 0 and Rank == 0
                // are handled, so a member with a negative rank gets no slot in this method.
                if (FMemberList[t].Rank == 0)
                {
                    pick = random.Next(slots.Count);
                    FMemberList[t].GroupIndex = slots[pick].GroupIndex;
                    FMemberList[t].ItemIndex = slots[pick].ItemIndex;
                    slots.RemoveAt(pick);
                }
            }

            //每组中的道次的组内顺序随机编排  例如 1组内
            //group1[1]1 group1[2]2 group1[3]3 group1[4]4 group1[5]5 group1[6]6 group1[7]7 group1[8]8
            //抽出来后打乱次序，只是组内的道次打乱次序，其他组内的道次仍然是原次序
            //group1[1]5 group1[2]3 group1[3]8 group1[4]6 group1[5]7 group1[6]2 group1[7]4 group1[8]1
            //然后，取组内排序前一半的，用于对参赛人员进行签码

            DrawItems frontEntrants = new DrawItems();
            DrawItems restEntrants = new DrawItems();


            {
                int my;
                // For each group, lanes are reassigned by lottery: ranked members found in place
                // order fill the front set first, and they draw from the group's first half of
                // lanes while everyone else draws from what is left.
                for (int k = 0; k < FGroupList.Count; k++)
                {
                    frontEntrants.Clear();
                    restEntrants.Clear();
                    int n;
                    for (n = 0; n < FGroupList[k].Count; n++)
                    {
                        // After the slot draws above, IndexOf finds the member that took slot (k,
                        // n) in group k.
                        my = FMemberList.IndexOf(k, n);
                        if (FMemberList[my].Rank > 0)
                        {
                            // Up to half of AGroupMax ranked entrants per group, rounded up, are
                            // kept for the front lanes. Example: AGroupMax 8 gives 4. Further
                            // ranked entrants and all unranked entrants go into restEntrants.
                            if (frontEntrants.Count < MathUtils.Ceil(FGroupMax, 2.0))
                            {
                                frontEntrants.Add(k, FGroupList[k][n], n);
                            }
                            else
                            {
                                restEntrants.Add(k, FGroupList[k][n], n);
                            }
                        }
                        else
                        {
                            restEntrants.Add(k, FGroupList[k][n], n);
                        }
                    }

                    DrawItems lanes = new DrawItems();
                    //只取前一半的道次，供参赛人员抽签
                    for (int j = 0; j < MathUtils.Ceil(FGroupMax, 2.0); j++)
                    {
                        // These are the group's first lanes by position, which are the first
                        // LineOrders entries, so front entrants draw only among the lanes listed
                        // earliest in LineOrders.
                        lanes.Add(k, FGroupList[k][j], j);
                    }


                    Random laneRandom = new Random();
                    for (int j = 0; j < frontEntrants.Count; j++)
                    {
                        int r = laneRandom.Next(lanes.Count);
                        // Each draw removes the lane, so no two front entrants share one; the
                        // DrawItem's GroupOrder is overwritten with the drawn lane while its
                        // GroupIndex and ItemIndex still point at the member.
                        frontEntrants[j].GroupOrder = lanes[r].GroupOrder;
                        lanes.RemoveAt(r);
                    }

                    lanes.Clear();
                    // The remaining entrants draw from every lane not taken by frontEntrants.
                    for (int j = 0; j < FGroupList[k].Count; j++)
                    {
                        // Lanes are matched by value, so the lane numbers within a group need to
                        // be distinct for the free lanes to match restEntrants.Count.
                        bool taken = false;
                        for (int q = 0; q < frontEntrants.Count; q++)
                            if (frontEntrants[q].GroupOrder == FGroupList[k][j])
                                taken = true;
                        if (!taken)
                            lanes.Add(k, FGroupList[k][j], j);
                    }

                    for (int j = 0; j < restEntrants.Count; j++)
                    {
                        int r = laneRandom.Next(lanes.Count);
                        restEntrants[j].GroupOrder = lanes[r].GroupOrder;
                        lanes.RemoveAt(r);
                    }

                    for (int j = 0; j < frontEntrants.Count; j++)
                    {
                        // Items in frontEntrants and restEntrants carry slot coordinates, so the lane is written back
                        // to the matching entrant.
                        my = FMemberList.IndexOf(frontEntrants[j].GroupIndex, frontEntrants[j].ItemIndex);
                        FMemberList[my].GroupOrder = frontEntrants[j].GroupOrder;
                    }
                    for (int j = 0; j < restEntrants.Count; j++)
                    {
                        my = FMemberList.IndexOf(restEntrants[j].GroupIndex, restEntrants[j].ItemIndex);
                        FMemberList[my].GroupOrder = restEntrants[j].GroupOrder;
                    }
                }
            }
        }

        #endregion


        #region 按随机抽道

        /// <summary>
        ///  按随机抽道
        /// </summary>
        private void DoArrangeByRandom()
        {
            // The random mode ignores ranks: every member, in list order, takes one slot at random
            // from all groups.
            DrawItems slots = new DrawItems();
            int j;
            int z;
            for (j = 0; j < FGroupList.Count; j++)
            {
                for (z = 0; z < FGroupList[j].Count; z++)
                    slots.Add(j, FGroupList[j][z], z);
            }

            if (slots.Count != FMemberList.Count)
                throw new Exception("签牌数与人员数不相等！");

            Random random = new Random();
            for (int i = 0; i < FMemberList.Count; i++)
            {
                int r = random.Next(slots.Count);
                FMemberList[i].GroupIndex = slots[r].GroupIndex;
                // This sets the group and lane but leaves ItemIndex as it was; only the snake draw
                // assigns ItemIndex.
                FMemberList[i].GroupOrder = slots[r].GroupOrder;
                slots.RemoveAt(r);
            }
        }

        #endregion


        #region 内部辅助类  MemberItem MemberItems

        /// <summary>
        /// A member to be placed; Key is carried unchanged for the caller and is not read by the
        /// draws.
        /// </summary>
        public class MemberItem
        {
            public MemberItem(object key, int rank)
            {
                this.Key = key;
                this.Rank = rank;
            }

            public object Key;

            /// <summary>
            /// Rank above zero marks a ranked member for the snake draw; zero marks an unranked
            /// one.
            /// </summary>
            public int Rank;

            /// <summary>
            /// Output fields: ItemIndex is the place within the group, GroupIndex the 0-based group
            /// position and GroupOrder the lane number; they stay zero until a draw writes them.
            /// </summary>
            public int ItemIndex;
            public int GroupIndex;
            public int GroupOrder;
        }

        public class MemberItems
        {
            private System.Collections.Generic.List<MemberItem> FList;

            public MemberItems()
            {
                FList = new System.Collections.Generic.List<MemberItem>();
            }

            public void Add(object key, int rank)
            {
                FList.Add(new MemberItem(key, rank));
            }

            public void Clear()
            {
                FList.Clear();
            }

            public int Count
            {
                get { return FList.Count; }
            }

            public MemberItem this[int Index]
            {
                get { return FList[Index]; }
            }

            /// <summary>
            /// 得到 GroupIndex 和 Item.Index 等于指定的序号
            /// </summary>
            public int IndexOf(int GroupIndex, int AItemIndex)
            {
                // Linear search returning the first member placed at (GroupIndex, AItemIndex), or
                // -1 if none.
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].GroupIndex == GroupIndex && this[i].ItemIndex == AItemIndex)

                        return i;
                }
                return -1;
            }
        }

        #endregion


        #region 内部辅助类  GroupItem GroupItems 

        /// <summary>
        /// Ordered lane numbers of one group; the index in this list is the place within the group
        /// and the value is the lane.
        /// </summary>
        public class GroupItem
        {
            private System.Collections.Generic.List<int> FList;
            private int FGroupIndex;

            public GroupItem()
            {
                FList = new System.Collections.Generic.List<int>();
            }

            public void Add(int order)
            {
                FList.Add(order);
            }

            public void RemoteAt(int Index)
            {
                FList.RemoveAt(Index);
            }

            public void AddRange(int[] ranges)
            {
                for (int i = 0; i < ranges.Length; i++)
                    this.Add(ranges[i]);
            }

            public void Clear()
            {
                FList.Clear();
            }

            public int Count
            {
                get { return FList.Count; }
            }

            public int this[int Index]
            {
                get { return FList[Index]; }
            }

            /// <summary>
            /// Heat number given by the random draw at the end of Arrange, from 1 to the group
            /// count.
            /// </summary>
            public int GroupIndex
            {
                get { return FGroupIndex; }
                set { FGroupIndex = value; }
            }
        }

        public class GroupItems
        {
            private System.Collections.Generic.List<GroupItem> FList;

            public GroupItems()
            {
                FList = new System.Collections.Generic.List<GroupItem>();
            }

            public void Add(int[] ranges)
            {
                GroupItem aItem = new GroupItem();
                aItem.AddRange(ranges);
                FList.Add(aItem);
            }

            public void Add(GroupItem Item)
            {
                FList.Add(Item);
            }

            public void Clear()
            {
                FList.Clear();
            }

            public int Count
            {
                get { return FList.Count; }
            }

            /// <summary>
            /// Sum of lane counts over all groups, which is the number of places to fill.
            /// </summary>
            public int Total
            {
                get
                {
                    int j = 0;
                    for (int i = 0; i < this.Count; i++)
                    {
                        j += this[i].Count;
                    }
                    return j;
                }
            }

            public GroupItem this[int Index]
            {
                get { return FList[Index]; }
            }
        }

        #endregion


        #region 内部辅助类  DrawItem DrawItems

        /// <summary>
        /// A slot in a draw: GroupIndex is the group position, GroupOrder the lane number and
        /// ItemIndex the place within the group.
        /// </summary>
        public class DrawItem
        {
            public DrawItem(int group, int order, int index)
            {
                GroupIndex = group;
                GroupOrder = order;
                ItemIndex = index;
            }
            public int GroupIndex;
            public int GroupOrder;
            public int ItemIndex;
        }

        public class DrawItems
        {
            private System.Collections.Generic.List<DrawItem> FList;

            public DrawItems()
            {
                FList = new System.Collections.Generic.List<DrawItem>();
            }

            public void Add(int GroupIndex, int Order, int ItemIndex)
            {
                FList.Add(new DrawItem(GroupIndex, Order, ItemIndex));
            }

            public void RemoveAt(int Index)
            {
                FList.RemoveAt(Index);
            }

            /// <summary>
            /// 把 ItemIndex 和  GroupIndex 等于指定数据的记录移除
            /// </summary>
            public void RemoveAt(int GroupIndex, int ItemIndex)
            {
                // IndexOf returns -1 for a missing slot, and List.RemoveAt then throws
                // ArgumentOutOfRangeException.
                int r = IndexOf(GroupIndex, ItemIndex);
                RemoveAt(r);
            }

            /// <summary>
            /// 得到 GroupIndex 和 Item.Index 等于指定的序号
            /// </summary>
            public int IndexOf(int GroupIndex, int ItemIndex)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].GroupIndex == GroupIndex && this[i].ItemIndex == ItemIndex)
                        return i;
                }
                return -1;
            }

            public void Clear()
            {
                FList.Clear();
            }

            public int Count
            {
                get { return FList.Count; }
            }

            public DrawItem this[int Index]
            {
                get { return FList[Index]; }
            }

            /// <summary>
            /// Replaces this list's contents with new DrawItem objects holding the source's values,
            /// so later edits to one list's items do not reach the other.
            /// </summary>
            public void Asign(DrawItems source)
            {
                Clear();
                for (int i = 0; i < source.Count; i++)
                {
                    Add(source[i].GroupIndex, source[i].GroupOrder, source[i].ItemIndex);
                }
            }
        }

        #endregion

        /// <summary>
        /// Arrange treats any value other than Random as Snake.
        /// </summary>
        public enum GroupArrangeMode
        {
            Random = 0,
            Snake = 1
        }
    }
}
