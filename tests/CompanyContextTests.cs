/*
 * Tests the company-context getters of PRImotor on company P9CTX, using one session that the
 * fixture opens for the whole class. With no company named, a getter is expected to return what is
 * set on the live BSO.Contexto; given a company code and its database name ("PRI" plus the code),
 * it reads that company's Empresas row.
 */
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class CompanyContextFixture
    {
        public const string Co = "P9CTX";
        public readonly PRImotor Prim = ErpStandIn.SetupAndOpen("P9CTX", Co);
    }

    public class CompanyContextTests : IClassFixture<CompanyContextFixture>
    {
        const string Co = CompanyContextFixture.Co;
        readonly PRImotor prim;
        public CompanyContextTests(CompanyContextFixture fx) => prim = fx.Prim;

        [Fact]
        public void GettersReadTheLiveContextWhenNoCompanyIsNamed()
        {
            dynamic ctx = prim.BSO.Contexto;
            // Values written here stay on the shared session's context for the rest of the class.
            ctx.IDLocalidade = "Braga";
            ctx.IDLocalidadeCod = "0303";
            ctx.IFMesInicio = 10;
            Assert.Equal("Braga", prim.Context.IDLocalidade());
            Assert.Equal("0303", prim.Context.IDLocalidadeCod());
            Assert.Equal(10, prim.Context.IFMesInicio());
            Assert.Equal("PRIEMPRE", prim.Context.DaNomeBDdoPRIEMPRE());
        }

        [Fact]
        public void GettersReadTheCompanyListWhenACompanyIsNamed()
        {
            // With no WHERE clause this updates the single Empresas row that Setup inserted, whose
            // IDLocalidade is Braga.
            prim.ExecuteSQL("UPDATE Empresas SET IDLocalidadeCod = '0303', ICNaturezaJuridicaCod = 'SA', ICOutrasActividades = 'Trade', OIAssociacaoPatronal = 'AIMinho', OIAssociacaoPatronalCod = 'AIM'");
            Assert.Equal("Braga", prim.Context.IDLocalidade(Co, "PRI" + Co));
            Assert.Equal("SA", prim.Context.ICNaturezaJuridicaCod(Co, "PRI" + Co));
            Assert.Equal("AIMinho", prim.Context.OIAssociacaoPatronal(Co, "PRI" + Co));
            Assert.Equal("AIM", prim.Context.OIAssociacaoPatronalCod(Co, "PRI" + Co));
            Assert.Equal("Trade", prim.Context.ICOutrasActividades("", "PRI" + Co)); // empty code: the open company
        }

        [Fact]
        public void LicenceGetterAnswersAsAnUnlicensedInstallation()
        {
            Assert.True(prim.License.VersaoDemo());
        }
    }
}
