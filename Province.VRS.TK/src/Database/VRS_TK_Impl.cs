/*
 * Registers five web methods, and each one updates a chosen set of fields on one competitor row in
 * the Competitor table. Each handler reads the competitor ID from the first input parameter. It
 * then runs three GameGatherImpl checks on that competitor and the calling user before anything is
 * written. Next it pairs a fixed list of field names with the remaining input values and hands
 * both to CommonImpl.Update. The Ranking handler also walks from the competitor to its sport item
 * to pick its first field. Register has to run before the server can dispatch any of these names.
 */
using System;

using System.Runtime.Remoting.Contexts;

using Synelix.Security;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using static Province.VRS.TK.Database.VRS_TK_Intf;

namespace Province.VRS.TK.Database
{
    public static class VRS_TK_Impl
    {
        #region Document

        /// <summary>
        /// Sets only the GroupOrder field. InputParams must hold the competitor ID followed by one
        /// value for each name in FieldNames, in the same order. For example, {17, 3} writes
        /// GroupOrder 3 to competitor 17.
        /// </summary>
        private static object TKCompetitor_Draw(Object Sender, String UserCode, String Password, String AuthorityCode, params Object[] InputParams)
        {
            int CompetitorID;

            // An empty InputParams throws here before any check runs. A null first entry converts
            // to 0 through Convert.ToInt32(object).
            CompetitorID = Convert.ToInt32(InputParams[0]);

            // 检查当前比赛成绩是否正在录入
            Province.CYSAVEX.Gather.Database.GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前比赛项目是否已被保护
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前录入员是否拥有项目的操作授权
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);

            // The order of this array sets which input value goes to which column, so it must
            // match what callers send after the ID.
            String[] FieldNames = { TKCompetitor.GroupOrder.FieldName };

            // Drops the leading ID, so the value count is one less than InputParams.Length. No
            // check is made here that it equals FieldNames.Length.
            Object[] ParamArray = new Object[InputParams.Length - 1];

            for (int i = 0; i < ParamArray.Length; i++)
            {
                // Shifts each value down by one slot, so ParamArray[0] is the first field value
                // rather than the ID.
                ParamArray[i] = InputParams[i + 1];
            }

            // CompetitorID is passed separately to select the row. The user, password and
            // authority code are passed along with the field names and values.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, Province.CYSAVEX.Gather.Database.GameGatherIntf.Competitor, FieldNames, ParamArray, CompetitorID, true);
        }

        /// <summary>
        /// Writes Score and Total together. Callers send {id, score, total}; for example {17, 85,
        /// 170} sets Score 85 and Total 170 on competitor 17.
        /// </summary>
        private static object TKCompetitor_Weigh(Object Sender, String UserCode, String Password, String AuthorityCode, params Object[] InputParams)
        {
            int CompetitorID;

            CompetitorID = Convert.ToInt32(InputParams[0]);

            // 检查当前比赛成绩是否正在录入
            Province.CYSAVEX.Gather.Database.GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前比赛项目是否已被保护
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前录入员是否拥有项目的操作授权
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);

            String[] FieldNames = { TKCompetitor.Score.FieldName, TKCompetitor.Total.FieldName };

            Object[] ParamArray = new Object[InputParams.Length - 1];

