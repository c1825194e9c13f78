using System.Data.OleDb;

namespace Synelix.Database
{
    /// <summary>
    /// 数据访问接口实现
    ///    提供服务器端操作表过程和函数
    /// </summary>
    public class IDFImpl : IIDF
    {
        /// <summary>
        /// IDFImpl类构造函数
        /// </summary>
        public IDFImpl()
        {
        }

        /// <summary>
        /// 创建实时传播数据
        /// </summary>
        /// <param name="Connection">数据库连接对象</param>
        /// <param name="OperType">数据操作类型</param>
        /// <param name="TableName">表名</param>
        /// <param name="UpdateFields">传播字段</param>
        /// <param name="KeyFields">过滤字段</param>
        /// <param name="KeyValues">过滤值</param>
        public virtual void CreateRealTimeDiffusionData(WDOleDbConnection Connection, ServerOperate.OperateType OperType, string TableName, string[] UpdateFields, string[] KeyFields, object[] KeyValues)
        {
        }

        /// <summary>
        /// 创建实时传播数据
        /// </summary>
        /// <param name="Connection">数据库连接对象</param>
        /// <param name="OperType">数据操作类型</param>
        /// <param name="TableName">表名</param>
        /// <param name="UpdateFields">传播字段</param>
        /// <param name="KeyFields">过滤字段</param>
        /// <param name="KeyValues">过滤值</param>
		public virtual void CreateRealTimeDiffusionData(OleDbConnection Connection, ServerOperate.OperateType OperType, string TableName, string[] UpdateFields, string[] KeyFields, object[] KeyValues)
		{
		}
	}
}
