/*
 * xUnit makes a new instance for each test, so each test starts without apprate.mdb.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AppRate
{
    public class DataTests
    {
        public DataTests() => File.Delete("apprate.mdb");

        [Fact]
        public void QueryReturnsFirstColumnOfEachRow()
        {
            Data.Query("CREATE TABLE Ratings (Name TEXT, Stars INTEGER)");
            Data.Query("INSERT INTO Ratings VALUES ('b', 1), (NULL, 2), ('a', 3)");
            // Ordered by Stars, the rows give "b", then the NULL name as DBNull.Value, then "a".
            Assert.Equal(new object[] { "b", DBNull.Value, "a" }, Data.Query("SELECT Name, Stars FROM Ratings ORDER BY Stars"));
        }

        [Fact]
        public void DatabaseErrorIsShownThenThrown()
        {
            string caption = null;
            var timer = new Timer();
            // Timer ticks need a running message loop, so this fires inside the form Query shows,
            // reads its caption and closes it.
            timer.Tick += (sender, e) => { timer.Stop(); caption = Application.OpenForms[0].Text; Application.OpenForms[0].Close(); };
            timer.Start();
            // Assert.Throws needs the exact type, so an OleDbException would fail this test.
            Assert.Throws<Exception>(() => Data.Query("SELECT * FROM Missing"));
            Assert.Equal("Database Exception", caption);
        }
    }
}
