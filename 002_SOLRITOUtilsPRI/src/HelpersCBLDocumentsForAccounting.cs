/*
 * Builds one cost-center line for a general-ledger accounting document and inserts it into the
 * document's cost-center lines, with amounts in the document, base and alternative currencies.
 * AddLineCC stops without adding anything when the document is null, when all three amounts are
 * zero, or when the fiscal year given by the document's Ano is missing or has no cost-center
 * control. Otherwise it finds the rounding decimals for each currency and fills any zero exchange
 * rate from the currency table for the document date. It then derives the missing base or
 * alternative amount, picks an allocation code from TiposAfectacao, and inserts the line. Any
 * exception is rethrown wrapped in the cost-center error message.
 */
using System;
using System.Data;
using SOLRITO.Utils.ErrorHandling;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        #region CblDocAccounting

        public partial class CblDocAccounting
        {

            /// <summary>
            /// Insere Linha de Centro de Custo
            /// </summary>
            /// <param name="objBe"></param>
            /// <param name="strAccount"></param>
            /// <param name="strCostCenter"></param>
            /// <param name="strNature"></param>
            /// <param name="dblValueOriginal"></param>
            /// <param name="dblValueBase"></param>
            /// <param name="dblValueAlt"></param>
            /// <param name="dblExchangeOriginal"></param>
            /// <param name="dblExchangeBase"></param>
            /// <param name="dblExchangeAlt"></param>
            /// <param name="dblPercent"></param>
            /// <param name="strDescription"></param>
            public void AddLineCC(dynamic objBe, string strAccount, string strCostCenter, string strNature, double dblValueOriginal, double dblExchangeOriginal, double dblValueBase = 0, double dblValueAlt = 0, double dblExchangeBase = 0, double dblExchangeAlt = 0, 
                double dblPercent = 100, string strDescription = "")
            {
                dynamic objLin;

                try
                {
                    if (objBe == null)
                        return;

                    // Only a zero in all three amounts skips the line, so a zero original amount
                    // with a nonzero base amount still adds a line.
                    if ((dblValueOriginal == 0) && (dblValueBase == 0) && (dblValueAlt == 0))
                        return;

                    // Ler Moedas
                    int MBase;
                    int MAlt;
                    // Starts at zero so that a document currency with no row in Moedas rounds to
                    // whole units.
                    int MDoc = 0;

                    string strMBase;
                    string strMAlt;
                    string strMDoc;
                    string sql = "";
                    DataTable dtb = new DataTable();

                    // Validar se o exercicio tem Controlo de C. Custo
                    // As linhas de C.Custo so vão ser inseridas se o exercicio 
                    // com base na data do documento tiver controlo de C.Cusro
                    int intYear = Conv.FInt(objBe.Ano);

                    // A missing year row or a false CTBCustos both end the method without adding a
                    // line.
                    sql = "SELECT CTBCustos FROM ExerciciosCBL WHERE (Ano=@1@) ";
                    sql = Sql.FormatSql(sql, true, "@", false, intYear);
                    dtb = EngineERP.ExecuteQueryReturnDT(sql);
                    if (dtb.Rows.Count == 0)
                        return;

                    if (!Conv.FBool(dtb.Rows[0]["CTBCustos"]))
                        return;

                    // The document date is the date used for every exchange-rate lookup below.
                    DateTime TransDate = Conv.FDate(objBe.DataDoc);

                    // The company's base and alternative currencies and their rounding decimals
                    // come from the engine context, not from the document.
                    strMBase = Conv.FStr(EngineERP.BSO.Contexto.MoedaBase);
                    strMAlt = Conv.FStr(EngineERP.BSO.Contexto.MoedaAlternativa);
                    MBase = Conv.FInt(EngineERP.BSO.Contexto.MBaseDecArredonda);
                    MAlt = Conv.FInt(EngineERP.BSO.Contexto.MAltDecArredonda);

                    strMDoc = Conv.FStr(objBe.Moeda);
                    // Reuses the base or alternative decimals when the document currency matches
                    // one of them, and only queries Moedas for any other currency.
                    if (strMDoc == strMBase)
                    {
                        MDoc = MBase;
                    }
                    else if (strMDoc == strMAlt)
                    {
                        MDoc = MAlt;
                    }
                    else
                    {
                        sql = "SELECT DecArredonda FROM Moedas WHERE (Moeda=@1@) ";
                        sql = Sql.FormatSql(sql, true, "@", false, strMDoc);
                        dtb = EngineERP.ExecuteQueryReturnDT(sql);
                        if ((dtb.Rows.Count > 0))
                        {
                            MDoc = Conv.FInt(dtb.Rows[0]["DecArredonda"]);
                        }
                        else
                        {
                            MDoc = 0;
                        }
                    }

                    // A caller-supplied nonzero rate is kept as given.
                    if (dblExchangeOriginal == 0) //Só calcula se vier a zero, caso contrario utiliza o vindo por parametro.
                    {
                        dblExchangeOriginal = EngineERP.EngineTAB.Currency.GetExchangeRate(strMDoc, TransDate, true);
                    }

                    // Linha de C.Custo
                    objLin = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEOlineCost(), true, false);
                    // Each line gets a new GUID, so repeated calls add separate lines and never
                    // replace an earlier one.
                    objLin.ID = EngineERP.BSO.DSO.Plat.FuncoesGlobais.CriaGuid(true);
                    objLin.TipoLancamento = objBe.TipoLancamento;
                    objLin.TipoLinha = "O";

                    // Linha da Conta
                    objLin.Centro = strCostCenter;
                    objLin.ContaOrigem = strAccount;
                    objLin.Natureza = strNature;
                    
                    // ValorOriginal
                    objLin.Moeda = objBe.Moeda;
                    objLin.ValorOrigem = (decimal)dblValueOriginal;
                    objLin.CambioOrigem = dblExchangeOriginal;
                    // Rounds the original amount to the document currency's decimals, so with MDoc
                    // 2 a value of 10.456 becomes 10.46.
                    objLin.ValorOrigem = Math.Round(objLin.ValorOrigem, MDoc);

                    // ValorBase
                    if (dblExchangeBase == 0)
                    {
                        // When the document is already in the base currency its own rate is
                        // reused, so the base amount equals the original before rounding.
                        if (strMDoc == strMBase)
                            dblExchangeBase = dblExchangeOriginal;
                        else
                            dblExchangeBase = EngineERP.EngineTAB.Currency.GetExchangeRate(strMBase, TransDate, true);
                    }

                    // Same rule for the alternative currency: reuse the document rate on a match,
                    // otherwise look up the alternative currency's rate for the document date.
                    if (dblExchangeAlt == 0)
                    {
                        if (strMDoc == strMAlt)
                            dblExchangeAlt = dblExchangeOriginal;
                        else
                            dblExchangeAlt = EngineERP.EngineTAB.Currency.GetExchangeRate(strMAlt, TransDate, true);
                    }

                    objLin.Cambio = (double)dblExchangeBase;
                    objLin.CambioMAlt = (double)dblExchangeAlt;

                    // Valor Base
                    if (dblValueBase != 0)
                    {
                        // A nonzero base amount from the caller is used as is, and only rounding
                        // is applied after it.
                        objLin.Valor = (decimal)dblValueBase;
                    }
                    else
                    {
                        // Calcula o valor Base
                        objLin.Valor = (decimal)(Conv.FDec(objLin.ValorOrigem) / Conv.FDec(objLin.CambioOrigem) * Conv.FDec(objLin.Cambio));
                    }

                    // Arredonda Linhas de acordo com o arredondamento da moeda Base
                    objLin.Valor = Math.Round(objLin.Valor, MBase);

                    // Valor Alt
                    if (dblValueAlt != 0)
                    {
                        // A caller-supplied alternative amount takes precedence over the computed
                        // one.
                        objLin.ValorAlt = (decimal)dblValueAlt;
                    }
                    else
                    {
                        // Calcula o valor Alt
                        objLin.ValorAlt = (decimal)(Conv.FDec(objLin.ValorOrigem) / Conv.FDec(objLin.CambioOrigem) * Conv.FDec(objLin.CambioMAlt));
                    }

                    // Arredonda Linhas de acordo com a moeda alternativa
                    objLin.ValorAlt = Math.Round(objLin.ValorAlt, MAlt);

                    //Atualiza o TipoAfectacao. Tem que ser alterado manualmente sempre depois do Valor 
                    if (Conv.FDbl(objLin.Valor) != 0)
                    {
                        // The choice reads the rounded values, so an amount that rounds to zero
                        // counts as zero.
                        if (Conv.FDbl(objLin.ValorAlt) != 0)
                        {
                            objLin.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(TiposAfectacao.AMBOS);
                        }
                        else
                        {
                            objLin.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(TiposAfectacao.BASE);
                        }
                    }
                    else
                    {
                        // Chosen whenever the base amount is zero, even if the alternative amount
                        // is also zero.
                        objLin.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(TiposAfectacao.ALTERNATIVA);
                    }

                    // Percentagem
                    objLin.Percentagem = dblPercent;

                    // Descrição
                    objLin.Descricao = Strs.SubString(strDescription, 0, 50);

                    // Numero de Itens
                    objLin.Lote = objBe.LinhasGeral.NumItens;

                    // Insere Linha no documento
                    objBe.LinhasCentros.Insere(objLin);

                    // Reached only after the line has been inserted; every early return above
                    // leaves the document unchanged.
                    return;
                }
                catch (Exception ex)
                {
                    // Any failure, including one from the queries, rate lookups or insertion,
                    // surfaces as the cost-center error with the original exception kept as its
                    // cause.
                    throw Exceptions.BuildNewException(UserMsg.RES_ERR_ADDING_LINE_COSTCENTER_GL_DOC, ex);
                }
                finally
                {
                    // Releases the reference to the engine line object whether or not insertion
                    // succeeded.
                    objLin = null;
                }
            }

            /// <summary>
            /// Allocation codes for Convert_ENUMTipoAfectacaoLancamentos: both currencies, base only, alternative only.
            /// </summary>
            public static class TiposAfectacao
            {
                /// <summary>
                /// These values are only passed through Convert_ENUMTipoAfectacaoLancamentos, so
                /// they must stay aligned with whatever that conversion expects.
                /// </summary>
                public const short AMBOS = 0, BASE = 1, ALTERNATIVA = 2;
            }


        }

        #endregion

    }

}
