/*
 * Checks how map query saves behave inside a caller's transaction on the SQLite provider, and that
 * SQL which fails to run comes back as an error Result instead of an exception.
 */
namespace Welririx.GIS.Tests
{
    using System.Collections.Generic;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Xunit;

    public class DataTests
    {
        [Fact]
        public void AFailedAddRollsBackOnlyItsOwnPartOfTheTransaction()
        {
            using (TestDatabase db = new TestDatabase())
            {
                db.Provider.BeginTransaction("OUTER");
                Assert.True(db.Query("Parks").Add().IsSuccess);
                // A second Parks breaks a unique constraint; its failure must undo only its own
                // work, leaving Parks and Roads to commit with the outer transaction.
                Result duplicate = db.Query("Parks").Add();
                Assert.True(db.Query("Roads").Add().IsSuccess);
                db.Provider.CommitTransaction("OUTER");

                Assert.False(duplicate.IsSuccess);
                Assert.Contains("UNIQUE", duplicate.ToString());
                Assert.Equal(2, db.Scalar("SELECT COUNT(*) FROM MapQuery WHERE MAPQUERYKEY > 1"));
                Assert.Null(db.Provider.Transaction);
            }
        }

        [Fact]
        public void RollingBackTheOuterTransactionUndoesAnAddThatCommittedInside()
        {
            using (TestDatabase db = new TestDatabase())
            {
                db.Provider.BeginTransaction("OUTER");
                Assert.True(db.Query("Parks").Add().IsSuccess);
                // Add succeeded inside the transaction, yet rolling back OUTER must remove the
                // row, so KeyOf falls back to 0.
                db.Provider.RollBackTransaction("OUTER");

                Assert.Equal(0, db.KeyOf("Parks"));
            }
        }

        [Fact]
        public void SqlThatDoesNotRunGivesAnErrorResult()
        {
            using (TestDatabase db = new TestDatabase())
            {
                List<IComponent> found = new List<IComponent>();
                Result res = db.Query("Broken", "SELECT MAPQUERYKEY FROM Nowhere").Execute(ref found);

                Assert.False(res.IsSuccess);
                Assert.Contains("no such table", res.ToString());
                // The found list is left empty when the statement fails.
                Assert.Empty(found);
            }
        }
    }
}
