/*
 * Sets up an ERP instance and company once per class through ErpStandIn and drives the start and
 * finish of a GPR work part through DiariosTrabalho. Each test opens its own PRImotor and closes
 * the company at the end. The tests check how a refused database call surfaces and which ids stay
 * at 0.
 */
using System;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class WorkPartLogFixture
    {
        public const string Instance = "P12INST17", Company = "P12WP";
        public WorkPartLogFixture() => ErpStandIn.Setup(Instance, Company);
    }

    /// <summary>
    /// The work-part log. Its statements call the ERP database's stored procedures through
    /// T-SQL (DECLARE, EXEC), which need SQL Server: here they reach the server and are refused.
    /// </summary>
    public class WorkPartLogTests : IClassFixture<WorkPartLogFixture>
    {
        static PRImotor Open() => ErpStandIn.Open(WorkPartLogFixture.Company, WorkPartLogFixture.Instance, "GPR");

        [Fact]
        public void BeginWorkPartSendsTheStartToTheDatabaseAndKeepsNoIdWhenItFails()
        {
            var prim = Open();
            var part = new HelpersGPR.GprDadosDiarioTrabalho { IdOperador = 3, IdOrdemFabricoOperacao = 9, QtFabricada = 2, DataIni = new DateTime(2024, 5, 2, 8, 0, 0) };
            var ex = Assert.Throws<Exception>(() => prim.EngineGPR.DiariosTrabalho.BeginWorkPart(part));
            Assert.Equal("Error starting Production Work Part.", ex.Message);
            // The ODBC error is wrapped in a plain Exception with a fixed message.
            Assert.IsType<System.Data.Odbc.OdbcException>(ex.InnerException);
            // No id came back from the failed start, so the pending id stays 0.
            Assert.Equal(0, part.IdDiarioTrabalhoPendente);
            prim.CloseCompany();
        }

        [Fact]
        public void EndWorkPartNeedsAPendingPart()
        {
            var prim = Open();
            var part = new HelpersGPR.GprDadosDiarioTrabalho { OperacaoAcabada = true };
            // A null part does not throw.
            prim.EngineGPR.DiariosTrabalho.BeginWorkPart(null);
            // With no pending id (0), finishing sends nothing, and the finished id stays 0.
            prim.EngineGPR.DiariosTrabalho.EndWorkPart(part, true, "", "");
            Assert.Equal(0, part.IdDiarioTrabalhoTerminado);

            // Once a pending id is set, the finish is sent and the server's refusal surfaces as
            // the wrapped error.
            part.IdDiarioTrabalhoPendente = 5;
            var ex = Assert.Throws<Exception>(() => prim.EngineGPR.DiariosTrabalho.EndWorkPart(part, true, "", ""));
            Assert.Equal("Error finishing Production Work Part.", ex.Message);
            prim.CloseCompany();
        }
    }
}
