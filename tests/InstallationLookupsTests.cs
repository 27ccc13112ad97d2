/*
 * Checks installation lookups against one registered instance. The fixture registers the instance
 * and its data, templates and config folders once. Each test then reads registry paths,
 * runtime-configuration keys or per-user preferences for that instance. Good inputs are compared
 * to exact paths. Unknown application codes, instances or applications are expected to throw, some
 * as a plain Exception and some as ExpectedException.
 */
using System;
using System.IO;
using SOLRITO.Utils.PRI;
using Xunit;
using Reg9 = SOLRITO.Utils.PRI.Plat.PltRegistryPrimavera;
using Rt9 = SOLRITO.Utils.PRI.Plat.PltRuntimeConfig;
using Pref9 = SOLRITO.Utils.PRI.Plat.PltPrefUtilStd;

namespace SOLRITO.Utils.Tests
{
    public class InstallationLookupsFixture
    {
        public const string Inst = "P9REG";
        /// <summary>
        /// A new Guid gives each fixture its own folder name, so config files from earlier runs
        /// never reach the preference test.
        /// </summary>
        public readonly string ConfigDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p9cfg" + Guid.NewGuid().ToString("N"));
        public readonly PRImotor Prim;
        public InstallationLookupsFixture()
        {
            ErpStandIn.Setup(Inst, "P9REG");
            ErpStandIn.SetAdm(Inst, "PERCURSODADOS", @"C:\DADOS\");
            ErpStandIn.SetAdm(Inst, "PERCURSODADOSDEF", @"C:\DEF\");
            ErpStandIn.SetAdm(Inst, "PERCURSOCONFIG", ConfigDir + "/");
            Prim = ErpStandIn.Open("P9REG", Inst);
        }
    }

    /// <summary>
    /// xUnit builds the fixture once and shares it with every test in this class, so all tests see
    /// the same instance registration.
    /// </summary>
    public class InstallationLookupsTests : IClassFixture<InstallationLookupsFixture>
    {
        readonly InstallationLookupsFixture fx;
        const string Inst = InstallationLookupsFixture.Inst;
        public InstallationLookupsTests(InstallationLookupsFixture fx) => this.fx = fx;

        [Fact]
        public void RegistryLookupsReadTheInstanceKey()
        {
            Assert.Equal(System.IO.Path.Combine(ErpStandIn.StubDir(), "bin") + "/", Reg9.DaPercursoAPL("100", "le", Inst, "ADM"));
            // The attachments path is the PERCURSODADOS value with ANEXOS\ appended.
            Assert.Equal(@"C:\DADOS\ANEXOS\", Reg9.DaPercursoAnexos("100", "0", Inst));
            Assert.True(Reg9.ExisteRefPercursoAPL("100", "TPEMPRESARIAL", Inst, "ADM"));
            // An application with no key under the instance gives false rather than throwing.
            Assert.False(Reg9.ExisteRefPercursoAPL("100", "LE", Inst, "NOAPP"));
        }

        [Fact]
        public void InstanciaExisteChecksTheInstanceKey()
        {
            Assert.True(Reg9.InstanciaExiste("100", "LE", Inst));
            Assert.False(Reg9.InstanciaExiste("100", "LE", "P9NOINST"));
        }

        [Fact]
        public void LookupErrorPaths()
        {
            Assert.Throws<Exception>(() => Reg9.DaPercursoAPL("100", "XX", Inst, "ADM"));
            Assert.Throws<Exception>(() => Reg9.DaValorStringAPL("100", "LE", Inst, "NOAPP", "NOME"));
            // The templates path joins the PERCURSODADOSDEF value with the application code in
            // upper case, so "le" gives C:\DEF\LE\.
            Assert.Equal(@"C:\DEF\LE\", Reg9.DaPercursoDBTemplates("100", "le", Inst));
            Assert.Throws<Exception>(() => Reg9.DaPercursoDBTemplates("100", "0", Inst));
            // Missing from the registry (no app key, or a key without the value): the runtime
            // configuration's folder comes from a machine environment variable, which only Windows keeps.
            Assert.Throws<ExpectedException>(() => Reg9.DaPercursoMapas("100", "LE", Inst, "NOAPP"));
            Assert.Throws<ExpectedException>(() => Reg9.DaTipoAmbiente("100", "LE", Inst));
        }

        [Fact]
        public void RuntimeConfigKeysPathsAndDefaults()
        {
            Assert.Equal("SGP100", Rt9.ComputeRegKey("100", "lp"));
            Assert.Throws<ExpectedException>(() => Rt9.ComputeRegKey("100", "XX"));
            Assert.Throws<ExpectedException>(() => Rt9.ComputePathPrimaveraApl("90", "LE", false));
            // Version "90" is refused, while "100" is accepted and here yields an empty path.
            Assert.Equal("", Rt9.ComputePathPrimaveraApl("100", "LE", false));
            Assert.Equal("dflt", Rt9.ReturnValue("100", "LE", Inst, "GCP", "Name", true, true, "dflt"));
            // The default comes back for the registered instance, but an empty instance name
            // throws.
            Assert.Throws<ExpectedException>(() => Rt9.ReturnValue("100", "LE", "", "GCP", "Name", true, true, "dflt"));
            string bin = System.IO.Path.Combine(ErpStandIn.StubDir(), "bin") + "/";
            Assert.Equal("enuEvolution", Rt9.Convert_EnumPlatformType(3, bin).ToString());
            // Only codes with a mapping are converted: 3 gives enuEvolution and 2 throws.
            Assert.Throws<ExpectedException>(() => Rt9.Convert_EnumPlatformType(2, bin));
        }

        [Fact]
        public void UserPreferencesComeFromTheUsersConfigIni()
        {
            Directory.CreateDirectory(fx.ConfigDir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(fx.ConfigDir, @"ANA\Config.INI"),
                "[Other]\nEmailServSMTP=wrong\n[PrefUtilStd]\nEmailServSMTP=smtp.local\nEmailMAPI=1\n");
            // Only the [PrefUtilStd] section is read, so the wrong value under [Other] is ignored,
            // and the user name "ana" finds the ANA folder.
            Assert.Equal("smtp.local", Pref9.EmailServSMTP("100", "LE", Inst, "ana"));
            Assert.False(Pref9.EmailMAPI("100", "LE", Inst, "ana"));
            // EmailZIP has no key in the file and reads as true.
            Assert.True(Pref9.EmailZIP("100", "LE", Inst, "ana"));
            // A user with no Config.INI gets an empty server name.
            Assert.Equal("", Pref9.EmailServSMTP("100", "LE", Inst, "rui"));
        }
    }
}
