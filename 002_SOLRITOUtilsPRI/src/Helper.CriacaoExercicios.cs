/*
 * Runs the engine's CriacaoExercicios routines for the CBL module between two years inside a
 * single ERP transaction. HelpersCNO passes its engine to a nested CblCriacaoExercicios, whose
 * instance Execute forwards to the static Execute. That method first runs the base operations and
 * then each CBL operation read from the Operacoes table. Every step is validated before it is
 * executed, and error texts are collected as it goes.
 */
namespace SOLRITO.Utils.PRI
{
    using System;
    using System.Data;

    public class HelpersCNO
    {
        private PRImotor EngineERP;

        public HelpersCNO(PRImotor Engine)
        {
            this.EngineERP = Engine;
            this.CriacaoExercicios = new CblCriacaoExercicios(Engine);
        }

        public CblCriacaoExercicios CriacaoExercicios { get; }

        #region Classes Internas

        public class CblCriacaoExercicios
        {
            private PRImotor EngineERP;

            public CblCriacaoExercicios(PRImotor Engine)
            {
                this.EngineERP = Engine;
            }

            /// <summary>
            /// Returns false if any executed step reports failure, with each error appended as its
            /// own line to strWarnMsgAll. A step that fails validation is skipped and does not
            /// change the result.
            /// </summary>
            public static bool Execute(PRImotor EngineERP, System.Collections.Generic.List<string> lstOperations, int intYearOld, int intYearNew, ref string strWarnMsgAll)
            {
                bool blnResult = true;
                bool blnInTransaction = false;
                string strOperations = "";
                try
                {
                    strWarnMsgAll = "";
                    // A null list leaves strOperations empty, so no IN filter is added and every
                    // CBL operation runs. Otherwise each name is SQL-formatted and the names are
                    // comma-joined for the IN clause.
                    if (lstOperations != null)
                        strOperations = Strs.List2String(lstOperations.ConvertAll(s => Sql.FormatFieldToSql(s, true)), "", "", ",", 0);
                    EngineERP.BeginTransaction();
                    // This flag tells the catch block whether a rollback is needed. If
                    // BeginTransaction itself throws, the exception is rethrown without a
                    // rollback.
                    blnInTransaction = true;
                    string error = "";
                    if (Conv.FBool(EngineERP.BSO.ContabilidadeNaoOrganizada.CriacaoExercicios.ValidaOperacoesBase(intYearOld, intYearNew, ref error)))
                    {
                        error = "";
                        // error is cleared first so that text left over from validation is not
                        // reported as an execution failure.
                        if (!(bool)Conv.FBool(EngineERP.BSO.ContabilidadeNaoOrganizada.CriacaoExercicios.ExecutaOperacoesBase(intYearOld, intYearNew, ref error)))
                        {
                            blnResult = false;
                            strWarnMsgAll = strWarnMsgAll + error + System.Environment.NewLine;
                        }
                    }
                    string strSql = "SELECT Modulo, Operacao, Descricao FROM Operacoes WHERE (Modulo='CBL') " + System.Environment.NewLine;
                    if (strOperations.Length > 0)
                        strSql = strSql + "  AND (Operacao IN (" + strOperations + ")) " + System.Environment.NewLine;
                    strSql = strSql + "ORDER BY OrdemExecucao " + System.Environment.NewLine;
                    // Operations run in OrdemExecucao order, and only those whose Modulo is 'CBL'.
                    foreach (DataRow row in EngineERP.ExecuteQueryReturnDT(strSql).Rows)
                    {
                        string strOperation = Conv.FStr(row["Operacao"]);
                        error = "";
                        if (Conv.FBool(EngineERP.BSO.ContabilidadeNaoOrganizada.CriacaoExercicios.ValidaOperacao(strOperation, intYearOld, intYearNew, ref error)))
                        {
                            error = "";
                            if (!(bool)Conv.FBool(EngineERP.BSO.ContabilidadeNaoOrganizada.CriacaoExercicios.ExecutaOperacao(strOperation, intYearOld, intYearNew, ref error)))
                            {
                                blnResult = false;
                                strWarnMsgAll = strWarnMsgAll + error + System.Environment.NewLine;
                            }
                        }
                    }
                    // The transaction commits even when some steps returned failure. Only an
                    // exception leads to a rollback.
                    EngineERP.CommitTransaction();
                    blnInTransaction = false;
                    return blnResult;
                }
                catch
                {
                    if (blnInTransaction)
                        EngineERP.RollbackTransaction();
                    blnInTransaction = false;
                    throw;
                }
            }

            public bool Execute(System.Collections.Generic.List<string> lstOperations, int intYearOld, int intYearNew, ref string strWarnMsgAll)
            {
                // Uses the engine captured by the constructor.
                return Execute(this.EngineERP, lstOperations, intYearOld, intYearNew, ref strWarnMsgAll);
            }
        }

        #endregion
    }
}
