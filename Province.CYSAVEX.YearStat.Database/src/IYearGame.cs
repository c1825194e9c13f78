using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    #region IYearGame
    /// <summary>
    /// 领域对象YearGame的访问接口
    /// </summary>
    public interface IYearGame
    {
        /// <summary>
        /// 插入一条领域对象YearGame
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AOrder">顺序</param> 
        /// <param name="AYearStatID">年度统计ID</param> 
        /// <param name="AGameID">赛事ID</param> 
        /// <returns>返回YearGameID</returns>
        int Insert(WSConnection Connection, int AOrder, int AYearStatID, int AGameID);
        /// <summary>
        /// 更新一条领域对象YearGame
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="KeyValue">KeyValue</param> 
        /// <param name="AOrder">顺序</param>
        void Update(WSConnection Connection, object KeyValue, int AOrder);
    }
    #endregion

    #region IYearGameLocal
    /// <summary>
    /// 领域对象YearGame的访问接口
    /// </summary>
    public interface IYearGameLocal
    {
        /// <summary>
        /// 更新一条领域对象YearGame
        /// </summary>
        /// <param name="KeyValue">KeyValue</param> 
        /// <param name="AOrder">顺序</param>
        void Update(object KeyValue, int AOrder);
    }
    #endregion
}
