/*
 * Records production for the operations of a manufacturing order. The second overload reads the
 * order's single product and the quantity still to make. It then works out the article, warehouse,
 * lot, unit and unit price for the good, recycled and rejected output and stores them on the
 * shared parameter object. Finally it runs ExecuteOF_Operacao once for each selected operation, in
 * Id order. strMsgAll is a running log that every step appends to, and the latest operation end
 * date is carried back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGPR
    {
        public partial class GprOrdensFabrico
        {
            /// <summary>
            /// Convenience overload that packs the loose arguments into a GprDadosExecOFOperacao
            /// built from pConfig and delegates to the object-based overload. The incoming value of
            /// dtDataFimOFOperacao is never read. It is only overwritten with the end date computed
            /// by the operations.
            /// </summary>
            public static void ExecuteOF_Operacoes(PRImotor EngineERP,
                string strOF, string strOperacao,
                double dblProdutoQty, double dblProdutoQtyRecycled, double dblProdutoQtyRejected,
                DateTime dtDataInicioOFOperacao,
                bool blnFecharOF,
                string strReasonRecycled,
                string strReasonRejected,
                ref DateTime dtDataFimOFOperacao,
                GprDadosExecOFconfig pConfig,
                List<GprDadosMovArtigo> pConsumos,
                ref string strMsgAll)
            {
                GprDadosExecOFOperacao oPar = new GprDadosExecOFOperacao(pConfig);
                oPar.ProdutoQty             = dblProdutoQty;
                oPar.ProdutoQtyRecycled     = dblProdutoQtyRecycled;
                oPar.ProdutoQtyRejected     = dblProdutoQtyRejected;
                oPar.FecharOF               = blnFecharOF;
                oPar.DataInicioOFOperacao   = dtDataInicioOFOperacao;
                oPar.ReasonRejected         = strReasonRejected;
                oPar.ReasonRecycled         = strReasonRecycled;

                // The end date is copied back only after the call returns normally. If the call
                // throws, the ref argument is left unchanged.
                ExecuteOF_Operacoes(EngineERP, strOF, strOperacao, oPar, pConsumos, ref strMsgAll);
                dtDataFimOFOperacao = oPar.DataFimOFOperacao;
            }

            /// <summary>
            /// pDadosExec is both input and output. Its product fields and IdOF are overwritten
            /// here, and DataFimOFOperacao ends up as the latest end date of the operations that
            /// ran. An empty order code or an order with no product rows returns without error, and
            /// an order with several product rows throws ExpectedException.
            /// </summary>
            public static void ExecuteOF_Operacoes(PRImotor EngineERP, 
                string strOF, string strOperacao, 
                GprDadosExecOFOperacao pDadosExec,
                List<GprDadosMovArtigo> pConsumos, 
                ref string strMsgAll)
            {
                try
                {
                    // The string arguments are normalised with FStr first, so the Length checks
                    // below can run on them directly.
                    strMsgAll = Conv.FStr(strMsgAll);
                    strOF = Conv.FStr(strOF);
                    strOperacao = Conv.FStr(strOperacao);

                    // Returns before anything is logged, so an empty order code leaves strMsgAll
                    // unchanged.
                    if (strOF.Length == 0) return;

                    strMsgAll += "---------------------------" + Environment.NewLine;
                    strMsgAll += string.Format("Inicio Preparacao/Execucao OF: [{0}], Operacao: [{1}]", strOF, strOperacao) + Environment.NewLine;

                    string strSql;
                    // Calcular a Qt. produzir
                    #region QtyQper
                    strSql = @"
                        SELECT oa.QtOF, oa.Artigo, (oa.QtOF - IsNull(oa.QtFab,0)) AS QtyRemain 
                        FROM       GPR_OrdemFabrico         o (NOLOCK) 
                        INNER JOIN GPR_OrdemFabricoArtigos oa (NOLOCK) ON (o.IDOrdemFabrico=oa.IDOrdemFabrico) 
                        WHERE (o.OrdemFabrico=@1@) 
                        ";
                    // The "@" marker fills @1@ with the order code. A remaining quantity is QtOF
                    // minus QtFab, with a NULL QtFab counted as zero.
                    strSql = Sql.FormatSql(strSql, true, "@", false, strOF);
                    DataTable dtTemp = EngineERP.ExecuteQueryReturnDT(strSql);
                    // An order that is not found returns silently. The header is already in
                    // strMsgAll, but the closing lines at the end are not appended.
                    if (dtTemp.Rows.Count == 0)
                    {
                        return;
                    }
                    if (dtTemp.Rows.Count > 1)
                    {
                        throw new ExpectedException("Orders that produce more than one product are not supported: [" + strOF + "].");
                    }

                    string strProduto = Conv.FStr(dtTemp.Rows[0]["Artigo"]);
                    double dblQtyQper = Conv.FDbl(dtTemp.Rows[0]["QtyRemain"]);
                    pDadosExec.ProdutoQty = Conv.FDbl(pDadosExec.ProdutoQty);
                    // A zero or negative requested quantity means "make what is left". For
                    // example, QtOF 100 and QtFab 30 give QtyRemain 70, and the operations then
                    // run with 70.
                    if (pDadosExec.ProdutoQty <= 0) pDadosExec.ProdutoQty = dblQtyQper;
                    dtTemp = null;
                    #endregion QtyQper

                    #region Carregar infos artigos
                    string strArtigoReciclado = "";
                    string strArtigoRejeitado = "";

                    string strArmazemProd = "";
                    string strArmazemReciclado = "";
                    string strArmazemRejeitado = "";

                    string strLoteProd = "";
                    string strLoteReciclado = "";
                    string strLoteRejeitado = "";

                    string strUnidadeProd = "";
                    string strUnidadeReciclado = "";
                    string strUnidadeRejeitado = "";

                    double dblPrecUnitProd = 0;
                    double dblPrecUnitReciclado = 0;
                    double dblPrecUnitRejeitado = 0;

                    // When custom SQL is configured, it is wrapped as a derived table x. It can
                    // use the declared variables @Order, @Article and @Date, and it must return
                    // every column read below plus Artigo, which filters it to this product.
                    if (pDadosExec.ProdutoRecycledRejected_SQL.Length > 0)
                    {
                        strSql = @"
                            DECLARE  
                                @Order   AS VARCHAR(20), 
                                @Article AS VARCHAR(48), 
                                @Date    AS DATETIME     
                                SELECT @Order=£1£, @Article=£2£, @Date=£3£ 
                                SELECT TOP 1 
                                    x.ArtigoReciclado,         
                                    x.ArtigoRejeitado, 
                                    x.ProdutoArmazem, x.ProdutoRecicladoArmazem, x.ProdutoRejeitadoArmazem, 
                                    x.ProdutoLote,    x.ProdutoRecicladoLote,    x.ProdutoRejeitadoLote, 
                                    x.ProdutoUnidade, x.ProdutoRecicladoUnidade, x.ProdutoRejeitadoUnidade, 
                                    x.ProdutoPrecUnit,x.ProdutoRecicladoPrecUnit,x.ProdutoRejeitadoPrecUnit 
                                FROM (
                                " + pDadosExec.ProdutoRecycledRejected_SQL + @"
                                ) x 
                                WHERE (x.Artigo=@Article) 
                                ";
                        // The "£" marker is used here because the query text contains its own @
                        // variables. The order, product and start date fill £1£, £2£ and £3£ in
                        // that order.
                        strSql = Sql.FormatSql(strSql, true, "£", false, strOF, strProduto, pDadosExec.DataInicioOFOperacao);
                        dtTemp = EngineERP.ExecuteQueryReturnDT(strSql);
                        // Only the first row is read, and TOP 1 keeps at most one row even if the
                        // custom SQL returns several for the article.
                        strArtigoReciclado = Conv.FStr(dtTemp.Rows[0]["ArtigoReciclado"]);
                        strArtigoRejeitado = Conv.FStr(dtTemp.Rows[0]["ArtigoRejeitado"]);

                        strArmazemProd = Conv.FStr(dtTemp.Rows[0]["ProdutoArmazem"]);
                        strArmazemReciclado = Conv.FStr(dtTemp.Rows[0]["ProdutoRecicladoArmazem"]);
                        strArmazemRejeitado = Conv.FStr(dtTemp.Rows[0]["ProdutoRejeitadoArmazem"]);

                        strLoteProd = Conv.FStr(dtTemp.Rows[0]["ProdutoLote"]);
                        strLoteReciclado = Conv.FStr(dtTemp.Rows[0]["ProdutoRecicladoLote"]);
                        strLoteRejeitado = Conv.FStr(dtTemp.Rows[0]["ProdutoRejeitadoLote"]);

                        strUnidadeProd = Conv.FStr(dtTemp.Rows[0]["ProdutoUnidade"]);
                        strUnidadeReciclado = Conv.FStr(dtTemp.Rows[0]["ProdutoRecicladoUnidade"]);
                        strUnidadeRejeitado = Conv.FStr(dtTemp.Rows[0]["ProdutoRejeitadoUnidade"]);

                        dblPrecUnitProd = Conv.FDbl(dtTemp.Rows[0]["ProdutoPrecUnit"]);
                        dblPrecUnitReciclado = Conv.FDbl(dtTemp.Rows[0]["ProdutoRecicladoPrecUnit"]);
                        dblPrecUnitRejeitado = Conv.FDbl(dtTemp.Rows[0]["ProdutoRejeitadoPrecUnit"]);
                        dtTemp = null;
                    }
                    else
                    {
                        dtTemp = null;
                        // Without custom SQL, only the good product gets a warehouse, unit and
                        // price, taken from its article record. The recycled and rejected fields
                        // keep their empty or zero defaults.
                        strSql = @"SELECT ArmazemSugestao, UnidadeBase, PCPadrao FROM Artigo WHERE Artigo=@1@";
                        strSql = Sql.FormatSql(strSql, true, "@", false, strProduto);
                        dtTemp = EngineERP.ExecuteQueryReturnDT(strSql);
                        strArmazemProd = Conv.FStr(dtTemp.Rows[0]["ArmazemSugestao"]);
                        strUnidadeProd = Conv.FStr(dtTemp.Rows[0]["UnidadeBase"]);
                        dblPrecUnitProd = Conv.FDbl(dtTemp.Rows[0]["PCPadrao"]);

                        // The order code doubles as the lot of the good product in this branch.
                        strLoteProd = strOF;
                    }

                    // A configured single lot takes precedence over both branches above and is
                    // applied to all three outputs.
                    if (pDadosExec.ProdutoLoteUnico.Length > 0)
                    {
                        strLoteProd = pDadosExec.ProdutoLoteUnico;
                        strLoteReciclado = pDadosExec.ProdutoLoteUnico;
                        strLoteRejeitado = pDadosExec.ProdutoLoteUnico;
                    }


                    {
                        // All resolved values are copied onto pDadosExec so that every
                        // per-operation copy made in the loop starts with them.
                        pDadosExec.OF = strOF;
                        pDadosExec.Operacao = strOperacao;

                        pDadosExec.ProdutoCode = strProduto;
                        pDadosExec.ProdutoCode_Recycled = strArtigoReciclado;
                        pDadosExec.ProdutoCode_Rejected = strArtigoRejeitado;

                        pDadosExec.ProdutoArmazem = strArmazemProd;
                        pDadosExec.ProdutoArmazem_Recycled = strArmazemReciclado;
                        pDadosExec.ProdutoArmazem_Rejected = strArmazemRejeitado;

                        pDadosExec.ProdutoLote = strLoteProd;
                        pDadosExec.ProdutoLote_Recycled = strLoteReciclado;
                        pDadosExec.ProdutoLote_Rejected = strLoteRejeitado;

                        pDadosExec.ProdutoUnidade = strUnidadeProd;
                        pDadosExec.ProdutoUnidade_Recycled = strUnidadeReciclado;
                        pDadosExec.ProdutoUnidade_Rejected = strUnidadeRejeitado;

                        pDadosExec.ProdutoPrecUnit = dblPrecUnitProd;
                        pDadosExec.ProdutoPrecUnit_Recycled = dblPrecUnitReciclado;
                        pDadosExec.ProdutoPrecUnit_Rejected = dblPrecUnitRejeitado;
                    }
                    #endregion Carregar infos

                    // Calcular as OF internas
                    #region Carregar OF Operacoes
                    strSql = @"
                        SELECT o.OrdemFabrico, oo.Operacao, oo.IdOrdemFabrico, oo.IdOrdemFabricoOperacao, oo.IdCentroTrabalho, ct.CentroTrabalho 
                        FROM GPR_OrdemFabrico                 o (NOLOCK) 
                        INNER JOIN GPR_OrdemFabricoOperacoes oo (NOLOCK) ON (o.IDOrdemFabrico=oo.IDOrdemFabrico) 
                        INNER JOIN GPR_CentrosTrabalho       ct (NOLOCK) ON (oo.IdCentroTrabalho=ct.IdCentroTrabalho) 
                        WHERE (o.OrdemFabrico=@1@) 
                        ORDER BY oo.IdOrdemFabricoOperacao 
                        ";
                    // Operations are ordered by IdOrdemFabricoOperacao. That order defines which
                    // operation is last and, for sequential operations, the order of their start
                    // dates.
                    strSql = Sql.FormatSql(strSql, true, "@", false, strOF);
                    DataTable dtOperacoes = EngineERP.ExecuteQueryReturnDT(strSql);
                    #endregion Carregar OF Operacoes

                    // These values are captured before the loop, because
                    // pDadosExec.DataFimOFOperacao is updated inside it.
                    DateTime pDtIni = pDadosExec.DataInicioOFOperacao;
                    bool blnFecharOF = pDadosExec.FecharOF;
                    DateTime pDtFim = pDadosExec.DataFimOFOperacao;
                    for (int i = 0; i <= dtOperacoes.Rows.Count - 1; i++)
                    {
                        DataRow dr = dtOperacoes.Rows[i];
                        string strOperacaoInterna = Conv.FStr(dr["Operacao"]);
                        bool blnSelecionada = true;
                        // Se parametro tem o nome da operacao, então só executa essa
                        if (strOperacao.Length > 0)
                        {
                            // With a named operation, every other row is skipped. Names are
                            // compared exactly, case included.
                            if (strOperacaoInterna != strOperacao)
                            {
                                blnSelecionada = false;
                            }
                        }

                        if (blnSelecionada)
                        {
                            string strCentroTrabalho = Conv.FStr(dr["CentroTrabalho"]);
                            int idOrdemFabrico = Conv.FInt(dr["IdOrdemFabrico"]);
                            int idOrdemFabricoOperacao = Conv.FInt(dr["IdOrdemFabricoOperacao"]);
                            int idCentroTrabalho = Conv.FInt(dr["IdCentroTrabalho"]);

                            // "Last" refers to the full list of operations, not to the selected
                            // ones. A single named operation therefore counts as last only when it
                            // is the order's final operation.
                            bool blnUltimaOperacao = (i == dtOperacoes.Rows.Count - 1);

                            pDadosExec.IdOF = idOrdemFabrico;
                            // IdOF is set on pDadosExec before cloning. The per-operation fields
                            // below are written to the returned object, and pDadosExec keeps the
                            // order-level values.
                            GprDadosExecOFOperacao oPar = Misc.CloneWithJson<GprDadosExecOFOperacao>(pDadosExec);

                            oPar.IdOF = idOrdemFabrico;
                            oPar.Operacao = strOperacaoInterna;
                            oPar.IdOFOperacao = idOrdemFabricoOperacao;
                            oPar.CentroTrabalho = strCentroTrabalho;
                            oPar.IdCentroTrabalho = idCentroTrabalho;
                            oPar.UltimaOperacao = blnUltimaOperacao;

                            oPar.DataInicioOFOperacao = pDtIni;
                            // The caller's end date, not the one accumulated from earlier operations.
                            oPar.DataFimOFOperacao = pDtFim;
                            // Only the last operation may close the order. It closes either when
                            // the caller asked for it, or when the quantity covers what remains
                            // and QtySuficienteFechaOF allows closing. For example, with 70
                            // remaining, a quantity of 70 or 80 closes it, while 50 does not.
                            oPar.FecharOF = false;
                            if (blnUltimaOperacao)
                            {
                                if (blnFecharOF) oPar.FecharOF = true;
                                if ((oPar.ProdutoQty >= dblQtyQper) && oPar.QtySuficienteFechaOF) oPar.FecharOF = true;
                            }

                            // ExecuteOF_Operacao is expected to set oPar.DataFimOFOperacao, which
                            // is read right after the call.
                            ExecuteOF_Operacao(EngineERP, oPar, pConsumos, ref strMsgAll);
                            // The accumulated end date only moves forward. An operation that
                            // finishes earlier than one run before it does not pull the result
                            // back.
                            pDadosExec.DataFimOFOperacao = Misc.Max(pDadosExec.DataFimOFOperacao, oPar.DataFimOFOperacao);
                            // For sequential operations, each one starts when the previous
                            // selected one ended. Otherwise every operation starts at the caller's
                            // start date.
                            if (oPar.OperacoesSequenciais)
                            {
                                pDtIni = oPar.DataFimOFOperacao;
                            }
                        }
                    }

                    // The footer is reached only when the order was found and the loop finished
                    // without an exception.
                    strMsgAll += string.Format("Fim Preparacao/Execucao OF: [{0}], Operacao: [{1}]", strOF, strOperacao) + Environment.NewLine;
                    strMsgAll += "---------------------------" + Environment.NewLine;
                }
                catch (Exception)
                {
                    // Rethrows without wrapping, so ExpectedException and query errors reach the
                    // caller with their original type and stack trace.
                    throw;
                }
            }
        }

    }
}
