/*
 * Checks that a map query collection loads only the rows whose fields match the values set on it
 * before Load. One collection is filtered by a report key and should find the two linked queries;
 * one with nothing set should find every saved query.
 */
namespace Welririx.GIS.Tests
{
    using System.Linq;
    using Welririx.Core;
    using Welririx.Core.Reporting;
    using Xunit;

    public class CollectionTests
    {
        [Fact]
        public void TheCollectionLoadsTheQueriesThatMatchTheFieldsSetOnIt()
        {
            using (TestDatabase db = new TestDatabase())
            {
                // The report is saved before the queries link to it, so it has a ReportKey for
                // both the links and the collection's filter.
                AdhocReport report = (AdhocReport)ServerApplication.NewComponent("Welririx.Core.Reporting.AdhocReport", db.User);
                report.TableMoniker = "Welririx.GIS.MapQuery";
                report.Add();
                foreach (string name in new[] { "Parks", "Roads" })
                {
                    MapQuery linked = db.Query(name);
                    linked.AdHocReport = report;
                    linked.Add();
                }
                // Rivers has no report, so only the unfiltered collection should count it, which
                // gives three.
                db.Query("Rivers").Add();
                MapQueryCollectionBase matching = (MapQueryCollectionBase)ServerApplication.NewComponent("Welririx.GIS.MapQueryCollectionBase", db.User);
                MapQueryCollectionBase all = (MapQueryCollectionBase)ServerApplication.NewComponent("Welririx.GIS.MapQueryCollectionBase", db.User);

                matching.AdHocReport = report.ReportKey;

                Assert.True(matching.Load().IsSuccess);
                Assert.True(all.Load().IsSuccess);
                Assert.Equal(new[] { "Parks", "Roads" }, matching.Cast<MapQuery>().Select(query => query.Name));
                Assert.All(matching, query => Assert.True(query.IsLoaded));
                Assert.Equal(3, all.Count);
            }
        }
    }
}
