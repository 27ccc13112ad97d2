using System;
using SOLRITO.Utils.PRI;
using Xunit;
using Line = SOLRITO.Utils.PRI.PltEmulate.EnumTipoPlataforma;
using OF = SOLRITO.Utils.PRI.HelpersGPR.GprOrdensFabrico;

namespace SOLRITO.Utils.Tests
{
    public class P15ProductionOrderFixture
    {
        public const string Instance = "P12INST15", Company = "P12OF";
        public P15ProductionOrderFixture() => P01ErpStandIn.Setup(Instance, Company);
    }

    /// <summary>P15: production orders through PRImotor.EngineGPR on the ERP stand-in.</summary>
    public class P15ProductionOrderTests : IClassFixture<P15ProductionOrderFixture>
    {
        static PRImotor Open() => Open(P15ProductionOrderFixture.Company, P15ProductionOrderFixture.Instance);

        /// <summary>A session on one of issue 12's companies (production, work parts, entities).</summary>
        internal static PRImotor Open(string company, string instance)
        {
            var prim = new PRImotor();
            prim.OpenCompany(company, "ana", "pw1", Line.tpEmpresarial, "GPR", instance);
            return prim;
        }

        [Fact]
        public void AStoredOrderIsFoundByCodeAndIdAndReadThroughTheProductionModule()
        {
            var prim = Open();
            prim.ExecuteSQL("INSERT INTO GPR_OrdemFabrico (IdOrdemFabrico, OrdemFabrico, Artigo) VALUES (7, '2400007.00', 'PA1')");
            dynamic order = prim.CreateObjInstance("GprBE100", "GprBEOrdemFabrico");
            order.OrdemFabrico = "2400007.00";
            prim.BSO.Producao.OrdensFabrico.Actualiza(order, "");

            var gpr = prim.EngineGPR.OrdensFabrico;
            Assert.True(gpr.ExistsUQ("2400007.00"));
            Assert.True(gpr.ExistsID("7"));
            Assert.False(gpr.ExistsUQ("2400008.00"));
            Assert.Same(order, gpr.ReadUQ("2400007.00"));
            Assert.Same(order, gpr.ReadID(7));
            Assert.ThrowsAny<IndexOutOfRangeException>(() => gpr.ReadID(8));
            prim.CloseCompany();
        }

        [Fact]
        public void StatusCodesMapToTheErpEnumsAndTheGprCodesAreAccepted()
        {
            var prim = Open();
            Assert.Equal("GprBE100.EnumGPREstadoOF.PorIniciar", Name(OF.Convert_EnumGPREstadoOF(prim, Enumerados.EnumGPREstadoOF.Planeada)));
            Assert.Equal("GprBE100.EnumGPREstadoOFOperacao.EmCurso", Name(OF.Convert_EnumGPREstadoOFOper(prim, Enumerados.EnumGPREstadoOF.EmExecucao)));
            Assert.Equal("StdBE100.EnumEstadoRegisto.erInserido", Name(PltEmulate.Convert_EnumEstadoRegisto(prim, Enumerados.EnumEstadoRegisto.Confirmado)));
            Assert.Equal("GprBE100.EnumGPREstadoOF.Terminada", Name(OF.Convert_EnumGPREstadoOF(prim, 5)));
            // Order and operation codes have separate ranges.
            Assert.Throws<ExpectedException>(() => OF.Convert_EnumGPREstadoOF(prim, 7));
            Assert.Throws<ExpectedException>(() => OF.Convert_EnumGPREstadoOFOper(prim, 5));
            prim.CloseCompany();
        }

        static string Name(object value) => value.GetType().FullName + "." + value;
    }
}
