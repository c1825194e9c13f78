/*
 * Exposes three named web methods that write the start-list, result and ranking columns of one
 * competitor row. Register binds each name to its handler on the database server's web method
 * events, so callers can reach those names only after it runs. Every handler takes the competitor
 * ID from the first input value and calls the same three competitor-level checks on the connection
 * passed as Sender. It then picks a list of column names and hands the remaining input values to
 * CommonImpl.Update against the competitor table. Values are matched to columns by position, so
 * callers must send them in the order of each handler's list.
 */
using System;
using Synelix.Database;
using Synelix.Enterprise;
using Province.CYSAVEX.Schedule.Database;

namespace Province.VRS.SW.Database
{
    public static class VRS_SW_Impl
    {
        #region 注册方法入口

        /// <summary>
        /// The strings here are the names callers use, so renaming one breaks callers even if the
        /// handler method keeps its name.
        /// </summary>
        public static void Register()
        {
            Synelix.Database.DatabaseServer.WebMethodEvents.RegisterMethod("SWCompetitor_StartList", new Synelix.Database.WebMethodExecuteEventHandler(SWCompetitor_StartList));
            Synelix.Database.DatabaseServer.WebMethodEvents.RegisterMethod("SWCompetitor_Result", new Synelix.Database.WebMethodExecuteEventHandler(SWCompetitor_Result));
            Synelix.Database.DatabaseServer.WebMethodEvents.RegisterMethod("SWCompetitor_Ranking", new Synelix.Database.WebMethodExecuteEventHandler(SWCompetitor_Ranking));            
        }

        #endregion

        #region SWCompetitor
        /// <summary>
        /// Writes group, group order, prior result and start remark. Example: InputParams of [42,
        /// 3, 5, "1:02.3", ""] updates competitor 42 with group 3, group order 5, prior result
        /// "1:02.3" and an empty start remark.
        /// </summary>
        private static object SWCompetitor_StartList(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // An empty InputParams fails here with an index error before any check is called;
            // Sender must be a WDOleDbConnection, because every later call casts it.
            int CompetitorID = System.Convert.ToInt32(InputParams[0]);            
   
            //[检查] 成绩录入开关
            Province.CYSAVEX.Gather.Database.GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);
                
            //[检查] 比赛阶段保护
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            //[检查] 用户-成绩录入关联授权
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);
            
