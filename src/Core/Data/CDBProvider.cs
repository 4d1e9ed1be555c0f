namespace Welririx.Core.Data
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Data.Sqlite;

    /// <summary>
    /// An open database connection and the transaction that its commands run in.
    /// </summary>
    public class CDBProvider : IDisposable
    {
        private readonly Stack<string> m_SavePoints = new Stack<string>();

        /// <summary>
        /// Opens the SQLite database that the connection string names.
        /// </summary>
        public CDBProvider(string connectionString)
        {
            Connection = new SqliteConnection(connectionString);
            Connection.Open();
        }

        /// <summary>
        /// The open connection.
        /// </summary>
        public SqliteConnection Connection { get; }

        /// <summary>
        /// The transaction in progress, or null.
        /// </summary>
        public SqliteTransaction Transaction { get; private set; }

        /// <summary>
        /// The database platform in use.
        /// </summary>
        public PlatformVendor PlatformVendor
        {
            get { return PlatformVendor.SQLite; }
        }

        /// <summary>
        /// Begins a transaction, or inside one a savepoint of the given name.
        /// </summary>
        public Result BeginTransaction(string savePoint)
        {
            Result res = Result.Success;
            if (Transaction == null)
            {
                Transaction = Connection.BeginTransaction();
            }
            else
            {
                Transaction.Save(savePoint);
            }
            m_SavePoints.Push(savePoint);
            return res;
        }

        /// <summary>
        /// Keeps the work since the savepoint; the outermost one commits the transaction.
        /// </summary>
        public Result CommitTransaction(string savePoint)
        {
            Result res = Result.Success;
            m_SavePoints.Pop();
            if (m_SavePoints.Count == 0)
            {
                Transaction.Commit();
                EndTransaction();
            }
            else
            {
                Transaction.Release(savePoint);
            }
            return res;
        }

        /// <summary>
        /// Undoes the work since the savepoint; the outermost one rolls the transaction back.
        /// </summary>
        public Result RollBackTransaction(string savePoint)
        {
            Result res = Result.Success;
            m_SavePoints.Pop();
            if (m_SavePoints.Count == 0)
            {
                Transaction.Rollback();
                EndTransaction();
            }
            else
            {
                Transaction.Rollback(savePoint);
                Transaction.Release(savePoint);
            }
            return res;
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose()
        {
            EndTransaction();
            Connection.Dispose();
        }

        private void EndTransaction()
        {
            Transaction?.Dispose();
            Transaction = null;
        }
    }
}
