using System;
using System.Data;
using System.Linq;
using Game.Foundation.Business;
using Game.Foundation.Database;
using Synelix.Database;
using Xunit;

namespace GameTests
{
    [Collection("Database")]
    public class FoundationTests
    {
        /// <summary>
        /// 039/042 小项: a sport item written through FoundationIntf.SportItem to FoundationImpl's
        /// SportItem_Insert (values in the handler's field order) is listed by SportItemFrame's query,
        /// whose gender and match type names come from the enum holders' GetEnumCommandText
        /// (decode in Oracle mode) and read as their ToLocal names.
        /// </summary>
        [Fact]
        public void ASportItemIsListedWithItsGenderAndMatchTypeNames()
        {
            WSConnection c = Db.Login();
            int sport = Db.NewGameID(), id = 0;
            try
            {
                id = FoundationIntf.SportItem.Insert(c, sport, 1, "4X100", "4X100米接力", (int)SportItemGender.DataType.男, (int)GameMatchType.DataType.Relay,
                    6, 4, 6, 4, 0, 0, 1, 0, 2, 0);
                string commandText = new SportItemFrame { Connection = c }.GetCommandText();
                DataRow row = c.GetData(commandText).Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["F_ID"]) == id);
                Assert.Equal(new object[] { sport, "4X100米接力", "男子", "接力", 6, 4 },
                    new[] { Convert.ToInt32(row["F_SportID"]), row["F_Name"], row["F_GenderName"], row["F_MatchTypeName"],
                        Convert.ToInt32(row["F_MaxNum"]), Convert.ToInt32(row["F_MinNum"]) });
            }
            finally
            {
                Db.Sql("delete from T_SportItem where F_ID = ?", id);
            }
        }
    }
}
