/*
 * Renders a document as text for display or logs, reading its header and lines only through
 * late-bound (dynamic) members, so one routine serves purchase, sales and internal documents
 * alike. DocPurchase, DocSales and DocInternal are public entry points over these private helpers;
 * only DocInternal also exposes the ID and key text.
 */
using System;
using System.Text;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGCP
    {
        /// <summary>
        /// Text of a document: "Tipodoc Serie/NumDoc", its date and entity, then one line per
        /// document line (comment lines show their text only).
        /// </summary>
        private static string DocToString(dynamic objBe)
        {
            StringBuilder sb = new StringBuilder();
            // Header line: the key text with the branch, the date as yyyy-MM-dd, then entity type
            // and entity.
            sb.AppendLine(GetDocUQ(objBe, true) + " " + Conv.FDate(objBe.DataDoc).ToString("yyyy-MM-dd") + " " + Conv.FStr(objBe.TipoEntidade) + " " + Conv.FStr(objBe.Entidade));
            // Lines are read by 1-based index up to and including NumItens; an empty document
            // prints its header only.
            for (int i = 1; i <= (int)objBe.Linhas.NumItens; i++)
            {
                dynamic objLine = objBe.Linhas.GetEdita(i);
                // A line with no article is treated as a comment line. Otherwise, article "P01",
                // quantity 2, price 3.5, warehouse "A1" and description "Caixa" give "  P01 2 x
                // 3.5 A1 Caixa". The numbers follow the current culture, so that can print as 3,5.
                if (Conv.FStr(objLine.Artigo).Length == 0)
                    sb.AppendLine("  " + Conv.FStr(objLine.Descricao));
                else
                    sb.AppendLine(string.Format("  {0} {1} x {2} {3} {4}", Conv.FStr(objLine.Artigo), Conv.FDbl(objLine.Quantidade), Conv.FDbl(objLine.PrecUnit), Conv.FStr(objLine.Armazem), Conv.FStr(objLine.Descricao)));
            }
            return sb.ToString();
        }

        // Example: branch "000", type "ECF", series "2024", number 7 gives "000 ECF 2024/7", or
        // "ECF 2024/7" without the branch.
        private static string GetDocUQ(dynamic objBe, bool blnWithFilial)
        {
            string value = Conv.FStr(objBe.Tipodoc) + " " + Conv.FStr(objBe.Serie) + "/" + Conv.FStr(objBe.NumDoc);
            return blnWithFilial ? Conv.FStr(objBe.Filial) + " " + value : value;
        }

        /// <summary>
        /// The document's ID is used for transforming or voiding it through GcpDocuments.
        /// </summary>
        private static string GetDocID(dynamic objBe)
        {
            return Conv.FStr(objBe.ID);
        }

        /// <summary>
        /// Each nested class forwards to the shared private helper, so every document kind is
        /// printed the same way.
        /// </summary>
        public static class DocPurchase
        {
            public static string DocToString(dynamic objBe) { return HelpersGCP.DocToString(objBe); }
        }

        public static class DocSales
        {
            public static string DocToString(dynamic objBe) { return HelpersGCP.DocToString(objBe); }
        }

        public static class DocInternal
        {
            public static string DocToString(dynamic objBe) { return HelpersGCP.DocToString(objBe); }
            public static string GetDocID(dynamic objBe) { return HelpersGCP.GetDocID(objBe); }
            public static string GetDocUQ(dynamic objBe, bool blnWithFilial) { return HelpersGCP.GetDocUQ(objBe, blnWithFilial); }
        }
    }
}
