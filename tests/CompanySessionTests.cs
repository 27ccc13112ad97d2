/*
 * Prepares the ERP for tests and checks PRImotor's session lifecycle. ErpStandIn.Setup writes an
 * instance's ADM registry key for four lines, pointing at stubs/ERP/bin and at the PostgreSQL
 * server named by environment variables. It then drops and recreates database PRI plus the company
 * code, runs the schema files in name order and inserts one Empresas row and diary 41; Open then
 * starts a session as user ana. CompanySessionTests share one Setup per class, and each test opens
 * and closes its own sessions to check opening by edition or line text, taking over an open BSO or
 * platform, platform-only opening, object creation and transactions.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using SOLRITO.Utils.PRI;
using Xunit;
using Line = SOLRITO.Utils.PRI.PltEmulate.EnumTipoPlataforma;

namespace SOLRITO.Utils.Tests
{
    /// <summary>
    /// The ERP stand-in (stubs/ERP) as the host's setup leaves it: the installation key of an
    /// instance names stubs/ERP/bin and the database server, and company "PRI"+code has the
    /// stand-in's tables on the local PostgreSQL (.ci/start-postgres.sh).
    /// </summary>
    internal static class ErpStandIn
    {
        static string Env(string name) => PgDb.Env(name);

        public static string StubDir()
        {
            // Walks up from the test binary folder until it finds a stubs/ERP/bin holding
            // ErpBS100.dll, so the tests run from any build output depth; reaching the root
            // without a match throws.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                if (System.IO.File.Exists(System.IO.Path.Combine(dir.FullName, "stubs", "ERP", "bin", "ErpBS100.dll")))
                    return System.IO.Path.Combine(dir.FullName, "stubs", "ERP");
            throw new DirectoryNotFoundException("stubs/ERP/bin not built");
        }

        /// <summary>schema.sql, then each area's schema.*.sql, in name order.</summary>
        public static string[] SchemaFiles(string stubDir)
        {
            var files = Directory.GetFiles(stubDir, "schema*.sql");
            // Comparing the names without .sql puts schema before schema.a; with the extension,
            // "schema.a.sql" would sort first, since 'a' is lower than 's' after the shared
            // "schema.".
            Array.Sort(files, (a, b) => string.CompareOrdinal(System.IO.Path.GetFileNameWithoutExtension(a), System.IO.Path.GetFileNameWithoutExtension(b)));
            return files;
        }

        /// <summary>The ADM key of instance for a line (version 100), where PltRegistryPrimavera reads it.</summary>
        public static string AdmKey(string instance, string line = "LE") =>
            (Utils.Env.Is64BitOperatingSystem() ? @"Software\Wow6432Node\PRIMAVERA\" : @"Software\PRIMAVERA\")
            + Plat.PltRuntimeConfig.ComputeRegKey("100", line) + @"\" + instance + @"\ADM";

        /// <summary>Sets one value of instance's ADM key (line LE), as the host's setup keeps it.</summary>
        public static void SetAdm(string instance, string name, string value)
        {
            // CreateSubKey opens the key or creates it, so this works whether or not Setup ran; it
            // needs write access to HKEY_LOCAL_MACHINE.
            using (var key = Registry.LocalMachine.CreateSubKey(AdmKey(instance)))
                key.SetValue(name, value);
        }

        /// <summary>A session on company (line LE) as user ana.</summary>
        public static PRImotor Open(string company, string instance, string module = "GCP")
        {
            var prim = new PRImotor();
            // tpEmpresarial opens line LE, the line whose key SetAdm writes.
            prim.OpenCompany(company, "ana", "pw", Line.tpEmpresarial, module, instance);
            return prim;
        }

        /// <summary>Setup, then Open: a fixture's own instance and company.</summary>
        public static PRImotor SetupAndOpen(string instance, string company)
        {
            Setup(instance, company);
            return Open(company, instance);
        }

        /// <summary>Seeds instance's key for every line and creates the company's database.</summary>
        public static void Setup(string instance, string company)
        {
            // Every line gets the key because the tests open as LE, LP, LS and LV, chosen by line
            // type or line text.
            foreach (var line in new[] { "LE", "LP", "LS", "LV" })
                using (var key = Registry.LocalMachine.CreateSubKey(AdmKey(instance, line)))
                {
                    // The application path is stored with a trailing directory separator.
                    key.SetValue("PERCURSOAPL", System.IO.Path.Combine(StubDir(), "bin") + System.IO.Path.DirectorySeparatorChar);
                    // The server value carries the port after ";PORT=": host db and port 5432, for
                    // example, give db;PORT=5432.
                    key.SetValue("SERVIDOR", Env("TEST_PG_HOST") + ";PORT=" + Env("TEST_PG_PORT"));
                    key.SetValue("LOGIN", Env("TEST_PG_USER"));
                    key.SetValue("PASSWORD", Env("TEST_PG_PASSWORD"));
                    key.SetValue("TIPOENGINE", "0");
                }
            // The variable is set for the whole process and stays set after Setup returns.
            Environment.SetEnvironmentVariable("ERP_COMPANY_ODBC", Env("TEST_ODBC_CONNSTR"));
            using (var conn = new OdbcConnection(Env("TEST_ODBC_CONNSTR")))
            {
                conn.Open();
                // Dropping first makes reruns start empty; the quotes stop PostgreSQL from folding
                // the name to lower case, so the database is named PRIP01CO exactly as written.
                new OdbcCommand($"DROP DATABASE IF EXISTS \"PRI{company}\"", conn).ExecuteNonQuery();
                new OdbcCommand($"CREATE DATABASE \"PRI{company}\"", conn).ExecuteNonQuery();
            }
            // The second connection uses the same server settings with the new database swapped
            // in.
            var csb = new OdbcConnectionStringBuilder(Env("TEST_ODBC_CONNSTR"));
            csb["Database"] = "PRI" + company;
            using (var conn = new OdbcConnection(csb.ConnectionString))
            {
                conn.Open();
                foreach (var schema in SchemaFiles(StubDir()))
                    new OdbcCommand(System.IO.File.ReadAllText(schema), conn).ExecuteNonQuery();
                // ODBC binds ? placeholders by position, in the order the parameters are added;
                // the names @1 to @3 play no part in matching them.
                var cmd = new OdbcCommand("INSERT INTO Empresas (Codigo, IDNome, IDLocalidade) VALUES (?, ?, ?)", conn);
                cmd.Parameters.AddWithValue("@1", company);
                cmd.Parameters.AddWithValue("@2", "Company " + company);
                cmd.Parameters.AddWithValue("@3", "Braga");
                cmd.ExecuteNonQuery();
                // Diary 41 is the one the accounting documents use; no other diary exists, so 99
                // is unknown.
                new OdbcCommand("INSERT INTO Diarios (Diario, Descricao) VALUES ('41', 'Sales')", conn).ExecuteNonQuery();
            }
        }
    }

    public class CompanySessionFixture
    {
        public const string Instance = "P01INST", Company = "P01CO";
        /// <summary>
        /// Setup runs once for the class, and each test opens and closes its own session on it.
        /// </summary>
        public CompanySessionFixture() => ErpStandIn.Setup(Instance, Company);
    }

    public class CompanySessionTests : IClassFixture<CompanySessionFixture>
    {
        const string Inst = CompanySessionFixture.Instance, Co = CompanySessionFixture.Company;

        [Fact]
        public void OpenCompanyOpensTheSessionAndCloseCompanyEndsIt()
        {
            var prim = new PRImotor();
            prim.OpenCompany(Co, "ana", "pw1", Line.tpEmpresarial, "GCP", Inst);

            Assert.Equal(Co, prim.PriCompany());
            Assert.Equal("ana", prim.PriUsername());
            Assert.Equal("pw1", prim.PriPassword());
            Assert.Equal(Inst, prim.PriInstance());
            Assert.Equal("LE", prim.PriLine());
            // A session opened with OpenCompany reports level 0; in the tests below,
            // OpenCompanyPLT gives 1 and AbrePlataformaMotor gives 2.
            Assert.Equal("0", prim.PriLevel());
            Assert.Equal("100", prim.ERP_VERSION);
            Assert.Equal("Company " + Co, prim.ExecuteQueryReturnScalar("SELECT IDNome FROM Empresas"));
            Assert.NotNull(prim.Context);
            dynamic bso = prim.BSO;
            // The server process id of the session's connection, checked after closing to see that
            // its server session ends.
            object pid = prim.ExecuteQueryReturnScalar("SELECT pg_backend_pid()");
            prim.BeginTransaction();

            prim.CloseCompany();
            Assert.Null(prim.BSO);
            Assert.Null(prim.Plataforma);
            Assert.False((bool)bso.EmpresaAberta);
            // PRImotor's own connection closed with the company: no more answers, the server ends
            // that session, and a new session does not find the old transaction.
            Assert.ThrowsAny<Exception>(() => prim.ExecuteQueryReturnScalar("SELECT 1"));
            using (var conn = PgDb.Open())
                Assert.True(SpinWait.SpinUntil(() => Conv.FInt(DbConnections.ExecuteQueryReturnScalar(conn, "SELECT count(*) FROM pg_stat_activity WHERE pid = " + pid)) == 0, 5000));
            // The same PRImotor can open the company again after CloseCompany.
            prim.OpenCompany(Co, "ana", "pw1", Line.tpEmpresarial, "GCP", Inst);
            Assert.Equal("Company " + Co, prim.ExecuteQueryReturnScalar("SELECT IDNome FROM Empresas"));
            prim.CloseCompany();
        }

        [Theory]
        [InlineData("2", false, "LS", "tpFirst")]
        [InlineData("Profissional", true, "LP", "tpProfissional")]
        [InlineData("AP", false, "LE", "tpEmpresarial")]
        public void OpenCompanyByLineTextPicksTheEdition(string line, bool extensibility, string priLine, string platformType)
        {
            var prim = new PRImotor();
            // The line text may be a number, a name or a short code: "2" gives LS (tpFirst),
            // "Profissional" gives LP and "AP" gives LE, and the platform and BSO contexts must
            // agree on the type.
            prim.OpenCompany(Co, "ana", "pw1", line, "GCP", Inst, "100", extensibility);
            Assert.Equal(priLine, prim.PriLine());
            Assert.Equal(platformType, prim.Plataforma.Contexto.TipoPlataforma.ToString());
            Assert.Equal(platformType, prim.BSO.Contexto.TipoPlataforma.ToString());
            prim.CloseCompany();
        }

        [Fact]
        public void UnknownLineIsRejectedBeforeAnythingOpens()
        {
            var prim = new PRImotor();
            Assert.Throws<ArgumentException>(() => prim.OpenCompany(Co, "ana", "pw1", "XX", "GCP", Inst));
            Assert.Null(prim.Plataforma);
            Assert.Null(prim.BSO);
        }

        [Fact]
        public void OpenCompanyBSOTakesOverAnOpenSessionAndReadsTheDatabaseSettings()
        {
            var host = new PRImotor();
            // tpEvolution opens line LV, which the session that takes over must report.
            host.OpenCompany(Co, "rui", "pw2", Line.tpEvolution, "GCP", Inst);

            var prim = new PRImotor();
            // OpenCompanyBSO reuses the host's open BSO; the new session reads its language, line,
            // version and connection string from it and from the company database.
            prim.OpenCompanyBSO(host.BSO);
            Assert.Equal(2070, prim.LanguageID); // Idioma 0 falls back to IdiomaPorDefeito
            Assert.Equal("LV", prim.PriLine());
            Assert.Equal("100", prim.ERP_VERSION);
            // The connection string names the company database PRIP01CO, followed by a semicolon.
            Assert.Contains("DATABASE=PRI" + Co + ";", prim.ConnStringPRI);
            Assert.True(prim.ExecuteQueryReturnExists("Diarios", "Diario", "41"));
            Assert.False(prim.ExecuteQueryReturnExists("Diarios", "Diario", "99"));
            host.CloseCompany();
        }

        [Fact]
        public void OpenCompanyPLTTakesTheCompanyFromThePlatform()
        {
            var prim = new PRImotor();
            // The arguments are line, user, password, company and instance, in that order.
            prim.AbrePlataformaEmpresa(Line.tpProfissional, "eva", "pw3", Co, Inst);
            Assert.Equal(Co, (string)prim.Plataforma.Contexto.Empresa.CodEmp);
            Assert.Equal("eva", (string)prim.Plataforma.Contexto.Utilizador.Codigo);

            var other = new PRImotor();
            // OpenCompanyPLT takes the company from the platform's context and opens no BSO.
            other.OpenCompanyPLT(prim.Plataforma);
            Assert.Equal(2070, other.LanguageID); // Cultura 0 falls back to CulturaPorDefeito
            Assert.Equal("1", other.PriLevel());
            Assert.Null(other.BSO);
            // Reads IDLocalidade from the Empresas row whose Codigo matches, which holds the Braga
            // that Setup inserted.
            Assert.Equal("Braga", other.ExecuteQueryReturnScalar("Empresas", "IDLocalidade", "Codigo = '" + Co + "'", false));
        }

        [Fact]
        public void AbrePlataformaMotorOpensThePlatformOnly()
        {
            var prim = new PRImotor();
            prim.AbrePlataformaMotor(Line.tpFirst, Inst);
            Assert.Equal("2", prim.PriLevel());
            Assert.Equal(Inst, (string)prim.Plataforma.Contexto.Instancia);
            Assert.Null(prim.BSO);
            // Platform type code 3 is expected to map to tpEvolution, and code 4 to throw
            // ExpectedException.
            Assert.Equal("tpEvolution", prim.TipoPlataforma("100", 3).ToString());
            Assert.Throws<ExpectedException>(() => prim.TipoPlataforma("100", 4));
        }

        [Fact]
        public void CreateObjInstanceFailsOnAnUnknownClassUnlessIgnored()
        {
            var prim = new PRImotor();
            prim.AbrePlataformaMotor(Line.tpEmpresarial, Inst);
            var ex = Assert.Throws<Exception>(() => prim.CreateObjInstance("ErpBS100", "NoSuchClass"));
            Assert.Contains("NoSuchClass", ex.Message);
            // With the last two flags true, an unknown class gives null instead of an exception.
            Assert.Null(prim.CreateObjInstance("ErpBS100", "NoSuchClass", true, true));
        }

        [Fact]
        public void DatabaseCommandsRunInsideTheOpenTransaction()
        {
            var prim = new PRImotor();
            prim.OpenCompany(Co, "ana", "pw1", Line.tpEmpresarial, "GCP", Inst);
            prim.BeginTransaction();
            prim.ExecuteSQL("INSERT INTO Diarios (Diario, Descricao) VALUES ('T1', 'gone')");
            // Inside the transaction the session sees its own insert; after the rollback the row
            // is gone.
            Assert.Equal(1, prim.ExecuteQueryReturnDT("SELECT Diario FROM Diarios WHERE Diario = 'T1'").Rows.Count);
            prim.RollbackTransaction();
            Assert.False(prim.ExecuteQueryReturnExists("Diarios", "Diario", "T1"));

            prim.BeginTransaction();
            prim.ExecuteSQL("INSERT INTO Diarios (Diario, Descricao) VALUES ('T2', 'kept')");
            prim.CommitTransaction();
            Assert.Equal("kept", prim.ExecuteQueryReturnScalar("SELECT Descricao FROM Diarios WHERE Diario = 'T2'"));
            // With the second argument true, a failing query returns null instead of throwing.
            Assert.Null(prim.ExecuteQueryReturnScalar("SELECT nothing FROM nowhere", true));
            prim.CloseCompany();
        }
    }
}
