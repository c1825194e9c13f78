/*
 * Checks the yearly pre-games rules against the database. It builds one year statistic with two
 * year organisations and three delegations, one of them under an organisation outside the year.
 * Each delegation gets its own pre-games medals, which are inducted one by one and then ranked
 * once. The test then reads the collected rows and the rank rows back. The finally block deletes
 * everything keyed by the new IDs, so the shared database is left as it was.
 */
using System;
using System.Data;
using System.Linq;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Medal.Database;
using Province.CYSAVEX.YearStat.Database;
using Synelix.Database;
using Xunit;

namespace GameTests
{
    [Collection("Database")]
    public class YearStatRuleTests
    {
        /// <summary>
        /// 020 YearByBefore_Induct then YearBeforeRK_Calc (年度赛前牌分归集、排名): a delegation's
        /// pre-games medals are collected into the yearly statistic under the year organisation of
        /// the delegation's organisation (one whose organisation is not in the year is left out), and
        /// the year's organisations are then ranked by gold, by medals and by score.
        /// </summary>
        [Fact]
        public void PreGamesMedalsAreCollectedByOrganisationAndRanked()
        {
            WSConnection c = Db.Login();
            // One fresh number serves as the game ID and as the three organisation IDs n, n+1 and
            // n+2.
            int n = Db.NewGameID(), orgA = n, orgB = n + 1, orgOut = n + 2;
            // These start at zero so the cleanup can run even if an insert fails part way.
            int ys = 0;
            int[] yearOrgs = new int[2];
            try
            {
                ys = GameYearStatIntf.YearStat.Insert(c, 1, "年度统计" + n, n);
                yearOrgs[0] = GameYearStatIntf.YearOrg.Insert(c, 1, ys, orgA);
                // Only orgA and orgB join the year, which leaves orgOut outside it.
                yearOrgs[1] = GameYearStatIntf.YearOrg.Insert(c, 2, ys, orgB);
                int da = GameManageIntf.Delegation.Insert(c, n, 1, "A", "代表团A" + n, "A", orgA, 0, 0);
                int db = GameManageIntf.Delegation.Insert(c, n, 2, "B", "代表团B" + n, "B", orgB, 0, 0);
                int dOut = GameManageIntf.Delegation.Insert(c, n, 3, "C", "代表团C" + n, "C", orgOut, 0, 0);
                // Read back as gold, silver, bronze and score: A has 1, 2, 0, 10; B has 2, 0, 0,
                // 5; the outside delegation has 9s and 99.
                int ba = GameMedalIntf.DelegationBefore.Insert(c, 1, da, 1f, 2f, 0f, 10f, "");
                int bb = GameMedalIntf.DelegationBefore.Insert(c, 2, db, 2f, 0f, 0f, 5f, "");
                int bOut = GameMedalIntf.DelegationBefore.Insert(c, 3, dOut, 9f, 9f, 9f, 99f, "");

                // The outside delegation is inducted too, because being left out is the thing
                // being checked.
                foreach (int before in new[] { ba, bb, bOut })
                    GameYearStatIntf.YearByBefore.Induct(c, ys, before);
                // Ranking runs after all inductions, so it sees both year organisations.
                GameYearStatIntf.YearBeforeRK.Calc(c, ys);

                DataTable by = c.GetData("select F_YearOrgID, F_Gold, F_Silver, F_Score from T_YearByBefore where F_YearOrgID in (select F_ID from T_YearOrg where F_YearStatID = ?) order by F_YearOrgID",
                    new object[] { ys });
                // Only two rows are expected, so nothing was collected for orgOut. The values are
                // converted because the column types may differ from int and double.
                Assert.Equal(new[] { new object[] { yearOrgs[0], 1.0, 2.0, 10.0 }, new object[] { yearOrgs[1], 2.0, 0.0, 5.0 } },
                    by.Rows.Cast<DataRow>().Select(r => new object[] { Convert.ToInt32(r[0]), Convert.ToDouble(r[1]), Convert.ToDouble(r[2]), Convert.ToDouble(r[3]) }).ToArray());

                DataTable rk = c.GetData("select F_YearOrgID, F_GoldRank, F_MedalRank, F_ScoreRank from T_YearBeforeRK where F_YearOrgID in (?, ?) order by F_YearOrgID",
                    new object[] { yearOrgs[0], yearOrgs[1] });
                // Gold 1 vs 2 ranks B first (A 2, B 1); medals 1+2+0=3 vs 2 ranks A first; score
                // 10 vs 5 ranks A first.
                Assert.Equal(new[] { new[] { yearOrgs[0], 2, 1, 1 }, new[] { yearOrgs[1], 1, 2, 2 } },
                    rk.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(Convert.ToInt32).ToArray()).ToArray());
            }
            finally
            {
                // Rows keyed by year organisation are deleted before the year organisations and
                // the statistic they belong to.
                foreach (string table in new[] { "T_YearBeforeRK", "T_YearByBefore" })
                    Db.Sql("delete from " + table + " where F_YearOrgID in (?, ?)", yearOrgs[0], yearOrgs[1]);
                Db.Sql("delete from T_YearOrg where F_YearStatID = ?", ys);
                Db.Sql("delete from T_YearStat where F_ID = ?", ys);
                // Selecting by game ID n catches all three delegations, including the outside one.
                Db.Sql("delete from T_DelegationBefore where F_DelegationID in (select F_ID from T_Delegation where F_GameID = ?)", n);
                Db.Sql("delete from T_Delegation where F_GameID = ?", n);
            }
        }
    }
}
