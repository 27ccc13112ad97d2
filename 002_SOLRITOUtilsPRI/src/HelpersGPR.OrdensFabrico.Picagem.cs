/*
 * Prepares the records for one production-order operation from a clock-in. It works out the
 * operation's end time and minutes, reads the order, operation and work-centre ids and hourly
 * costs, and builds an unsaved consumption document from given or structure-derived materials. On
 * the last operation it also builds output documents for good, recycled and rejected product,
 * priced from the derived unit cost. Product lots are registered immediately. The documents, the
 * diary-entry data and a list of update statements go back through ref parameters for the caller
 * to save and run. The statement list reads the saved documents and diary entries back, so it has
 * to run after they exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
//

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGPR
    {
        #region :: GPR ::
        public partial class GprOrdensFabrico
        {
            /// <summary>
            /// Three quantities are summed as the total output (good + recycled + rejected), and
            /// that total drives the estimated times, the structure consumption and the per-unit
            /// costs. On the normal path every ref argument is reassigned. objBeSOF and the three
            /// output documents come back null when their condition is not met, so the caller must
            /// check each one for null before saving.
            /// </summary>
            public static void PrepararOFOperacaoPicagem(PRImotor EngineERP, string strOF, string strOperacao, Boolean blnUltimaOperacao, Boolean blnFecharOF, DateTime dtDataInicioOperacao, ref DateTime dtDataFimOperacao, string strMoeda, Boolean blnRegisterSOFonBegin, Boolean blnRegisterEOFonBegin, 
                                                                    string strTipoDocSOF, string strTipoDocEOF, string strTipoDocEOF_Recycled, string strTipoDocEOF_Rejected, 
                                                                    string strProdutoCode, string strProdutoCode_Recycled, string strProdutoCode_Rejected, double dblProdutoQty, double dblProdutoQty_Recycled, double dblProdutoQty_Rejected, string strProdutoUnidade, string strProdutoUnidade_Recycled, string strProdutoUnidade_Rejected, 
                                                                    double dblProdutoPrecUnit, double dblProdutoPrecUnit_Recycled, double dblProdutoPrecUnit_Rejected, 
                                                                    string strProdutoArmazem, string strProdutoArmazem_Recycled, string strProdutoArmazem_Rejected, 
                                                                    string strProdutoLote, string strProdutoLote_Recycled, string strProdutoLote_Rejected, 
                                                                    string strComponent_SQL, string strComponentLoteUnico, List<GprDadosMovArtigo> pConsumos, 
                                                                    string strReasonRecycled, string strReasonRejected, 
                                                                    ref object objBeSOF, ref object objBeEOF, ref object objBeEOF_Recycled, ref object objBeEOF_Rejected, ref GprDadosDiarioTrabalho objBeWorkBegin, ref GprDadosDiarioTrabalho objBeWorkEnd, 
                                                                    ref List<string> lstSQLexec)
            {
                #region SQL
                string strSQL = @"";
                DataTable dTblResult = new DataTable();
                #endregion SQL
                //
                double         dblTempoMaquina = 0, dblTempoOperador = 0;
                //
                #region InicializaVars
                Double         dblPrecoUnitarioMateriasPrimas = 0;
                #endregion InicializaVars
                //
                try
                {
                    strOF = Conv.FStr(strOF);
                    if (strOF.Length == 0) { return; }
                    //
                    strOperacao = Conv.FStr(strOperacao);
                    // Both early returns happen before lstSQLexec is replaced, so an empty OF or
                    // operation leaves every ref argument, the list included, exactly as the
                    // caller passed it.
                    if (strOperacao.Length == 0) { return; }
                    //
                    lstSQLexec = new List<string>();
                    //
                    #region Fim da Operação
                    dtDataFimOperacao = Conv.FDate(dtDataFimOperacao);
                    // A supplied end date is taken as the real finish, so machine and operator
                    // time are both the elapsed minutes; 08:00 to 09:30 gives 90 for each. A value
                    // equal to Conv.DEFVALUE_DATE() switches to the estimate below instead.
                    if (dtDataFimOperacao != Conv.DEFVALUE_DATE())
                    {
                        dblTempoMaquina = dtDataFimOperacao.Subtract(dtDataInicioOperacao).TotalMinutes;
                        dblTempoOperador = dtDataFimOperacao.Subtract(dtDataInicioOperacao).TotalMinutes;
                    }
                    else
                    {
                        // Without an end date the planned per-unit times are used: each planned
                        // operation time is divided by the order quantity.
                        strSQL = @"
                        SELECT 
                            (oo.TempoMaquinaPrevisto /o.QtOrdemFabrico) AS TempoMaquinaUnitario, 
                            (oo.TempoOperadorPrevisto/o.QtOrdemFabrico) AS TempoOperadorUnitario
                        FROM GPR_OrdemFabrico o
                        INNER JOIN GPR_OrdemFabricoOperacoes oo ON (o.IDOrdemFabrico=oo.IDOrdemFabrico)
                        WHERE (o.OrdemFabrico = @1@) AND (oo.Operacao = @2@) 
";
                        // The query assumes at least one row comes back, because Rows[0] throws on
                        // an empty result. Only the row of the current operation is used.
                        strSQL = Sql.FormatSql( strSQL, true, "@", false, strOF, strOperacao );
                        DataTable dTblTemposUnitarios = EngineERP.ExecuteQueryReturnDT( strSQL );
                        //
                        double dblTempoMaquinaUnitario = Conv.FDbl( dTblTemposUnitarios.Rows[0]["TempoMaquinaUnitario"] );
                        double dblTempoOperadorUnitario = Conv.FDbl( dTblTemposUnitarios.Rows[0]["TempoOperadorUnitario"] );
                        //
                        dblTempoMaquina = ( dblProdutoQty + dblProdutoQty_Recycled + dblProdutoQty_Rejected)* dblTempoMaquinaUnitario;
                        // Both times scale with the total output. Example: unit times of 2 and 1.5
                        // minutes, with 10 good, 2 recycled and 3 rejected, give 15 × 2 = 30
                        // machine minutes and 15 × 1.5 = 22.5 operator minutes. The end date
                        // becomes start plus the larger value, 30 minutes, and reaches the caller
                        // through the ref parameter.
                        dblTempoOperador = ( dblProdutoQty + dblProdutoQty_Recycled + dblProdutoQty_Rejected )*  dblTempoOperadorUnitario;
                        //
                        dtDataFimOperacao = dtDataInicioOperacao.AddMinutes(Math.Max(dblTempoMaquina, dblTempoOperador));
                    }
                    #endregion Fim da Operação
                    //
                    #region Dados básicos CabecOF
                    strSQL = @"
                        SELECT o.OrdemFabrico, oo.Operacao, ct.CentroTrabalho, oo.IdOrdemFabrico, oo.IdOrdemFabricoOperacao, oo.IdCentroTrabalho, 
                               ct.CustoHoraMaquinaRevisto, ct.CustoHoraOperadorRevisto,
                               x.NComponentes 
                        FROM       GPR_OrdemFabrico             o (NOLOCK) 
                        INNER JOIN GPR_OrdemFabricoOperacoes   oo (NOLOCK) ON (o.IDOrdemFabrico=oo.IDOrdemFabrico) 
                        INNER JOIN GPR_CentrosTrabalho         ct (NOLOCK) ON (oo.IdCentroTrabalho=ct.IdCentroTrabalho) 
                        LEFT JOIN 
                        (
                            SELECT IDOrdemFabrico, IDOrdemFabricoOperacao, COUNT(Componente) NComponentes
                            FROM GPR_OrdemFabricoComponentes 
                            GROUP BY IDOrdemFabrico, IDOrdemFabricoOperacao
                        ) 
                        x ON (o.IDOrdemFabrico=x.IDOrdemFabrico) AND (oo.IDOrdemFabricoOperacao=x.IDOrdemFabricoOperacao)
                        --
                        WHERE (o.OrdemFabrico=@1@) AND (oo.Operacao=@2@)
                        ";
                    // This lookup also relies on Rows[0]. When an end date was supplied the first
                    // query never ran, so an unknown OF or operation first fails here.
                    strSQL = Sql.FormatSql(strSQL, true, "@", false, strOF, strOperacao);
                    dTblResult = EngineERP.ExecuteQueryReturnDT(strSQL);
                    // Ids and hourly costs come from the single row for this OF and operation.
                    // They are reused for the documents, the diary-entry objects and the cost
                    // calculation below.
                    int      intIdOrdemFabrico = Conv.FInt(dTblResult.Rows[0]["IdOrdemFabrico"]);
                    int      intIdOrdemFabricoOperacao = Conv.FInt(dTblResult.Rows[0]["IdOrdemFabricoOperacao"]);
                    int      intIdCentroTrabalho = Conv.FInt(dTblResult.Rows[0]["IdCentroTrabalho"]);
                    string   strCentroTrabalho = Conv.FStr(dTblResult.Rows[0]["CentroTrabalho"]);
                    double   dblCustoHoraMaquinaRevisto = Conv.FDbl(dTblResult.Rows[0]["CustoHoraMaquinaRevisto"]);
                    double   dblCustoHoraOperadorRevisto = Conv.FDbl(dTblResult.Rows[0]["CustoHoraOperadorRevisto"]);
                    int      intNComponentes = Conv.FInt(dTblResult.Rows[0]["NComponentes"]);
                    //
                    string   strComentario1 = string.Format("CT: [{0}], OF: [{1}], Oper: [{2}]", strCentroTrabalho, strOF, strOperacao);
                    #endregion Dados básicos CabecOF
                    //
                    #region Prepara Doc SOF
                    objBeSOF = null;
                    // The consumption document is built only when the component count read above
                    // is positive. Otherwise objBeSOF stays null, and explicit pConsumos are
                    // ignored as well.
                    if (intNComponentes>0)
                    {
                        DateTime dtDataWork = dtDataInicioOperacao;
                        // blnRegisterSOFonBegin picks the document date: the operation start when
                        // true, otherwise the finish date resolved above, whether given or
                        // estimated.
                        if (!blnRegisterSOFonBegin) { dtDataWork = dtDataFimOperacao; }
                        //
                        objBeSOF = EngineERP.EngineGCP.Internals.CreateBEO("000", strTipoDocSOF, "", dtDataWork, "", "", "", strMoeda, "", "", "", "", "", "", "", 0, "", "");
                        //
                        ((dynamic)objBeSOF).IdOrdemFabrico = intIdOrdemFabrico;
                        // The same comment, naming the work centre, OF and operation, is added to
                        // every document this method creates.
                        EngineERP.EngineGCP.Internals.AddCommentLine((dynamic)objBeSOF, strComentario1);
                        //
                        if ( pConsumos != null )
                        {
                            #region Materiais Consumidos indicados
                            // Explicit consumptions replace the structure entirely. Each quantity
                            // is used as given, and the raw-material value adds price times that
                            // quantity, divided by the total output.
                            foreach (GprDadosMovArtigo pConsumo in pConsumos)
                            {
                                String strArtigo = Conv.FStr(pConsumo.Artigo);
                                Double dblQuantidade = Conv.FDbl(pConsumo.Quantidade);
                                String strArmazem = Conv.FStr(pConsumo.Armazem);
                                Double dblPrecUnit = Conv.FDbl(pConsumo.PrecUnit);
                                String strUnidade = Conv.FStr(pConsumo.Unidade);
                                String strLote = Conv.FStr(pConsumo.Lote);
                                //
                                dblPrecoUnitarioMateriasPrimas += dblPrecUnit * dblQuantidade / (dblProdutoQty + dblProdutoQty_Recycled + dblProdutoQty_Rejected);
                                //
                                GprOrdensFabrico.AddSOF_Line(EngineERP, (dynamic)objBeSOF, strOF, strArtigo
                                                                , strComponentLoteUnico
                                                                , strLote
                                                                , dblQuantidade
                                                                , strArmazem
                                                                , strUnidade
                                                                , dblPrecUnit
                                                                , lstSQLexec
                                                                );
                            }
                            #endregion Materiais Consumidos indicados
                        }
                        else
                        {
                            #region Materiais Consumidos da Estrutura
                            // Without explicit consumptions, the planned components of this
                            // operation are read. strComponent_SQL is spliced in verbatim as a
                            // derived table and must return Artigo, Armazem, PrecUnit and Lote.
                            // The inner join drops any component it has no row for, and a
                            // component with several rows there yields several consumption lines.
                            strSQL = @"
                            SELECT o.OrdemFabrico, oo.Operacao, ct.CentroTrabalho, 
                                   oc.Componente, oc.QtPrevista, oc.QtUniPrevista, x.Armazem, x.PrecUnit, a.UnidadeBase, x.Lote
                            FROM GPR_OrdemFabrico                   o (NOLOCK) 
                            INNER JOIN GPR_OrdemFabricoOperacoes   oo (NOLOCK) ON (o.IDOrdemFabrico=oo.IDOrdemFabrico) 
                            INNER JOIN GPR_CentrosTrabalho         ct (NOLOCK) ON (oo.IdCentroTrabalho=ct.IdCentroTrabalho) 
                            INNER JOIN GPR_OrdemFabricoComponentes oc (NOLOCK) ON (o.IDOrdemFabrico=oc.IDOrdemFabrico) AND (oo.IDOrdemFabricoOperacao=oc.IDOrdemFabricoOperacao) 
                            INNER JOIN Artigo                       a (NOLOCK) ON (oc.Componente=a.Artigo) 
                            INNER JOIN ("+ strComponent_SQL + @") x ON (a.Artigo=x.Artigo) 
                            WHERE (o.OrdemFabrico=@1@) AND (oo.Operacao=@2@)
                            ";
                            strSQL = Sql.FormatSql(strSQL, true, "@", false, strOF, strOperacao);
                            DataTable oDtbResultMaterials = EngineERP.ExecuteQueryReturnDT(strSQL);
                            foreach (DataRow pMaterial in oDtbResultMaterials.Rows)
                            {
                                string   strComponent = Conv.FStr(pMaterial["Componente"]);
                                double   dblQuantiade = Conv.FDbl(pMaterial["QtUniPrevista"]);
                                string   strConsumeArmazem = Conv.FStr(pMaterial["Armazem"]);
                                double   dblConsumePrecUnit = Conv.FDbl(pMaterial["PrecUnit"]);
                                string   strComponentUnidade = Conv.FStr(pMaterial["UnidadeBase"]);
                                string   strComponentLote = Conv.FStr(pMaterial["Lote"]);
                                // Consumption scales the per-unit quantity by total output: 0.5
                                // per unit with 15 units in total consumes 7.5. Unlike the
                                // explicit branch, the cost added next is price × per-unit
                                // quantity, which is already per unit, so there is no division by
                                // output; a price of 4 adds 2.0.
                                double   dblQuantidadeConsumir = (dblProdutoQty + dblProdutoQty_Recycled + dblProdutoQty_Rejected) * dblQuantiade;
                                //
                                dblPrecoUnitarioMateriasPrimas += dblConsumePrecUnit * dblQuantiade;
                                //
                                GprOrdensFabrico.AddSOF_Line(EngineERP, (dynamic)objBeSOF, strOF, strComponent
                                                                , strComponentLoteUnico
                                                                , strComponentLote
                                                                , dblQuantidadeConsumir
                                                                , strConsumeArmazem
                                                                , strComponentUnidade
                                                                , dblConsumePrecUnit
                                                                , lstSQLexec
                                                                );
                            }
                            #endregion Materiais Consumidos da Estrutura
                        }
                    }
                    #endregion Prepara Doc SOF
                    //
                    // Calcula valor dos tempos
                    double   dblPrecoUnitarioMaquinaHora = ( dblCustoHoraMaquinaRevisto*dblTempoMaquina/60) / ( dblProdutoQty + dblProdutoQty_Recycled + dblProdutoQty_Rejected);
                    double   dblPrecoUnitarioHomemHora = (dblCustoHoraOperadorRevisto * dblTempoOperador / 60) / ( dblProdutoQty + dblProdutoQty_Recycled  + dblProdutoQty_Rejected);
                    // Machine and operator costs turn hourly rates into a per-unit figure: rate ×
                    // minutes / 60 / total output. Example: 60 per hour over 30 minutes for 15
                    // units gives 2.0, and 40 per hour over 22.5 minutes gives 1.0. With 2.0 of
                    // materials the derived unit price is 5.0, and this one figure is the fallback
                    // price for all three output documents.
                    double   dblPrecoUnitarioCalculado = (dblPrecoUnitarioMaquinaHora + dblPrecoUnitarioHomemHora + dblPrecoUnitarioMateriasPrimas);
                    //
                    #region Prepara Doc EOF
                    objBeEOF = null;
                    // Output documents are built only for the last operation of the order. Earlier
                    // operations return with objBeEOF and both variant documents null.
                    if (blnUltimaOperacao)
                    {
                        DateTime dtDataWork = dtDataInicioOperacao;
                        // blnRegisterEOFonBegin dates all three output documents the same way, at
                        // the start or at the finish.
                        if (!blnRegisterEOFonBegin) { dtDataWork = dtDataFimOperacao; }
                        //
                        objBeEOF = EngineERP.EngineGCP.Internals.CreateBEO("000", strTipoDocEOF, "", dtDataWork, "", "", "", strMoeda, "", "", "", "", "", "", "", 0, "", "");
                        //
                        ((dynamic)objBeEOF).IdOrdemFabrico = intIdOrdemFabrico;
                        EngineERP.EngineGCP.Internals.AddCommentLine((dynamic)objBeEOF, strComentario1);
                        //
                        strSQL = @"
                            IF NOT EXISTS( SELECT 1 FROM ArtigoLote WHERE (Artigo=@1@) AND (Lote=@2@) )
                                INSERT INTO ArtigoLote (Artigo, Lote, Activo) SELECT @1@, @2@, 1 
                            ";
                        // The lot registered is the one the document line uses. The same applies
                        // to the recycled and rejected blocks.
                        strSQL = Sql.FormatSql(strSQL, true, "@", false, strProdutoCode, strProdutoLote);
                        // The lot insert runs at once through ExecuteSQL instead of joining
                        // lstSQLexec, so the lot exists before the caller saves the document that
                        // refers to it. The IF NOT EXISTS guard makes a repeat for the same
                        // article and lot insert nothing.
                        EngineERP.ExecuteSQL(strSQL);
                        //
                        if (dblProdutoPrecUnit <= 0 ) { dblProdutoPrecUnit = dblPrecoUnitarioCalculado; }
                        // A supplied price above zero is kept as is. Zero or negative falls back
                        // to the derived unit cost.
                        EngineERP.EngineGCP.Internals.AddLine((dynamic)objBeEOF, strProdutoCode, dblProdutoQty, strProdutoArmazem, strProdutoArmazem, "", strProdutoLote, dblProdutoPrecUnit);
                    }
                    #endregion Prepara Doc EOF
                    //
                    #region Prepara Doc EOF_Recycled
                    objBeEOF_Recycled = null;
                    // Recycled output needs the last operation, a non-empty recycled article and a
                    // positive quantity. Its document type, warehouse and lot are the recycled
                    // variants, while its fallback price is the same derived cost as the good
                    // product's.
                    if (blnUltimaOperacao && strProdutoCode_Recycled.Length > 0 && dblProdutoQty_Recycled > 0 )
                    {
                        DateTime dtDataWork = dtDataInicioOperacao;
                        if (!blnRegisterEOFonBegin) { dtDataWork = dtDataFimOperacao; }
                        //
                        objBeEOF_Recycled = EngineERP.EngineGCP.Internals.CreateBEO("000", strTipoDocEOF_Recycled, "", dtDataWork, "", "", "", strMoeda, "", "", "", "", "", "", "", 0, "", "");
                        //
                        ((dynamic)objBeEOF_Recycled).IdOrdemFabrico = intIdOrdemFabrico;
                        EngineERP.EngineGCP.Internals.AddCommentLine((dynamic)objBeEOF_Recycled, strComentario1);
                        //
                        strSQL = @"
                            IF NOT EXISTS( SELECT 1 FROM ArtigoLote WHERE (Artigo=@1@) AND (Lote=@2@) )
                                INSERT INTO ArtigoLote (Artigo, Lote, Activo) SELECT @1@, @2@, 1 
                            ";
                        strSQL = Sql.FormatSql(strSQL, true, "@", false, strProdutoCode_Recycled, strProdutoLote_Recycled);
                        EngineERP.ExecuteSQL(strSQL);
                        //
                        if (dblProdutoPrecUnit_Recycled <= 0) { dblProdutoPrecUnit_Recycled = dblPrecoUnitarioCalculado; }
                        EngineERP.EngineGCP.Internals.AddLine((dynamic)objBeEOF_Recycled, strProdutoCode_Recycled, dblProdutoQty_Recycled, strProdutoArmazem_Recycled, strProdutoArmazem_Recycled, "", strProdutoLote_Recycled, dblProdutoPrecUnit_Recycled);
                    }
                    #endregion Prepara Doc EOF_Recycled
                    //
                    #region Prepara Doc EOF_Rejected
                    objBeEOF_Rejected = null;
                    // Rejected output follows the same three conditions and pricing as the
                    // recycled block, using the rejected parameters.
                    if (blnUltimaOperacao && strProdutoCode_Rejected.Length > 0 && dblProdutoQty_Rejected > 0 )
                    {
                        DateTime dtDataWork = dtDataInicioOperacao;
                        if (!blnRegisterEOFonBegin) { dtDataWork = dtDataFimOperacao; }
                        //
                        objBeEOF_Rejected = EngineERP.EngineGCP.Internals.CreateBEO("000", strTipoDocEOF_Rejected, "", dtDataWork, "", "", "", strMoeda, "", "", "", "", "", "", "", 0, "", "");
                        //
                        ((dynamic)objBeEOF_Rejected).IdOrdemFabrico = intIdOrdemFabrico;
                        EngineERP.EngineGCP.Internals.AddCommentLine((dynamic)objBeEOF_Rejected, strComentario1);
                        //
                        strSQL = @"
                            IF NOT EXISTS( SELECT 1 FROM ArtigoLote WHERE (Artigo=@1@) AND (Lote=@2@) )
                                INSERT INTO ArtigoLote (Artigo, Lote, Activo) SELECT @1@, @2@, 1 
                            ";
                        strSQL = Sql.FormatSql(strSQL, true, "@", false, strProdutoCode_Rejected, strProdutoLote_Rejected);
                        EngineERP.ExecuteSQL(strSQL);
                        //
                        if (dblProdutoPrecUnit_Rejected <= 0) { dblProdutoPrecUnit_Rejected = dblPrecoUnitarioCalculado; }
                        EngineERP.EngineGCP.Internals.AddLine((dynamic)objBeEOF_Rejected, strProdutoCode_Rejected, dblProdutoQty_Rejected, strProdutoArmazem_Rejected, strProdutoArmazem_Rejected, "", strProdutoLote_Rejected, dblProdutoPrecUnit_Rejected);
                    }
                    #endregion Prepara Doc EOF_Rejected
                    //
                    #region Vars. para apontamento tempos nos doc PRI
                    objBeWorkBegin = new GprDadosDiarioTrabalho();
                    // Two diary-entry objects are returned for the caller to record time. The
                    // begin object carries only ids, the start date, the OF and the product; the
                    // end object adds the finish, the quantities and the finished flag.
                    objBeWorkBegin.IdOrdemFabrico = intIdOrdemFabrico;
                    objBeWorkBegin.IdOrdemFabricoOperacao = intIdOrdemFabricoOperacao;
                    objBeWorkBegin.IdCentroTrabalho = intIdCentroTrabalho;
                    objBeWorkBegin.DataIni = dtDataInicioOperacao;
                    objBeWorkBegin.OrdemFabrico = strOF;
                    objBeWorkBegin.Produto = strProdutoCode;
                    //
                    objBeWorkEnd = new GprDadosDiarioTrabalho();
                    objBeWorkEnd.IdOrdemFabrico = intIdOrdemFabrico;
                    objBeWorkEnd.IdOrdemFabricoOperacao = intIdOrdemFabricoOperacao;
                    objBeWorkEnd.IdCentroTrabalho = intIdCentroTrabalho;
                    objBeWorkEnd.DataIni = dtDataInicioOperacao;
                    objBeWorkEnd.OrdemFabrico = strOF;
                    objBeWorkEnd.Produto = strProdutoCode;
                    objBeWorkEnd.IdDiarioTrabalhoPendente = objBeWorkBegin.IdDiarioTrabalhoPendente;
                    objBeWorkEnd.DataFim = dtDataFimOperacao;
                    // OperacaoAcabada follows blnFecharOF, so the operation is marked finished
                    // only when the caller closes the OF.
                    objBeWorkEnd.OperacaoAcabada = blnFecharOF;
                    objBeWorkEnd.QtFabricada = dblProdutoQty;
                    // Rejected and recycled quantities go to their own fields. QtFabricada holds
                    // only the good quantity, not the total used for times and costs.
                    objBeWorkEnd.QtRejeitada = dblProdutoQty_Rejected;
                    objBeWorkEnd.QtReaproveitada = dblProdutoQty_Recycled;
                    #endregion Vars. para apontamento tempos nos doc PRI
                    //
                    //
                    #region Gravar Campos
                    strSQL = @"
                        ----- 
                        UPDATE o SET 
                            CDU_ReasonRecycled= @2@, 
                            CDU_ReasonRejected= @3@, 
                            CDU_QtyRecycled=    IsNull(CDU_QtyRecycled,0) + @4@  
                        FROM GPR_OrdemFabrico o 
                        WHERE (o.OrdemFabrico=@1@) 
                        ";
                    // The reasons overwrite the stored values on each call. The recycled quantity
                    // accumulates onto the existing total, with a null starting value counted as
                    // 0; for example, 5 stored plus 2 now leaves 7.
                    strSQL = Sql.FormatSql(strSQL, true, "@", false, strOF, strReasonRecycled, strReasonRejected, dblProdutoQty_Recycled);
                    // Statements are only queued here; nothing in lstSQLexec runs inside this
                    // method.
                    lstSQLexec.Add(strSQL);

                    // Targets the newest diary entry of this operation, the one with the highest
                    // IdDiarioTrabalho. If none exists yet, the variable stays NULL and the UPDATE
                    // matches no row, so the list has to run after the caller has recorded the
                    // diary entry.
                    strSQL = @"
                        ----- 
                        DECLARE @IdDiarioTrabalho AS INT 
                        --
                        SELECT  @IdDiarioTrabalho= MAX(dt.IdDiarioTrabalho) 
                        FROM       GPR_OrdemFabrico           o 
                        INNER JOIN GPR_OrdemFabricoOperacoes oo ON (o.IDOrdemFabrico=oo.IDOrdemFabrico) 
                        INNER JOIN GPR_DiarioTrabalho        dt ON (o.IDOrdemFabrico=dt.IDOrdemFabrico) AND (oo.IDOrdemFabricoOperacao=dt.IDOrdemFabricoOperacao) 
                        WHERE (o.OrdemFabrico=@4@) AND (oo.Operacao=@5@) 
                        --
                        UPDATE dt 
                        SET DataIni=@1@, DataFim=@2@, TempoConsumido=@3@ -- Tempo MIN 
                        FROM GPR_DiarioTrabalho dt 
                        WHERE (dt.IdDiarioTrabalho=@IdDiarioTrabalho) 
                        " + Environment.NewLine;
                    // TempoConsumido receives the machine minutes. With a supplied end date these
                    // equal the operator minutes, but for an estimate the two can differ, and
                    // operator time is not stored by this statement.
                    strSQL = Sql.FormatSql(strSQL, true, "@", true, dtDataInicioOperacao, dtDataFimOperacao, dblTempoMaquina, strOF, strOperacao);
                    lstSQLexec.Add(strSQL);
                    //
                    strSQL = @"
                        ----- 
                        UPDATE oo SET 
                            DataIniReal   = dt.DataIni, 
                            DataFimReal   = dt.DataFim, 
                            TempoConsumido       = dt.TempoConsumido, 
                            TempoMaquinaConsumido= dt.TempoConsumido -- Tempo MIN  
                        FROM       GPR_OrdemFabrico o  
                        INNER JOIN GPR_OrdemFabricoOperacoes oo ON (o.IDOrdemFabrico=oo.IDOrdemFabrico) 
                        INNER JOIN 
                        ( 
                            SELECT IdOrdemFabrico, IdOrdemFabricoOperacao, 
                                    MIN(DataIni)        AS DataIni, 
                                    MAX(DataFim)        AS DataFim, 
                                    SUM(TempoConsumido) AS TempoConsumido 
                            FROM GPR_DiarioTrabalho 
                            GROUP BY IdOrdemFabrico, IdOrdemFabricoOperacao 
                        )  
                        dt ON (o.IdOrdemFabrico = dt.IdOrdemFabrico) AND (oo.IdOrdemFabricoOperacao = dt.IdOrdemFabricoOperacao) 
                        WHERE (o.OrdemFabrico=@4@) AND (oo.Operacao=@5@)  
                        ";
                    // This must follow the diary update in the list. It recomputes the operation's
                    // real start, end and consumed time from every diary entry (earliest start,
                    // latest end, summed minutes) and writes the same sum to both time columns;
                    // entries of 30 and 45 minutes give 75.
                    strSQL = Sql.FormatSql(strSQL, true, "@", true, dtDataInicioOperacao, dtDataFimOperacao, dblTempoMaquina, strOF, strOperacao, blnFecharOF);
                    lstSQLexec.Add(strSQL);
                    //
                    // Update to Produced quantity based on stocks!
                    strSQL = @"
                        ----- 
                        UPDATE oa  
                        SET oa.QtFab = stk.Qtd 
                        FROM       GPR_OrdemFabrico        o  
                        INNER JOIN GPR_OrdemFabricoArtigos oa ON (o.IdOrdemFabrico=oa.IdOrdemFabrico)  
                        INNER JOIN  
                        ( 
                            SELECT cs.IdOrdemFabrico, ls.Artigo, SUM(ls.Quantidade) Qtd 
                            FROM CabecInternos cs  
                            INNER JOIN LinhasInternos ls ON (cs.Id=ls.IdCabecOrig)  
                            WHERE (cs.IdOrdemFabrico IS NOT NULL) 
                              AND (ls.Artigo=@2@) AND (ls.Armazem=@3@)  
                            GROUP BY cs.IdOrdemFabrico, ls.Artigo 
                        )  
                        stk ON (o.IdOrdemFabrico=stk.IdOrdemFabrico) AND (oa.Artigo=stk.Artigo)  
                        WHERE (o.OrdemFabrico=@1@) AND (oa.Artigo=@2@)  
                        ";
                    // QtFab is set to the total quantity of the product in that warehouse across
                    // all internal document lines linked to this OF, not increased by an
                    // increment, so rerunning it gives the same result. The output documents built
                    // above count toward it only if the caller saves them before running the list.
                    strSQL = Sql.FormatSql(strSQL, true, "@", false, strOF, strProdutoCode, strProdutoArmazem);
                    lstSQLexec.Add(strSQL);
                    //
                    // Não fechamos a OF, por isso atualiza o estado da operação e da OF
                    if (!blnFecharOF)
                    { 
                        // Only when the OF stays open are the operation and the OF set to the
                        // fixed state codes passed as @3@ and @4@. When closing, this method
                        // leaves both states untouched.
                        strSQL = @"
                            ----- 
                            UPDATE oo SET Estado=@3@ 
                            FROM GPR_OrdemFabrico o 
                            INNER JOIN GPR_OrdemFabricoOperacoes oo ON (o.IDOrdemFabrico=oo.IDOrdemFabrico) 
                            WHERE (o.OrdemFabrico=@1@) AND (oo.Operacao=@2@) 
                            -- 
                            UPDATE o SET Estado=@4@ 
                            FROM GPR_OrdemFabrico o 
                            WHERE (o.OrdemFabrico=@1@) 
                            " + Environment.NewLine;
                        strSQL = Sql.FormatSql(strSQL, true, "@", false, strOF, strOperacao, 8, 4);
                        lstSQLexec.Add(strSQL);
                    }
                    #endregion Gravar Campos
                    //
                    //
                }
                catch (Exception)
                {
                    // Exceptions are rethrown unchanged. Ref arguments already assigned, such as
                    // the end date, a partly built document or the new lstSQLexec, keep whatever
                    // they held when the failure happened.
                    throw;
                }
            }
        }
        #endregion :: GPR ::
    }
}
