/*
 * Builds knockout brackets as nested tables of match records. Entrants with draw numbers sit in a
 * CompetitorItems list, and Arranage picks the single, double or relive layout. The single layout
 * fills FWinRoundList round by round. Its first round pairs draw numbers from GetDuelList and
 * looks up their keys; later rounds only point back, through running match indexes stored in
 * PriorOrder, to the two earlier matches that feed them. The double and relive layouts build
 * FLosRoundList out of the rounds already in FWinRoundList, so Arranage_Single must run on the
 * same instance first.
 */
using System;
using System.Collections.Generic;

using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;

using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.VRS.Tools
{
    public class Duel_Arranage
    {
        /// <summary>
        /// A side whose key is null is not yet known, and its PriorOrder holds the running index of
        /// the earlier match that supplies it. First-round records set both PriorOrders to -1;
        /// records of later rounds keep DrawNum at 0.
        /// </summary>
        public class DuelRecord
        {
            public object KeyA;//双方选手1
            public int DrawNumA;//双方选手1抽签号 
            public int PriorOrderA;//双方选手1轮次顺序;如果先手为空，以此确定后手选手;
            public object KeyB;//双方选手2
            public int DrawNumB;//双方选手2抽签号 
            public int PriorOrderB;//双方选手2轮次顺序;如果先手为空，以此确定后手选手;  
            public int PropertyA;//确定方A属性， 0 胜, 1 负, -1 未定义
            public int PropertyB;//确定方B属性， 0 胜, 1 负, -1 未定义
        }
        /// <summary>
        /// One round: an ordered list of matches. A record's position here is the MatchIndex used
        /// by RoundTable.GetMatchTotalOrder, so Insert and RemoteAt shift the running index of
        /// every later match.
        /// </summary>
        public class DuelTable
        {
            private List<DuelRecord> FList;
            public DuelTable()
            {
                FList = new List<DuelRecord>();
            }
            /// <summary>
            /// 加入一个淘汰赛比赛记录
            /// </summary>
            /// <param name="KeyA">双方选手1</param>
            /// <param name="AKeyB">双方选手2</param>
            /// <param name="DrawNumA">双方选手1抽签号</param>
            /// <param name="DrawNumB">双方选手2抽签号</param>
            /// <param name="PriorOrderA">双方选手1轮次顺序;如果先手为空，以此确定后手选手</param>
            /// <param name="PriorOrderB">双方选手2轮次顺序;如果先手为空，以此确定后手选手</param>
            public void Add(object KeyA, object AKeyB, int DrawNumA, int DrawNumB, int PriorOrderA, int PriorOrderB)
            {
                DuelRecord mRecord = new DuelRecord();

                mRecord.KeyA = KeyA;
                mRecord.KeyB = AKeyB;
                mRecord.DrawNumA = DrawNumA;
                mRecord.DrawNumB = DrawNumB;
                mRecord.PriorOrderA = PriorOrderA;
                mRecord.PriorOrderB = PriorOrderB;

                FList.Add(mRecord);
            }
            /// <summary>
            /// 加入一个淘汰赛比赛记录
            /// </summary>
            /// <param name="ARecord">比赛记录</param>
            public void Add(DuelRecord ARecord)
            {
                FList.Add(ARecord);
            }
            /// <summary>
            /// 插入一个淘汰赛比赛记录
            /// </summary>
            /// <param name="AIndex">比赛索引</param>
            /// <param name="KeyA">双方选手1</param>
            /// <param name="AKeyB">双方选手2</param>
            /// <param name="DrawNumA">双方选手1抽签号</param>
            /// <param name="DrawNumB">双方选手2抽签号</param>
            /// <param name="PriorOrderA">双方选手1轮次顺序;如果先手为空，以此确定后手选手</param>
            /// <param name="PriorOrderB">双方选手2轮次顺序;如果先手为空，以此确定后手选手</param>
            public void Insert(int AIndex, object KeyA, object AKeyB, int DrawNumA, int DrawNumB, int PriorOrderA, int PriorOrderB)
            {
                DuelRecord mRecord = new DuelRecord();

                mRecord.KeyA = KeyA;
                mRecord.KeyB = AKeyB;
                mRecord.DrawNumA = DrawNumA;
                mRecord.DrawNumB = DrawNumB;
                mRecord.PriorOrderA = PriorOrderA;
                mRecord.PriorOrderB = PriorOrderB;

                FList.Insert(AIndex, mRecord);
            }
            /// <summary>
            /// 插入一个淘汰赛比赛记录
            /// </summary>
            /// <param name="AIndex">比赛索引</param>
            /// <param name="ARecord">比赛记录</param>
            public void Insert(int AIndex, DuelRecord ARecord)
            {
                FList.Insert(AIndex, ARecord);
            }
            /// <summary>
            /// 移除一个淘汰赛比赛记录
            /// </summary>
            /// <param name="AIndex">比赛索引</param>
            public void RemoteAt(int AIndex)
            {
                FList.RemoveAt(AIndex);
            }
            /// <summary>
            /// 移除一个淘汰赛比赛记录
            /// </summary>
            /// <param name="ARecord">比赛记录</param>
            public void Remote(DuelRecord ARecord)
            {
                FList.Remove(ARecord);
            }
            /// <summary>
            /// 清空所有淘汰赛比赛记录
            /// </summary>
            public void Clear()
            {
                FList.Clear();
            }
            /// <summary>
            /// 查询轮次序
            /// </summary>
            /// <param name="APriorOrder">轮次序</param>
            /// <param name="APos">轮次位置</param>
            /// <returns>轮次记录索引</returns>
            public int IndexOfPriorOrder(int APriorOrder, out int APos)
            {
                for (int i = 0; i < Count; i++)
                {
                    DuelRecord mItem = this[i];

                    if (mItem.PriorOrderA == APriorOrder)
                    {
                        APos = 1;
                        return i;
                    }
                    if (mItem.PriorOrderB == APriorOrder)
                    {
                        APos = 2;
                        return i;
                    }
                }

                // A miss returns -1 in both the result and APos.
                APos = -1;
                return -1;
            }
            /// <summary>
            /// 淘汰赛比赛记录数量
            /// </summary>
            public int Count
            {
                get
                {
                    return FList.Count;
                }
            }
            /// <summary>
            /// 淘汰赛比赛记录访问
            /// </summary>
            /// <param name="Index">比赛索引</param>
            /// <returns>比赛记录</returns>
            public DuelRecord this[int Index]
            {
                get
                {
                    return FList[Index];
                }
            }
        }
        /// <summary>
        /// Rounds in play order. Match k of round r has the running index GetMatchTotalOrder(r, k),
        /// counted from 0 across this whole table. FWinRoundList and FLosRoundList count
        /// separately, and a DuelRecord does not record which of the two its PriorOrder refers to.
        /// </summary>
        public class RoundTable
        {
            private List<DuelTable> FList;

            public RoundTable()
            {
                FList = new List<DuelTable>();
            }
            /// <summary>
            /// 加入一个轮表
            /// </summary>
            /// <param name="ATable"></param>
            public void Add(DuelTable ATable)
            {
                FList.Add(ATable);
            }
            /// <summary>
            /// 插入一个轮表
            /// </summary>
            /// <param name="AIndex">轮表索引</param>
            /// <param name="ATable">轮表</param>
            public void Insert(int AIndex, DuelTable ATable)
            {
                FList.Insert(AIndex, ATable);
            }
            /// <summary>
            /// 移除一个轮表
            /// </summary>
            /// <param name="AIndex">轮表索引</param>
            public void RemoteAt(int AIndex)
            {
                FList.RemoveAt(AIndex);
            }
            /// <summary>
            /// 移除一个轮表
            /// </summary>
            /// <param name="ATable">轮表</param>
            public void Remote(DuelTable ATable)
            {
                FList.Remove(ATable);
            }
            /// <summary>
            /// 清空所有轮表
            /// </summary>
            public void Clear()
            {
                FList.Clear();
            }
            /// <summary>
            /// 比赛总序号
            /// </summary>
            /// <param name="RoundIndex">比赛轮次索引</param>
            /// <param name="MatchIndex">比赛索引</param>
            /// <returns>比赛总序号</returns>
            public int GetMatchTotalOrder(int RoundIndex, int MatchIndex)
            {
                int mResult = 0;
                for (int i = 0; i <= RoundIndex; i++)
                {
                    if (i == RoundIndex)
                    {
                        mResult += MatchIndex;
                    }
                    else
                    {
                        mResult += this[i].Count;
                    }
                }
                return mResult;
            }
            /// <summary>
            /// 获取比赛总序数
            /// </summary>
            /// <returns>比赛总序数</returns>
            public int GetTotalCount()
            {
                int mResult = 0;
                for (int i = 0; i < Count; i++)
                {
                    mResult+= this[i].Count ;
                }

                return mResult ;
            }
            /// <summary>
            /// 轮次数量
            /// </summary>
            public int Count
            {
                get
                {
                    return FList.Count;
                }
            }
            /// <summary>
            /// 淘汰赛比赛轮次表访问
            /// </summary>
            /// <param name="Index">轮次索引</param>
            /// <returns>比赛轮次表</returns>
            public DuelTable this[int Index]
            {
                get
                {
                    return FList[Index];
                }
            }
        }
        #region 选手参赛抽签号
        public class CompetitorItem
        {
            public object Key;//选手标识
            public int DrawNum;//选手抽签号

        }
        /// <summary>
        /// Entrants keyed by draw number. Both lookups scan in list order, so when draw numbers
        /// repeat, the first entry wins.
        /// </summary>
        public class CompetitorItems
        {
            private List<CompetitorItem> FList;
            public CompetitorItems()
            {
                FList = new List<CompetitorItem>();
            }
            /// <summary>
            /// 加入一个淘汰赛选手记录
            /// </summary>
            /// <param name="Key">选手标识</param>
            /// <param name="DrawNum">选手抽签号</param>
            public void Add( object Key, int DrawNum)
            {
                CompetitorItem mRecord = new CompetitorItem();

                mRecord.Key = Key;
                mRecord.DrawNum = DrawNum;

                FList.Add(mRecord);
            }
            /// <summary>
            /// 加入一个淘汰赛选手记录
            /// </summary>
            /// <param name="AItem">选手记录</param>
            public void Add(CompetitorItem AItem)
            {
                FList.Add(AItem);
            }
            /// <summary>
            /// 插入一个淘汰赛选手记录
            /// </summary>
            /// <param name="AIndex">比赛索引</param>
            /// <param name="Key">选手标识</param>
            /// <param name="DrawNum">选手抽签号</param>
            public void Insert(int AIndex, object Key, int DrawNum)
            {
                CompetitorItem mRecord = new CompetitorItem();

                mRecord.Key = Key;
                mRecord.DrawNum = DrawNum;

                FList.Insert(AIndex, mRecord);
            }
            /// <summary>
            /// 插入一个淘汰赛选手记录
            /// </summary>
            /// <param name="AIndex">比赛索引</param>
            /// <param name="AItem">选手记录</param>
            public void Insert(int AIndex, CompetitorItem AItem)
            {
                FList.Insert(AIndex, AItem);
            }
            /// <summary>
            /// 移除一个淘汰赛选手记录
            /// </summary>
            /// <param name="AIndex">选手索引</param>
            public void RemoteAt(int AIndex)
            {
                FList.RemoveAt(AIndex);
            }
            /// <summary>
            /// 移除一个淘汰赛选手记录
            /// </summary>
            /// <param name="AItem">选手记录</param>
            public void Remote(CompetitorItem AItem)
            {
                FList.Remove(AItem);
            }
            /// <summary>
            /// 清空所有淘汰赛选手记录
            /// </summary>
            public void Clear()
            {
                FList.Clear();
            }
            /// <summary>
            /// 通过抽签号获取选手索引
            /// </summary>
            /// <param name="ADrawNum">抽签号</param>
            /// <returns>选手索引</returns>
            public int GetCompetitorIndexByDrawNum(int ADrawNum)
            {
                for (int i = 0; i < Count ; i++)
                {
                    if (this[i].DrawNum == ADrawNum)
                    {
                        return i;
                    }
                }

                return -1;
            }
            /// <summary>
            /// 通过抽签号获取选手标识
            /// </summary>
            /// <param name="ADrawNum">抽签号</param>
            /// <returns>选手标识</returns>
            public object GetCompetitorKeyDrawNum(int ADrawNum)
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].DrawNum == ADrawNum)
                    {
                        return this[i].Key;
                    }
                }

                return null;
            }

            /// <summary>
            /// 淘汰赛选手记录数量
            /// </summary>
            public int Count
            {
                get
                {
                    return FList.Count;
                }
            }
            /// <summary>
            /// 淘汰赛选手记录访问
            /// </summary>
            /// <param name="Index">选手索引</param>
            /// <returns>选手记录</returns>
            public CompetitorItem this[int Index]
            {
                get
                {
                    return FList[Index];
                }
            }
        }
        #endregion

        #region 淘汰赛比赛表
        /// <summary>
        /// Rounds built by Arranage_Single and read by the double and relive layouts.
        /// </summary>
        private RoundTable FWinRoundList;
        /// <summary>
        /// Rounds built by Arranage_Double or Arranage_Relive. Neither method clears this table, so
        /// rounds from an earlier call stay in front of the new ones.
        /// </summary>
        private RoundTable FLosRoundList;
        /// <summary>
        /// Entrants whose draw numbers the first round looks up.
        /// </summary>
        private CompetitorItems FCompetitorList;
        #endregion

        public Duel_Arranage()
        {
            FWinRoundList = new RoundTable();
            FLosRoundList = new RoundTable();
            FCompetitorList = new CompetitorItems();
        }
        #region 获取二分法运动淘汰赛对阵表
        /// <summary>
        /// Returns the draw-number order of the first round; consecutive pairs in the list are its
        /// matches. The list length is 2 raised to mRoundCount (or 2 when mRoundCount is below 2),
        /// so it can hold draw numbers with no entrant. For 8 entrants the log is exactly 3, and
        /// the list grows [1,2] -&gt; [1,4,3,2] -&gt; [1,8,5,4,3,6,7,2], giving matches 1-8, 5-4,
        /// 3-6 and 7-2.
        /// </summary>
        private List<int> GetDuelList(int ACount)
        {
            int mRoundCount = MathUtils.Ceil(Math.Log((double)ACount, 2));
            List<int> mList = new List<int>();
            List<int> mTemp = new List<int>();
            int[] mStartRow = { 1, 2 };

            for (int i = 1; i <= 2; i++)
            {
                mList.Add(mStartRow[i - 1]);
            }
            int mNum = 2;
            // Each pass doubles mNum and the list. Every value t becomes t and mNum + 1 - t, so
            // the two numbers of a pair always add up to mNum + 1 (for example 1 + 8 and 5 + 4 are
            // both 9).
            for (int j = 1; j < mRoundCount; j++)
            {
                mTemp.Clear();
                for (int k = 0; k < mList.Count; k++)
                {
                    mTemp.Add(mList[k]);
                }
                mList.Clear();
                mNum *= 2;
                for (int l = 0; l < mTemp.Count; l++)
                {
                    // On odd positions the mirrored value goes first, so in [1,4,3,2] the 4
                    // becomes 5, 4 rather than 4, 5.
                    if (l % 2 == 0)
                    {
                        mList.Add(mTemp[l]);
                        mList.Add(mNum + 1 - mTemp[l]);
                    }
                    else
                    {
                        mList.Add(mNum + 1 - mTemp[l]);
                        mList.Add(mTemp[l]);
                    }
                }
            }

            return mList;
        }
        #endregion

        #region 淘汰赛安排方式的实现
        /// <summary>
        /// 获取前一竞赛组优先于当前竞赛组的竞赛索引
        /// </summary>
        /// <param name="APriorRound">前一竞赛组轮次</param>
        /// <param name="APriorRoundMatch">前一竞赛组轮次的竞赛</param>
        /// <returns>竞赛索引</returns>
        private int GetPriorWinCompeIndexByPriorOrder(int APriorRound, int APriorRoundMatch)
        {
            DuelRecord mWinDuelRecord = FWinRoundList[APriorRound][APriorRoundMatch];

            if ((!object.ReferenceEquals(mWinDuelRecord.KeyA, null) && !object.ReferenceEquals(mWinDuelRecord.KeyB, null)) || (!object.ReferenceEquals(mWinDuelRecord.KeyA, null) && object.ReferenceEquals(mWinDuelRecord.KeyB, null)))
            {
                return -1;
            }
            if (!object.ReferenceEquals(mWinDuelRecord.KeyA, null))
            {
                return FCompetitorList.GetCompetitorIndexByDrawNum(mWinDuelRecord.DrawNumA);
            }
            else
            {
                return FCompetitorList.GetCompetitorIndexByDrawNum(mWinDuelRecord.DrawNumB);
            }

        }

        #region 单败淘汰赛
        private void DoRoundArrange_BySingle(int ARoundIndex)
        {
            if (ARoundIndex == 0)
            {
                DoArrangeFirstRound_BySingle();
            }
            else
            {
                DoArrangeOtherRound_BySingle(ARoundIndex);
            }
        }
        /// <summary>
        /// Round 0 takes the pairs (i, i + 1) of GetDuelList and looks up both keys. A draw number
        /// with no entrant leaves its key null. PriorOrder and Property are -1 on both sides
        /// because no earlier match feeds this round.
        /// </summary>
        private void DoArrangeFirstRound_BySingle()
        {
            List<int> mPair = GetDuelList(FCompetitorList.Count);

            DuelTable mDuelTable = new DuelTable();
            FWinRoundList.Add(mDuelTable);

            for (int i = 0; i < mPair.Count; i++)
            {
                // Only even positions open a record; the odd entry that follows becomes its side
                // B.
                if (i % 2 == 0)
                {
                    DuelRecord mdr = new DuelRecord();

                    mdr.DrawNumA = mPair[i];
                    mdr.DrawNumB = mPair[i + 1];
                    mdr.KeyA = FCompetitorList.GetCompetitorKeyDrawNum(mdr.DrawNumA);
                    mdr.PropertyA = -1;
                    mdr.PriorOrderA = -1;
                    mdr.PriorOrderB = -1;
                    mdr.KeyB = FCompetitorList.GetCompetitorKeyDrawNum(mdr.DrawNumB);
                    mdr.PropertyB = -1;
                    mDuelTable.Add(mdr);
                }
            }
        }
        /// <summary>
        /// Each later round gets half as many matches as the round before, and match i points back
        /// to matches 2i and 2i + 1 of that round. With 8 entrants, round 1 gets (0, 1) and (2, 3),
        /// and round 2 gets (4, 5). Keys stay null and DrawNum stays 0; Property is 0 on both
        /// sides.
        /// </summary>
        private void DoArrangeOtherRound_BySingle(int ARoundIndex)
        {
            int mDCount = MathUtils.Div(FWinRoundList[ARoundIndex - 1].Count, 2);
            DuelTable mDuelTable = new DuelTable();
            FWinRoundList.Add(mDuelTable);

            for (int i = 0; i < mDCount; i++)
            {
                DuelRecord mdr = new DuelRecord();

                mdr.PriorOrderA = FWinRoundList.GetMatchTotalOrder(ARoundIndex - 1,i *2);
                mdr.KeyA = null;
                mdr.DrawNumA = 0;
                mdr.PropertyA = 0;
                
                mdr.PriorOrderB = FWinRoundList.GetMatchTotalOrder(ARoundIndex - 1,i * 2 + 1);
                mdr.KeyB = null;
                mdr.DrawNumB = 0;
                mdr.PropertyB = 0;
                mDuelTable.Add(mdr);
            }
        }
        /// <summary>
        /// Uses the same round count as GetDuelList for the same number of entrants. Rounds are
        /// built in index order because each later round reads the size of the round before it.
        /// With 8 entrants this gives 3 rounds of 4, 2 and 1 matches.
        /// </summary>
        private void Arranage_Single()
        {
            int mRoundCount = MathUtils.Ceil(Math.Log(FCompetitorList.Count, 2));
            for (int i = 0; i < mRoundCount; i++)
            {
                DoRoundArrange_BySingle(i);
            }
        }
        #endregion

        #region 双败淘汰赛
        /// <summary>
        /// Builds (FWinRoundList.Count - 1) * 2 rounds in FLosRoundList, then one closing match,
        /// all from the rounds already in FWinRoundList. Round 0 pairs matches of FWinRoundList
        /// round 0. Odd rounds meet each record of the previous FLosRoundList round with a match of
        /// FWinRoundList round Div(i + 1, 2). Even rounds after 0 pair records of the previous
        /// FLosRoundList round with each other.
        /// </summary>
        private void Arranage_Double()
        {

            //模拟变量和比赛次数
            DuelTable mDuelTable;
            DuelRecord mdr;
            // With 8 entrants (FWinRoundList rounds of 4, 2 and 1), this gives 4 rounds of 2, 2, 1
            // and 1 records. Round 0 pairs FWinRoundList 0-1 and 2-3. Round 1 pairs its own 0 with
            // FWinRoundList 5 and its own 1 with 4. Round 2 pairs its own 2-3. Round 3 pairs its
            // own 4 with FWinRoundList 6.
            int mCMWin = (FWinRoundList.Count - 1) * 2;
            int mLRCount = 0;

            for (int i = 0; i < mCMWin; i++)
            {
                mDuelTable = new DuelTable();
                FLosRoundList.Add(mDuelTable);

                //负部比赛次数
                if (i == 0)
                {
                    // Round 0 is half the size of FWinRoundList round 0. Odd rounds keep the
                    // previous size, since each record only adds one side taken from
                    // FWinRoundList; even rounds halve it.
                    mLRCount = MathUtils.Div(FWinRoundList[i].Count, 2);
                }
                else if (i % 2 != 0)
                {
                    mLRCount = FLosRoundList[i - 1].Count;
                }
                else
                {
                    mLRCount = MathUtils.Div(FLosRoundList[i - 1].Count, 2);
                }

                //负部比赛安排
                for (int j = 0; j < mLRCount; j++)
                {
                    mdr = new DuelRecord();

                    if (i % 2 == 0)
                    {
                        if (i == 0)//选手淘汰赛配对
                        {
                            mdr.PriorOrderA = FWinRoundList.GetMatchTotalOrder(i, j * 2);
                            mdr.KeyA = null;
                            mdr.DrawNumA = 0;
                            mdr.PropertyA = 0;
                            
                            mdr.PriorOrderB = FWinRoundList.GetMatchTotalOrder(i, j * 2 + 1);
                            mdr.KeyB = null;
                            mdr.DrawNumB = 0;
                            mdr.PropertyB = 0;
                        }
                        else//选手淘汰赛配对
                        {
                            mdr.PriorOrderA = FLosRoundList.GetMatchTotalOrder(i - 1, j * 2);
                            mdr.KeyA = null;
                            mdr.DrawNumA = 0;
                            mdr.PropertyA = 1;
                          
                            mdr.PriorOrderB = FLosRoundList.GetMatchTotalOrder(i - 1, j * 2 + 1);
                            mdr.KeyB = null;
                            mdr.DrawNumB = 0;
                            mdr.PropertyB = 1;
                        }
                    }
                    else
                    {
                        mdr.PriorOrderA = FLosRoundList.GetMatchTotalOrder(i - 1, j);
                        mdr.KeyA = null;
                        mdr.DrawNumA = 0;
                        mdr.PropertyA = 1;

                        // Even j takes the FWinRoundList match one place on and odd j the one
                        // before, so neighbours swap partners: j 0 gets match 1 and j 1 gets match
                        // 0.
                        if (j % 2 == 0)
                        {
                            // Once Div(i + 1, 2) reaches the last FWinRoundList round, which holds
                            // a single match, j + 1 would run past its end, so match 0 is used
                            // instead.
                            if (MathUtils.Div(i + 1, 2) >= FWinRoundList.Count - 1)
                            {
                                mdr.PriorOrderB = FWinRoundList.GetMatchTotalOrder(MathUtils.Div(i + 1, 2), 0);
                            }
                            else
                            {
                                mdr.PriorOrderB = FWinRoundList.GetMatchTotalOrder(MathUtils.Div(i + 1, 2), j + 1);
                            }
                        }
                        else
                        {
                            mdr.PriorOrderB = FWinRoundList.GetMatchTotalOrder(MathUtils.Div(i + 1, 2), j - 1);
                        }

                           mdr.KeyB = null;
                           mdr.DrawNumB = 0;
                           mdr.PropertyB = 0;
                    }

                    mDuelTable.Add(mdr);
                }
            }

            //第二名决赛安排

            mDuelTable = new DuelTable();
            // Closing match. Side A is match 0 of the last round built in the loop, at Count - 2
            // because this table has already been added. Side B is the running index of the last
            // FWinRoundList match. With 8 entrants A is 5 and B is 7 - 1 = 6.
            FLosRoundList.Add(mDuelTable);
            mdr = new DuelRecord();

            mdr.PriorOrderA = FLosRoundList.GetMatchTotalOrder(FLosRoundList.Count - 2, 0);
            mdr.KeyA = null;
            mdr.DrawNumA = 0;
            mdr.PropertyA = 1;
         
            mdr.PriorOrderB = FWinRoundList.GetTotalCount() - 1;
            mdr.KeyB = null;
            mdr.DrawNumB = 0;
            mdr.PropertyB = 0;
            mDuelTable.Add(mdr);
        }
        #endregion

        #region 淘汰赛再赛
        /// <summary>
        /// Also builds FLosRoundList from the rounds already in FWinRoundList. The first loop adds
        /// one round per FWinRoundList round: round 0 pairs matches of FWinRoundList round 0,
        /// middle rounds meet each record of the previous round with a match of the FWinRoundList
        /// round with the same index, and the last round of this loop pairs records of its previous
        /// round with each other. The second loop keeps halving.
        /// </summary>
        private void Arranage_Relive()
        {
            //模拟变量和比赛次数
 

            DuelTable mDuelTable;
            DuelRecord mdr;
            int mLRCount;

            // Round sizes: round 0 is half of FWinRoundList round 0, middle rounds keep the
            // previous size, and the round for the last FWinRoundList index is halved. With 8
            // entrants that is 2, 2 and 1.
            for (int i = 0; i < FWinRoundList.Count; i++)
            {
                mDuelTable = new DuelTable();
                FLosRoundList.Add(mDuelTable);

                //负部比赛次数
                if (i > 0)
                {
                    mLRCount = FLosRoundList[i - 1].Count;
                }
                else
                {
                    mLRCount = MathUtils.Div(FWinRoundList[i].Count, 2);
                }
                if (i >= FWinRoundList.Count - 1)
                {
                    mLRCount = MathUtils.Div(mLRCount, 2);
                }

                //负部比赛安排
                for (int j = 0; j < mLRCount; j++)
                {
                    mdr = new DuelRecord();

                    if (i == 0)//选手淘汰赛配对
                    {
                        mdr.PriorOrderA = FWinRoundList.GetMatchTotalOrder(i, j * 2);
                        mdr.KeyA = null;
                        mdr.DrawNumA = 0;
                        mdr.PropertyA = 0; 

                        mdr.PriorOrderB = FWinRoundList.GetMatchTotalOrder(i, j * 2 + 1);
                        mdr.KeyB = null;
                        mdr.DrawNumB = 0;
                        mdr.PropertyB = 0;
                    }
                    else if (i >= FWinRoundList.Count - 1)
                    {
                        mdr.PriorOrderA = FLosRoundList.GetMatchTotalOrder(i - 1, j * 2);
                        mdr.KeyA = null;
                        mdr.DrawNumA = 0;
                        mdr.PropertyA = 1;

                        mdr.PriorOrderB = FLosRoundList.GetMatchTotalOrder(i - 1, j * 2 + 1);
                        mdr.KeyB = null;
                        mdr.DrawNumB = 0;
                        mdr.PropertyB = 1;
                    }
                    else
                    {
                        // mDiv is how many records of the previous round share one FWinRoundList
                        // match. With 16 entrants, round 2 has 4 previous records and
                        // FWinRoundList round 2 has 2 matches, so mDiv is 2 and j 0 to 3 point to
                        // matches 0, 0, 1 and 1.
                        int mDiv = MathUtils.Div(FLosRoundList[i - 1].Count, FWinRoundList[i].Count);
                        mdr.PriorOrderA = FLosRoundList.GetMatchTotalOrder(i - 1, j);
                        mdr.KeyA = null;
                        mdr.DrawNumA = 0;
                        mdr.PropertyA = 1;

                        mdr.PriorOrderB = FWinRoundList.GetMatchTotalOrder(i, MathUtils.Div(j, mDiv));
                        mdr.KeyB = null;
                        mdr.DrawNumB = 0;
                        mdr.PropertyB = 0;
                    }

                    mDuelTable.Add(mdr);
                }
            }

            // Adds rounds for k from FWinRoundList.Count up to (FWinRoundList.Count - 1) * 2 - 2,
            // each pairing consecutive records of the round before. With 8 entrants the range is
            // empty. With 16 entrants (four FWinRoundList rounds) it adds round 4 with Div(2, 2) =
            // 1 match.
            for (int i = (FWinRoundList.Count - 1) * 2 - 1, k = FWinRoundList.Count; k < i; k++)
            {
                mDuelTable = new DuelTable();
                FLosRoundList.Add(mDuelTable);
                mLRCount = MathUtils.Div(FLosRoundList[k - 1].Count, 2);

                for (int j = 0; j < mLRCount; j++)
                {
                    mdr = new DuelRecord();
                    mdr.PriorOrderA = FLosRoundList.GetMatchTotalOrder(k - 1, j * 2);
                    mdr.KeyA = null;
                    mdr.DrawNumA = 0;
                    mdr.PropertyA = 1;
                   
                    mdr.PriorOrderB = FLosRoundList.GetMatchTotalOrder(k - 1, j * 2 + 1);
                    mdr.KeyB = null;
                    mdr.DrawNumB = 0;
                    mdr.PropertyB = 1;
                    mDuelTable.Add(mdr);
                }
            }
        }
        #endregion

        #endregion

        #region 按比赛方式调用淘汰赛
        /// <summary>
        /// 按比赛方式调用淘汰赛
        /// </summary>
        /// <param name="ADuelArrangeType">淘汰赛比赛方式</param>
        public void Arranage(DuelArranageType.DataType ADuelArrangeType)
        {
            // Any type other than the three listed does nothing. Double and Relive read
            // FWinRoundList, so Single has to run on this instance first for them to have rounds
            // to refer to.
            switch (ADuelArrangeType)
            {
                case DuelArranageType.DataType.Single:
                    Arranage_Single();//单败淘汰赛
                    break;
                case DuelArranageType.DataType.Double:
                    Arranage_Double();//双败淘汰赛
                    break;
                case DuelArranageType.DataType.Relive:
                    Arranage_Relive();//淘汰赛再赛
                    break;
            }
        }
        #endregion
    }
}
