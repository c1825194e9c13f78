/*
 * Registers three web methods that write athletics competitor fields. Each handler picks a field
 * list and passes it to UpdateCompetitor. UpdateCompetitor reads the competitor ID from
 * InputParams[0] and runs the gather-switch, schedule-protection and user-authority checks. It
 * then drops the ID and passes the remaining values to CommonImpl.Update on the Competitor table,
 * keyed by that ID. ATCompetitor_Ranking first goes from competitor to schedule item, event item
 * and sport item to decide which result column is written.
 */
using System;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.VRS.AT.Database
{
    public static class VRS_AT_Impl
    {
        #region 注册方法入口

        /// <summary>
        /// Each event name from VRS_AT_Intf.Events is bound to one handler here, so the server can
        /// dispatch it only after this has run.
        /// </summary>
        public static void Register()
        {
            DatabaseServer.WebMethodEvents.RegisterMethod(VRS_AT_Intf.Events.ATCompetitor_StartList, new WebMethodExecuteEventHandler(ATCompetitor_StartList));
            DatabaseServer.WebMethodEvents.RegisterMethod(VRS_AT_Intf.Events.ATCompetitor_Result, new WebMethodExecuteEventHandler(ATCompetitor_Result));
            DatabaseServer.WebMethodEvents.RegisterMethod(VRS_AT_Intf.Events.ATCompetitor_Ranking, new WebMethodExecuteEventHandler(ATCompetitor_Ranking));
        }

        #endregion

        #region ATCompetitor

        /// <summary>
        /// 检查成绩录入开关、比赛阶段保护和录入授权后，按字段顺序更新参赛对象
        /// </summary>
        private static object UpdateCompetitor(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams, string[] FieldNames)
        {
            // InputParams[0] must be the competitor ID, and the elements after it must line up one
            // for one with FieldNames. An empty array throws here, before any check runs.
            int CompetitorID = Convert.ToInt32(InputParams[0]);
            //[检查] 成绩录入开关
            GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);
            //[检查] 比赛阶段保护
            GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);
            //[检查] 用户-成绩录入关联授权
            GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);
            // This shifts the values left by one. For example, {42, g, go, pr, sr} becomes {g, go,
            // pr, sr}, and those values go to Group, GroupOrder, PriorResult and StartRemark for
            // competitor 42.
            object[] TmpInputParams = new object[InputParams.Length - 1];
            for (int i = 0; i < TmpInputParams.Length; i++)
                TmpInputParams[i] = InputParams[i + 1];
            // The three checks above all run before this write is reached.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameGatherIntf.Competitor, FieldNames, TmpInputParams, CompetitorID, true);
        }

        /// <summary>
        /// Expects the ID followed by four values, the same count as IATCompetitor.Input_StartList
        /// takes after KeyValue.
        /// </summary>
        private static object ATCompetitor_StartList(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return UpdateCompetitor(Sender, UserCode, Password, AuthorityCode, InputParams, new string[] {
                VRS_AT_Intf.ATCompetitor.Group.FieldName,
                VRS_AT_Intf.ATCompetitor.GroupOrder.FieldName,
                VRS_AT_Intf.ATCompetitor.PriorResult.FieldName,
                VRS_AT_Intf.ATCompetitor.StartRemark.FieldName });
        }

        /// <summary>
        /// Expects the ID followed by nine values in this field order, the same count Input_Result
        /// takes after KeyValue.
        /// </summary>
        private static object ATCompetitor_Result(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return UpdateCompetitor(Sender, UserCode, Password, AuthorityCode, InputParams, new string[] {
                VRS_AT_Intf.ATCompetitor.GroupReturn.FieldName,
                VRS_AT_Intf.ATCompetitor.Result.FieldName,
                VRS_AT_Intf.ATCompetitor.Score.FieldName,
                VRS_AT_Intf.ATCompetitor.Return.FieldName,
                VRS_AT_Intf.ATCompetitor.ResultRemark.FieldName,
                VRS_AT_Intf.ATCompetitor.Rank.FieldName,
                VRS_AT_Intf.ATCompetitor.RankOrder.FieldName,
                VRS_AT_Intf.ATCompetitor.GroupRank.FieldName,
                VRS_AT_Intf.ATCompetitor.GroupRankOrder.FieldName });
        }

        /// <summary>
        /// 全能和主副项的名次成绩写入Total，其它项目写入Result
        /// </summary>
        private static object ATCompetitor_Ranking(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Each lookup uses an ID read from the object loaded just before it, so the four loads
            // must happen in this order.
            int CompetitorID = Convert.ToInt32(InputParams[0]);
            CompetitorInfo tmpCompetitorInfo = new CompetitorInfo((WDOleDbConnection)Sender, CompetitorID);
            ScheduleItemInfo tmpScheduleItemInfo = new ScheduleItemInfo((WDOleDbConnection)Sender, tmpCompetitorInfo.ScheduleItemID);
            EventItemInfo tmpEventItemInfo = new EventItemInfo((WDOleDbConnection)Sender, tmpScheduleItemInfo.EventItemID);
            Game.Foundation.Database.SportItemInfo tmpSportItemInfo = new Game.Foundation.Database.SportItemInfo((WDOleDbConnection)Sender, tmpEventItemInfo.SportItemID);
            // Result is the default column. It is replaced by Total only when the sport item's
            // match type is AllAround or MainVice.
            string ResultField = VRS_AT_Intf.ATCompetitor.Result.FieldName;
            if (tmpSportItemInfo.MatchType == Game.Foundation.Database.GameMatchType.DataType.AllAround ||
                tmpSportItemInfo.MatchType == Game.Foundation.Database.GameMatchType.DataType.MainVice)
                ResultField = VRS_AT_Intf.ATCompetitor.Total.FieldName;
            // UpdateCompetitor's checks run only after the four lookups above have finished.
            return UpdateCompetitor(Sender, UserCode, Password, AuthorityCode, InputParams, new string[] {
                ResultField,
                VRS_AT_Intf.ATCompetitor.Rank.FieldName,
                VRS_AT_Intf.ATCompetitor.RankOrder.FieldName,
                VRS_AT_Intf.ATCompetitor.Remark.FieldName });
        }

        #endregion
    }
}
