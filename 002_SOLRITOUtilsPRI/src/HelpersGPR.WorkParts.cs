/*
 * Records the start and end of a production work part. Each method builds SQL text that assigns a
 * date variable and executes a stored procedure, runs it through the ERP engine, and stores the
 * first cell of the result in the data object. BeginWorkPart must come first, because EndWorkPart
 * finishes the id it stores and does nothing while that id is 0. Each static method has an
 * instance overload that uses the engine kept by the constructor, and errors are rethrown wrapped
 * in a work-part message.
 */
#region usings

using System;
using System.Data;

#endregion

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGPR
    {
        public partial class GprDiariosTrabalho
        {
            /// <summary>
            /// Registers the start of a work part and stores the pending work log id
            /// </summary>
            public static void BeginWorkPart(PRImotor EngineERP, HelpersGPR.GprDadosDiarioTrabalho objBe)
            {
                // The catch below wraps every exception from this block, including the no-rows
                // one, so callers see the specific cause only as the inner exception.
                try
                {
                    // Nothing to register without data
                    if (objBe == null)
                        return;

                    // Execute Stored Procedure
                    string strSql = @"
                        DECLARE @Data DATETIME
                        SELECT  @Data = £8£
                        EXEC USP_SLIM_GPR_Pick_PicagensBegin @idOperadorExecucao=£1£, @idOperador=£2£, @idCTrab=£3£, @idOFOper=£4£, @QtFab=£5£, @QtRej=£6£, @NrUnidades=£7£, @DataIni=@Data
                        ";

                    // Arguments follow the numbering of the £1£..£8£ markers, not their order in
                    // the EXEC text. DataIni is marker 8 and reaches the procedure through @Data.
                    strSql = Sql.FormatSql(strSql, true, "£", true,
                        objBe.IdOperadorExecucao,
                        objBe.IdOperador,
                        objBe.IdCentroTrabalho,
                        objBe.IdOrdemFabricoOperacao,
                        objBe.QtFabricada,
                        objBe.QtRejeitada,
                        objBe.QtFabricada2,
                        objBe.DataIni
                        );

                    DataTable dt = EngineERP.ExecuteQueryReturnDT(strSql);

                    // An empty result throws instead of leaving IdDiarioTrabalhoPendente at its
                    // previous value.
                    if (dt.Rows.Count == 0)
                        throw new Exception("Não foi devolvido o IdDiarioTrabalhoPendente registado.");

                    // Only row 0, column 0 is read as the new pending id.
                    int _IdDiarioTrabalhoPendente = Conv.FInt(dt.Rows[0][0]);
                    objBe.IdDiarioTrabalhoPendente = _IdDiarioTrabalhoPendente;
                }
                catch (Exception ex)
                {
                    throw new Exception("Error starting Production Work Part.", ex);
                }
            }

            /// <summary>
            /// Registers the start of a work part and stores the pending work log id
            /// </summary>
            public void BeginWorkPart(HelpersGPR.GprDadosDiarioTrabalho objBe)
            {
                // Delegates using the engine stored by the constructor.
                BeginWorkPart(EngineERP, objBe);
            }
            /// <summary>
            /// Registers the end of a work part and stores the finished work log id
            /// </summary>
            public static void EndWorkPart(PRImotor EngineERP, HelpersGPR.GprDadosDiarioTrabalho objBe, bool blnLast, string strIDCabecStkEOF, string strIDCabecStkSOF)
            {
                try
                {
                    // Nothing to register without data
                    if (objBe == null)
                        return;
                    // Empty strings are turned into null, so both reach FormatSql as null.
                    if (string.IsNullOrEmpty(strIDCabecStkEOF))
                        strIDCabecStkEOF = null;
                    if (string.IsNullOrEmpty(strIDCabecStkSOF))
                        strIDCabecStkSOF = null;

                    // Nothing to finish without a pending work log
                    if (objBe.IdDiarioTrabalhoPendente == 0)
                        return;

                    // Execute Stored Procedure
                    string strSql = @"
                        DECLARE @Data DATETIME
                        SELECT @Data = £11£
                        EXEC USP_SLIM_GPR_Pick_PicagensEnd @Id=£1£, @CodigoTurno=£2£, @Obs=£3£, 
                            @QtFab=£4£, @QtRej=£5£, @QtReap=£6£, @NrUnidades=£7£,
                            @OperAcabada=£8£, @IDCabecStkEOF=£9£, @IDCabecStk=£10£, @DataFim=@Data 
                        ";

                    // Marker 8 is true only if both OperacaoAcabada and blnLast are true. For
                    // example, OperacaoAcabada true with blnLast false sends false. The EOF id
                    // goes to @IDCabecStkEOF and the SOF id to @IDCabecStk.
                    strSql = Sql.FormatSql(strSql, true, "£", true,
                        objBe.IdDiarioTrabalhoPendente,
                        objBe.CodigoTurno,
                        objBe.Observacoes,
                        objBe.QtFabricada,
                        objBe.QtRejeitada,
                        objBe.QtReaproveitada,
                        objBe.QtFabricada2,
                        objBe.OperacaoAcabada && blnLast,
                        strIDCabecStkEOF,
                        strIDCabecStkSOF,
                        objBe.DataFim
                        );

                    DataTable dt = EngineERP.ExecuteQueryReturnDT(strSql);

                    if (dt.Rows.Count == 0)
                        throw new Exception("Não foi devolvido o IdDiarioTrabalho registado.");

                    // Row 0, column 0 becomes IdDiarioTrabalhoTerminado, and
                    // IdDiarioTrabalhoPendente is left unchanged.
                    int _IdDiarioTrabalhoTerminado = Conv.FInt(dt.Rows[0][0]);
                    objBe.IdDiarioTrabalhoTerminado = _IdDiarioTrabalhoTerminado;
                }
                catch (Exception ex)
                {
                    throw new Exception("Error finishing Production Work Part.", ex);
                }
            }

            /// <summary>
            /// Registers the end of a work part and stores the finished work log id
            /// </summary>
            public void EndWorkPart(HelpersGPR.GprDadosDiarioTrabalho objBe, bool blnLast, string strIDCabecStkEOF, string strIDCabecStkSOF)
            {
                EndWorkPart(EngineERP, objBe, blnLast, strIDCabecStkEOF, strIDCabecStkSOF);
            }
        }
    }
}
