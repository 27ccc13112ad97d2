/*
 * Runs end-to-end checks of purchase, sales and internal documents through PRImotor and returns a
 * readable log instead of throwing. Each test opens the company and builds a document with a
 * header, a comment line and an article line. It then saves the document and appends a line to the
 * log after each step. The purchase and sales tests then transform the saved document into another
 * document type, save it, void it, and delete the resulting reversal. The internal test deletes
 * the original document instead. Each test uses its own PRImotor instance and catches its own
 * exceptions.
 */
using System;
using SOLRITO.Utils.PRI;
using System.Data.SqlClient;
using static SOLRITO.Utils.PRI.PltEmulate;
using static SOLRITO.Utils.PRI.HelpersGCP;

namespace SOLRITO.Utils.PRI
{
    public class Test
    {
        /// <summary>   Tests primavera </summary>
        /// <returns>   String with the log of all tests. </returns>
        public string TestPRI(string strUser, string strPwd, string strCompany)
        {
            // The tests run in the order purchases, sales, internals. Each one catches its own
            // exceptions, so a failure in one still lets the later ones run and add their logs.
            return ""
                + TestPurchase(strUser, strPwd, strCompany)
                + TestSales(strUser, strPwd, strCompany)
                + TestInternal(strUser, strPwd, strCompany);
        }

        public string TestPurchase(string strUser, string strPwd, string strCompany)
        {
            // The log for this test is built up in x and returned on both the success path and the
            // error path.
            string x = "";
            PRImotor prim = new PRImotor();
            // doc is the document created here, doc3 is the document produced by Transform, and
            // doc2 receives the reversal produced by VoidID.
            dynamic doc = null;
            dynamic doc2 = null;
            dynamic doc3 = null;
            try
            {
                x = x + "----------------------------------------------------" + Environment.NewLine;
                x = x + "Testes de Compras" + Environment.NewLine;
                x = x + "----------------------------------------------------" + Environment.NewLine;

                // All three tests open the company with this same argument list.
                prim.OpenCompany(strCompany, strUser, strPwd, EnumTipoPlataforma.tpEmpresarial, "GCP", "DEFAULT", "100", true);

                x = x + "Aberta empresa" + Environment.NewLine;


                // Create document with Cabec
                doc = prim.EngineGCP.Purchases.CreateBEO("", "ECF", "", DateTime.Today, "F", "F0001", DateTime.Today, "ECF Teste 1");

                x = x + "Criado cabec doc" + Environment.NewLine;

                prim.EngineGCP.Purchases.AddCommentLine(doc, "Linha de teste");

                x = x + "Adicionada linha de Coment" + Environment.NewLine;

                prim.EngineGCP.Purchases.AddLine(doc, "A0001", 10, "A1", null, null, null, 100, 0, "Descricao 123");

                x = x + "Adicionada linha de Artigo" + Environment.NewLine;

                // Save
                prim.EngineGCP.Purchases.Save(doc);

                x = x + "Gravado doc" + Environment.NewLine;

                // DocToString is called after Save so the log shows the saved state of the
                // document.
                string strToString = DocPurchase.DocToString(doc);

                x = x + "Doc gravado:" + Environment.NewLine + strToString + Environment.NewLine;

                // Transform is given the ID of the saved document, so it must come after Save on
                // doc. The result is held in doc3 and is only persisted by the Save on the next
                // step.
                doc3 = prim.EngineGCP.Purchases.Transform(doc.ID.ToString(), "", "VFA", "", DateTime.Today, true, "");

                x = x + "Doc transformado" + Environment.NewLine;
                prim.EngineGCP.Purchases.Save(doc3);
                x = x + "Doc transformado gravado: " + DocPurchase.DocToString(doc3) + Environment.NewLine;
                // The void result (the reversal document) reaches doc2 by reference and is read on
                // the following lines.
                prim.EngineGCP.Purchases.VoidID(doc3.ID.ToString(), ref doc2, "001", "Obs estorno", DateTime.Today, DateTime.Today);

                x = x + "Doc estornado: " + DocPurchase.DocToString(doc2) + Environment.NewLine;
                // The reversal is removed by its branch, type, series and number read from doc2,
                // with NumDoc converted through Conv.FInt.
                prim.EngineGCP.Purchases.RemoveUQ(doc2.Filial.ToString(), doc2.Tipodoc.ToString(), doc2.Serie.ToString(), Conv.FInt(doc2.NumDoc));
                x = x + "Doc estorno apagado" + Environment.NewLine;
                // A reversal that still exists after removal is logged without a trailing newline,
                // so the next log line follows on the same line.
                if (prim.EngineGCP.Purchases.ExistsUQ(doc2.Filial.ToString(), doc2.Tipodoc.ToString(), doc2.Serie.ToString(), Conv.FInt(doc2.NumDoc))) x += "Não apagou estorno";

                // CloseCompany is reached only when every earlier step succeeds. If a step throws,
                // control jumps to the catch, which logs the error and returns.
                prim.CloseCompany();

                x = x + "Fechada empresa" + Environment.NewLine;
            }
            catch (Exception except)
            {
                // The full exception text, including its stack trace, goes into the log rather
                // than being rethrown.
                x = x + "Error on testing Purchase docs:" + Environment.NewLine + except.ToString() + Environment.NewLine;
            }

            return x;
        }

