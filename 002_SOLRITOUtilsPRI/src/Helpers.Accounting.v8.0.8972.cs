/*
 * Adds VAT lines to an accounting document for one of its existing lines. The VAT class comes from
 * the argument or from line intN. Its rate and accounts are read from the VAT plan for the
 * document's year. AddLine then appends a VAT line and, when the class reflects onto another class
 * with an account, a second line of opposite nature.
 */
using System;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
            public void AddLineVAT(dynamic objBe, short intN, string strClassVAT)
            {
                // An empty class falls back to the source line's own VAT class; if that is also
                // empty, the method adds nothing.
                if (strClassVAT.Length == 0)
                {
                    strClassVAT = Conv.FStr(objBe.LinhasGeral.GetEdita(intN).Iva);
                }
                if (strClassVAT.Length > 0)
                {
                    // The left join keeps the row when there is no reflection class, in which case
                    // ContaIVA2 comes back empty and no reflection line is added; only the first
                    // returned row is used.
                    string strSql = "SELECT p1.TaxaIVA, p1.ContaIVA, p1.ReflexaoClasseIva, p2.ContaIva AS ContaIVA2 " + Environment.NewLine +
                                    "FROM PlanoIVA p1 " + Environment.NewLine +
                                    "LEFT JOIN PlanoIva p2 ON (p1.Ano=p2.Ano) AND (p1.ReflexaoClasseIva=p2.IVA) " + Environment.NewLine +
                                    "WHERE (p1.Ano=@1@) AND (p1.IVA=@2@) " + Environment.NewLine;
                    strSql = Sql.FormatSql(strSql, true, "@", false, objBe.Ano, strClassVAT);
                    System.Data.DataTable plan = EngineERP.ExecuteQueryReturnDT(strSql);
                    if (plan.Rows.Count > 0)
                    {
                        double taxAmount = Conv.FDbl(plan.Rows[0]["TaxaIVA"]);
                        string vatAccount = Conv.FStr(plan.Rows[0]["ContaIVA"]);
                        string reflectionAccount = Conv.FStr(plan.Rows[0]["ReflexaoClasseIva"]);
                        string reflectionVatAccount = Conv.FStr(plan.Rows[0]["ContaIVA2"]);

                        // Each of the three amounts is the matching source amount times the rate
                        // as a percentage, e.g. a base of 200 at rate 23 gives 46; the exchange
                        // rates below are copied unchanged.
                        double AmountVat = Conv.FDbl(objBe.LinhasGeral.GetEdita(intN).ValorOrigem)
                            * taxAmount / 100;

                        double DebitAmount = Conv.FDbl(objBe.LinhasGeral.GetEdita(intN).Valor)
                            * taxAmount / 100;

                        double CreditAmount = Conv.FDbl(objBe.LinhasGeral.GetEdita(intN).ValorAlt)
                            * taxAmount / 100;

                        double AmountCurY = Conv.FDbl(objBe.LinhasGeral.GetEdita(intN).CambioOrigem);

                        double DebitAmountCurY = Conv.FDbl(objBe.LinhasGeral.GetEdita(intN).Cambio);

                        double CreditAmountCurY = Conv.FDbl(objBe.LinhasGeral.GetEdita(intN).CambioMAlt);

                        string strTypeMove = Conv.FStr(objBe.LinhasGeral.GetEdita(intN).Natureza);
                        string strAccount = Conv.FStr(objBe.LinhasGeral.GetEdita(intN).Conta);
                        string tbLocalizacoesCodigo = Conv.FStr(objBe.LinhasGeral.GetEdita(intN).ItemTesouraria);
                        string strDescription = Conv.FStr(objBe.LinhasGeral.GetEdita(intN).Descricao);


                        // A zero rate or a missing VAT account skips the VAT line, but the
                        // reflection line below is checked on its own and can still be added.
                        if (taxAmount != 0 && vatAccount.Length > 0)
                        {
                            AddLine(objBe, vatAccount, strTypeMove, AmountVat, AmountCurY, DebitAmount, CreditAmount, DebitAmountCurY, CreditAmountCurY,
                                "", "", strDescription, tbLocalizacoesCodigo, "", "", "", null, "", "");
                            // The line just appended is at index NumItens; it takes the source
                            // line's Lote and records the source account in ContaOrigem.
                            objBe.LinhasGeral.GetEdita(objBe.LinhasGeral.NumItens).Lote = objBe.LinhasGeral.GetEdita(intN).Lote;
                            objBe.LinhasGeral.GetEdita(objBe.LinhasGeral.NumItens).ContaOrigem = strAccount;
                        }
                        if (taxAmount != 0 && reflectionVatAccount.Length > 0)
                        {
                            // Nature is swapped so the reflection line offsets the VAT line with
                            // the same amounts: C becomes D, and any other value becomes C.
                            if (strTypeMove == "C")
                            {
                                strTypeMove = "D";
                            }
                            else
                            {
                                strTypeMove = "C";
                            }
                            AddLine(objBe, reflectionVatAccount, strTypeMove, AmountVat, AmountCurY, DebitAmount, CreditAmount, DebitAmountCurY, CreditAmountCurY,
                                "", "", strDescription, tbLocalizacoesCodigo, "", "", "", null, "", "");
                            objBe.LinhasGeral.GetEdita(objBe.LinhasGeral.NumItens).Lote = objBe.LinhasGeral.GetEdita(intN).Lote;
                            objBe.LinhasGeral.GetEdita(objBe.LinhasGeral.NumItens).ContaOrigem = strAccount;
                            // The source line records the reflection class in IvaAutoLiquidacao,
                            // only when a reflection line was added.
                            objBe.LinhasGeral.GetEdita(intN).IvaAutoLiquidacao = reflectionAccount;
                        }
                    }
                }
            }
        }
    }
}
