/*
 * Recalculates how the medals and points of record-breaking and ranking results for one event item
 * are shared out to delegations, their protocol units and counties. It also offers insert, update
 * and delete handlers for the pre-game and in-game medal-score tables of delegations and counties.
 * Each recalculation handler casts Sender to the connection and runs the game switch checks before
 * opening a transaction. It then clears the target table's rows for the event item, builds a score
 * list for each source record and inserts it, and commits, or rolls back and rethrows. None of the
 * handlers is reachable by name until Register has run.
 */
using System;
using System.Data;

using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;

using Province.CYSAVEX.GameResult.Database;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameResult.Database;
using Province.CYSAVEX.GameEntry.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Medal.Database
{
    /// <summary>
    /// Static and stateless: every method takes its connection as an argument, so the handlers
    /// share only what is in the database and the framework globals they read.
    /// </summary>
    public static class GameMedalImpl
    {
        #region 代表团破纪录（代表团集体纪录、单位纪录和集体纪录）重算奖牌

        /// <summary>
        /// 重算委托对象定义的代表团破纪录奖牌分
        /// </summary>
        public static object DelegationBreaking_CalcByEventItemID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // InputParams[0] carries the event item ID; it is turned into a string first, so a
            // non-numeric value makes Convert.ToInt32 throw before any check or write happens.
            int EventItemID = Convert.ToInt32(InputParams[0].ToString());
            // 1、计算前检查
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                // Outside BusinessType2, the game is found from the event item so the switch check
                // is made against that game; in BusinessType2 the check is made with game 0.
                int FGameID = GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, EventItemID, true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, FGameID);
            }
            // 2、计算并写结果
            ((WDOleDbConnection)Sender).BeginTransaction();
            // Reading, clearing and inserting all happen inside one transaction, so a failure on
            // any breaking record leaves the previous DelegationBreaking rows of this event item
            // untouched.
            try
            {
                // The breaking records are read before the clear; the clear touches only the
                // DelegationBreaking table, so the order of these two steps does not change the
                // rows that are read.
                DataTable ADataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender, GameResultIntf.Breaking.GetCommandText_ByEventItemID(EventItemID));
                // Clearing first makes the recalculation repeatable: running it twice for one
                // event item gives the same rows instead of doubling every delegation and
                // protocol-unit entry.
                DelegationBreaking_ClearByEventItemID((WDOleDbConnection)Sender, EventItemID);
                for (int Index = 0; Index < ADataTable.Rows.Count; Index++)
                {
                    // Each row only supplies a breaking ID; BreakingInfo then loads the full
                    // record (owner delegation, medal totals, record type, property, date) through
                    // the same connection.
                    int BreakingID = Convert.ToInt32(ADataTable.Rows[Index][GameResultIntf.Breaking.ID.FieldName].ToString());
                    BreakingInfo FBreakingInfo = new BreakingInfo((WDOleDbConnection)Sender, BreakingID);
                    // 计算项目破纪录
                    ScoreParam DelegationScoreParam;
                    ScoreParamList ProtocolScoreList;
                    // Both outputs are filled from scratch for every breaking record, so nothing
                    // carries over from one record to the next.
                    GetDelegationBreakingScore((WDOleDbConnection)Sender, FBreakingInfo, out DelegationScoreParam, out ProtocolScoreList);
                    // 保存代表团得分
                    SaveDelegationBreakingData((WDOleDbConnection)Sender, FBreakingInfo, DelegationScoreParam, ProtocolScoreList);
                }
                ((WDOleDbConnection)Sender).CommitTransaction();
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                // A bare throw after the rollback passes the original exception and stack trace on
                // to the caller.
                throw;
            }
            // The handler returns null; its result is the rows it writes.
            return null;
        }

        /// <summary>
        /// Deletes every DelegationBreaking row for the event item, delegation rows and
        /// protocol-unit rows alike, because both kinds live in the same table.
        /// </summary>
        private static void DelegationBreaking_ClearByEventItemID(WDOleDbConnection Connection, int AEventItemID)
        {
            DatabaseUtils.DeleteRecord(Connection, GameMedalIntf.DelegationBreaking.TableName, GameMedalIntf.DelegationBreaking.EventItemID.FieldName, AEventItemID, false);
        }

        /// <summary>
        /// Writes one row for the owning delegation and one for each protocol unit, all in
        /// DelegationBreaking and all tagged with the breaking ID.
        /// </summary>
        private static void SaveDelegationBreakingData(WDOleDbConnection Connection, BreakingInfo BreakingInfo,
            ScoreParam DelegationScoreParam, ScoreParamList ProtocolScoreList)
        {
            // A row is written only when gold + silver + bronze + score is above zero, e.g. 0 + 0
            // + 0 + 0 is skipped. Values pair with field names by position, so BreakingType
            // receives BreakingInfo.Property and Property receives the score source type
            // Delegation.
            if (DelegationScoreParam.Gold + DelegationScoreParam.Silver + DelegationScoreParam.Bronze + DelegationScoreParam.Score > 0)
            {
                // 保存代表团分数
                DatabaseUtils.InsertRecord(Connection, GameMedalIntf.DelegationBreaking.TableName, GameMedalIntf.DelegationBreaking.ID.FieldName, new string[] {
                    GameMedalIntf.DelegationBreaking.EventItemID.FieldName,
                    GameMedalIntf.DelegationBreaking.DelegationID.FieldName,
                    GameMedalIntf.DelegationBreaking.Name.FieldName, 
                    GameMedalIntf.DelegationBreaking.RecordTypeID.FieldName,
                    GameMedalIntf.DelegationBreaking.BreakingType.FieldName,
                    GameMedalIntf.DelegationBreaking.RecordName.FieldName, 
                    GameMedalIntf.DelegationBreaking.Property.FieldName, 
                    GameMedalIntf.DelegationBreaking.Date.FieldName, 
                    GameMedalIntf.DelegationBreaking.Gold.FieldName, 
                    GameMedalIntf.DelegationBreaking.Silver.FieldName, 
                    GameMedalIntf.DelegationBreaking.Bronze.FieldName, 
                    GameMedalIntf.DelegationBreaking.Score.FieldName,
                    GameMedalIntf.DelegationBreaking.BreakingID.FieldName}, new object[] {
                    BreakingInfo.EventItemID, 
                    DelegationScoreParam.Key,
                    BreakingInfo.Name, 
                    BreakingInfo.RecordTypeID,
                    BreakingInfo.Property,
                    BreakingInfo.RecordName,
                    ScoreSourceType.DataType.Delegation, 
                    BreakingInfo.Date,
                    DelegationScoreParam.Gold,
                    DelegationScoreParam.Silver,
                    DelegationScoreParam.Bronze, 
                    DelegationScoreParam.Score, 
                    BreakingInfo.ID}, true);
            }

            // 保存协议单位得分
            for (int Index = 0; Index < ProtocolScoreList.Count; Index++)
            {
                // The protocol type of the list entry decides the tag: Single entries are stored
                // as Unit, Double entries as FriendUnit.
                ScoreSourceType.DataType ItemProtocolType = ScoreSourceType.DataType.Unit;
                if (ProtocolScoreList[Index].ProtocolType == AthleteProtocolType.DataType.Double)
                    ItemProtocolType = ScoreSourceType.DataType.FriendUnit;
                // The same positive-sum filter as for the delegation row applies, so protocol
                // units whose shares came out as zero leave no row.
                if (ProtocolScoreList[Index].Gold + ProtocolScoreList[Index].Silver + ProtocolScoreList[Index].Bronze + ProtocolScoreList[Index].Score > 0)
                {
                    // The column layout matches the delegation insert, with the protocol unit's
                    // delegation ID as key and the Unit or FriendUnit tag in the Property
                    // position.
                    DatabaseUtils.InsertRecord(Connection, GameMedalIntf.DelegationBreaking.TableName, GameMedalIntf.DelegationBreaking.ID.FieldName, new string[] {
                        GameMedalIntf.DelegationBreaking.EventItemID.FieldName,
                        GameMedalIntf.DelegationBreaking.DelegationID.FieldName,
                        GameMedalIntf.DelegationBreaking.Name.FieldName, 
                        GameMedalIntf.DelegationBreaking.RecordTypeID.FieldName,
                        GameMedalIntf.DelegationBreaking.BreakingType.FieldName,
                        GameMedalIntf.DelegationBreaking.RecordName.FieldName, 
                        GameMedalIntf.DelegationBreaking.Property.FieldName, 
                        GameMedalIntf.DelegationBreaking.Date.FieldName, 
                        GameMedalIntf.DelegationBreaking.Gold.FieldName, 
                        GameMedalIntf.DelegationBreaking.Silver.FieldName, 
                        GameMedalIntf.DelegationBreaking.Bronze.FieldName, 
                        GameMedalIntf.DelegationBreaking.Score.FieldName,
                        GameMedalIntf.DelegationBreaking.BreakingID.FieldName}, new object[] {
                        BreakingInfo.EventItemID, 
                        ProtocolScoreList[Index].Key,
                        BreakingInfo.Name, 
                        BreakingInfo.RecordTypeID,
                        BreakingInfo.Property,
                        BreakingInfo.RecordName,
                        ItemProtocolType, 
                        BreakingInfo.Date,
                        ProtocolScoreList[Index].Gold,
                        ProtocolScoreList[Index].Silver,
                        ProtocolScoreList[Index].Bronze,
                        ProtocolScoreList[Index].Score,
                        BreakingInfo.ID}, true);
                }
            }
        }

        /// <summary>
        /// Splits one breaking record's medals between the delegation that owns it and the
        /// delegations named in its protocol rows. Single protocol units are deducted from the
        /// owner; Double ones are credited without deduction.
        /// </summary>
        private static void GetDelegationBreakingScore(WDOleDbConnection Connection, BreakingInfo BreakingInfo,
            out ScoreParam DelegationScoreParam, out ScoreParamList ProtocolScoreList)
        {
            // The parameter object is built from the event item, record type and property. The
            // per-person shares (Gold1, Gold2 and so on), the Prop and Multi settings all come
            // from it; only the four totals are replaced next.
            BreakingScoreParam FBreakingScoreParam = new BreakingScoreParam(Connection, BreakingInfo.EventItemID, BreakingInfo.RecordTypeID, BreakingInfo.Property);
            // The record's own totals become both the base for averaging and the cap used by
            // AddCap below.
            FBreakingScoreParam.Gold = BreakingInfo.Gold;
            FBreakingScoreParam.Silver = BreakingInfo.Silver;
            FBreakingScoreParam.Bronze = BreakingInfo.Bronze;
            FBreakingScoreParam.Score = BreakingInfo.Score;

            // Member counting happens only when at least one of the two distributions is set to
            // Average; otherwise the preset shares are used unchanged.
            if (FBreakingScoreParam.Prop1 == ScoreMemberType.DataType.Average || 
                FBreakingScoreParam.Prop2 == ScoreMemberType.DataType.Average)
            {
                // 计算队员数
                int MembersCount = GetBreakingMemberCount(Connection, BreakingInfo.ID);
                // 若设定给队，则重新计算每人得分，否则保持不变
                if (FBreakingScoreParam.Prop1 == ScoreMemberType.DataType.Average && MembersCount >= 1)
                {
                    // The Single share is the total split over the members and then halved, e.g. a
                    // score of 6 with 3 members gives 6 / 3 / 2 = 1. With no members the preset
                    // share stays.
                    FBreakingScoreParam.Gold1 = FBreakingScoreParam.Gold / MembersCount / 2;
                    FBreakingScoreParam.Silver1 = FBreakingScoreParam.Silver / MembersCount / 2;
                    FBreakingScoreParam.Bronze1 = FBreakingScoreParam.Bronze / MembersCount / 2;
                    FBreakingScoreParam.Score1 = FBreakingScoreParam.Score / MembersCount / 2;
                }
                if (FBreakingScoreParam.Prop2 == ScoreMemberType.DataType.Average && MembersCount >= 1)
                {
                    // The Double share is the total split over the members without halving, e.g. a
                    // score of 6 with 3 members gives 2.
                    FBreakingScoreParam.Gold2 = FBreakingScoreParam.Gold / MembersCount;
                    FBreakingScoreParam.Silver2 = FBreakingScoreParam.Silver / MembersCount;
                    FBreakingScoreParam.Bronze2 = FBreakingScoreParam.Bronze / MembersCount;
                    FBreakingScoreParam.Score2 = FBreakingScoreParam.Score / MembersCount;
                }
            }
            //  创建协议单位列表
            ProtocolScoreList = new ScoreParamList();
            // Each protocol row names another delegation (OtherDelegationID) and a protocol
            // Property that is compared with Single to pick the share.
            DataTable AProtocolTable = DatabaseUtils.GetData(Connection, GameMedalIntf.DelegationBreaking.GetCommandText_ByProtocol(BreakingInfo.ID));
            for (int Index = 0; Index < AProtocolTable.Rows.Count; Index++)
            {
                int DelegationID = Convert.ToInt32(AProtocolTable.Rows[Index][GameEntryIntf.Protocol.OtherDelegationID.FieldName].ToString());
                int Property = Convert.ToInt32(AProtocolTable.Rows[Index][GameEntryIntf.Protocol.Property.FieldName].ToString());
                // 计算代表团分数
                int ProtocolDelegationIndex = ProtocolScoreList.IndexOfKey(DelegationID);
                // The first row for a delegation seeds its entry with one share and fixes its
                // ProtocolType from that row's property.
                if (ProtocolDelegationIndex == -1)
                {
                    if (Property == (int)AthleteProtocolType.DataType.Single)
                        ProtocolScoreList.Add(DelegationID, FBreakingScoreParam.Gold1, FBreakingScoreParam.Silver1, FBreakingScoreParam.Bronze1, FBreakingScoreParam.Score1, AthleteProtocolType.DataType.Single);
                    else
                        ProtocolScoreList.Add(DelegationID, FBreakingScoreParam.Gold2, FBreakingScoreParam.Silver2, FBreakingScoreParam.Bronze2, FBreakingScoreParam.Score2, AthleteProtocolType.DataType.Double);
                    // The continue means the combining rules below apply only from a delegation's
                    // second protocol row onward.
                    continue;
                }
                // AScoreParam is the element fetched for this delegation. Which branch runs
                // depends on the current row's property, not on the ProtocolType stored when the
                // entry was created.
                ScoreParam AScoreParam = ProtocolScoreList[ProtocolDelegationIndex];
                if (Property == (int)AthleteProtocolType.DataType.Single)
                {
                    switch (FBreakingScoreParam.Multi1)
                    {
                        // AddCap adds one more share per row but caps each figure at the record's
                        // total, e.g. Score1 of 4 with total 10 gives 4, 8, then 12 capped to 10.
                        case ScoreLimitType.DataType.AddCap:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold1;
                                AScoreParam.Silver += FBreakingScoreParam.Silver1;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze1;
                                AScoreParam.Score += FBreakingScoreParam.Score1;
                                // 不大于项目破纪录奖牌数上限
                                if (AScoreParam.Gold > FBreakingScoreParam.Gold)
                                    AScoreParam.Gold = FBreakingScoreParam.Gold;
                                if (AScoreParam.Silver > FBreakingScoreParam.Silver)
                                    AScoreParam.Silver = FBreakingScoreParam.Silver;
                                if (AScoreParam.Bronze > FBreakingScoreParam.Bronze)
                                    AScoreParam.Bronze = FBreakingScoreParam.Bronze;
                                if (AScoreParam.Score > FBreakingScoreParam.Score)
                                    AScoreParam.Score = FBreakingScoreParam.Score;
                                break;
                            }
                        // AddUp adds a share for every row with no cap, so three rows of 4 reach
                        // 12 even when the total is 10.
                        case ScoreLimitType.DataType.AddUp:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold1;
                                AScoreParam.Silver += FBreakingScoreParam.Silver1;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze1;
                                AScoreParam.Score += FBreakingScoreParam.Score1;
                                break;
                            }
                        // None overwrites with a single share, so repeated rows for a delegation
                        // never grow its value beyond one share.
                        case ScoreLimitType.DataType.None:
                            {
                                AScoreParam.Gold = FBreakingScoreParam.Gold1;
                                AScoreParam.Silver = FBreakingScoreParam.Silver1;
                                AScoreParam.Bronze = FBreakingScoreParam.Bronze1;
                                AScoreParam.Score = FBreakingScoreParam.Score1;
                                break;
                            }
                    }
                }
                else
                {
                    // Double rows follow the same three rules but use Multi2 and the second set of
                    // shares.
                    switch (FBreakingScoreParam.Multi2)
                    {
                        case ScoreLimitType.DataType.AddCap:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold2;
                                AScoreParam.Silver += FBreakingScoreParam.Silver2;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze2;
                                AScoreParam.Score += FBreakingScoreParam.Score2;
                                // 不大于项目破纪录奖牌数上限
                                if (AScoreParam.Gold > FBreakingScoreParam.Gold)
                                    AScoreParam.Gold = FBreakingScoreParam.Gold;
                                if (AScoreParam.Silver > FBreakingScoreParam.Silver)
                                    AScoreParam.Silver = FBreakingScoreParam.Silver;
                                if (AScoreParam.Bronze > FBreakingScoreParam.Bronze)
                                    AScoreParam.Bronze = FBreakingScoreParam.Bronze;
                                if (AScoreParam.Score > FBreakingScoreParam.Score)
                                    AScoreParam.Score = FBreakingScoreParam.Score;
                                break;
                            }
                        case ScoreLimitType.DataType.AddUp:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold2;
                                AScoreParam.Silver += FBreakingScoreParam.Silver2;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze2;
                                AScoreParam.Score += FBreakingScoreParam.Score2;
                                break;
                            }
                        case ScoreLimitType.DataType.None:
                            {
                                AScoreParam.Gold = FBreakingScoreParam.Gold2;
                                AScoreParam.Silver = FBreakingScoreParam.Silver2;
                                AScoreParam.Bronze = FBreakingScoreParam.Bronze2;
                                AScoreParam.Score = FBreakingScoreParam.Score2;
                                break;
                            }
                    }
                }
            }
            // 创建代表团列表
            DelegationScoreParam = new ScoreParam();
            // The owning delegation starts from the full totals of the breaking record before any
            // deduction.
            DelegationScoreParam.Key = BreakingInfo.DelegationID;
            DelegationScoreParam.Gold = BreakingInfo.Gold;
            DelegationScoreParam.Silver = BreakingInfo.Silver;
            DelegationScoreParam.Bronze = BreakingInfo.Bronze;
            DelegationScoreParam.Score = BreakingInfo.Score;
            // 破纪录记录直接扣协议得分（如果是当地协议单位）
            for (int Index = 0; Index < ProtocolScoreList.Count; Index++)
            {
                // Only Single entries are deducted; Double entries get their share on top, and the
                // owner keeps the full amount for them.
                if (ProtocolScoreList[Index].ProtocolType == AthleteProtocolType.DataType.Single)
                {
                    DelegationScoreParam.Gold -= ProtocolScoreList[Index].Gold;
                    DelegationScoreParam.Silver -= ProtocolScoreList[Index].Silver;
                    DelegationScoreParam.Bronze -= ProtocolScoreList[Index].Bronze;
                    DelegationScoreParam.Score -= ProtocolScoreList[Index].Score;
                    // Each figure is clamped at zero after every deduction, e.g. a score of 10
                    // with Single units holding 4 and 8 goes 10 → 6 → 0 instead of −2.
                    if (DelegationScoreParam.Gold < 0)
                        DelegationScoreParam.Gold = 0;
                    if (DelegationScoreParam.Silver < 0)
                        DelegationScoreParam.Silver = 0;
                    if (DelegationScoreParam.Bronze < 0)
                        DelegationScoreParam.Bronze = 0;
                    if (DelegationScoreParam.Score < 0)
                        DelegationScoreParam.Score = 0;
                }
            }
        }

        /// <summary>
        /// Counts BreakingMember rows for the breaking ID. A count of 0 skips the averaging,
        /// because the callers require at least one member (or more than one for counties) before
        /// dividing.
        /// </summary>
        private static int GetBreakingMemberCount(WDOleDbConnection Connection, int ABreakingID)
        {
            return Connection.GetRecordCount(GameResultIntf.BreakingMember.TableName, new string[] { GameResultIntf.BreakingMember.BreakingID.FieldName }, new object[] { ABreakingID });
        }
        #endregion 代表团破纪录（代表团集体纪录、单位纪录和集体纪录）重算奖牌

        #region 区县破纪录（代表团集体纪录、单位纪录和集体纪录）重算奖牌
        /// <summary>
        /// 重算委托对象定义的区县破纪录奖牌分
        /// </summary>
        public static object CountyBreaking_CalcByEventItemID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // As for delegations, InputParams[0] must hold a numeric event item ID.
            int FEventItemID = Convert.ToInt32(InputParams[0].ToString());
            // 1、计算前检查
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // Unlike the delegation breaking handler, this one also runs the result statistics
                // switch check, with game 0 in BusinessType2.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                GameConfigGlobal.Check_ResultStat_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                // The game is looked up from the event item and both switch checks use it; all
                // checks finish before the transaction opens.
                int FGameID = GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, FEventItemID, true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, FGameID);
                GameConfigGlobal.Check_ResultStat_Switch((WDOleDbConnection)Sender, FGameID);
            }
            // 2、计算并写结果
            ((WDOleDbConnection)Sender).BeginTransaction();
            try
            {
                // The breaking records are read inside the transaction. The clear below is called
                // with the event item ID, so it removes the county rows of the whole event item.
                DataTable ADataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender, GameResultIntf.Breaking.GetCommandText_ByEventItemID(FEventItemID));
                CountyBreaking_ClearByBreakingID((WDOleDbConnection)Sender, FEventItemID);
                for (int Index = 0; Index < ADataTable.Rows.Count; Index++)
                {
                    int BreakingID = Convert.ToInt32(ADataTable.Rows[Index][GameResultIntf.Breaking.ID.FieldName].ToString());
                    BreakingInfo FBreakingInfo = new BreakingInfo((WDOleDbConnection)Sender, BreakingID);
                    // Only breaking records whose Flag equals Yes earn county points; other
                    // records are skipped, but their old county rows are still removed by the
                    // clear.
                    if (FBreakingInfo.Flag == (int)YesOrNo.DataType.Yes)
                    {
                        ScoreParamList CountyScoreList;
                        // An exception from the county check inside this call reaches the catch
                        // below and rolls back every county row of the event item.
                        GetCountyBreakingScoreList((WDOleDbConnection)Sender, FBreakingInfo, out CountyScoreList);
                        // 保存区县得分
                        SaveCountyBreakingData((WDOleDbConnection)Sender, FBreakingInfo, CountyScoreList);
                    }
                }
                ((WDOleDbConnection)Sender).CommitTransaction();
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                throw;
            }
            return null;
        }

        /// <summary>
        /// 清除区县破纪录表
        /// </summary>
        private static void CountyBreaking_ClearByBreakingID(WDOleDbConnection Connection, int AEventItemID)
        {
            // Deletes CountyBreaking rows by EventItemID, whatever its parameter name suggests.
            DatabaseUtils.DeleteRecord(Connection, GameMedalIntf.CountyBreaking.TableName,
                GameMedalIntf.CountyBreaking.EventItemID.FieldName, AEventItemID, false);
        }

        /// <summary>
        /// Inserts one CountyBreaking row for each county in the list, keyed by the county ID and
        /// tagged with the breaking ID.
        /// </summary>
        private static void SaveCountyBreakingData(WDOleDbConnection Connection, 
            BreakingInfo BreakingInfo, ScoreParamList CountyScoreList)
        {
            for (int Index = 0; Index < CountyScoreList.Count; Index++)
            {
                // Counties whose four figures sum to zero or less get no row. Fields pair by
                // position, so BreakingType receives BreakingInfo.Property.
                if (CountyScoreList[Index].Gold + CountyScoreList[Index].Silver + CountyScoreList[Index].Bronze + CountyScoreList[Index].Score > 0)
                {
                    // 保存区县破纪录得分
                    DatabaseUtils.InsertRecord(Connection, GameMedalIntf.CountyBreaking.TableName, GameMedalIntf.CountyBreaking.ID.FieldName, new string[] {
                        GameMedalIntf.CountyBreaking.CountyID.FieldName,
                        GameMedalIntf.CountyBreaking.EventItemID.FieldName,
                        GameMedalIntf.CountyBreaking.Name.FieldName, 
                        GameMedalIntf.CountyBreaking.RecordTypeID.FieldName,
                        GameMedalIntf.CountyBreaking.BreakingType.FieldName,
                        GameMedalIntf.CountyBreaking.RecordName.FieldName, 
                        GameMedalIntf.CountyBreaking.Date.FieldName, 
                        GameMedalIntf.CountyBreaking.Gold.FieldName, 
                        GameMedalIntf.CountyBreaking.Silver.FieldName, 
                        GameMedalIntf.CountyBreaking.Bronze.FieldName, 
                        GameMedalIntf.CountyBreaking.Score.FieldName,
                        GameMedalIntf.CountyBreaking.BreakingID.FieldName}, new object[] {
                        CountyScoreList[Index].Key, 
                        BreakingInfo.EventItemID,
                        BreakingInfo.Name, 
                        BreakingInfo.RecordTypeID, 
                        BreakingInfo.Property, 
                        BreakingInfo.RecordName, 
                        BreakingInfo.Date,
                        CountyScoreList[Index].Gold,
                        CountyScoreList[Index].Silver,
                        CountyScoreList[Index].Bronze, 
                        CountyScoreList[Index].Score, 
                        BreakingInfo.ID}, true);
                }
            }
        }

        /// <summary>
        /// Builds one score entry for each county that the record's members belong to, summing or
        /// capping per member as the Multi3 setting says.
        /// </summary>
        private static void GetCountyBreakingScoreList(WDOleDbConnection Connection, 
            BreakingInfo BreakingInfo, out ScoreParamList CountyScoreList)
        {
            // The same parameter object as for delegations; counties use its third set of values
            // (Prop3, Multi3, Gold3 and so on).
            BreakingScoreParam FBreakingScoreParam = new BreakingScoreParam(Connection, 
                BreakingInfo.EventItemID, BreakingInfo.RecordTypeID, BreakingInfo.Property);
            FBreakingScoreParam.Gold = BreakingInfo.Gold;
            FBreakingScoreParam.Silver = BreakingInfo.Silver;
            FBreakingScoreParam.Bronze = BreakingInfo.Bronze;
            FBreakingScoreParam.Score = BreakingInfo.Score;

            // The averaging depends only on Prop3.
            if (FBreakingScoreParam.Prop3 == ScoreMemberType.DataType.Average)
            {
                // 计算队员数
                int MembersCount = GetBreakingMemberCount(Connection, BreakingInfo.ID);
                // 若设定给队，则重新计算每人得分，否则保持不变
                if (MembersCount > 1)
                {
                    // Averaging needs more than one member; with exactly one member the preset
                    // third shares stay. Example: a score of 6 over 3 members gives 2 per member,
                    // with no halving.
                    FBreakingScoreParam.Gold3 = FBreakingScoreParam.Gold / MembersCount;
                    FBreakingScoreParam.Silver3 = FBreakingScoreParam.Silver / MembersCount;
                    FBreakingScoreParam.Bronze3 = FBreakingScoreParam.Bronze / MembersCount;
                    FBreakingScoreParam.Score3 = FBreakingScoreParam.Score / MembersCount;
                }
            }
            //  创建区县列表
            DataTable AMemberTable = Connection.GetData(GameResultIntf.BreakingMember.GetCommandTextByID(BreakingInfo.ID));
            // Entries are keyed by county ID, so members from the same county share one entry.
            CountyScoreList = new ScoreParamList();
            for (int Index = 0; Index < AMemberTable.Rows.Count; Index++)
            {
                // Each member row gives an athlete, and the athlete's county is looked up
                // separately.
                int AthleteID = Convert.ToInt32(AMemberTable.Rows[Index][GameResultIntf.BreakingMember.AthleteID.FieldName].ToString());
                int CountyID = GetCountyIDByAthleteID(Connection, AthleteID);
                // A result of 0 (no county found) skips the athlete, and no county check runs for
                // it.
                if (CountyID > 0)
                {
                    // The check throws when the county is not within the administration's
                    // districts, and that aborts the whole event item recalculation through the
                    // caller's rollback.
                    CheckCountyID(Connection, CountyID);

                    ScoreParam AScoreParam;
                    // A new county starts at zero and then goes through the switch, so unlike the
                    // protocol list, even its first member is handled by the Multi3 rule.
                    int CountyIndex = CountyScoreList.IndexOfKey(CountyID);
                    if (CountyIndex == -1)
                        AScoreParam = CountyScoreList.Add(CountyID, 0, 0, 0, 0, AthleteProtocolType.DataType.Single);
                    else
                        AScoreParam = CountyScoreList[CountyIndex];
                    // Example with Score3 of 3, a total of 5 and two athletes from one county:
                    // AddCap gives 3 then 5, AddUp gives 6, and None stays at 3.
                    switch (FBreakingScoreParam.Multi3)
                    {
                        case ScoreLimitType.DataType.AddCap:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold3;
                                AScoreParam.Silver += FBreakingScoreParam.Silver3;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze3;
                                AScoreParam.Score += FBreakingScoreParam.Score3;
                                // 不大于项目破纪录奖牌数上限
                                if (AScoreParam.Gold > FBreakingScoreParam.Gold)
                                    AScoreParam.Gold = FBreakingScoreParam.Gold;
                                if (AScoreParam.Silver > FBreakingScoreParam.Silver)
                                    AScoreParam.Silver = FBreakingScoreParam.Silver;
                                if (AScoreParam.Bronze > FBreakingScoreParam.Bronze)
                                    AScoreParam.Bronze = FBreakingScoreParam.Bronze;
                                if (AScoreParam.Score > FBreakingScoreParam.Score)
                                    AScoreParam.Score = FBreakingScoreParam.Score;
                                break;
                            }
                        case ScoreLimitType.DataType.AddUp:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold3;
                                AScoreParam.Silver += FBreakingScoreParam.Silver3;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze3;
                                AScoreParam.Score += FBreakingScoreParam.Score3;
                                break;
                            }
                        case ScoreLimitType.DataType.None:
                            {
                                AScoreParam.Gold = FBreakingScoreParam.Gold3;
                                AScoreParam.Silver = FBreakingScoreParam.Silver3;
                                AScoreParam.Bronze = FBreakingScoreParam.Bronze3;
                                AScoreParam.Score = FBreakingScoreParam.Score3;
                                break;
                            }
                    }
                    
                }
            }
        }
        #endregion 区县破纪录（代表团集体纪录、单位纪录和集体纪录）重算奖牌

        #region 代表团赛前奖牌分操作
        /// <summary>
        /// Inserts a pre-game delegation medal row. InputParams must follow the field order: Order,
        /// DelegationID, Gold, Silver, Bronze, Score, Description.
        /// </summary>
        private static object DelegationBefore_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] FFieldNames;
            // Both branches pick the same field list; they differ only in which game the switch
            // check runs against.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                FFieldNames = new string[] {
                    GameMedalIntf.DelegationBefore.Order.FieldName,
					GameMedalIntf.DelegationBefore.DelegationID.FieldName,
					GameMedalIntf.DelegationBefore.Gold.FieldName,
					GameMedalIntf.DelegationBefore.Silver.FieldName,
					GameMedalIntf.DelegationBefore.Bronze.FieldName,
					GameMedalIntf.DelegationBefore.Score.FieldName,
					GameMedalIntf.DelegationBefore.Description.FieldName};
            }
            else
            {
                // InputParams[1] is the DelegationID, by the field order, and the game is resolved
                // from that delegation.
                int DelegationID = Convert.ToInt32(InputParams[1].ToString());
                int GameID = GameManageIntf.Delegation.GetGameIDByID((WDOleDbConnection)Sender, DelegationID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                FFieldNames = new string[] {
                    GameMedalIntf.DelegationBefore.Order.FieldName,
					GameMedalIntf.DelegationBefore.DelegationID.FieldName,
					GameMedalIntf.DelegationBefore.Gold.FieldName,
					GameMedalIntf.DelegationBefore.Silver.FieldName,
					GameMedalIntf.DelegationBefore.Bronze.FieldName,
					GameMedalIntf.DelegationBefore.Score.FieldName,
					GameMedalIntf.DelegationBefore.Description.FieldName};
            }
            // CommonImpl.Insert receives the whole InputParams, so its length has to match the
            // seven field names.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.DelegationBefore, FFieldNames, InputParams, true);
        }

        /// <summary>
        /// Updates a pre-game delegation row. InputParams[0] is the record ID used in the where
        /// clause, and the remaining values follow the field list.
        /// </summary>
        public static object DelegationBefore_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                // InputParams[2] is the DelegationID, since index 1 is Order once the ID is put
                // first; the game is resolved from that delegation.
                int ID = Convert.ToInt32(InputParams[2].ToString());
                int FGameID = GameManageIntf.Delegation.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, FGameID);
            }
            string[] FFieldNames = new string[] {
					GameMedalIntf.DelegationBefore.Order.FieldName,
                    GameMedalIntf.DelegationBefore.DelegationID.FieldName,
					GameMedalIntf.DelegationBefore.Gold.FieldName,
					GameMedalIntf.DelegationBefore.Silver.FieldName,
					GameMedalIntf.DelegationBefore.Bronze.FieldName,
					GameMedalIntf.DelegationBefore.Score.FieldName,
					GameMedalIntf.DelegationBefore.Description.FieldName};
            // The first value is split off as the where value and the rest are shifted down by
            // one, e.g. [id, order, delegation, …] becomes where = id and values = [order,
            // delegation, …].
            object WhereValue = InputParams[0];
            object[] FieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < FieldValues.Length; i++)
                FieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.DelegationBefore, FFieldNames, FieldValues, WhereValue, true);
        }

        /// <summary>
        /// Deletes a pre-game delegation row by the record ID in InputParams[0].
        /// </summary>
        public static object DelegationBefore_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int ID = Convert.ToInt32(InputParams[0].ToString());
                // Here the game is resolved from the DelegationBefore record itself, not from a
                // delegation.
                int FGameID = GameMedalIntf.DelegationBefore.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, FGameID);
            }
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.DelegationBefore, InputParams[0], true);
        }
        #endregion 代表团赛前奖牌分操作

        #region 区县奖牌分操作
        /// <summary>
        /// Inserts a county game medal row. The expected InputParams layout depends on the business
        /// type.
        /// </summary>
        private static object CountyGame_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] FFieldNames;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                // In BusinessType2 there is no GameID column, so InputParams starts with Order.
                FFieldNames = new string[]{ 
                GameMedalIntf.CountyGame.Order.FieldName,
                GameMedalIntf.CountyGame.CountyID.FieldName,
                GameMedalIntf.CountyGame.Gold.FieldName,
                GameMedalIntf.CountyGame.Silver.FieldName,
                GameMedalIntf.CountyGame.Bronze.FieldName,
                GameMedalIntf.CountyGame.Score.FieldName,
                GameMedalIntf.CountyGame.Description.FieldName};
            }
            else
            {
                // Otherwise InputParams[0] is the GameID; it is used for the switch check and is
                // also stored as the first field.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));
                FFieldNames = new string[]{ 
                GameMedalIntf.CountyGame.GameID.FieldName,
                GameMedalIntf.CountyGame.Order.FieldName,
                GameMedalIntf.CountyGame.CountyID.FieldName,
                GameMedalIntf.CountyGame.Gold.FieldName,
                GameMedalIntf.CountyGame.Silver.FieldName,
                GameMedalIntf.CountyGame.Bronze.FieldName,
                GameMedalIntf.CountyGame.Score.FieldName,
                GameMedalIntf.CountyGame.Description.FieldName};
            }
            // The whole InputParams array is passed on, so it must hold 7 values in BusinessType2
            // and 8 otherwise.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameMedalIntf.CountyGame, FFieldNames, InputParams, true);
        }

        /// <summary>
        /// Updates a county game row whose record ID is in InputParams[0]. The game for the check
        /// is read from the existing row.
        /// </summary>
        public static object CountyGame_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameMedalIntf.CountyGame.GetGameIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString())));
            // GameID is not in the update list, so an update never moves a row to another game.
            string[] FFieldNames = new string[]{
            GameMedalIntf.CountyGame.Order.FieldName,
            GameMedalIntf.CountyGame.CountyID.FieldName,
            GameMedalIntf.CountyGame.Gold.FieldName,
            GameMedalIntf.CountyGame.Silver.FieldName,
            GameMedalIntf.CountyGame.Bronze.FieldName,
            GameMedalIntf.CountyGame.Score.FieldName,
            GameMedalIntf.CountyGame.Description.FieldName};
            // The same split as the other updates: the ID is taken out as the where value and the
            // seven values after it are the new field values.
            object WhereValue = InputParams[0];
            object[] FieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < FieldValues.Length; i++)
                FieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.CountyGame, FFieldNames, FieldValues, WhereValue, true);
        }

        /// <summary>
        /// Deletes a county game row by its ID in InputParams[0], after checking the game the row
        /// belongs to.
        /// </summary>
        public static object CountyGame_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameMedalIntf.CountyGame.GetGameIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString())));
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameMedalIntf.CountyGame, 
                InputParams[0], true);
        }
        #endregion 区县奖牌分操作

        #region 代表团奖牌分操作
        /// <summary>
        /// Inserts a delegation game medal row with the same seven-field layout as the pre-game
        /// table; InputParams[1] is the DelegationID.
        /// </summary>
        private static object DelegationGame_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int DelegationID = Convert.ToInt32(InputParams[1].ToString());
                int GameID = GameManageIntf.Delegation.GetGameIDByID((WDOleDbConnection)Sender, DelegationID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            }
            string[] FFieldNames = new string[] {
                    GameMedalIntf.DelegationGame.Order.FieldName,
                    GameMedalIntf.DelegationGame.DelegationID.FieldName,
                    GameMedalIntf.DelegationGame.Gold.FieldName,
                    GameMedalIntf.DelegationGame.Silver.FieldName,
                    GameMedalIntf.DelegationGame.Bronze.FieldName,
                    GameMedalIntf.DelegationGame.Score.FieldName,
                    GameMedalIntf.DelegationGame.Description.FieldName};
            // Once the check passes, the insert goes straight to CommonImpl with InputParams
            // unchanged.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.DelegationGame, FFieldNames, InputParams, true);
        }

        /// <summary>
        /// Updates a delegation game row by InputParams[0]. InputParams[2], the new DelegationID,
        /// selects the game for the check.
        /// </summary>
        public static object DelegationGame_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int ID = Convert.ToInt32(InputParams[2].ToString());
                int FGameID = GameManageIntf.Delegation.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, FGameID);
            }
            string[] FFieldNames = new string[] {
                    GameMedalIntf.DelegationGame.Order.FieldName,
                    GameMedalIntf.DelegationGame.DelegationID.FieldName,
                    GameMedalIntf.DelegationGame.Gold.FieldName,
                    GameMedalIntf.DelegationGame.Silver.FieldName,
                    GameMedalIntf.DelegationGame.Bronze.FieldName,
                    GameMedalIntf.DelegationGame.Score.FieldName,
                    GameMedalIntf.DelegationGame.Description.FieldName};
            // The record ID is split off as in the other update handlers; the values after it must
            // line up with the seven field names.
            object WhereValue = InputParams[0];
            object[] FieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < FieldValues.Length; i++)
                FieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.DelegationGame, FFieldNames, FieldValues, WhereValue, true);
        }

        /// <summary>
        /// Deletes a delegation game row. The game is resolved from the stored record through its
        /// ID in InputParams[0].
        /// </summary>
        public static object DelegationGame_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int ID = Convert.ToInt32(InputParams[0].ToString());
                int FGameID = GameMedalIntf.DelegationGame.GetGameIDByID((WDOleDbConnection)Sender, ID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, FGameID);
            }
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.DelegationGame, InputParams[0], true);
        }
        #endregion 代表团奖牌分操作

        #region 代表团排名（金牌榜、奖牌榜、积分榜）奖牌分操作
        /// <summary>
        /// 重算委托对象定义的代表团排名奖牌分
        /// </summary>
        public static object DelegationRanking_CalcByEventItemID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Like the breaking handlers, this one takes a numeric event item ID in
            // InputParams[0]; it runs both the game and the result statistics checks.
            int EventItemID = Convert.ToInt32(InputParams[0].ToString());
            // 1、计算前检查
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                GameConfigGlobal.Check_ResultStat_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                int FGameID = GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, EventItemID, true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, FGameID);
                GameConfigGlobal.Check_ResultStat_Switch((WDOleDbConnection)Sender, FGameID);
            }
            // The ranking rows are read before the transaction starts; only the clear and the
            // inserts run inside it.
            DataTable ADataTable = ((WDOleDbConnection)Sender).GetData(GameResultIntf.Ranking.GetCommandText_ByEventItemID(EventItemID));
            // 2、计算并写结果
            ((WDOleDbConnection)Sender).BeginTransaction();
            try
            {
                // Removes the old DelegationRanking rows of the event item so the inserts below
                // replace them rather than add to them.
                DelegationRanking_ClearByEventItemID((WDOleDbConnection)Sender, EventItemID);
                for (int Index = 0; Index < ADataTable.Rows.Count; Index++)
                {
                    int RankID = Convert.ToInt32(ADataTable.Rows[Index][GameResultIntf.Ranking.ID.FieldName].ToString());
                    // RankingInfo loads the ranking's owner delegation, rank, name, date and medal
                    // totals.
                    RankingInfo FRankingInfo = new RankingInfo((WDOleDbConnection)Sender, RankID);
                    // 计算项目排名得分
                    ScoreParam DelegationScoreParam;
                    ScoreParamList ProtocolScoreList;
                    // The same split into owner delegation and protocol units as for
                    // record-breaking, but with ranking parameters.
                    GetDelegationRankScore((WDOleDbConnection)Sender, FRankingInfo, out DelegationScoreParam, out ProtocolScoreList);
                    // 保存代表团得分
                    SaveDelegationRankingData((WDOleDbConnection)Sender, FRankingInfo, DelegationScoreParam, ProtocolScoreList);
                }
                ((WDOleDbConnection)Sender).CommitTransaction();
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                throw;
            }
            return null;
        }

        /// <summary>
        /// 清除原有的排名成绩得分
        /// </summary>
        private static void DelegationRanking_ClearByEventItemID(WDOleDbConnection Connection, int AEventItemID)
        {
            // Uses the array form of DeleteRecord, with one field and one value, matching rows by
            // EventItemID.
            DatabaseUtils.DeleteRecord(Connection, GameMedalIntf.DelegationRanking.TableName,
                new string[] { GameMedalIntf.DelegationRanking.EventItemID.FieldName }, new object[] { AEventItemID }, false);
        }

        /// <summary>
        /// Shares a ranking's medals between its delegation and that delegation's protocol units.
        /// The shares, the combining and the Single-only deduction follow the same rules as the
        /// breaking calculation.
        /// </summary>
        private static void GetDelegationRankScore(WDOleDbConnection Connection, RankingInfo RankingInfo,
            out ScoreParam DelegationScoreParam, out ScoreParamList ProtocolScoreList)
        {
            // The parameters come from GameResultImpl by ranking ID, not from a constructor; only
            // the four totals are then overwritten from the ranking record.
            RankingScoreParam FBreakingScoreParam = GameResultImpl.GetRankScoreParamsByRankingID(Connection, RankingInfo.ID);
            FBreakingScoreParam.Gold = RankingInfo.Gold;
            FBreakingScoreParam.Silver = RankingInfo.Silver;
            FBreakingScoreParam.Bronze = RankingInfo.Bronze;
            FBreakingScoreParam.Score = RankingInfo.Score;
            
            if (FBreakingScoreParam.Prop1 == ScoreMemberType.DataType.Average ||
                FBreakingScoreParam.Prop2 == ScoreMemberType.DataType.Average)
            {
                // 计算队员数
                int MembersCount = GetRankingMemberCount(Connection, RankingInfo.ID);
                // 若设定给队，则重新计算每人得分，否则保持不变
                if (FBreakingScoreParam.Prop1 == ScoreMemberType.DataType.Average && MembersCount >= 1)
                {
                    // Averaging uses RankingMember rows, e.g. a score of 6 with 3 members gives a
                    // Single share of 1 and a Double share of 2.
                    FBreakingScoreParam.Gold1 = FBreakingScoreParam.Gold / MembersCount / 2;
                    FBreakingScoreParam.Silver1 = FBreakingScoreParam.Silver / MembersCount / 2;
                    FBreakingScoreParam.Bronze1 = FBreakingScoreParam.Bronze / MembersCount / 2;
                    FBreakingScoreParam.Score1 = FBreakingScoreParam.Score / MembersCount / 2;
                }
                if (FBreakingScoreParam.Prop2 == ScoreMemberType.DataType.Average && MembersCount >= 1)
                {
                    FBreakingScoreParam.Gold2 = FBreakingScoreParam.Gold / MembersCount;
                    FBreakingScoreParam.Silver2 = FBreakingScoreParam.Silver / MembersCount;
                    FBreakingScoreParam.Bronze2 = FBreakingScoreParam.Bronze / MembersCount;
                    FBreakingScoreParam.Score2 = FBreakingScoreParam.Score / MembersCount;
                }
            }
            //  创建协议单位列表
            ProtocolScoreList = new ScoreParamList();
            // Protocol rows are read for the ranking ID; each gives the other delegation and the
            // Single or Double property.
            DataTable AProtocolTable = DatabaseUtils.GetData(Connection, GameMedalIntf.DelegationRanking.GetCommandText_ByProtocol(RankingInfo.ID));
            for (int Index = 0; Index < AProtocolTable.Rows.Count; Index++)
            {
                int DelegationID = Convert.ToInt32(AProtocolTable.Rows[Index][GameEntryIntf.Protocol.OtherDelegationID.FieldName].ToString());
                int Property = Convert.ToInt32(AProtocolTable.Rows[Index][GameEntryIntf.Protocol.Property.FieldName].ToString());
                // 计算代表团分数
                int ProtocolDelegationIndex = ProtocolScoreList.IndexOfKey(DelegationID);
                // A delegation seen for the first time gets one share of the type named by this
                // row; the combining rules apply only to later rows.
                if (ProtocolDelegationIndex == -1)
                {
                    if (Property == (int)AthleteProtocolType.DataType.Single)
                        ProtocolScoreList.Add(DelegationID, FBreakingScoreParam.Gold1, FBreakingScoreParam.Silver1, FBreakingScoreParam.Bronze1, FBreakingScoreParam.Score1, AthleteProtocolType.DataType.Single);
                    else
                        ProtocolScoreList.Add(DelegationID, FBreakingScoreParam.Gold2, FBreakingScoreParam.Silver2, FBreakingScoreParam.Bronze2, FBreakingScoreParam.Score2, AthleteProtocolType.DataType.Double);
                    continue;
                }
                ScoreParam AScoreParam = ProtocolScoreList[ProtocolDelegationIndex];
                // The current row's property chooses between Multi1 and Multi2, whatever type the
                // entry was first created with.
                if (Property == (int)AthleteProtocolType.DataType.Single)
                {
                    switch (FBreakingScoreParam.Multi1)
                    {
                        // AddCap caps each figure at the ranking's total, e.g. Score1 of 4 with
                        // total 10 gives 4, 8, then 10.
                        case ScoreLimitType.DataType.AddCap:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold1;
                                AScoreParam.Silver += FBreakingScoreParam.Silver1;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze1;
                                AScoreParam.Score += FBreakingScoreParam.Score1;
                                // 不大于项目排名奖牌数上限
                                if (AScoreParam.Gold > FBreakingScoreParam.Gold)
                                    AScoreParam.Gold = FBreakingScoreParam.Gold;
                                if (AScoreParam.Silver > FBreakingScoreParam.Silver)
                                    AScoreParam.Silver = FBreakingScoreParam.Silver;
                                if (AScoreParam.Bronze > FBreakingScoreParam.Bronze)
                                    AScoreParam.Bronze = FBreakingScoreParam.Bronze;
                                if (AScoreParam.Score > FBreakingScoreParam.Score)
                                    AScoreParam.Score = FBreakingScoreParam.Score;
                                break;
                            }
                        // AddUp accumulates with no cap.
                        case ScoreLimitType.DataType.AddUp:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold1;
                                AScoreParam.Silver += FBreakingScoreParam.Silver1;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze1;
                                AScoreParam.Score += FBreakingScoreParam.Score1;
                                break;
                            }
                        // None keeps a single share, however many rows repeat the delegation.
                        case ScoreLimitType.DataType.None:
                            {
                                AScoreParam.Gold = FBreakingScoreParam.Gold1;
                                AScoreParam.Silver = FBreakingScoreParam.Silver1;
                                AScoreParam.Bronze = FBreakingScoreParam.Bronze1;
                                AScoreParam.Score = FBreakingScoreParam.Score1;
                                break;
                            }
                    }
                }
                else
                {
                    switch (FBreakingScoreParam.Multi2)
                    {
                        case ScoreLimitType.DataType.AddCap:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold2;
                                AScoreParam.Silver += FBreakingScoreParam.Silver2;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze2;
                                AScoreParam.Score += FBreakingScoreParam.Score2;
                                // 不大于项目排名奖牌数上限
                                if (AScoreParam.Gold > FBreakingScoreParam.Gold)
                                    AScoreParam.Gold = FBreakingScoreParam.Gold;
                                if (AScoreParam.Silver > FBreakingScoreParam.Silver)
                                    AScoreParam.Silver = FBreakingScoreParam.Silver;
                                if (AScoreParam.Bronze > FBreakingScoreParam.Bronze)
                                    AScoreParam.Bronze = FBreakingScoreParam.Bronze;
                                if (AScoreParam.Score > FBreakingScoreParam.Score)
                                    AScoreParam.Score = FBreakingScoreParam.Score;
                                break;
                            }
                        case ScoreLimitType.DataType.AddUp:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold2;
                                AScoreParam.Silver += FBreakingScoreParam.Silver2;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze2;
                                AScoreParam.Score += FBreakingScoreParam.Score2;
                                break;
                            }
                        case ScoreLimitType.DataType.None:
                            {
                                AScoreParam.Gold = FBreakingScoreParam.Gold2;
                                AScoreParam.Silver = FBreakingScoreParam.Silver2;
                                AScoreParam.Bronze = FBreakingScoreParam.Bronze2;
                                AScoreParam.Score = FBreakingScoreParam.Score2;
                                break;
                            }
                    }
                }
            }
            // 创建代表团列表
            DelegationScoreParam = new ScoreParam();
            // The owner starts from the ranking's full totals.
            DelegationScoreParam.Key = RankingInfo.DelegationID;
            DelegationScoreParam.Gold = RankingInfo.Gold;
            DelegationScoreParam.Silver = RankingInfo.Silver;
            DelegationScoreParam.Bronze = RankingInfo.Bronze;
            DelegationScoreParam.Score = RankingInfo.Score;
            // 排名记录直接扣协议得分（如果是当地协议单位）
            for (int Index = 0; Index < ProtocolScoreList.Count; Index++)
            {
                // Only Single units are deducted, with a clamp at zero after each step, e.g. a
                // score of 5 minus a Single unit's 2 leaves 3.
                if (ProtocolScoreList[Index].ProtocolType == AthleteProtocolType.DataType.Single)
                {
                    DelegationScoreParam.Gold -= ProtocolScoreList[Index].Gold;
                    DelegationScoreParam.Silver -= ProtocolScoreList[Index].Silver;
                    DelegationScoreParam.Bronze -= ProtocolScoreList[Index].Bronze;
                    DelegationScoreParam.Score -= ProtocolScoreList[Index].Score;
                    if (DelegationScoreParam.Gold < 0)
                        DelegationScoreParam.Gold = 0;
                    if (DelegationScoreParam.Silver < 0)
                        DelegationScoreParam.Silver = 0;
                    if (DelegationScoreParam.Bronze < 0)
                        DelegationScoreParam.Bronze = 0;
                    if (DelegationScoreParam.Score < 0)
                        DelegationScoreParam.Score = 0;
                }
            }
        }

        /// <summary>
        /// Public, unlike the breaking save. It writes the owner's row tagged Delegation and one
        /// row per protocol unit tagged Unit or FriendUnit, each only when its four figures sum
        /// above zero.
        /// </summary>
        public static void SaveDelegationRankingData(WDOleDbConnection Connection, RankingInfo RankingInfo,
            ScoreParam DelegationScoreParam, ScoreParamList ProtocolScoreList)
        {
            if (DelegationScoreParam.Gold + DelegationScoreParam.Silver + DelegationScoreParam.Bronze + DelegationScoreParam.Score > 0)
            {
                // 保存代表团分数
                DatabaseUtils.InsertRecord(Connection, GameMedalIntf.DelegationRanking.TableName, GameMedalIntf.DelegationRanking.ID.FieldName,
                    new string[] { GameMedalIntf.DelegationRanking.EventItemID.FieldName, GameMedalIntf.DelegationRanking.DelegationID.FieldName,
                        GameMedalIntf.DelegationRanking.Name.FieldName, GameMedalIntf.DelegationRanking.Rank.FieldName, GameMedalIntf.DelegationRanking.Property.FieldName, 
                        GameMedalIntf.DelegationRanking.Date.FieldName, GameMedalIntf.DelegationRanking.Gold.FieldName, GameMedalIntf.DelegationRanking.Silver.FieldName, 
                        GameMedalIntf.DelegationRanking.Bronze.FieldName, GameMedalIntf.DelegationRanking.Score.FieldName,
                        GameMedalIntf.DelegationRanking.RankingID.FieldName},
                    new object[] { RankingInfo.EventItemID, DelegationScoreParam.Key, RankingInfo.Name, RankingInfo.Rank, ScoreSourceType.DataType.Delegation, RankingInfo.Date, DelegationScoreParam.Gold, DelegationScoreParam.Silver, 
                        DelegationScoreParam.Bronze, DelegationScoreParam.Score, RankingInfo.ID }, true);
            }

            // 保存协议单位得分
            for (int Index = 0; Index < ProtocolScoreList.Count; Index++)
            {
                // The Double protocol type maps to FriendUnit and anything else to Unit, as in the
                // breaking save.
                ScoreSourceType.DataType ItemProtocolType = ScoreSourceType.DataType.Unit;
                if (ProtocolScoreList[Index].ProtocolType == AthleteProtocolType.DataType.Double)
                    ItemProtocolType = ScoreSourceType.DataType.FriendUnit;
                if (ProtocolScoreList[Index].Gold + ProtocolScoreList[Index].Silver + ProtocolScoreList[Index].Bronze + ProtocolScoreList[Index].Score > 0)
                {
                    // The columns match the delegation row's, with Rank in place of the record
                    // columns and the source type in Property.
                    DatabaseUtils.InsertRecord(Connection, GameMedalIntf.DelegationRanking.TableName, GameMedalIntf.DelegationRanking.ID.FieldName,
                        new string[] { GameMedalIntf.DelegationRanking.EventItemID.FieldName, GameMedalIntf.DelegationRanking.DelegationID.FieldName,
                        GameMedalIntf.DelegationRanking.Name.FieldName, GameMedalIntf.DelegationRanking.Rank.FieldName, GameMedalIntf.DelegationRanking.Property.FieldName, 
                        GameMedalIntf.DelegationRanking.Date.FieldName, GameMedalIntf.DelegationRanking.Gold.FieldName, GameMedalIntf.DelegationRanking.Silver.FieldName, 
                        GameMedalIntf.DelegationRanking.Bronze.FieldName, GameMedalIntf.DelegationRanking.Score.FieldName,
                        GameMedalIntf.DelegationRanking.RankingID.FieldName},
                        new object[] { RankingInfo.EventItemID, ProtocolScoreList[Index].Key, RankingInfo.Name, RankingInfo.Rank, ItemProtocolType, RankingInfo.Date, ProtocolScoreList[Index].Gold, ProtocolScoreList[Index].Silver, 
                        ProtocolScoreList[Index].Bronze, ProtocolScoreList[Index].Score, RankingInfo.ID }, true);
                }
            }
        }

        /// <summary>
        /// Counts RankingMember rows for the ranking; the callers divide only when the count passes
        /// their minimum.
        /// </summary>
        private static int GetRankingMemberCount(WDOleDbConnection Connection, int ARankID)
        {
            return Connection.GetRecordCount(GameResultIntf.RankingMember.TableName, 
                new string[] { GameResultIntf.RankingMember.RankingID.FieldName }, new object[] { ARankID });
        }
        #endregion 代表团排名（金牌榜、奖牌榜、积分榜）奖牌分操作

        #region 区县排名（金牌榜、奖牌榜、积分榜）奖牌分操作
        /// <summary>
        /// 重算委托对象定义的区县排名奖牌分
        /// </summary>
        public static object CountyRanking_CalcByEventItemID(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            // Only the game switch is checked here, not the result statistics switch.
            int EventItemID = Convert.ToInt32(InputParams[0].ToString());
            // 1、计算前检查
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int FGameID = GameManageIntf.EventItem.GetGameIDByID((WDOleDbConnection)Sender, EventItemID, true);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, FGameID);
            }
            // 2、计算并写结果
            ((WDOleDbConnection)Sender).BeginTransaction();
            try
            {
                // In this handler the clear runs before the read, and both run inside the
                // transaction.
                CountyRanking_ClearByEventItemID((WDOleDbConnection)Sender, EventItemID);
                DataTable ADataTable = DatabaseUtils.GetData((WDOleDbConnection)Sender, GameResultIntf.Ranking.GetCommandText_ByEventItemID(EventItemID));
                for (int Index = 0; Index < ADataTable.Rows.Count; Index++)
                {
                    int RankID = Convert.ToInt32(ADataTable.Rows[Index][GameResultIntf.Ranking.ID.FieldName].ToString());
                    // Every ranking is processed; there is no flag filter as there is in the
                    // county breaking handler.
                    RankingInfo FRankingInfo = new RankingInfo((WDOleDbConnection)Sender, RankID);
                    // 计算项目排名得分
                    ScoreParamList CountyScoreList;
                    // A county outside the administration's districts makes this call throw, and
                    // the whole event item is rolled back.
                    GetCountyRankingScoreList((WDOleDbConnection)Sender, FRankingInfo, out CountyScoreList);
                    // 保存区县得分
                    SaveCountyRankingData((WDOleDbConnection)Sender, FRankingInfo, CountyScoreList);
                }
                ((WDOleDbConnection)Sender).CommitTransaction();
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                throw;
            }
            return null;
        }

        /// <summary>
        /// 清除原有的排名成绩得分
        /// </summary>
        private static void CountyRanking_ClearByEventItemID(WDOleDbConnection Connection, int AEventItemID)
        {
            // Removes CountyRanking rows by event item so that reruns replace them.
            DatabaseUtils.DeleteRecord(Connection, GameMedalIntf.CountyRanking.TableName, 
                GameMedalIntf.CountyRanking.EventItemID.FieldName, AEventItemID, false);
        }

        /// <summary>
        /// Builds per-county shares of a ranking from its members' counties, using the third set of
        /// parameters.
        /// </summary>
        private static void GetCountyRankingScoreList(WDOleDbConnection Connection,
            RankingInfo RankingInfo, out ScoreParamList CountyScoreList)
        {
            // Unlike the delegation ranking path, the parameters are built from the event item and
            // rank rather than looked up by ranking ID.
            RankingScoreParam FBreakingScoreParam = new RankingScoreParam(Connection, RankingInfo.EventItemID, RankingInfo.Rank);
            FBreakingScoreParam.Gold = RankingInfo.Gold;
            FBreakingScoreParam.Silver = RankingInfo.Silver;
            FBreakingScoreParam.Bronze = RankingInfo.Bronze;
            FBreakingScoreParam.Score = RankingInfo.Score;

            // Averaging depends only on Prop3 and needs more than one member, e.g. a score of 9
            // over 3 members gives 3 each.
            if (FBreakingScoreParam.Prop3 == ScoreMemberType.DataType.Average)
            {
                // 计算队员数
                int MembersCount = GetRankingMemberCount(Connection, RankingInfo.ID);
                // 若设定给队，则重新计算每人得分，否则保持不变
                if (MembersCount > 1)
                {
                    FBreakingScoreParam.Gold3 = FBreakingScoreParam.Gold / MembersCount;
                    FBreakingScoreParam.Silver3 = FBreakingScoreParam.Silver / MembersCount;
                    FBreakingScoreParam.Bronze3 = FBreakingScoreParam.Bronze / MembersCount;
                    FBreakingScoreParam.Score3 = FBreakingScoreParam.Score / MembersCount;
                }
            }
            //  创建区县列表
            DataTable AMemberTable = Connection.GetData(GameResultIntf.RankingMember.GetCommandTextByID(RankingInfo.ID));
            // Keyed by county ID; members without a county (ID 0) are skipped, and every other
            // county is checked against the administration before it is scored.
            CountyScoreList = new ScoreParamList();
            for (int Index = 0; Index < AMemberTable.Rows.Count; Index++)
            {
                int AthleteID = Convert.ToInt32(AMemberTable.Rows[Index][GameResultIntf.RankingMember.AthleteID.FieldName].ToString());
                int CountyID = GetCountyIDByAthleteID(Connection, AthleteID);
                if (CountyID > 0)
                {
                    CheckCountyID(Connection, CountyID);

                    ScoreParam AScoreParam;
                    // New counties start at zero, so every member, the first one included, goes
                    // through the Multi3 rule.
                    int CountyIndex = CountyScoreList.IndexOfKey(CountyID);
                    if (CountyIndex == -1)
                        AScoreParam = CountyScoreList.Add(CountyID, 0, 0, 0, 0, AthleteProtocolType.DataType.Single);
                    else
                        AScoreParam = CountyScoreList[CountyIndex];
                    // With Score3 of 3, a total of 5 and two members from one county: AddCap gives
                    // 5, AddUp gives 6, None gives 3.
                    switch (FBreakingScoreParam.Multi3)
                    {
                        case ScoreLimitType.DataType.AddCap:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold3;
                                AScoreParam.Silver += FBreakingScoreParam.Silver3;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze3;
                                AScoreParam.Score += FBreakingScoreParam.Score3;
                                // 不大于项目排名奖牌数上限
                                if (AScoreParam.Gold > FBreakingScoreParam.Gold)
                                    AScoreParam.Gold = FBreakingScoreParam.Gold;
                                if (AScoreParam.Silver > FBreakingScoreParam.Silver)
                                    AScoreParam.Silver = FBreakingScoreParam.Silver;
                                if (AScoreParam.Bronze > FBreakingScoreParam.Bronze)
                                    AScoreParam.Bronze = FBreakingScoreParam.Bronze;
                                if (AScoreParam.Score > FBreakingScoreParam.Score)
                                    AScoreParam.Score = FBreakingScoreParam.Score;
                                break;
                            }
                        case ScoreLimitType.DataType.AddUp:
                            {
                                AScoreParam.Gold += FBreakingScoreParam.Gold3;
                                AScoreParam.Silver += FBreakingScoreParam.Silver3;
                                AScoreParam.Bronze += FBreakingScoreParam.Bronze3;
                                AScoreParam.Score += FBreakingScoreParam.Score3;
                                break;
                            }
                        case ScoreLimitType.DataType.None:
                            {
                                AScoreParam.Gold = FBreakingScoreParam.Gold3;
                                AScoreParam.Silver = FBreakingScoreParam.Silver3;
                                AScoreParam.Bronze = FBreakingScoreParam.Bronze3;
                                AScoreParam.Score = FBreakingScoreParam.Score3;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one CountyRanking row for each county whose four figures sum above zero, tagged
        /// with the ranking ID and rank.
        /// </summary>
        private static void SaveCountyRankingData(WDOleDbConnection Connection, RankingInfo RankingInfo, ScoreParamList CountyScoreList)
        {
            for (int Index = 0; Index < CountyScoreList.Count; Index++)
            {
                if (CountyScoreList[Index].Gold + CountyScoreList[Index].Silver + CountyScoreList[Index].Bronze + CountyScoreList[Index].Score > 0)
                {
                    DatabaseUtils.InsertRecord(Connection, GameMedalIntf.CountyRanking.TableName, GameMedalIntf.CountyRanking.ID.FieldName,
                        new string[] { GameMedalIntf.CountyRanking.EventItemID.FieldName, GameMedalIntf.CountyRanking.CountyID.FieldName,
                        GameMedalIntf.CountyRanking.Name.FieldName, GameMedalIntf.CountyRanking.Rank.FieldName,  
                        GameMedalIntf.CountyRanking.Date.FieldName, GameMedalIntf.CountyRanking.Gold.FieldName, GameMedalIntf.CountyRanking.Silver.FieldName, 
                        GameMedalIntf.CountyRanking.Bronze.FieldName, GameMedalIntf.CountyRanking.Score.FieldName,
                        GameMedalIntf.CountyRanking.RankingID.FieldName},
                        new object[] { RankingInfo.EventItemID, CountyScoreList[Index].Key, RankingInfo.Name, RankingInfo.Rank, RankingInfo.Date, CountyScoreList[Index].Gold, CountyScoreList[Index].Silver, 
                        CountyScoreList[Index].Bronze, CountyScoreList[Index].Score, RankingInfo.ID }, true);
                }
            }
        }
        #endregion 区县排名（金牌榜、奖牌榜、积分榜）奖牌分操作

        #region 委托对象注册
        /// <summary>
        /// Registers the handlers under their own method names. Private handlers such as the
        /// inserts become callable only through this table, so a name left out here is never
        /// reached.
        /// </summary>
        public static void Register()
        {
            // 代表团排名
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationRanking_CalcByEventItemID", new WebMethodExecuteEventHandler(DelegationRanking_CalcByEventItemID));
            // 代表团破纪录
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationBreaking_CalcByEventItemID", new WebMethodExecuteEventHandler(DelegationBreaking_CalcByEventItemID));
            // 代表团赛前奖牌分
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationBefore_Insert", new WebMethodExecuteEventHandler(DelegationBefore_Insert));
            // The update and delete handlers are registered next to their insert, under names that
            // must match what callers send.
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationBefore_Update", new WebMethodExecuteEventHandler(DelegationBefore_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationBefore_Delete", new WebMethodExecuteEventHandler(DelegationBefore_Delete));
            // 代表团奖牌分
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationGame_Insert", new WebMethodExecuteEventHandler(DelegationGame_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationGame_Update", new WebMethodExecuteEventHandler(DelegationGame_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("DelegationGame_Delete", new WebMethodExecuteEventHandler(DelegationGame_Delete));
            // 区县排名
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyRanking_CalcByEventItemID", new WebMethodExecuteEventHandler(CountyRanking_CalcByEventItemID));
            // 区县破纪录
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyBreaking_CalcByEventItemID", new WebMethodExecuteEventHandler(CountyBreaking_CalcByEventItemID));
            // 区县赛前奖牌分
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyBefore_Insert", new WebMethodExecuteEventHandler(CountyBefore_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyBefore_Update", new WebMethodExecuteEventHandler(CountyBefore_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyBefore_Delete", new WebMethodExecuteEventHandler(CountyBefore_Delete));
            // 区县奖牌分
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyGame_Insert", new WebMethodExecuteEventHandler(CountyGame_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyGame_Update", new WebMethodExecuteEventHandler(CountyGame_Update));
            DatabaseServer.WebMethodEvents.RegisterMethod("CountyGame_Delete", new WebMethodExecuteEventHandler(CountyGame_Delete));
        }
        #endregion 委托对象注册

        #region 构造排序字段
        /// <summary>
        /// Builds a fixed-width text key so that sorting strings follows the numeric order for
        /// non-negative values. Null or unconvertible input counts as 0.
        /// </summary>
        private static object GetScoreSortResult(object AScore)
        {
            float AllScore = 0;
            if (!ReferenceEquals(AScore, null))
                AllScore = ConvertTool.TryToSingle(AScore, 0);
            // Four decimals and left zero padding to 20 characters, e.g. 12.5 → "12.5000" →
            // "0000000000000012.5000".
            return AllScore.ToString("0.0000").PadLeft(20, '0');
        }

        /// <summary>
        /// Sorts by the total medal count; gold, silver and bronze are added together before
        /// formatting.
        /// </summary>
        private static string GetMedalSortResult(object AGold, object ASilver, object ABronze)
        {
            float Gold = 0, Silver = 0, Bronze = 0;
            if (!ReferenceEquals(AGold, null))
                Gold = ConvertTool.TryToSingle(AGold, 0);
            if (!ReferenceEquals(ASilver, null))
                Silver = ConvertTool.TryToSingle(ASilver, 0);
            if (!ReferenceEquals(ABronze, null))
                Bronze = ConvertTool.TryToSingle(ABronze, 0);
            // E.g. 2 + 1 + 3 = 6 → "0000000000000006.0000".
            return (Gold + Silver + Bronze).ToString("0.0000").PadLeft(20, '0');
        }

        /// <summary>
        /// Builds a key that orders by gold, then silver, then bronze, by joining three fixed-width
        /// 20-character fields into 60 characters.
        /// </summary>
        private static string GetGoldSortResult(object AGold, object ASilver, object ABronze)
        {
            float Gold = 0, Silver = 0, Bronze = 0;
            if (!ReferenceEquals(AGold, null))
                Gold = ConvertTool.TryToSingle(AGold, 0);
            if (!ReferenceEquals(ASilver, null))
                Silver = ConvertTool.TryToSingle(ASilver, 0);
            if (!ReferenceEquals(ABronze, null))
                Bronze = ConvertTool.TryToSingle(ABronze, 0);
            string ShowGold = Gold.ToString("0.0000").PadLeft(20, '0');
            string ShowSilver = Silver.ToString("0.0000").PadLeft(20, '0');
            string ShowBronze = Bronze.ToString("0.0000").PadLeft(20, '0');
            // E.g. gold 2, silver 1, bronze 0 gives "0000000000000002.0000" +
            // "0000000000000001.0000" + "0000000000000000.0000", so any extra gold outranks any
            // silver.
            return ShowGold + ShowSilver + ShowBronze;
        }
        #endregion 构造排序字段


        #region 公共信息方法
        /// <summary>
        /// Reads the athlete's CountyID. A null result becomes 0, which the callers treat as no
        /// county.
        /// </summary>
        private static int GetCountyIDByAthleteID(WDOleDbConnection Connection, int AAthleteID)
        {
            object AValue = Connection.GetFieldValue(GameEntryIntf.Athlete.TableName, GameEntryIntf.Athlete.CountyID.FieldName,
                GameEntryIntf.Athlete.ID.FieldName, AAthleteID);
            if (ReferenceEquals(AValue, null))
                return 0;
            return Convert.ToInt32(AValue.ToString());
        }


        /// <summary>
        /// Throws unless the county is among the districts that belong to the current
        /// administration organisation.
        /// </summary>
        private static void CheckCountyID(WDOleDbConnection Connection, int ACountyID)
        {
            // The organisation's level and code pick which districts count; the query for them is
            // built by SecurityIntf.
            OrgInfo FOrgInfo = SecurityIntf.Org.GetAdministrationInfo(Connection);
            string ASQLString = SecurityIntf.District.GetCommandTextByCounty(FOrgInfo.Level, FOrgInfo.Code);
            // The district query is wrapped as a subquery and filtered to the one county ID, so
            // any row at all means the county is accepted.
            ASQLString = " select " + SecurityIntf.District.ID.FieldName + " from ( " + ASQLString + " )  where " + SecurityIntf.District.ID.FieldName + " = " + ACountyID;
            DataTable ATable = Connection.GetData(ASQLString);
            // A null table and an empty table are treated alike, as a county outside the
            // administration.
            if (ReferenceEquals(ATable, null) || ATable.Rows.Count == 0)
            {
                // The county's name is read only to build the message; the thrown exception ends
                // the caller's loop and triggers its rollback.
                string AName = Convert.ToString(Connection.GetFieldValue(SecurityIntf.District.TableName, SecurityIntf.District.Name.FieldName, SecurityIntf.District.ID.FieldName, ACountyID));
                throw new Exception(string.Format("区县[{0}]不是代表区县!", AName));
            }
        }
        #endregion 公共信息方法

        #region 区县赛前奖牌分操作
        /// <summary>
        /// Inserts a pre-game county medal row. In BusinessType2 InputParams starts with Order;
        /// otherwise it starts with the GameID.
        /// </summary>
        private static object CountyBefore_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] FFieldNames;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                FFieldNames = new string[] {
                    GameMedalIntf.CountyBefore.Order.FieldName,
					GameMedalIntf.CountyBefore.CountyID.FieldName,
					GameMedalIntf.CountyBefore.Gold.FieldName,
					GameMedalIntf.CountyBefore.Silver.FieldName,
					GameMedalIntf.CountyBefore.Bronze.FieldName,
					GameMedalIntf.CountyBefore.Score.FieldName,
					GameMedalIntf.CountyBefore.Description.FieldName};
            }
            else
            {
                // InputParams[0] is the GameID; it is used for the switch check and is also stored
                // as the first field.
                int GameID = System.Convert.ToInt32(InputParams[0].ToString());
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);

                FFieldNames = new string[] {
                    GameMedalIntf.CountyBefore.GameID.FieldName,
                    GameMedalIntf.CountyBefore.Order.FieldName,
					GameMedalIntf.CountyBefore.CountyID.FieldName,
					GameMedalIntf.CountyBefore.Gold.FieldName,
					GameMedalIntf.CountyBefore.Silver.FieldName,
					GameMedalIntf.CountyBefore.Bronze.FieldName,
					GameMedalIntf.CountyBefore.Score.FieldName,
					GameMedalIntf.CountyBefore.Description.FieldName};
            }
            // InputParams is passed on whole, so it must match the field list chosen for the
            // business type.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.CountyBefore, FFieldNames, InputParams, true);
        }

        /// <summary>
        /// Updates a pre-game county row whose record ID is in InputParams[0]; the values after it
        /// follow the seven-field list, which has no GameID.
        /// </summary>
        public static object CountyBefore_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                // The variable called ID holds the game of the existing row, read through the
                // record ID, and it is what the switch check uses.
                int ID = GameMedalIntf.CountyBefore.GetGameIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, ID);
            }
            string[] FFieldNames = new string[] {
					GameMedalIntf.CountyBefore.Order.FieldName,
                    GameMedalIntf.CountyBefore.CountyID.FieldName,
					GameMedalIntf.CountyBefore.Gold.FieldName,
					GameMedalIntf.CountyBefore.Silver.FieldName,
					GameMedalIntf.CountyBefore.Bronze.FieldName,
					GameMedalIntf.CountyBefore.Score.FieldName,
					GameMedalIntf.CountyBefore.Description.FieldName};
            // The record ID is split off as the where value and the other values shift down by one
            // to line up with the field names.
            object WhereValue = InputParams[0];
            object[] FieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < FieldValues.Length; i++)
                FieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.CountyBefore, FFieldNames, FieldValues, WhereValue, true);
        }

        /// <summary>
        /// Deletes a pre-game county row by its ID in InputParams[0], after checking the game found
        /// from that row.
        /// </summary>
        public static object CountyBefore_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            else
            {
                int ID = GameMedalIntf.CountyBefore.GetGameIDByID((WDOleDbConnection)Sender, System.Convert.ToInt32(InputParams[0].ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, ID);
            }
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameMedalIntf.CountyBefore, InputParams[0], true);
        }
        #endregion 区县赛前奖牌分操作
    }
}
