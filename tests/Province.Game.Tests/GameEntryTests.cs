/*
 * Calls the game-entry and game-manage business methods on a shared test database through a
 * connection from Db.Login, then reads the rows back with GetData to check what each call stored
 * or listed. Each test takes a fresh number from Db.NewGameID and uses it as the key of most of
 * the rows it creates, even across different tables. A finally block deletes those rows, so a
 * failed assertion does not leave data behind for the later tests. A refused call is checked only
 * by a fragment of its exception message, so the server-side wording must keep those fragments.
 */
using System;
using System.Data;
using System.Linq;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using Synelix.Framework;
using Xunit;

namespace GameTests
{
    /// <summary>
    /// In xUnit, tests in the same collection never run in parallel, so these tests and the other
    /// Database classes never write to the shared tables at the same time.
    /// </summary>
    [Collection("Database")]
    public class GameEntryTests
    {
        /// <summary>
        /// 007-009 年度设置 as YearEditForm saves it (YearFrame.Insert/Update: YearIntf over the LOCAL
        /// connection to GameManageImpl's Year_Insert/Year_Update) and YearFrame lists it
        /// (YearIntf.GetCommandText).
        /// </summary>
        [Fact]
        public void AYearIsAddedChangedAndListedThroughTheYearTable()
        {
            WSConnection c = Db.Login();
            // id is declared before the try so the finally block can see it, and it is still 0 if
            // Insert throws.
            int id = 0;
            // The lambda captures id, so each call looks up the ID that Insert stored by then.
            // SingleOrDefault gives null when the year is not listed, and Convert.ToInt32(null) is
            // 0, so a missing row makes the Equal fail instead of throwing.
            Func<object> listed = () => c.GetData(GameManageIntf.Year.GetCommandText()).Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["F_ID"]) == id).Select(r => r["F_Year"]).SingleOrDefault();
            try
            {
                // Insert returns the new row's F_ID, and listed() filters on that ID.
                id = GameManageIntf.Year.Insert(c, 2031);
                Assert.Equal(2031, Convert.ToInt32(listed()));
                // Update changes the same row in place, so listed() still finds exactly one row
                // under id.
                GameManageIntf.Year.Update(c, id, 2032);
                Assert.Equal(2032, Convert.ToInt32(listed()));
            }
            finally
            {
                // This runs even when an assertion fails.
                Db.Sql("delete from T_Year where F_ID = ?", id);
            }
        }

        /// <summary>
        /// 004-006 运动员 申请: AthleteFrame.Insert's call (AthleteIntf.Insert -> GameEntryImpl
        /// Athlete_Insert, which checks the operator's delegation and sport grants and the card's
        /// issuing office against the delegation's unit) puts the athlete on the apply page
        /// (GetCommandText_ByApplyOperatorID_ByState_ByGameID, Apply); 提交 (ApplyRefer) moves it to
        /// the refer-for-audit page. An issuing office of another place is refused.
        /// </summary>
        [Fact]
        public void AnAthleteAddedOnTheApplyPageMovesToReferForAuditWhenSubmitted()
        {
            WSConnection c = Db.Login();
            // The event, sport, nation and registration-org rows all take the game number as their
            // key because they live in different tables. For example, if NewGameID gives 5000,
            // they are all 5000. del and id stay 0 until their inserts return.
            int game = Db.NewGameID(), ev = game, sport = game, nation = game, regOrg = game, del = 0, id = 0;
            // page lists the athletes that the logged-in operator applied for in this game that
            // are in the given state.
            Func<DataFlowState2.DataType, DataRow[]> page = st => c.GetData(GameEntryIntf.Athlete.GetCommandText_ByApplyOperatorID_ByState_ByGameID(
                c.ProviderType, c.UserInfo.ID, st, game)).Rows.Cast<DataRow>().ToArray();
            try
            {
                Db.NewEvent(ev, game, sport);
                Db.Sql("insert into T_Nation (F_ID, F_Order, F_Name) values (?, 1, '汉族')", nation);
                // This row and the next two link the operator to the registration org and to the
                // sport, which are the grants that the insert checks.
                Db.Sql("insert into T_RegOrg (F_ID, F_Order, F_OrgID) values (?, 1, 1)", regOrg);
                Db.Sql("insert into T_OperatorRegOrg (F_ID, F_OperatorID, F_RelationOrgID) values (?, ?, ?)", regOrg, c.UserInfo.ID, regOrg);
                Db.Sql("insert into T_OperatorSport (F_ID, F_OperatorID, F_SportID) values (?, ?, ?)", sport, c.UserInfo.ID, sport);
                // The delegation's full name carries the game number, so each run's delegation has
                // a name of its own.
                del = GameManageIntf.Delegation.Insert(c, game, 1, "X", "代表团X" + game, "代表团X", 1, 0, 0);
                // Only the issuing office varies between calls, so the refused call and the
                // accepted call differ in that one argument.
                Func<string, int> insert = grantDept => GameEntryIntf.Athlete.Insert(c, "11010120000101001X", "张三", 1, new DateTime(2000, 1, 1), nation,
                    grantDept, "", "", 170, 60, DBNull.Value, "", 0, 0, del, ev, 0, "", c.UserInfo.ID, null, null, game);

                // ThrowsAny accepts any exception type, and only its message is checked.
                Exception refused = Assert.ThrowsAny<Exception>(() => insert("外地公安局"));
                Assert.Contains("非代表团所在地户口", refused.Message);

                // This uses the same ID card number as the refused call. Assert.Single on the next
                // line also shows that the refused insert stored no row.
                id = insert("系统公安局");
                DataRow row = Assert.Single(page(DataFlowState2.DataType.Apply));
                // The ID column goes through Convert.ToInt32 so that it compares equal to the int
                // returned by Insert, whatever numeric type the provider returns.
                Assert.Equal(new object[] { id, "张三", "代表团X", "田径", "汉族", "申请中" },
                    new[] { Convert.ToInt32(row["F_ID"]), row["F_Name"], row["F_DelegationName"], row["F_EventName"], row["F_NationName"], row["F_StateName"] });

                // After ApplyRefer the athlete should leave the Apply page and appear once on the
                // ReferForAudit page.
                GameEntryIntf.Athlete.ApplyRefer(c, id);
                Assert.Empty(page(DataFlowState2.DataType.Apply));
                Assert.Equal("待审核", Assert.Single(page(DataFlowState2.DataType.ReferForAudit))["F_StateName"]);
            }
            finally
            {
                // Athletes and delegations are deleted by game because their IDs are generated,
                // while the other rows are deleted by the shared number.
                Db.Sql("delete from T_Athlete where F_GameID = ?", game);
                Db.Sql("delete from T_Delegation where F_GameID = ?", game);
                Db.Sql("delete from T_Event where F_ID = ?", ev);
                Db.Sql("delete from T_Nation where F_ID = ?", nation);
                Db.Sql("delete from T_RegOrg where F_ID = ?", regOrg);
                Db.Sql("delete from T_OperatorRegOrg where F_ID = ?", regOrg);
                Db.Sql("delete from T_OperatorSport where F_ID = ?", sport);
            }
        }

        /// <summary>
        /// 参赛报项 审核 > 通过 (EntryFrame.AuditPass: EntryIntf.AuditPass -> GameEntryImpl
        /// Entry_AuditPass) of an entry whose athlete was never passed (no approver yet) is refused
        /// with the check's own message.
        /// </summary>
        [Fact]
        public void PassingAnEntryWithAnAthleteNotPassedIsRefusedWithTheCodesMessage()
        {
            WSConnection c = Db.Login();
            int game = Db.NewGameID(), del = 0;
            try
            {
                Db.Sql("insert into T_Event (F_ID, F_GameID, F_Order, F_Code, F_Name, F_SportID, F_EntryByEventAuditSwitch) values (?, ?, 1, 'TJ', '田径', 1, 0)", game, game);
                Db.Sql("insert into T_AgeGroup (F_ID, F_GameID, F_Order, F_Name, F_EventID) values (?, ?, 1, '甲组', ?)", game, game, game);
                Db.Sql("insert into T_EventItem (F_ID, F_GameID, F_Order, F_Name, F_EventID, F_AgeGroupID) values (?, ?, 1, '100米', ?, ?)", game, game, game, game);
                del = GameManageIntf.Delegation.Insert(c, game, 1, "X", "代表团X" + game, "甲团", 1, 0, 0);
                // The athlete is inserted but never passed, so its row has no approver.
                int athlete = GameEntryIntf.Athlete.Insert(c, "110101200001010011", "张三", 1, new DateTime(2000, 1, 1), 1, "系统公安局", "", "", 170, 60, 1, "", 0, 0, del, game, 0, "", c.UserInfo.ID, null, null, game);
                // The entry and its member are written directly with SQL rather than through
                // EntryIntf. This way the entry already has its state and approver, and its
                // athlete's row stays as Athlete.Insert left it.
                Db.Sql("insert into T_Entry (F_ID, F_DelegationID, F_EventID, F_EventItemID, F_State, F_ApproveOperatorID) values (?, ?, ?, ?, 2, ?)", game, del, game, game, c.UserInfo.ID);
                // This member link is what makes AuditPass look at the unpassed athlete.
                Db.Sql("insert into T_EntryMember (F_ID, F_AthleteID, F_EntryID) values (?, ?, ?)", game, athlete, game);

                Exception refused = Assert.ThrowsAny<Exception>(() => GameEntryIntf.Entry.AuditPass(c, game));
                // The expected message names the athlete by ID card number and name, as the check
                // builds it.
                Assert.Contains("参赛运动员[身份证：110101200001010011，姓名：张三]的报名数据未审核通过！", refused.Message);
            }
            finally
            {
                Db.Sql("delete from T_Entry where F_ID = ?", game);
                Db.Sql("delete from T_Athlete where F_GameID = ?", game);
                Db.Sql("delete from T_Delegation where F_GameID = ?", game);
                foreach (string table in new[] { "T_Event", "T_AgeGroup", "T_EventItem" })
                    Db.Sql("delete from " + table + " where F_ID = ?", game);
            }
        }

        /// <summary>
        /// 044's 归档/取回 of 运动员 and 队部人员 (GameEntryIntf.Athlete/TeamMember.Over and UnOver, as
        /// AthleteOverForm and the admin frames call them) follow each one's own 管理 switch of the
        /// event: with only the athletes' 审核 switch closed both go through; with the 管理 switches
        /// closed both are refused with their own message.
        /// </summary>
        [Fact]
        public void ArchivingFollowsTheAdminSwitchesAndNotTheAuditSwitch()
        {
            WSConnection c = Db.Login();
            // One number keys the event, delegation, athlete and team member alike.
            int id = Db.NewGameID();
            try
            {
                // Only the audit switch is set here, so the two Over calls below show that this
                // switch does not block archiving.
                Db.Sql("insert into T_Event (F_ID, F_GameID, F_Order, F_Code, F_Name, F_SportID, F_EntryByNameAuditSwitch) values (?, ?, 1, 'TJ', '田径', 1, 1)", id, id);
                Db.Sql("insert into T_Delegation (F_ID, F_GameID, F_Order, F_Code, F_Name, F_ShortName, F_OrgID) values (?, ?, 1, 'X', '代表团X', '代表团X', 1)", id, id);
                Db.Sql("insert into T_Athlete (F_ID, F_Name, F_Gender, F_GameID, F_DelegationID, F_EventID, F_State) values (?, '张伟', 1, ?, ?, ?, 3)", id, id, id, id);
                Db.Sql("insert into T_TeamMember (F_ID, F_Name, F_Gender, F_DelegationID, F_EventID, F_State) values (?, '赵领队', 1, ?, ?, 3)", id, id, id);
                // No assertion is needed on Over: if it throws, the test fails.
                GameEntryIntf.Athlete.Over(c, id);
                GameEntryIntf.TeamMember.Over(c, id);

                // The audit switch is cleared and both admin switches are set, so both UnOver
                // calls must now be refused, each with its own message.
                Db.Sql("update T_Event set F_EntryByNameAuditSwitch = 0, F_EntryByNameAdminSwitch = 1, F_TeamAdminSwitch = 1 where F_ID = ?", id);
                Assert.Contains("本项目的运动员报名管理开关已经关闭！", Assert.ThrowsAny<Exception>(() => GameEntryIntf.Athlete.UnOver(c, id)).Message);
                Assert.Contains("本项目的队部人员管理开关已经关闭！", Assert.ThrowsAny<Exception>(() => GameEntryIntf.TeamMember.UnOver(c, id)).Message);
            }
            finally
            {
                // Every row created here shares the same F_ID, so one loop removes them all.
                foreach (string table in new[] { "T_Event", "T_Delegation", "T_Athlete", "T_TeamMember" })
                    Db.Sql("delete from " + table + " where F_ID = ?", id);
            }
        }

        /// <summary>
        /// 统计表 #21 代表队工作人员及运动员名单 (EntryStat_Entry_TeamMember_AthleteFrame's query, with
        /// the browse form's delegation and event; its Oracle (+) outer joins run by the OleDb
        /// stand-in): a delegation's staff member, its athlete with the item entered, and its
        /// athlete with no entry, listed without item.
        /// </summary>
        [Fact]
        public void TheStaffAndAthleteListShowsADelegationsStaffAndAthletesEnteredOrNot()
        {
            WSConnection c = Db.Login();
            int id = Db.NewGameID();
            try
            {
                Db.Sql("insert into T_Delegation (F_ID, F_GameID, F_Order, F_Code, F_Name, F_ShortName, F_OrgID) values (?, ?, 1, 'X', '代表团X', '代表团X', 1)", id, id);
                Db.Sql("insert into T_Event (F_ID, F_GameID, F_Order, F_Code, F_Name, F_SportID) values (?, ?, 1, 'TJ', '田径', ?)", id, id, id);
                Db.Sql("insert into T_MemberType (F_ID, F_Code, F_Name) values (?, '02', '领队')", id);
                Db.Sql("insert into T_TeamMember (F_ID, F_Name, F_Gender, F_DelegationID, F_EventID, F_MemberTypeID, F_State) values (?, '赵领队', 1, ?, ?, ?, 3)", id, id, id, id);
                // The second athlete takes id + 1, which is why the cleanup deletes athletes by
                // F_GameID rather than by F_ID.
                Db.Sql("insert into T_Athlete (F_ID, F_Name, F_Gender, F_GameID, F_DelegationID, F_EventID, F_State) values (?, '张伟', 1, ?, ?, ?, 3), (?, '李娜', 0, ?, ?, ?, 3)",
                    id, id, id, id, id + 1, id, id, id);
                Db.Sql("insert into T_AgeGroup (F_ID, F_GameID, F_Order, F_Name, F_EventID) values (?, ?, 1, '甲组', ?)", id, id, id);
                Db.Sql("insert into T_EventItem (F_ID, F_GameID, F_Order, F_Name, F_EventID, F_AgeGroupID) values (?, ?, 1, '男子100米', ?, ?)", id, id, id, id);
                Db.Sql("insert into T_Entry (F_ID, F_DelegationID, F_EventID, F_EventItemID, F_State) values (?, ?, ?, ?, 3)", id, id, id, id);
                // Only the first athlete gets an entry, so the second is listed without an age
                // group or item.
                Db.Sql("insert into T_EntryMember (F_ID, F_AthleteID, F_EntryID) values (?, ?, ?)", id, id, id);

                // GetValueEvent supplies what the browse form would pass in: the delegation and
                // the event, both id here.
                var frame = new EntryStat_Entry_TeamMember_AthleteFrame { Connection = c, GetValueEvent = (sender, e) => new[] { id, id } };
                // DBNull concatenates as an empty string. So a row with no age group or item ends
                // in the separator space, as in "领队 赵领队 ". The staff row comes first, then the
                // athletes.
                Assert.Equal(new[] { "领队 赵领队 ", "运动员 李娜 ", "运动员 张伟 甲组男子100米" }, c.GetData(frame.GetCommandText()).Rows.Cast<DataRow>()
                    .Select(r => r["F_MemberTypeName"] + " " + r["F_Name"] + " " + r["F_AgeGroupName"] + r["F_EventItemName"]));
            }
            finally
            {
                foreach (string table in new[] { "T_Delegation", "T_Event", "T_MemberType", "T_TeamMember", "T_AgeGroup", "T_EventItem", "T_Entry", "T_EntryMember" })
                    Db.Sql("delete from " + table + " where F_ID = ?", id);
                Db.Sql("delete from T_Athlete where F_GameID = ?", id);
            }
        }

        /// <summary>
        /// 运动员 导入 from a registered athlete by numbers (AthleteIntf.Import with game, delegation,
        /// registered athlete, event, applying and approving operator and state -> GameEntryImpl
        /// Athlete_Import outside Local mode): the new athlete carries the registered athlete's
        /// data and the delegation, event, operators and state that were sent.
        /// </summary>
        [Fact]
        public void AnAthleteImportedFromARegisteredAthleteKeepsTheSentDelegationEventAndState()
        {
            WSConnection c = Db.Login();
            // del and ev are only numbers passed to Import: no delegation or event rows are
            // created for them, so the test checks only that the sent values are stored.
            int game = Db.NewGameID(), del = game + 1, ev = game + 2, reg = 0;
            try
            {
                // RegAthlete.Insert returns the registered athlete's ID, which Import copies from.
                reg = Province.CYSAVEX.Registration.Database.RegistrationIntf.RegAthlete.Insert(c, "110101200001010011", "李四", 1, new DateTime(2000, 1, 1), 1, 160, 50,
                    DBNull.Value, "公安局", "", "", "", "R001", 12, 1, 0, 1, null, null);
                // The state is passed as the int value of DataFlowState2.DataType.Pass, and the
                // stored F_State is compared with that same int.
                int id = GameEntryIntf.Athlete.Import(c, game, del, reg, ev, c.UserInfo.ID, c.UserInfo.ID, (int)DataFlowState2.DataType.Pass);

                DataRow r = c.GetData("select * from T_Athlete where F_ID = " + id).Rows[0];
                // Each numeric column is converted to int so that it compares equal to the ints
                // that were sent.
                Assert.Equal(new object[] { game, reg, "李四", del, ev, c.UserInfo.ID, c.UserInfo.ID, (int)DataFlowState2.DataType.Pass },
                    new object[] { Convert.ToInt32(r["F_GameID"]), Convert.ToInt32(r["F_RegAthleteID"]), r["F_Name"], Convert.ToInt32(r["F_DelegationID"]),
                        Convert.ToInt32(r["F_EventID"]), Convert.ToInt32(r["F_ApplyOperatorID"]), Convert.ToInt32(r["F_ApproveOperatorID"]), Convert.ToInt32(r["F_State"]) });
            }
            finally
            {
                Db.Sql("delete from T_Athlete where F_GameID = ?", game);
                // The registered athlete is deleted by its own ID, which stays 0 if its insert
                // threw.
                Db.Sql("delete from T_RegAthlete where F_ID = ?", reg);
            }
        }
    }
}
