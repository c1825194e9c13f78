/*
 * Declares general-purpose delegate signatures for creating objects, signalling item updates and
 * passing single or multiple values through event-argument objects.
 */
using System.Data.SqlClient;

using Synelix.Enterprise;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Cretae a new object instance
    /// </summary>
    public delegate object CreateInstanceEventHandler(object[] Params);

    /// <summary>
    /// 创建对象
    /// </summary>
    public delegate object CreateObjectEventHandler(object sender);

    /// <summary>
    /// 更新项目
    /// </summary>
    public delegate void UpdateItemsEvent();

    /// <summary>
    /// 对象事件
    /// </summary>
    public delegate void ObjectEventHandler(object sender);

    public delegate void DataSetEventHandler(object sender, DataSetEventArgs e);

    /// <summary>
    /// The Get variants return object, so callers must cast the result to the type they expect.
    /// </summary>
    public delegate object GetValueEventHandler(object sender, ValueEventArgs e);
    public delegate void ValueEventHandler(object sender, ValueEventArgs e);

    /// <summary>
    /// This mirrors the single-value pair above, for handlers that work on a ValuesEventArgs.
    /// </summary>
    public delegate object GetValuesEventHandler(object sender, ValuesEventArgs e);
    public delegate void ValuesEventHandler(object sender, ValuesEventArgs e);
}
