/*
 * Tests DataAccess end to end against SqlServer.exe, which SqlServerFixture starts on a tests.db
 * file in a new folder, pointing the shared ExternalInfo.ExtInfo at its port once for the class.
 * All tests share that database and those settings. So each test creates its own table name, and
 * the test that edits the connection string restores it in finally.
 */
using System;
using System.IO;
using DataAccessTier;
using Xunit;

namespace Tests
{
    public class SqlServerFixture : IDisposable
    {
        public readonly StandIn Server;

        public SqlServerFixture()
        {
            Server = new StandIn("SqlServer.exe", "\"" + Path.Combine(StandIn.NewFolder(), "tests.db") + "\"");
            // Assigned once per fixture; ExtInfoCanBeAssignedOnlyOnce expects a second assignment
            // to throw.
            ExternalInfo.ExtInfo = new ExternalInfo("Data Source=127.0.0.1," + Server.Port + ";User ID=sa;Password=sa;", DbConnType.SqlDB);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    public class DataAccessTests : IClassFixture<SqlServerFixture>
    {
        [Fact]
        public void ExecuteNonQueryReturnsTheAffectedRowCount()
        {
            DataAccess.ExecuteNonQuery("CREATE TABLE counted (id INT)");
            // One statement inserting three rows is expected to report 3. The DELETE then matches
            // ids 2 and 3, so it reports 2.
            Assert.Equal(3, DataAccess.ExecuteNonQuery("INSERT INTO counted VALUES (1), (2), (3)"));
            Assert.Equal(2, DataAccess.ExecuteNonQuery("DELETE FROM counted WHERE id > 1"));
        }

        [Fact]
        public void ExecuteQueryReturnsOneEntityPerRow()
        {
            DataAccess.ExecuteNonQuery("CREATE TABLE draws (Issue INT, Numbers NVARCHAR(20), Prize REAL)");
            DataAccess.ExecuteNonQuery("INSERT INTO draws VALUES (2026001, '3 5 7', 1.25), (2026002, NULL, NULL)");

            EntityDataCollection rows = DataAccess.ExecuteQuery("SELECT Issue, Numbers, Prize FROM draws ORDER BY Issue");

            Assert.Equal(2, rows.Count);
            Assert.Equal(3, rows[0].DomainCount);
            // Lookups by name are expected to ignore case and surrounding spaces. Convert is used
            // because the integer's CLR type depends on what the server sends.
            Assert.Equal(2026001L, Convert.ToInt64(rows[0].GetDomain(" issue ")));
            Assert.Equal("3 5 7", rows[0].GetDomain("NUMBERS"));
            Assert.Equal(1.25, Convert.ToDouble(rows[0].GetDomain(2)));
            Assert.Equal("3 5 7", rows[0].GetDomain(1));
            Assert.Null(rows[1].GetDomain("numbers"));
            Assert.Null(rows[1].GetDomain(2));
            // Indexes past the end, by row or by column, are expected to throw
            // DataAccessTierException rather than return null.
            Assert.Throws<DataAccessTierException>(() => rows[2]);
            Assert.Throws<DataAccessTierException>(() => rows[0].GetDomain(3));
        }

        [Fact]
        public void BadSqlIsReportedAndTheNextCallStillWorks()
        {
            DataAccessTierException error = Assert.Throws<DataAccessTierException>(() => DataAccess.ExecuteQuery("SELEC nothing"));
            // DataAccess rethrows the failure with only its message, and its finally releases the
            // connection, so the following query still succeeds.
            Assert.Contains("syntax error", error.Message);
            Assert.Equal(1L, Convert.ToInt64(DataAccess.ExecuteQuery("SELECT 1 AS one")[0].GetDomain("one")));
        }

        [Fact]
        public void ConnectionStringChangesApplyToLaterConnections()
        {
            string connectionString = ExternalInfo.ExtInfo.DbConnectionString;
            try
            {
                ExternalInfo.ExtInfo.DbConnectionString = " ";
                // A blank connection string must fail with exactly this message. Port 1 then has
                // to fail to connect within the five-second timeout.
                Assert.Equal("数据库连接字符串为空！", Assert.Throws<DataAccessTierException>(() => DataAccess.ExecuteNonQuery("DELETE FROM nothing")).Message);
                ExternalInfo.ExtInfo.DbConnectionString = "Data Source=127.0.0.1,1;User ID=sa;Password=sa;Connect Timeout=5";
                Assert.Throws<DataAccessTierException>(() => DataAccess.ExecuteQuery("SELECT 1"));
            }
            finally
            {
                ExternalInfo.ExtInfo.DbConnectionString = connectionString;
            }
        }

        [Fact]
        public void ExtInfoCanBeAssignedOnlyOnce()
        {
            Assert.Throws<DataAccessTierException>(() => ExternalInfo.ExtInfo = new ExternalInfo("Data Source=elsewhere", DbConnType.SqlDB));
        }
    }
}
