/*
 * Checks that a photo limit switch of 0 lets a 5000-byte photo be stored with a delegation member.
 * The test writes the switch row, a registration org linked to the logged-in operator, and a
 * delegation, all keyed by a fresh game id. It then inserts the member and reads the photo back.
 * The finally block deletes every row by that id, so a failed assertion still cleans up.
 */
using System;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using Xunit;

namespace GameTests
{
    [Collection("Database")]
    public class PhotoLimitTests
    {
        /// <summary>
        /// 004-006 团部人员 申请 with its photo limit switch ("0-不限制") at 0: the server
        /// check (GameEntryImpl CheckPersonPhoto, which reads game 0's switches) lets a photo of any
        /// size through and the member is stored with it.
        /// </summary>
        [Fact]
        public void APhotoLimitOfZeroLetsAPhotoThrough()
        {
            WSConnection c = Db.Login();
            // The new game id is reused as the registration org id, so the cleanup can delete by
            // F_ID; del stays 0 until the delegation exists.
            int game = Db.NewGameID(), regOrg = game, del = 0;
            // Only the length matters: 5000 bytes in must come back as 5000.
            byte[] photo = new byte[5000];
            try
            {
                // The switch row takes the game id as its F_ID, so the finally block removes
                // exactly this row.
                Db.Sql("insert into T_GameConfig (F_ID, F_GameID, F_Order, F_Name, F_Value) values (?, 0, ?, '团部人员的照片长度限制', '0')",
                    game, GameConfigGlobal.Switch_DelegationData_PhotoSize_Order);
                Db.Sql("insert into T_RegOrg (F_ID, F_Order, F_OrgID) values (?, 1, 1)", regOrg);
                Db.Sql("insert into T_OperatorRegOrg (F_ID, F_OperatorID, F_RelationOrgID) values (?, ?, ?)", regOrg, c.UserInfo.ID, regOrg);
                del = GameManageIntf.Delegation.Insert(c, game, 1, "X", "代表团X" + game, "代表团X", 1, 0, 0);

                int id = GameEntryIntf.DelegationMember.Insert(c, game, "11010119800101001X", "李四", 1, new DateTime(1980, 1, 1), 1,
                    "系统公安局", "", "", del, 1, "", c.UserInfo.ID, null, photo);
                // Reads the stored Photo field by the new member's id and compares its length with
                // the input.
                Assert.Equal(photo.Length, ((byte[])c.GetFieldValue(GameEntryIntf.DelegationMember.TableName, GameEntryIntf.DelegationMember.Photo.FieldName,
                    GameEntryIntf.DelegationMember.ID.FieldName, id)).Length);
            }
            finally
            {
                // Members go first, then the delegation that their insert referenced through del.
                Db.Sql("delete from T_DelegationMember where F_GameID = ?", game);
                Db.Sql("delete from T_Delegation where F_GameID = ?", game);
                Db.Sql("delete from T_GameConfig where F_ID = ?", game);
                Db.Sql("delete from T_RegOrg where F_ID = ?", regOrg);
                Db.Sql("delete from T_OperatorRegOrg where F_ID = ?", regOrg);
            }
        }
    }
}
