using System;
using System.Data;
using System.ComponentModel;
using System.Data.OleDb;

namespace Synelix.Database
{
    /// <summary>
    /// OleDb数据库连接对象，对OleDbConnection的封装
    /// </summary>
    public class WDOleDbConnection : System.ComponentModel.Component
    {
        /// <summary>
        /// 数据库连接
        /// </summary>
        private OleDbConnection FConnection;

        /// <summary>
        /// 表适配器
        /// </summary>
        private OleDbDataAdapter FAdapter;

        /// <summary>
        /// 数据库事务
        /// </summary>
        private OleDbTransaction FTransaction;

        /// <summary>
        /// WDOleDbConnection不带参数构造方法
        /// </summary>
        public WDOleDbConnection() { }

        /// <summary>
        /// WDOleDbConnection带参数构造方法
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        public WDOleDbConnection(string connectionString)
        {
            // Setting the string goes through the Connection property, which creates the
            // underlying OleDbConnection on first use. Nothing is opened here; opening happens in
            // Open or lazily in the query and write methods.
            ConnectionString = connectionString;
        }

        /// <summary>
        /// 析构函数，释放所有使用的资源及其它非托管资源
        /// </summary>
        /// <param name="disposing">是否释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // The managed objects are released only when disposing is true, as when Dispose() is
            // called. On the finalizer path (disposing false), only the base component's cleanup
            // runs.
            if (disposing)
            {
                // The adapter is torn down first. Its select, update and delete commands are each
                // unhooked from the shared connection, disposed and cleared from the adapter
                // before the adapter itself is disposed.
                if (!ReferenceEquals(FAdapter, null))
                {
                    if (!ReferenceEquals(FAdapter.SelectCommand, null))
                    {
                        FAdapter.SelectCommand.Connection = null;
                        FAdapter.SelectCommand.Dispose();
                        FAdapter.SelectCommand = null;
                    }
                    if (!ReferenceEquals(FAdapter.UpdateCommand, null))
                    {
                        FAdapter.UpdateCommand.Connection = null;
                        FAdapter.UpdateCommand.Dispose();
                        FAdapter.UpdateCommand = null;
                    }
                    if (!ReferenceEquals(FAdapter.DeleteCommand, null))
                    {
                        FAdapter.DeleteCommand.Connection = null;
                        FAdapter.DeleteCommand.Dispose();
                        FAdapter.DeleteCommand = null;
                    }
                    // Clearing FAdapter means a later read of the Adapter property builds a new
                    // adapter instead of returning the disposed one.
                    FAdapter.Dispose();
                    FAdapter = null;
                }

                //回滚未提交的事务
                if (InTransaction)
                {
                    // A pending transaction is rolled back before the connection is closed,
                    // because an OleDbTransaction belongs to its connection. RollbackTransaction
                    // also disposes it and clears FTransaction, so the Close call below finds no
                    // transaction and does not roll back twice.
                    RollbackTransaction();
                }

                //关闭数据库连接，并释放资源
                if (!ReferenceEquals(FConnection, null))
                {
                    // State reads the Connection property, which returns the existing FConnection
                    // here because it was just checked for null, so no new connection is created
                    // during disposal.
                    if (State == ConnectionState.Open)
                    {
                        Close();
                    }

                    // After disposal the field is cleared, so a later read of Connection would
                    // create a new connection with no connection string.
                    FConnection.Dispose();
                    FConnection = null;
                }
            }
            // The base Component cleanup runs in both modes, after the wrapped objects have been
            // released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 原始的OleDb4.0连接对象
        /// </summary>
        public OleDbConnection Connection
        {
            get
            {
                // First access to Connection, State, ConnectionString or any other wrapped
                // property builds an empty OleDbConnection, so these getters never return null. A
                // connection string must be set before Open succeeds.
                if (ReferenceEquals(FConnection, null))
                {
                    FConnection = new OleDbConnection();
                }
                return FConnection;
            }
        }

        /// <summary>
        /// 原始的数据表适配器
        /// </summary>
        public OleDbDataAdapter Adapter
        {
            get
            {
                // Like the connection, the adapter is built on first use and then reused, so every
                // Fill in this class goes through this one adapter, whose SelectCommand is
                // rewritten by each query method.
                if (ReferenceEquals(FAdapter, null))
                {
                    FAdapter = new OleDbDataAdapter();
                }
                return FAdapter;
            }
        }

        /// <summary>
        /// 获取表适配器的查询命令
        /// </summary>
        public OleDbCommand SelectCommand
        {
            get
            {
                // The select command is created once and bound to the shared connection. Later
                // callers replace its CommandText, and the ones that take values clear and refill
                // its Parameters before calling Fill.
                if (ReferenceEquals(Adapter.SelectCommand, null))
                {
                    Adapter.SelectCommand = new OleDbCommand();
                    Adapter.SelectCommand.Connection = Connection;
                }
                return Adapter.SelectCommand;
            }
        }

        /// <summary>
        /// 获取表适配器的插入命令
        /// </summary>
        public OleDbCommand InsertCommand
        {
            get
            {
                // The insert command is a separate object from SelectCommand. This lets
                // InsertRecord fetch a new key through SelectCommand after building this command's
                // text, without overwriting that text.
                if (ReferenceEquals(Adapter.InsertCommand, null))
                {
                    Adapter.InsertCommand = new OleDbCommand();
                    Adapter.InsertCommand.Connection = Connection;
                }
                return Adapter.InsertCommand;
            }
        }

        /// <summary>
        /// 获取表适配器的更新命令
        /// </summary>
        public OleDbCommand UpdateCommand
        {
            get
            {
                // Created and bound to the shared connection on first use; UpdateRecord rebuilds
                // its text and parameters on every call.
                if (ReferenceEquals(Adapter.UpdateCommand, null))
                {
                    Adapter.UpdateCommand = new OleDbCommand();
                    Adapter.UpdateCommand.Connection = Connection;
                }
                return Adapter.UpdateCommand;
            }
        }

