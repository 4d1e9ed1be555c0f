/*
 * Builds a new SQLite database from Schema.sql, then saves an ad hoc report and three map queries
 * through one user and reloads two of those queries by name to run them. Every component is made
 * by ServerApplication.NewComponent with the same UserInfo, so all SQL goes through the one
 * CDBProvider, which stays open until the last query has run. Each step's Result goes to Print,
 * and the queries a run finds are listed under it.
 */
namespace Welririx.GIS.Example
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Microsoft.Data.Sqlite;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Reporting;

    /// <summary>
    /// Saves three map queries in a new SQLite database, then runs a SQL one and an ad hoc report one.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            string file = Path.Combine(AppContext.BaseDirectory, "mapqueries.db");
            // Removing the old file makes the schema script run against an empty database on every
            // start; File.Delete does not throw when the file is absent.
            File.Delete(file);
            using (CDBProvider provider = new CDBProvider("Data Source=" + file))
            {
                using (SqliteCommand command = provider.Connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql"));
                    command.ExecuteNonQuery();
                }
                UserInfo user = new UserInfo(provider, "E100");

                AdhocReport report = (AdhocReport)ServerApplication.NewComponent("Welririx.Core.Reporting.AdhocReport", user);
                report.TableMoniker = "Welririx.GIS.MapQuery";
                Print("Add the report of map queries", report.Add());

                MapQuery parks = NewQuery(user, "Parks", QueryType.SQL);
                parks.SQLQuery = "SELECT MAPQUERYKEY FROM MapQuery WHERE NAME LIKE 'P%'";
                Print("Add Parks", parks.Add());

                MapQuery sqlQueries = NewQuery(user, "SQL queries", QueryType.SQL);
                sqlQueries.SQLQuery = "SELECT MAPQUERYKEY, NAME FROM MapQuery WHERE QUERYTYPE = 1";
                sqlQueries.SQLOrderBy = "ORDER BY NAME";
                Print("Add SQL queries", sqlQueries.Add());

                MapQuery everything = NewQuery(user, "Every map query", QueryType.AdHocReport);
                everything.AdHocReport = report;
                Print("Add Every map query", everything.Add());

                foreach (string name in new[] { "SQL queries", "Every map query" })
                {
                    // Only the name is set before Load, so the query must find its record without
                    // a key.
                    MapQuery query = (MapQuery)ServerApplication.NewComponent("Welririx.GIS.MapQuery", user);
                    query.Name = name;
                    Result res = query.Load();
                    List<IComponent> found = new List<IComponent>();
                    // The Execute result is added to the Load result, so Execute runs even when
                    // Load failed, and Print shows both.
                    res += query.Execute(ref found);
                    Print("Run " + name + " (" + query.QueryType + ")", res);
                    // Each found item is cast to MapQuery, so an item of any other type would
                    // throw here.
                    foreach (MapQuery each in found)
                    {
                        Console.WriteLine("  found " + each.MapQueryKey + ": " + each.Name);
                    }
                }
            }
        }

        /// <summary>
        /// The query is only built here; nothing is written until the caller sets its SQL or report
        /// and calls Add.
        /// </summary>
        private static MapQuery NewQuery(UserInfo user, string name, QueryType type)
        {
            MapQuery query = (MapQuery)ServerApplication.NewComponent("Welririx.GIS.MapQuery", user);
            query.Name = name;
            query.QueryType = type;
            query.Moniker = "Welririx.GIS.MapQuery";
            return query;
        }

        private static void Print(string what, Result res)
        {
            Console.WriteLine(what + ": " + (res.IsSuccess ? "done" : "failed"));
            // Entries of any severity other than Success are listed even when the call succeeded,
            // so an Information entry such as code 30 still shows under "done".
            for (int i = 0; i < res.Count; i++)
            {
                if (res[i].Severity != ResultSeverity.Success)
                {
                    Console.WriteLine("  " + res[i].Severity + " " + res[i].Code + ": " + res[i].Message);
                }
            }
        }
    }
}