        /// <summary>
        /// Follows the same sequence as TestPurchase through the Sales engine. It uses a client
        /// entity, creates the header without the extra date argument, and transforms to FA instead
        /// of VFA.
        /// </summary>
        public string TestSales(string strUser, string strPwd, string strCompany)
        {
            string x = "";
            PRImotor prim = new PRImotor();
            dynamic doc = null;
            dynamic doc2 = null;
            dynamic doc3 = null;
            try
            {
                x = x + "----------------------------------------------------" + Environment.NewLine;
                x = x + "Testes de Vendas" + Environment.NewLine;
                x = x + "----------------------------------------------------" + Environment.NewLine;

                prim.OpenCompany(strCompany, strUser, strPwd, EnumTipoPlataforma.tpEmpresarial, "GCP", "DEFAULT", "100", true);

                x = x + "Aberta empresa" + Environment.NewLine;


                // Create document with Cabec
                doc = prim.EngineGCP.Sales.CreateBEO("", "ECL", "", DateTime.Today, "C", "SOFRIO", "ECL Teste 1");

                x = x + "Criado cabec doc" + Environment.NewLine;

                prim.EngineGCP.Sales.AddCommentLine(doc, "Linha de teste");

                x = x + "Adicionada linha de Coment" + Environment.NewLine;

                prim.EngineGCP.Sales.AddLine(doc, "A0001", 10, "A1", null, null, null, 100, 0, "Descricao 123");

                x = x + "Adicionada linha de Artigo" + Environment.NewLine;

                // Save
                prim.EngineGCP.Sales.Save(doc);

                x = x + "Gravado doc" + Environment.NewLine;

                string strToString = DocSales.DocToString(doc);

                x = x + "Doc gravado:" + Environment.NewLine + strToString + Environment.NewLine;

                // As in the purchase test, the saved document's ID is the source of the transform,
                // so Save on doc must come first.
                doc3 = prim.EngineGCP.Sales.Transform(doc.ID.ToString(), "", "FA", "", DateTime.Today, true, "");

                x = x + "Doc transformado:" + Environment.NewLine;

                prim.EngineGCP.Sales.Save(doc3);
                x = x + "Doc transformado gravado: " + DocSales.DocToString(doc3) + Environment.NewLine;

                // VoidID fills doc2 by reference, and the following lines read doc2's key fields
                // to log and delete the reversal.
                prim.EngineGCP.Sales.VoidID(doc3.ID.ToString(), ref doc2, "001", "Obs estorno", DateTime.Today, DateTime.Today);

                x = x + "Doc estornado: " + DocSales.DocToString(doc2) + Environment.NewLine;
                // As in the purchase test, the reversal is removed and then checked to be gone.
                prim.EngineGCP.Sales.RemoveUQ(doc2.Filial.ToString(), doc2.Tipodoc.ToString(), doc2.Serie.ToString(), Conv.FInt(doc2.NumDoc));
                x = x + "Doc estorno apagado" + Environment.NewLine;
                if (prim.EngineGCP.Sales.ExistsUQ(doc2.Filial.ToString(), doc2.Tipodoc.ToString(), doc2.Serie.ToString(), Conv.FInt(doc2.NumDoc))) x += "Não apagou estorno";

                prim.CloseCompany();

                x = x + "Fechada empresa" + Environment.NewLine;
            }
            catch (Exception except)
            {
                x = x + "Error on testing Sales docs:" + Environment.NewLine + except.ToString() + Environment.NewLine;
            }

            return x;
        }

        /// <summary>
        /// Covers internal documents with a shorter sequence. It creates, saves and logs the
        /// document, then deletes the original. There is no transform or void step, so only one
        /// document variable is needed.
        /// </summary>
        public string TestInternal(string strUser, string strPwd, string strCompany)
        {
            string x = "";
            PRImotor prim = new PRImotor();
            dynamic doc = null;
            try
            {
                x = x + "----------------------------------------------------" + Environment.NewLine;
                x = x + "Testes de Internos" + Environment.NewLine;
                x = x + "----------------------------------------------------" + Environment.NewLine;

                prim.OpenCompany(strCompany, strUser, strPwd, EnumTipoPlataforma.tpEmpresarial, "GCP", "DEFAULT", "100", true);

                x = x + "Aberta empresa" + Environment.NewLine;

                // Create document with Cabec
                doc = prim.EngineGCP.Internals.CreateBEO("", "PIK", "", DateTime.Today, "F", "F0001", "PIK Teste 1");

                x = x + "Criado cabec doc" + Environment.NewLine;

                prim.EngineGCP.Internals.AddCommentLine(doc, "Linha de teste");

                x = x + "Adicionada linha de Coment" + Environment.NewLine;

                prim.EngineGCP.Internals.AddLine(doc, "A0001", 10, "A1", null, null, null, 100, 0, "Descricao 123");

                x = x + "Adicionada linha de Artigo" + Environment.NewLine;

                // Save
                prim.EngineGCP.Internals.Save(doc);

                x = x + "Gravado doc" + Environment.NewLine;

                string strToString = DocInternal.DocToString(doc);

                x = x + "Doc gravado:" + Environment.NewLine + strToString + Environment.NewLine;

                // The original document is deleted by the key fields it holds after Save, and the
                // next line checks that it no longer exists.
                prim.EngineGCP.Internals.RemoveUQ(doc.Filial.ToString(), doc.Tipodoc.ToString(), doc.Serie.ToString(), Conv.FInt(doc.NumDoc));
                x = x + "Doc original apagado" + Environment.NewLine;
                if (prim.EngineGCP.Internals.ExistsUQ(doc.Filial.ToString(), doc.Tipodoc.ToString(), doc.Serie.ToString(), Conv.FInt(doc.NumDoc))) x += "Não apagou doc";

                prim.CloseCompany();

                x = x + "Fechada empresa" + Environment.NewLine;
            }
            catch (Exception except)
            {
                // Same error handling as the other tests: the exception is logged and whatever log
                // was built up to that point is returned.
                x = x + "Error on testing Internal docs:" + Environment.NewLine + except.ToString() + Environment.NewLine;
            }

            return x;
        }
    }
}
