/*
 * Drives production orders end to end through the engine's GPR module: saving and reading by code
 * and id, mapping status codes, building an order from seeded item, operation and component rows,
 * generating codes and removing orders. Each test opens its own company on the instance that the
 * class fixture set up once. It seeds rows with ExecuteSQL, checks the results and closes the
 * company. The Assert.Same checks confirm that reads hand back the very object that Save stored.
 */
using System;
using SOLRITO.Utils.PRI;
using Xunit;
using OF = SOLRITO.Utils.PRI.HelpersGPR.GprOrdensFabrico;

namespace SOLRITO.Utils.Tests
{
    public class ProductionOrderFixture
    {
        public const string Instance = "P12INST15", Company = "P12OF";
        public ProductionOrderFixture() => ErpStandIn.Setup(Instance, Company);
    }

    /// <summary>Production orders through PRImotor.EngineGPR on the ERP stand-in.</summary>
    public class ProductionOrderTests : IClassFixture<ProductionOrderFixture>
    {
        /// <summary>
        /// The third argument "GPR" names the module that the tests reach through EngineGPR.
        /// </summary>
        static PRImotor Open() => ErpStandIn.Open(ProductionOrderFixture.Company, ProductionOrderFixture.Instance, "GPR");

        [Fact]
        public void AStoredOrderIsFoundByCodeAndIdAndReadThroughTheProductionModule()
        {
            var prim = Open();
            prim.ExecuteSQL("INSERT INTO GPR_OrdemFabrico (IdOrdemFabrico, OrdemFabrico, Artigo) VALUES (7, '2400007.00', 'PA1')");
            dynamic order = prim.CreateObjInstance("GprBE100", "GprBEOrdemFabrico");
            order.OrdemFabrico = "2400007.00";
            // The warning is registered for this code before saving, so Save must replace "old"
            // with it.
            prim.BSO.Producao.OrdensFabrico.Avisos["2400007.00"] = "No operations";
            string warning = "old";
            OF.Save(prim, order, ref warning);
            Assert.Equal("No operations", warning);

            var gpr = prim.EngineGPR.OrdensFabrico;
            Assert.True(gpr.ExistsUQ("2400007.00"));
            // The table row inserted above answers both lookups, by code 2400007.00 and by id 7.
            Assert.True(gpr.ExistsID("7"));
            Assert.False(gpr.ExistsUQ("2400008.00"));
            Assert.Same(order, gpr.ReadUQ("2400007.00"));
            Assert.Same(order, gpr.ReadID(7));
            // No row has id 8, so ReadID throws instead of returning null.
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
            // A plain integer is accepted as well as the enum value, and 5 maps to Terminada.
            Assert.Equal("GprBE100.EnumGPREstadoOF.Terminada", Name(OF.Convert_EnumGPREstadoOF(prim, 5)));
            // Order and operation codes have separate ranges.
            Assert.Throws<ExpectedException>(() => OF.Convert_EnumGPREstadoOF(prim, 7));
            Assert.Throws<ExpectedException>(() => OF.Convert_EnumGPREstadoOFOper(prim, 5));
            prim.CloseCompany();
        }

