using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    #region IYearByGame
    /// <summary>
    /// 领域对象YearByGame的访问接口
    /// </summary>
    public interface IYearByGame
    {
        /// <summary>
        /// 插入一条领域对象YearByGame
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AOrder">顺序</param> 
        /// <param name="AYearOrgID">年度赛事单位ID</param> 
        /// <param name="AGold">金牌</param> 
        /// <param name="ASilver">银牌</param> 
        /// <param name="ABronze">铜牌</param> 
        /// <param name="AScore">积分</param> 
        /// <param name="ADescription">备注</param> 
        /// <returns>返回YearByGameID</returns>
        int Insert(WSConnection Connection, int AOrder, int AYearOrgID, float AGold, float ASilver, float ABronze, float AScore, string ADescription);
        /// <summary>
        /// 更新一条领域对象YearByGame
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="KeyValue">KeyValue</param> 
        /// <param name="AOrder">顺序</param> 
        /// <param name="AYearOrgID">年度赛事单位ID</param>
        /// <param name="AGold">金牌</param> 
        /// <param name="ASilver">银牌</param> 
        /// <param name="ABronze">铜牌</param> 
        /// <param name="AScore">积分</param> 
        /// <param name="ADescription">备注</param> 
        void Update(WSConnection Connection, object KeyValue, int AOrder, int AYearOrgID, float AGold, float ASilver, float ABronze, float AScore, string ADescription);
        #region Induct
        /// <summary>
        /// 根据总积分统计数据库奖牌榜
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AYearStatID">年度统计ID</param>
        /// <param name="AScoreByGameID">奖牌榜ID</param>
        void Induct(WSConnection Connection, int AYearStatID, int AScoreByGameID);
        #endregion
    }
    #endregion

    #region IYearByGameLocal
    /// <summary>
    /// 领域对象YearByGame的访问接口
    /// </summary>
    public interface IYearByGameLocal
    {
        /// <summary>
        /// 插入一条领域对象YearByGame
        /// </summary>
        /// <param name="AOrder">顺序</param> 
        /// <param name="AYearOrgID">年度赛事单位ID</param>
        /// <param name="AYearOrgName">年度赛事单位</param>
        /// <param name="AGold">金牌</param> 
        /// <param name="ASilver">银牌</param> 
        /// <param name="ABronze">铜牌</param> 
        /// <param name="AScore">积分</param> 
        /// <param name="ADescription">备注</param> 
        void Insert(int AOrder, int AYearOrgID, string AYearOrgName, float AGold, float ASilver, float ABronze, float AScore, string ADescription);
        /// <summary>
        /// 更新一条领域对象YearByGame
        /// </summary>
        /// <param name="KeyValue">KeyValue</param> 
        /// <param name="AOrder">顺序</param> 
        /// <param name="AYearOrgID">年度赛事单位ID</param>
        /// <param name="AYearOrgName">年度赛事单位</param>
        /// <param name="AGold">金牌</param> 
        /// <param name="ASilver">银牌</param> 
        /// <param name="ABronze">铜牌</param> 
        /// <param name="AScore">积分</param> 
        /// <param name="ADescription">备注</param> 
        void Update(object KeyValue, int AOrder, int AYearOrgID, string AYearOrgName, float AGold, float ASilver, float ABronze, float AScore, string ADescription);
    }
    #endregion
}
