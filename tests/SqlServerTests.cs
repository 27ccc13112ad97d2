/*
 * Checks the SqlServer and SqlConnections helpers without a SQL Server. It covers mapping a
 * product version string to eSqlServerVersion and building admin and catalog SQL for old and new
 * server versions. It also covers quoting names inside that SQL and turning a SqlException into a
 * message. Where a helper tries to run its SQL, the statement is read back from the error message.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using SOLRITO.Utils;
using Xunit;
using V = SOLRITO.Utils.SqlServer.eSqlServerVersion;

namespace SOLRITO.Utils.Tests
{
    // No SQL Server here: these check the SQL text the helpers build or try to run.
    public class SqlServerTests
    {
        [Theory]
        [InlineData("10.50.6000.34", V.SQL2008SR2)]
        public void GetVersionMapsTheProductVersion(string version, V expected)
        {
            // The product version string is mapped to an enum member. A version with no mapping,
            // such as 7.0.623 below, throws.
            Assert.Equal(expected, SqlServer.GetVersion(version));
        }

        [Fact]
        public void BuildsVersionSpecificAdminQueries()
        {
            // Single quotes in the name are doubled. The catalog differs by version: sysdatabases
            // with dbid for SQL2000, sys.databases with database_id for SQL2019.
            Assert.Equal("SELECT dbid AS ID FROM master.dbo.sysdatabases WHERE [name]='a''b'", SqlServer.GetSQL_TestDbExistence(V.SQL2000, "a'b"));
            Assert.Equal("SELECT database_id AS ID FROM master.sys.databases WHERE [name]='a''b'", SqlServer.GetSQL_TestDbExistence(V.SQL2019, "a'b"));
            Assert.Contains("WHERE d.Name = 'a''b'", SqlServer.GetSQL_KillDbConnections(V.SQL2016, "a'b"));
            string data = "", log = "";
            // Both paths come back through ref arguments. SQL2022 reads SERVERPROPERTY, while
            // SQL2008SR2 builds a statement with an output parameter.
            SqlServer.GetSQL_DefaultFilePaths(V.SQL2022, ref data, ref log);
            Assert.Equal("SELECT SERVERPROPERTY('InstanceDefaultLogPath') ", log);
            SqlServer.GetSQL_DefaultFilePaths(V.SQL2008SR2, ref data, ref log);
            Assert.Contains("N'DefaultLog', @DefaultPath output", log);
            Assert.Throws<Exception>(() => SqlServer.GetVersion("7.0.623"));
            // Listing databases is not built for SQL2000 and throws.
            Assert.Throws<Exception>(() => SqlServer.GetSQL_ListDatabases(V.SQL2000));
        }

        [Fact]
        public void DropDatabaseRunsDropDatabase()
        {
            // The connection never opens, so the statement appears at the end of the error
            // message. The closing bracket in the name is doubled inside the brackets.
            var ex = Assert.Throws<Exception>(() => SqlServer.DropDatabase(new SqlConnection(), V.SQL2019, "Old]Db"));
            Assert.EndsWith(Environment.NewLine + "DROP DATABASE [Old]]Db]", ex.Message);
        }

        [Fact]
        public void CatalogQueriesReadTheGivenDatabaseAndTheTableLevelDescription()
        {
            // Matches any system catalog name, in any case, that lacks the MyDb.. prefix. So an
            // unqualified catalog reference in any query fails the test.
            var unprefixed = new Regex(@"(?<!MyDb\.\.)\bsys(objects|columns|types|properties|indexes|indexkeys|foreignkeys|users)\b", RegexOptions.IgnoreCase);
            foreach (bool sql2000 in new[] { true, false })
            {
                foreach (string sql in new[] {
                    SqlServer.GetSQL_TableColNamesTypes(sql2000, "T", true, "MyDb"), SqlServer.GetSQL_TablePkColNamesTypes(sql2000, "T", "MyDb"),
                    SqlServer.GetSQL_TableUqColNamesTypes(sql2000, "T", "MyDb"), SqlServer.GetSQL_ChildTableFkColNamesTypes(sql2000, "T", "MyDb"),
                    SqlServer.GetSQL_ParentTableFkColNamesTypes(sql2000, "T", "MyDb"), SqlServer.GetSQL_TblCols_PkUq("MyDb") })
                {
                    Assert.DoesNotMatch(unprefixed, sql);
                    // For the non-2000 text that sets a table description, checks that it reads
                    // the table-level property (minor_id 0) of the table's own id.
                    if (!sql2000 && sql.Contains("@TableDesc ="))
                        Assert.Contains("(prop.class = 1) AND (prop.minor_id = 0) AND (prop.major_id = @TableID)", sql);
                }
            }
        }

        [Fact]
        public void BuildMsgFromSqlExceptionGivesTheServerMessage()
        {
            // Port 0 asks for a free port. The listener stops at once, so nothing listens there
            // and the connect fails within the 2-second timeout.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var conn = new SqlConnection("Data Source=127.0.0.1," + port + ";Connect Timeout=2;User ID=u;Password=p"))
            {
                var ex = Assert.ThrowsAny<SqlException>(() => conn.Open());
                // For this connection failure the built message equals the exception's own
                // message.
                Assert.Equal(ex.Message, SqlConnections.BuildMsgFromSqlException(ex));
            }
        }
    }
}