        static int Seed(PRImotor prim, string product, int tratamentoDim)
        {
            prim.ExecuteSQL($"INSERT INTO Artigo (Artigo, TratamentoDim, PCMedio) VALUES ('{product}', {tratamentoDim}, 0), ('{product}M', 0, 1.5)");
            // Each product gets its own id block from its name's hash. The work centre takes id,
            // the two operations take id+1 and id+2, and id+5 is a second work centre, all below
            // the next multiple of 10.
            int id = Math.Abs(product.GetHashCode() % 100000) * 10;
            prim.ExecuteSQL($"INSERT INTO GPR_CentrosTrabalho (IdCentroTrabalho, CentroTrabalho, CustoHoraMaquinaCalculado, CustoHoraOperadorCalculado) VALUES ({id}, 'CT', 20, 12)");
            prim.ExecuteSQL("INSERT INTO GPR_ArtigoOperacoes (IDOperacao, Artigo, Alternativa, Operacao, Descricao, IdCentroTrabalho, TempoOperacao, TempoOperacaoPor, TempoMaquina, TempoOperador) VALUES " +
                $"({id + 1}, '{product}', 'A1', 10, 'Cut', {id}, 30, 10, 20, 10), ({id + 2}, '{product}', 'A1', 20, 'Pack', {id}, 15, 0, 0, 10)");
            // Cut is configured on another work centre; Pack has none configured.
            prim.ExecuteSQL($"INSERT INTO GPR_ArtigoCentrosTrabalho (IDOperacao, IdCentroTrabalho) VALUES ({id + 1}, {id + 5})");
            // One component, the M item, is consumed at 2 per 4 units with 10 percent waste, on
            // the Cut operation only.
            prim.ExecuteSQL($"INSERT INTO GPR_ArtigoComponentes (IDOperacao, Artigo, Componente, Consumo, ConsumoPor, Desperdicio) VALUES ({id + 1}, '{product}', '{product}M', 2, 4, 10)");
            return id;
        }

        [Fact]
        public void CreateBEOBuildsAPlannedOrderThatIsSavedReadAndRemoved()
        {
            var prim = Open();
            int id = Seed(prim, "PB1", 0);
            var gpr = prim.EngineGPR.OrdensFabrico;
            var start = new DateTime(2024, 5, 2, 8, 30, 0);
            dynamic order = gpr.CreateBEO("A1", "PB1", 4, start, "Order of PB1");

            // The code follows GetNewCode: this year's two digits, then a five-digit sequence,
            // then ".00".
            Assert.Matches("^" + DateTime.Now.ToString("yy") + @"\d{5}\.00$", (string)order.OrdemFabrico);
            Assert.Equal("PorIniciar", order.EstadoOF.ToString());
            Assert.Equal(1, (int)order.Artigos.NumItens);
            Assert.Equal("erInserido", order.Artigos.GetEdita(1).EstadoRegisto.ToString());
            Assert.Equal(2, (int)order.Operacoes.NumItens);
            dynamic cut = order.Operacoes.GetEdita(1);
            // Cut's time scales with quantity: 30 per 10 units, for 4 units, gives 30 * 4 / 10 =
            // 12.
            Assert.Equal(12.0, (double)cut.TempoPrevisto, 6);
            Assert.Equal("EmCurso", cut.EstadoOperacao.ToString());
            // Component quantity is 2 per 4 units times 4 units, which is 2, plus 10 percent
            // waste, which gives 2.2.
            Assert.Equal(2.2, (double)cut.Componentes.GetEdita(1).QtPrevista, 6);
            // The work centre listed in GPR_ArtigoCentrosTrabalho (id+5) replaces the operation's
            // own one.
            Assert.Equal(id + 5, (int)cut.CentrosTrabalho.GetEdita(1).IDCentroTrabalho);
            // Pack's TempoOperacaoPor 0 counts as 1; it keeps its own work centre.
            dynamic pack = order.Operacoes.GetEdita(2);
            // 15 per unit, for 4 units, gives 60.
            Assert.Equal(60.0, (double)pack.TempoPrevisto, 6);
            Assert.Equal(id, (int)pack.CentrosTrabalho.GetEdita(1).IDCentroTrabalho);
            Assert.Equal(start.AddMinutes(15), (DateTime)order.DataFimPrevista);

            string warn = "old";
            gpr.Save(order, ref warn);
            // No warning is registered for this code, and Save clears the "old" value first.
            Assert.Equal("", warn);
            string code = OF.GetDocUQ(order);
            Assert.Same(order, gpr.ReadUQ(code));
            // A row marked as confirmed is added, so RemoveUQ finds the order through ExistsUQ and
            // has a flag to reset.
            prim.ExecuteSQL($"INSERT INTO GPR_OrdemFabrico (IdOrdemFabrico, OrdemFabrico, Confirmada) VALUES (41, '{code}', 1)");
            gpr.RemoveUQ(code);
            // After a successful removal the row remains with Confirmada reset to 0, but the saved
            // object is gone, so ReadUQ throws.
            Assert.Equal("0", Conv.FStr(prim.ExecuteQueryReturnScalar($"SELECT Confirmada FROM GPR_OrdemFabrico WHERE OrdemFabrico='{code}'")));
            Assert.ThrowsAny<Exception>(() => gpr.ReadUQ(code));
            prim.CloseCompany();
        }

