/*
 * Adds a cash-flow line to an accounting document line, but only when the document's fiscal year
 * has cash flows enabled in ExerciciosCBL. AddLineFluxo reads that flag, creates a flow object
 * through the ERP engine, and copies the line's ID, exchange rates, nature, entry type, currency
 * and description into it. It then scales the three amounts by a percentage and inserts the flow
 * into the line's LinhasFluxos collection.
 */
using System;
using System.Data;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        #region BE - Documento de Contabilidade
        /// <summary>
        /// Class with helpers related with BE - Documento de Contabilidade 
        /// </summary>
        public partial class CblDocAccounting
        {

            /// <summary>
            /// Função que Insere uma linha de Fluxos de Caixa  ligado a um documento de contabilidade
            /// </summary>
            /// <param name="objBe">Objeto Documento de Contabilidade</param>
            /// <param name="objBeLine">Objeto Linahas do documento Contabilidade</param>
            /// <param name="strAccountFlow">Fluxo de caixa</param>    
            /// <param name="dblPerc">Percentagem dos valores da linha</param>    
            public void AddLineFluxo(dynamic objBe, dynamic objBeLine, string strAccountFlow, double dblPerc = 100.00)
            {
                dynamic objBeLineFlow = null;

                try
                {
                    string strSql;
                    DataTable dtb;
                    // The fiscal year is taken from the document header, not from the line, so
                    // every line of one document checks the same flag.
                    int intYear = Conv.FInt(objBe.Ano);

                    strSql = "SELECT CTBFluxos FROM ExerciciosCBL WHERE (Ano=@1@) "; ;
                    strSql = Sql.FormatSql(strSql, true, "@", false, intYear);
                    dtb = EngineERP.ExecuteQueryReturnDT(strSql);

                    // A missing fiscal year row or a false CTBFluxos flag ends the call quietly:
                    // no flow line is added and no error is raised.
                    if (dtb.Rows.Count == 0)
                    {
                        return;
                    }
                    else if (Conv.FBool(dtb.Rows[0]["CTBFluxos"]) == false)
                    {
                        return;
                    }


                    objBeLineFlow = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEOlineFlow(), true, false);

                    objBeLineFlow.IDMovimento = objBeLine.ID;
                    objBeLineFlow.CambioBase = objBeLine.Cambio;
                    objBeLineFlow.CambioOrigem = objBeLine.CambioOrigem;
                    objBeLineFlow.CambioMAlternativo = objBeLine.CambioMAlt;
                    objBeLineFlow.Natureza = objBeLine.Natureza;
                    objBeLineFlow.Fluxo = strAccountFlow;
                    objBeLineFlow.TipoLancamento = objBeLine.TipoLancamento;
                    objBeLineFlow.Moeda = objBeLine.Moeda;
                    // Each amount is multiplied by dblPerc/100; for example, ValorOrigem 250 with
                    // dblPerc 40 gives 250 * 40 / 100 = 100, and the default of 100 copies the
                    // full value.
                    objBeLineFlow.ValorOrigem = (decimal)(objBeLine.ValorOrigem * (decimal)dblPerc / 100m);
                    objBeLineFlow.ValorBase = (decimal)(objBeLine.Valor * (decimal)dblPerc / 100m);
                    objBeLineFlow.ValorAlternativo = (decimal)(objBeLine.ValorAlt * (decimal)dblPerc / 100m);
                    objBeLineFlow.Descricao = objBeLine.Descricao;
                    objBeLine.LinhasFluxos.Insere(objBeLineFlow);

                }

                catch (Exception ex)
                {
                    // Any failure, including in the query, is rethrown with the
                    // RES_ERR_ADDING_LINE_GL_DOC message and the original exception passed along.
                    throw SOLRITO.Utils.ErrorHandling.Exceptions.BuildNewException(UserMsg.RES_ERR_ADDING_LINE_GL_DOC, ex);
                }
                finally
                {
                    objBeLineFlow = null;
                }
            }

        }
        #endregion
    }
}
