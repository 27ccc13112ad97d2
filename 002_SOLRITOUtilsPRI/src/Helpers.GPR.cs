/*
 * Runs one operation of a production order (OF) against the ERP engine and records its work-diary
 * entry and documents as a single database transaction. PrepararOFOperacaoPicagem builds
 * everything beforehand through ref parameters: up to four documents, the start and end diary
 * entries, and a list of SQL statements. The transaction then opens the work part, saves each
 * document that was built, closes the work part with the saved document IDs, runs the queued SQL
 * and commits. Progress lines and the identifiers of the registered documents are appended to the
 * caller's log string. On any exception an open transaction is rolled back and the exception is
 * rethrown.
 */
using System;
using System.Collections.Generic;
using static SOLRITO.Utils.PRI.HelpersGPR;


namespace SOLRITO.Utils.PRI
{
    public partial class HelpersGPR
    {
        public partial class GprOrdensFabrico
        {
            /// <summary>
            /// Lines appended to strMsgAll before a failure stay in the caller's string, because it
            /// is a ref parameter; only the closing "Fim execucao" lines are missing in that case.
            /// </summary>
            public static void ExecuteOF_Operacao(
                                PRImotor EngineERP,
                                GprDadosExecOFOperacao pDadosExec,
                                List<GprDadosMovArtigo> pConsumos,
                                ref string strMsgAll)
            {
                // True only between BeginTransaction and CommitTransaction, so the catch rolls
                // back only a transaction that is actually open. Resetting it after commit stops a
                // failure in the later logging from rolling back work that is already committed.
                bool lHasTrans = false; ;
                try
                {
                    strMsgAll += $@"---------------------------{Environment.NewLine}";
                    strMsgAll += $@"Inicio execucao OF: [{pDadosExec.OF}], Operacao: [{pDadosExec.Operacao}]" + Environment.NewLine;

                    // The preparation step fills only the documents that apply to this execution;
                    // any holder left null is skipped when saving below.
                    dynamic LAST_SObj = null;
                    dynamic LAST_EObj = null;
                    dynamic LAST_EObj_Recycled = null;
                    dynamic LAST_EObj_Rejected = null;

                    GprDadosDiarioTrabalho Digitar_SO = null;
                    GprDadosDiarioTrabalho Digitar_EO = null;
                    // The preparation step queues SQL statements here; they run after EndWorkPart,
                    // inside the same transaction.
                    List<string> InsertDigitados = new List<string>();

                    // Passed by ref so preparation can adjust it. The end date written back to
                    // pDadosExec at the end comes from Digitar_EO.DataFim, not from this variable.
                    DateTime dtFimOF = pDadosExec.DataFimOFOperacao;

                    // Preparation runs before the transaction starts, so an exception here leaves
                    // lHasTrans false and nothing is rolled back.
                    GprOrdensFabrico.PrepararOFOperacaoPicagem(EngineERP,
                                                    pDadosExec.OF,
                                                    pDadosExec.Operacao,
                                                    pDadosExec.UltimaOperacao,
                                                    pDadosExec.FecharOF,
                                                    pDadosExec.DataInicioOFOperacao,
                                                    ref dtFimOF,
                                                    pDadosExec.Moeda,
                                                    pDadosExec.RegisterSOFonBegin,
                                                    pDadosExec.RegisterEOFonBegin,
                                                    pDadosExec.TipoDocSOF,
                                                    pDadosExec.TipoDocEOF,
                                                    pDadosExec.TipoDocEOF_Recycled,
                                                    pDadosExec.TipoDocEOF_Rejected,
                                                    pDadosExec.ProdutoCode,
                                                    pDadosExec.ProdutoCode_Recycled,
                                                    pDadosExec.ProdutoCode_Rejected,
                                                    pDadosExec.ProdutoQty,
                                                    pDadosExec.ProdutoQtyRecycled,
                                                    pDadosExec.ProdutoQtyRejected,
                                                    pDadosExec.ProdutoUnidade,
                                                    pDadosExec.ProdutoUnidade_Recycled,
                                                    pDadosExec.ProdutoUnidade_Rejected,
                                                    pDadosExec.ProdutoPrecUnit,
                                                    pDadosExec.ProdutoPrecUnit_Recycled,
                                                    pDadosExec.ProdutoPrecUnit_Rejected,
                                                    pDadosExec.ProdutoArmazem,
                                                    pDadosExec.ProdutoArmazem_Recycled,
                                                    pDadosExec.ProdutoArmazem_Rejected,
                                                    pDadosExec.ProdutoLote,
                                                    pDadosExec.ProdutoLote_Recycled,
                                                    pDadosExec.ProdutoLote_Rejected,
                                                    pDadosExec.Component_SQL,
                                                    pDadosExec.ComponenteLoteUnico,
                                                    pConsumos,
                                                    pDadosExec.ReasonRecycled,
                                                    pDadosExec.ReasonRejected,
                                                    ref LAST_SObj,
                                                    ref LAST_EObj,
                                                    ref LAST_EObj_Recycled,
                                                    ref LAST_EObj_Rejected,
                                                    ref Digitar_SO,
                                                    ref Digitar_EO,
                                                    ref InsertDigitados
                                                    );

                    // strDoc* hold document IDs for EndWorkPart; strMsg* hold the descriptive text
                    // written to the log.
                    string strDocSOF = "";
                    string strDocEOF = "";
                    string strMsgSOF = "";
                    string strMsgEOF = "";
                    string strMsgRecycled = "";
                    string strMsgRejected = "";

                    EngineERP.BeginTransaction();
                    lHasTrans = true;

                    // Must run before the end entry is processed: Digitar_SO's
                    // IdDiarioTrabalhoPendente is copied to Digitar_EO further down.
                    EngineERP.EngineGPR.DiariosTrabalho.BeginWorkPart(Digitar_SO);

                    if (LAST_SObj != null)
                    {
                        EngineERP.EngineGCP.Internals.Save(LAST_SObj, false, false);
                        strDocSOF = HelpersGCP.DocInternal.GetDocID(LAST_SObj);
                        strMsgSOF = HelpersGCP.DocInternal.GetDocUQ(LAST_SObj, false);
                    }

                    // strDocEOF is overwritten by the recycled and rejected saves below.
                    // EndWorkPart therefore receives the ID of the last document built among main,
                    // recycled and rejected; for example, when all three exist, the rejected
                    // document's ID is passed.
                    if (LAST_EObj != null)
                    {
                        EngineERP.EngineGCP.Internals.Save(LAST_EObj, false, false);
                        strDocEOF = HelpersGCP.DocInternal.GetDocID(LAST_EObj);
                        strMsgEOF = HelpersGCP.DocInternal.GetDocUQ(LAST_EObj, false);
                    }

                    if (LAST_EObj_Recycled != null)
                    {
                        EngineERP.EngineGCP.Internals.Save(LAST_EObj_Recycled, false, false);
                        strDocEOF = HelpersGCP.DocInternal.GetDocID(LAST_EObj_Recycled);
                        strMsgRecycled = HelpersGCP.DocInternal.GetDocUQ(LAST_EObj_Recycled, false);
                    }

                    if (LAST_EObj_Rejected != null)
                    {
                        EngineERP.EngineGCP.Internals.Save(LAST_EObj_Rejected, false, false);
                        strDocEOF = HelpersGCP.DocInternal.GetDocID(LAST_EObj_Rejected);
                        strMsgRejected = HelpersGCP.DocInternal.GetDocUQ(LAST_EObj_Rejected, false);
                    }

                    // Points the end entry at the same pending diary record as the start entry, so
                    // EndWorkPart closes the work part opened above.
                    Digitar_EO.IdDiarioTrabalhoPendente = Digitar_SO.IdDiarioTrabalhoPendente;

                    // Whether the operation is marked finished is taken from the end entry built
                    // during preparation.
                    EngineERP.EngineGPR.DiariosTrabalho.EndWorkPart(Digitar_EO, Digitar_EO.OperacaoAcabada, strDocEOF, strDocSOF);

                    // Statements run in list order. A failing statement throws into the catch,
                    // which rolls back the saved documents and the diary changes along with it.
                    if (InsertDigitados.Count > 0)
                    {
                        foreach (string strSQL in InsertDigitados)
                        {
                            EngineERP.ExecuteSQL(strSQL);
                        }
                    }

                    // Commit makes the documents, the diary entries and the queued SQL permanent
                    // together.
                    EngineERP.CommitTransaction();
                    lHasTrans = false;

                    // Hands the actual end date back to the caller through the shared data object.
                    pDadosExec.DataFimOFOperacao = Digitar_EO.DataFim;

                    strMsgAll += $@"Executada OF: [{pDadosExec.OF}], Oper: [{pDadosExec.Operacao}], no CT: [{ pDadosExec.CentroTrabalho }]" + Environment.NewLine;

                    // The "Docs registados" header is written only when at least one saved
                    // document produced identifying text.
                    if (strMsgSOF.Length > 0 || strMsgEOF.Length > 0 || strMsgRecycled.Length > 0 || strMsgRejected.Length > 0)
                    {
                        strMsgAll += $@"Docs registados:" + Environment.NewLine;

                        if (strMsgSOF.Length > 0)
                        {
                            strMsgAll += strMsgSOF + Environment.NewLine;
                        }

                        if (strMsgEOF.Length > 0)
                        {
                            strMsgAll += strMsgEOF + Environment.NewLine;
                        }

                        if (strMsgRecycled.Length > 0)
                        {
                            strMsgAll += strMsgRecycled + Environment.NewLine;
                        }

                        if (strMsgRejected.Length > 0)
                        {
                            strMsgAll += strMsgRejected + Environment.NewLine;
                        }
                    }

                    strMsgAll += $@"Fim execucao OF: [{pDadosExec.OF}], Operacao: [{pDadosExec.Operacao}]" + Environment.NewLine;
                    strMsgAll += $@"---------------------------{Environment.NewLine}";

                }
                catch (Exception)
                {
                    // Only a transaction that is still open is rolled back; a failure during
                    // preparation or after the commit skips this step.
                    if (lHasTrans)
                    {
                        EngineERP.RollbackTransaction();
                    }

                    // A bare throw rethrows the original exception with its stack trace, so
                    // callers see the real cause after the rollback.
                    throw;
                }
            }
        }
    }
}
