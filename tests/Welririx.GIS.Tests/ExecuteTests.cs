/*
 * Runs saved map queries through Execute and checks what comes back: each record the SQL or ad hoc
 * report selects is loaded into the caller's list as a component. The tests cover the @EMPID
 * parameter taken from the user's employee, the optional date window and order clauses, and the
 * row cap from ServerApplication.SysConfig. They also cover the checks Add makes on an SQL query,
 * and reports with and without a filter. Most tests first save Parks and Roads with different add
 * times and adders, so the filters have something to tell apart.
 */
namespace Welririx.GIS.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Reporting;
    using Xunit;

    public class ExecuteTests
    {
        /// <summary>
        /// Two add times far enough apart that a date window can hold one and not the other.
        /// </summary>
        private static readonly DateTime Old = new DateTime(2020, 3, 1, 9, 30, 0);
        private static readonly DateTime Recent = new DateTime(2024, 3, 1, 9, 30, 0);

        /// <summary>
        /// Saves Parks (added in 2020, by E100) and Roads (added in 2024, by E200).
        /// </summary>
        private static void SaveParksAndRoads(TestDatabase db)
        {
            MapQuery parks = db.Query("Parks");
            parks.SetDataValue("ADDDTTM", Old);
            parks.SetDataValue("ADDBY", "E100");
            MapQuery roads = db.Query("Roads");
            roads.SetDataValue("ADDDTTM", Recent);
            roads.SetDataValue("ADDBY", "E200");
            Assert.True(parks.Add().IsSuccess && roads.Add().IsSuccess);
        }

        /// <summary>
        /// Assumes every found component is a MapQuery; the cast fails otherwise.
        /// </summary>
        private static string[] Names(List<IComponent> found)
        {
            return found.Cast<MapQuery>().Select(query => query.Name).ToArray();
        }

        /// <summary>
        /// Saves a report over the given table moniker and returns an ad hoc report query linked to
        /// it. The query is left unsaved, so the caller chooses whether it appears among the rows.
        /// </summary>
        private static MapQuery AdhocQuery(TestDatabase db, string tableMoniker)
        {
            AdhocReport report = (AdhocReport)ServerApplication.NewComponent("Welririx.Core.Reporting.AdhocReport", db.User);
            report.TableMoniker = tableMoniker;
            Assert.True(report.Add().IsSuccess);
            MapQuery query = (MapQuery)ServerApplication.NewComponent("Welririx.GIS.MapQuery", db.User);
            query.Name = "Report query";
            query.QueryType = QueryType.AdHocReport;
            query.AdHocReport = report;
            return query;
        }

        [Fact]
        public void ASqlQueryFindsTheSavedRecordsAsLoadedComponents()
        {
            using (TestDatabase db = new TestDatabase())
            {
                SaveParksAndRoads(db);
                List<IComponent> found = new List<IComponent>();

                // The default SQL selects every MapQuery key, and each key should come back as a
                // loaded MapQuery.
                Result res = db.Query("All").Execute(ref found);

                Assert.True(res.IsSuccess, res.ToString());
                Assert.Equal(new[] { "Parks", "Roads" }, Names(found));
                Assert.All(found, component => Assert.True(component.IsLoaded));
            }
        }

        [Fact]
        public void EmpidTakesTheUsersEmployeeAndAUserWithoutOneIsRefused()
        {
            using (TestDatabase db = new TestDatabase())
            {
                SaveParksAndRoads(db);
                MapQuery mine = db.Query("Mine", "SELECT MAPQUERYKEY FROM MapQuery WHERE ADDBY = @EMPID");
                List<IComponent> found = new List<IComponent>();
                List<IComponent> none = new List<IComponent>();

                // The database user is E100, the adder of Parks, so @EMPID should match only
                // Parks.
                Result res = mine.Execute(ref found);
                // Swapping in a user made without an employee ID makes the same query fail with a
                // refusal code and return nothing.
                mine.UserInfo = new UserInfo(db.Provider);
                Result refused = mine.Execute(ref none);

                Assert.True(res.IsSuccess, res.ToString());
                Assert.Equal(new[] { "Parks" }, Names(found));
                Assert.Equal(349184218867995, refused[0].Code);
                Assert.Empty(none);
            }
        }

        [Fact]
        public void TheDateFilterKeepsTheRowsBetweenTheDatesAndTheOrderIsKept()
        {
            using (TestDatabase db = new TestDatabase())
            {
                SaveParksAndRoads(db);
                MapQuery query = db.Query("Dated");
                query.AllowsDateFiltering = true;
                query.SQLDateFilter = "WHERE ADDDTTM BETWEEN @DateFrom AND @DateTo";
                query.SQLOrderBy = "ORDER BY NAME DESC";
                List<IComponent> between = new List<IComponent>();
                List<IComponent> after = new List<IComponent>();
                List<IComponent> undated = new List<IComponent>();

                // The window around Old keeps only Parks.
                query.Execute(new DateTime(2020, 1, 1), new DateTime(2021, 1, 1), ref between);
                // NullDefault.DateTimeDefault as the end is expected to leave the window open
                // above, so only Roads, added after the start, is kept.
                query.Execute(new DateTime(2023, 1, 1), NullDefault.DateTimeDefault, ref after);
                // With no dates the filter clause is not applied, yet ORDER BY NAME DESC still
                // puts Roads before Parks.
                query.Execute(ref undated);

                Assert.Equal(new[] { "Parks" }, Names(between));
                Assert.Equal(new[] { "Roads" }, Names(after));
                Assert.Equal(new[] { "Roads", "Parks" }, Names(undated));
            }
        }

        [Fact]
        public void TheRowCapStopsTheListWithAWarning()
        {
            using (TestDatabase db = new TestDatabase())
            {
                SaveParksAndRoads(db);
                db.Query("Rivers").Add();
                List<IComponent> found = new List<IComponent>();
                // With the cap at 2 and three rows above key 1, the list should stop at Parks and
                // Roads, with warning 32024 as the first message; a warning still counts as
                // success.
                ServerApplication.SysConfig.MaximumUnPagedLookups = 2;
                try
                {
                    Result res = db.Query("Capped", "SELECT MAPQUERYKEY FROM MapQuery WHERE MAPQUERYKEY > 1").Execute(ref found);

                    Assert.True(res.IsSuccess);
                    Assert.Equal(32024, res[0].Code);
                    Assert.Equal(new[] { "Parks", "Roads" }, Names(found));
                }
                finally
                {
                    // SysConfig is static and shared by every test, so the cap is put back to a
                    // fresh SysConfig's default even when an assertion fails.
                    ServerApplication.SysConfig.MaximumUnPagedLookups = new SysConfig().MaximumUnPagedLookups;
                }
            }
        }

        [Fact]
        public void AddRefusesASqlQueryWithoutMonikerSqlOrKeyColumn()
        {
            using (TestDatabase db = new TestDatabase())
            {
                MapQuery noMoniker = db.Query("No moniker");
                noMoniker.Moniker = null;
                MapQuery noSql = db.Query("No SQL", null);
                MapQuery noKey = db.Query("No key", "SELECT NAME FROM MapQuery");

                // Each missing part should give its own code as the first message.
                Assert.Equal(349184218867998, noMoniker.Add()[0].Code);
                Assert.Equal(349184218867999, noSql.Add()[0].Code);
                Result res = noKey.Add();
                Assert.Equal(349184218867996, res[0].Code);
                Assert.Contains("MAPQUERYKEY", res[0].Message);
                // None of the three refused queries may leave a row.
                Assert.Equal(0, db.Scalar("SELECT COUNT(*) FROM MapQuery WHERE MAPQUERYKEY > 1"));
            }
        }

        [Fact]
        public void AnAdhocReportQueryFindsTheReportsRecordsAsLoadedComponents()
        {
            using (TestDatabase db = new TestDatabase())
            {
                SaveParksAndRoads(db);
                MapQuery query = AdhocQuery(db, "Welririx.GIS.MapQuery");
                List<IComponent> found = new List<IComponent>();

                // The report query is saved first, so it is itself one of the MapQuery rows the
                // report returns, the third name.
                Assert.True(query.Add().IsSuccess);
                Result res = query.Execute(ref found);

                Assert.True(res.IsSuccess, res.ToString());
                Assert.Equal(new[] { "Parks", "Roads", "Report query" }, Names(found));
                Assert.All(found, component => Assert.True(component.IsLoaded));
            }
        }

        [Fact]
        public void AnAdhocReportFilterKeepsTheRowsBetweenTheDates()
        {
            using (TestDatabase db = new TestDatabase())
            {
                SaveParksAndRoads(db);
                AdhocReportFilter filter = (AdhocReportFilter)ServerApplication.NewComponent("Welririx.Core.Reporting.AdhocReportFilter", db.User);
                filter.DateColumn = "ADDDTTM";
                filter.Add();
                MapQuery query = AdhocQuery(db, "Welririx.GIS.MapQuery");
                query.AllowsDateFiltering = true;
                // The filter names ADDDTTM as its date column, so the window applies to each row's
                // add time.
                query.AdHocReportFilter = filter;
                List<IComponent> between = new List<IComponent>();
                List<IComponent> undated = new List<IComponent>();

                query.Execute(new DateTime(2023, 1, 1), new DateTime(2025, 1, 1), ref between);
                // Here the query was never saved, so the undated run returns just Parks and Roads.
                query.Execute(ref undated);

                Assert.Equal(new[] { "Roads" }, Names(between));
                Assert.Equal(new[] { "Parks", "Roads" }, Names(undated));
            }
        }

        [Fact]
        public void AReportWithoutATableMonikerIsAnError()
        {
            using (TestDatabase db = new TestDatabase())
            {
                List<IComponent> found = new List<IComponent>();

                // The report names a table moniker that matches no class; Execute is expected to
                // fail and leave the list empty.
                Result res = AdhocQuery(db, "Welririx.GIS.NoSuchThing").Execute(ref found);

                Assert.False(res.IsSuccess);
                Assert.Empty(found);
            }
        }
    }
}
