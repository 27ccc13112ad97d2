/*
 * Runs the GPR year-creation operations from year intYearOld into year intYearNew, all inside one
 * ERP transaction. The base operations are validated and run first. Then each GPR operation from
 * the Operacoes table is validated and, if valid, executed. An execution failure adds its message
 * to strWarnMsgAll and makes the result false, but the loop goes on and the transaction is still
 * committed. Any exception rolls the transaction back and is rethrown.
 */
using System;
using System.Collections.Generic;

namespace SOLRITO.Utils.PRI
{
    /// <summary>
    /// This Class will hold the user-defined support class to
    /// all customizations logic defined for Business Template
    /// on ERP. Each Business Template can have its onw HelpersXYZ class.
    /// </summary>
    public partial class HelpersGPR
    {
        /// <summary>
        /// Classe Criacao Avaliacoes Exercicios
        /// </summary>
        public partial class GprCriacaoExercicios
        {
            /// <summary>
            /// Execução Operação
            /// </summary>
            /// <param name="lstOperations"></param>
            /// <param name="intYearOld"></param>
            /// <param name="intYearNew"></param>
            /// <param name="strWarnMsgAll"></param>
            /// <returns></returns>
            public bool Execute(List<string> lstOperations, int intYearOld, int intYearNew, ref string strWarnMsgAll)
            {
                bool blnRes = true;
                bool blnInTrans = false;
                string strSql = "";
                string strOperations = "";
                string strWarnMsg = "";

                try
                {
                    // Cleared first so that it holds only the messages from this call.
                    strWarnMsgAll = "";
                    // Converte a lista de operacoes para texto
                    if (lstOperations != null)
                    {
                        // Formats each operation code for SQL and joins the codes with commas to
                        // build the IN list. A null list leaves strOperations empty.
                        strOperations = Strs.List2String(lstOperations.ConvertAll(s => Sql.FormatFieldToSql(s, true)), "", "", ",", 0);
                    }

                    // Inicializa a transacção
                    EngineERP.BeginTransaction();
                    blnInTrans = true;

                    // Validacao Base
                    strWarnMsg = "";
                    // When base validation fails, the base execution is skipped and its warning is
                    // not added to strWarnMsgAll, so the result stays true.
                    if (Conv.FBool(EngineERP.BSO.Producao.CriacaoExercicios.ValidaOperacoesBase(intYearOld, intYearNew, ref strWarnMsg)))
                    {
                        strWarnMsg = "";
                        if (Conv.FBool(EngineERP.BSO.Producao.CriacaoExercicios.ExecutaOperacoesBase(intYearOld, intYearNew, ref strWarnMsg)) == false)
                        {
                            blnRes = false;
                            strWarnMsgAll += strWarnMsg + Environment.NewLine;
                        }
                    }

                    // Validacao e Execucao Operacoes
                    strSql = "SELECT Modulo, Operacao, Descricao FROM Operacoes WHERE (Modulo='GPR') " + Environment.NewLine;
                    // The filter is added only for a non-empty list. For example, two codes give
                    // an IN list of two formatted values, while a null or empty list selects every
                    // GPR operation.
                    if (strOperations.Length > 0) strSql += "  AND (Operacao IN (£1£)) ".Replace("£1£", strOperations) + Environment.NewLine;
                    // OrdemExecucao fixes the sequence in which the operations run.
                    strSql += "ORDER BY OrdemExecucao " + Environment.NewLine;
                    foreach (System.Data.DataRow rowOperations in EngineERP.ExecuteQueryReturnDT(strSql).Rows)
                    {
                        // Get current record
                        string strOperation = Conv.FStr(rowOperations["Operacao"]);

                        // Reset before each ref call so that a message from an earlier operation
                        // is not carried over.
                        strWarnMsg = "";
                        if (Conv.FBool(EngineERP.BSO.Producao.CriacaoExercicios.ValidaOperacao(strOperation, intYearOld, intYearNew, ref strWarnMsg)))
                        {
                            strWarnMsg = "";
                            // A failed operation does not stop the loop, so the later operations
                            // still run.
                            if (Conv.FBool(EngineERP.BSO.Producao.CriacaoExercicios.ExecutaOperacao(strOperation, intYearOld, intYearNew, ref strWarnMsg)) == false)
                            {
                                blnRes = false;
                                strWarnMsgAll += strWarnMsg + Environment.NewLine;
                            }
                        } 
                    }

                    // Termina a transacção
                    EngineERP.CommitTransaction();
                    // Cleared after the commit so the catch block never tries to roll back a
                    // transaction that is already committed.
                    blnInTrans = false;

                    // Retorna resultado execucao
                    return blnRes;
                }
                catch
                {
                    // Rollback happens only if BeginTransaction succeeded, and the bare throw
                    // keeps the original stack trace.
                    if (blnInTrans) EngineERP.RollbackTransaction();
                    blnInTrans = false;
                    throw;
                }
            }
        }
    }
}
