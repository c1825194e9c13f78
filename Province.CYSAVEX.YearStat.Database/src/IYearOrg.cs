using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    #region IYearOrg
    /// <summary>
    /// 领域对象YearOrg的访问接口
    /// </summary>
    public interface IYearOrg
    {
        /// <summary>
        /// 插入一条领域对象YearOrg
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AOrder">顺序</param> 
        /// <param name="AYearStatID">年度统计ID</param> 
        /// <param name="AOrgID">单位ID</param> 
        /// <returns>返回YearOrgID</returns>
        int Insert(WSConnection Connection, int AOrder, int AYearStatID, int AOrgID);
        /// <summary>
        /// 更新一条领域对象YearOrg
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="KeyValue">KeyValue</param> 
        /// <param name="AOrder">顺序</param> 
        /// <param name="AYearStatID">年度统计ID</param> 
        /// <param name="AOrgID">单位ID</param>
        void Update(WSConnection Connection, object KeyValue, int AOrder, int AYearStatID, int AOrgID);
    }
    #endregion

    #region IYearOrgLocal
    /// <summary>
    /// 领域对象YearOrg的访问接口
    /// </summary>
    public interface IYearOrgLocal
    {
        /// <summary>
        /// 插入一条领域对象YearOrg
        /// </summary>
        /// <param name="AOrder">顺序</param> 
        /// <param name="AOrgName">单位名称</param> 
        /// <param name="AOrgID">单位ID</param>
        void Insert(int AOrder, string AOrgName, int AOrgID);
        /// <summary>
        /// 更新一条领域对象YearOrg
        /// </summary>
        /// <param name="KeyValue">KeyValue</param> 
        /// <param name="AOrder">顺序</param> 
        /// <param name="AOrgName">单位名称</param> 
        /// <param name="AOrgID">单位ID</param>
        void Update(object KeyValue, int AOrder, string AOrgName, int AOrgID);
    }
    #endregion
}
