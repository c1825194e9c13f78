using System;
using System.Linq;
using Province.VRS.Tools;
using Xunit;

namespace GameTests
{
    /// <summary>
    /// 022's arrangement tools on competitors made here. The swimming heat arrangement (SW_Arrange,
    /// as 023's CompetitorAutoArrangeForm runs it): prior results are ranked ascending, ranks fill
    /// heats from the top heat down, and inside a heat the ranks fan out from the middle lane
    /// (8 lanes: 4, 5, 3, 6, 2, 7, 1, 8). The duel draw (Duel_Draw) below.
    /// </summary>
    public class ArrangeTests
    {
        private static SW_Arrange Arrange(SW_Arrange.GroupArrangeMode mode, int members, int heats)
        {
            var arrange = new SW_Arrange();
            // Added out of order; key Rnn holds rank nn (a smaller time ranks better).
            foreach (int rank in Enumerable.Range(1, members).OrderBy(r => (r * 7) % members))
                arrange.AddCompetitor("R" + rank.ToString("00"), (6000 + rank * 13).ToString());
            arrange.Arrange(mode, heats, 8, 3, false);
            return arrange;
        }

        private static int[] Place(SW_Arrange arrange, int rank)
        {
            SW_Arrange.MemberItem m = arrange.MemberList.Single(x => (string)x.Key == "R" + rank.ToString("00"));
            Assert.Equal(rank, m.Rank);
            return new[] { m.GroupIndex, m.GroupOrder };
        }

        [Fact]
        public void HeatModeFillsTopHeatFirstAndGivesTheLastHeatItsMinimum()
        {
            // 17 swimmers, 8 lanes, 3 heats, at least 3 a heat: ranks 1-8 swim heat 3, 9-14 heat 2,
            // and 15-17 are moved down so heat 1 holds the minimum of 3.
            SW_Arrange arrange = Arrange(SW_Arrange.GroupArrangeMode.Heat, 17, 3);
            int[] lanes = { 4, 5, 3, 6, 2, 7, 1, 8 };
            for (int r = 1; r <= 8; r++)
                Assert.Equal(new[] { 3, lanes[r - 1] }, Place(arrange, r));
            for (int r = 9; r <= 14; r++)
                Assert.Equal(new[] { 2, lanes[r - 9] }, Place(arrange, r));
            for (int r = 15; r <= 17; r++)
                Assert.Equal(new[] { 1, lanes[r - 15] }, Place(arrange, r));
        }

        [Fact]
        public void FinalModeSeedsRanksRoundRobinOverTheHeats()
        {
            // 20 swimmers, 3 heats: rank 1 to heat 3, 2 to heat 2, 3 to heat 1, 4 to heat 3 again...;
            // heat 3 holds ranks 1, 4, 7, ... in lanes 4, 5, 3, ...
            SW_Arrange arrange = Arrange(SW_Arrange.GroupArrangeMode.Final, 20, 3);
            int[] lanes = { 4, 5, 3, 6, 2, 7, 1, 8 };
            for (int r = 1; r <= 20; r++)
                Assert.Equal(new[] { 3 - (r - 1) % 3, lanes[(r - 1) / 3] }, Place(arrange, r));
        }

        [Fact]
        public void DuelDrawKeepsSeedsAndSpreadsTeammatesOverTheBracketQuarters()
        {
            // 024's CompetitorAutoDrawForm runs 022 Duel_Draw: with seeds protected and not random,
            // seed n takes draw n; with teams split, a team's 3 unseeded players go to 3 different
            // quarters of the 8-line bracket 1,8 | 5,4 | 3,6 | 7,2 (GetDuelList's order).
            int[][] quarters = { new[] { 1, 8 }, new[] { 5, 4 }, new[] { 3, 6 }, new[] { 7, 2 } };
            for (int run = 0; run < 20; run++)
            {
                var draw = new Duel_Draw();
                foreach (int team in new[] { 1, 2, 3, 4 })
                    draw.AddDelegation(team);
                draw.AddCompetitor("S1", 1, 0, 1);
                draw.AddCompetitor("S2", 2, 0, 2);
                foreach (string key in new[] { "T1", "T2", "T3" })
                    draw.AddCompetitor(key, 0, 0, 3);
                foreach (string key in new[] { "O1", "O2", "O3" })
                    draw.AddCompetitor(key, 0, 0, 4);
                draw.Draw(true, false, true);

                Assert.Equal(Enumerable.Range(1, 8), draw.MemberList.Select(m => m.DrawNum).OrderBy(d => d));
                Assert.Equal(new[] { 1, 2 }, draw.MemberList.Where(m => m.SeedNum > 0).Select(m => m.DrawNum));
                int[] teamQuarters = draw.MemberList.Where(m => m.DelegationID == 3)
                    .Select(m => Array.FindIndex(quarters, q => q.Contains(m.DrawNum))).ToArray();
                Assert.Equal(3, teamQuarters.Distinct().Count());
            }

            // Seeds must be 1, 2, ... without a gap: seeds 1 and 3 are refused before any draw.
            var gapped = new Duel_Draw();
            gapped.AddDelegation(1);
            gapped.AddCompetitor("S1", 1, 0, 1);
            gapped.AddCompetitor("S3", 3, 0, 1);
            foreach (string key in new[] { "U1", "U2" })
                gapped.AddCompetitor(key, 0, 0, 1);
            Exception refused = Assert.ThrowsAny<Exception>(() => gapped.Draw(true, false, false));
            Assert.Contains("种子签号不是一组连续的最小签号", refused.Message);
        }

        [Fact]
        public void SnakeArrangementPlacesTenRankedRunnersInThreeUnevenHeats()
        {
            // 021 athletics heats (AT_Arrange, snake): 10 ranked runners, at most 4 a heat, make heats
            // of 4, 3 and 3; rank 10 comes back along the snake to the one heat with a fourth place.
            var arrange = new AT_Arrange();
            for (int rank = 1; rank <= 10; rank++)
                arrange.MemberList.Add("R" + rank, rank);
            arrange.Arrange(4, AT_Arrange.GroupArrangeMode.Snake, new[] { 1, 2, 3, 4 });
            var heats = Enumerable.Range(0, 10).Select(i => arrange.MemberList[i]).GroupBy(m => m.GroupIndex).ToList();
            Assert.Equal(new[] { 3, 3, 4 }, heats.Select(h => h.Count()).OrderBy(n => n));
            Assert.All(heats, h => Assert.Equal(h.Count(), h.Select(m => m.GroupOrder).Distinct().Count()));
        }

        [Fact]
        public void SnakeArrangementGivesEveryRunnerOfAHeatItsOwnLane()
        {
            // One heat of 8 lanes, 2 ranked and 6 unranked runners: the ranked two draw from the four
            // front lanes, the others from the lanes left, so the 8 lanes are each used once.
            for (int run = 0; run < 20; run++)
            {
                var arrange = new AT_Arrange();
                arrange.MemberList.Add("R1", 1);
                arrange.MemberList.Add("R2", 2);
                for (int i = 1; i <= 6; i++)
                    arrange.MemberList.Add("U" + i, 0);
                arrange.Arrange(8, AT_Arrange.GroupArrangeMode.Snake, new[] { 4, 5, 3, 6, 2, 7, 1, 8 });
                Assert.Equal(Enumerable.Range(1, 8), Enumerable.Range(0, 8).Select(i => arrange.MemberList[i].GroupOrder).OrderBy(l => l));
                System.Threading.Thread.Sleep(5);
            }
        }
    }
}
