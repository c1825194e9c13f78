using System;
using System.Xml;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Gather.Database;
using Synelix.Database;
using Xunit;

namespace GameTests
{
    [Collection("Database")]
    public class GatherRuleTests
    {
        /// <summary>
        /// 011 成绩单 (MatchReport_Insert/_Update/_ControlState): a schedule item's match report is
        /// made and edited, by an operator with the rights of the schedule item's event (田径, sport 1,
        /// granted to the administrator), while its event's result-gather switch is open; once the report is put
        /// under protection (ControlState.Protected) edits are refused, and a closed gather switch
        /// refuses new reports, as does an event whose sport the operator has no rights for.
        /// </summary>
        [Fact]
        public void ProtectedReportAndClosedGatherSwitchRefuseEdits()
        {
            WSConnection c = Db.Login();
            int ev = Db.NewGameID(), si = ev;
            try
            {
                NewScheduleItems(ev);

                int report = GameGatherIntf.MatchReport.Insert(c, si, 1, "成绩公告", 0, null, "", 0);
                GameGatherIntf.MatchReport.Update(c, report, 1, "成绩公告(正式)", 0, "", 0);
                GameGatherIntf.MatchReport.UpdateControlState(c, report, Game.Foundation.Database.ControlState.DataType.Protected);
                Assert.Equal(Game.Foundation.Database.ControlState.DataType.Protected, GameGatherIntf.MatchReport.GetControlStateByID(c, report));

                Exception refused = Assert.ThrowsAny<Exception>(() => GameGatherIntf.MatchReport.Update(c, report, 1, "改", 0, "", 0));
                Assert.Contains("当前报表数据处于保护状态", refused.Message);
                Assert.Equal("成绩公告(正式)", c.GetFieldValue("select F_Name from T_MatchReport where F_ID = ?", new object[] { report }).ToString());

                Db.Sql("update T_Event set F_ResultGatherSwitch = 1 where F_ID = ?", ev);
                refused = Assert.ThrowsAny<Exception>(() => GameGatherIntf.MatchReport.Insert(c, si, 2, "成绩公告2", 0, null, "", 0));
                Assert.Contains("成绩采集开关已经关闭", refused.Message);
                Assert.Equal(1, c.GetRecordCount("select F_ID from T_MatchReport where F_ScheduleItemID = ?", new object[] { si }));

                // An event of a sport that the operator has no rights for refuses new reports.
                Db.Sql("update T_Event set F_ResultGatherSwitch = 0, F_SportID = 0 where F_ID = ?", ev);
                refused = Assert.ThrowsAny<Exception>(() => GameGatherIntf.MatchReport.Insert(c, si, 2, "成绩公告2", 0, null, "", 0));
                Assert.Contains("没有项目[田径]的权限", refused.Message);
                Assert.Equal(1, c.GetRecordCount("select F_ID from T_MatchReport where F_ScheduleItemID = ?", new object[] { si }));
            }
            finally
            {
                Db.Sql("delete from T_MatchReport where F_ScheduleItemID = ?", si);
                DeleteScheduleItems(ev);
            }
        }

