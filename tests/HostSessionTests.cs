/*
 * Checks how one PRImotor takes over a session that another PRImotor has already opened, either
 * through its platform or through its BSO. The fixture only prepares the P9SES instance and
 * company. Each test opens a host engine first and hands its platform or BSO to a second engine.
 */
using SOLRITO.Utils.PRI;
using Xunit;
using Line = SOLRITO.Utils.PRI.PltEmulate.EnumTipoPlataforma;

namespace SOLRITO.Utils.Tests
{
    public class HostSessionFixture
    {
        public const string Inst = "P9SES", Co = "P9SES";
        public HostSessionFixture() => ErpStandIn.Setup(Inst, Co);
    }

    public class HostSessionTests : IClassFixture<HostSessionFixture>
    {
        const string Inst = HostSessionFixture.Inst, Co = HostSessionFixture.Co;

        [Fact]
        public void OpenCompanyPLTWithoutAUserKeepsLanguageZero()
        {
            var host = new PRImotor();
            host.AbrePlataformaMotor(Line.tpEmpresarial, Inst); // no user logged in
            var prim = new PRImotor();
            // With no user on the host platform no language is loaded, so LanguageID stays 0.
            prim.OpenCompanyPLT(host.Plataforma);
            Assert.Equal(0, prim.LanguageID);
            Assert.Contains("DATABASE=PRIEMPRE;", prim.ConnStringPRI); // the company comes from the company list's name
        }

        [Fact]
        public void CloseCompanyClearsASessionOpenedThroughOpenCompanyBSO()
        {
            var host = new PRImotor();
            host.OpenCompany(Co, "ana", "pw", Line.tpEmpresarial, "GCP", Inst);
            var prim = new PRImotor();
            prim.OpenCompanyBSO(host.BSO);
            // Closing the borrowed session clears BSO and Context on the second engine, and the
            // host's BSO then reports its company closed as well.
            prim.CloseCompany();
            Assert.Null(prim.BSO);
            Assert.Null(prim.Context);
            Assert.False((bool)host.BSO.EmpresaAberta);
        }
    }
}
