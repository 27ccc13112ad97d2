using System;
using System.IO;
using Microsoft.Win32;
using SOLRITO.Utils.PRI;
using Xunit;
using Line = SOLRITO.Utils.PRI.PltEmulate.EnumTipoPlataforma;
using Reg9 = SOLRITO.Utils.PRI.Plat.PltRegistryPrimavera;
using Rt9 = SOLRITO.Utils.PRI.Plat.PltRuntimeConfig;
using Pref9 = SOLRITO.Utils.PRI.Plat.PltPrefUtilStd;

namespace SOLRITO.Utils.Tests
{
    /// <summary>Issue 9's sessions on the ERP stand-in: own instance and company per test class.</summary>
    internal static class P09Session
    {
        public static PRImotor Open(string instance, string company, string adminValue = null, string value = null)
        {
            P01ErpStandIn.Setup(instance, company);
            if (adminValue != null) SetAdm(instance, adminValue, value);
            var prim = new PRImotor();
            prim.OpenCompany(company, "ana", "pw", Line.tpEmpresarial, "GCP", instance);
            return prim;
        }

        /// <summary>Sets one value of the instance's ADM key (line LE), as the host's setup keeps it.</summary>
        public static void SetAdm(string instance, string name, string value)
        {
            string root = Environment.Is64BitOperatingSystem ? @"Software\Wow6432Node\PRIMAVERA\" : @"Software\PRIMAVERA\";
            using (var key = Registry.LocalMachine.CreateSubKey(root + @"SGE100\" + instance + @"\ADM"))
                key.SetValue(name, value);
        }
    }

    public class P02InstallationLookupsFixture
    {
        public const string Inst = "P9REG";
        public readonly string ConfigDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p9cfg" + Guid.NewGuid().ToString("N"));
        public readonly PRImotor Prim;
        public P02InstallationLookupsFixture()
        {
            Prim = P09Session.Open(Inst, "P9REG", "PERCURSODADOS", @"C:\DADOS\");
            P09Session.SetAdm(Inst, "PERCURSOCONFIG", ConfigDir + "/");
        }
    }

    public class P02InstallationLookupsTests : IClassFixture<P02InstallationLookupsFixture>
    {
        readonly P02InstallationLookupsFixture fx;
        const string Inst = P02InstallationLookupsFixture.Inst;
        public P02InstallationLookupsTests(P02InstallationLookupsFixture fx) => this.fx = fx;

        [Fact]
        public void RegistryLookupsReadTheInstanceKey()
        {
            Assert.Equal(System.IO.Path.Combine(P01ErpStandIn.StubDir(), "bin") + "/", Reg9.DaPercursoAPL("100", "le", Inst, "ADM"));
            Assert.Equal(@"C:\DADOS\ANEXOS\", Reg9.DaPercursoAnexos("100", "0", Inst));
            Assert.True(Reg9.ExisteRefPercursoAPL("100", "TPEMPRESARIAL", Inst, "ADM"));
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
            Assert.Equal(@"LE\", Reg9.DaPercursoDBTemplates("100", "le", Inst));
            Assert.Throws<Exception>(() => Reg9.DaPercursoDBTemplates("100", "0", Inst));
            // Missing from the registry: the runtime configuration's folder comes from a machine
            // environment variable, which only Windows keeps.
            Assert.Throws<ExpectedException>(() => Reg9.DaPercursoMapas("100", "LE", Inst, "NOAPP"));
        }

        [Fact]
        public void RuntimeConfigKeysPathsAndDefaults()
        {
            Assert.Equal("SGP100", Rt9.ComputeRegKey("100", "lp"));
            Assert.Throws<ExpectedException>(() => Rt9.ComputeRegKey("100", "XX"));
            Assert.Throws<ExpectedException>(() => Rt9.ComputePathPrimaveraApl("90", "LE", false));
            Assert.Equal("", Rt9.ComputePathPrimaveraApl("100", "LE", false));
            Assert.Equal("dflt", Rt9.ReturnValue("100", "LE", Inst, "GCP", "Name", true, true, "dflt"));
            Assert.Throws<ExpectedException>(() => Rt9.ReturnValue("100", "LE", "", "GCP", "Name", true, true, "dflt"));
            string bin = System.IO.Path.Combine(P01ErpStandIn.StubDir(), "bin") + "/";
            Assert.Equal("enuEvolution", Rt9.Convert_EnumPlatformType(3, bin).ToString());
            Assert.Throws<ExpectedException>(() => Rt9.Convert_EnumPlatformType(2, bin));
        }

        [Fact]
        public void UserPreferencesComeFromTheUsersConfigIni()
        {
            Directory.CreateDirectory(fx.ConfigDir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(fx.ConfigDir, @"ANA\Config.INI"),
                "[Other]\nEmailServSMTP=wrong\n[PrefUtilStd]\nEmailServSMTP=smtp.local\nEmailMAPI=1\n");
            Assert.Equal("smtp.local", Pref9.EmailServSMTP("100", "LE", Inst, "ana"));
            Assert.False(Pref9.EmailMAPI("100", "LE", Inst, "ana"));
            Assert.True(Pref9.EmailZIP("100", "LE", Inst, "ana"));
            Assert.Equal("", Pref9.EmailServSMTP("100", "LE", Inst, "rui"));
        }
    }
}
