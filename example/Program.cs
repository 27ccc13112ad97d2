/*
 * Prepares a machine as the host's setup would, then runs one company session through PRImotor.
 * SeedInstallation writes the instance's ADM registry values, which point at stubs/ERP/bin and at
 * the TEST_PG_* server, and rebuilds the PRIDEMO database from the stubs' schema*.sql files plus
 * one Empresas row. Main runs it before OpenCompany, prints the session's context, closes the
 * company and prints whether BSO is null afterwards.
 */
using System;
using System.Data.Odbc;
using System.IO;
using Microsoft.Win32;
using SOLRITO.Utils.PRI;

namespace Example
{
    /// <summary>
    /// Opens company DEMO through PRImotor on the ERP stand-in (stubs/ERP), prints its context and
    /// closes it. TEST_ODBC_CONNSTR and TEST_PG_* (.ci/start-postgres.sh) name the database server.
    /// </summary>
    public static class Program
    {
        const string Instance = "Default", Company = "DEMO";

        /// <summary>
        /// An unset variable throws at once with a hint to source the CI script; an empty value is
        /// returned as it is.
        /// </summary>
        static string Env(string name) => Environment.GetEnvironmentVariable(name)
            ?? throw new InvalidOperationException(name + " is not set: source .ci/start-postgres.sh");

        public static int Main()
        {
            // The folder four levels above the build output directory is taken to hold stubs; a
            // deeper or shallower output layout makes this path miss stubs/ERP.
            SeedInstallation(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "ERP")));

            var prim = new PRImotor();
            prim.OpenCompany(Company, "demo", "demo", "LE", "GCP", Instance, "100", true);
            Console.WriteLine("Company:  " + prim.PriCompany());
            Console.WriteLine("Line:     " + prim.PriLine() + " (level " + prim.PriLevel() + ")");
            Console.WriteLine("Instance: " + prim.PriInstance());
            Console.WriteLine("User:     " + prim.PriUsername());
            Console.WriteLine("Town:     " + prim.Context.IDLocalidade(Company, "PRI" + Company));
            Console.WriteLine("Currency: " + prim.Context.MoedaBase());
            prim.CloseCompany();
            Console.WriteLine("Closed:   " + (prim.BSO == null));
            return 0;
        }

        /// <summary>What the host's setup leaves: the installation key and the company database.</summary>
        static void SeedInstallation(string stubDir)
        {
            // On any 64-bit OS the key goes under Wow6432Node, whatever the bitness of this
            // process; writing under LocalMachine needs administrator rights, or CreateSubKey
            // throws.
            string root = Environment.Is64BitOperatingSystem ? @"Software\Wow6432Node\PRIMAVERA\" : @"Software\PRIMAVERA\";
            using (var key = Registry.LocalMachine.CreateSubKey(root + @"SGE100\" + Instance + @"\ADM"))
            {
                key.SetValue("PERCURSOAPL", Path.Combine(stubDir, "bin") + Path.DirectorySeparatorChar);
                key.SetValue("SERVIDOR", Env("TEST_PG_HOST") + ";PORT=" + Env("TEST_PG_PORT"));
                key.SetValue("LOGIN", Env("TEST_PG_USER"));
                key.SetValue("PASSWORD", Env("TEST_PG_PASSWORD"));
            }
            Environment.SetEnvironmentVariable("ERP_COMPANY_ODBC", Env("TEST_ODBC_CONNSTR"));
            using (var conn = new OdbcConnection(Env("TEST_ODBC_CONNSTR")))
            {
                conn.Open();
                // Dropping first leaves an empty database on every run. The quotes keep the
                // upper-case name PRIDEMO, which PostgreSQL would otherwise fold to lower case.
                new OdbcCommand("DROP DATABASE IF EXISTS \"PRI" + Company + "\"", conn).ExecuteNonQuery();
                new OdbcCommand("CREATE DATABASE \"PRI" + Company + "\"", conn).ExecuteNonQuery();
            }
            var csb = new OdbcConnectionStringBuilder(Env("TEST_ODBC_CONNSTR"));
            csb["Database"] = "PRI" + Company;
            using (var conn = new OdbcConnection(csb.ConnectionString))
            {
                conn.Open();
                var schemas = Directory.GetFiles(stubDir, "schema*.sql");
                // Files are sorted by the ordinal order of their bare names, so schema runs before
                // schema1 and schema10 before schema2.
                Array.Sort(schemas, (a, b) => string.CompareOrdinal(System.IO.Path.GetFileNameWithoutExtension(a), System.IO.Path.GetFileNameWithoutExtension(b)));
                foreach (var schema in schemas)
                    new OdbcCommand(File.ReadAllText(schema), conn).ExecuteNonQuery();
                // OdbcCommand binds the ? placeholders by position, so the @1 to @3 names play no
                // part; only the order of the AddWithValue calls matters.
                var cmd = new OdbcCommand("INSERT INTO Empresas (Codigo, IDNome, IDLocalidade) VALUES (?, ?, ?)", conn);
                cmd.Parameters.AddWithValue("@1", Company);
                cmd.Parameters.AddWithValue("@2", "Demo company");
                cmd.Parameters.AddWithValue("@3", "Braga");
                cmd.ExecuteNonQuery();
            }
        }
    }
}
