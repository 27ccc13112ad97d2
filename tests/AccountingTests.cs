/*
 * Exercises the accounting helpers of a PRImotor session on company P10CO. AccountingFixture runs
 * once for the test class: it recreates the company through ErpStandIn.Setup, seeds currencies,
 * exchange rates, document type 411 with its suggested flows, the 2024 year settings, chart of
 * accounts, VAT plan and year-opening operations, then closes that seeding session. xUnit builds a
 * new AccountingTests for each test, so every test gets its own session from
 * AccountingFixture.Open and shares only the seeded database; tests that save documents or records
 * remove them again. Results are read back through dynamic objects and the collections the session
 * records, such as Gravados, Registos, Executadas and ReflexoesPedidas.
 */
using System;
using System.Collections.Generic;
using SOLRITO.Utils.PRI;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    /// <summary>Company P10CO on the ERP stand-in with a 2024 chart, VAT plan, currencies and rates.</summary>
    public class AccountingFixture
    {
        /// <summary>
        /// The company code becomes part of the database name, so Setup creates PRIP10CO; the
        /// instance names the registry keys that point at it.
        /// </summary>
        public const string Instance = "P10INST", Company = "P10CO";
        public AccountingFixture()
        {
            // Setup drops and recreates the database, so every run starts from the schema plus the
            // rows below.
            ErpStandIn.Setup(Instance, Company);
            var prim = Open();
            // The rates by date feed the conversion tests: GBP is 0.9 from 2023-12-01, 0.8 from
            // 2024-03-01 and 0.7 from 2024-06-01. In Operacoes, 'C''2' is SQL's doubled quote and
            // stores the code C'2 that the year-opening theory uses. Account 6221 carries VAT
            // class N23 (23 % into account 2432), while 6222 carries RC, whose reflection RCX
            // names no VAT account, just as RC itself names none.
            foreach (var sql in new[] {
                "INSERT INTO Moedas VALUES ('EUR',2),('USD',2),('GBP',2)",
                "INSERT INTO Cambios VALUES ('EUR','2024-01-01',1),('USD','2024-01-01',1.1),('GBP','2023-12-01',0.9),('GBP','2024-03-01',0.8),('GBP','2024-06-01',0.7)",
                "INSERT INTO DocumentosCBL (Documento, TipoDocIMO, TipoCalculoFluxo, Retencao) VALUES ('411', 1, 1, true)",
                "INSERT INTO DocumentosCblFluxos VALUES ('411', 1, 'F1'), ('411', 2, 'F2')",
                "INSERT INTO ExerciciosCBL (Ano, CTBFluxos, CTBAnalitica, CTBFuncoes, CTBCustos, TrataRetencao, PrefixoContasFluxo) VALUES (2024, true, true, true, true, true, '11')",
                "INSERT INTO PlanoContas (Ano, Conta, ClasseIVA) VALUES (2024, '111', ''), (2024, '2432', ''), (2024, '6221', 'N23'), (2024, '6222', 'RC')",
                "INSERT INTO PlanoContas (Ano, Conta, Natureza, Retencao) VALUES (2024, '2422', 'C', true)",
                "INSERT INTO PlanoIVA (Ano, IVA, TaxaIVA, ContaIVA, ReflexaoClasseIva) VALUES (2024,'N23',23,'2432',NULL), (2024,'RC',23,'','RCX'), (2024,'RCX',0,'',NULL)",
                "INSERT INTO Operacoes VALUES ('CBL','C1','Chart',1),('CBL','C''2','Docs',2),('CBL','C3','Other',3),('EAP','E1','Assets',1),('EAP','E2','More',2),('GPR','G1','Orders',1),('GPR','G2','More',2)",
            })
                prim.ExecuteSQL(sql);
            // Closing here leaves the tests to open their own sessions on the seeded data.
            prim.CloseCompany();
        }

        /// <summary>
        /// Each call opens a new session in module CBL as user ana.
        /// </summary>
        public static PRImotor Open() => ErpStandIn.Open(Company, Instance, "CBL");
    }

    public class AccountingTests : IClassFixture<AccountingFixture>
    {
        /// <summary>
        /// 15 March 2024 falls after the GBP rate of 2024-03-01 and before the one of 2024-06-01.
        /// </summary>
        static readonly DateTime Day = new DateTime(2024, 3, 15);
        readonly PRImotor prim = AccountingFixture.Open();
        HelpersCBL.CblDocAccounting Doc => prim.EngineCBL.DocAccounting;
        /// <summary>
        /// Builds an unsaved EUR document of type 411 in diary 41 for March 2024; the 5 is the
        /// document number, which the payment test sees with serial B as "411 B/5".
        /// </summary>
        dynamic NewDoc(string module = "L", string serie = "A") => Doc.CreateBEO("000", 2024, "41", -1, module, "411", serie, 5, 3, 15, Day, "EUR", "Sale");

        [Fact]
        public void DocumentIsBuiltSavedReadAndRemoved()
        {
            dynamic doc = NewDoc();
            Doc.AddLine(doc, "111", "D", 100, 1);
            Doc.AddLine(doc, "6221", "C", 100, 1);
            Doc.Save(doc);
            string id = HelpersCBL.CblDocAccounting.GetDocID(doc);

            Assert.True(Doc.ExistsID(id));
            // The document is found again by year, diary 41 and the journal number read from
            // doc.NumDiario after the save.
            Assert.True(Doc.ExistsUQ("000", 2024, "41", doc.NumDiario));
            // The key text reads as number/diary[year], for example 1/41[2024].
            Assert.Equal("1/41[2024]", HelpersCBL.CblDocAccounting.GetDocUQ(Doc.ReadID(id)));
            Assert.Equal("A", (string)doc.Serie); // CreateBEO sets the serial it is given
            Assert.Equal("N23", (string)doc.LinhasGeral.GetEdita(2).Iva);
            Assert.Equal("tdIMOAquisicao", doc.TipoDocIMO.ToString());
            double cr = 0, db = 0, bcr = 0, bdb = 0, acr = 0, adb = 0;
            // Six totals come back through ref: credit and debit in the document currency, then in
            // base, then in the alternate currency; the two lines balance, so each pair is equal.
            HelpersCBL.CblDocAccounting.ComputeDocTotals(doc, ref cr, ref db, ref bcr, ref bdb, ref acr, ref adb);
            // EUR at rate 1 keeps 100 in base, and the alternate 110 equals 100 at the seeded USD
            // rate of 1.1.
            Assert.Equal(new[] { 100.0, 100, 100, 100, 110, 110 }, new[] { cr, db, bcr, bdb, acr, adb });

            Doc.Remove("000", 2024, "41", (int)doc.NumDiario);
            Assert.False(Doc.ExistsID(id));
            // An operation type of 9 is expected to be rejected with ExpectedException rather than
            // mapped.
            Assert.Throws<ExpectedException>(() => Doc.Convert_ENUMTipoOperacaoDocumento(9));
        }

        [Fact]
        public void CreateBEORejectsAnUnknownDocumentTypeOrDiary()
        {
            // The error message must name the unknown type, here 411X.
            Assert.Contains("411X", Assert.Throws<ExpectedException>(() => Doc.CreateBEO("", 2024, "41", -1, "L", "411X", "", 0, 3, 1, Day, "EUR")).Message);
            // Setup seeds only diary 41, so diary 99 must be refused.
            Assert.Throws<ExpectedException>(() => Doc.CreateBEO("", 2024, "99", -1, "V", "411", "", 7, 3, 1, Day, "EUR"));
        }

        [Theory] // The rate in force on the document date, from the company's history
        [InlineData(2024, 3, 15, 125.0)]
        public void AddLineInAnotherCurrencyConvertsAtTheRateInForce(int y, int m, int d, double expectedBase)
        {
            // The document currency is GBP on 2024-03-15, so the rate in force is 0.8 from
            // 2024-03-01, and 100 / 0.8 gives the base value 125; the older 0.9 would give about
            // 111.11.
            dynamic doc = Doc.CreateBEO("000", 2024, "41", -1, "L", "411", "", 0, m, d, new DateTime(y, m, d), "GBP");
            Doc.AddLine(doc, "111", "D", 100, 0);
            Assert.Equal((decimal)expectedBase, (decimal)doc.LinhasGeral.GetEdita(1).Valor);
        }

        [Fact]
        public void AddLineVATPostsTheTaxAndSkipsAReflectionWithoutItsAccount()
        {
            dynamic doc = NewDoc();
            Doc.AddLine(doc, "6221", "D", 200, 1);
            Doc.AddLineVAT(doc, 1, "");
            Assert.Equal(2, (int)doc.LinhasGeral.NumItens);
            Assert.Equal(46m, (decimal)doc.LinhasGeral.GetEdita(2).Valor);

            Doc.AddLine(doc, "6222", "D", 100, 1);
            Doc.AddLineVAT(doc, 3, "RC"); // neither RC nor its reflection RCX has a VAT account: no line added, line 3 left alone
            Assert.Equal(3, (int)doc.LinhasGeral.NumItens);
            Assert.Equal("", (string)doc.LinhasGeral.GetEdita(3).ContaOrigem);
        }

        [Fact]
        public void AnalyticCostFunctionAndFlowLinesFollowTheYearSettings()
        {
            dynamic doc = NewDoc();
            // F9 is set as the line's own flow account, ahead of the flows the document type
            // suggests.
            Doc.AddLine(doc, "111", "D", 250, 1, strAccountFlow: "F9");
            Doc.AddLineAnalitica(doc, "9111", 1, "D", 250, 1);
            Doc.AddLineCC(doc, "111", "CC1", "D", 250, 1);
            Doc.AddLineFunction(doc, "111", "FN1", "D", 250, 1);
            // Document 411 suggests F1 and F2, and each is expected at half the line: 250 / 2 =
            // 125.
            Doc.AddLinesFluxoSuggested(doc, 1);
            // F8 at 40 % of 250 gives 100 in the document currency.
            Doc.AddLineFluxo(doc, doc.LinhasGeral.GetEdita(1), "F8", 40.0);

            // The analytic line follows the general one in LinhasGeral and is marked with type A.
            Assert.Equal("A", (string)doc.LinhasGeral.GetEdita(2).TipoLinha);
            Assert.Equal("talAmbasMoedas", doc.LinhasCentros.GetEdita(1).TipoAfectacao.ToString());
            // The function line's alternate value is 250 × 1.1 = 275, the same conversion the
            // document totals show.
            Assert.Equal(275m, (decimal)doc.LinhasFuncoes.GetEdita(1).ValorAlt);
            dynamic flows = doc.LinhasGeral.GetEdita(1).LinhasFluxos;
            Assert.Equal(4, (int)flows.NumItens); // F9, then F1 and F2 at half each, then F8 at 40 %
            Assert.Equal(125m, (decimal)flows.GetEdita(2).ValorBase);
            Assert.Equal(100m, (decimal)flows.GetEdita(4).ValorOrigem);
            // RemoveAllLines clears general, cost-centre and function lines together, so the sum
            // of the three counts must be zero.
            HelpersCBL.CblDocAccounting.RemoveAllLines(doc);
            Assert.Equal(0, (int)doc.LinhasGeral.NumItens + (int)doc.LinhasCentros.NumItens + (int)doc.LinhasFuncoes.NumItens);
        }

        [Fact]
        public void PaymentLineCarriesTheDocumentSerialAndVoidReturnsTheSavedReversal()
        {
            // Module V and serial B; with type 411 and number 5 they form the description 411 B/5
            // on the payment line.
            dynamic doc = NewDoc("V", "B");
            Doc.AddLine(doc, "111", "D", 80, 1);
            Doc.AddLine(doc, "6221", "C", 80, 1);
            Doc.AddLinePayment(doc, doc.LinhasGeral.GetEdita(1), false, "");
            Assert.Equal("411 B/5", (string)doc.LinhasCCorrente.GetEdita(1).DescricaoDocOrigem);
            // The seven flags after the document are recorded with it as one request, which is why
            // the last assertion expects eight values.
            Doc.PreencheReflexoes(doc, true, false, false, false, false, false, false);
            Doc.Save(doc);

            // The saved document is voided by year, diary 41 and its journal number; the reversal
            // comes back already saved, as ExistsID shows, and is removed by its ID so it does not
            // stay in the shared database.
            dynamic rev = Doc.VoidUQ(2024, "41", (int)doc.NumDiario, "000", Day, 2024, 4, 1, "411", "41", "", "Void");
            Assert.True(Doc.ExistsID((string)rev.ID));
            Doc.RemoveID((string)rev.ID);
            Assert.False(Doc.ExistsID((string)rev.ID));
            Assert.Equal(8, ((List<object[]>)prim.BSO.Contabilidade.Documentos.ReflexoesPedidas)[0].Length);
        }

        [Fact]
        public void WithholdingLineNeedsYearDocumentAndAccountOfTheSameNature()
        {
            dynamic doc = NewDoc();
            // Account 2422 has nature C and withholding on; the credit line names entity F1 of
            // type F, which the withholding line is expected to copy.
            Doc.AddLine(doc, "2422", "C", 100, 1, strEntityType: "F", strEntity: "F1");
            Doc.AddLine(doc, "2422", "D", 100, 1);
            // 25 withheld on a base of 100 is accepted on the credit line, whose side matches the
            // account's nature.
            Doc.AddLineWithHold(doc, doc.LinhasGeral.GetEdita(1), 25, 100, 0, 25);
            // The same call on the debit line is expected to add nothing, since D does not match
            // the account's nature C.
            Doc.AddLineWithHold(doc, doc.LinhasGeral.GetEdita(2), 25, 100, 0, 25);
            Assert.Equal(25m, (decimal)doc.LinhasGeral.GetEdita(1).LinhaRetencao.ValorRetido);
            Assert.Equal("F1", (string)doc.LinhasGeral.GetEdita(1).LinhaRetencao.Entidade);
            Assert.Null(doc.LinhasGeral.GetEdita(2).LinhaRetencao);
        }

        [Fact]
        public void TesteCBLPostsABalancedDocument()
        {
            // TesteCBL is expected to save exactly one document of two lines, found both in
            // Gravados and in CabecMovCBL; it is removed afterwards so the shared database keeps
            // no posting.
            prim.TesteCBL();
            var saved = (Dictionary<string, dynamic>)prim.BSO.Contabilidade.Documentos.Gravados;
            dynamic doc = Assert.Single(saved.Values);
            Assert.True(prim.ExecuteQueryReturnExists("CabecMovCBL", "ID", (string)doc.ID));
            Assert.Equal(2, (int)doc.LinhasGeral.NumItens);
            Doc.RemoveID((string)doc.ID);
        }

        [Fact]
        public void VatSettlementRecordIsCreatedSavedAndRemoved()
        {
            var iva = prim.EngineCBL.ApuramentoIVA;
            // A settlement record for year 2024, code 000 and period 3; saving adds it to the
            // DL186 register list, and Remove with a reason takes it out again.
            object rec = iva.CreateBeo(2024, "000", 3);
            iva.SaveBeo(rec);
            Assert.Single((List<dynamic>)prim.BSO.Contabilidade.ApuramentoIVADL186.Registos);
            iva.Remove(2024, "000", 3, "redo");
            Assert.Empty((List<dynamic>)prim.BSO.Contabilidade.ApuramentoIVADL186.Registos);
        }

        [Fact]
        public void DaAnoContabilisticoMovesEarlyPeriodsToThePreviousYear()
        {
            // With the fiscal year starting in April, February 2024 belongs to the year that began
            // in 2023, April starts 2024, period 13 still maps to 2024 and period 16 gives -1.
            prim.BSO.Contexto.IFMesInicio = 4;
            Assert.Equal(2023, prim.EngineCBL.DaAnoContabilistico(2, 2024));
            Assert.Equal(2024, prim.EngineCBL.DaAnoContabilistico(4, 2024));
            Assert.Equal(2024, prim.EngineCBL.DaAnoContabilistico(13, 2024));
            Assert.Equal(-1, prim.EngineCBL.DaAnoContabilistico(16, 2024));
        }

        [Theory] // one row per module's own copy of the year opening
        [InlineData("CBL", "C'2")]
        [InlineData("CNO", "C'2")]
        [InlineData("EAP", "E2")]
        [InlineData("GPR", "G2")]
        public void YearOpeningRunsTheListedOperationsAndReturnsTheWarnings(string module, string op)
        {
            // Each module keeps its own year-opening host object, and the theory picks it by
            // module code.
            dynamic host = module == "CBL" ? prim.BSO.CriacaoExercicios.Contabilidade : module == "CNO" ? prim.BSO.ContabilidadeNaoOrganizada.CriacaoExercicios
                : module == "EAP" ? prim.BSO.Equipamentos.CriacaoExercicios : prim.BSO.Producao.CriacaoExercicios;
            // Falhas maps a step code to the warning it reports; BASE gets one too because it runs
            // before the listed steps.
            host.Falhas["BASE"] = "base failed";
            host.Falhas[op] = op + " failed";
            // The warning starts non-empty to show that Execute replaces it rather than appending
            // to it.
            string warn = "old";
            var ops = new List<string> { op };
            bool ok = module == "CBL" ? HelpersCBL.CblCriacaoExercicios.Execute(prim, ops, 2024, 2025, ref warn)
                : module == "CNO" ? prim.EngineCNO.CriacaoExercicios.Execute(ops, 2024, 2025, ref warn)
                : module == "EAP" ? prim.EngineEAP.CriacaoExercicios.Execute(ops, 2024, 2025, ref warn)
                : prim.EngineGPR.CriacaoExercicios.Execute(ops, 2024, 2025, ref warn);

            // Any warning makes Execute return false, and the text holds each warning followed by
            // a newline in run order: BASE first, then the listed step.
            Assert.False(ok);
            Assert.Equal(new List<string> { "BASE", op }, (List<string>)host.Executadas);
            Assert.Equal("base failed" + Environment.NewLine + op + " failed" + Environment.NewLine, warn);
        }

        [Fact]
        public void YearOpeningRollsBackAndRethrowsWhenAStepThrows()
        {
            // With a null list of operations the run still reaches C3, one of the seeded CBL
            // operations, and its entry in Erros makes it throw.
            prim.BSO.CriacaoExercicios.Contabilidade.Erros.Add("C3");
            string warn = "";
            Assert.Throws<InvalidOperationException>(() => prim.EngineCBL.CriacaoExercicios.Execute(null, 2024, 2025, ref warn));
            prim.BeginTransaction(); // the failed run left no transaction open
            prim.RollbackTransaction();
        }
    }
}