        /// <summary>
        /// 011 过程成绩 and 参赛成员 (CompetitorItem_Insert/_Update, CompetitorMember_Insert/_Update):
        /// a round's result row and a member row keep each value in its own column, on insert and
        /// on update; CompetitorItemFrame lists the competitors of the schedule item it is given.
        /// </summary>
        [Fact]
        public void CompetitorRowsKeepTheirColumnsAndTheirScheduleItem()
        {
            WSConnection c = Db.Login();
            int ev = Db.NewGameID();
            try
            {
                NewScheduleItems(ev);
                NewCompetitors(ev, new[] { "预赛选手", "决赛选手" }, new[] { "", "" });
                string itemRow = "select F_CompetitorID||','||F_Order||','||F_Result||','||F_DIFF||','||F_Rank||','||F_RankOrder from T_CompetitorItem where F_ID = ?";
                int item = GameGatherIntf.CompetitorItem.Insert(c, ev, 1, 0, "10.85", "0.12", 2, 2);
                Assert.Equal(ev + ",1,10.85,0.12,2,2", c.GetFieldValue(itemRow, new object[] { item }).ToString());
                GameGatherIntf.CompetitorItem.Update(c, item, ev, 2, 0, "10.80", "0.07", 1, 1);
                Assert.Equal(ev + ",2,10.80,0.07,1,1", c.GetFieldValue(itemRow, new object[] { item }).ToString());

                string memberRow = "select F_CompetitorID||','||F_Order||','||F_Position||','||F_AthleteID from T_CompetitorMember where F_ID = ?";
                int member = GameGatherIntf.CompetitorMember.Insert(c, ev, 1, "一棒", 11);
                Assert.Equal(ev + ",1,一棒,11", c.GetFieldValue(memberRow, new object[] { member }).ToString());
                GameGatherIntf.CompetitorMember.Update(c, member, 2, "二棒", 12);
                Assert.Equal(ev + ",2,二棒,12", c.GetFieldValue(memberRow, new object[] { member }).ToString());

                CompetitorItemFrame items = new CompetitorItemFrame(new CompetitorFrame { Connection = c, ScheduleItemID = ev }) { Connection = c };
                items.ScheduleItemID = ev + 1;
                Assert.False(items.FillDataSetError);
                Assert.Equal("决赛选手", Assert.Single(items.LocalDataSet.Tables[0].Select())["F_Name"].ToString());
            }
            finally
            {
                Db.Sql("delete from T_CompetitorItem where F_CompetitorID in (?, ?)", ev, ev + 1);
                Db.Sql("delete from T_CompetitorMember where F_CompetitorID in (?, ?)", ev, ev + 1);
                DeleteCompetitors(ev);
                DeleteScheduleItems(ev);
            }
        }

        /// <summary>
        /// 011 其他比赛项目引入 (CompetitorFrame.SelectFromOtherFrame): the competitors of a later
        /// round are listed with the prior result that the same name and delegation hold in round 1
        /// of the same event item (EntryResult).
        /// </summary>
        [Fact]
        public void InductFromOtherMatchShowsTheRoundOneEntryResult()
        {
            WSConnection c = Db.Login();
            int ev = Db.NewGameID();
            try
            {
                NewScheduleItems(ev);
                Db.Sql("update T_ScheduleItem set F_Round = 2 where F_ID = ?", ev + 1);
                NewCompetitors(ev, new[] { "张三", "张三" }, new[] { "10.85", "" });

                CompetitorFrame.SelectFromOtherFrame frame = new CompetitorFrame.SelectFromOtherFrame(new CompetitorFrame { Connection = c, ScheduleItemID = ev + 1 }) { Connection = c, SelectedScheduleItemID = ev + 1 };
                frame.FillDataSet();
                Assert.False(frame.FillDataSetError);
                Assert.Equal("10.85", Assert.Single(frame.LocalDataSet.Tables[0].Select())["F_EntryResult"].ToString());
                // The query for a 竞赛/阶梯 sport item (sport item 1 is 个人) gives the same.
                Assert.Equal("10.85", c.GetData(GameGatherIntf.Competitor.GetCommandText_ByInductFromOtherMatch1(ev + 1)).Rows[0]["F_EntryResult"].ToString());
            }
            finally
            {
                DeleteCompetitors(ev);
                DeleteScheduleItems(ev);
            }
        }