            for (int i = 0; i < ParamArray.Length; i++)
            {
                ParamArray[i] = InputParams[i + 1];
            }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, Province.CYSAVEX.Gather.Database.GameGatherIntf.Competitor, FieldNames, ParamArray, CompetitorID, true);
        }

        /// <summary>
        /// Writes the start-list columns. The expected input is {id, group, groupOrder,
        /// priorResult, startRemark}, five entries in all.
        /// </summary>
        private static object TKCompetitor_StartList(Object Sender, String UserCode, String Password, String AuthorityCode, params Object[] InputParams)
        {
            int CompetitorID;

            CompetitorID = Convert.ToInt32(InputParams[0]);

            // 检查当前比赛成绩是否正在录入
            Province.CYSAVEX.Gather.Database.GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前比赛项目是否已被保护
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前录入员是否拥有项目的操作授权
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);

            // Group and GroupOrder are both written here, so a start-list update can also
            // overwrite a GroupOrder value that the Draw method set.
            String[] FieldNames = { TKCompetitor.Group.FieldName, TKCompetitor.GroupOrder.FieldName, TKCompetitor.PriorResult.FieldName, TKCompetitor.StartRemark.FieldName };

            Object[] ParamArray = new Object[InputParams.Length - 1];

            for (int i = 0; i < ParamArray.Length; i++)
            {
                ParamArray[i] = InputParams[i + 1];
            }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, Province.CYSAVEX.Gather.Database.GameGatherIntf.Competitor, FieldNames, ParamArray, CompetitorID, true);
        }

        /// <summary>
        /// Writes the result and rank columns in one update, so the input needs ten entries: the ID
        /// plus nine values in the order below.
        /// </summary>
        private static object TKCompetitor_Result(Object Sender, String UserCode, String Password, String AuthorityCode, params Object[] InputParams)
        {
            int CompetitorID;

            CompetitorID = Convert.ToInt32(InputParams[0]);

            // 检查当前比赛成绩是否正在录入
            Province.CYSAVEX.Gather.Database.GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前比赛项目是否已被保护
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前录入员是否拥有项目的操作授权
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);

            // The value order runs GroupReturn, Result, Score, Return, ResultRemark, Rank,
            // RankOrder, GroupRank, GroupRankOrder. Reordering this list changes which column each
            // caller value lands in.
            String[] FieldNames = { TKCompetitor.GroupReturn.FieldName, TKCompetitor.Result.FieldName, TKCompetitor.Score.FieldName, TKCompetitor.Return.FieldName, TKCompetitor.ResultRemark.FieldName, 
                                    TKCompetitor.Rank.FieldName, TKCompetitor.RankOrder.FieldName, TKCompetitor.GroupRank.FieldName, TKCompetitor.GroupRankOrder.FieldName };

            Object[] ParamArray = new Object[InputParams.Length - 1];

            for (int i = 0; i < ParamArray.Length; i++)
            {
                ParamArray[i] = InputParams[i + 1];
            }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, Province.CYSAVEX.Gather.Database.GameGatherIntf.Competitor, FieldNames, ParamArray, CompetitorID, true);
        }

        /// <summary>
        /// FieldNames is declared without a value because its first entry depends on the sport's
        /// match type, which is only known after the lookups below.
        /// </summary>
        private static object TKCompetitor_Ranking(Object Sender, String UserCode, String Password, String AuthorityCode, params Object[] InputParams)
        {
            int CompetitorID;

            String[] FieldNames;

            CompetitorID = Convert.ToInt32(InputParams[0]);

            // 检查当前比赛成绩是否正在录入
            Province.CYSAVEX.Gather.Database.GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前比赛项目是否已被保护
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            // 检查当前录入员是否拥有项目的操作授权
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);

            // Each lookup feeds the next: the competitor gives the schedule item ID, which gives
            // the event item ID, which gives the sport item ID. All of them read through the same
            // connection.
            Province.CYSAVEX.Gather.Database.CompetitorInfo Info = new Province.CYSAVEX.Gather.Database.CompetitorInfo((WDOleDbConnection)Sender, CompetitorID);
            Province.CYSAVEX.Schedule.Database.ScheduleItemInfo ScheduleItemInfo = new Province.CYSAVEX.Schedule.Database.ScheduleItemInfo((WDOleDbConnection)Sender, Info.ScheduleItemID);
            Province.CYSAVEX.GameManage.Database.EventItemInfo EventItemInfo = new Province.CYSAVEX.GameManage.Database.EventItemInfo((WDOleDbConnection)Sender, ScheduleItemInfo.EventItemID);
            Game.Foundation.Database.SportItemInfo SportItemInfo = new Game.Foundation.Database.SportItemInfo((WDOleDbConnection)Sender, EventItemInfo.SportItemID);
            // Team matches decided by result or by score store their ranking value in Total. Every
            // other match type stores it in Result.
            if (SportItemInfo.MatchType == Game.Foundation.Database.GameMatchType.DataType.TeamByResult || SportItemInfo.MatchType == Game.Foundation.Database.GameMatchType.DataType.TeamByScore)
            {
                // Team case: inputs {id, total, rank, rankOrder, remark}.
                FieldNames = new String[] { TKCompetitor.Total.FieldName, TKCompetitor.Rank.FieldName, TKCompetitor.RankOrder.FieldName, TKCompetitor.Remark.FieldName };
            }
            else
            {
                // Non-team case: inputs {id, result, rank, rankOrder, remark}. The caller's second
                // value goes to a different column depending on the match type.
                FieldNames = new String[] { TKCompetitor.Result.FieldName, TKCompetitor.Rank.FieldName, TKCompetitor.RankOrder.FieldName, TKCompetitor.Remark.FieldName };
            }

            // After the shift, both branches need exactly four values, since both field lists have
            // four names.
            Object[] ParamArray = new Object[InputParams.Length - 1];

            for (int i = 0; i < ParamArray.Length; i++)
            {
                ParamArray[i] = InputParams[i + 1];
            }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, Province.CYSAVEX.Gather.Database.GameGatherIntf.Competitor, FieldNames, ParamArray, CompetitorID, true);
        }

        #endregion

        /// <summary>
        /// Binds each handler under a name equal to its method name. Clients call these string
        /// names, so renaming a method does not change the name they use, but renaming a string
        /// does.
        /// </summary>
        public static void Register()
        {
            DatabaseServer.WebMethodEvents.RegisterMethod("TKCompetitor_Draw", new WebMethodExecuteEventHandler(TKCompetitor_Draw));
            DatabaseServer.WebMethodEvents.RegisterMethod("TKCompetitor_Weigh", new WebMethodExecuteEventHandler(TKCompetitor_Weigh));
            DatabaseServer.WebMethodEvents.RegisterMethod("TKCompetitor_StartList", new WebMethodExecuteEventHandler(TKCompetitor_StartList));
            DatabaseServer.WebMethodEvents.RegisterMethod("TKCompetitor_Result", new WebMethodExecuteEventHandler(TKCompetitor_Result));
            DatabaseServer.WebMethodEvents.RegisterMethod("TKCompetitor_Ranking", new WebMethodExecuteEventHandler(TKCompetitor_Ranking));
        }
    }
}
