/*
 * Runs the DbConnections and Sql helpers against a live PostgreSQL database over ODBC. It covers
 * building a connection string, non-query commands, scalars with defaults, DataTables, exists
 * checks, transactions, multi-batch scripts and error wrapping. Settings come from environment
 * variables read through PgDb. Each test creates its own TEMP table under a unique name, which
 * PostgreSQL drops when the session ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using SOLRITO.Utils;
using SOLRITO.Utils.Globalization;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    /// <summary>Local PostgreSQL reached through ODBC, set up by .ci/start-postgres.sh; Env reads
    /// any local peer's setting.</summary>
    internal static class PgDb
    {
        public static string Env(string name)
        {
            // An unset or empty variable fails the test with a message naming it, instead of
            // passing an empty connection string on.
            var value = Environment.GetEnvironmentVariable(name);
            Assert.False(string.IsNullOrEmpty(value), name + " is not set: source the .ci/start-*.sh that exports it");
            return value;
        }

        public static OdbcConnection Open()
        {
            var conn = new OdbcConnection(Env("TEST_ODBC_CONNSTR"));
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Ten hex characters of a new Guid follow the prefix and an underscore, so concurrent runs
        /// do not clash on table names.
        /// </summary>
        public static string Table(string prefix) => prefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 10);
    }

    public class DbConnectionsTests
    {
        [Fact]
        public void OdbcConnStrOpensTheLocalDatabase()
        {
            string connStr = Sql.BuildConnStr(Sql.eDbConnectionType.DbConnectionODBC, PgDb.Env("TEST_PG_HOST"),
                PgDb.Env("TEST_PG_DATABASE"), PgDb.Env("TEST_PG_USER"), PgDb.Env("TEST_PG_PASSWORD"));
            using (var conn = new OdbcConnection(connStr))
            {
                conn.Open();
                // current_database() equals the configured name only if the built string reached
                // the intended database.
                Assert.Equal(PgDb.Env("TEST_PG_DATABASE"), DbConnections.ExecuteQueryReturnScalar(conn, "SELECT current_database()"));
            }
        }

        [Fact]
        public void RunsCommandsScalarsTablesAndExistsChecks()
        {
            string t = PgDb.Table("u11_cmd");
            using (var conn = PgDb.Open())
            {
                DbConnections.ExecuteNonQuery(conn, "CREATE TEMP TABLE " + t + " (id int, name varchar(20))");
                DbConnections.ExecuteNonQuery(conn, "INSERT INTO " + t + " VALUES (1, 'one'), (2, 'two')");
                Assert.Equal(2, Conv.FInt(DbConnections.ExecuteQueryReturnScalar(conn, "SELECT count(*) FROM " + t)));
                // No row matches id 9, so the given default 7 comes back with the requested int
                // type.
                Assert.Equal(7, DbConnections.ExecuteQueryReturnScalar(conn, "SELECT id FROM " + t + " WHERE id = 9", typeof(int), 7));
                object count = 0;
                // The ref overload writes its result into count. It must arrive as an int, since a
                // boxed long would not equal the int 2.
                DbConnections.ExecuteQueryReturnScalar(conn, "SELECT count(*) FROM " + t, ref count);
                Assert.Equal(2, count);
                // With blnIgnoreError set, the bad column name yields null instead of an
                // exception.
                Assert.Null(DbConnections.ExecuteQueryReturnScalar(conn, "SELECT nothing FROM " + t, trn: null, blnIgnoreError: true));

                DataTable dt = DbConnections.ExecuteQueryReturnDT(conn, "Rows", "SELECT id, name FROM " + t + " ORDER BY id");
                Assert.Equal("Rows", dt.TableName);
                Assert.Equal("two", dt.Rows[1]["name"]);
                // Passing an adapter fills the table through it with the same rows.
                DataTable dtAdapter = DbConnections.ExecuteQueryReturnDT(conn, "ByAdapter", "SELECT name FROM " + t, new OdbcDataAdapter());
                Assert.Equal(2, dtAdapter.Rows.Count);

                Assert.True(DbConnections.ExecuteQueryReturnExists(conn, "SELECT id FROM " + t + " WHERE id = 1"));
                Assert.False(DbConnections.ExecuteQueryReturnExists(conn, "SELECT id FROM " + t + " WHERE id = 3"));
                // The same failing query returns false when errors are ignored and throws
                // otherwise.
                Assert.False(DbConnections.ExecuteQueryReturnExists(conn, "SELECT nothing FROM " + t, blnIgnoreError: true));
                Assert.ThrowsAny<Exception>(() => DbConnections.ExecuteQueryReturnExists(conn, "SELECT nothing FROM " + t));
            }
        }

        [Fact]
        public void CommandsJoinTheCallersTransaction()
        {
            string t = PgDb.Table("u11_trn");
            using (var conn = PgDb.Open())
            {
                DbConnections.ExecuteNonQuery(conn, "CREATE TEMP TABLE " + t + " (id int)");
                using (var trn = conn.BeginTransaction())
                {
                    // A command on a connection with an open transaction has to be given that
                    // transaction. The count inside sees the row, and after the rollback it is
                    // gone.
                    DbConnections.ExecuteNonQuery(conn, "INSERT INTO " + t + " VALUES (1)", trn);
                    Assert.Equal(1, Conv.FInt(DbConnections.ExecuteQueryReturnScalar(conn, "SELECT count(*) FROM " + t, trn)));
                    trn.Rollback();
                }
                Assert.Equal(0, Conv.FInt(DbConnections.ExecuteQueryReturnScalar(conn, "SELECT count(*) FROM " + t)));
            }
        }

        [Fact]
        public void ExecuteWholeScriptRunsEachBatchWithVariables()
        {
            string t = PgDb.Table("u11_script");
            // GO lines split the batches. "GO " with a trailing space still counts, and the empty
            // batch between two GO lines must not fail the run.
            string script = "CREATE TEMP TABLE #T# (id int)" + Environment.NewLine + "GO" + Environment.NewLine
                + "INSERT INTO #T# VALUES (#V#)" + Environment.NewLine + "GO " + Environment.NewLine + "GO" + Environment.NewLine
                + "INSERT INTO #T# VALUES (#V# + 1)";
            var vars = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("#T#", t), new KeyValuePair<string, string>("#V#", "5") };
            using (var conn = PgDb.Open())
            using (var trn = conn.BeginTransaction())
            {
                // Each #T# and #V# is replaced before running, and the returned text holds the
                // substituted SQL. The two inserts sum to 5 + 6 = 11. The transaction is disposed
                // without a commit, so nothing persists.
                string done = Sql.ExecuteWholeScript(script, conn, trn, vars);
                Assert.Contains("INSERT INTO " + t + " VALUES (5 + 1)", done);
                Assert.Equal(11, Conv.FInt(DbConnections.ExecuteQueryReturnScalar(conn, "SELECT sum(id) FROM " + t, trn)));
            }
        }

        [Fact]
        public void FailingStatementAndNullConnectionSurfaceTheirMessages()
        {
            string badSql = "INSERT INTO " + PgDb.Table("u11_missing") + " VALUES (1)";
            using (var conn = PgDb.Open())
            {
                var ex = Assert.Throws<Exception>(() => Sql.ExecuteWholeScript(badSql, conn, null, null));
                // The message is the fixed resource text, a newline and the failing SQL, with the
                // driver's OdbcException kept as the inner exception.
                Assert.Equal(UserMsg.RES_ERR_EXECUTE_SQL + Environment.NewLine + badSql, ex.Message);
                Assert.IsType<OdbcException>(ex.InnerException);
            }
            // A null connection raises ExpectedException carrying the null-connection resource
            // text.
            var nullEx = Assert.Throws<ExpectedException>(() => DbConnections.ExecuteQueryReturnDT((IDbConnection)null, "T", new OdbcCommand("SELECT 1")));
            Assert.Equal(UserMsg.RES_CHK_DBCONNECTION_NULL, nullEx.Message);
        }
    }
}
