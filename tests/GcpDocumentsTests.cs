/*
 * Exercises the purchase, sales and internal document engines reached through EngineGCP, on
 * databases prepared by ErpStandIn. The fixture seeds two company databases with the document
 * types the tests and Test.TestPRI need, then closes them. Each test reopens its company, works on
 * documents and closes the company again. The purchase test follows one document through creation,
 * save, transformation into an invoice, voiding and removal of the reversal, so its steps depend
 * on that order.
 */
using System;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    /// <summary>
    /// Company P11CO (instance P11INST) and P11TP (instance DEFAULT, the one Test.TestPRI opens) on
    /// the ERP stand-in, with the document types the jobs use.
    /// </summary>
    public class GcpDocumentsFixture
    {
        public const string Instance = "P11INST", Company = "P11CO", TestPriCompany = "P11TP";

        public GcpDocumentsFixture()
        {
            Seed(Instance, Company);
            Seed("DEFAULT", TestPriCompany);
        }

        /// <summary>
        /// Types not inserted here, such as XYZ and ZZZ, are the ones the later tests expect
        /// CreateBEO and a checked Save to reject.
        /// </summary>
        static void Seed(string instance, string company)
        {
            var prim = ErpStandIn.SetupAndOpen(instance, company);
            prim.ExecuteSQL("INSERT INTO DocumentosCompra (Documento) VALUES ('ECF'), ('VFA')");
            prim.ExecuteSQL("INSERT INTO DocumentosVenda (Documento) VALUES ('ECL'), ('FA')");
            prim.ExecuteSQL("INSERT INTO DocumentosInternos (Documento) VALUES ('PIK')");
            prim.CloseCompany();
        }
    }

    public class GcpDocumentsTests : IClassFixture<GcpDocumentsFixture>
    {
        /// <summary>
        /// Every test opens the same company and closes it before returning.
        /// </summary>
        static PRImotor Open() => ErpStandIn.Open(GcpDocumentsFixture.Company, GcpDocumentsFixture.Instance);

        [Fact]
        public void PurchaseIsCreatedSavedTransformedVoidedAndRemoved()
        {
            var prim = Open();
            var gcp = prim.EngineGCP.Purchases;
            // The last argument becomes the external document number, as asserted after the save.
            dynamic doc = gcp.CreateBEO("000", "ECF", "A", new DateTime(2024, 3, 5), "F", "F0001", new DateTime(2024, 3, 1), "SUP-9");
            gcp.AddCommentLine(doc, "Encomenda urgente");
            gcp.AddLine(doc, "A0001", 10, "A1", null, null, null, 100, 5, "Parafusos");
            gcp.Save(doc);

            // The first ECF saved in a fresh database is numbered 1.
            Assert.Equal(1, (int)doc.NumDoc);
            Assert.Equal("SUP-9", (string)doc.NumDocExterno);
            Assert.True(gcp.ExistsUQ("000", "ECF", "A", 1));
            // The header shows the unique key, date and entity, and each line follows indented by
            // two spaces; the article line joins quantity 10 and value 100 with an x.
            Assert.Equal("000 ECF A/1 2024-03-05 F F0001" + Environment.NewLine + "  Encomenda urgente" + Environment.NewLine +
                "  A0001 10 x 100 A1 Parafusos" + Environment.NewLine, HelpersGCP.DocPurchase.DocToString(doc));

            // Transforming the saved ECF by its ID into a VFA copies both lines, the comment and
            // the article, and closes the source document.
            dynamic invoice = gcp.Transform((string)doc.ID, "", "VFA", "A", new DateTime(2024, 3, 6), true, "");
            gcp.Save(invoice);
            Assert.Equal(1, (int)invoice.NumDoc);
            Assert.Equal(2, (int)invoice.Linhas.NumItens);
            Assert.True((bool)doc.Fechado);

            dynamic reversal = null;
            // Voiding the invoice creates a reversal document, which takes the next VFA number, 2.
            gcp.VoidID((string)invoice.ID, ref reversal, "001", "Devolvido", new DateTime(2024, 3, 7), new DateTime(2024, 3, 7));
            Assert.True(gcp.ExistsUQ("000", "VFA", "A", 2));

            // Removing number 2 by its unique key leaves the voided invoice 1 in place.
            gcp.RemoveUQ("000", "VFA", "A", 2);
            Assert.False(gcp.ExistsUQ("000", "VFA", "A", 2));
            Assert.True(gcp.ExistsUQ("000", "VFA", "A", 1));
            prim.CloseCompany();
        }

        [Fact]
        public void UnknownDocumentsAreRejected()
        {
            var prim = Open();
            var sales = prim.EngineGCP.Sales;
            // XYZ was never seeded, so creation fails; VFA is seeded only as a purchase type, so a
            // sales transform into it fails too.
            Assert.Throws<ExpectedException>(() => sales.CreateBEO("000", "XYZ", "A", DateTime.Today, "C", "C1"));
            dynamic doc = sales.CreateBEO("000", "ECL", "A", DateTime.Today, "C", "C1", "obs");
            sales.Save(doc);
            Assert.Throws<ExpectedException>(() => sales.Transform((string)doc.ID, "", "VFA", "A", DateTime.Today, false, ""));
            prim.CloseCompany();
        }

        [Fact]
        public void SaveChecksTheTypeAndRunsInItsOwnTransactionUnlessTold()
        {
            var prim = Open();
            var internals = prim.EngineGCP.Internals;
            // Of the many empty arguments only the currency is set, and the exchange rate is
            // expected to start at 1.0.
            dynamic doc = internals.CreateBEO("000", "PIK", "", DateTime.Today, "", "", "", "USD", "", "", "", "", "", "", "", 0, "", "");
            Assert.Equal("USD", (string)doc.Moeda);
            Assert.Equal(1.0, (double)doc.Cambio);
            doc.IdOrdemFabrico = 7; // as the shop-floor booking sets it (HelpersGPR.OrdensFabrico.Picagem.cs)
            doc.Tipodoc = "ZZZ";
            // Once the type is changed to the unseeded ZZZ, the default Save rejects the document.
            Assert.Throws<ExpectedException>(() => internals.Save((object)doc));

            // With both flags false, the same ZZZ document is saved inside the caller's
            // transaction, which must then be committed; it gets number 1.
            prim.BeginTransaction();
            internals.Save(doc, false, false);
            prim.CommitTransaction();
            Assert.True(internals.ExistsUQ("000", "ZZZ", "", 1));
            // With an empty series the key keeps the space before the slash.
            Assert.Equal("ZZZ /1", HelpersGCP.DocInternal.GetDocUQ(doc, false));
            prim.CloseCompany();
        }

        [Fact]
        public void TestPRILogsEverySectionSucceeding()
        {
            // TestPRI runs its sections on P11TP and returns a log text, which the assertions
            // search.
            string log = new Test().TestPRI("ana", "pw1", GcpDocumentsFixture.TestPriCompany);

            Assert.DoesNotContain("Error", log);
            Assert.DoesNotContain("Não apagou", log);
            // Splitting on a phrase gives one more piece than there are occurrences, so three
            // company closes give four pieces and two reversal deletions give three.
            Assert.Equal(3, log.Split(new[] { "Fechada empresa" }, StringSplitOptions.None).Length - 1);
            Assert.Equal(2, log.Split(new[] { "Doc estorno apagado" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Doc original apagado", log);
        }
    }
}
