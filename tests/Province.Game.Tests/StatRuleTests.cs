using System;
using System.Data;
using System.Linq;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Medal.Database;
using Province.CYSAVEX.Stat.Database;
using Synelix.Database;
using Xunit;

namespace GameTests
{
    [Collection("Database")]
    public class StatRuleTests
    {
        /// <summary>
        /// 019 DelegationBeforeRK_Calc (赛前奖牌排名): the pre-games medals of a game's delegations
        /// (entered through 012's DelegationBefore insert) are summed per delegation and ranked three
        /// ways, best first, equal values sharing a rank: gold table (gold, then silver, then
        /// bronze), medal table (all medals) and score table.
        /// </summary>
        [Fact]
        public void PreGamesRankingRanksGoldMedalAndScoreTables()
        {
            WSConnection c = Db.Login();
            int game = Db.NewGameID();
            // name: gold, silver, bronze, score (two rows for A, none for D)
            var medals = new[] {
                new { Name = "A", Rows = new[] { new float[] { 1, 0, 0, 4 }, new float[] { 1, 0, 0, 6 } } },
                new { Name = "B", Rows = new[] { new float[] { 1, 5, 0, 30 } } },
                new { Name = "C", Rows = new[] { new float[] { 1, 5, 0, 5 } } },
                new { Name = "D", Rows = new float[0][] } };
            int[] ids = new int[medals.Length];
            try
            {
                for (int i = 0; i < medals.Length; i++)
                {
                    ids[i] = GameManageIntf.Delegation.Insert(c, game, i + 1, medals[i].Name, "代表团" + medals[i].Name + game, medals[i].Name, 1, 0, 0);
                    foreach (float[] m in medals[i].Rows)
                        GameMedalIntf.DelegationBefore.Insert(c, 1, ids[i], m[0], m[1], m[2], m[3], "");
                }

                GameStatIntf.DelegationBeforeRK.Calc(c, game);

                DataTable rk = c.GetData("select F_DelegationID, F_GoldRank, F_MedalRank, F_ScoreRank, F_Gold, F_Score from T_DelegationBeforeRK where F_DelegationID in (?, ?, ?, ?)",
                    ids.Cast<object>().ToArray());
                Func<int, int[]> ranks = i => rk.Select("F_DelegationID = " + ids[i]).Select(r => new[] {
                    Convert.ToInt32(r["F_GoldRank"]), Convert.ToInt32(r["F_MedalRank"]), Convert.ToInt32(r["F_ScoreRank"]) }).Single();
                Assert.Equal(new[] { 1, 3, 2 }, ranks(0)); // A: 2 gold, 2 medals, 10 points
                Assert.Equal(new[] { 2, 1, 1 }, ranks(1)); // B: 1 gold 5 silver, 6 medals, 30 points
                Assert.Equal(new[] { 2, 1, 3 }, ranks(2)); // C: as B, 5 points
                Assert.Equal(new[] { 4, 4, 4 }, ranks(3)); // D: nothing
                Assert.Equal(10.0, Convert.ToDouble(rk.Select("F_DelegationID = " + ids[0])[0]["F_Score"]));
            }
            finally
            {
                foreach (int id in ids.Where(x => x != 0))
                {
                    Db.Sql("delete from T_DelegationBeforeRK where F_DelegationID = ?", id);
                    Db.Sql("delete from T_DelegationBefore where F_DelegationID = ?", id);
                }
                Db.Sql("delete from T_Delegation where F_GameID = ?", game);
            }
        }
    }
}
