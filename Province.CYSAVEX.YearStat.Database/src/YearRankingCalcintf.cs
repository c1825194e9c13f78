using Synelix.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    #region IYearRK
    /// <summary>
    /// 年度奖牌总积分计算接口
    /// </summary>
    public interface IYearRK
    {
        /// <summary>
        /// 计算奖牌统计中所有单位的总分并排名
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AYearStatID">年度统计ID</param>
        void Calc(WSConnection Connection, int AYearStatID);
    }
    #endregion

    #region IYearGameRK
    /// <summary>
    /// 单项比赛破纪录统计接口
    /// </summary>
    public interface IYearGameRK
    {
        /// <summary>
        /// 计算单项比赛中破纪录的个数
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AGameID">赛事ID</param>
        void Calc(WSConnection Connection, int AGameID);
    }
    #endregion

    #region IYearBeforeRK
    /// <summary>
    /// 奖牌榜统计接口
    /// </summary>
    public interface IYearBeforeRK
    {
        /// <summary>
        /// 计算奖牌榜各项数字
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AGameID">赛事ID</param>
        void Calc(WSConnection Connection, int AGameID);
    }
    #endregion
}
