using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    #region IYearStat
    /// <summary>
    /// 领域对象YearStat的访问接口
    /// </summary>
    public interface IYearStat
    {
        /// <summary>
        /// 插入一条领域对象YearStat
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AOrder">顺序</param> 
        /// <param name="AName">名称</param> 
        /// <param name="AYearID">年度赛事ID</param> 
        /// <returns>返回YearStatID</returns>
        int Insert(WSConnection Connection, int AOrder, string AName, int AYearID);
        /// <summary>
        /// 更新一条领域对象YearStat
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="KeyValue">KeyValue</param> 
        /// <param name="AOrder">顺序</param> 
        /// <param name="AName">名称</param> 
        /// <param name="AYearID">年度赛事ID</param>
        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, int AYearID);
    }
    #endregion

    #region IYearStatLocal
    /// <summary>
    /// 领域对象YearStat的访问接口
    /// </summary>
    public interface IYearStatLocal
    {
        /// <summary>
        /// 插入一条领域对象YearStat
        /// </summary>
        /// <param name="AOrder">顺序</param> 
        /// <param name="AName">名称</param> 
        /// <param name="AYearID">年度赛事ID</param>
        /// <param name="AYear">年度</param> 
        void Insert(int AOrder, string AName, int AYearID,int AYear);
        /// <summary>
        /// 更新一条领域对象YearStat
        /// </summary>
        /// <param name="KeyValue">KeyValue</param> 
        /// <param name="AOrder">顺序</param> 
        /// <param name="AName">名称</param> 
        /// <param name="AYearID">年度赛事ID</param>
        /// <param name="AYear">年度</param>
        void Update(object KeyValue, int AOrder, string AName, int AYearID, int AYear);
    }
    #endregion
}