        /// <summary>
        /// 获取表适配器的删除命令
        /// </summary>
        public OleDbCommand DeleteCommand
        {
            get
            {
                // Created and bound to the shared connection on first use; both DeleteRecord
                // overloads rebuild its text and parameters on every call.
                if (ReferenceEquals(Adapter.DeleteCommand, null))
                {
                    Adapter.DeleteCommand = new OleDbCommand();
                    Adapter.DeleteCommand.Connection = Connection;
                }
                return Adapter.DeleteCommand;
            }
        }

        /// <summary>
        /// 连接状态
        /// </summary>
        public ConnectionState State
        {
            get
            {
                // Reads through Connection, so asking for State before anything else creates the
                // underlying connection. That connection reports Closed until Open succeeds, which
                // is what the Closed checks in the other methods rely on.
                return Connection.State;
            }
        }

        /// <summary>
        /// 当前数据库事务
        /// </summary>
        public OleDbTransaction Transaction
        {
            get
            {
                // Null when no transaction is pending. Only BeginTransaction sets it, and only
                // CommitTransaction or RollbackTransaction clear it.
                return FTransaction;
            }
        }

        /// <summary>
        /// 是否已经开始数据库事务
        /// </summary>
        public bool InTransaction
        {
            get
            {
                // The transaction field is the only flag: any non-null FTransaction counts as an
                // open transaction, which is why commit and rollback set it back to null after
                // disposing it.
                return !ReferenceEquals(FTransaction, null);
            }
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return Connection.ConnectionString;
            }
            set
            {
                // The constructor that takes a string sets the same property. OleDbConnection
                // refuses a new connection string while the connection is open.
                Connection.ConnectionString = value;
            }
        }

        /// <summary>
        /// 连接超时时间
        /// </summary>
        public int ConnectionTimeout
        {
            get
            {
                // Read-only here; OleDbConnection takes this value from the connection string, not
                // from a setter.
                return Connection.ConnectionTimeout;
            }
        }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string Database
        {
            get
            {
                return Connection.Database;
            }
        }

        /// <summary>
        /// 数据源名称
        /// </summary>
        public string DataSource
        {
            get
            {
                return Connection.DataSource;
            }
        }

        /// <summary>
        /// 数据库驱动的提供者
        /// </summary>
        public string Provider
        {
            get
            {
                return Connection.Provider;
            }
        }

        /// <summary>
        /// 数据库服务版本
        /// </summary>
        public string ServerVersion
        {
            get
            {
                // OleDbConnection throws when ServerVersion is read on a closed connection, and
                // this getter does not open it first.
                return Connection.ServerVersion;
            }
        }

        #region 事务处理函数
        /// <summary>
        /// 开始数据库事务
        /// </summary>
        public void BeginTransaction()
        {
            // The connection is opened on demand because OleDbConnection.BeginTransaction needs an
            // open connection.
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            // Only one transaction is held at a time. A second BeginTransaction before a Commit or
            // Rollback throws instead of replacing FTransaction, so the pending transaction is
            // never lost.
            if (InTransaction)
            {
                throw new Exception("已经有一个未提交的事务!");
            }
            // Starts with the provider's default isolation level. The methods below attach
            // FTransaction to their command each time they run while it is set.
            FTransaction = Connection.BeginTransaction();
        }

