/*
 * Handles the insert, update and delete requests for the game-management tables: years, games,
 * game configs, delegations, events, age groups, event items, event subs, rank and record-breaking
 * configs, operator-game links and venues. Each handler has the same signature, and Register binds
 * it to a method name. Each handler casts Sender to WDOleDbConnection, builds an ordered array of
 * column names that must line up position by position with the values it passes on, and hands both
 * arrays to CommonImpl.Insert, Update or Delete. Most handlers first branch on
 * FrameworkGlobal.BusinessType. Under BusinessType2 they call GameConfigGlobal.Check_Game_Switch
 * with 0 and often leave out the GameID column; otherwise they find the owning game, from the
 * input or through stored rows, and check that id before writing. Every handler that calls
 * CommonImpl.Update treats InputParams[0] as the primary key and the remaining entries as the new
 * values.
 */
using System;

using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;

using Province.CYSAVEX;
using Province.CYSAVEX.Security;
using Province.CYSAVEX.Security.Database;
using Province.CYSAVEX.Registration;
using Province.CYSAVEX.Registration.Database;
using Province.CYSAVEX.GameManage;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 赛事管理模块功能数据访问实现
    /// </summary>
    public static class GameManageImpl
    {
        //**************************** 插入名次栏目配置信息(GameManage.RankConfigItem) ****************************
        /// <summary>
        /// 插入名次栏目配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object RankConfigItem_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Column names for a new rank-config-item row, in the order the caller's values
            // arrive: EventItemID and Rank, the base Gold, Silver, Bronze and Score, then three
            // repeated groups of Prop, Gold, Silver, Bronze, Score and Multi, 24 names in all.
            // Names and values travel to CommonImpl as two parallel arrays. Inserting, removing or
            // reordering an entry here therefore changes which value goes with which column for
            // every caller.
            string[] InputParamNames =
            {	
             GameManageIntf.RankConfigItem.EventItemID.FieldName,
             GameManageIntf.RankConfigItem.Rank.FieldName,
             GameManageIntf.RankConfigItem.Gold.FieldName,
             GameManageIntf.RankConfigItem.Silver.FieldName,
             GameManageIntf.RankConfigItem.Bronze.FieldName,
             GameManageIntf.RankConfigItem.Score.FieldName,	
             GameManageIntf.RankConfigItem.Prop1.FieldName,
             GameManageIntf.RankConfigItem.Gold1.FieldName,
             GameManageIntf.RankConfigItem.Silver1.FieldName,
             GameManageIntf.RankConfigItem.Bronze1.FieldName,
             GameManageIntf.RankConfigItem.Score1.FieldName,
             GameManageIntf.RankConfigItem.Multi1.FieldName,															
             GameManageIntf.RankConfigItem.Prop2.FieldName,
             GameManageIntf.RankConfigItem.Gold2.FieldName,
             GameManageIntf.RankConfigItem.Silver2.FieldName,
             GameManageIntf.RankConfigItem.Bronze2.FieldName,
             GameManageIntf.RankConfigItem.Score2.FieldName,
             GameManageIntf.RankConfigItem.Multi2.FieldName,			
             GameManageIntf.RankConfigItem.Prop3.FieldName,
             GameManageIntf.RankConfigItem.Gold3.FieldName,
             GameManageIntf.RankConfigItem.Silver3.FieldName,
             GameManageIntf.RankConfigItem.Bronze3.FieldName,
             GameManageIntf.RankConfigItem.Score3.FieldName,
             GameManageIntf.RankConfigItem.Multi3.FieldName																										                  
			};
            // This handler has no BusinessType branch and makes no Check_Game_Switch call.
            // InputParams is passed unchanged, so a caller must send exactly the 24 values that
            // line up with the names above.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.RankConfigItem, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改名次栏目配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object RankConfigItem_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The same 24 names in the same order as the insert list, including EventItemID, so an
            // update rewrites every listed column. The caller sends 25 entries: the key first,
            // then these values.
            string[] InputParamNames =
			{
             GameManageIntf.RankConfigItem.EventItemID.FieldName,
             GameManageIntf.RankConfigItem.Rank.FieldName,
             GameManageIntf.RankConfigItem.Gold.FieldName,
             GameManageIntf.RankConfigItem.Silver.FieldName,
             GameManageIntf.RankConfigItem.Bronze.FieldName,
             GameManageIntf.RankConfigItem.Score.FieldName,	
             GameManageIntf.RankConfigItem.Prop1.FieldName,
             GameManageIntf.RankConfigItem.Gold1.FieldName,
             GameManageIntf.RankConfigItem.Silver1.FieldName,
             GameManageIntf.RankConfigItem.Bronze1.FieldName,
             GameManageIntf.RankConfigItem.Score1.FieldName,
             GameManageIntf.RankConfigItem.Multi1.FieldName,															
             GameManageIntf.RankConfigItem.Prop2.FieldName,
             GameManageIntf.RankConfigItem.Gold2.FieldName,
             GameManageIntf.RankConfigItem.Silver2.FieldName,
             GameManageIntf.RankConfigItem.Bronze2.FieldName,
             GameManageIntf.RankConfigItem.Score2.FieldName,
             GameManageIntf.RankConfigItem.Multi2.FieldName,			
             GameManageIntf.RankConfigItem.Prop3.FieldName,
             GameManageIntf.RankConfigItem.Gold3.FieldName,
             GameManageIntf.RankConfigItem.Silver3.FieldName,
             GameManageIntf.RankConfigItem.Bronze3.FieldName,
             GameManageIntf.RankConfigItem.Score3.FieldName,
             GameManageIntf.RankConfigItem.Multi3.FieldName																			
             };
            // InputParams[0] is the primary key of the row to change. It is not a column value, so
            // it is held apart from the values handed to CommonImpl.Update.
            object PrimaryParam = InputParams[0];
            // Builds an array one entry shorter than the input so that InputValues[i] equals
            // InputParams[i + 1]. For example, a 25-entry call yields 24 values, which pair with
            // the 24 names above. An empty InputParams has already failed at the key read with
            // IndexOutOfRangeException.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];
            // The key is passed in its own argument, separate from the names and the shifted
            // values, so it never appears among the updated columns.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.RankConfigItem, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除名次栏目配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object RankConfigItem_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the switch check runs with game id 0 and no row is read. Any
            // other business type first resolves the game that owns the row being deleted.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // The delete input carries only the key, so the stored row is loaded to learn its
                // EventItemID. The key goes through ToString and Convert.ToInt32: a boxed 15 or
                // the string "15" both give 15, while a null entry or text such as "15a" throws
                // before anything is deleted.
                RankConfigItemInfo ItemInfo = new RankConfigItemInfo((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));                
                // Maps the stored event item to its game with EventItem.GetGameIDByID, passing
                // true as the third argument as the other event-item lookups in this class do.
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, ItemInfo.EventItemID, true);
                // The check runs before the delete. If Check_Game_Switch throws for this game,
                // control never reaches CommonImpl.Delete and the row stays in place.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // Deletes by InputParams[0], the same key that was parsed for the lookup above.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.RankConfigItem, InputParams[0], true);
        }


        //**************************** 插入代表团信息(GameManage.Delegation) ****************************
        /// <summary>
        /// 插入代表团信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Delegation_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Starts empty and is replaced in both branches, so the column list that reaches
            // CommonImpl.Insert always depends on the business type.
            string[] InputParamNames = { };
            // The two branches expect different input shapes. Under BusinessType2 the caller sends
            // 7 values with no GameID; otherwise it sends 8 values with the GameID first.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // Seven columns from Order to Flag. InputParams must hold exactly these seven
                // values in this order, because this mode writes no GameID column.
                InputParamNames = new string[]{
                GameManageIntf.Delegation.Order.FieldName,
                GameManageIntf.Delegation.Code.FieldName,
                GameManageIntf.Delegation.Name.FieldName,
                GameManageIntf.Delegation.ShortName.FieldName,
                GameManageIntf.Delegation.OrgID.FieldName,
                GameManageIntf.Delegation.Property.FieldName,
                GameManageIntf.Delegation.Flag.FieldName};
            }
            else
            {
                // In this mode InputParams[0] is the GameID. It is checked here and also written
                // as the first column of the list below.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));
                // GameID leads the list to match InputParams[0]; the other seven names follow the
                // same order as the BusinessType2 list.
                InputParamNames = new string[]{
                GameManageIntf.Delegation.GameID.FieldName,
                GameManageIntf.Delegation.Order.FieldName,
                GameManageIntf.Delegation.Code.FieldName,
                GameManageIntf.Delegation.Name.FieldName,
                GameManageIntf.Delegation.ShortName.FieldName,
                GameManageIntf.Delegation.OrgID.FieldName,
                GameManageIntf.Delegation.Property.FieldName,
                GameManageIntf.Delegation.Flag.FieldName};
            }

            // InputParams is passed as received, so its length has to match whichever name list
            // the branch above chose: 7 entries under BusinessType2, otherwise 8.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Delegation, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改代表团信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Delegation_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key is read before the branch because the non-BusinessType2 path needs it to
            // look up the delegation's game.
            object PrimaryParam = InputParams[0];
            // Seven editable columns, with no GameID among them, so this update cannot move a
            // delegation to another game. The caller sends 8 entries: the key followed by these
            // seven values.
            string[] InputParamNames = {
             GameManageIntf.Delegation.Order.FieldName,
             GameManageIntf.Delegation.Code.FieldName,
             GameManageIntf.Delegation.Name.FieldName,
             GameManageIntf.Delegation.ShortName.FieldName,
             GameManageIntf.Delegation.OrgID.FieldName,
             GameManageIntf.Delegation.Property.FieldName,
             GameManageIntf.Delegation.Flag.FieldName };
            // Both business types share the same column list. Only the switch check differs
            // between them.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // The game is looked up from the stored delegation row by its key, not from the
                // incoming values. The check therefore applies to the game the row already belongs
                // to.
                int gameid = GameManageIntf.Delegation.GetGameIDByID((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // Drops the key: with 8 entries in, 7 values come out, pairing with the 7 names above.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // The key is passed on its own, so only Order through Flag are written.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Delegation, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除代表团信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Delegation_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key is read first because both the game lookup and the delete use it.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Resolves the game from the stored delegation before it is removed. Once the
                // delete runs, there is no row left to resolve it from.
                int gameid = GameManageIntf.Delegation.GetGameIDByID((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }
            // Reached only if the switch check above returned without throwing.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Delegation, PrimaryParam, true);
        }

        //**************************** 插入破纪录栏目配置信息(GameManage.BreakingConfigItem) ****************************
        /// <summary>
        /// 插入破纪录栏目配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object BreakingConfigItem_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Resolves the owning game before the column list is built. Under BusinessType2 the
            // check uses 0 instead.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // For an insert, InputParams[0] is the EventItemID, the first name in the list
                // below. It is the only link from the new row to a game.
                int EventItemID = Convert.ToInt32(InputParams[0].ToString());
                // Maps the event item to its game with the same three-argument lookup used by the
                // rank-config-item delete.
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, EventItemID, true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // 25 column names: EventItemID, RecordTypeID and Property, the base Gold, Silver,
            // Bronze and Score, then three groups of Prop, Gold, Silver, Bronze, Score and Multi.
            // The caller's values must follow this order.
            string[] InputParamNames =
            {	
             GameManageIntf.BreakingConfigItem.EventItemID.FieldName,
             GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName,
             GameManageIntf.BreakingConfigItem.Property.FieldName,
             GameManageIntf.BreakingConfigItem.Gold.FieldName,
             GameManageIntf.BreakingConfigItem.Silver.FieldName,
             GameManageIntf.BreakingConfigItem.Bronze.FieldName,
             GameManageIntf.BreakingConfigItem.Score.FieldName,	
             GameManageIntf.BreakingConfigItem.Prop1.FieldName,
             GameManageIntf.BreakingConfigItem.Gold1.FieldName,
             GameManageIntf.BreakingConfigItem.Silver1.FieldName,
             GameManageIntf.BreakingConfigItem.Bronze1.FieldName,
             GameManageIntf.BreakingConfigItem.Score1.FieldName,
             GameManageIntf.BreakingConfigItem.Multi1.FieldName,															
             GameManageIntf.BreakingConfigItem.Prop2.FieldName,
             GameManageIntf.BreakingConfigItem.Gold2.FieldName,
             GameManageIntf.BreakingConfigItem.Silver2.FieldName,
             GameManageIntf.BreakingConfigItem.Bronze2.FieldName,
             GameManageIntf.BreakingConfigItem.Score2.FieldName,
             GameManageIntf.BreakingConfigItem.Multi2.FieldName,			
             GameManageIntf.BreakingConfigItem.Prop3.FieldName,
             GameManageIntf.BreakingConfigItem.Gold3.FieldName,
             GameManageIntf.BreakingConfigItem.Silver3.FieldName,
             GameManageIntf.BreakingConfigItem.Bronze3.FieldName,
             GameManageIntf.BreakingConfigItem.Score3.FieldName,
             GameManageIntf.BreakingConfigItem.Multi3.FieldName
			};
            // InputParams goes through unchanged, so it must hold exactly 25 entries in the order
            // of the names above.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.BreakingConfigItem, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改破纪录栏目配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object BreakingConfigItem_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the game comes from the incoming
            // event item value.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // InputParams[0] is the key, so the event item id is the next entry,
                // InputParams[1], which pairs with EventItemID, the first update column. The game
                // checked is the one of the incoming event item, which can differ from the one
                // stored on the row.
                int EventItemID = Convert.ToInt32(InputParams[1].ToString());
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, EventItemID, true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }


            // The same 25 names as the insert list, so the caller sends 26 entries: the key
            // followed by 25 values.
            string[] InputParamNames =
			{
             GameManageIntf.BreakingConfigItem.EventItemID.FieldName,
             GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName,
             GameManageIntf.BreakingConfigItem.Property.FieldName,
             GameManageIntf.BreakingConfigItem.Gold.FieldName,
             GameManageIntf.BreakingConfigItem.Silver.FieldName,
             GameManageIntf.BreakingConfigItem.Bronze.FieldName,
             GameManageIntf.BreakingConfigItem.Score.FieldName,	
             GameManageIntf.BreakingConfigItem.Prop1.FieldName,
             GameManageIntf.BreakingConfigItem.Gold1.FieldName,
             GameManageIntf.BreakingConfigItem.Silver1.FieldName,
             GameManageIntf.BreakingConfigItem.Bronze1.FieldName,
             GameManageIntf.BreakingConfigItem.Score1.FieldName,
             GameManageIntf.BreakingConfigItem.Multi1.FieldName,															
             GameManageIntf.BreakingConfigItem.Prop2.FieldName,
             GameManageIntf.BreakingConfigItem.Gold2.FieldName,
             GameManageIntf.BreakingConfigItem.Silver2.FieldName,
             GameManageIntf.BreakingConfigItem.Bronze2.FieldName,
             GameManageIntf.BreakingConfigItem.Score2.FieldName,
             GameManageIntf.BreakingConfigItem.Multi2.FieldName,			
             GameManageIntf.BreakingConfigItem.Prop3.FieldName,
             GameManageIntf.BreakingConfigItem.Gold3.FieldName,
             GameManageIntf.BreakingConfigItem.Silver3.FieldName,
             GameManageIntf.BreakingConfigItem.Bronze3.FieldName,
             GameManageIntf.BreakingConfigItem.Score3.FieldName,
             GameManageIntf.BreakingConfigItem.Multi3.FieldName																			
             };
            // The key is read here, after the game check, which used InputParams[1] and not the
            // key.
            object PrimaryParam = InputParams[0];
            // Shifts the entries down by one: 26 in, 25 out, lined up with the 25 names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // The key is passed separately, so the update targets that row and writes all 25
            // columns.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.BreakingConfigItem, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除破纪录栏目配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object BreakingConfigItem_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key is read before the branch because the non-BusinessType2 path loads the row
            // by it.
            object PrimaryParam = InputParams[0];
            // Under BusinessType2 the check uses 0. Otherwise the game is taken from the stored
            // row's event item.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Loads the stored record-breaking item to obtain its EventItemID. A non-numeric
                // key throws here, before any check or delete.
                BreakingConfigItemInfo ItemInfo = new BreakingConfigItemInfo((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                // Two steps resolve the game: the stored item gives the event item id, and the
                // event item gives the game id.
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, ItemInfo.EventItemID, true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // Deletes by InputParams[0], which is the same value as PrimaryParam above.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.BreakingConfigItem, InputParams[0], true);
        }


        //**************************** 插入运营赛事信息(GameManage.OperatorGame) ****************************
        /// <summary>
        /// 插入运营赛事信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object OperatorGame_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the GameID value sent for the link
            // row is checked.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // InputParams[1] is the GameID, because the name list below puts OperatorID first
                // and GameID second.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[1].ToString()));
            }

            // Two columns, OperatorID then GameID. The caller sends two values in this order.
            string[] InputParamNames =
            {	
             GameManageIntf.OperatorGame.OperatorID.FieldName,																									                  
			 GameManageIntf.OperatorGame.GameID.FieldName
			};
            // Both values are written as received, so the link row records the same GameID that
            // was checked above.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.OperatorGame, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 删除运营赛事信息
        /// </summary>
        public static object OperatorGame_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the stored link row supplies the
            // game.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Loads the operator-game row by its key. The row itself holds GameID, so no
                // further lookup is needed.
                OperatorGameInfo ItemInfo = new OperatorGameInfo((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));                
                // Checks the game stored on the link row before it is removed.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, ItemInfo.GameID);
            }

            // Deletes by the same key that was used to load the row.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.OperatorGame, InputParams[0], true);
        }

        //**************************** 插入项目小项信息(Event.EventSub) ****************************
        /// <summary>
        /// 插入项目小项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object EventSub_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the game comes from the event item
            // named in the input.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // EventItemID is the third value, at index 2, after Order and Name, matching its
                // place in the name list below.
                int EventItemID = Convert.ToInt32(InputParams[2].ToString());
                // Loads the whole event item row and reads its GameID property, rather than
                // calling a GetGameIDByID helper.
                EventItemInfo EventItem = new EventItemInfo((WDOleDbConnection)Sender, EventItemID);
                // Checks that game before the new sub-item is written.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, EventItem.GameID);
            }

            // Four columns: Order, Name, EventItemID, SportItemID. InputParams must hold four
            // values in this order, and no GameID column is written.
            string[] InputParamNames =
            {
             GameManageIntf.EventSub.Order.FieldName,
             GameManageIntf.EventSub.Name.FieldName,
             GameManageIntf.EventSub.EventItemID.FieldName,
             GameManageIntf.EventSub.SportItemID.FieldName
            };
            // InputParams is passed unchanged, so its positions have to match the four names
            // above.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.EventSub, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改项目小项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object EventSub_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the game is resolved from stored
            // rows, starting from the key.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // InputParams[0] is the key of the sub-item being changed.
                int key = Convert.ToInt32(InputParams[0].ToString());
                // First read: the stored sub-item supplies its EventItemID.
                EventSubInfo EventSubKey = new EventSubInfo((WDOleDbConnection)Sender, key);
                // Second read: the event item supplies GameID. The game is found from stored data
                // because this update cannot change EventItemID.
                EventItemInfo EventItem = new EventItemInfo((WDOleDbConnection)Sender, EventSubKey.EventItemID);
                // The check runs before the update, so if it throws nothing is written.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, EventItem.GameID);
            }

            // Only Order and Name are updated, so EventItemID and SportItemID stay as stored. The
            // caller sends 3 entries: the key, Order and Name.
            string[] InputParamNames =
			{
             GameManageIntf.EventSub.Order.FieldName,
             GameManageIntf.EventSub.Name.FieldName
             };
            // Shifts out the key: 3 entries become 2 values, matching the 2 names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // Passes InputParams[0] directly as the key; it is the same value parsed for the
            // lookup above.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.EventSub, InputParamNames, InputValues, InputParams[0], true);
        }

        /// <summary>
        /// 删除项目小项信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object EventSub_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key is kept as received for the delete call; a parsed copy is used for the
            // lookups.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Parses the key so that the stored sub-item can be loaded.
                int key = Convert.ToInt32(InputParams[0].ToString());
                // Loads the sub-item before it is deleted, to learn which event item it hangs
                // under.
                EventSubInfo EventSubKey = new EventSubInfo((WDOleDbConnection)Sender, key);
                // Follows the event item to reach the game id.
                EventItemInfo EventItem = new EventItemInfo((WDOleDbConnection)Sender, EventSubKey.EventItemID);
                // Checks the owning game. A throw here leaves the sub-item undeleted.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, EventItem.GameID);
            }

            // Deletes by the unparsed key object; it holds the same value that was converted
            // above.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.EventSub, PrimaryParam, true);
        }


        //**************************** 插入破纪录设置信息(Game.BreakingConfig) ****************************
        /// <summary>
        /// 插入破纪录信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object BreakingConfig_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the game comes from the event named
            // in the input.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // For an insert, InputParams[0] is the EventID, the first name in the list below.
                int eventid = Convert.ToInt32(InputParams[0].ToString());
                // Event.GetGameIDByID takes only the connection and the id, unlike the event-item
                // lookup, which takes a third argument.
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, eventid);
                // Checks the event's game before the insert.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // 25 column names: EventID, RecordTypeID and Property, the base medal and score
            // columns, then three groups of six. The caller's values must follow this order.
            string[] InputParamNames =
            {	
             GameManageIntf.BreakingConfig.EventID.FieldName,
             GameManageIntf.BreakingConfig.RecordTypeID.FieldName,
             GameManageIntf.BreakingConfig.Property.FieldName,
             GameManageIntf.BreakingConfig.Gold.FieldName,
             GameManageIntf.BreakingConfig.Silver.FieldName,
             GameManageIntf.BreakingConfig.Bronze.FieldName,
             GameManageIntf.BreakingConfig.Score.FieldName,	
             GameManageIntf.BreakingConfig.Prop1.FieldName,
             GameManageIntf.BreakingConfig.Gold1.FieldName,
             GameManageIntf.BreakingConfig.Silver1.FieldName,
             GameManageIntf.BreakingConfig.Bronze1.FieldName,
             GameManageIntf.BreakingConfig.Score1.FieldName,
             GameManageIntf.BreakingConfig.Multi1.FieldName,															
             GameManageIntf.BreakingConfig.Prop2.FieldName,
             GameManageIntf.BreakingConfig.Gold2.FieldName,
             GameManageIntf.BreakingConfig.Silver2.FieldName,
             GameManageIntf.BreakingConfig.Bronze2.FieldName,
             GameManageIntf.BreakingConfig.Score2.FieldName,
             GameManageIntf.BreakingConfig.Multi2.FieldName,			
             GameManageIntf.BreakingConfig.Prop3.FieldName,
             GameManageIntf.BreakingConfig.Gold3.FieldName,
             GameManageIntf.BreakingConfig.Silver3.FieldName,
             GameManageIntf.BreakingConfig.Bronze3.FieldName,
             GameManageIntf.BreakingConfig.Score3.FieldName,
             GameManageIntf.BreakingConfig.Multi3.FieldName
			};
            // InputParams is written unchanged, so it must hold 25 values in the order of the
            // names above.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.BreakingConfig, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改破纪录设置信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object BreakingConfig_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the game comes from the incoming
            // EventID value.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Index 1 holds the new EventID because index 0 is the key. The check therefore
                // covers the game of the incoming event, not of the stored row.
                int eventid = Convert.ToInt32(InputParams[1].ToString());
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, eventid);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }


            // The same 25 names as the insert list; the caller sends 26 entries, key first.
            string[] InputParamNames =
			{
             GameManageIntf.BreakingConfig.EventID.FieldName,
             GameManageIntf.BreakingConfig.RecordTypeID.FieldName,
             GameManageIntf.BreakingConfig.Property.FieldName,
             GameManageIntf.BreakingConfig.Gold.FieldName,
             GameManageIntf.BreakingConfig.Silver.FieldName,
             GameManageIntf.BreakingConfig.Bronze.FieldName,
             GameManageIntf.BreakingConfig.Score.FieldName,	
             GameManageIntf.BreakingConfig.Prop1.FieldName,
             GameManageIntf.BreakingConfig.Gold1.FieldName,
             GameManageIntf.BreakingConfig.Silver1.FieldName,
             GameManageIntf.BreakingConfig.Bronze1.FieldName,
             GameManageIntf.BreakingConfig.Score1.FieldName,
             GameManageIntf.BreakingConfig.Multi1.FieldName,															
             GameManageIntf.BreakingConfig.Prop2.FieldName,
             GameManageIntf.BreakingConfig.Gold2.FieldName,
             GameManageIntf.BreakingConfig.Silver2.FieldName,
             GameManageIntf.BreakingConfig.Bronze2.FieldName,
             GameManageIntf.BreakingConfig.Score2.FieldName,
             GameManageIntf.BreakingConfig.Multi2.FieldName,			
             GameManageIntf.BreakingConfig.Prop3.FieldName,
             GameManageIntf.BreakingConfig.Gold3.FieldName,
             GameManageIntf.BreakingConfig.Silver3.FieldName,
             GameManageIntf.BreakingConfig.Bronze3.FieldName,
             GameManageIntf.BreakingConfig.Score3.FieldName,
             GameManageIntf.BreakingConfig.Multi3.FieldName																			
             };
            // The primary key of the record-breaking config row being changed.
            object PrimaryParam = InputParams[0];
            // Shifts the remaining 25 values down by one so they line up with the 25 names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // Only the values go into the columns; the key selects the row.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.BreakingConfig, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除破纪录设置信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object BreakingConfig_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key is needed both to load the stored row and for the delete.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Loads the stored config to obtain its EventID. A non-numeric key throws here,
                // before anything is removed.
                BreakingConfigInfo ItemInfo = new BreakingConfigInfo((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                // Resolves the game from the stored event id.
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, ItemInfo.EventID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // Deletes by InputParams[0], which holds the same value as PrimaryParam.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.BreakingConfig, InputParams[0], true);
        }

        //**************************** 插入年龄组信息(GameManage.AgeGroup) ****************************
        /// <summary>
        /// 插入年龄组信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object AgeGroup_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Parses the six inputs into typed locals first, so a value that is not an integer or
            // a date fails here with FormatException before any check or write.
            int Order = Convert.ToInt32(InputParams[0].ToString());
            string Code = InputParams[1].ToString();
            string Name = InputParams[2].ToString();
            // EventID sits at index 3. In the non-BusinessType2 path it is used to derive GameID.
            int EventID = Convert.ToInt32(InputParams[3].ToString());
            // Both dates go through Convert.ToDateTime on their string form, which parses with the
            // current culture. A date sent as text must therefore be in a format that culture
            // accepts.
            DateTime BeginDate = Convert.ToDateTime(InputParams[4].ToString());
            DateTime EndDate = Convert.ToDateTime(InputParams[5].ToString());

            // Both arrays start empty and are replaced in each branch, so each branch produces its
            // own matching pair of names and values.
            string[] InputParamNames = { };
            object[] CheckInputParams = { };

            // Under BusinessType2 the insert has six columns; otherwise GameID is added in front.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // Six names, Order through EndDate, with no GameID column in this mode.
                InputParamNames = new string[]{
                GameManageIntf.AgeGroup.Order.FieldName,
                GameManageIntf.AgeGroup.Code.FieldName,
                GameManageIntf.AgeGroup.Name.FieldName,
                GameManageIntf.AgeGroup.EventID.FieldName,
                GameManageIntf.AgeGroup.BeginDate.FieldName,
                GameManageIntf.AgeGroup.EndDate.FieldName};

                // Rebuilds the value array from the parsed locals instead of passing InputParams
                // on. The values reaching CommonImpl.Insert are therefore int, string and
                // DateTime, whatever types the caller sent.
                CheckInputParams = new object[] { Order, Code, Name, EventID, BeginDate, EndDate };

            }
            else
            {
                // The caller never supplies GameID; it is derived from the event given at index 3.
                int GameID = GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, EventID);
                // Checks the derived game before anything is written.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
                // Seven names with GameID first; the six caller-supplied columns follow in their
                // original order.
                InputParamNames = new string[]{
                GameManageIntf.AgeGroup.GameID.FieldName,
                GameManageIntf.AgeGroup.Order.FieldName,
                GameManageIntf.AgeGroup.Code.FieldName,
                GameManageIntf.AgeGroup.Name.FieldName,
                GameManageIntf.AgeGroup.EventID.FieldName,
                GameManageIntf.AgeGroup.BeginDate.FieldName,
                GameManageIntf.AgeGroup.EndDate.FieldName};
                // Example: inputs (2, "U18", "Under 18", 7, begin, end), where event 7 belongs to
                // game 3, become {3, 2, "U18", "Under 18", 7, begin, end}, seven values for the
                // seven names.
                CheckInputParams = new object[] { GameID, Order, Code, Name, EventID, BeginDate, EndDate };
            }

            // Writes the rebuilt array, not InputParams, so the extra GameID value is included in
            // the non-BusinessType2 case.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.AgeGroup, InputParamNames, CheckInputParams, true);
        }

        /// <summary>
        /// 修改年龄组信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object AgeGroup_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key of the age group row, read first because the game lookup needs it.
            object PrimaryParam = InputParams[0];
            // Five editable columns. EventID and GameID are not updatable here, so the caller
            // sends 6 entries: the key, then Order, Code, Name, BeginDate and EndDate.
            string[] InputParamNames = {
             GameManageIntf.AgeGroup.Order.FieldName,
             GameManageIntf.AgeGroup.Code.FieldName,
             GameManageIntf.AgeGroup.Name.FieldName,
             GameManageIntf.AgeGroup.BeginDate.FieldName,
             GameManageIntf.AgeGroup.EndDate.FieldName};
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Looks up the game stored for this age group by its key.
                int gameid = GameManageIntf.AgeGroup.GetGameIDByID((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // Drops the key: 6 entries become 5 values for the 5 names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // Unlike the insert, the update passes its values without parsing them into typed
            // locals.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.AgeGroup, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除年龄组信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object AgeGroup_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key of the age group to remove.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Resolves the game from the stored age group before the row is gone.
                int gameid = GameManageIntf.AgeGroup.GetGameIDByID((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }
            // Reached only after the switch check returns without throwing.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.AgeGroup, PrimaryParam, true);
        }



        //**************************** 插入比赛项目信息(Event.EventItem) ****************************
        /// <summary>
        /// 插入比赛项目信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object EventItem_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Parses five inputs into typed locals; a non-numeric Order, AgeGroupID or SportItemID
            // throws here before any check.
            int Order = Convert.ToInt32(InputParams[0].ToString());
            string Code = InputParams[1].ToString();
            string Name = InputParams[2].ToString();
            // AgeGroupID at index 3 is the link used to find the game in the non-BusinessType2
            // path.
            int AgeGroupID = Convert.ToInt32(InputParams[3].ToString());
            int SportItemID = Convert.ToInt32(InputParams[4].ToString());

            // Both arrays are replaced in each branch with matching names and values.
            string[] InputParamNames = { };
            object[] CheckInputParams = { };

            // BusinessType2 inserts five columns. Other types add GameID, derived from the age
            // group.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // As in the other handlers, BusinessType2 checks with 0, and the insert carries no
                // GameID column.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // Five names, Order through SportItemID, in input order.
                InputParamNames = new string[]{
                GameManageIntf.EventItem.Order.FieldName,
                GameManageIntf.EventItem.Code.FieldName,
                GameManageIntf.EventItem.Name.FieldName,
                GameManageIntf.EventItem.AgeGroupID.FieldName,
                GameManageIntf.EventItem.SportItemID.FieldName
                };
                // Rebuilds the values from the parsed locals so their types match the columns.
                CheckInputParams = new object[] { Order, Code, Name, AgeGroupID, SportItemID };
            }
            else
            {
                // The game is found through the age group given at index 3 and checked before the
                // insert.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameManageIntf.AgeGroup.GetGameIDByID((WDOleDbConnection)Sender, AgeGroupID));
                // Six names with GameID first, followed by the five caller-supplied columns.
                InputParamNames = new string[]{
                GameManageIntf.EventItem.GameID.FieldName,
                GameManageIntf.EventItem.Order.FieldName,
                GameManageIntf.EventItem.Code.FieldName,
                GameManageIntf.EventItem.Name.FieldName,
                GameManageIntf.EventItem.AgeGroupID.FieldName,
                GameManageIntf.EventItem.SportItemID.FieldName
                };
                // Looks up the game for the same age group again, this time to store it in the
                // GameID column.
                int gameid = GameManageIntf.AgeGroup.GetGameIDByID((WDOleDbConnection)Sender, AgeGroupID);

                // GameID is prepended, so five caller values become six, matching the six names.
                CheckInputParams = new object[] { gameid, Order, Code, Name, AgeGroupID, SportItemID };
            }

            // Writes the rebuilt array; InputParams itself is not passed on.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.EventItem, InputParamNames, CheckInputParams, true);
        }

        /// <summary>
        /// 修改比赛项目信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object EventItem_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key of the event item being changed.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Resolves the game from the stored event item using the three-argument lookup.
                int gameid = GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()), true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }
            // Only Order, Code and Name can change; AgeGroupID, SportItemID and GameID stay as
            // stored. The caller sends 4 entries: the key plus these three.
            string[] InputParamNames = {
             GameManageIntf.EventItem.Order.FieldName,
             GameManageIntf.EventItem.Code.FieldName,
             GameManageIntf.EventItem.Name.FieldName
             };
            // Shifts out the key, leaving 3 values for the 3 names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // The key selects the row; the three values are written.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.EventItem, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除比赛项目信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object EventItem_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key of the event item to remove.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // The game is resolved from the stored event item before it is deleted.
                int gameid = GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()), true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }
            // Deletes by the key, once the switch check has passed.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.EventItem, PrimaryParam, true);
        }

        //**************************** 插入比赛地点(GameManage.Venue) ****************************
        /// <summary>
        /// 插入比赛地点,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Venue_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Replaced in each branch with a list that matches that branch's input shape.
            string[] InputParamNames = { };
            // BusinessType2 inserts Code and Name only; other types expect GameID first.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // Two names; the caller sends Code and Name.
                InputParamNames = new string[]{
                GameManageIntf.Venue.Code.FieldName,
                GameManageIntf.Venue.Name.FieldName};
            }
            else
            {
                // InputParams[0] is the GameID in this mode, and it is checked directly.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));
                // Three names with GameID first, matching a three-value input.
                InputParamNames = new string[]{
                GameManageIntf.Venue.GameID.FieldName,
                GameManageIntf.Venue.Code.FieldName,
                GameManageIntf.Venue.Name.FieldName};
            }
            // InputParams is passed unchanged, so its length must match the branch's list: 2
            // entries under BusinessType2, otherwise 3.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Venue, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改比赛地点,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Venue_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key of the venue being changed.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Loads the venue row, whose GameID property gives the game without a further
                // lookup.
                VenueInfo ItemInfo = new VenueInfo((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, ItemInfo.GameID);
            }
            // Only Code and Name are updatable; GameID is not, so the caller sends 3 entries: key,
            // Code, Name.
            string[] InputParamNames = {
             GameManageIntf.Venue.Code.FieldName,
             GameManageIntf.Venue.Name.FieldName};
            // Drops the key, leaving 2 values for the 2 names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // The key selects the row; Code and Name are written.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Venue, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除比赛地点,Sender是WDOleDbConnection对象
        /// </summary>
        public static object Venue_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key of the venue to remove.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Loads the venue before deleting it, to read the game it belongs to.
                VenueInfo ItemInfo = new VenueInfo((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, ItemInfo.GameID);
            }
            // Reached only after the switch check for that game returns.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Venue, PrimaryParam, true);
        }



        /// <summary>
        /// Binds each handler in this class to the method name used to reach it through
        /// DatabaseServer.WebMethodEvents. Each string equals the handler's own method name. The
        /// delegates are created inside the class, so private handlers can be registered as well.
        /// </summary>
        public static void Register()
        {
            // 业务数据访问方法
            DatabaseServer.WebMethodEvents.RegisterMethod("Year_Insert", new WebMethodExecuteEventHandler(Year_Insert));
            // Year handlers have no BusinessType branch and make no switch check.
            DatabaseServer.WebMethodEvents.RegisterMethod("Year_Update", new WebMethodExecuteEventHandler(Year_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Year_Delete", new WebMethodExecuteEventHandler(Year_Delete));

            // Game_Insert is the only handler that calls CheckGame.
            DatabaseServer.WebMethodEvents.RegisterMethod("Game_Insert", new WebMethodExecuteEventHandler(Game_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Game_Update", new WebMethodExecuteEventHandler(Game_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Game_Delete", new WebMethodExecuteEventHandler(Game_Delete));

            // GameConfig handlers write without a BusinessType branch or a switch check.
            DatabaseServer.WebMethodEvents.RegisterMethod("GameConfig_Insert", new WebMethodExecuteEventHandler(GameConfig_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("GameConfig_Update", new WebMethodExecuteEventHandler(GameConfig_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("GameConfig_Delete", new WebMethodExecuteEventHandler(GameConfig_Delete));

            // Delegation handlers check the owning game, found from the input on insert and from
            // the stored row on update and delete.
            DatabaseServer.WebMethodEvents.RegisterMethod("Delegation_Insert", new WebMethodExecuteEventHandler(Delegation_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Delegation_Update", new WebMethodExecuteEventHandler(Delegation_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Delegation_Delete", new WebMethodExecuteEventHandler(Delegation_Delete));

            // Event_Insert chooses its column list by business type and by the number of input
            // values.
            DatabaseServer.WebMethodEvents.RegisterMethod("Event_Insert", new WebMethodExecuteEventHandler(Event_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Event_Update", new WebMethodExecuteEventHandler(Event_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Event_Delete", new WebMethodExecuteEventHandler(Event_Delete));
            // Registered under its own name but writes through CommonImpl.Update to the Event
            // table, like Event_Update.
            DatabaseServer.WebMethodEvents.RegisterMethod("Event_SwitchConfig", new WebMethodExecuteEventHandler(Event_SwitchConfig));

            // Age group handlers derive GameID from the event on insert rather than taking it from
            // the caller.
            DatabaseServer.WebMethodEvents.RegisterMethod("AgeGroup_Insert", new WebMethodExecuteEventHandler(AgeGroup_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("AgeGroup_Update", new WebMethodExecuteEventHandler(AgeGroup_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("AgeGroup_Delete", new WebMethodExecuteEventHandler(AgeGroup_Delete));

            // Event item handlers derive GameID from the age group on insert.
            DatabaseServer.WebMethodEvents.RegisterMethod("EventItem_Insert", new WebMethodExecuteEventHandler(EventItem_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("EventItem_Update", new WebMethodExecuteEventHandler(EventItem_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("EventItem_Delete", new WebMethodExecuteEventHandler(EventItem_Delete));

            // Event sub handlers resolve the game through the event item row.
            DatabaseServer.WebMethodEvents.RegisterMethod("EventSub_Insert", new WebMethodExecuteEventHandler(EventSub_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("EventSub_Update", new WebMethodExecuteEventHandler(EventSub_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("EventSub_Delete", new WebMethodExecuteEventHandler(EventSub_Delete));

            // Rank config handlers resolve the game through the event.
            DatabaseServer.WebMethodEvents.RegisterMethod("RankConfig_Insert", new WebMethodExecuteEventHandler(RankConfig_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("RankConfig_Update", new WebMethodExecuteEventHandler(RankConfig_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("RankConfig_Delete", new WebMethodExecuteEventHandler(RankConfig_Delete));

            // Rank config item insert and update do no switch check; only the delete does.
            DatabaseServer.WebMethodEvents.RegisterMethod("RankConfigItem_Insert", new WebMethodExecuteEventHandler(RankConfigItem_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("RankConfigItem_Update", new WebMethodExecuteEventHandler(RankConfigItem_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("RankConfigItem_Delete", new WebMethodExecuteEventHandler(RankConfigItem_Delete));

            // Record-breaking config handlers resolve the game through the event.
            DatabaseServer.WebMethodEvents.RegisterMethod("BreakingConfig_Insert", new WebMethodExecuteEventHandler(BreakingConfig_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("BreakingConfig_Update", new WebMethodExecuteEventHandler(BreakingConfig_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("BreakingConfig_Delete", new WebMethodExecuteEventHandler(BreakingConfig_Delete));

            // Record-breaking config item handlers resolve the game through the event item.
            DatabaseServer.WebMethodEvents.RegisterMethod("BreakingConfigItem_Insert", new WebMethodExecuteEventHandler(BreakingConfigItem_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("BreakingConfigItem_Update", new WebMethodExecuteEventHandler(BreakingConfigItem_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("BreakingConfigItem_Delete", new WebMethodExecuteEventHandler(BreakingConfigItem_Delete));

            // Only insert and delete are registered for OperatorGame; this class has no update
            // handler for it.
            DatabaseServer.WebMethodEvents.RegisterMethod("OperatorGame_Insert", new WebMethodExecuteEventHandler(OperatorGame_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("OperatorGame_Delete", new WebMethodExecuteEventHandler(OperatorGame_Delete));

            // Venue handlers take GameID from the input on insert and from the stored venue on
            // update and delete.
            DatabaseServer.WebMethodEvents.RegisterMethod("Venue_Insert", new WebMethodExecuteEventHandler(Venue_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("Venue_Update", new WebMethodExecuteEventHandler(Venue_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("Venue_Delete", new WebMethodExecuteEventHandler(Venue_Delete));
        }


        //**************************** 插入赛事配置信息(Game.GameConfig) ****************************
        /// <summary>
        /// 插入赛事配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object GameConfig_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Five names with GameID first. The caller supplies GameID itself, and no game check
            // is made.
            string[] InputParamNames =
			{
             GameManageIntf.GameConfig.GameID.FieldName,
             GameManageIntf.GameConfig.Order.FieldName,
             GameManageIntf.GameConfig.Name.FieldName,
             GameManageIntf.GameConfig.Value.FieldName,
             GameManageIntf.GameConfig.Description.FieldName
            };
            // InputParams must hold exactly five values in the order above.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.GameConfig, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改赛事配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object GameConfig_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The update list also includes GameID, so an update can change which game a config
            // row belongs to. The caller sends 6 entries, key first.
            string[] InputParamNames =
			{
             GameManageIntf.GameConfig.GameID.FieldName,
             GameManageIntf.GameConfig.Order.FieldName,
             GameManageIntf.GameConfig.Name.FieldName,
             GameManageIntf.GameConfig.Value.FieldName,
             GameManageIntf.GameConfig.Description.FieldName
			};
            // The key of the config row being changed.
            object PrimaryParam = InputParams[0];
            // Shifts out the key, leaving 5 values for the 5 names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];
            // The key selects the row; all five columns are rewritten.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.GameConfig, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除赛事配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object GameConfig_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Deletes by InputParams[0] with no lookup or switch check.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.GameConfig, InputParams[0], true);
        }



        //**************************** 插入名次配置信息(GameManage.RankConfig) ****************************
        /// <summary>
        /// 插入名次配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object RankConfig_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the game comes from the event named
            // in the input.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // For an insert, InputParams[0] is the EventID, the first name below, and it is
                // mapped to its game.
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));
                // Checks that game before the row is written.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // 24 names: EventID and Rank, the base medal and score columns, then three groups of
            // Prop, Gold, Silver, Bronze, Score and Multi. The caller's values must follow this
            // order.
            string[] InputParamNames =
            {	
             GameManageIntf.RankConfig.EventID.FieldName,
             GameManageIntf.RankConfig.Rank.FieldName,
             GameManageIntf.RankConfig.Gold.FieldName,
             GameManageIntf.RankConfig.Silver.FieldName,
             GameManageIntf.RankConfig.Bronze.FieldName,
             GameManageIntf.RankConfig.Score.FieldName,	
             GameManageIntf.RankConfig.Prop1.FieldName,
             GameManageIntf.RankConfig.Gold1.FieldName,
             GameManageIntf.RankConfig.Silver1.FieldName,
             GameManageIntf.RankConfig.Bronze1.FieldName,
             GameManageIntf.RankConfig.Score1.FieldName,
             GameManageIntf.RankConfig.Multi1.FieldName,															
             GameManageIntf.RankConfig.Prop2.FieldName,
             GameManageIntf.RankConfig.Gold2.FieldName,
             GameManageIntf.RankConfig.Silver2.FieldName,
             GameManageIntf.RankConfig.Bronze2.FieldName,
             GameManageIntf.RankConfig.Score2.FieldName,
             GameManageIntf.RankConfig.Multi2.FieldName,			
             GameManageIntf.RankConfig.Prop3.FieldName,
             GameManageIntf.RankConfig.Gold3.FieldName,
             GameManageIntf.RankConfig.Silver3.FieldName,
             GameManageIntf.RankConfig.Bronze3.FieldName,
             GameManageIntf.RankConfig.Score3.FieldName,
             GameManageIntf.RankConfig.Multi3.FieldName																										                  
			};
            // InputParams is passed unchanged and must hold 24 values in the order above.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.RankConfig, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改名次配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object RankConfig_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the incoming EventID picks the game.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Index 1 holds the new EventID because index 0 is the key. The check covers the
                // incoming event's game, not the stored one.
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[1].ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // The same 24 names as the insert; the caller sends 25 entries, key first.
            string[] InputParamNames =
			{
             GameManageIntf.RankConfig.EventID.FieldName,
             GameManageIntf.RankConfig.Rank.FieldName,
             GameManageIntf.RankConfig.Gold.FieldName,
             GameManageIntf.RankConfig.Silver.FieldName,
             GameManageIntf.RankConfig.Bronze.FieldName,
             GameManageIntf.RankConfig.Score.FieldName,	
             GameManageIntf.RankConfig.Prop1.FieldName,
             GameManageIntf.RankConfig.Gold1.FieldName,
             GameManageIntf.RankConfig.Silver1.FieldName,
             GameManageIntf.RankConfig.Bronze1.FieldName,
             GameManageIntf.RankConfig.Score1.FieldName,
             GameManageIntf.RankConfig.Multi1.FieldName,															
             GameManageIntf.RankConfig.Prop2.FieldName,
             GameManageIntf.RankConfig.Gold2.FieldName,
             GameManageIntf.RankConfig.Silver2.FieldName,
             GameManageIntf.RankConfig.Bronze2.FieldName,
             GameManageIntf.RankConfig.Score2.FieldName,
             GameManageIntf.RankConfig.Multi2.FieldName,			
             GameManageIntf.RankConfig.Prop3.FieldName,
             GameManageIntf.RankConfig.Gold3.FieldName,
             GameManageIntf.RankConfig.Silver3.FieldName,
             GameManageIntf.RankConfig.Bronze3.FieldName,
             GameManageIntf.RankConfig.Score3.FieldName,
             GameManageIntf.RankConfig.Multi3.FieldName																			
             };
            // The primary key of the rank config row.
            object PrimaryParam = InputParams[0];
            // Shifts the 24 values down by one to line up with the names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // The key selects the row; all 24 columns are written.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.RankConfig, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除名次配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        public static object RankConfig_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Under BusinessType2 the check uses 0. Otherwise the stored row's event supplies the
            // game.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Loads the stored rank config to obtain its EventID. A non-numeric key throws
                // here, before anything is removed.
                RankConfigInfo ItemInfo = new RankConfigInfo((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));
                // Maps the stored event id to its game.
                int gameid = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, ItemInfo.EventID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, gameid);
            }

            // Deletes by InputParams[0] once the check has passed.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.RankConfig, InputParams[0], true);
        }


        //**************************** 插入年度信息(GameManage.Year) ****************************
        /// <summary>
        /// 插入年度信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Year_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // A single column, so InputParams holds one value.
            string[] InputParamNames =
            {	
             GameManageIntf.Year.Year.FieldName
			};
            // No BusinessType branch and no switch check.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Year, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改年度信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Year_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // One column, so the caller sends the key plus one value.
            string[] InputParamNames =
			{
             GameManageIntf.Year.Year.FieldName
			};
            // The key of the year row.
            object PrimaryParam = InputParams[0];
            // With 2 entries in, one value remains after the shift.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // The key selects the row; only the year value is written.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Year, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除年度信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Year_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Deletes by InputParams[0] with no check.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Year, InputParams[0], true);
        }



        // **************************** 插入赛事信息(GameManage.Game) ****************************
        /// <summary>
        /// 检查系统只能创建一个比赛
        /// </summary>
        private static void CheckGame(WDOleDbConnection Connection)
        {
            // Counts every row of the Game table by selecting its ID column with no WHERE clause,
            // so any existing game makes the count positive.
            int count = Connection.GetRecordCount(" select " + GameManageIntf.Game.ID.FieldName + " from " + GameManageIntf.Game.TableName + "");

            // Zero rows is the only count that lets an insert continue; one or more rows ends it.
            if (count > 0)
            {
                // The exception propagates out of Game_Insert before CommonImpl.Insert runs, so
                // the second game is not written.
                throw new Exception("不能创建多个赛事!");
            }

        }


        /// <summary>
        /// 插入赛事信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Game_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Replaced in each branch with a list that matches that branch's input shape.
            string[] InputParamNames = { };
            // Only the BusinessType2 branch runs the switch check and the single-game limit; the
            // other branch goes straight to the insert.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // Runs after the switch check and before the insert. If a game row already exists,
                // this throws and nothing is inserted.
                CheckGame((WDOleDbConnection)Sender);
                // Fourteen names from Code to Sponsor, with no YearID; the caller sends 14 values
                // in this order.
                InputParamNames = new string[]{
                GameManageIntf.Game.Code.FieldName,
                GameManageIntf.Game.Name.FieldName,
                GameManageIntf.Game.ShortName.FieldName,
                GameManageIntf.Game.Primary.FieldName,
                GameManageIntf.Game.Responsible.FieldName,
                GameManageIntf.Game.Place.FieldName,
                GameManageIntf.Game.Level.FieldName,
                GameManageIntf.Game.GameTypeID.FieldName,
                GameManageIntf.Game.Property.FieldName,
                GameManageIntf.Game.OpenDate.FieldName,
                GameManageIntf.Game.CloseDate.FieldName,
                GameManageIntf.Game.Symbol.FieldName,
                GameManageIntf.Game.Mascot.FieldName,
                GameManageIntf.Game.Sponsor.FieldName };
            }
            else
            {
                // Fifteen names with YearID first. This branch makes no switch check and no
                // CheckGame call.
                InputParamNames = new string[]{
                GameManageIntf.Game.YearID.FieldName,
                GameManageIntf.Game.Code.FieldName,
                GameManageIntf.Game.Name.FieldName,
                GameManageIntf.Game.ShortName.FieldName,
                GameManageIntf.Game.Primary.FieldName,
                GameManageIntf.Game.Responsible.FieldName,
                GameManageIntf.Game.Place.FieldName,
                GameManageIntf.Game.Level.FieldName,
                GameManageIntf.Game.GameTypeID.FieldName,
                GameManageIntf.Game.Property.FieldName,
                GameManageIntf.Game.OpenDate.FieldName,
                GameManageIntf.Game.CloseDate.FieldName,
                GameManageIntf.Game.Symbol.FieldName,
                GameManageIntf.Game.Mascot.FieldName,
                GameManageIntf.Game.Sponsor.FieldName };
            }
            // InputParams is passed unchanged: 14 entries under BusinessType2, otherwise 15.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Game, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改赛事信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Game_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {

            // The key of the game being changed; in the non-BusinessType2 path it is also the game
            // id checked.
            object PrimaryParam = InputParams[0];
            // Declared without a value; both branches assign it before use.
            string[] InputParamNames;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // The 14 BusinessType2 columns with no YearID; the caller sends 15 entries, key
                // first.
                InputParamNames = new string[]{
                GameManageIntf.Game.Code.FieldName,
                GameManageIntf.Game.Name.FieldName,
                GameManageIntf.Game.ShortName.FieldName,
                GameManageIntf.Game.Primary.FieldName,
                GameManageIntf.Game.Responsible.FieldName,
                GameManageIntf.Game.Place.FieldName,
                GameManageIntf.Game.Level.FieldName,
                GameManageIntf.Game.GameTypeID.FieldName,
                GameManageIntf.Game.Property.FieldName,
                GameManageIntf.Game.OpenDate.FieldName,
                GameManageIntf.Game.CloseDate.FieldName,
                GameManageIntf.Game.Symbol.FieldName,
                GameManageIntf.Game.Mascot.FieldName,
                GameManageIntf.Game.Sponsor.FieldName };
            }
            else
            {
                // A game row's key is its game id, so PrimaryParam is checked directly with no
                // lookup.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
                // Fifteen names with YearID first, so the caller sends 16 entries: the key plus
                // these values.
                InputParamNames = new string[]{   
                GameManageIntf.Game.YearID.FieldName,   
                GameManageIntf.Game.Code.FieldName,
                GameManageIntf.Game.Name.FieldName,
                GameManageIntf.Game.ShortName.FieldName,
                GameManageIntf.Game.Primary.FieldName,
                GameManageIntf.Game.Responsible.FieldName,
                GameManageIntf.Game.Place.FieldName,
                GameManageIntf.Game.Level.FieldName,
                GameManageIntf.Game.GameTypeID.FieldName,
                GameManageIntf.Game.Property.FieldName,
                GameManageIntf.Game.OpenDate.FieldName,
                GameManageIntf.Game.CloseDate.FieldName,
                GameManageIntf.Game.Symbol.FieldName,
                GameManageIntf.Game.Mascot.FieldName,
                GameManageIntf.Game.Sponsor.FieldName };
            }
            // Shifts out the key so the values line up with whichever list the branch chose.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];

            // The key selects the game row; the listed columns are rewritten.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Game, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除赛事信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Game_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // The key of the game to delete, which is also its game id.
            object PrimaryParam = InputParams[0];
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // Checks the game being deleted, using its own key as the game id.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, Convert.ToInt32(PrimaryParam.ToString()));
            }

            // Reached only after the switch check returns.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Game, InputParams[0], true);
        }

        /// <summary>
        /// 插入比赛项目信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Event_Insert(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Replaced in every branch; the choice depends on both business type and input length.
            string[] InputParamNames = { };
            // Under BusinessType2 the lists have no GameID; otherwise GameID comes first and is
            // checked.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 当前是'内务端(assistant)'进行操作,由于主办方要先于比赛创建，所以不需要GameID
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // The input length selects the column list. Exactly 23 values use the full list;
                // any other count uses the six basic columns. For example, a 6-value call maps to
                // Order through Symbol.
                if (InputParams.Length == 23)
                {
                    // 23 names: the six basic columns, then dates, place, the Max limits and
                    // HostException.
                    InputParamNames = new string[]{
                    GameManageIntf.Event.Order.FieldName,
                    GameManageIntf.Event.Code.FieldName,
                    GameManageIntf.Event.Name.FieldName,
                    GameManageIntf.Event.Title.FieldName,
                    GameManageIntf.Event.SportID.FieldName,
                    GameManageIntf.Event.Symbol.FieldName,
                    GameManageIntf.Event.OpenDate.FieldName,
                    GameManageIntf.Event.CloseDate.FieldName,
                    GameManageIntf.Event.Place.FieldName,
				    GameManageIntf.Event.MaxNum.FieldName,
					GameManageIntf.Event.MaxMember.FieldName,
					GameManageIntf.Event.MaxAthlete.FieldName,
					GameManageIntf.Event.MaxMale.FieldName,
					GameManageIntf.Event.MaxFemale.FieldName,				
					GameManageIntf.Event.MaxTeamEntry.FieldName,
					GameManageIntf.Event.MaxTeamEntryInd.FieldName,
					GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
					GameManageIntf.Event.MaxAthleteEntry.FieldName,
					GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
					GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,					
					GameManageIntf.Event.MaxIndInTeam.FieldName,
					GameManageIntf.Event.MaxGroupInTeam.FieldName,
                    GameManageIntf.Event.HostException.FieldName
                    };
                }
                else
                {
                    // Six names, Order through Symbol, used for every length other than 23.
                    InputParamNames = new string[]{
                    GameManageIntf.Event.Order.FieldName,
                    GameManageIntf.Event.Code.FieldName,
                    GameManageIntf.Event.Name.FieldName,
                    GameManageIntf.Event.Title.FieldName,
				    GameManageIntf.Event.SportID.FieldName,
				    GameManageIntf.Event.Symbol.FieldName
                    };
                }
            }
            else
            {
                // In this mode InputParams[0] is the GameID, and it is checked directly.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));
                // 24 entries means GameID plus the 23 full columns; any other count uses the
                // 7-name short list.
                if (InputParams.Length == 24)
                {
                    // The full list with GameID first: 24 names.
                    InputParamNames = new string[]{
                    GameManageIntf.Event.GameID.FieldName,
                    GameManageIntf.Event.Order.FieldName,
                    GameManageIntf.Event.Code.FieldName,
                    GameManageIntf.Event.Name.FieldName,
                    GameManageIntf.Event.Title.FieldName,
				    GameManageIntf.Event.SportID.FieldName,
				    GameManageIntf.Event.Symbol.FieldName,
                    GameManageIntf.Event.OpenDate.FieldName,
                    GameManageIntf.Event.CloseDate.FieldName,
                    GameManageIntf.Event.Place.FieldName,
				    GameManageIntf.Event.MaxNum.FieldName,
					GameManageIntf.Event.MaxMember.FieldName,
					GameManageIntf.Event.MaxAthlete.FieldName,
					GameManageIntf.Event.MaxMale.FieldName,
					GameManageIntf.Event.MaxFemale.FieldName,				
					GameManageIntf.Event.MaxTeamEntry.FieldName,
					GameManageIntf.Event.MaxTeamEntryInd.FieldName,
					GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
					GameManageIntf.Event.MaxAthleteEntry.FieldName,
					GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
					GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,					
					GameManageIntf.Event.MaxIndInTeam.FieldName,
					GameManageIntf.Event.MaxGroupInTeam.FieldName,
                    GameManageIntf.Event.HostException.FieldName
                    };
                }
                else
                {
                    // GameID followed by the six basic columns: 7 names.
                    InputParamNames = new string[]{
                    GameManageIntf.Event.GameID.FieldName,
                    GameManageIntf.Event.Order.FieldName,
                    GameManageIntf.Event.Code.FieldName,
                    GameManageIntf.Event.Name.FieldName,
                    GameManageIntf.Event.Title.FieldName,
				    GameManageIntf.Event.SportID.FieldName,
				    GameManageIntf.Event.Symbol.FieldName
                    };
                }
            }
            // InputParams is passed unchanged, so its length must match the list chosen above.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Event, InputParamNames, InputParams, true);
        }

        /// <summary>
        /// 修改比赛项目信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Event_Update(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // 22 names: the full insert list without SportID, so an event's sport cannot be
            // changed through this update. The caller sends 23 entries, key first, and no switch
            // check is made.
            string[] InputParamNames = {
             GameManageIntf.Event.Order.FieldName,
             GameManageIntf.Event.Code.FieldName,
             GameManageIntf.Event.Name.FieldName,
             GameManageIntf.Event.Title.FieldName,      
			 GameManageIntf.Event.Symbol.FieldName,
             GameManageIntf.Event.OpenDate.FieldName,
                    GameManageIntf.Event.CloseDate.FieldName,
                    GameManageIntf.Event.Place.FieldName,
				    GameManageIntf.Event.MaxNum.FieldName,
					GameManageIntf.Event.MaxMember.FieldName,
					GameManageIntf.Event.MaxAthlete.FieldName,
					GameManageIntf.Event.MaxMale.FieldName,
					GameManageIntf.Event.MaxFemale.FieldName,				
					GameManageIntf.Event.MaxTeamEntry.FieldName,
					GameManageIntf.Event.MaxTeamEntryInd.FieldName,
					GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
					GameManageIntf.Event.MaxAthleteEntry.FieldName,
					GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
					GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,					
					GameManageIntf.Event.MaxIndInTeam.FieldName,
					GameManageIntf.Event.MaxGroupInTeam.FieldName,
                    GameManageIntf.Event.HostException.FieldName
             };
            // The key of the event row.
            object PrimaryParam = InputParams[0];
            // Shifts out the key: 23 entries become 22 values for the 22 names.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];
            // The key selects the row; all 22 columns are written.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Event, InputParamNames, InputValues, PrimaryParam, true);
        }

        /// <summary>
        /// 删除比赛项目信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Event_Delete(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Deletes by InputParams[0] with no BusinessType branch or switch check.
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Event, InputParams[0], true);
        }

        /// <summary>
        /// 编辑比赛配置信息,Sender是WDOleDbConnection对象
        /// </summary>
        private static object Event_SwitchConfig(object Sender, string UserCode, string Password,
            string AuthorityCode, params object[] InputParams)
        {
            // Eleven switch columns on the Event table, covering team, entry-by-name and
            // entry-by-event apply, audit and admin, plus result gather and manage. The caller
            // sends 12 entries: the key followed by these values in order.
            string[] InputParamNames =
			{
                GameManageIntf.Event.TeamApplySwitch.FieldName,
                GameManageIntf.Event.TeamAuditSwitch.FieldName,
                GameManageIntf.Event.TeamAdminSwitch.FieldName,
                GameManageIntf.Event.EntryByNameApplySwitch.FieldName,
                GameManageIntf.Event.EntryByNameAuditSwitch.FieldName,
                GameManageIntf.Event.EntryByNameAdminSwitch.FieldName,
                GameManageIntf.Event.EntryByEventApplySwitch.FieldName,
                GameManageIntf.Event.EntryByEventAuditSwitch.FieldName,
                GameManageIntf.Event.EntryByEventAdminSwitch.FieldName,
                GameManageIntf.Event.ResultGatherSwitch.FieldName,
                GameManageIntf.Event.ResultManageSwitch.FieldName
			};
            // The key of the event whose switches change.
            object PrimaryParam = InputParams[0];
            // Drops the key, leaving 11 values for the 11 switch columns.
            object[] InputValues = new object[InputParams.Length - 1];
            for (int i = 0; i < InputValues.Length; i++)
                InputValues[i] = InputParams[i + 1];
            // Writes only the switch columns through the same Event table descriptor used by
            // Event_Update.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameManageIntf.Event, InputParamNames, InputValues, PrimaryParam, true);
        }
    }
}
