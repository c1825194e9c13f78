/*
 * Server-side handlers for recording competition results: competitors and their members, their
 * detail items, head-to-head duels, match groups, match reports, and the sport venue, item and
 * template configuration tables. Register binds each handler to a web method name on
 * DatabaseServer. Every handler receives the database connection as Sender and its arguments as a
 * positional InputParams array. Result handlers first resolve the owning schedule item, then run
 * guards in a fixed order: the result-gather switch, schedule item protection, report protection
 * where relevant, and the operator's event grant. Each guard throws an Exception that ends the
 * call before any write. Writes go through CommonImpl or DatabaseUtils, and the competitor
 * operations that write several rows wrap the competitor and its members in one transaction.
 */
using System;
using System.Data;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Schedule.Database;

namespace Province.CYSAVEX.Gather.Database
{
    /// <summary>
    /// 实现单元
    /// </summary>
    public static class GameGatherImpl
    {
        /// <summary>
        /// Inserts a sport item configuration row with no gather-switch, protection or authority
        /// check. InputParams maps by position onto the three field names, so it must hold { order,
        /// sportVenueConfigID, sportItemID } in that order.
        /// </summary>
        private static object SportItemConfig_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Sender is cast to WDOleDbConnection here and in every handler, so a sender of any
            // other type throws InvalidCastException before anything runs. The whole InputParams
            // array is passed because it has no leading key.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportItemConfig, new string[3] { GameGatherIntf.SportItemConfig.Order.FieldName, GameGatherIntf.SportItemConfig.SportVenueConfigID.FieldName, GameGatherIntf.SportItemConfig.SportItemID.FieldName }, InputParams, true);
        }

