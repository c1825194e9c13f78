// Stand-in for System.Data.OleDb.OleDbCommand (Mono has no OLE DB): runs its text through MySqlConnector, "?" markers bound by position.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OleDb
{
    /// <summary>
    /// An SQL statement run on an OleDbConnection.
    /// </summary>
    public sealed class OleDbCommand : DbCommand
    {
        private OleDbConnection FConnection;
        private OleDbTransaction FTransaction;
        private readonly OleDbParameterCollection FParameters = new OleDbParameterCollection();
        private string FCommandText = "";
        private int FCommandTimeout = 30;
        private CommandType FCommandType = CommandType.Text;
        private MySqlCommand FRunning;

        public OleDbCommand()
        {
            UpdatedRowSource = UpdateRowSource.Both;
            DesignTimeVisible = true;
        }

        public override string CommandText
        {
            get { return FCommandText; }
            set { FCommandText = value ?? ""; }
        }

        public override int CommandTimeout
        {
            get { return FCommandTimeout; }
            set { FCommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return FCommandType; }
            set { FCommandType = value; }
        }

        public new OleDbConnection Connection
        {
            get { return FConnection; }
            set { FConnection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return FConnection; }
            set { FConnection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return FParameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return FParameters; }
        }

        public new OleDbTransaction Transaction
        {
            get
            {
                if (FTransaction != null && FTransaction.Finished)
                    FTransaction = null;
                return FTransaction;
            }
            set { FTransaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { FTransaction = (OleDbTransaction)value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override void Cancel()
        {
            MySqlCommand running = FRunning;
            if (running != null)
                running.Cancel();
        }

        /// <summary>
        /// Does nothing, not even the check for an open connection that OleDbCommand.Prepare makes;
        /// the MySqlConnector command is built anew on each execute.
        /// </summary>
        public override void Prepare()
        {
        }

        /// <summary>
        /// Builds the MySqlConnector command: same text, the parameters copied in order with no
        /// names, so each fills the next "?" of the text.
        /// </summary>
        private MySqlCommand CreateInner()
        {
            if (FConnection == null)
                throw new InvalidOperationException("ExecuteReader: Connection 属性尚未初始化。");
            if (FConnection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader 要求已打开且可用的 Connection。连接的当前状态为已关闭。");
            MySqlCommand inner = new MySqlCommand();
            inner.Connection = FConnection.Inner;
            OleDbTransaction transaction = Transaction;
            inner.Transaction = transaction == null ? null : transaction.Inner;
            // The text goes through OracleOuterJoin.Rewrite first, whereas OleDbCommand itself
            // hands its text to the provider unchanged.
            inner.CommandText = OracleOuterJoin.Rewrite(FCommandText);
            inner.CommandTimeout = FCommandTimeout;
            inner.CommandType = FCommandType;
            foreach (OleDbParameter parameter in FParameters)
            {
                MySqlParameter p = new MySqlParameter();
                object value = parameter.Value;
                p.Value = value ?? DBNull.Value;
                if (parameter.DbTypeSet)
                    p.DbType = parameter.DbType;
                p.Direction = parameter.Direction;
                if (parameter.Size > 0)
                    p.Size = parameter.Size;
                inner.Parameters.Add(p);
            }
            return inner;
        }

        private void CopyOutputValues(MySqlCommand inner)
        {
            for (int i = 0; i < FParameters.Count; i++)
            {
                if (FParameters[i].Direction != ParameterDirection.Input)
                    FParameters[i].Value = inner.Parameters[i].Value;
            }
        }

        public override int ExecuteNonQuery()
        {
            using (MySqlCommand inner = CreateInner())
            {
                FRunning = inner;
                try
                {
                    int result = inner.ExecuteNonQuery();
                    CopyOutputValues(inner);
                    return result;
                }
                finally
                {
                    FRunning = null;
                }
            }
        }

        public override object ExecuteScalar()
        {
            using (MySqlCommand inner = CreateInner())
            {
                FRunning = inner;
                try
                {
                    return inner.ExecuteScalar();
                }
                finally
                {
                    FRunning = null;
                }
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            MySqlCommand inner = CreateInner();
            try
            {
                // The reader keeps the command until it is closed.
                return inner.ExecuteReader(behavior);
            }
            catch (MySqlException e) when (e.ErrorCode == MySqlErrorCode.DuplicateFieldName && CountWrapper.IsMatch(FCommandText))
            {
                inner.Dispose();
                // The count comes from reading every row of the subquery on the client, and the
                // reader returned belongs to a DataTable, not to the open connection.
                return CountRows();
            }
        }

        /// <summary>
        /// " select Count(*) as F_Count from ( &lt;select&gt; ) ", the row count wrapper of
        /// WDOleDbConnection.GetRecordCount and DatabaseUtils.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex CountWrapper = new System.Text.RegularExpressions.Regex(
            @"^\s*select\s+count\(\*\)\s+as\s+(\w+)\s+from\s*\((.*)\)\s*$",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);

        /// <summary>
        /// Oracle counts the rows of a subquery whose select list repeats a column name (a
        /// "select *" over a join); MariaDB refuses such a derived table. Runs the subquery with the
        /// same parameters and hands back its row count as the one-row result of the wrapper.
        /// </summary>
        private DbDataReader CountRows()
        {
            System.Text.RegularExpressions.Match match = CountWrapper.Match(FCommandText);
            string text = FCommandText;
            int count = 0;
            FCommandText = match.Groups[2].Value;
            try
            {
                using (MySqlCommand inner = CreateInner())
                using (MySqlDataReader reader = inner.ExecuteReader())
                {
                    while (reader.Read())
                        count++;
                }
            }
            finally
            {
                FCommandText = text;
            }
            DataTable table = new DataTable();
            table.Columns.Add(match.Groups[1].Value, typeof(long));
            table.Rows.Add((long)count);
            return table.CreateDataReader();
        }
    }
}