        /// <summary>
        /// 011 模板 import (SportTemplateFrame): a template row is matched by its order within the
        /// frame's sport; another sport's template with the same order stays as it is.
        /// </summary>
        [Fact]
        public void SportTemplateImportMatchesOrderWithinItsSport()
        {
            WSConnection c = Db.Login();
            int sport = Db.NewGameID(), order = sport % 100000;
            try
            {
                int other = GameGatherIntf.SportTemplate.Insert(c, sport, order, "田径成绩", 0, 0, "", "");
                SportTemplateFrame frame = new SportTemplateFrame { Connection = c, SportID = sport + 1 };
                XmlElement node = new XmlDocument().CreateElement("Row");
                node.SetAttribute("F_ORDER", order.ToString());
                node.SetAttribute("F_NAME", "游泳成绩");
                node.SetAttribute("F_REPORTTYPE", "0");
                node.SetAttribute("F_PROPERTY", "0");
                frame.DoLoadDataRowFromXMLNode(node);

                Assert.Equal(sport + ",田径成绩", c.GetFieldValue("select F_SportID||','||F_Name from T_SportTemplate where F_ID = ?", new object[] { other }).ToString());
                Assert.Equal("游泳成绩", c.GetFieldValue("select F_Name from T_SportTemplate where F_SportID = ? and F_Order = ?", new object[] { sport + 1, order }).ToString());
            }
            finally
            {
                Db.Sql("delete from T_SportTemplate where F_SportID in (?, ?)", sport, sport + 1);
            }
        }

        /// <summary>An event of 田径 (sport 1, granted to the administrator) with one event item
        /// (sport item 1) and its schedule items ev and ev + 1.</summary>
        private static void NewScheduleItems(int ev)
        {
            Db.NewEvent(ev, ev, 1);
            Db.Sql("insert into T_AgeGroup (F_ID, F_GameID, F_Order, F_Name, F_EventID) values (?, ?, 1, '甲组', ?)", ev, ev, ev);
            Db.Sql("insert into T_EventItem (F_ID, F_GameID, F_Order, F_Name, F_EventID, F_AgeGroupID, F_SportItemID) values (?, ?, 1, '男子100米', ?, ?, 1)", ev, ev, ev, ev);
            for (int si = ev; si <= ev + 1; si++)
                Db.Sql("insert into T_ScheduleItem (F_ID, F_Order, F_Name, F_EventID, F_EventItemID, F_ScheduleEventID, F_Round, F_GoldPoint, F_VenueID, F_StartTime, F_State, F_Protect)"
                    + " values (?, 1, '男子100米', ?, ?, 0, 1, 1, 0, sysdate, 0, 0)", si, ev, ev);
        }

        /// <summary>Delegation ev (河北) with a competitor in each schedule item: ev in ev and ev + 1
        /// in ev + 1, under the names and prior results given.</summary>
        private static void NewCompetitors(int ev, string[] names, string[] priorResults)
        {
            Db.Sql("insert into T_Delegation (F_ID, F_GameID, F_Order, F_Code, F_Name, F_ShortName) values (?, ?, 1, 'HB', '河北', '河北')", ev, ev);
            for (int i = 0; i < 2; i++)
                Db.Sql("insert into T_Competitor (F_ID, F_ScheduleItemID, F_DelegationID, F_Name, F_PriorResult, F_RankOrder, F_Group, F_GroupOrder, F_GroupRankOrder) values (?, ?, ?, ?, ?, 0, 0, 0, 0)",
                    ev + i, ev + i, ev, names[i], priorResults[i]);
        }

        private static void DeleteCompetitors(int ev)
        {
            Db.Sql("delete from T_Competitor where F_ID in (?, ?)", ev, ev + 1);
            Db.Sql("delete from T_Delegation where F_ID = ?", ev);
        }

        private static void DeleteScheduleItems(int ev)
        {
            Db.Sql("delete from T_ScheduleItem where F_ID in (?, ?)", ev, ev + 1);
            Db.Sql("delete from T_EventItem where F_ID = ?", ev);
            Db.Sql("delete from T_AgeGroup where F_ID = ?", ev);
            Db.Sql("delete from T_Event where F_ID = ?", ev);
        }
    }
}
