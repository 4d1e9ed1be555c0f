/*
 * Exercises the core pieces the map queries rest on: how Result merges messages, local string
 * lookup with arguments, making a component from a moniker, and the table and foreign key
 * description MapQueryBase gives.
 */
namespace Welririx.GIS.Tests
{
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Data;
    using Welririx.Core.Reporting;
    using Xunit;

    public class CoreTests
    {
        [Fact]
        public void ResultIsSuccessUntilAnErrorAndSuccessItselfNeverChanges()
        {
            // Add drops success items when it joins two lists, so Success plus one warning holds
            // just the warning; its first code is 32024, and a warning alone still counts as
            // success.
            Result warning = Result.Success + new Result(32024, ResultSeverity.Warning, "Maximum record count exceeded");
            // Adding the error gives codes 32024 then the error's code, and one error is enough to
            // make IsSuccess false.
            Result error = warning.Add(new Result(349184218867997, ResultSeverity.Error, "refused"));

            Assert.True(warning.IsSuccess);
            Assert.Equal(32024, warning[0].Code);
            Assert.False(error.IsSuccess);
            Assert.Equal(new long[] { 32024, 349184218867997 }, TestDatabase.Codes(error));
            // Add always builds a new array and never writes into Success, so Success still holds
            // its single item with code 0.
            Assert.True(Result.Success.IsSuccess);
            Assert.Equal(new long[] { 0 }, TestDatabase.Codes(Result.Success));
        }

        [Fact]
        public void LocalStringsTakeTheirArgumentsAndAMissingKeyIsAnError()
        {
            string message = "";
            // An unknown key gives a failed Result rather than an exception, checked at the end.
            Result missing = Component.LoadLocalString(ref message, "NoSuchString");

            Assert.Contains("MAPQUERYKEY", Component.LoadLocalString("SQLMissingPrimaryKey", "MAPQUERYKEY"));
            Assert.True(Component.LoadLocalString(ref message, "Component_ErrorRequired", "Name", "MapQuery").IsSuccess);
            Assert.Equal("Name is required for MapQuery.", message);
            Assert.False(missing.IsSuccess);
        }

        [Fact]
        public void NewComponentMakesTheClassOfTheMonikerForTheUser()
        {
            using (TestDatabase db = new TestDatabase())
            {
                IComponent report = ServerApplication.NewComponent("Welririx.Core.Reporting.AdhocReport", db.User);

                Assert.IsType<AdhocReport>(report);
                Assert.Same(db.User, report.UserInfo);
                // NewComponent returns null when no loaded assembly has a class of that full name.
                Assert.Null(ServerApplication.NewComponent("Welririx.GIS.NoSuchThing", db.User));
            }
        }

        [Fact]
        public void MapQueryDescribesItsTable()
        {
            SchemaTable table;
            RelationPool relations = new RelationPool();

            Assert.True(MapQueryBase.GetSchemaTable(out table).IsSuccess);
            Assert.True(MapQueryBase.GetFKRelationships(ref relations).IsSuccess);

            Assert.Equal("MapQuery", table.Name);
            Assert.Equal(new[] { "MAPQUERYKEY" }, table.PrimaryKeyColl);
            Assert.Equal(19, table.Columns.Count);
            Assert.Equal("AdHocReport", table.Columns["ADHOCREPORTKEY"].CommonID);
            // Relations are looked up by name, and each carries the target table and the key
            // column it points to.
            Assert.Equal("Core.Reporting.ADHOCRPT", relations["ADHOCREPORT1"].ToProdFamAndTable);
            Assert.Equal("ADHOCFILTERKEY", relations["ADHOCREPORTFILTER1"].ToKey);
            Assert.Equal(3, relations.Count);
            Assert.Null(MapQueryBase.GetTableNameOfChildCollection("AdHocReport"));
        }
    }
}
