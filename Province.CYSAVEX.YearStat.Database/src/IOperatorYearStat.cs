using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    #region IOperatorYearStat
    /// <summary>
    /// 领域对象OperatorYearStat的访问接口
    /// </summary>
    public interface IOperatorYearStat
    {
        /// <summary>
        /// 插入一条领域对象OperatorYearStat
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AOperatorID">运动员ID</param> 
        /// <param name="AYearStatID">年度统计ID</param>
        /// <returns>返回新记录ID</returns>
        int Insert(WSConnection Connection, int AOperatorID, int AYearStatID);      
    }
    #endregion
}