        /// <summary>
        /// Changes only the Order of an existing sport item configuration. InputParams[0] is the
        /// record key and each later element is a field value, so a call looks like { id, newOrder
        /// }.
        /// </summary>
        private static object SportItemConfig_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] _FieldList;
            object[] _ParamList;
            _FieldList = new string[1] { GameGatherIntf.SportItemConfig.Order.FieldName };
            // The new array is one shorter than the input, which drops the key so that values line
            // up with _FieldList. An empty InputParams gives a length of -1, and the array
            // creation then throws OverflowException.
            _ParamList = new object[InputParams.Length - 1];
            // Shifts elements down by one: an input of { 7, 3 } becomes { 3 }, which pairs with
            // the Order field.
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            // The key goes in as a separate argument (InputParams[0]), and CommonImpl.Update
            // applies _ParamList to _FieldList for that record.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportItemConfig, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Deletes the configuration row whose key is InputParams[0]. Like the other configuration
        /// handlers, it runs no guard check.
        /// </summary>
        private static object SportItemConfig_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportItemConfig, InputParams[0], true);
        }

        /// <summary>
        /// Binds each web method name to its handler on DatabaseServer.WebMethodEvents, 51 bindings
        /// in all. Each name string matches the handler's own method name, and clients call the
        /// handler by that string, so changing a string changes the public method name. Handlers
        /// must be registered before clients can reach them. The public Check_* helpers are not
        /// registered here.
        /// </summary>
        public static void Register()
        {
            // Report template handlers: insert, update, delete, and a separate update for the
            // Template field only.
            DatabaseServer.WebMethodEvents.RegisterMethod("SportTemplate_Insert", new WebMethodExecuteEventHandler(SportTemplate_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportTemplate_Update", new WebMethodExecuteEventHandler(SportTemplate_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportTemplate_Delete", new WebMethodExecuteEventHandler(SportTemplate_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportTemplate_Template", new WebMethodExecuteEventHandler(SportTemplate_Template));
            // Competitor handlers. Insert, Entry, Induct and Import create rows; the others
            // update, delete, or write single groups of result fields.
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Insert", new WebMethodExecuteEventHandler(Competitor_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Entry", new WebMethodExecuteEventHandler(Competitor_Entry));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Induct", new WebMethodExecuteEventHandler(Competitor_Induct));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Update", new WebMethodExecuteEventHandler(Competitor_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Delete", new WebMethodExecuteEventHandler(Competitor_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Arrange", new WebMethodExecuteEventHandler(Competitor_Arrange));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Input", new WebMethodExecuteEventHandler(Competitor_Input));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Score", new WebMethodExecuteEventHandler(Competitor_Score));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Total", new WebMethodExecuteEventHandler(Competitor_Total));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_ClearCalcData", new WebMethodExecuteEventHandler(Competitor_ClearCalcData));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Ranking", new WebMethodExecuteEventHandler(Competitor_Ranking));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_DIFF", new WebMethodExecuteEventHandler(Competitor_DIFF));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Promotioning", new WebMethodExecuteEventHandler(Competitor_Promotioning));
            DatabaseServer.WebMethodEvents.RegisterMethod("Competitor_Import", new WebMethodExecuteEventHandler(Competitor_Import));
            // Match group handlers. Delete and Clear also reset the Group field on competitors.
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchGroup_Insert", new WebMethodExecuteEventHandler(MatchGroup_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchGroup_Update", new WebMethodExecuteEventHandler(MatchGroup_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchGroup_Delete", new WebMethodExecuteEventHandler(MatchGroup_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchGroup_Clear", new WebMethodExecuteEventHandler(MatchGroup_Clear));
            // Competitor detail item handlers. Input is the upsert keyed by competitor and order.
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorItem_Insert", new WebMethodExecuteEventHandler(CompetitorItem_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorItem_Update", new WebMethodExecuteEventHandler(CompetitorItem_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorItem_Delete", new WebMethodExecuteEventHandler(CompetitorItem_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorItem_Input", new WebMethodExecuteEventHandler(CompetitorItem_Input));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorItem_DIFF", new WebMethodExecuteEventHandler(CompetitorItem_DIFF));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorItem_Rank", new WebMethodExecuteEventHandler(CompetitorItem_Rank));
            // Duel handlers. Score writes only the two score fields.
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorDuel_Insert", new WebMethodExecuteEventHandler(CompetitorDuel_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorDuel_Update", new WebMethodExecuteEventHandler(CompetitorDuel_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorDuel_Delete", new WebMethodExecuteEventHandler(CompetitorDuel_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorDuel_Score", new WebMethodExecuteEventHandler(CompetitorDuel_Score));
            // Single-member edits of a competitor's member list, outside the full replacement done
            // by Competitor_Update.
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorMember_Insert", new WebMethodExecuteEventHandler(CompetitorMember_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorMember_Update", new WebMethodExecuteEventHandler(CompetitorMember_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("CompetitorMember_Delete", new WebMethodExecuteEventHandler(CompetitorMember_Delete));
            // Match report handlers. Template, Report, OfficialState and ControlState each update
            // a single field.
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchReport_Insert", new WebMethodExecuteEventHandler(MatchReport_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchReport_Update", new WebMethodExecuteEventHandler(MatchReport_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchReport_Delete", new WebMethodExecuteEventHandler(MatchReport_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchReport_Template", new WebMethodExecuteEventHandler(MatchReport_Template));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchReport_Report", new WebMethodExecuteEventHandler(MatchReport_Report));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchReport_OfficialState", new WebMethodExecuteEventHandler(MatchReport_OfficialState));
            DatabaseServer.WebMethodEvents.RegisterMethod("MatchReport_ControlState", new WebMethodExecuteEventHandler(MatchReport_ControlState));
            // Venue, template and item configuration handlers. None of them runs a guard check.
            DatabaseServer.WebMethodEvents.RegisterMethod("SportVenueConfig_Insert", new WebMethodExecuteEventHandler(SportVenueConfig_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportVenueConfig_Update", new WebMethodExecuteEventHandler(SportVenueConfig_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportVenueConfig_Delete", new WebMethodExecuteEventHandler(SportVenueConfig_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportTemplateConfig_Insert", new WebMethodExecuteEventHandler(SportTemplateConfig_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportTemplateConfig_Update", new WebMethodExecuteEventHandler(SportTemplateConfig_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportTemplateConfig_Delete", new WebMethodExecuteEventHandler(SportTemplateConfig_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportItemConfig_Insert", new WebMethodExecuteEventHandler(SportItemConfig_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportItemConfig_Update", new WebMethodExecuteEventHandler(SportItemConfig_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("SportItemConfig_Delete", new WebMethodExecuteEventHandler(SportItemConfig_Delete));
        }

        #region "通用"

        /// <summary>
        /// Authority check that starts from a competitor. It resolves the competitor's schedule
        /// item, then the item's event, and requires that UserCode holds a grant on that event.
        /// </summary>
        public static void Check_Gather_EventAuthorityGrant_ByCompetitorID(WDOleDbConnection Connection, int ACompetitorID, string UserCode)
        {
            // Needs a stored competitor row; the result of this lookup for an unknown ID is
            // decided by GameGatherIntf.
            int _ScheduleItemID = GameGatherIntf.Competitor.GetScheduleItemIDByID(Connection, ACompetitorID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID(Connection, _ScheduleItemID, UserCode);
        }
        
        /// <summary>
        /// Maps a schedule item to its event ID and hands off to the operator-code overload of
        /// CheckEventAuthority.
        /// </summary>
        private static void Check_Gather_EventAuthorityGrant_ByScheduleItemID(WDOleDbConnection Connection, int AScheduleItemID, string UserCode)
        {
            int _EventID = GameScheduleIntf.ScheduleItem.GetEventIDByID(Connection, AScheduleItemID);
            CheckEventAuthority(Connection, _EventID, UserCode);
        }

        #endregion

        #region "采集_参数检查_登入权限检查"

        /// <summary>
        /// Turns an operator code into an operator ID by matching it against the Code field of the
        /// operator table.
        /// </summary>
        private static void CheckEventAuthority(WDOleDbConnection Connection, int AEventID, string AOperatorCode)
        {
            // GetFieldValue returns null when no operator has this code, and the next line turns
            // that into an exception that carries the code.
            object _FieldValue = DatabaseUtils.GetFieldValue(Connection, SecurityIntf.Operator.TableName, SecurityIntf.Operator.ID.FieldName, SecurityIntf.Operator.Code.FieldName, AOperatorCode);
            if (_FieldValue == null)
            { throw new Exception(String.Format("未找到代码为[{0}的操作员!", AOperatorCode)); }
            // The found value is converted through its string form to int before the grant query
            // runs.
            CheckEventAuthority(Connection, AEventID, System.Convert.ToInt32(_FieldValue.ToString()));
        }

        /// <summary>
        /// Grants are checked per operator and event pair: any row returned by the grant query
        /// counts as permission.
        /// </summary>
        private static void CheckEventAuthority(WDOleDbConnection Connection, int AEventID, int AOperatorID)
        {
            // The query text is built by GameManageIntf from the two IDs, and only the row count
            // is used.
            DataTable _DataTable = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant_ByID(AOperatorID, AEventID));
            if (_DataTable.Rows.Count == 0)
            {
                // EventInfo and OperatorInfo are loaded only on failure, so that the message can
                // show readable names instead of IDs.
                EventInfo _EventInfo = new EventInfo(Connection, AEventID, false);
                OperatorInfo _OperatorInfo = new OperatorInfo(Connection, AOperatorID);
                throw new Exception(String.Format("操作员[{0}]没有项目[{1}]的权限!", _OperatorInfo.Name, _EventInfo.Name));
            }
        }

        #endregion

        #region "采集_参数检查_记录保护"

        /// <summary>
        /// Protection check that starts from a competitor: it finds the competitor's schedule item
        /// and applies that item's protect state.
        /// </summary>
        public static void Check_GameScheduleItemProtectByCompetitorID(WDOleDbConnection Connection, int ACompetitorID)
        {
            int _ScheduleItemID = GameGatherIntf.Competitor.GetScheduleItemIDByID(Connection, ACompetitorID);
            Check_GameScheduleItemProtect(Connection, _ScheduleItemID);
        }
        
        /// <summary>
        /// Schedule-item lock used by nearly every result handler in this class.
        /// </summary>
        private static void Check_GameScheduleItemProtect(WDOleDbConnection Connection, int AScheduleItemID)
        {
            // Only the single value ProtectState.DataType.Protect blocks a write; every other
            // protect value lets the call continue.
            int _ScheduleItemProtect = GameScheduleIntf.ScheduleItem.GetProtectByID(Connection, AScheduleItemID);
            if (_ScheduleItemProtect == (int)ProtectState.DataType.Protect)
            {
                throw new Exception("当前详细日程的数据处于保护状态!");
            }
        }

        /// <summary>
        /// Report-level lock: throws when the report's ControlState is Protected. Report edits and
        /// deletes call it, and MatchReport_ControlState does not, so a protected report's state
        /// can still be changed there.
        /// </summary>
        private static void Check_MatchReportProtect(WDOleDbConnection Connection, int AMatchReportID)
        {
            ControlState.DataType _MatchReportProtect = GameGatherIntf.MatchReport.GetControlStateByID(Connection, AMatchReportID);
            if (_MatchReportProtect == ControlState.DataType.Protected)
            {
                throw new Exception("当前报表数据处于保护状态!");
            }
        }

        #endregion

        #region "采集_参数检查_成员检查" 

        /// <summary>
        /// Member composition check keyed by schedule item. Competitor_Insert uses it because the
        /// competitor row does not exist yet.
        /// </summary>
        private static void GameGather_CheckMember_ByScheduleItemID(WDOleDbConnection Connection, int AScheduleItemID, object[] AMemberList)
        {
            // When the global input-check switch returns false, no composition check is made and
            // any member list is accepted.
            if (GameConfigGlobal.Get_Switch_GameGather_Input_CheckCompetitorMember_Value(Connection, 0))
            {
                // Limits belong to the event item, so the schedule item is first mapped to its
                // event item.
                int _EventItemID = GameScheduleIntf.ScheduleItem.GetEventItemByID(Connection, AScheduleItemID);
                Gather_CheckMember(Connection, _EventItemID, AMemberList);
            }
        }

        /// <summary>
        /// Same check as the schedule-item version, but it starts from an existing competitor;
        /// Competitor_Update uses it.
        /// </summary>
        private static void GameGather_CheckMember_ByCompetitorID(WDOleDbConnection Connection, int ACompetitorID, object[] AMemberList)
        {
            if (GameConfigGlobal.Get_Switch_GameGather_Input_CheckCompetitorMember_Value(Connection, 0))
            {
                // Goes competitor → schedule item → event item, so the limits used are those of
                // the competitor's current schedule item.
                int _ScheduleItemID = GameGatherIntf.Competitor.GetScheduleItemIDByID(Connection, ACompetitorID);
                int _EventItemID = GameScheduleIntf.ScheduleItem.GetEventItemByID(Connection, _ScheduleItemID);
                Gather_CheckMember(Connection, _EventItemID, AMemberList);
            }
        }

        /// <summary>
        /// Checks a member list against the event item's limits on total, male and female counts.
        /// Each AMemberList entry is itself an object[] record.
        /// </summary>
        private static void Gather_CheckMember(WDOleDbConnection Connection, int AEventItemID, object[] AMemberList)
        {
            int _MaleCount = 0;
            int _FemaleCount = 0;
            // The event item row is read by position: [0] total max, [1] total min, [2] male max,
            // [3] male min, [4] female max, [5] female min. If the column order of
            // GetCommandText_ByID changes, these bounds swap silently.
            object[] _FieldValues = DatabaseUtils.GetFieldValues(Connection, GameManageIntf.EventItem.GetCommandText_ByID(AEventItemID));
            int _MinNumber = System.Convert.ToInt32(_FieldValues[1]);
            int _MaxNumber = System.Convert.ToInt32(_FieldValues[0]);
            int _MaleMin = System.Convert.ToInt32(_FieldValues[3]);
            int _MaleMax = System.Convert.ToInt32(_FieldValues[2]);
            int _FemaleMin = System.Convert.ToInt32(_FieldValues[5]);
            int _FemaleMax = System.Convert.ToInt32(_FieldValues[4]);
            // Counts genders in one pass over the list.
            for (int _Idx = 0; _Idx < AMemberList.Length; _Idx++)
            {
                // Each entry must be an object[]; any other type throws InvalidCastException here.
                object[] _Member = (object[])AMemberList[_Idx];
                // Element 4 of a member record is the gender code, parsed from its string form.
                int _Gender = System.Convert.ToInt32(_Member[4].ToString());
                // Any value other than 男 is counted as female, so an unknown code still counts
                // against the female limits.
                if (_Gender == (int)GenderType.DataType.男)
                {
                    _MaleCount = _MaleCount + 1;
                }
                else
                {
                    _FemaleCount = _FemaleCount + 1;
                }
            }
            // Checks run in this order: total, then male, then female, with max before min, and
            // the first violation throws. Example: limits total 2–4, male 0–2, female 1–2 and
            // members {男, 男, 女} give total 3, male 2 and female 1, and all pass. An empty list has
            // every count at 0 and fails only where a minimum is above 0.
            if (AMemberList.Length > _MaxNumber)
            {
                throw new Exception(String.Format("成员人数[{0}]超过上限[{1}]", AMemberList.Length, _MaxNumber));
            }
            if (AMemberList.Length < _MinNumber)
            {
                throw new Exception(String.Format("成员人数[{0}]少于下限[{1}]", AMemberList.Length, _MinNumber));
            }
            if (_MaleCount > _MaleMax)
            {
                throw new Exception(String.Format("男人数[{0}]超过上限[{1}]", _MaleCount, _MaleMax));
            }
            if (_MaleCount < _MaleMin)
            {
                throw new Exception(String.Format("男人数[{0}]少于下限[{1}]", _MaleCount, _MaleMin));
            }
            if (_FemaleCount > _FemaleMax)
            {
                throw new Exception(String.Format("女人数[{0}]超过上限[{1}]", _FemaleCount, _FemaleMax));
            }
            if (_FemaleCount < _FemaleMin)
            {
                throw new Exception(String.Format("女人数[{0}]少于下限[{1}]", _FemaleCount, _FemaleMin));
            }
        }

        #endregion

        #region "采集_参数检查_成绩采集开关"

        /// <summary>
        /// Event-level switch. Throws, naming the event, when ResultGatherSwitchActive is false.
        /// Every ByX overload ends here after it resolves the event.
        /// </summary>
        private static void GameGather_Check_ResultGatherSwitch_ByEventID(WDOleDbConnection Connection, int AEventID)
        {
            // The third constructor argument is passed as false, as in CheckEventAuthority.
            EventInfo _EventInfo = new EventInfo(Connection, AEventID, false);
            if (!_EventInfo.ResultGatherSwitchActive)
            {
                throw new Exception(String.Format("项目[{0}]的成绩采集开关已经关闭！", _EventInfo.Name));
            }
        }

        /// <summary>
        /// Resolves the event through the schedule item's EventID and applies the event-level
        /// switch.
        /// </summary>
        public static void GameGather_Check_ResultGatherSwitch_ByScheduleItemID(WDOleDbConnection Connection, int AScheduleItemID)
        {
            ScheduleItemInfo _ScheduleItemInfo = new ScheduleItemInfo(Connection, AScheduleItemID);
            GameGather_Check_ResultGatherSwitch_ByEventID(Connection, _ScheduleItemInfo.EventID);
        }

        /// <summary>
        /// Goes competitor → schedule item → event, then checks the switch.
        /// </summary>
        public static void GameGather_Check_ResultGatherSwitch_ByCompetitorID(WDOleDbConnection Connection, int ACompetitorID)
        {
            CompetitorInfo _CompetitorInfo = new CompetitorInfo(Connection, ACompetitorID);
            GameGather_Check_ResultGatherSwitch_ByScheduleItemID(Connection, _CompetitorInfo.ScheduleItemID);
        }

        /// <summary>
        /// Match groups store their schedule item ID, so this check reuses the schedule-item path.
        /// </summary>
        private static void GameGather_Check_ResultGatherSwitch_ByMatchGroupID(WDOleDbConnection Connection, int AMatchGroupID)
        {
            MatchGroupInfo _MatchGroup = new MatchGroupInfo(Connection, AMatchGroupID);
            GameGather_Check_ResultGatherSwitch_ByScheduleItemID(Connection, _MatchGroup.ScheduleItemID);
        }

        #endregion

        #region "采集_参数检查_竞赛组检查"

        /// <summary>
        /// A match group's protection is its schedule item's protect state.
        /// </summary>
        private static void Check_GameScheduleItemProtectByMatchGroupID(WDOleDbConnection Connection, int AMatchGroupID)
        {
            MatchGroupInfo _MatchGroup = new MatchGroupInfo(Connection, AMatchGroupID);
            Check_GameScheduleItemProtect(Connection, _MatchGroup.ScheduleItemID);
        }

        /// <summary>
        /// Authority for a match group is the grant on the event of the group's schedule item.
        /// </summary>
        private static void Check_Gather_EventAuthorityGrant_ByMatchGroupID(WDOleDbConnection Connection, int AMatchGroupID, string UserCode)
        {
            MatchGroupInfo _MatchGroup = new MatchGroupInfo(Connection, AMatchGroupID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID(Connection, _MatchGroup.ScheduleItemID, UserCode);
        }

        #endregion

        #region "交锋记录"

        /// <summary>
        /// Adds a head-to-head duel. InputParams[0] is the schedule item ID and also the first
        /// inserted value, so the whole array maps by position onto the 19 field names.
        /// </summary>
        private static object CompetitorDuel_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Parsed through ToString, so numeric strings and boxed numbers both work.
            int _ScheduleItemID = System.Convert.ToInt32(InputParams[0].ToString());

            #region "插入检查"

            // Guard order shared by the result handlers: gather switch, then schedule item
            // protection, then operator grant. Each one throws, so when any of them fails no row
            // is written.
            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            // Converts InputParams[0] again rather than reusing _ScheduleItemID; it is the same
            // value.
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()), UserCode);

            #endregion

            // Positions 0–8 are the shared duel fields. Positions 9–13 are side A's result, score,
            // return, remark and competitor, and 14–18 are the same five for side B. Callers must
            // send values in exactly this order.
            string[] _FieldList = new string[19] {  GameGatherIntf.CompetitorDuel.ScheduleItemID.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Section.FieldName, 
                                                    GameGatherIntf.CompetitorDuel.Round.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Order.FieldName,                                                 
	                                                GameGatherIntf.CompetitorDuel.MatchName.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Time.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Place.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Result.FieldName,
	                                                GameGatherIntf.CompetitorDuel.Remark.FieldName,
                                                    GameGatherIntf.CompetitorDuel.ResultA.FieldName, 
                                                    GameGatherIntf.CompetitorDuel.ScoreA.FieldName, 
                                                    GameGatherIntf.CompetitorDuel.ReturnA.FieldName,
	                                                GameGatherIntf.CompetitorDuel.RemarkA.FieldName,
                                                    GameGatherIntf.CompetitorDuel.CompetitorAID.FieldName,
                                                    GameGatherIntf.CompetitorDuel.ResultB.FieldName, 
                                                    GameGatherIntf.CompetitorDuel.ScoreB.FieldName,  
                                                    GameGatherIntf.CompetitorDuel.ReturnB.FieldName,
	                                                GameGatherIntf.CompetitorDuel.RemarkB.FieldName,
                                                    GameGatherIntf.CompetitorDuel.CompetitorBID.FieldName };

            // Returns whatever CommonImpl.Insert returns for the new duel row.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorDuel, _FieldList, InputParams, true);
        }

        /// <summary>
        /// Updates every duel field except ScheduleItemID. InputParams[0] is the duel ID.
        /// </summary>
        public static object CompetitorDuel_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // The schedule item is read from the stored duel, so the guards apply to the item the
            // duel already belongs to.
            int _ScheduleItemID = GameGatherIntf.CompetitorDuel.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            // Same order as the insert list but without ScheduleItemID, so InputParams[1..18] map
            // to positions 0..17 here.
            string[] _FieldList = new string[18] {  GameGatherIntf.CompetitorDuel.Section.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Round.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Order.FieldName,                                                 
	                                                GameGatherIntf.CompetitorDuel.MatchName.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Time.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Place.FieldName,
                                                    GameGatherIntf.CompetitorDuel.Result.FieldName,
	                                                GameGatherIntf.CompetitorDuel.Remark.FieldName,
                                                    GameGatherIntf.CompetitorDuel.ResultA.FieldName, 
                                                    GameGatherIntf.CompetitorDuel.ScoreA.FieldName, 
                                                    GameGatherIntf.CompetitorDuel.ReturnA.FieldName,
	                                                GameGatherIntf.CompetitorDuel.RemarkA.FieldName,
                                                    GameGatherIntf.CompetitorDuel.CompetitorAID.FieldName,
                                                    GameGatherIntf.CompetitorDuel.ResultB.FieldName, 
                                                    GameGatherIntf.CompetitorDuel.ScoreB.FieldName,  
                                                    GameGatherIntf.CompetitorDuel.ReturnB.FieldName,
	                                                GameGatherIntf.CompetitorDuel.RemarkB.FieldName,
                                                    GameGatherIntf.CompetitorDuel.CompetitorBID.FieldName };
            // Drops the duel ID so that values line up with the 18 field names.
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorDuel, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Writes only the scores. InputParams is { duelID, scoreA, scoreB }, and the same three
        /// guards run first.
        /// </summary>
        public static object CompetitorDuel_Score(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = GameGatherIntf.CompetitorDuel.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            // A two-field list, so any values beyond the second one sent by a caller have no
            // matching field.
            string[] _FieldList = new string[2] { GameGatherIntf.CompetitorDuel.ScoreA.FieldName,
                                                  GameGatherIntf.CompetitorDuel.ScoreB.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorDuel, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// The duel row has to exist when this runs, because its schedule item is read for the
        /// checks before the delete.
        /// </summary>
        public static object CompetitorDuel_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = GameGatherIntf.CompetitorDuel.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "删除检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorDuel, InputParams[0], true);
        }

        #endregion

        #region "竞赛报表"

        /// <summary>
        /// Creates a match report under the schedule item in InputParams[0]. No report-protect
        /// check runs because the report does not exist yet.
        /// </summary>
        private static object MatchReport_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // The schedule item ID is the first element and is also inserted as the report's
            // ScheduleItemID.
            int _ScheduleItemID = System.Convert.ToInt32(InputParams[0].ToString());

            #region "插入检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            // InputParams maps onto these seven fields in order: { scheduleItemID, order, name,
            // reportType, template, description, diffusion }.
            string[] _FieldList = new string[7] {   GameGatherIntf.MatchReport.ScheduleItemID.FieldName,
                                                    GameGatherIntf.MatchReport.Order.FieldName,
	                                                GameGatherIntf.MatchReport.Name.FieldName,
	                                                GameGatherIntf.MatchReport.ReportType.FieldName,
	                                                GameGatherIntf.MatchReport.Template.FieldName,
	                                                GameGatherIntf.MatchReport.Description.FieldName,
                                                    GameGatherIntf.MatchReport.Diffusion.FieldName };

            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchReport, _FieldList, InputParams, true);
        }
        
        /// <summary>
        /// Edits a report's descriptive fields. Template and Report are left out because each has
        /// its own handler.
        /// </summary>
        private static object MatchReport_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // InputParams[0] is the report ID, and the schedule item is read from the stored
            // report.
            int _ScheduleItemID = GameGatherIntf.MatchReport.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            // Report-level lock, checked after the schedule item lock. Either lock blocks the
            // edit.
            Check_MatchReportProtect((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            // Five fields, so the call is { reportID, order, name, reportType, description,
            // diffusion }.
            string[] _FieldList = new string[5] {   GameGatherIntf.MatchReport.Order.FieldName,
	                                                GameGatherIntf.MatchReport.Name.FieldName,
	                                                GameGatherIntf.MatchReport.ReportType.FieldName,
	                                                GameGatherIntf.MatchReport.Description.FieldName,
                                                    GameGatherIntf.MatchReport.Diffusion.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchReport, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Replaces only the report's Template field. InputParams is { reportID, template }.
        /// </summary>
        private static object MatchReport_Template(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = GameGatherIntf.MatchReport.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));

            #region "编辑检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_MatchReportProtect((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            // One field, so only InputParams[1] pairs with a field.
            string[] _FieldList = new string[1] {  GameGatherIntf.MatchReport.Template.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchReport, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Replaces only the Report field, after the same four checks as the other report edits.
        /// </summary>
        private static object MatchReport_Report(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = GameGatherIntf.MatchReport.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));

            #region "编辑检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_MatchReportProtect((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            // The report body lives in this single field and is written without touching Template.
            string[] _FieldList = new string[1] { GameGatherIntf.MatchReport.Report.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchReport, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Sets OfficialState alone. A report whose control state is Protected must first be
        /// released through MatchReport_ControlState before this call can succeed.
        /// </summary>
        private static object MatchReport_OfficialState(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = GameGatherIntf.MatchReport.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));

            #region "公布状态检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_MatchReportProtect((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            string[] _FieldList = new string[1] { GameGatherIntf.MatchReport.OfficialState.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchReport, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Sets ControlState. Check_MatchReportProtect is not among these checks, so this handler
        /// can change a report that is currently Protected, release included. The schedule item
        /// lock, switch and grant still apply.
        /// </summary>
        private static object MatchReport_ControlState(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = GameGatherIntf.MatchReport.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));

            #region "保护状态检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            string[] _FieldList = new string[1] { GameGatherIntf.MatchReport.ControlState.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchReport, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Deletes a report. A Protected report, a protected schedule item, a closed gather switch
        /// or a missing grant each blocks it.
        /// </summary>
        private static object MatchReport_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = GameGatherIntf.MatchReport.GetScheduleItemIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));

            #region "删除检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_MatchReportProtect((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchReport, InputParams[0], true);
        }

        #endregion

        #region "竞赛组设置"

        /// <summary>
        /// Venue configuration insert with no guards. InputParams is { order, name, sportID }.
        /// </summary>
        private static object SportVenueConfig_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportVenueConfig, new string[3] { GameGatherIntf.SportVenueConfig.Order.FieldName, GameGatherIntf.SportVenueConfig.Name.FieldName, GameGatherIntf.SportVenueConfig.SportID.FieldName }, InputParams, true);
        }

        /// <summary>
        /// Updates Order and Name only. InputParams is { id, order, name }, and SportID stays as
        /// stored.
        /// </summary>
        private static object SportVenueConfig_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] _FieldList;
            object[] _ParamList;
            _FieldList = new string[2] { GameGatherIntf.SportVenueConfig.Order.FieldName, GameGatherIntf.SportVenueConfig.Name.FieldName };
            _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportVenueConfig, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Deletes the venue configuration keyed by InputParams[0].
        /// </summary>
        private static object SportVenueConfig_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportVenueConfig, InputParams[0], true);
        }

        #endregion

        #region "竞赛报表设置"

        /// <summary>
        /// Template configuration insert with no guards. InputParams is { order,
        /// sportVenueConfigID, sportTemplateID }.
        /// </summary>
        private static object SportTemplateConfig_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportTemplateConfig, new string[3] { GameGatherIntf.SportTemplateConfig.Order.FieldName, GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName, GameGatherIntf.SportTemplateConfig.SportTemplateID.FieldName }, InputParams, true);
        }
        
        /// <summary>
        /// Changes only Order. The venue and template links stay as inserted.
        /// </summary>
        private static object SportTemplateConfig_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] _FieldList;
            object[] _ParamList;
            _FieldList = new string[1] { GameGatherIntf.SportTemplateConfig.Order.FieldName };
            _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportTemplateConfig, _FieldList, _ParamList, InputParams[0], true);
        }
        
        /// <summary>
        /// Deletes the template configuration keyed by InputParams[0].
        /// </summary>
        private static object SportTemplateConfig_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportTemplateConfig, InputParams[0], true);
        }

        #endregion

        #region "临时竞赛组"

        /// <summary>
        /// Adds a match group. InputParams is { scheduleItemID, order, remark }. Competitors point
        /// at a group through its Order value, as MatchGroup_Delete shows.
        /// </summary>
        private static object MatchGroup_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = System.Convert.ToInt32(InputParams[0].ToString());

            #region "插入检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            string[] _FieldList = new string[3] {   GameGatherIntf.MatchGroup.ScheduleItemID.FieldName,
                                                    GameGatherIntf.MatchGroup.Order.FieldName,
	                                                GameGatherIntf.MatchGroup.Remark.FieldName };
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchGroup, _FieldList, InputParams, true);
        }
        
        /// <summary>
        /// InputParams is { matchGroupID, order, remark }. All three guards resolve the group's
        /// schedule item through MatchGroupInfo.
        /// </summary>
        public static object MatchGroup_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _MatchGroupID = System.Convert.ToInt32(InputParams[0].ToString());

            #region "更新检查"

            // Each ByMatchGroupID helper builds its own MatchGroupInfo, so the group is loaded
            // once per check.
            GameGather_Check_ResultGatherSwitch_ByMatchGroupID((WDOleDbConnection)Sender, _MatchGroupID);
            Check_GameScheduleItemProtectByMatchGroupID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));
            Check_Gather_EventAuthorityGrant_ByMatchGroupID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()), UserCode);
            
            #endregion

            #region "更新"

            string[] _FieldList = new string[2] {   GameGatherIntf.MatchGroup.Order.FieldName,
	                                                GameGatherIntf.MatchGroup.Remark.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchGroup, _FieldList, _ParamList, InputParams[0], true);

            #endregion
        }

        /// <summary>
        /// Deletes one match group and detaches its competitors.
        /// </summary>
        public static object MatchGroup_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _MatchGroupID = System.Convert.ToInt32(InputParams[0]);
            
            // Loaded first because ScheduleItemID is needed for the checks and Order for the
            // competitor reset.
            MatchGroupInfo _MatchGroupInfo = new MatchGroupInfo((WDOleDbConnection)Sender, _MatchGroupID);

            #region "删除检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _MatchGroupInfo.ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _MatchGroupInfo.ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _MatchGroupInfo.ScheduleItemID, UserCode);

            #endregion

            // Sets Group to 0 on every competitor of this schedule item whose Group equals the
            // group's Order. Example: deleting the group with Order 2 under item 15 resets
            // competitors with Group 2 and ScheduleItemID 15 and leaves Groups 1 and 3 unchanged.
            DatabaseUtils.UpdateRecord((WDOleDbConnection)Sender, GameGatherIntf.Competitor.TableName, new string[] { GameGatherIntf.Competitor.Group.FieldName }, new object[] { 0 }, new string[] { GameGatherIntf.Competitor.Group.FieldName, GameGatherIntf.Competitor.ScheduleItemID.FieldName }, new object[] { _MatchGroupInfo.Order, _MatchGroupInfo.ScheduleItemID }, true);

            // The group row is deleted by its ID only after its competitors are reset.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchGroup, InputParams[0], true); 
        }

        /// <summary>
        /// Removes every match group of the schedule item in InputParams[0] and returns all of its
        /// competitors to Group 0.
        /// </summary>
        public static object MatchGroup_Clear(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = System.Convert.ToInt32(InputParams[0]);

            #region "删除检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            // Resets Group for all competitors of the item, whichever group they were in.
            DatabaseUtils.UpdateRecord((WDOleDbConnection)Sender, GameGatherIntf.Competitor.TableName, new string[] { GameGatherIntf.Competitor.Group.FieldName }, new object[] { 0 }, new string[] { GameGatherIntf.Competitor.ScheduleItemID.FieldName }, new object[] { _ScheduleItemID }, true);

            // Uses the field-filter overload of CommonImpl.Delete to remove all groups whose
            // ScheduleItemID matches, rather than a single key.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.MatchGroup, new string[] { GameGatherIntf.MatchGroup.ScheduleItemID.FieldName }, new object[] { _ScheduleItemID }, true);
        }

        #endregion

        #region "竞赛成绩"

        #region "插入"

        /// <summary>
        /// Creates a competitor together with its members. InputParams is { scheduleItemID,
        /// delegationID, name, priorResult, memberList }, where memberList is an object[] of member
        /// records, each itself an object[].
        /// </summary>
        private static object Competitor_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = System.Convert.ToInt32(InputParams[0].ToString());

            #region "插入检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            // Same ID as _ScheduleItemID, converted again from InputParams[0].
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            // The member list is always the last element, so the competitor fields are everything
            // before it.
            object[] _MemberList = (object[])InputParams[InputParams.Length - 1];

            // Composition is checked before the transaction opens, so a member list that breaks
            // the limits never starts one.
            GameGather_CheckMember_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, _MemberList);

            #endregion

            // Four fields, so InputParams must have exactly five elements, the member list being
            // the fifth.
            string[] _FieldList = new string[4] {   GameGatherIntf.Competitor.ScheduleItemID.FieldName, 
                                                    GameGatherIntf.Competitor.DelegationID.FieldName,
	                                                GameGatherIntf.Competitor.Name.FieldName,
	                                                GameGatherIntf.Competitor.PriorResult.FieldName };
            // Copies InputParams[0..Length-2]. This keeps the schedule item ID as the first value
            // and drops the member list.
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx]; }

            ((WDOleDbConnection)Sender).BeginTransaction();
            // From here the competitor row and its member rows commit together. Any exception
            // rolls both back and is rethrown to the caller.
            try
            {
                // The result is unboxed with (int), so CommonImpl.Insert has to return a boxed
                // int. The new ID becomes each member's CompetitorID.
                int _CompetitorID = (int)CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, true);

                #region "导入竞赛成绩的成员"

                string[] _MemberFieldList;

                // Order, Position, AthleteID, CompetitorID: the values array in the loop follows
                // this same order.
                _MemberFieldList = new string[4] {  GameGatherIntf.CompetitorMember.Order.FieldName,
	                                                GameGatherIntf.CompetitorMember.Position.FieldName,
	                                                GameGatherIntf.CompetitorMember.AthleteID.FieldName,
	                                                GameGatherIntf.CompetitorMember.CompetitorID.FieldName };

                // Order comes from the position in the list, starting at 1, so the third entry
                // gets Order 3 whatever order the record itself carries.
                for (int _Idx = 0; _Idx < _MemberList.Length; _Idx++)
                {
                    object[] _ObjectRecord = (object[])_MemberList[_Idx];
                    int _Order = _Idx + 1;
                    // Element 2 of a member record holds the athlete ID.
                    int _AthleteID = System.Convert.ToInt32(_ObjectRecord[2].ToString());
                    string _Position = "";
                    // Element 8 holds the position, and a null is stored as an empty string.
                    if (!ReferenceEquals(_ObjectRecord[8], null))
                    {
                        _Position = _ObjectRecord[8].ToString();
                    }

                    DatabaseUtils.InsertRecord((WDOleDbConnection)Sender,
                                                GameGatherIntf.CompetitorMember.TableName,
                                                GameGatherIntf.CompetitorMember.ID.FieldName,
                                                _MemberFieldList,
                                                new object[] { _Order, _Position, _AthleteID, _CompetitorID },
                                                true);
                }

                #endregion

                ((WDOleDbConnection)Sender).CommitTransaction();

                // Returns the new competitor ID to the web caller after commit.
                return _CompetitorID;
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                // A bare throw keeps the original exception and stack trace after the rollback.
                throw;
            }
        }
        
        #endregion

        #region "导入"

        /// <summary>
        /// Creates a competitor from an entry. InputParams is { scheduleItemID, entryID }. Name and
        /// DelegationID come from the entry, and the entry's Result is stored as PriorResult.
        /// </summary>
        public static object Competitor_Entry(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = System.Convert.ToInt32(InputParams[0].ToString());
            int _EntryID = System.Convert.ToInt32(InputParams[1].ToString());

            #region "插入检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            #region "获取报名信息"

            DataTable _DataTable = ((WDOleDbConnection)Sender).GetData(GameEntryIntf.Entry.GetCommandText_ByID(_EntryID));
            // A missing entry throws before the transaction opens, so nothing is written.
            if (_DataTable.Rows.Count == 0)
            {
                throw new Exception("正在操作的报项数据被意外删除!");
            }
            string _Name = _DataTable.Rows[0][GameEntryIntf.Entry.Name.FieldName].ToString();
            int _DelegationID = System.Convert.ToInt32(_DataTable.Rows[0][GameEntryIntf.Entry.DelegationID.FieldName].ToString());
            // Stored as text, whatever the column type of Result.
            string _Result = _DataTable.Rows[0][GameEntryIntf.Entry.Result.FieldName].ToString();

            #endregion

            string[] _CompetitorFieldList = new string[4] { GameGatherIntf.Competitor.ScheduleItemID.FieldName, 
                                                            GameGatherIntf.Competitor.DelegationID.FieldName,
	                                                        GameGatherIntf.Competitor.Name.FieldName,
	                                                        GameGatherIntf.Competitor.PriorResult.FieldName };
            // The values are built here rather than taken from InputParams, so this method fixes
            // the field order.
            object[] _CompetitorParamList = new object[4] { _ScheduleItemID, _DelegationID, _Name, _Result };

            ((WDOleDbConnection)Sender).BeginTransaction();
            try
            {
                // Inserted inside the transaction, so if a later member insert fails the
                // competitor row is removed as well.
                int _CompetitorID = (int)CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _CompetitorFieldList, _CompetitorParamList, true);

                #region "导入竞赛成绩的成员"

                // Members are read from the entry's member rows inside the transaction and
                // numbered 1..n in row order. No composition check runs on this path.
                DataTable _MemberDataTable = ((WDOleDbConnection)Sender).GetData(GameEntryIntf.EntryMember.GetCommandText_ByEntryID(_EntryID));
                string[] _MemberFieldList;
                _MemberFieldList = new string[4] {  GameGatherIntf.CompetitorMember.Order.FieldName,
	                                                GameGatherIntf.CompetitorMember.Position.FieldName,
	                                                GameGatherIntf.CompetitorMember.AthleteID.FieldName,
	                                                GameGatherIntf.CompetitorMember.CompetitorID.FieldName };

                for (int _Idx = 0; _Idx < _MemberDataTable.Rows.Count; _Idx++)
                {
                    int _Order = _Idx + 1;
                    int _AthleteID = System.Convert.ToInt32(_MemberDataTable.Rows[_Idx][GameEntryIntf.EntryMember.AthleteID.FieldName].ToString());
                    // ToString on a DBNull position gives an empty string, so a missing position
                    // is stored as empty.
                    string _Position = _MemberDataTable.Rows[_Idx][GameEntryIntf.EntryMember.Position.FieldName].ToString();

                    DatabaseUtils.InsertRecord((WDOleDbConnection)Sender,
                                                GameGatherIntf.CompetitorMember.TableName,
                                                GameGatherIntf.CompetitorMember.ID.FieldName,
                                                _MemberFieldList,
                                                new object[] { _Order, _Position, _AthleteID, _CompetitorID },
                                                true);
                }
                #endregion

                ((WDOleDbConnection)Sender).CommitTransaction();

                return _CompetitorID;

            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                throw;
            }
        }

        #endregion

        #region "转入"

        /// <summary>
        /// Copies an existing competitor into another schedule item. InputParams is {
        /// targetScheduleItemID, sourceCompetitorID, priorResult }. The checks cover only the
        /// target schedule item, and the method returns null instead of the new ID.
        /// </summary>
        public static object Competitor_Induct(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = System.Convert.ToInt32(InputParams[0].ToString());
            int _InductCompetitorID = System.Convert.ToInt32(InputParams[1].ToString());
            string _PriorResult = InputParams[2].ToString();

            #region "插入检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion

            // The source row is read before the transaction. If it does not exist, Rows[0] throws
            // inside the try below and the transaction is rolled back.
            DataTable _DataTable = ((WDOleDbConnection)Sender).GetData(GameGatherIntf.Competitor.GetCommandText_ByID(_InductCompetitorID));

            try
            {
                ((WDOleDbConnection)Sender).BeginTransaction();

                #region "导入竞赛成绩"

                int _CompetitorID;

                string[] _CompetitorFieldList;
                object[] _CompetitorParamList;
                _CompetitorFieldList = new string[4] { GameGatherIntf.Competitor.ScheduleItemID.FieldName, 
                                                        GameGatherIntf.Competitor.DelegationID.FieldName,
	                                                    GameGatherIntf.Competitor.Name.FieldName,
	                                                    GameGatherIntf.Competitor.PriorResult.FieldName };
                // DelegationID and Name come from the source, PriorResult comes from the caller,
                // and none of the source's result fields are carried over.
                _CompetitorParamList = new object[4] { _ScheduleItemID, _DataTable.Rows[0][GameGatherIntf.Competitor.DelegationID.FieldName], _DataTable.Rows[0][GameGatherIntf.Competitor.Name.FieldName], _PriorResult };
                // The new ID is used only to link the copied members.
                _CompetitorID = (int)CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _CompetitorFieldList, _CompetitorParamList, true);

                #endregion

                #region "导入竞赛成绩的成员"

                string[] _MemberFieldList;

                // Unlike Entry and Insert, this copies member Order and Position as stored on the
                // source competitor without renumbering them.
                DataTable _MemberDataTable = ((WDOleDbConnection)Sender).GetData(GameGatherIntf.CompetitorMember.GetCommandText_ByCompetitorID(_InductCompetitorID));
                _MemberFieldList = new string[4] {  GameGatherIntf.CompetitorMember.Order.FieldName,
	                                                GameGatherIntf.CompetitorMember.Position.FieldName,
	                                                GameGatherIntf.CompetitorMember.AthleteID.FieldName,
	                                                GameGatherIntf.CompetitorMember.CompetitorID.FieldName };
                for (int _Idx = 0; _Idx < _MemberDataTable.Rows.Count; _Idx++)
                {
                    DatabaseUtils.InsertRecord((WDOleDbConnection)Sender,
                                                GameGatherIntf.CompetitorMember.TableName,
                                                GameGatherIntf.CompetitorMember.ID.FieldName,
                                                _MemberFieldList,
                                                new object[] { _MemberDataTable.Rows[_Idx][GameGatherIntf.CompetitorMember.Order.FieldName],
                                                               _MemberDataTable.Rows[_Idx][GameGatherIntf.CompetitorMember.Position.FieldName],
                                                               _MemberDataTable.Rows[_Idx][GameGatherIntf.CompetitorMember.AthleteID.FieldName],
                                                               _CompetitorID },
                                                true);
                }

                #endregion

                ((WDOleDbConnection)Sender).CommitTransaction();

                // Returns null after commit, so callers that need the new competitor must look it
                // up separately.
                return null;
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                throw;
            }
        }

        #endregion

        #region "更新"

        /// <summary>
        /// Rewrites a competitor's DelegationID, Name and PriorResult and replaces its entire
        /// member list. InputParams is { competitorID, delegationID, name, priorResult, memberList
        /// }.
        /// </summary>
        public static object Competitor_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _CompetitorID = System.Convert.ToInt32(InputParams[0].ToString());

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()), UserCode);

            // As in Competitor_Insert, the member list is the last element.
            object[] _MemberList = (object[])InputParams[InputParams.Length - 1];

            // The list is checked against the competitor's current event item before any write or
            // transaction.
            GameGather_CheckMember_ByCompetitorID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()), _MemberList);

            #endregion

            #region "更新"

            ((WDOleDbConnection)Sender).BeginTransaction();
            try
            {
                string[] _FieldList = new string[3] {   GameGatherIntf.Competitor.DelegationID.FieldName,
	                                                    GameGatherIntf.Competitor.Name.FieldName,
	                                                    GameGatherIntf.Competitor.PriorResult.FieldName };
                // Length - 2 drops both the key and the trailing member list: with 5 inputs it
                // copies indices 1..3.
                object[] _ParamList = new object[InputParams.Length - 2];
                for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
                { _ParamList[_Idx] = InputParams[_Idx + 1]; }
                // Updates by ID through DatabaseUtils directly, inside the same transaction as the
                // member rewrite.
                DatabaseUtils.UpdateRecord((WDOleDbConnection)Sender, GameGatherIntf.Competitor.TableName, _FieldList, _ParamList, new string[1] { GameGatherIntf.Competitor.ID.FieldName }, new object[1] { InputParams[0] }, true);

                #region "导入竞赛成绩的成员" 

                // Deletes every existing member of this competitor and reinserts the list, so
                // member IDs change on every update and Order is renumbered 1..n.
                DatabaseUtils.DeleteRecord((WDOleDbConnection)Sender, GameGatherIntf.CompetitorMember.TableName, new string[1] { GameGatherIntf.CompetitorMember.CompetitorID.FieldName }, new object[1] { InputParams[0] }, true);

                string[] _MemberFieldList;

                _MemberFieldList = new string[4] {  GameGatherIntf.CompetitorMember.Order.FieldName,
	                                                GameGatherIntf.CompetitorMember.Position.FieldName,
	                                                GameGatherIntf.CompetitorMember.AthleteID.FieldName,
	                                                GameGatherIntf.CompetitorMember.CompetitorID.FieldName };

                for (int _Idx = 0; _Idx < _MemberList.Length; _Idx++)
                {
                    object[] _ObjectRecord = (object[])_MemberList[_Idx];
                    int _Order = _Idx + 1;
                    // Same record layout as in Competitor_Insert: athlete ID at element 2,
                    // position at element 8.
                    int _AthleteID = System.Convert.ToInt32(_ObjectRecord[2].ToString());
                    string _Position = "";
                    if (!ReferenceEquals(_ObjectRecord[8], null))
                    {
                        _Position = _ObjectRecord[8].ToString();
                    }

                    // InputParams[0] is stored as CompetitorID just as received, not converted.
                    DatabaseUtils.InsertRecord((WDOleDbConnection)Sender,
                                                GameGatherIntf.CompetitorMember.TableName,
                                                GameGatherIntf.CompetitorMember.ID.FieldName,
                                                _MemberFieldList,
                                                new object[] { _Order, _Position, _AthleteID, InputParams[0] },
                                                true);
                }

                #endregion

                ((WDOleDbConnection)Sender).CommitTransaction();

                // Returns null after commit.
                return null;
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                throw;
            }

            #endregion
        }

        #endregion

        #region "删除"

        /// <summary>
        /// Deletes a competitor by ID after the three competitor-based checks.
        /// </summary>
        public static object Competitor_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "删除检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);
                       
            #endregion
            
            #region "删除"

            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, InputParams[0], true);

            #endregion
        }

        #endregion

        #region "分组"

        /// <summary>
        /// Assigns a competitor to a match group. InputParams is { competitorID, group, groupOrder
        /// }. Group holds a group's Order value, the same value that MatchGroup_Delete and
        /// MatchGroup_Clear reset to 0.
        /// </summary>
        public static object Competitor_Arrange(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            #region "更新"

            string[] _FieldList = new string[2] {   GameGatherIntf.Competitor.Group.FieldName, 
	                                                GameGatherIntf.Competitor.GroupOrder.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, InputParams[0], true);

            #endregion
        }

        #endregion

        #region "计算"

        /// <summary>
        /// Saves the full set of result fields in one call. InputParams[1..13] map in order to
        /// Result, Score, Total, Rank, RankOrder, StartRemark, ResultRemark, Remark, Return,
        /// GroupRank, GroupRankOrder, GroupRemark and GroupReturn.
        /// </summary>
        public static object Competitor_Input(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            #region "更新"

            string[] _FieldList = new String[13] {  GameGatherIntf.Competitor.Result.FieldName,
	                                                GameGatherIntf.Competitor.Score.FieldName,
	                                                GameGatherIntf.Competitor.Total.FieldName,
	                                                GameGatherIntf.Competitor.Rank.FieldName,
	                                                GameGatherIntf.Competitor.RankOrder.FieldName,
	                                                GameGatherIntf.Competitor.StartRemark.FieldName,
	                                                GameGatherIntf.Competitor.ResultRemark.FieldName,
	                                                GameGatherIntf.Competitor.Remark.FieldName,
	                                                GameGatherIntf.Competitor.Return.FieldName,
	                                                GameGatherIntf.Competitor.GroupRank.FieldName,
	                                                GameGatherIntf.Competitor.GroupRankOrder.FieldName,
	                                                GameGatherIntf.Competitor.GroupRemark.FieldName,
	                                                GameGatherIntf.Competitor.GroupReturn.FieldName };
            // Every element after the key must line up with the 13 names above; a value in the
            // wrong position lands in the wrong column.
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, InputParams[0], true);

            #endregion
        }

        /// <summary>
        /// Score-only update with { competitorID, score }.
        /// </summary>
        public static object Competitor_Score(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            #region "更新"

            string[] _FieldList = new string[1] { GameGatherIntf.Competitor.Score.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++) 
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            // Passes the converted _ID as the key instead of InputParams[0]; it is the same value.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, _ID, true);

            #endregion
        }

        /// <summary>
        /// Total-only update with { competitorID, total }.
        /// </summary>
        public static object Competitor_Total(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            #region "更新"

            string[] _FieldList = new string[1] { GameGatherIntf.Competitor.Total.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, _ID, true);

            #endregion
        }

        /// <summary>
        /// Writes overall and group ranking: { competitorID, rank, rankOrder, groupRank,
        /// groupRankOrder }.
        /// </summary>
        public static object Competitor_Ranking(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            #region "更新"

            string[] _FieldList = new string[4] {   GameGatherIntf.Competitor.Rank.FieldName, 
	                                                GameGatherIntf.Competitor.RankOrder.FieldName,
	                                                GameGatherIntf.Competitor.GroupRank.FieldName, 
	                                                GameGatherIntf.Competitor.GroupRankOrder.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, InputParams[0], true);

            #endregion
        }

        /// <summary>
        /// Writes the six DIFF fields, overall first and then group, each in the order Result,
        /// Score, Total.
        /// </summary>
        public static object Competitor_DIFF(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            #region "更新"

            string[] _FieldList = new string[6] {   GameGatherIntf.Competitor.ResultDIFF.FieldName, 
	                                                GameGatherIntf.Competitor.ScoreDIFF.FieldName, 
	                                                GameGatherIntf.Competitor.TotalDIFF.FieldName,
	                                                GameGatherIntf.Competitor.GroupResultDIFF.FieldName, 
	                                                GameGatherIntf.Competitor.GroupScoreDIFF.FieldName, 
	                                                GameGatherIntf.Competitor.GroupTotalDIFF.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, _ID, true);

            #endregion
        }

        /// <summary>
        /// Sets only the Promotion field, with { competitorID, promotion }.
        /// </summary>
        public static object Competitor_Promotioning(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            #region "更新"

            string[] _FieldList = new string[1] {  GameGatherIntf.Competitor.Promotion.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, InputParams[0], true);

            #endregion
        }
        
        /// <summary>
        /// Clears the computed and remark fields of a competitor. Result, PriorResult, Return,
        /// GroupReturn, Promotion and the group assignment stay as stored. Only InputParams[0] is
        /// read.
        /// </summary>
        public static object Competitor_ClearCalcData(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0]);

            #region "检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            #region "更新"

            string[] _FieldList = new string[16] {  GameGatherIntf.Competitor.Score.FieldName,
	                                                GameGatherIntf.Competitor.Total.FieldName,
	                                                GameGatherIntf.Competitor.Rank.FieldName,
	                                                GameGatherIntf.Competitor.RankOrder.FieldName,
	                                                GameGatherIntf.Competitor.StartRemark.FieldName,
	                                                GameGatherIntf.Competitor.ResultRemark.FieldName,
	                                                GameGatherIntf.Competitor.Remark.FieldName,
	                                                GameGatherIntf.Competitor.GroupRank.FieldName,
	                                                GameGatherIntf.Competitor.GroupRankOrder.FieldName,
	                                                GameGatherIntf.Competitor.GroupRemark.FieldName,
	                                                GameGatherIntf.Competitor.ResultDIFF.FieldName,
	                                                GameGatherIntf.Competitor.ScoreDIFF.FieldName,
	                                                GameGatherIntf.Competitor.TotalDIFF.FieldName,
	                                                GameGatherIntf.Competitor.GroupResultDIFF.FieldName,
	                                                GameGatherIntf.Competitor.GroupScoreDIFF.FieldName,
	                                                GameGatherIntf.Competitor.GroupTotalDIFF.FieldName };
            // Values pair with _FieldList by position: Rank and GroupRank become null, RankOrder
            // and GroupRankOrder become 0, and every other field becomes an empty string. Adding a
            // field needs a matching value here, or the two arrays fall out of step.
            object[] _ParamList = new object[] { "", "", null, 0, "", "", "", null, 0, "", "", "", "", "", "", "" };
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, _ParamList, InputParams[0], true);

            #endregion
        }

        #endregion

        #region "导入"

        /// <summary>
        /// Inserts one competitor with its result, rank and group data already filled. InputParams
        /// maps onto the 15 fields, starting with the schedule item ID. No members are created and
        /// no composition check runs.
        /// </summary>
        public static object Competitor_Import(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ScheduleItemID = System.Convert.ToInt32(InputParams[0]);

            #region "插入检查"

            GameGather_Check_ResultGatherSwitch_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_GameScheduleItemProtect((WDOleDbConnection)Sender, _ScheduleItemID);
            Check_Gather_EventAuthorityGrant_ByScheduleItemID((WDOleDbConnection)Sender, _ScheduleItemID, UserCode);

            #endregion
    
            // Group and GroupOrder are set directly here, so the imported Group value should match
            // the Order of a match group under the same schedule item.
            string[] _FieldList = new string[15]{  GameGatherIntf.Competitor.ScheduleItemID.FieldName,
                                                    GameGatherIntf.Competitor.DelegationID.FieldName,
	                                                GameGatherIntf.Competitor.Name.FieldName,
	                                                GameGatherIntf.Competitor.PriorResult.FieldName,
	                                                GameGatherIntf.Competitor.Result.FieldName,
	                                                GameGatherIntf.Competitor.Rank.FieldName,
	                                                GameGatherIntf.Competitor.RankOrder.FieldName,
	                                                GameGatherIntf.Competitor.ResultDIFF.FieldName,
	                                                GameGatherIntf.Competitor.StartRemark.FieldName,
	                                                GameGatherIntf.Competitor.Group.FieldName,
	                                                GameGatherIntf.Competitor.GroupOrder.FieldName,
	                                                GameGatherIntf.Competitor.GroupRank.FieldName,
	                                                GameGatherIntf.Competitor.GroupRankOrder.FieldName,
	                                                GameGatherIntf.Competitor.GroupResultDIFF.FieldName,
	                                                GameGatherIntf.Competitor.GroupRemark.FieldName };
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.Competitor, _FieldList, InputParams, true);
        }

        #endregion

        #endregion

        #region "竞赛报表模板"

        /// <summary>
        /// Report template insert with no guard checks. InputParams is { sportID, order, name,
        /// reportType, property, param, description }.
        /// </summary>
        private static object SportTemplate_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] _FieldList = new string[7] {   GameGatherIntf.SportTemplate.SportID.FieldName,
                                                    GameGatherIntf.SportTemplate.Order.FieldName,
                                                    GameGatherIntf.SportTemplate.Name.FieldName,
                                                    GameGatherIntf.SportTemplate.ReportType.FieldName,
                                                    GameGatherIntf.SportTemplate.Property.FieldName,
                                                    GameGatherIntf.SportTemplate.Param.FieldName,
                                                    GameGatherIntf.SportTemplate.Description.FieldName };
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportTemplate, _FieldList, InputParams, true);
        }

        /// <summary>
        /// Updates the same seven fields, SportID included, keyed by InputParams[0]. The Template
        /// body is left to SportTemplate_Template.
        /// </summary>
        private static object SportTemplate_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] _FieldList = new string[7] {   GameGatherIntf.SportTemplate.SportID.FieldName,
                                                    GameGatherIntf.SportTemplate.Order.FieldName,
                                                    GameGatherIntf.SportTemplate.Name.FieldName,
                                                    GameGatherIntf.SportTemplate.ReportType.FieldName,
                                                    GameGatherIntf.SportTemplate.Property.FieldName,
                                                    GameGatherIntf.SportTemplate.Param.FieldName,
                                                    GameGatherIntf.SportTemplate.Description.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportTemplate, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Replaces only the template body, with { templateID, template }.
        /// </summary>
        private static object SportTemplate_Template(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] _FieldList = new string[1] { GameGatherIntf.SportTemplate.Template.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportTemplate, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Deletes the report template keyed by InputParams[0], with no checks.
        /// </summary>
        private static object SportTemplate_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.SportTemplate, InputParams[0], true);
        }

        #endregion

        #region "竞赛成绩成员" 

        /// <summary>
        /// Adds a single member with { competitorID, order, position, athleteID }. The competitor
        /// ID serves as both the first inserted value and the key for the checks, and no
        /// composition check runs on this path.
        /// </summary>
        private static object CompetitorMember_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _CompetitorID = System.Convert.ToInt32(InputParams[0].ToString());

            #region "插入检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID, UserCode);

            #endregion

            string[] _FieldList = new string[4] {   GameGatherIntf.CompetitorMember.CompetitorID.FieldName,
                                                    GameGatherIntf.CompetitorMember.Order.FieldName,
	                                                GameGatherIntf.CompetitorMember.Position.FieldName,
	                                                GameGatherIntf.CompetitorMember.AthleteID.FieldName };
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorMember, _FieldList, InputParams, true);
        }

        /// <summary>
        /// InputParams[0] is a member ID. Its competitor is read from the stored row, so the checks
        /// follow the existing parent.
        /// </summary>
        public static object CompetitorMember_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _CompetitorID = GameGatherIntf.CompetitorMember.GetCompetitorIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID, UserCode);

            #endregion

            // CompetitorID is not among these fields, so this update cannot move a member to
            // another competitor. The call is { memberID, order, position, athleteID }.
            string[] _FieldList = new string[3] {   GameGatherIntf.CompetitorMember.Order.FieldName,
	                                                GameGatherIntf.CompetitorMember.Position.FieldName,
	                                                GameGatherIntf.CompetitorMember.AthleteID.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1];  }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorMember, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Deletes one member after the checks against its current competitor. The remaining
        /// members keep their Order values.
        /// </summary>
        public static object CompetitorMember_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _CompetitorID = GameGatherIntf.CompetitorMember.GetCompetitorIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "删除检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID, UserCode);

            #endregion

            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorMember, InputParams[0], true);
        }

        #endregion

        #region "竞赛成绩详细" 

        /// <summary>
        /// Adds a detail item for the competitor in InputParams[0]. The call is { competitorID,
        /// order, result, diff, rank, rankOrder }, passed as a whole.
        /// </summary>
        private static object CompetitorItem_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = System.Convert.ToInt32(InputParams[0].ToString());

            #region "插入检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            string[] _FieldList = new string[6] {   GameGatherIntf.CompetitorItem.CompetitorID.FieldName,
                                                    GameGatherIntf.CompetitorItem.Order.FieldName,
	                                                GameGatherIntf.CompetitorItem.Result.FieldName,
	                                                GameGatherIntf.CompetitorItem.DIFF.FieldName,
	                                                GameGatherIntf.CompetitorItem.Rank.FieldName,
	                                                GameGatherIntf.CompetitorItem.RankOrder.FieldName };
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorItem, _FieldList, InputParams, true);
        }
        
        /// <summary>
        /// InputParams[0] is the item ID, and the checks resolve the competitor from the stored
        /// item before the write.
        /// </summary>
        public static object CompetitorItem_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = GameGatherIntf.CompetitorItem.GetCompetitorIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);
            
            #endregion

            // This list includes CompetitorID, so the call is { itemID, competitorID, order,
            // result, diff, rank, rankOrder }.
            string[] _FieldList = new string[6] {   GameGatherIntf.CompetitorItem.CompetitorID.FieldName,
                                                    GameGatherIntf.CompetitorItem.Order.FieldName,
	                                                GameGatherIntf.CompetitorItem.Result.FieldName,
	                                                GameGatherIntf.CompetitorItem.DIFF.FieldName,
	                                                GameGatherIntf.CompetitorItem.Rank.FieldName,
	                                                GameGatherIntf.CompetitorItem.RankOrder.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorItem, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Deletes a detail item after the checks against its current competitor.
        /// </summary>
        public static object CompetitorItem_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = GameGatherIntf.CompetitorItem.GetCompetitorIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "删除检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion

            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorItem, InputParams[0], true);
        }
        
        /// <summary>
        /// Writes only the item's DIFF, with { itemID, diff }.
        /// </summary>
        public static object CompetitorItem_DIFF(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = GameGatherIntf.CompetitorItem.GetCompetitorIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion
            
            string[] _FieldList = new string[1] { GameGatherIntf.CompetitorItem.DIFF.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorItem, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Writes the item's Rank and RankOrder, with { itemID, rank, rankOrder }.
        /// </summary>
        public static object CompetitorItem_Rank(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _ID = GameGatherIntf.CompetitorItem.GetCompetitorIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0]));

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _ID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _ID, UserCode);

            #endregion
            
            string[] _FieldList = new string[2] {   GameGatherIntf.CompetitorItem.Rank.FieldName, 
                                                    GameGatherIntf.CompetitorItem.RankOrder.FieldName };
            object[] _ParamList = new object[InputParams.Length - 1];
            for (int _Idx = 0; _Idx < _ParamList.Length; _Idx++)
            { _ParamList[_Idx] = InputParams[_Idx + 1]; }
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorItem, _FieldList, _ParamList, InputParams[0], true);
        }

        /// <summary>
        /// Inserts or updates one item result keyed by the pair (competitor, order). InputParams is
        /// { competitorID, order, result }.
        /// </summary>
        public static object CompetitorItem_Input(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int _CompetitorID = System.Convert.ToInt32(InputParams[0]);
            int _Order = System.Convert.ToInt32(InputParams[1]);
            string _Result = InputParams[2].ToString();

            #region "更新检查"

            GameGather_Check_ResultGatherSwitch_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_GameScheduleItemProtectByCompetitorID((WDOleDbConnection)Sender, _CompetitorID);
            Check_Gather_EventAuthorityGrant_ByCompetitorID((WDOleDbConnection)Sender, _CompetitorID, UserCode);

            #endregion

            // Looks up an existing item ID for the pair, and a null return means none exists. Two
            // rows with the same pair are not told apart here.
            object _ID = DatabaseUtils.GetFieldValue((WDOleDbConnection)Sender, GameGatherIntf.CompetitorItem.TableName, GameGatherIntf.CompetitorItem.ID.FieldName, new string[2] { GameGatherIntf.CompetitorItem.CompetitorID.FieldName, GameGatherIntf.CompetitorItem.Order.FieldName }, new object[2] { _CompetitorID, _Order });
            // Example: for competitor 12, order 3 and result "10.52", the first call inserts a row
            // with those three values. A later call with result "10.48" finds that row and
            // overwrites only Result.
            if (ReferenceEquals(_ID, null))
            {
                string[] _FieldList = new string[3] { GameGatherIntf.CompetitorItem.CompetitorID.FieldName, GameGatherIntf.CompetitorItem.Order.FieldName, GameGatherIntf.CompetitorItem.Result.FieldName };
                object[] _ParamList = new object[3] { _CompetitorID, _Order, _Result };
                // Returns CommonImpl.Insert's result. Other fields such as DIFF and Rank stay
                // unset on a new row.
                return  CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorItem, _FieldList, _ParamList, true);
            }
            else
            {
                string[] _FieldList = new string[1] { GameGatherIntf.CompetitorItem.Result.FieldName };
                object[] _ParamList = new object[1] { _Result };
                // The update filters on the same two fields rather than on the ID just found, and
                // writes only Result.
                return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameGatherIntf.CompetitorItem, _FieldList, _ParamList, new string[2] { GameGatherIntf.CompetitorItem.CompetitorID.FieldName, GameGatherIntf.CompetitorItem.Order.FieldName }, new object[2] { _CompetitorID, _Order }, true);
            }
        }
        
        #endregion
    }
}
