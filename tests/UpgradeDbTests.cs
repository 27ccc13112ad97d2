/*
 * Exercises UpgradeDb against PostgreSQL. Scripts are version/SQL pairs, #T# is replaced by a
 * per-test table name, and a version table records the latest applied version per application. The
 * first test loads version 1 from an embedded resource and checks that a duplicate version is
 * refused. It then applies both versions while recording progress events, and a second run changes
 * nothing. The second test makes version 2 fail partway and checks the rollback and the stored
 * version.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Reflection;
using SOLRITO.Utils;
using SOLRITO.Utils.Globalization;
using SOLRITO.Utils.UpgradeDB;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class UpgradeDbTests
    {
        // The class's default version scripts are T-SQL; these are their PostgreSQL forms.
        private static UpgradeDb NewUpgrade(OdbcConnection conn, string versions, string table, List<KeyValuePair<int, string>> scripts)
        {
            var vars = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("#T#", table) };
            // @1@ and @2@ take the application and the version; ON CONFLICT turns the insert into
            // an upsert. A TEMP table lives only for the connection's session, so each test starts
            // with no stored version.
            return new UpgradeDb("U13APP", scripts, conn, vars)
            {
                ScriptCreateTableVersionSQL = "CREATE TEMP TABLE IF NOT EXISTS " + versions + " (Application varchar(20) PRIMARY KEY, VersionDB int NOT NULL, UpgradeDate timestamp)",
                ScriptGetVersionSQL = "SELECT VersionDB FROM " + versions + " WHERE Application=@1@",
                ScriptSetVersionSQL = "INSERT INTO " + versions + " (Application, VersionDB, UpgradeDate) VALUES (@1@, @2@, now()) "
                    + "ON CONFLICT (Application) DO UPDATE SET VersionDB = EXCLUDED.VersionDB, UpgradeDate = now()",
            };
        }

        private static KeyValuePair<int, string> V(int version, string sql) => new KeyValuePair<int, string>(version, sql);

        /// <summary>
        /// The sum of ids acts as one number that fingerprints the table's rows after each run.
        /// </summary>
        private static int Sum(OdbcConnection conn, string table) => Conv.FInt(DbConnections.ExecuteQueryReturnScalar(conn, "SELECT sum(id) FROM " + table));

        [Fact]
        public void UpgradeAllRunsNewerScriptsInOrderOnceWithProgress()
        {
            string versions = PgDb.Table("u13_ver"), t = PgDb.Table("u13_data");
            var scripts = new List<KeyValuePair<int, string>>();
            // Base_v1.sql's contents are not asserted directly, but the final sum implies version
            // 1 leaves rows whose ids sum to 1.
            Utils.UpgradeDB.Utils.GetUpgradeSQL(typeof(UpgradeDbTests).Assembly, ref scripts, 1, "Base_v1.sql");
            // A GO line splits version 2 into two batches; 1 becomes 10 and the inserted 2 makes
            // the sum 12.
            scripts.Add(V(2, "UPDATE #T# SET id = id * 10" + Environment.NewLine + "GO" + Environment.NewLine + "INSERT INTO #T# VALUES (2)"));
            // Loading another script for version 2 throws, with the version in the message.
            var ex = Assert.Throws<Exception>(() => Utils.UpgradeDB.Utils.GetUpgradeSQL(typeof(UpgradeDbTests).Assembly, ref scripts, 2, "Base_v1.sql"));
            Assert.Equal(string.Format(UserMsg.RES_CHK_SCRIPT_ALREADY_EXISTS, 2), ex.Message);

            var events = new List<string>();
            using (var conn = PgDb.Open())
            {
                var upg = NewUpgrade(conn, versions, t, scripts);
                upg.EvtDbUpgrade_Begin += () => events.Add("Begin");
                upg.EvtDbUpgrade_Title1 += s => events.Add("Title1 " + s);
                upg.EvtDbUpgrade_Total1 += n => events.Add("Total1 " + n);
                upg.EvtDbUpgrade_Title2 += s => events.Add("Title2 " + s);
                upg.EvtDbUpgrade_Value1 += n => events.Add("Value1 " + n);
                upg.EvtDbUpgrade_Total2 += n => events.Add("Total2 " + n);
                upg.EvtDbUpgrade_Value2 += n => events.Add("Value2 " + n);
                upg.EvtDbUpgrade_End += () => events.Add("End");
                // UpgradeAll returns true when it applied at least one version.
                Assert.True(upg.UpgradeAll());
                Assert.Equal(12, Sum(conn, t));
                Assert.Equal(2, upg.GetCurrentVersion(null));

                // Nothing is newer than the stored version 2, so the run returns false and the
                // unchanged sum shows no script ran again.
                Assert.False(NewUpgrade(conn, versions, t, scripts).UpgradeAll());
                Assert.Equal(12, Sum(conn, t));
            }
            string db = PgDb.Env("TEST_PG_DATABASE"), up = UserMsg.RES_DB_UPGRADE + ": ";
            // Total1 is the version count, and Total2 starts at 0. For each version the sequence
            // is Title2, Value1 with its position, Value2 0, Total2 with its batch count (2), then
            // Value2 for each batch.
            Assert.Equal(new[] { "Begin", "Title1 " + up + db, "Total1 2", "Total2 0",
                "Title2 " + up + "1", "Value1 1", "Value2 0", "Total2 2", "Value2 1", "Value2 2",
                "Title2 " + up + "2", "Value1 2", "Value2 0", "Total2 2", "Value2 1", "Value2 2", "End" }, events);
        }

        [Fact]
        public void FailingVersionRollsBackAndKeepsTheStoredVersion()
        {
            string versions = PgDb.Table("u13_ver"), t = PgDb.Table("u13_fail");
            var scripts = new List<KeyValuePair<int, string>> {
                V(1, "CREATE TEMP TABLE #T# (id int)"),
                V(2, "INSERT INTO #T# VALUES (1)" + Environment.NewLine + "GO" + Environment.NewLine + "INSERT INTO #T#_missing VALUES (2)"),
            };
            bool ended = false;
            using (var conn = PgDb.Open())
            {
                var upg = NewUpgrade(conn, versions, t, scripts);
                // End is raised even when the upgrade throws.
                upg.EvtDbUpgrade_End += () => ended = true;
                var ex = Assert.Throws<Exception>(() => upg.UpgradeAll());
                // The message carries the database, the application and the failing version.
                Assert.Equal(string.Format(UserMsg.RES_ERR_UPGRADE, conn.Database, "U13APP", 2), ex.Message);
                Assert.True(ended);
                Assert.Equal(1, upg.GetCurrentVersion(null));
                // Version 2's first batch inserted a row, but the count is 0, so both batches were
                // undone together while version 1's CREATE stayed.
                Assert.Equal(0, Conv.FInt(DbConnections.ExecuteQueryReturnScalar(conn, "SELECT count(*) FROM " + t)));
            }
        }
    }
}
