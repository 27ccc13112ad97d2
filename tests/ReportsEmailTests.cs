/*
 * Drives the report and mail helpers reached through prim.Plat.ReportsEmail, then reads back what
 * they handed to the host objects. The sent mail is read from Mail.Enviados and the report calls
 * from the log in Mapas.Chamadas. One session is shared by the class, so each report test clears
 * the call log before running.
 */
using System;
using System.Collections.Generic;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class ReportsEmailFixture
    {
        public readonly PRImotor Prim = ErpStandIn.SetupAndOpen("P9REP", "P9REP");
    }

    public class ReportsEmailTests : IClassFixture<ReportsEmailFixture>
    {
        readonly PRImotor prim;
        public ReportsEmailTests(ReportsEmailFixture fx) => prim = fx.Prim;

        [Fact]
        public void SendEmailViaERPHandsTheMailToTheHostWithTheExistingAttachments()
        {
            dynamic plat = prim.BSO.DSO.Plat;
            // Sender, SMTP server and MAPI profile come from the user's preferences. They are set
            // here and then checked on the sent mail.
            plat.PrefUtilStd.EmailEndereco = "ana@example.org";
            plat.PrefUtilStd.EmailServSMTP = "smtp.local";
            plat.PrefUtilStd.EmailMAPIProfile = "Office";
            string file = System.IO.Path.GetTempFileName();
            // Only the first path exists. The missing file and the empty string are dropped before
            // the mail is handed over.
            var files = new List<string> { file, file + ".missing", "" };
            prim.Plat.ReportsEmail.SendEmailViaERP("rui@example.org", "Invoice", "Body", null, "bcc@example.org", ref files);

            dynamic sent = plat.Mail.Enviados[0];
            Assert.Equal("smtp.local", (string)sent.SMTPServer);
            Assert.Equal("ana@example.org", (string)sent.EnderecoLocal);
            Assert.Equal("Office", (string)sent.Perfil);
            // A null CC arrives at the host as an empty string.
            Assert.Equal("", (string)sent.CC);
            Assert.Equal(new List<string> { file }, (List<string>)sent.Anexos);
        }

        [Fact]
        public void PrintReportToFileSetsTheFileFormatAndDestination()
        {
            prim.BSO.DSO.Plat.Mapas.Chamadas.Clear();
            var pars = new BaseFields();
            pars.Add("Year", 2024);
            var formulas = new BaseFields();
            formulas.Add("Title", 7);
            // Parameters and formulas are added one by one, then the file target is set, and only
            // then is the report printed, in the order the expected log shows.
            prim.Plat.ReportsEmail.PrintReportNTries("GCP", "P9MAP", "Sales", "W", 2, "{x}=1", true, true, "/tmp/p9.pdf", pars, formulas, "SELECT 1");

            List<string> calls = prim.BSO.DSO.Plat.Mapas.Chamadas;
            Assert.Equal(new[] { "Inicializar(GCP)", "AddParametro(Year|2024)", "AddFormula(Title|7)", "SetFileProp(8|/tmp/p9.pdf)",
                "ImprimeListagem(P9MAP|Sales|P|2|{x}=1|False|0|SELECT 1|)" }, calls.ToArray());
        }

        [Fact]
        public void PrintReportNTriesGivesUpAfterThreeFailedTries()
        {
            dynamic mapas = prim.BSO.DSO.Plat.Mapas;
            mapas.Chamadas.Clear();
            // An empty report name makes every try fail. After three Inicializar calls the helper
            // gives up and throws an Exception whose message starts with its own name.
            var ex = Assert.Throws<Exception>(() => prim.Plat.ReportsEmail.PrintReportNTries("GCP", "", "Sales", "W", 1, ""));
            Assert.StartsWith("PrintReportNTries: ", ex.Message);
            Assert.Equal(3, ((List<string>)mapas.Chamadas).FindAll(c => c.StartsWith("Inicializar")).Count);
        }
    }
}
