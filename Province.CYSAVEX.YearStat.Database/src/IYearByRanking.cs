using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.YearStat.Database
{
    #region IYearByRanking
    /// <summary>
    /// 统计单位的排名接口
    /// </summary>
    public interface IYearByRanking
    {
        #region ClearByYearGameID
        /// <summary>
        /// 清除年度赛事下的所有单位排名
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AYearGameID">年度赛事ID</param>
        void ClearByYearGameID(WSConnection Connection, int AYearGameID);
        #endregion

        #region Induct
        /// <summary>
        /// 根据代表团排名更新年度统计中的单位排名
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AYearStatID">年度统计ID</param>
        /// <param name="ADelegationRankingID">代表团排名ID</param>
        void Induct(WSConnection Connection, int AYearStatID, int ADelegationRankingID);
        #endregion
    }
    #endregion
}
