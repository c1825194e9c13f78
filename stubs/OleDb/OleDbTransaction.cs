// Stand-in for System.Data.OleDb.OleDbTransaction (Mono has no OLE DB): hands on to a MySqlConnector transaction.
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.OleDb
{
    /// <summary>
    /// A transaction begun by OleDbConnection.BeginTransaction.
    /// </summary>
    public sealed class OleDbTransaction : DbTransaction
    {
        private OleDbConnection FConnection;
        private MySqlTransaction FInner;
        private readonly IsolationLevel FIsolationLevel;

        internal OleDbTransaction(OleDbConnection connection, MySqlTransaction inner)
        {
            FConnection = connection;
            FInner = inner;
            FIsolationLevel = inner.IsolationLevel;
        }

        internal MySqlTransaction Inner
        {
            get { return FInner; }
        }

        /// <summary>
        /// True once committed, rolled back or disposed.
        /// </summary>
        internal bool Finished
        {
            get { return FInner == null; }
        }

        protected override DbConnection DbConnection
        {
            get { return FConnection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return FIsolationLevel; }
        }

        public override void Commit()
        {
            if (FInner == null)
                throw new InvalidOperationException("该 OleDbTransaction 已完成；它再也无法使用。");
            FInner.Commit();
            Finish();
        }

        public override void Rollback()
        {
            if (FInner == null)
                throw new InvalidOperationException("该 OleDbTransaction 已完成；它再也无法使用。");
            FInner.Rollback();
            Finish();
        }

        private void Finish()
        {
            FInner.Dispose();
            FInner = null;
            FConnection = null;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing a transaction that is still open rolls it back.
            if (disposing && FInner != null)
                Finish();
            base.Dispose(disposing);
        }
    }
}
