// Stand-in for System.Data.OleDb.OleDbConnection (Mono has no OLE DB): hands on to a MySqlConnector connection to MariaDB in Oracle mode.
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OleDb
{
    /// <summary>
    /// An open connection to the database server. The OLE DB connection string is read for its
    /// Provider, Data Source, User ID, Password and Initial Catalog; the session runs with
    /// sql_mode ORACLE, so the Oracle SQL of the callers is understood.
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        private const int DefaultPort = 3306;

        private string FConnectionString = "";
        private string FProvider = "";
        private string FDataSource = "";
        private string FDatabase = "";
        private int FConnectionTimeout = 15;
        private MySqlConnection FInner;
        private OleDbTransaction FTransaction;

        public OleDbConnection()
        {
        }

        /// <summary>
        /// The MySqlConnector connection that does the work.
        /// </summary>
        internal MySqlConnection Inner
        {
            get
            {
                if (FInner == null)
                    FInner = new MySqlConnection(ToMySqlConnectionString(FConnectionString));
                return FInner;
            }
        }

        /// <summary>
        /// The transaction begun on this connection and not yet committed or rolled back.
        /// </summary>
        internal OleDbTransaction CurrentTransaction
        {
            get
            {
                if (FTransaction != null && FTransaction.Finished)
                    FTransaction = null;
                return FTransaction;
            }
        }

        public override string ConnectionString
        {
            get { return FConnectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("不允许更改 ConnectionString 属性。连接的当前状态为打开。");
                string text = value ?? "";
                // Parse first, so that a bad string leaves the connection as it was.
                string mysql = ToMySqlConnectionString(text);
                FConnectionString = text;
                if (FInner != null)
                {
                    FInner.Dispose();
                    FInner = null;
                }
                FInner = new MySqlConnection(mysql);
            }
        }

        public override int ConnectionTimeout
        {
            get { return FConnectionTimeout; }
        }

        public override string Database
        {
            get { return FInner != null && FInner.State == ConnectionState.Open ? FInner.Database : FDatabase; }
        }

        public override string DataSource
        {
            get { return FDataSource; }
        }

        /// <summary>
        /// The value of the Provider key of the connection string.
        /// </summary>
        public string Provider
        {
            get { return FProvider; }
        }

        public override string ServerVersion
        {
            get
            {
                if (State != ConnectionState.Open)
                    throw new InvalidOperationException("连接未打开。");
                return Inner.ServerVersion;
            }
        }

        public override ConnectionState State
        {
            get { return FInner == null ? ConnectionState.Closed : FInner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("连接未关闭。连接的当前状态为打开。");
            Inner.Open();
            using (MySqlCommand command = new MySqlCommand("SET SESSION sql_mode='ORACLE'", Inner))
            {
                command.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            if (FTransaction != null)
            {
                FTransaction.Dispose();
                FTransaction = null;
            }
            if (FInner != null)
                FInner.Close();
        }

        public override void ChangeDatabase(string value)
        {
            Inner.ChangeDatabase(value);
        }

        public new OleDbTransaction BeginTransaction()
        {
            return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (OleDbTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("BeginTransaction 要求连接打开且可用。连接的当前状态为已关闭。");
            if (CurrentTransaction != null)
                throw new InvalidOperationException("OleDbConnection 不支持并行事务。");
            MySqlTransaction inner = isolationLevel == IsolationLevel.Unspecified
                ? Inner.BeginTransaction()
                : Inner.BeginTransaction(isolationLevel);
            FTransaction = new OleDbTransaction(this, inner);
            return FTransaction;
        }

        protected override DbCommand CreateDbCommand()
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = this;
            return command;
        }

        public override DataTable GetSchema()
        {
            // The collections, their names and their columns are MySqlConnector's, not those of an
            // OLE DB provider, so code written against the framework's OLE DB schema collections
            // can get other tables here.
            return Inner.GetSchema();
        }

        public override DataTable GetSchema(string collectionName)
        {
            return Inner.GetSchema(collectionName);
        }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return Inner.GetSchema(collectionName, restrictionValues);
        }

        /// <summary>
        /// Lists tables or columns as OLE DB does: restrictions are {catalog, schema, table, type}
        /// for Tables and {catalog, schema, table, column} for Columns. A MariaDB database stands
        /// for an Oracle schema; without a schema restriction the current database is read. Names
        /// come back upper-cased, as the Oracle dictionary holds them.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("GetOleDbSchemaTable 要求连接打开且可用。连接的当前状态为已关闭。");
            object[] r = restrictions ?? new object[0];
            Func<int, string> restriction = i => i < r.Length && r[i] != null && !(r[i] is DBNull) ? Convert.ToString(r[i]) : null;

            string sql;
            DataTable result;
            MySqlCommand command = new MySqlCommand();
            command.Connection = Inner;
            command.Transaction = CurrentTransaction == null ? null : CurrentTransaction.Inner;
            string schemaName = restriction(1);
            string schemaFilter = schemaName == null ? " = database()" : " = @schema";
            if (schemaName != null)
                command.Parameters.AddWithValue("@schema", schemaName.ToLowerInvariant());

            // Only the Tables and Columns rowsets are answered; any other Guid throws
            // ArgumentException, whereas the framework class hands every rowset the provider
            // supports.
            if (schema == OleDbSchemaGuid.Tables)
            {
                sql = "select upper(table_schema), upper(table_name), table_type, create_time, update_time, table_comment" +
                      " from information_schema.tables where lower(table_schema)" + schemaFilter;
                string tableName = restriction(2);
                if (tableName != null)
                {
                    sql += " and lower(table_name) = @table";
                    command.Parameters.AddWithValue("@table", tableName.ToLowerInvariant());
                }
                sql += " order by table_type, table_schema, table_name";
                command.CommandText = sql;

                result = new DataTable("Tables");
                // TABLE_CATALOG, TABLE_GUID and TABLE_PROPID are never filled, so they stay DBNull
                // in each row.
                result.Columns.Add("TABLE_CATALOG", typeof(string));
                result.Columns.Add("TABLE_SCHEMA", typeof(string));
                result.Columns.Add("TABLE_NAME", typeof(string));
                result.Columns.Add("TABLE_TYPE", typeof(string));
                result.Columns.Add("TABLE_GUID", typeof(Guid));
                result.Columns.Add("DESCRIPTION", typeof(string));
                result.Columns.Add("TABLE_PROPID", typeof(long));
                result.Columns.Add("DATE_CREATED", typeof(DateTime));
                result.Columns.Add("DATE_MODIFIED", typeof(DateTime));
                string typeRestriction = restriction(3);
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string type = ToOleDbTableType(reader.GetString(2));
                        if (typeRestriction != null && !string.Equals(type, typeRestriction, StringComparison.OrdinalIgnoreCase))
                            continue;
                        DataRow row = result.NewRow();
                        row["TABLE_SCHEMA"] = reader.GetValue(0);
                        row["TABLE_NAME"] = reader.GetValue(1);
                        row["TABLE_TYPE"] = type;
                        row["DATE_CREATED"] = reader.GetValue(3);
                        row["DATE_MODIFIED"] = reader.GetValue(4);
                        row["DESCRIPTION"] = reader.IsDBNull(5) || reader.GetString(5).Length == 0 ? (object)DBNull.Value : reader.GetString(5);
                        result.Rows.Add(row);
                    }
                }
            }
            else if (schema == OleDbSchemaGuid.Columns)
            {
                sql = "select upper(table_schema), upper(table_name), upper(column_name), ordinal_position, column_default," +
                      " is_nullable, character_maximum_length, character_octet_length, numeric_precision, numeric_scale" +
                      " from information_schema.columns where lower(table_schema)" + schemaFilter;
                string tableName = restriction(2);
                if (tableName != null)
                {
                    sql += " and lower(table_name) = @table";
                    command.Parameters.AddWithValue("@table", tableName.ToLowerInvariant());
                }
                string columnName = restriction(3);
                if (columnName != null)
                {
                    sql += " and lower(column_name) = @column";
                    command.Parameters.AddWithValue("@column", columnName.ToLowerInvariant());
                }
                sql += " order by table_schema, table_name, ordinal_position";
                command.CommandText = sql;

                // This table has only these twelve columns; the framework's Columns rowset also
                // carries DATA_TYPE, COLUMN_FLAGS and others that are missing here, and
                // TABLE_CATALOG is left DBNull.
                result = new DataTable("Columns");
                result.Columns.Add("TABLE_CATALOG", typeof(string));
                result.Columns.Add("TABLE_SCHEMA", typeof(string));
                result.Columns.Add("TABLE_NAME", typeof(string));
                result.Columns.Add("COLUMN_NAME", typeof(string));
                result.Columns.Add("ORDINAL_POSITION", typeof(long));
                result.Columns.Add("COLUMN_HASDEFAULT", typeof(bool));
                result.Columns.Add("COLUMN_DEFAULT", typeof(string));
                result.Columns.Add("IS_NULLABLE", typeof(bool));
                result.Columns.Add("CHARACTER_MAXIMUM_LENGTH", typeof(long));
                result.Columns.Add("CHARACTER_OCTET_LENGTH", typeof(long));
                result.Columns.Add("NUMERIC_PRECISION", typeof(int));
                result.Columns.Add("NUMERIC_SCALE", typeof(short));
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DataRow row = result.NewRow();
                        row["TABLE_SCHEMA"] = reader.GetValue(0);
                        row["TABLE_NAME"] = reader.GetValue(1);
                        row["COLUMN_NAME"] = reader.GetValue(2);
                        row["ORDINAL_POSITION"] = Convert.ToInt64(reader.GetValue(3));
                        // MariaDB writes the text NULL where a column has no default.
                        bool hasDefault = !reader.IsDBNull(4) && reader.GetString(4) != "NULL";
                        row["COLUMN_HASDEFAULT"] = hasDefault;
                        if (hasDefault) row["COLUMN_DEFAULT"] = reader.GetString(4);
                        row["IS_NULLABLE"] = string.Equals(reader.GetString(5), "YES", StringComparison.OrdinalIgnoreCase);
                        if (!reader.IsDBNull(6)) row["CHARACTER_MAXIMUM_LENGTH"] = Convert.ToInt64(reader.GetValue(6));
                        if (!reader.IsDBNull(7)) row["CHARACTER_OCTET_LENGTH"] = Convert.ToInt64(reader.GetValue(7));
                        if (!reader.IsDBNull(8)) row["NUMERIC_PRECISION"] = Convert.ToInt32(reader.GetValue(8));
                        if (!reader.IsDBNull(9)) row["NUMERIC_SCALE"] = Convert.ToInt16(reader.GetValue(9));
                        result.Rows.Add(row);
                    }
                }
            }
            else
            {
                command.Dispose();
                throw new ArgumentException("不支持的架构 " + schema.ToString() + "。", "schema");
            }
            command.Dispose();
            return result;
        }

        private static string ToOleDbTableType(string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "BASE TABLE": return "TABLE";
                case "VIEW": return "VIEW";
                case "SYSTEM VIEW": return "SYSTEM VIEW";
                default: return "SYSTEM TABLE";
            }
        }

        /// <summary>
        /// Brings State up to date with the server: a connection that no longer answers is closed.
        /// </summary>
        public void ResetState()
        {
            if (FInner != null && FInner.State == ConnectionState.Open && !FInner.Ping())
                Close();
        }

        /// <summary>
        /// Empties the connection pools.
        /// </summary>
        public static void ReleaseObjectPool()
        {
            MySqlConnection.ClearAllPools();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
                if (FInner != null)
                {
                    FInner.Dispose();
                    FInner = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns the OLE DB keys into MariaDB's. Data Source is read as "host[:port][/database]"
        /// (Oracle's easy-connect form, "//" in front allowed); Initial Catalog names the database
        /// when Data Source does not, and failing both the database is the user's own, as an Oracle
        /// user's tables are in its own schema. Keys that only OLE DB knows are left out.
        /// </summary>
        private string ToMySqlConnectionString(string oleDbConnectionString)
        {
            DbConnectionStringBuilder source = new DbConnectionStringBuilder();
            source.ConnectionString = oleDbConnectionString;

            string provider = "", dataSource = "", user = "", password = "", catalog = "", port = "";
            string persist = null, timeout = null;
            foreach (string key in source.Keys)
            {
                string value = Convert.ToString(source[key]);
                switch (key.Replace(" ", "").ToLowerInvariant())
                {
                    // Provider is only stored and never checked, so this stub accepts a string
                    // that has no Provider key, unlike the framework class, which refuses such a
                    // connection string.
                    case "provider": provider = value; break;
                    case "datasource":
                    case "server":
                    case "host": dataSource = value; break;
                    case "userid":
                    case "uid":
                    case "user": user = value; break;
                    case "password":
                    case "pwd": password = value; break;
                    case "initialcatalog":
                    case "database": catalog = value; break;
                    case "port": port = value; break;
                    case "persistsecurityinfo": persist = value; break;
                    case "connecttimeout":
                    case "connectiontimeout": timeout = value; break;
                }
            }

            string host = dataSource.Trim();
            string database = "";
            if (host.StartsWith("//"))
                host = host.Substring(2);
            int slash = host.IndexOf('/');
            if (slash >= 0)
            {
                database = host.Substring(slash + 1).Trim();
                host = host.Substring(0, slash).Trim();
            }
            int colon = host.LastIndexOf(':');
            if (colon >= 0)
            {
                port = host.Substring(colon + 1).Trim();
                host = host.Substring(0, colon).Trim();
            }
            if (database.Length == 0)
                database = catalog.Length > 0 ? catalog : user;

            MySqlConnectionStringBuilder target = new MySqlConnectionStringBuilder();
            target.Server = host.Length > 0 ? host : "127.0.0.1";
            target.Port = port.Length > 0 ? Convert.ToUInt32(port) : DefaultPort;
            target.UserID = user;
            target.Password = password;
            if (database.Length > 0)
                target.Database = database;
            // Oracle numbers never come back as booleans.
            target.TreatTinyAsBoolean = false;
            if (persist != null)
                target.PersistSecurityInfo = string.Equals(persist, "true", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(persist, "yes", StringComparison.OrdinalIgnoreCase);
            int seconds = 15;
            if (timeout != null)
                seconds = Convert.ToInt32(timeout);
            target.ConnectionTimeout = (uint)seconds;

            FProvider = provider;
            FDataSource = dataSource;
            FDatabase = database;
            FConnectionTimeout = seconds;
            return target.ConnectionString;
        }
    }
}
