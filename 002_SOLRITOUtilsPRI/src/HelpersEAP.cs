/*
 * Runs the year-rollover steps of the EAP module inside one database transaction. It first runs
 * the base operations of the equipment business object, then each EAP operation listed in the
 * Operacoes table, in OrdemExecucao order and optionally limited to a given list. HelpersEAP keeps
 * the engine and exposes an EapCriacaoExercicios built from it, whose instance Execute forwards to
 * the static one. Each step is validated before it runs. A failed execution makes the result false
 * and adds its message to the warning text. An exception rolls back the transaction and is
 * rethrown.
 */
using System;
using System.Collections.Generic;


namespace SOLRITO.Utils.PRI
{
    public class HelpersEAP
    {
        private PRImotor EngineERP;
        public HelpersEAP(PRImotor Engine)
        {
            EngineERP = Engine;

            this.CriacaoExercicios = new EapCriacaoExercicios(Engine);
        }

        public EapCriacaoExercicios CriacaoExercicios { get; }

        public class EapCriacaoExercicios
        {
            private PRImotor EngineERP;


            public EapCriacaoExercicios(PRImotor Engine)
            {
                EngineERP = Engine;
            }

            /// <summary>
            /// Returns true unless an executed step reports failure. Steps that fail validation are
            /// skipped without changing the result or adding a message. strWarnMsgAll is reset
            /// first, so it holds only this call's messages, one per line.
            /// </summary>
            public static bool Execute(PRImotor EngineERP, List<string> lstOperations, int intYearOld, int intYearNew, ref string strWarnMsgAll)
            {
                bool WExe = true;
                string strSQL, strResult;
                bool bTransacInterna = false;
                string strOpsList;

                try
                {
                    strWarnMsgAll = "";
                    strOpsList = "";
                    if (lstOperations != null)
                    {
                        // Each operation name is formatted as an SQL literal and the names are
                        // joined with commas for the IN clause. For example, two names give two
                        // quoted values separated by a comma. A null or empty list leaves
                        // strOpsList empty, so no filter is added and every EAP operation is read.
                        strOpsList = Strs.List2String(lstOperations.ConvertAll(s => Sql.FormatFieldToSql(s, true)), "", "", ",", 0);
                    }

                    EngineERP.BeginTransaction();
                    // Set only after BeginTransaction succeeds, so the catch rolls back only a
                    // transaction this method opened.
                    bTransacInterna = true;


                    //---------------------------------------------
                    //Equipamentos
                    //---------------------------------------------
                    strResult = "";
                    if (Conv.FBool(EngineERP.BSO.Equipamentos.CriacaoExercicios.ValidaOperacoesBase(intYearOld, intYearNew, ref strResult)))
                    {
                        // Cleared before execution because strResult is passed by ref and would
                        // still hold the validation text.
                        strResult = "";
                        if (!Conv.FBool(EngineERP.BSO.Equipamentos.CriacaoExercicios.ExecutaOperacoesBase(intYearOld, intYearNew, ref strResult)))
                        {
                            WExe = false;
                            strWarnMsgAll += strResult + Environment.NewLine;
                        }
                    }

                    //------------------------------------------------------
                    //Leitura percorrendo Operacoes para percorrer Entidades
                    //------------------------------------------------------
                    strSQL = "SELECT Modulo, Operacao, Descricao " + 
                             "FROM Operacoes " +
                             "WHERE (Modulo='EAP') " + Environment.NewLine;

                    if (strOpsList.Length > 0)
                    {
                        strSQL += "  AND (Operacao IN (£1£)) ".Replace("£1£", strOpsList) + Environment.NewLine;
                    }
                    strSQL += "ORDER BY OrdemExecucao " + Environment.NewLine;

                    foreach (System.Data.DataRow DRow in EngineERP.ExecuteQueryReturnDT(strSQL).Rows)
                    {

                        string strOperacao = Conv.FStr(DRow["Operacao"]);

                        //-----------------
                        //Validacao
                        //-----------------
                        strResult = "";
                        if (Conv.FBool(EngineERP.BSO.Equipamentos.CriacaoExercicios.ValidaOperacao(strOperacao, intYearOld, intYearNew, ref strResult)))
                        {
                            //-----------------
                            //Execucao
                            //-----------------
                            strResult = "";
                            if (!Conv.FBool(EngineERP.BSO.Equipamentos.CriacaoExercicios.ExecutaOperacao(strOperacao, intYearOld, intYearNew, ref strResult)))
                            {
                                WExe = false;
                                strWarnMsgAll += strResult + Environment.NewLine;
                            }
                        }
                    }

                    // Commits even when WExe is false, so the work of successful steps is kept
                    // alongside the failures reported in strWarnMsgAll.
                    EngineERP.CommitTransaction();
                    bTransacInterna = false;
                    return WExe;
                }
                catch
                {
                    if (bTransacInterna)
                    {
                        EngineERP.RollbackTransaction();
                    }
                    bTransacInterna = false;
                    throw;
                }

            }
            /// <summary>
            /// Uses the engine passed to the constructor.
            /// </summary>
            public bool Execute(List<string> lstOperations, int intYearOld, int intYearNew, ref string strWarnMsgAll)
            {
                return Execute(EngineERP, lstOperations, intYearOld, intYearNew, ref strWarnMsgAll);
            }

        }

    }
}