        [Fact]
        public void CreateBEOReturnsNothingForNoQuantityAndRejectsAnUnknownAlternative()
        {
            var prim = Open();
            Seed(prim, "PB2", 0);
            // A quantity of 0 yields null rather than an order.
            Assert.Null(prim.EngineGPR.OrdensFabrico.CreateBEO("A1", "PB2", 0, DateTime.Today));
            var ex = Assert.Throws<Exception>(() => prim.EngineGPR.OrdensFabrico.CreateBEO("ZZ", "PB2", 1, DateTime.Today));
            Assert.Equal("Error creating Production Order.", ex.Message);
            // The ERP's own message travels as the inner exception, under a fixed outer message.
            Assert.Equal("Não existe a alternativa: [ZZ], para o artigo: [PB2].", ex.InnerException.Message);
            prim.CloseCompany();
        }

        [Theory]
        [InlineData("PB3", 1, "Artigo com dimensoes pai: não tratado: [PB3].")]
        [InlineData("PB4", 2, "Não se pode criar uma Ordem de Fabrico para este artigo, pois tem dimensões: [PB4].")]
        public void CreateBEORejectsItemsWithDimensions(string product, int tratamentoDim, string message)
        {
            var prim = Open();
            Seed(prim, product, tratamentoDim);
            // TratamentoDim 1 and 2 are both refused; only the inner message differs between the
            // two cases.
            var ex = Assert.Throws<Exception>(() => prim.EngineGPR.OrdensFabrico.CreateBEO("A1", product, 1, DateTime.Today));
            Assert.Equal(message, ex.InnerException.Message);
            prim.CloseCompany();
        }

        [Fact]
        public void GetNewCodeFollowsThisYearsHighestSequence()
        {
            var prim = Open();
            string yy = DateTime.Now.ToString("yy");
            // The second row does not start with this year's two digits, so its higher sequence is
            // ignored, and 40 + 1 gives 00041.
            prim.ExecuteSQL($"INSERT INTO GPR_OrdemFabrico (IdOrdemFabrico, OrdemFabrico) VALUES (40, '{yy}00040.00'), (39, '00099999.00')");
            Assert.Equal(yy + "00041.00", prim.EngineGPR.OrdensFabrico.GetNewCode("PA1", DateTime.Today));
            prim.CloseCompany();
        }

        [Fact]
        public void RemoveUQRollsBackWhenTheErpRefusesTheRemoval()
        {
            var prim = Open();
            // The row exists in the table but no order was saved through the ERP. ExistsUQ
            // therefore passes, and the ERP's Remove throws.
            prim.ExecuteSQL("INSERT INTO GPR_OrdemFabrico (IdOrdemFabrico, OrdemFabrico, Confirmada) VALUES (43, '0000043.00', 1)");
            Assert.ThrowsAny<Exception>(() => prim.EngineGPR.OrdensFabrico.RemoveUQ("0000043.00"));
            // The rollback restores Confirmada to 1 after RemoveUQ had set it to 0.
            Assert.Equal("1", Conv.FStr(prim.ExecuteQueryReturnScalar("SELECT Confirmada FROM GPR_OrdemFabrico WHERE IdOrdemFabrico=43")));
            // An unknown code does nothing and does not throw.
            prim.EngineGPR.OrdensFabrico.RemoveUQ("0000044.00");
            prim.CloseCompany();
        }

        /// <summary>
        /// Gives the enum's full type name and member, such as GprBE100.EnumGPREstadoOF.Terminada.
        /// </summary>
        static string Name(object value) => value.GetType().FullName + "." + value;
    }
}
