/*
 * Runs the production-order helpers of GprOrdensFabrico against a local database. The fixture
 * seeds it with one order, OF1 for 40 units, and two operations, 10 and 20. Each test opens its
 * own session, goes as far as a helper gets before a SQL Server-only statement fails, and checks
 * what was logged or computed up to that point. Every test closes its session at the end.
 */
using System;
using System.Collections.Generic;
using SOLRITO.Utils.PRI;
using Xunit;
using OF = SOLRITO.Utils.PRI.HelpersGPR.GprOrdensFabrico;

namespace SOLRITO.Utils.Tests
{
    public class ShopFloorBookingFixture
    {
        public const string Instance = "P12INST16", Company = "P12SF";
        public ShopFloorBookingFixture()
        {
            // Runs once per test class, before any test opens a session. The fixture closes its
            // own seeding session when done.
            ErpStandIn.Setup(Instance, Company);
            var prim = ShopFloorBookingTests.Open();
            prim.ExecuteSQL("INSERT INTO GPR_OrdemFabrico (IdOrdemFabrico, OrdemFabrico, QtOrdemFabrico) VALUES (1, 'OF1', 40)");
            // Operation 20 is inserted before 10. Operation 10 plans 120 machine minutes and 80
            // operator minutes.
            prim.ExecuteSQL("INSERT INTO GPR_OrdemFabricoOperacoes (IdOrdemFabricoOperacao, IdOrdemFabrico, Operacao, TempoMaquinaPrevisto, TempoOperadorPrevisto) VALUES (12, 1, '20', 400, 80), (11, 1, '10', 120, 80)");
            prim.CloseCompany();
        }
    }

    /// <summary>
    /// Shop-floor booking. The order's operations and figures are read with (NOLOCK) hints and
    /// the work part goes through stored procedures, which need SQL Server: each job runs here up
    /// to its first such statement, which the local server refuses.
    /// </summary>
    public class ShopFloorBookingTests : IClassFixture<ShopFloorBookingFixture>
    {
        /// <summary>
        /// Opens the fixture's company on the fixture's instance with the GPR module.
        /// </summary>
        internal static PRImotor Open() => ErpStandIn.Open(ShopFloorBookingFixture.Company, ShopFloorBookingFixture.Instance, "GPR");

        [Fact]
        public void ExecuteOF_OperacoesLogsTheStartAndReadsTheOrderFromTheDatabase()
        {
            var prim = Open();
            string log = null;
            var dtFim = new DateTime(2024, 1, 1);
            // With an empty order the call returns without logging anything, and dtFim is reset to
            // the default DateTime.
            OF.ExecuteOF_Operacoes(prim, "", "10", 5, 0, 0, DateTime.Today, false, "", "", ref dtFim, new GprDadosExecOFconfig(), null, ref log);
            Assert.Equal("", log);
            Assert.Equal(default(DateTime), dtFim);

            // An order with an empty operation reaches the database. The failure comes from ODBC,
            // after the start line has already been logged.
            var ex = Assert.ThrowsAny<Exception>(() => OF.ExecuteOF_Operacoes(prim, "OF1", "", new GprDadosExecOFOperacao(new GprDadosExecOFconfig()), null, ref log));
            Assert.IsType<System.Data.Odbc.OdbcException>(ex);
            Assert.Contains("Inicio Preparacao/Execucao OF: [OF1], Operacao: []", log);
            prim.CloseCompany();
        }

        [Fact]
        public void WithoutAnEndDateTheBookingLastsThePlannedTimePerUnitTimesTheQuantity()
        {
            var prim = Open();
            var start = new DateTime(2024, 5, 2, 8, 0, 0);
            var dtFim = default(DateTime);
            object sof = null, eof = null, eofRecycled = null, eofRejected = null;
            HelpersGPR.GprDadosDiarioTrabalho begin = null, end = null;
            // The queue starts with one entry so the asserts can tell whether it was cleared.
            var queued = new List<string> { "kept" };
            Prepare(prim, "OF1", "", start, ref dtFim, ref sof, ref eof, ref eofRecycled, ref eofRejected, ref begin, ref end, ref queued);
            // An empty operation leaves the queue untouched.
            Assert.Equal(new[] { "kept" }, queued);

            // 120 machine minutes for 40 units, 10 good + 1 recycled + 1 rejected: 36 minutes; the
            // next statement (NOLOCK) needs SQL Server.
            Assert.ThrowsAny<System.Data.Odbc.OdbcException>(() => Prepare(prim, "OF1", "10", start, ref dtFim, ref sof, ref eof, ref eofRecycled, ref eofRejected, ref begin, ref end, ref queued));
            // The end date and the cleared queue are set before the failing statement, so they
            // survive the exception.
            Assert.Equal(start.AddMinutes(36), dtFim);
            Assert.Empty(queued);
            prim.CloseCompany();
        }

        [Fact]
        public void ExecuteOF_OperacaoPreparesBeforeItOpensATransaction()
        {
            var prim = Open();
            string log = "";
            var par = new GprDadosExecOFOperacao(new GprDadosExecOFconfig()) { OF = "OF1", Operacao = "10", ProdutoQty = 4, DataInicioOFOperacao = DateTime.Today };
            // The failure happens during preparation, after the start line has been logged.
            Assert.ThrowsAny<System.Data.Odbc.OdbcException>(() => OF.ExecuteOF_Operacao(prim, par, null, ref log));
            Assert.Contains("Inicio execucao OF: [OF1], Operacao: [10]", log);
            // Opening and rolling back a transaction afterwards shows that the failed call left no
            // transaction open.
            prim.BeginTransaction();
            prim.RollbackTransaction();
            prim.CloseCompany();
        }

        static void Prepare(PRImotor prim, string of, string op, DateTime start, ref DateTime dtFim, ref object sof, ref object eof, ref object eofRecycled, ref object eofRejected,
            ref HelpersGPR.GprDadosDiarioTrabalho begin, ref HelpersGPR.GprDadosDiarioTrabalho end, ref List<string> queued)
        {
            // 10, 1 and 1 are the good, recycled and rejected quantities behind the 36-minute
            // figure in the test above.
            OF.PrepararOFOperacaoPicagem(prim, of, op, true, false, start, ref dtFim, "EUR", true, false, "SOF", "EOF", "EOF", "EOF",
                "PA1", "", "", 10, 1, 1, "UN", "", "", 1, 0, 0, "A1", "", "", "", "", "", new GprDadosExecOFconfig().Component_SQL, "", null, "", "",
                ref sof, ref eof, ref eofRecycled, ref eofRejected, ref begin, ref end, ref queued);
        }
    }
}
