/*
 * Covers the life of one MapQuery record: Add, load by key or by name, Update, Delete, and the
 * checks that refuse a save. It also covers reading and writing fields by column name, links to an
 * access item, report and report filter, and a round trip through DataContractSerializer. Each
 * test opens its own in-memory database and makes queries through ServerApplication.NewComponent,
 * as the program does, so the user and provider come from that database.
 */
namespace Welririx.GIS.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using Welririx.Core;
    using Welririx.Core.AccessControl;
    using Welririx.Core.Business;
    using Welririx.Core.Reporting;
    using Xunit;

    public class MapQueryTests
    {
        /// <summary>
        /// Sets only the key and does not call Load; the first property read loads the row, which
        /// the key test below relies on.
        /// </summary>
        private static MapQuery Saved(TestDatabase db, long key)
        {
            MapQuery query = (MapQuery)ServerApplication.NewComponent("Welririx.GIS.MapQuery", db.User);
            query.MapQueryKey = (int)key;
            return query;
        }

        [Fact]
        public void AnAddedQueryLoadsBackByKeyAndByName()
        {
            using (TestDatabase db = new TestDatabase())
            {
                MapQuery query = db.Query("Parks");
                query.Description = "All parks";
                Result res = query.Add();

                MapQuery byKey = Saved(db, query.MapQueryKey);
                MapQuery byName = (MapQuery)ServerApplication.NewComponent("Welririx.GIS.MapQuery", db.User);
                byName.Name = "Parks";

                Assert.True(res.IsSuccess, res.ToString());
                Assert.Equal(db.KeyOf("Parks"), query.MapQueryKey);
                // Nothing has been read yet, so the query is not loaded; reading Description loads
                // the saved row, after which IsLoaded is true.
                Assert.False(byKey.IsLoaded);
                Assert.Equal("All parks", byKey.Description);
                Assert.True(byKey.IsLoaded);
                // With only Name set, Load finds the row by name and fills the key, type and SQL.
                Assert.True(byName.Load().IsSuccess);
                Assert.Equal(query.MapQueryKey, byName.MapQueryKey);
                Assert.Equal(QueryType.SQL, byName.QueryType);
                Assert.Equal("SELECT MAPQUERYKEY FROM MapQuery", byName.SQLQuery);
                // ADDDTTM was never set here, so a value other than the default shows Add fills in
                // the add time.
                Assert.NotEqual(NullDefault.DateTimeDefault, byName.GetDataValue("ADDDTTM"));
                Assert.False(byName.IsSystem);
            }
        }

        [Fact]
        public void UpdateWritesTheChangedColumns()
        {
            using (TestDatabase db = new TestDatabase())
            {
                db.Query("Parks").Add();
                MapQuery query = Saved(db, db.KeyOf("Parks"));
                query.Description = "Changed";
                query.MapSymbol = "tree";

                // Update should write both changed properties to the row found by key; a fresh
                // load shows the symbol and a count shows the description.
                Assert.True(query.Update().IsSuccess);
                Assert.Equal("tree", Saved(db, db.KeyOf("Parks")).MapSymbol);
                Assert.Equal(1, db.Scalar("SELECT COUNT(*) FROM MapQuery WHERE DESCRIPTION = 'Changed'"));
            }
        }

        [Fact]
        public void DeleteRemovesTheRowButRefusesASystemQuery()
        {
            using (TestDatabase db = new TestDatabase())
            {
                MapQuery system = db.Query("System");
                system.IsSystem = true;
                system.Add();
                db.Query("Parks").Add();

                // Deleting a query flagged IsSystem is refused with a fixed code and message, and
                // its row stays.
                Result refused = Saved(db, db.KeyOf("System")).Delete();

                Assert.True(Saved(db, db.KeyOf("Parks")).Delete().IsSuccess);
                // KeyOf gives 0 once no row has the name.
                Assert.Equal(0, db.KeyOf("Parks"));
                Assert.Equal(349184218867997, refused[0].Code);
                Assert.Equal("A system map query cannot be deleted.", refused[0].Message);
                Assert.NotEqual(0, db.KeyOf("System"));
            }
        }

        [Fact]
        public void AddRefusesAQueryWithoutAName()
        {
            using (TestDatabase db = new TestDatabase())
            {
                // Name is null here; Add should list this code among its messages and write
                // nothing.
                Result res = db.Query(null).Add();

                Assert.False(res.IsSuccess);
                Assert.Contains(349184218867468, TestDatabase.Codes(res));
                Assert.Equal(0, db.Scalar("SELECT COUNT(*) FROM MapQuery WHERE MAPQUERYKEY > 1"));
            }
        }

        [Fact]
        public void FieldsAreReadAndWrittenByColumnName()
        {
            using (TestDatabase db = new TestDatabase())
            {
                MapQuery query = db.Query("Parks");
                List<string> changed = new List<string>();
                // The handler records each PropertyChanged name, so the test can see which sets
                // raised an event.
                query.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

                // Column names match regardless of case, and the event reports the upper-case
                // column name.
                Assert.True(query.SetDataValue("description", "By column").IsSuccess);
                // A string for the enum column is refused with code 28011 and raises no event, so
                // changed ends up holding exactly two names.
                Result wrongType = query.SetDataValue("QUERYTYPE", "two");
                Assert.True(query.SetDataValue("QUERYTYPE", QueryType.AdHocReport).IsSuccess);

                Assert.Equal("By column", query.Description);
                Assert.Equal(28011, wrongType[0].Code);
                Assert.Equal(QueryType.AdHocReport, query.QueryType);
                // The enum is stored as its number: AdHocReport is 2.
                Assert.Equal(2, query.GetDataValue("QUERYTYPE"));
                Assert.Equal(new[] { "DESCRIPTION", "QUERYTYPE" }, changed);
            }
        }

        [Fact]
        public void LinksAreSavedReadBackAndUnlinked()
        {
            using (TestDatabase db = new TestDatabase())
            {
                AccessItem access = (AccessItem)ServerApplication.NewComponent("Welririx.Core.AccessControl.AccessItem", db.User);
                AdhocReport report = (AdhocReport)ServerApplication.NewComponent("Welririx.Core.Reporting.AdhocReport", db.User);
                AdhocReportFilter filter = (AdhocReportFilter)ServerApplication.NewComponent("Welririx.Core.Reporting.AdhocReportFilter", db.User);
                report.TableMoniker = "Welririx.GIS.MapQuery";
                filter.DateColumn = "ADDDTTM";
                // All three linked records are saved first, so the query's keys point at existing
                // rows.
                Assert.True(access.Add().IsSuccess && report.Add().IsSuccess && filter.Add().IsSuccess);
                MapQuery query = db.Query("Parks");
                query.AccessItem = access;
                query.AdHocReport = report;
                query.AdHocReportFilter = filter;
                Assert.True(query.Add().IsSuccess);

                MapQuery loaded = Saved(db, query.MapQueryKey);
                Assert.Equal(access.AccessId, loaded.AccessItem.AccessId);
                Assert.Equal("Welririx.GIS.MapQuery", loaded.AdHocReport.TableMoniker);
                Assert.Equal("ADDDTTM", ((AdhocReportFilter)loaded.AdHocReportFilter).DateColumn);
                // Writing the key column directly makes the report link follow it, so ReportKey
                // reads back 1.
                loaded.SetDataValue("ADHOCREPORTKEY", 1);
                Assert.Equal(1, loaded.AdHocReport.ReportKey);

                // Clearing the report link and changing the filter's key are both saved by Update.
                // The row is expected to keep ADHOCREPORTKEY 1 and take REPORTFILTERKEY 1 from the
                // filter, while ACCESSID is untouched.
                loaded.AdHocReport = null;
                loaded.AdHocReportFilter.ReportFilterKey = 1;
                Assert.True(loaded.Update().IsSuccess);
                Assert.Equal(1, db.Scalar("SELECT ADHOCREPORTKEY FROM MapQuery WHERE NAME = 'Parks'"));
                Assert.Equal(1, db.Scalar("SELECT REPORTFILTERKEY FROM MapQuery WHERE NAME = 'Parks'"));
                Assert.Equal(access.AccessId, db.Scalar("SELECT ACCESSID FROM MapQuery WHERE NAME = 'Parks'"));
            }
        }

        [Fact]
        public void AddRefusesALinkToARecordThatIsNotInTheDatabase()
        {
            using (TestDatabase db = new TestDatabase())
            {
                MapQuery query = db.Query("Parks");
                // Key 99 names no saved report, so Add is refused and no Parks row is written.
                query.SetDataValue("ADHOCREPORTKEY", 99);
                Result res = query.Add();

                Assert.False(res.IsSuccess);
                Assert.Contains(349184218867471, TestDatabase.Codes(res));
                Assert.Equal(0, db.KeyOf("Parks"));
            }
        }

        [Fact]
        public void ASerializedQueryReadsBackWithTheSameValues()
        {
            using (TestDatabase db = new TestDatabase())
            {
                MapQuery query = db.Query("Parks");
                query.AllowsDateFiltering = true;
                query.SQLDateFilter = "AND ADDDTTM BETWEEN @DateFrom AND @DateTo";
                // Adding first gives the query a key, so the key check below compares a real
                // value.
                query.Add();
                DataContractSerializer serializer = new DataContractSerializer(typeof(MapQuery));
                MemoryStream stream = new MemoryStream();

                serializer.WriteObject(stream, query);
                stream.Position = 0;
                MapQuery copy = (MapQuery)serializer.ReadObject(stream);

                Assert.Equal(query.MapQueryKey, copy.MapQueryKey);
                Assert.Equal("Parks", copy.Name);
                Assert.Equal(query.SQLQuery, copy.SQLQuery);
                Assert.Equal(query.SQLDateFilter, copy.SQLDateFilter);
                Assert.True(copy.AllowsDateFiltering);
                Assert.Equal(QueryType.SQL, copy.QueryType);
                // Description was never set, so a null goes out and comes back as null.
                Assert.Null(copy.Description);
            }
        }
    }
}
