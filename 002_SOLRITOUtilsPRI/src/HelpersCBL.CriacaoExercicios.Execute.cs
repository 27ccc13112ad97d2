using System;
using System.Collections.Generic;
using System.Data;

namespace SOLRITO.Utils.PRI {
public partial class HelpersCBL {
	#region Criacao de Exercicios
    public partial class CblCriacaoExercicios {

        /// <summary>
        /// Opens the new year inside one transaction: base carry-over first, then each configured
        /// CBL operation in order. Returns false if any execute step reports failure; its messages
        /// are collected in strWarnMsgAll.
        /// </summary>
        public static Boolean Execute(PRImotor EngineERP, List<String> lstOperations, int intYearOld, int intYearNew, ref String strWarnMsgAll) {
            Boolean blnRet = true;
            String strOperations;
            Boolean blnInTransaction = false;
            String strCodesOperations = ""; // vem nulo se nao for desejado operacao especifica...

            String strWarnMsg;
            String strSQLOperations;

            #region Ldo
            // -----------------------------------------------------
            // Entrada com argumentos
            //
            // Rotina que inicialmente criou exercicio em contab' com operacoes hardcoded...
            //
            // Posteriormente implementado em motor por forma a ficar OPTIMIZED com as seguintes caracteristicas:
            //   mantida estrutura de execucao em duas fases (validacao e depois execucao)
            //   unico loop de validacao e execucao por cada modulo ([Modulo][DataRow][executa])
            //   lista de operacoes desejada...
            // 
            // Objetivo:
            //   PODER EXECUTAR Operacoes de Criacao Parametrizadas em Entidades diferentes da BSO. Na Prática CBL possue um Objeto CBL que contem criacoes de contas e outro criacoes documentos (transportando-os para lançamentos ou atualizando-os em transietos)
            //
            // - Operacao Activa - pode ser activada e desactivada como Operacao em causa
            //
            #endregion

            try {
                // ----------------------------------------------
                // trata de alguns parametros...
                // ----------------------------------------------
                strWarnMsgAll = "";
                // A null list means every CBL operation runs. An empty list also leaves the codes
                // empty, so no filter is applied either.
                if (lstOperations != null) {
                    strCodesOperations = Strs.List2String(lstOperations.ConvertAll(s => Sql.FormatFieldToSql(s, true)), "", "", ",", 0);
                }

                // ---------------------------------------------------------------
                // Transacao SATUS
                // ---------------------------------------------------------------
                EngineERP.BeginTransaction();
                // Set only after BeginTransaction succeeds, so the catch never rolls back a
                // transaction that was never opened.
                blnInTransaction = true;

                // -------------------------------------------
                // Configuracao Standard
                // -------------------------------------------
                // ValidaOperacoesBase
                strWarnMsg = "";
                // Execution runs only when validation passes. A failed validation skips the step
                // without changing the result or adding a warning.
                if (Conv.FBool(EngineERP.BSO.CriacaoExercicios.Contabilidade.ValidaOperacoesBase(intYearOld, intYearNew, ref strWarnMsg))) {
                    // ExecutaOperacoesBase
                    strWarnMsg=""; 
                    if (!Conv.FBool(EngineERP.BSO.CriacaoExercicios.Contabilidade.ExecutaOperacoesBase(intYearOld, intYearNew, ref strWarnMsg))) {
                        blnRet = false;
                        strWarnMsgAll = strWarnMsgAll + strWarnMsg + Environment.NewLine;
                    }
                }


                // ------------------------------------------------------------------------
                // OPERACOES Parametrizadas para execucao opcional, aumentar/diminuir entidades
                // ------------------------------------------------------------------------
                strSQLOperations = 
@"SELECT Modulo, Operacao, Descricao FROM Operacoes WHERE (Modulo='CBL') " + Environment.NewLine;
                // The operation filter is added only when specific codes were requested.
                if (strCodesOperations.Length > 0) {
                    strSQLOperations = strSQLOperations +
@"  AND (Operacao IN (£1£)) ".Replace("£1£", strCodesOperations) + Environment.NewLine; // operator in/not in string as to be separated by comma...
                }
                strSQLOperations = strSQLOperations + 
@"ORDER BY OrdemExecucao " + Environment.NewLine;

                // CFG settings do Module... CBL
                foreach(DataRow row in EngineERP.ExecuteQueryReturnDT(strSQLOperations).Rows) {
                    String strOperacao = Conv.FStr(row["Operacao"]);
                    // ValidaOperacao
                    strWarnMsg = ""; 
                    if (Conv.FBool(EngineERP.BSO.CriacaoExercicios.Contabilidade.ValidaOperacao(strOperacao, intYearOld, intYearNew, ref strWarnMsg))) {
                        // ExecutaOperacao
                        strWarnMsg=""; 
                        if (!Conv.FBool(EngineERP.BSO.CriacaoExercicios.Contabilidade.ExecutaOperacao(strOperacao, intYearOld, intYearNew, ref strWarnMsg))) {
                            // A failed operation does not stop the loop. Later operations still
                            // run, and each failure adds one line to the warnings.
                            blnRet = false;
                            strWarnMsgAll = strWarnMsgAll + strWarnMsg + Environment.NewLine;
                        }
                    }
                }

                // Commit happens even when some steps returned false. Only an exception causes a
                // rollback.
                EngineERP.CommitTransaction();
                blnInTransaction = false;

                return blnRet;
            } catch {
                // This also covers an exception thrown by CommitTransaction, since the flag is
                // still set at that point.
                if (blnInTransaction) EngineERP.RollbackTransaction(); 
                blnInTransaction = false;
                throw;
            }
        }
    }
	#endregion
 }
}