            //[TableUpdate]
            string[] FieldNames = new string[] { 
                VRS_SW_Intf.SWCompetitor.Group.FieldName, 
                VRS_SW_Intf.SWCompetitor.GroupOrder.FieldName, 
                VRS_SW_Intf.SWCompetitor.PriorResult.FieldName, 
                VRS_SW_Intf.SWCompetitor.StartRemark.FieldName };
            // Drops the ID so that the rest line up with FieldNames by index; when only the ID is
            // sent, this copy is empty.
            object[] TmpInputParams = new object[InputParams.Length - 1];
            for (int i = 0; i < TmpInputParams.Length; i++)
                TmpInputParams[i] = InputParams[i + 1];
            // Reached only after all three checks have returned normally, and its result is passed
            // straight back to the web caller.
            return CommonImpl.Update((WDOleDbConnection)Sender,
                                         UserCode, Password, AuthorityCode,
                                         Province.CYSAVEX.Gather.Database.GameGatherIntf.Competitor, FieldNames,   
                                         TmpInputParams , CompetitorID , true);               

        }

        /// <summary>
        /// Same flow as the start-list handler, but input values 1 to 8 map in order to group
        /// return, result, score, result remark, rank, rank order, group rank and group rank order.
        /// </summary>
        private static object SWCompetitor_Result(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int CompetitorID = System.Convert.ToInt32(InputParams[0]);

            //[检查] 成绩录入开关
            Province.CYSAVEX.Gather.Database.GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            //[检查] 比赛阶段保护
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            //[检查] 用户-成绩录入关联授权
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);

            //[TableUpdate]
            string[] FieldNames = new string[] { 
                VRS_SW_Intf.SWCompetitor.GroupReturn.FieldName, 
                VRS_SW_Intf.SWCompetitor.Result.FieldName, 
                VRS_SW_Intf.SWCompetitor.Score.FieldName,                 
                VRS_SW_Intf.SWCompetitor.ResultRemark.FieldName, 
                VRS_SW_Intf.SWCompetitor.Rank.FieldName, 
                VRS_SW_Intf.SWCompetitor.RankOrder.FieldName,
                VRS_SW_Intf.SWCompetitor.GroupRank.FieldName,
                VRS_SW_Intf.SWCompetitor.GroupRankOrder.FieldName };
            object[] TmpInputParams = new object[InputParams.Length - 1];
            for (int i = 0; i < TmpInputParams.Length; i++)
                TmpInputParams[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender,
                                         UserCode, Password, AuthorityCode,
                                         Province.CYSAVEX.Gather.Database.GameGatherIntf.Competitor, FieldNames,
                                         TmpInputParams, CompetitorID, true);   
        }

        /// <summary>
        /// Writes ranking columns, choosing the first column from the match type of the
        /// competitor's sport.
        /// </summary>
        private static object SWCompetitor_Ranking(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int CompetitorID = System.Convert.ToInt32(InputParams[0]);

            //[检查] 成绩录入开关
            Province.CYSAVEX.Gather.Database.GameGatherImpl.GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            //[检查] 比赛阶段保护
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, CompetitorID);

            //[检查] 用户-成绩录入关联授权
            Province.CYSAVEX.Gather.Database.GameGatherImpl.Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, CompetitorID, UserCode);
            
            //Determine the MatchType of the competitor's SportItem
            Province.CYSAVEX.Gather.Database.CompetitorInfo tmpCompetitorInfo = new Province.CYSAVEX.Gather.Database.CompetitorInfo((WDOleDbConnection)Sender, CompetitorID);
            // Walks from competitor to schedule item to event item to sport item, each built from
            // an ID read off the previous one, only to learn the match type.
            ScheduleItemInfo tmpScheduleItemInfo = new ScheduleItemInfo((WDOleDbConnection)Sender, tmpCompetitorInfo.ScheduleItemID);
            Province.CYSAVEX.GameManage.Database.EventItemInfo tmpEventItemInfo = new Province.CYSAVEX.GameManage.Database.EventItemInfo((WDOleDbConnection)Sender, tmpScheduleItemInfo.EventItemID);
            Game.Foundation.Database.SportItemInfo tmpSportItemInfo = new Game.Foundation.Database.SportItemInfo((WDOleDbConnection)Sender, tmpEventItemInfo.SportItemID);
             
            string[] FieldNames;
            // For Surf and Windsurf the first input value goes to Total, otherwise to Result; the
            // next three always go to rank, rank order and remark. Example: [42, "55.5", 1, 1, ""]
            // for a Windsurf competitor stores "55.5" in Total.
            if (tmpSportItemInfo.MatchType == Game.Foundation.Database.GameMatchType.DataType.Surf || tmpSportItemInfo.MatchType == Game.Foundation.Database.GameMatchType.DataType.Windsurf)
            {
                FieldNames = new string[] { 
                VRS_SW_Intf.SWCompetitor.Total.FieldName,                 
                VRS_SW_Intf.SWCompetitor.Rank.FieldName, 
                VRS_SW_Intf.SWCompetitor.RankOrder.FieldName ,
                VRS_SW_Intf.SWCompetitor.Remark.FieldName};
            }
            else
            {
                FieldNames = new string[] { 
                VRS_SW_Intf.SWCompetitor.Result.FieldName,                 
                VRS_SW_Intf.SWCompetitor.Rank.FieldName, 
                VRS_SW_Intf.SWCompetitor.RankOrder.FieldName ,
                VRS_SW_Intf.SWCompetitor.Remark.FieldName};
            }

            // Both branches hold four column names, so four values are expected after the ID.
            object[] TmpInputParams = new object[InputParams.Length - 1];
            for (int i = 0; i < TmpInputParams.Length; i++)
                TmpInputParams[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender,
                                         UserCode, Password, AuthorityCode,
                                         Province.CYSAVEX.Gather.Database.GameGatherIntf.Competitor, FieldNames,
                                         TmpInputParams, CompetitorID, true);   
        }
        #endregion

    }
}
