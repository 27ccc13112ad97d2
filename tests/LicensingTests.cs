/*
 * Checks the licensing reader and its text formatters. The fixture opens the P9LIC company once
 * and both tests share that engine. The installation carries no licence, so both GetLicenseData
 * overloads are expected to return false and reset their outputs.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using SOLRITO.Utils.PRI;
using Xunit;
using Lic9 = SOLRITO.Utils.PRI.Plat.PltLicensing;

namespace SOLRITO.Utils.Tests
{
    public class LicensingFixture
    {
        public readonly PRImotor Prim = ErpStandIn.SetupAndOpen("P9LIC", "P9LIC");
    }

    public class LicensingTests : IClassFixture<LicensingFixture>
    {
        readonly PRImotor prim;
        public LicensingTests(LicensingFixture fx) => prim = fx.Prim;

        [Fact]
        public void AnUnlicensedInstallationIsRefused()
        {
            var lic = new BaseFields();
            var modules = new List<string> { "stale" };
            // On failure the ref arguments are reset: the fields come back empty and the stale
            // module name is dropped from the list.
            Assert.False(prim.Plat.Licensing.GetLicenseData(ref lic, ref modules));
            Assert.Equal(0, lic.Count);
            Assert.Empty(modules);

            string util = "x", lista = "", user = "";
            // The per-user overload also clears its string output, here from x to empty.
            Assert.False(prim.Plat.Licensing.GetLicenseData("ana", ref lic, ref util, ref lista, ref user));
            Assert.Equal("", util);
        }

        [Fact]
        public void SubModuleFormatters()
        {
            dynamic lic = new ExpandoObject();
            lic.Id = "gcp"; lic.Versao = "10"; lic.Limite = "31/12/2030"; lic.Tipo = 0; lic.TipoLimite = 2;
            lic.Cals = 5; lic.TipoCals = 1; lic.Activo = true; lic.VersaoDemo = false;
            // The same object passed twice yields two blocks, each opening with a brace. Id is
            // upper-cased in brackets, TipoLimite 2 gets its label, and TipoCals 1, which has no
            // label, is shown as unknown.
            string text = Lic9.ListaSubModLicToString(new List<object> { lic, lic });
            Assert.Contains("   Id: [GCP]" + Environment.NewLine, text);
            Assert.Contains("   TipoLimite: 2-Limite por Data" + Environment.NewLine, text);
            Assert.Contains("   TipoCals: Desconhecido: 1" + Environment.NewLine, text);
            Assert.Equal(2, text.Split('{').Length - 1);

            dynamic user = new ExpandoObject();
            user.Atribuido = true; user.Submodulo = "cbl"; user.DataRegisto = new DateTime(2020, 3, 5, 17, 0, 0);
            // A user entry prints the bool in lower case, the submodule upper-cased in brackets
            // and the date as yyyy-MM-dd, dropping the 17:00 time.
            Assert.Equal("{" + Environment.NewLine + "   Atribuido: true" + Environment.NewLine + "   SubModulo: [CBL]" + Environment.NewLine
                + "   DataRegisto: [2020-03-05]" + Environment.NewLine + "}" + Environment.NewLine, Lic9.SubModUserToString(user));
            // A null list gives an empty string instead of an exception.
            Assert.Equal("", Lic9.ListaSubModUserToString(null));
        }
    }
}
