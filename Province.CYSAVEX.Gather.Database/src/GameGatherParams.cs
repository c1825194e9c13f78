/*
 * Reads three per-game gathering switches from the game configuration and keeps them together in
 * one value type, so callers can look them up once per game. The three constructors differ only in
 * the kind of connection they accept. Each constructor makes the same three GameConfigGlobal
 * lookups, keyed by AGameID, and stores one result per field. The same-rank scoring switch and the
 * entry age-group switch are cast straight onto their DataType enums. A C# enum cast does no range
 * check, so any stored number becomes an enum value, named member or not.
 */
using Synelix.Database;
using System.Data.OleDb;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.Gather.Database
{
    /// <summary>
    /// 比赛系统采集参数
    /// </summary>
    public struct GameGatherParams
    {
        /// <summary>
        /// 核对参赛名单
        /// </summary>
        public bool Gather_CheckCompetitorMember;

        /// <summary>
        /// 并列名次评分方法
        /// </summary>
        public SameRankScoreType.DataType Gather_SameRankScoreType;

        /// <summary>
        /// 报名数据组别类型
        /// </summary>
        public EntryAgeGroupType.DataType Gather_EntryAgeGroupType;

        /// <summary>
        /// 创建比赛系统采集参数
        /// </summary>
        /// <param name="Connection">连接</param>
        /// <param name="AGameID">比赛ID</param>
        public GameGatherParams(WSConnection Connection, int AGameID = 0)
        {
            // Each field comes from a separate configuration call, so building the struct makes
            // three lookups on the same connection and game ID.
            Gather_CheckCompetitorMember = GameConfigGlobal.Get_Switch_GameGather_Input_CheckCompetitorMember_Value(Connection, AGameID);
            Gather_SameRankScoreType = (SameRankScoreType.DataType)GameConfigGlobal.Get_Switch_GameGather_Input_SameRanking_Value(Connection, AGameID);
            Gather_EntryAgeGroupType = (EntryAgeGroupType.DataType)GameConfigGlobal.Get_Switch_EntryData_AgeGroup_Value(Connection, AGameID);
        }

        /// <summary>
        /// 创建比赛系统采集参数
        /// </summary>
        /// <param name="Connection">连接</param>
        /// <param name="AGameID">比赛ID</param>
        public GameGatherParams(OleDbConnection Connection, int AGameID = 0)
        {
            // Makes the same three lookups as the WSConnection constructor, but through a plain
            // OleDbConnection. A switch added to one constructor has to be added to all three, or
            // the struct will differ depending on the connection type.
            Gather_CheckCompetitorMember = GameConfigGlobal.Get_Switch_GameGather_Input_CheckCompetitorMember_Value(Connection, AGameID);
            Gather_SameRankScoreType = (SameRankScoreType.DataType)GameConfigGlobal.Get_Switch_GameGather_Input_SameRanking_Value(Connection, AGameID);
            Gather_EntryAgeGroupType = (EntryAgeGroupType.DataType)GameConfigGlobal.Get_Switch_EntryData_AgeGroup_Value(Connection, AGameID);
        }

        /// <summary>
        /// 创建比赛系统采集参数
        /// </summary>
        /// <param name="Connection">连接</param>
        /// <param name="AGameID">比赛ID</param>
        public GameGatherParams(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Makes the same three lookups through a WDOleDbConnection, with the same casts onto
            // the enum types.
            Gather_CheckCompetitorMember = GameConfigGlobal.Get_Switch_GameGather_Input_CheckCompetitorMember_Value(Connection, AGameID);
            Gather_SameRankScoreType = (SameRankScoreType.DataType)GameConfigGlobal.Get_Switch_GameGather_Input_SameRanking_Value(Connection, AGameID);
            Gather_EntryAgeGroupType = (EntryAgeGroupType.DataType)GameConfigGlobal.Get_Switch_EntryData_AgeGroup_Value(Connection, AGameID);
        }
    }
}