        /// <summary>
        /// 开始数据库事务
        /// </summary>
        /// <param name="isolationLevel">事务隔离标准</param>
        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            // Same sequence as the parameterless overload: open the connection if it is closed,
            // refuse a second transaction, then start one with the requested isolation level.
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            if (InTransaction)
            {
                throw new Exception("已经有一个未提交的事务!");
            }
            FTransaction = Connection.BeginTransaction(isolationLevel);
        }

        /// <summary>
        /// 提交数据库事务
        /// </summary>
        public void CommitTransaction()
        {
            // Throws when nothing is pending, so each BeginTransaction must be matched by exactly
            // one Commit or Rollback.
            if (!InTransaction)
            {
                throw new Exception("没有未提交的事务!");
            }
            // Commit runs first. If it throws, the Dispose and reset below are skipped,
            // FTransaction stays set and InTransaction still reports true.
            FTransaction.Commit();
            FTransaction.Dispose();
            // Clearing the field ends the transaction for this class: later commands stop
            // attaching it, and a new BeginTransaction is allowed.
            FTransaction = null;
        }

        /// <summary>
        /// 回滚数据库事务
        /// </summary>
        public void RollbackTransaction()
        {
            if (!InTransaction)
            {
                // As with commit, calling this with nothing pending throws. Close and Dispose
                // check InTransaction before calling it, so they never reach this throw.
                throw new Exception("没有可回滚的事务!");
            }
            FTransaction.Rollback();
            FTransaction.Dispose();
            FTransaction = null;
        }
        #endregion

        #region 封装OleDb4.0连接对象的操作
        /// <summary>
        /// 切换数据库
        /// </summary>
        /// <param name="value">数据库名称</param>
        public void ChangeDatabase(string value)
        {
            // Passed straight through to OleDbConnection, which needs an open connection to switch
            // databases; this method does not open it.
            Connection.ChangeDatabase(value);
        }

        /// <summary>
        /// 关闭与数据库的连接
        /// </summary>
        public void Close()
        {
            // An uncommitted transaction is rolled back, not committed, when the connection is
            // closed, so any work not explicitly committed is discarded.
            if (InTransaction)
            {
                RollbackTransaction();
            }
            // Closing disposes nothing. The connection, adapter and commands stay usable, and the
            // next query or write method reopens the connection because State reads Closed.
            Connection.Close();
        }

        /// <summary>
        /// 返回数据库的架构信息
        /// </summary>
        /// <param name="schema">OleDb数据架构类型</param>
        /// <param name="restrictions">查询数据架构的过滤条件,应该为一维数组</param>
        /// <returns>一个DataTable对象</returns>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // Does not open the connection, unlike GetTableNames and GetFieldNames, which open it
            // first. The restrictions array is positional, with one entry per restriction column
            // of the chosen schema, and a null entry means that column is not filtered.
            return Connection.GetOleDbSchemaTable(schema, restrictions);
        }

        /// <summary>
        /// 返回数据库支持的架构信息
        /// </summary>
        /// <returns>数据库支持的架构信息</returns>
        public DataTable GetSchema()
        {
            // Passed through without opening the connection, so the caller must have opened it
            // first.
            return Connection.GetSchema();
        }

        /// <summary>
        /// 返回与指定的GuidSchema对象对应的架构信息
        /// </summary>
        /// <param name="collectionName">GuidSchema对象名称</param>
        /// <returns>指定的GuidSchema对象对应的架构信息</returns>
        public DataTable GetSchema(string collectionName)
        {
            return Connection.GetSchema(collectionName);
        }

        /// <summary>
        /// 返回与指定的GuidSchema对象对应的架构信息
        /// </summary>
        /// <param name="collectionName">GuidSchema对象名称</param>
        /// <param name="restrictionValues">查询架构信息的过滤条件</param>
        /// <returns>指定的GuidSchema对象对应的架构信息</returns>
        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return FConnection.GetSchema(collectionName, restrictionValues);
        }

        /// <summary>
        /// 连接数据库
        /// </summary>
        public void Open()
        {
            // OleDbConnection throws when Open is called on an already open connection, which is
            // why the other methods call it only after checking that State is Closed.
            Connection.Open();
        }

        /// <summary>
        /// 释放所有闲置的OleDb4.0连接
        /// </summary>
        public static void ReleaseObjectPool()
        {
            // Static, so it acts on the process-wide OLE DB object pool rather than on this
            // instance's connection.
            OleDbConnection.ReleaseObjectPool();
        }

        /// <summary>
        /// 重置连接数据库的属性
        /// </summary>
        public void ResetState()
        {
            // Makes OleDbConnection refresh its State property, so the Closed checks in the other
            // methods can notice a connection that has been lost.
            Connection.ResetState();
        }
        #endregion

        #region 数据试图的操作
        /// <summary>
        /// 执行SQL查询，返回一个包含所有查询结果的DataSet
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <returns>一个包含所有查询结果的DataSet</returns>
        public DataSet DataRequest(string CommandText)
        {
            // The connection is opened explicitly so that it stays open after Fill.
            // DataAdapter.Fill closes the connection afterwards only when it found it closed.
            if (State == ConnectionState.Closed)
            {
                Connection.Open();
            }

            // Fill adds one table per result set the command returns, so a batch that yields two
            // result sets produces a DataSet with two tables.
            DataSet newDataSet = new DataSet();

            // The pending transaction must be attached before Fill, because OLE DB refuses to run
            // a command without it while its connection has a local transaction pending.
            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }

            SelectCommand.CommandText = CommandText;
            Adapter.Fill(newDataSet);
            return newDataSet;
        }

        /// <summary>
        /// 执行SQL查询，返回一个包含所有查询结果的DataSet
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <param name="Params">sql命令的输入参数</param>
        /// <returns>一个包含所有查询结果的DataSet</returns>
        public DataSet DataRequest(string CommandText, object[] Params)
        {
            if (State == ConnectionState.Closed)
            {
                Connection.Open();
            }

            DataSet newDataSet = new DataSet();

            SelectCommand.CommandText = CommandText;
            // Adapter.SelectCommand is the same object the SelectCommand property created on the
            // line above, so clearing it here removes the values left by the previous call.
            Adapter.SelectCommand.Parameters.Clear();
            for (int i = 0; i < Params.Length; i++)
            {
                // OLE DB binds by position, so the names Param0, Param1 and so on are only labels
                // and Params[i] fills the (i+1)th ? in CommandText. For example, "where A = ? and
                // B = ?" with {5, "x"} gives A = 5 and B = 'x'. A null Params array throws at
                // Params.Length.
                SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            // Here the transaction is attached after the parameters; the order does not matter,
            // because nothing executes until Fill.
            Adapter.Fill(newDataSet);
            return newDataSet;
        }

        /// <summary>
        /// 根据表名、查询字段列表，返回一个包含所有查询结果的DataSet
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="SelectFields">查询字段列表</param>
        /// <param name="OrderbyFields">排序列表</param>
        /// <returns>一个包含所有查询结果的DataSet</returns>
        public DataSet DataRequest(string TableName, string[] SelectFields, string OrderbyFields)
        {
            if (State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            DataSet newDataSet = new DataSet();

            // The text is select <fields> from <table> order by <OrderbyFields>. The order by part
            // is appended unconditionally, so OrderbyFields must name at least one column or the
            // statement ends in a bare order by.
            SelectCommand.CommandText =
                " select " + DatabaseUtils.CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " order by " + OrderbyFields;

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);
            return newDataSet;
        }

        /// <summary>
        /// 根据表名、查询字段列表、查询条件、排序列表，返回一个包含所有查询结果的DataSet
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="SelectFields">查询字段列表</param>
        /// <param name="KeyFields">查询主键列表</param>
        /// <param name="KeyValues">查询条件列表</param>
        /// <param name="OrderbyFields">排序列表</param>
        /// <returns>一个包含所有查询结果的DataSet</returns>
        public DataSet DataRequest(string TableName,
                                   string[] SelectFields,
                                   string[] KeyFields,
                                   object[] KeyValues,
                                   string OrderbyFields)
        {
            if (State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            DataSet newDataSet = new DataSet();

            // The where clause is generated from KeyFields by
            // DatabaseUtils.CombinWhereSQLCommandText. The values are then bound in the same
            // KeyFields order, because OLE DB matches parameters to placeholders by position only.
            SelectCommand.CommandText =
                " select " + DatabaseUtils.CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " where  " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields) +
                " order by " + OrderbyFields;
            SelectCommand.Parameters.Clear();
            // KeyValues needs at least as many entries as KeyFields: extra values are ignored, and
            // a shorter array throws when the index runs past its end. For example, KeyFields
            // {F_Dept, F_Type} with KeyValues {10, 3} binds 10 then 3.
            for (int i = 0; i < KeyFields.Length; i++)
            {
                SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);
            return newDataSet;
        }
        #endregion

        #region 表结构的操作
        /// <summary>
        /// 执行SQL查询，返回一个包含第一个结果集的DataTable
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <returns>一个包含第一个结果集的DataTable</returns>
        public DataTable GetData(string CommandText)
        {
            if (State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // Filling a DataTable keeps only the first result set. Every call names its table
            // NewDataTable, so tables from separate calls share that name.
            DataTable newDataSet = new DataTable();
            newDataSet.TableName = "NewDataTable";

            SelectCommand.CommandText = CommandText;
            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);
            return newDataSet;
        }

        /// <summary>
        /// 执行SQL查询，返回一个包含第一个结果集的DataTable
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <param name="Params">sql命令的输入参数</param>
        /// <returns>一个包含第一个结果集的DataTable</returns>
        public DataTable GetData(string CommandText, object[] Params)
        {
            if (State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            // Same flow as the DataSet overload with parameters, but loaded into a single table,
            // so any result set after the first is dropped.
            DataTable newDataSet = new DataTable();
            newDataSet.TableName = "NewDataTable";

            SelectCommand.CommandText = CommandText;

            SelectCommand.Parameters.Clear();
            for (int i = 0; i < Params.Length; i++)
            {
                SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }

            Adapter.Fill(newDataSet);
            return newDataSet;
        }

        /// <summary>
        /// 根据表名、查询字段列表，返回一个包含第一个结果集的DataTable
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="SelectFields">查询字段列表</param>
        /// <param name="OrderbyFields">排序列表</param>
        /// <returns>一个包含第一个结果集的DataTable</returns>
        public DataTable GetData(string TableName,
                                      string[] SelectFields,
                                      string OrderbyFields)
        {
            if (State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            DataTable newDataSet = new DataTable();
            newDataSet.TableName = "NewDataTable";

            // Same select, from and order by shape as the DataSet overload, so OrderbyFields is
            // required here too; only the first result set is kept.
            SelectCommand.CommandText =
                " select " + DatabaseUtils.CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " order by " + OrderbyFields;

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);
            return newDataSet;
        }

        /// <summary>
        /// 根据表名、查询字段列表、查询条件、排序列表，返回一个包含第一个结果集的DataSet
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="SelectFields">查询字段列表</param>
        /// <param name="KeyFields">查询主键列表</param>
        /// <param name="KeyValues">查询条件列表</param>
        /// <param name="OrderbyFields">排序列表</param>
        /// <returns>一个包含第一个结果集的DataSet</returns>
        public DataTable GetData(string TableName,
                                      string[] SelectFields,
                                      string[] KeyFields,
                                      object[] KeyValues,
                                      string OrderbyFields)
        {
            if (State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            DataTable newDataSet = new DataTable();
            newDataSet.TableName = "NewDataTable";

            SelectCommand.CommandText =
                " select " + DatabaseUtils.CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " where  " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields) +
                " order by " + OrderbyFields;
            // Parameters are bound one per key in KeyFields order, matching the order in which the
            // generated where clause lists its placeholders.
            SelectCommand.Parameters.Clear();
            for (int i = 0; i < KeyFields.Length; i++)
            {
                SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);
            return newDataSet;
        }
        #endregion

        /// <summary>
        /// 根据表名和标示列名，获取表中某个字段的最大值加1 
        /// 　　不适用于数据库表中两个列的记录必须相同
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="IDField">标识列名</param>
        /// <returns>某个字段的最大值加1 </returns>
        public int GetMaxID(string TableName, string IDField)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            // The column and table are inserted as plain text with string.Format. For example,
            // IDField F_ID and TableName T_Order give select Max(F_ID) as F_MaxID from T_Order.
            SelectCommand.CommandText = string.Format("select Max({0}) as F_MaxID from {1}", IDField, TableName);
            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }

            Adapter.Fill(newDataSet);
            // The default of 1 covers an empty table: Max over no rows returns NULL, which arrives
            // as DBNull and skips the increment below.
            int returnInt = 1;
            if (newDataSet.Rows.Count > 0)
            {
                object obj = newDataSet.Rows[0][0];
                if (!ReferenceEquals(obj, System.DBNull.Value) && !ReferenceEquals(obj, null))
                {
                    // Worked case: a current maximum of 41 returns 42. The value goes through its
                    // string form, so the column must hold something that prints as an integer.
                    returnInt = Convert.ToInt32(obj.ToString()) + 1;
                }
            }
            return returnInt;
        }

        /// <summary>
        /// 返回写作号的下一个值,并且使序列号自动加1
        /// </summary>
        /// <param name="MivetorName">序列的名称</param>
        /// <returns>写作号的下一个值</returns>
        public int GetMivetorNextValue(string MivetorName)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();
            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }

            // Oracle syntax: NextVal of the named sequence is selected from the one-row table
            // dual. Each call advances the sequence, and rolling back the transaction does not
            // return the number.
            SelectCommand.CommandText = "select " + MivetorName + ".NextVal from dual";
            Adapter.Fill(newDataSet);

            // Stays 0 only when no row comes back; otherwise the first cell is converted directly
            // with Convert.ToInt32.
            int mivetorValue = 0;
            if (newDataSet.Rows.Count > 0)
            {
                mivetorValue = Convert.ToInt32(newDataSet.Rows[0][0]);
            }
            return mivetorValue;
        }

        /// <summary>
        /// 查询表中标识列名为IDField的最大值加1
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="IDField">标识列名</param>
        /// <returns>标识列名为IDField的最大值加1</returns>
        public int GetTableNewID(string TableName, string IDField)
        {
            // The key strategy follows the global provider setting, not this connection's Provider
            // string. Oracle uses a sequence, SQL Server and Access both use max plus one, and any
            // other type throws.
            switch (GlobalDatabase.LocalParams.ProviderType)
            {
                case Synelix.Database.Provider.DataType.Oracle:
                    // The sequence name is derived from the table name, so a TableName of T_Order
                    // uses the sequence T_Order_Mivetor, which must already exist in the database.
                    return GetMivetorNextValue(TableName + "_Mivetor");

                case Synelix.Database.Provider.DataType.SQLServer:
                    // Max plus one reads the current maximum at the moment of the call, so the
                    // returned key depends on every row committed or visible to this transaction
                    // at that point.
                    return GetMaxID(TableName, IDField);

                case Synelix.Database.Provider.DataType.Access:
                    return GetMaxID(TableName, IDField);

                default:
                    throw new Exception("未知的数据库类型！");
            }
        }

        #region 查询记录的方法
        /// <summary>
        /// 查询表中满足条件列表的指定字段的值
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="SelectField">查询字段名</param>
        /// <param name="KeyFields">查询主键列表</param>
        /// <param name="KeyValues">查询条件列表</param>
        /// <returns>满足条件的指定字段的值</returns>
        public object GetFieldValue(string TableName,
                                    string SelectField,
                                    string[] KeyFields,
                                    object[] KeyValues)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            // The select list is the single SelectField text, and the where clause is built from
            // KeyFields, whose values are bound in the same order below.
            SelectCommand.CommandText =
                " select " + SelectField +
                " from " + TableName +
                " where " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields);
            SelectCommand.Parameters.Clear();
            for (int i = 0; i < KeyFields.Length; i++)
            {
                SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            object objRet = null;
            // Only the first column of the first row is used. If the conditions match several
            // rows, Fill still loads all of them but the rest are ignored.
            if (newDataSet.Rows.Count > 0)
            {
                objRet = newDataSet.Rows[0][0];
            }

            // The table is disposed before returning, because only the single cell value is handed
            // back.
            newDataSet.Dispose();
            newDataSet = null;

            // DBNull is mapped to null, so a matching row whose value is NULL and a missing row
            // both return null and cannot be told apart by the caller.
            if (objRet is System.DBNull)
            {
                objRet = null;
            }
            return objRet;
        }

        /// <summary>
        /// 查询表中满足条件列表的指定字段的值
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="SelectField">查询字段名</param>
        /// <param name="KeyField">查询主键</param>
        /// <param name="KeyValue">查询条件</param>
        /// <returns>满足条件的指定字段的值</returns>
        public object GetFieldValue(string TableName,
                                    string SelectField,
                                    string KeyField,
                                    Object KeyValue)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            // For a single key the condition is written inline as KeyField = ?, so exactly one
            // parameter is bound.
            SelectCommand.CommandText =
                " select " + SelectField +
                " from " + TableName +
                " where " + KeyField + " = ? ";
            SelectCommand.Parameters.Clear();
            SelectCommand.Parameters.AddWithValue(KeyField, KeyValue);

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            object objRet = null;
            if (newDataSet.Rows.Count > 0)
            {
                objRet = newDataSet.Rows[0][0];
            }

            newDataSet.Dispose();
            newDataSet = null;

            if (objRet is System.DBNull)
            {
                objRet = null;
            }
            return objRet;
        }

        /// <summary>
        /// 查询指定查询语句返回的指定字段的值
        /// </summary>
        /// <param name="CommandText">查询语句</param>
        /// <returns>满足条件的指定字段的值</returns>
        public object GetFieldValue(string CommandText)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            // The caller's query runs unchanged; the result is whatever it returns in the first
            // column of its first row.
            SelectCommand.CommandText = CommandText;
            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            object objRet = null;
            if (newDataSet.Rows.Count > 0)
            {
                objRet = newDataSet.Rows[0][0];
            }

            newDataSet.Dispose();
            newDataSet = null;

            if (objRet is System.DBNull)
            {
                objRet = null;
            }
            return objRet;
        }

        /// <summary>
        /// 查询指定查询语句返回的指定字段的值
        /// </summary>
        /// <param name="CommandText">查询语句</param>
        /// <param name="Params">输入参数</param>
        /// <returns>满足条件的指定字段的值</returns>
        public object GetFieldValue(string CommandText, object[] Params)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            SelectCommand.CommandText = CommandText;
            SelectCommand.Parameters.Clear();
            for (int i = 0; i < Params.Length; i++)
            {
                // Positional binding again: Params[0] fills the first ? in CommandText, Params[1]
                // the second, and so on.
                SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            object objRet = null;
            if (newDataSet.Rows.Count > 0)
            {
                objRet = newDataSet.Rows[0][0];
            }

            newDataSet.Dispose();
            newDataSet = null;

            if (objRet is System.DBNull)
            {
                objRet = null;
            }
            return objRet;
        }

        /// <summary>
        /// 查询表中满足条件列表的多个字段的值数组
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="SelectFields">查询字段列表</param>
        /// <param name="KeyFields">查询主键列表</param>
        /// <param name="KeyValues">查询条件列表</param>
        /// <returns>满足条件的多个字段的值所组成的数组</returns>
        public object[] GetFieldValues(string TableName,
                                       string[] SelectFields,
                                       string[] KeyFields,
                                       object[] KeyValues)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            SelectCommand.CommandText =
                " select " + DatabaseUtils.CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " where  " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields);
            SelectCommand.Parameters.Clear();
            for (int i = 0; i < KeyFields.Length; i++)
            {
                SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            object[] objRet;
            // No matching row gives an empty array, not null, so callers should check Length
            // before indexing into the result.
            if (newDataSet.Rows.Count == 0)
            {
                objRet = new object[0];
            }
            else
            {
                // The array has one slot per returned column, in select order, and DBNull cells
                // become null. For example, fields A, B and C with B NULL give {a, null, c}.
                objRet = new object[newDataSet.Columns.Count];
                for (int i = 0; i < newDataSet.Columns.Count; i++)
                {
                    if (newDataSet.Rows[0][i] is System.DBNull)
                    {
                        objRet[i] = null;
                    }
                    else
                    {
                        objRet[i] = newDataSet.Rows[0][i];
                    }
                }
            }

            newDataSet.Dispose();
            newDataSet = null;

            return objRet;
        }

        /// <summary>
        /// 查询表中满足条件列表的多个字段的值数组
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="SelectFields">查询字段列表</param>
        /// <param name="KeyField">查询主键</param>
        /// <param name="KeyValue">查询值</param>
        /// <returns>满足条件的多个字段的值所组成的数组</returns>
        public object[] GetFieldValues(string TableName,
                                       string[] SelectFields,
                                       string KeyField,
                                       Object KeyValue)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            // Single-key form of the overload above: the condition is inline as KeyField = ?, and
            // only one value is bound.
            SelectCommand.CommandText =
                " select " + DatabaseUtils.CombinSelectSQLCommandText(SelectFields) +
                " from   " + TableName +
                " where  " + KeyField + " = ? ";
            SelectCommand.Parameters.Clear();
            SelectCommand.Parameters.AddWithValue(KeyField, KeyValue);

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            object[] objRet;
            if (newDataSet.Rows.Count == 0)
            {
                objRet = new object[0];
            }
            else
            {
                objRet = new object[newDataSet.Columns.Count];
                for (int i = 0; i < newDataSet.Columns.Count; i++)
                {
                    if (newDataSet.Rows[0][i] is System.DBNull)
                    {
                        objRet[i] = null;
                    }
                    else
                    {
                        objRet[i] = newDataSet.Rows[0][i];
                    }
                }
            }

            newDataSet.Dispose();
            newDataSet = null;

            return objRet;
        }

        /// <summary>
        /// 查询满足条件的多个字段的值数组
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <returns>满足条件的多个字段的值数组</returns>
        public object[] GetFieldValues(string CommandText)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            // Only the first row's values are returned, even when the query yields many rows.
            SelectCommand.CommandText = CommandText;
            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            object[] objRet;
            if (newDataSet.Rows.Count == 0)
            {
                objRet = new object[0];
            }
            else
            {
                objRet = new object[newDataSet.Columns.Count];
                for (int i = 0; i < newDataSet.Columns.Count; i++)
                {
                    if (newDataSet.Rows[0][i] is System.DBNull)
                    {
                        objRet[i] = null;
                    }
                    else
                    {
                        objRet[i] = newDataSet.Rows[0][i];
                    }
                }
            }

            newDataSet.Dispose();
            newDataSet = null;

            return objRet;
        }

        /// <summary>
        /// 查询满足条件的多个字段的值数组
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <param name="Params">sql命令的输入参数</param>
        /// <returns>满足条件的多个字段的值数组</returns>
        public object[] GetFieldValues(string CommandText, object[] Params)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            SelectCommand.CommandText = CommandText;
            SelectCommand.Parameters.Clear();
            for (int i = 0; i < Params.Length; i++)
            {
                SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }

            Adapter.Fill(newDataSet);

            object[] objRet;
            if (newDataSet.Rows.Count == 0)
            {
                objRet = new object[0];
            }
            else
            {
                objRet = new object[newDataSet.Columns.Count];
                for (int i = 0; i < newDataSet.Columns.Count; i++)
                {
                    if (newDataSet.Rows[0][i] is System.DBNull)
                    {
                        objRet[i] = null;
                    }
                    else
                    {
                        objRet[i] = newDataSet.Rows[0][i];
                    }
                }
            }

            newDataSet.Dispose();
            newDataSet = null;

            return objRet;
        }

        /// <summary>
        /// 判断数据表中符合所指定的查询条件的记录数
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="KeyFields">查询主键列表</param>
        /// <param name="KeyValues">查询条件列表</param>
        /// <returns>符合给定的查询条件的记录数 </returns>
        public int GetRecordCount(string TableName,
                                  string[] KeyFields,
                                  object[] KeyValues)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            // Count(*) without grouping returns exactly one row, so the zero default applies only
            // if that row is missing or its value is DBNull.
            SelectCommand.CommandText =
                " select Count(*) as F_Count " +
                " from " + TableName +
                " where " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields);
            SelectCommand.Parameters.Clear();
            for (int i = 0; i < KeyFields.Length; i++)
            {
                SelectCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            int iRet = 0;
            if ((newDataSet.Rows.Count > 0) &&
                !(newDataSet.Rows[0][0] is System.DBNull) &&
                !ReferenceEquals(newDataSet.Rows[0][0], null))
            {
                // The count is converted via its text form, which accepts whichever integer
                // numeric type the provider returns for Count(*).
                iRet = Convert.ToInt32(newDataSet.Rows[0][0].ToString());
            }

            newDataSet.Dispose();
            newDataSet = null;

            return iRet;
        }

        /// <summary>
        /// 求记录条数
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <returns>记录条数</returns>
        public int GetRecordCount(string CommandText)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            SelectCommand.CommandText = CommandText;
            // The caller's query is wrapped as a derived table, select Count(*) as F_Count from (
            // <CommandText> ), so only one count row reaches the client. CommandText must
            // therefore be a query the database accepts as a subquery.
            SelectCommand.CommandText = " select Count(*) as F_Count " +
                                        " from ( " + CommandText + " ) ";

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            int iRet = 0;
            if ((newDataSet.Rows.Count > 0) &&
                !(newDataSet.Rows[0][0] is System.DBNull) &&
                !ReferenceEquals(newDataSet.Rows[0][0], null))
            {
                iRet = Convert.ToInt32(newDataSet.Rows[0][0].ToString());
            }

            newDataSet.Dispose();
            newDataSet = null;

            return iRet;
        }

        /// <summary>
        /// 求记录条数
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <param name="Params">输入参数</param>
        /// <returns>记录条数</returns>
        public int GetRecordCount(string CommandText, object[] Params)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            DataTable newDataSet = new DataTable();

            SelectCommand.CommandText = CommandText;
            SelectCommand.Parameters.Clear();
            for (int i = 0; i < Params.Length; i++)
            {
                SelectCommand.Parameters.AddWithValue("Param" + i.ToString(), Params[i]);
            }

            if (InTransaction)
            {
                SelectCommand.Transaction = Transaction;
            }
            Adapter.Fill(newDataSet);

            // No wrapping happens here: the query runs as given, and the result is the number of
            // rows Fill loaded, so every row is transferred to the client to be counted.
            int iRet = newDataSet.Rows.Count;

            newDataSet.Dispose();
            newDataSet = null;

            return iRet;
        }

        /// <summary>
        /// 判断指定数据查询语句返回的记录数，大于0则返回true，否则返回false
        /// </summary>
        /// <param name="CommandText">查询语句</param>
        /// <returns>记录数是否大于0</returns>
        public bool RecordExists(string CommandText)
        {
            // Delegates to the Count(*) wrapper, so the query must be usable as a subquery.
            return GetRecordCount(CommandText) > 0;
        }

        /// <summary>
        /// 判断指定数据查询语句返回的记录数，大于0则返回true，否则返回false
        /// </summary>
        /// <param name="CommandText">查询语句</param>
        /// <param name="Params">输入参数</param>
        /// <returns>记录数是否大于0</returns>
        public bool RecordExists(string CommandText, object[] Params)
        {
            // Delegates to the row-counting overload, so the whole result set is fetched before
            // the check.
            return GetRecordCount(CommandText, Params) > 0;
        }

        /// <summary>
        /// 判断数据表中是否存在符合所指定的查询条件的记录
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="KeyFields">查询主键列表</param>
        /// <param name="KeyValues">查询条件列表</param>
        /// <returns>符合给定的查询条件的记录是否存在</returns>
        public bool RecordExists(string TableName,
                                 string[] KeyFields,
                                 object[] KeyValues)
        {
            // True when at least one row satisfies all the key conditions together.
            return GetRecordCount(TableName, KeyFields, KeyValues) > 0;
        }
        #endregion

        /// <summary>
        /// 用来取得当前数据库缺省用户下的所有相关表名 
        /// </summary>
        /// <param name="ReportTables">是否包含 REPORT TABLE</param>
        /// <returns>当前数据库缺省用户下的所有相关表名</returns>
        public object GetTableNames(bool ReportTables)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            // The restrictions for the Tables schema are positional: catalog, schema, table name
            // and table type. Only the type is set, to TABLE, so views and other object types are
            // not returned.
            DataTable dt = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                                                          new object[] { null, null, null, "TABLE" });
            DataRow[] dr;
            if (!ReportTables)
            {
                // When ReportTables is false, the schema rows are filtered further by a DataTable
                // expression on TABLE_TYPE and TABLE_NAME. When it is true, every row from the
                // schema query is kept.
                dr = dt.Select("TABLE_TYPE <> 'SYSTEM TABLE' and TABLE_NAME like 'T_%'");
            }
            else
            {
                dr = dt.Select();
            }

            // The names are returned as a string[] typed as object, so callers cast back, for
            // example (string[])GetTableNames(false).
            string[] tableNames = new string[dr.Length];
            for (int i = 0; i < dr.Length; i++)
            {
                tableNames[i] = dr[i]["TABLE_NAME"].ToString();
            }

            dt.Dispose();
            dt = null;

            return tableNames;
        }

        /// <summary>
        /// 用来取得指定数据库Schema下的所有相关表名 
        /// </summary>
        /// <param name="Schema">数据库Schema</param>
        /// <param name="ReportTables">是否包含 REPORT TABLE</param>
        /// <returns>当前数据库缺省用户下的所有相关表名</returns>
        public object GetTableNames(string Schema, bool ReportTables)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            // Same restrictions as the overload above, with the schema slot filled. The schema
            // name is uppercased first, and a null Schema throws at ToUpper.
            DataTable dt = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,
                                                          new object[] { null, Schema.ToUpper(), null, "TABLE" });
            DataRow[] dr;
            if (!ReportTables)
            {
                dr = dt.Select("TABLE_TYPE <> 'SYSTEM TABLE' and TABLE_NAME like 'T_%'");
            }
            else
            {
                dr = dt.Select();
            }

            string[] tableNames = new string[dr.Length];
            for (int i = 0; i < dr.Length; i++)
            {
                tableNames[i] = dr[i]["TABLE_NAME"].ToString();
            }

            dt.Dispose();
            dt = null;

            return tableNames;
        }

        /// <summary>
        /// 用来取得指定表的所有栏位名
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <returns>该表的所有栏位名</returns>
        public object GetFieldNames(string TableName)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            // For the Columns schema the positions are catalog, schema, table name and column
            // name. Only the table name is set, and it is uppercased, so it matches only tables
            // whose names the catalog stores in upper case.
            DataTable dt = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns,
                                                          new object[] { null, null, TableName.ToUpper(), null });
            // One entry per schema row, in the order the provider returns the rows.
            string[] fieldNames = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                fieldNames[i] = dt.Rows[i]["COLUMN_NAME"].ToString();
            }

            dt.Dispose();
            dt = null;

            return fieldNames;
        }

        #region 维护表记录的操作
        /// <summary>
        /// 向数据表中插入一条记录
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="IDField">标识列</param>
        /// <param name="Fields">表中各列的名称数组</param>
        /// <param name="Values">对应于各个字段的值</param>
        public int InsertRecord(string TableName,
                                string IDField,
                                string[] Fields,
                                object[] Values)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            //format the SQL insert statment
            InsertCommand.CommandText = " insert into " + TableName +
                                        " (" + IDField +
                                        ", " + DatabaseUtils.CombinSelectSQLCommandText(Fields) + ")" +
                                        " Values( ?, " +
                                        DatabaseUtils.CombinParamsSQLCommandText(Fields.Length) + ")";

            //set the insert command parameters
            InsertCommand.Parameters.Clear();
            // The new key is fetched through SelectCommand before execution, which leaves the
            // insert text built above untouched. It is bound first because the ID column and its ?
            // come first in the column and value lists.
            int iTableID = GetTableNewID(TableName, IDField);
            InsertCommand.Parameters.AddWithValue(IDField, iTableID);

            for (int i = 0; i < Fields.Length; i++)
            {
                // DBNull values are bound by provider type: for Oracle the parameter value is
                // null, and for every other type it is DBNull.Value.
                if (Values[i] is System.DBNull)
                {
                    switch (GlobalDatabase.LocalParams.ProviderType)
                    {
                        case Synelix.Database.Provider.DataType.Oracle:
                            Adapter.InsertCommand.Parameters.AddWithValue(Fields[i], null);
                            break;

                        default:
                            Adapter.InsertCommand.Parameters.AddWithValue(Fields[i], System.DBNull.Value);
                            break;
                    }
                }
                else
                {
                    Adapter.InsertCommand.Parameters.AddWithValue(Fields[i], Values[i]);
                }

                // Byte arrays get DbType.Binary, set on the parameter just added, the last one in
                // the collection, whichever branch above added it.
                if (Values[i] is System.Byte[])
                {
                    Adapter.InsertCommand.Parameters[Adapter.InsertCommand.Parameters.Count - 1].DbType = DbType.Binary;
                }
            }

            //开始执行事务
            if (InTransaction)
            {
                InsertCommand.Transaction = Transaction;
            }
            InsertCommand.ExecuteNonQuery();
            // The generated key is returned so the caller can refer to the new row. With max plus
            // one and an existing maximum of 41, the row is inserted with ID 42 and 42 is
            // returned.
            return iTableID;
        }

        /// <summary>
        /// 根据主键更新记录
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="Fields">要更新的列的名称数组</param>
        /// <param name="Values">要更新的列对应的更新的值</param>
        /// <param name="KeyFields">记录筛选条件中的所有关键字</param>
        /// <param name="KeyValues">记录筛选条件中的所有关键字的值</param>
        public void UpdateRecord(string TableName,
                                 string[] Fields,
                                 object[] Values,
                                 string[] KeyFields,
                                 object[] KeyValues)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            //set the UpdateCommand
            UpdateCommand.CommandText =
                 " update " + TableName + " set " + DatabaseUtils.CombinUpdateSQLCommandText(Fields);
            // With an empty KeyFields array no where clause is added, so the update applies to
            // every row of the table. A null KeyFields throws at Length.
            if (KeyFields.Length > 0)
            {
                UpdateCommand.CommandText +=
                    " where " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields);
            }

            UpdateCommand.Parameters.Clear();
            // Set values are bound first, in Fields order, and key values after them. This matches
            // the placeholder order: the set list comes before the where clause. For example,
            // Fields {A, B} and KeyFields {ID} bind A, B and _ID in that order.
            for (int i = 0; i < Fields.Length; i++)
            {
                // Same DBNull and byte array handling as InsertRecord, applied to each set value.
                if (Values[i] is System.DBNull)
                {
                    switch (GlobalDatabase.LocalParams.ProviderType)
                    {
                        case Synelix.Database.Provider.DataType.Oracle:
                            Adapter.UpdateCommand.Parameters.AddWithValue(Fields[i], null);
                            break;

                        default:
                            Adapter.UpdateCommand.Parameters.AddWithValue(Fields[i], System.DBNull.Value);
                            break;
                    }
                }
                else
                {
                    Adapter.UpdateCommand.Parameters.AddWithValue(Fields[i], Values[i]);
                }

                if (Values[i] is System.Byte[])
                {
                    Adapter.UpdateCommand.Parameters[Adapter.UpdateCommand.Parameters.Count - 1].DbType = DbType.Binary;
                }
            }

            for (int i = 0; i < KeyFields.Length; i++)
            {
                // The underscore prefix keeps a key parameter's name distinct from a set
                // parameter's when the same column appears in both lists. Binding still goes by
                // position.
                UpdateCommand.Parameters.AddWithValue("_" + KeyFields[i], KeyValues[i]);
            }

            //execute the command
            if (InTransaction)
            {
                UpdateCommand.Transaction = Transaction;
            }
            UpdateCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// 根据指定的主键，删除相应的记录
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="KeyFields">关键字列表的名称数组</param>
        /// <param name="KeyValues">关键字列表的值</param>
        public void DeleteRecord(string TableName,
                                 string[] KeyFields,
                                 object[] KeyValues)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            //setup the delete statement
            DeleteCommand.CommandText = " delete from " + TableName;
            // A null or empty KeyFields skips the where clause, so the statement removes every row
            // in the table.
            if (!ReferenceEquals(KeyFields, null) && (KeyFields.Length > 0))
            {
                DeleteCommand.CommandText += " where " + DatabaseUtils.CombinWhereSQLCommandText(KeyFields);
            }

            DeleteCommand.Parameters.Clear();
            // The same null-or-empty test guards the binding loop, so a where-less delete runs
            // with an empty parameter collection.
            if (!ReferenceEquals(KeyFields, null) && (KeyFields.Length > 0))
            {
                for (int i = 0; i < KeyFields.Length; i++)
                {
                    DeleteCommand.Parameters.AddWithValue(KeyFields[i], KeyValues[i]);
                }
            }

            //execute the command
            if (InTransaction)
            {
                DeleteCommand.Transaction = Transaction;
            }
            DeleteCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// 根据指定的主键，删除相应的记录
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="KeyField">关键字</param>
        /// <param name="KeyValue">关键字值</param>
        public void DeleteRecord(string TableName,
                                 string KeyField,
                                 Object KeyValue)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }

            //setup the delete statement
            DeleteCommand.CommandText = string.Format(" delete from {0} where {1} = ?", TableName, KeyField);

            // Exactly one parameter, matching the single ? in the statement.
            DeleteCommand.Parameters.Clear();
            DeleteCommand.Parameters.AddWithValue(KeyField, KeyValue);

            //execute the command
            if (InTransaction)
            {
                DeleteCommand.Transaction = Transaction;
            }
            DeleteCommand.ExecuteNonQuery();
        }
        #endregion

        #region 通过命令行来操作数据库(不需要DataSet，也不向Result返回结果集)
        /// <summary>
        /// 执行SQL命令
        /// </summary>
        /// <param name="CommandText">要执行的sql命令</param>
        /// <param name="Params">输入输出参数</param>
        public void ExecuteCommand(string CommandText, params object[] Params)
        {
            if (State == ConnectionState.Closed)
            {
                Open();
            }
            // Each call builds its own command instead of using the adapter's commands, so their
            // text and parameters remain as the last query or write left them.
            OleDbCommand Command = new OleDbCommand();
            Command.Connection = Connection;
            Command.CommandText = CommandText;

            if (!ReferenceEquals(Params, null) && (Params.Length > 0))
            {
                Command.Parameters.Clear();
                for (int i = 0; i < Params.Length; i++)
                {
                    // Params is a params array, so values can be passed inline:
                    // ExecuteCommand("update T set A = ? where B = ?", 1, 2) binds 1 then 2 by
                    // position. When no values are passed, no parameters are added.
                    Command.Parameters.AddWithValue("Param" + i, Params[i]);
                }
            }

            if (InTransaction)
            {
                Command.Transaction = Transaction;
            }
            Command.ExecuteNonQuery();
            // Only the command is disposed; the shared connection and any pending transaction stay
            // open for later calls.
            Command.Dispose();
            // A full garbage collection is forced after every command, so each call to this method
            // pays that cost.
            System.GC.Collect();
        }
        #endregion
    }
}
