// ServerApplication.SysConfig is shared: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Welririx.GIS.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Microsoft.Data.Sqlite;
    using Welririx.Core;
    using Welririx.Core.Data;

    /// <summary>
    /// An in-memory database made from the shipped Schema.sql, and a user of it.
    /// </summary>
    internal sealed class TestDatabase : IDisposable
    {
        public TestDatabase(string employeeID = "E100")
        {
            Provider = new CDBProvider("Data Source=:memory:");
            Run(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));
            User = new UserInfo(Provider, employeeID);
        }

        public CDBProvider Provider { get; }

        public UserInfo User { get; }

        public long Scalar(string sql)
        {
            using (SqliteCommand command = Provider.Connection.CreateCommand())
            {
                command.CommandText = sql;
                command.Transaction = Provider.Transaction;
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        public void Run(string sql)
        {
            using (SqliteCommand command = Provider.Connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A new SQL map query of MapQuery records, made as the program makes it.
        /// </summary>
        public MapQuery Query(string name, string sql = "SELECT MAPQUERYKEY FROM MapQuery")
        {
            MapQuery query = (MapQuery)ServerApplication.NewComponent("Welririx.GIS.MapQuery", User);
            query.Name = name;
            query.QueryType = QueryType.SQL;
            query.Moniker = "Welririx.GIS.MapQuery";
            query.SQLQuery = sql;
            return query;
        }

        /// <summary>
        /// A map query's saved key, by name.
        /// </summary>
        public long KeyOf(string name)
        {
            return Scalar("SELECT COALESCE(MAX(MAPQUERYKEY), 0) FROM MapQuery WHERE NAME = '" + name + "'");
        }

        public static long[] Codes(Result res)
        {
            return Enumerable.Range(0, res.Count).Select(i => res[i].Code).ToArray();
        }

        public void Dispose()
        {
            Provider.Dispose();
        }
    }
}
