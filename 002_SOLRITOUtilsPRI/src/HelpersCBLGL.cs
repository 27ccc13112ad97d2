using System;
using System.Dynamic;
using System.Data;
using System.Data.SqlClient;

using SOLRITO.Utils.ErrorHandling;
using static SOLRITO.Utils.Misc;


namespace SOLRITO.Utils.PRI
{
    // LIB com rotinas para exportação da contabilidade GL
    public partial class HelpersCBL
    {
        // funcoes auxiliares para construcao do documento contabilistico GL
        // --------------------------------------------------------------------------------------------------------------------------------
        public partial class CblDocAccounting
        {
            // --------------------------------------------------------------------------------------------------------------------------------
            // Adiciona fluxo contabilistico a uma objBeConta instanciada onde cada fluxo codifica toda a informacao de imputacao
            // multidimensional ao documento contabilistico.
            //
            // objBe - Classe de interface da imputacao de GL
            // objBeLine - Linha da imputacao GL
            // strAccountFlow - string com a codificacao dos varios fluxos de contabilizacao no formato:
            //  <IdxFluxo>FIELD-VALUE:<IdxFluxo + 1>FIELD-VALUE:...
            //
            //  Exemplo: 1MOVEMENTCATEGORY=12:3OPERATIONS=09:4MANAGERSECTION=PRIMAVERA
            //           1-2:3-09:4-PRIMAVERA
            //
            //
            // --------------------------------------------------------------------------------------------------------------------------------
            public void AddLineFluxo(dynamic objBe, dynamic objBeLine, string strAccountFlow, double dblValorOriginal,
            double dblValorBase, double dblValorAlt)
            {
                string strSql;
                DataTable dtbResults;

                dynamic objBeFluxo = null;

                try
                {
                    // verificar se ano tem configurados fluxos CBL
                    int intAno = Conv.FInt(objBe.Ano);
                    strSql = "SELECT CTBFluxos FROM ExerciciosCBL WHERE (Ano=@1@) ";
                    strSql = Sql.FormatSql(strSql, true, "@", false, intAno);

                    dtbResults = EngineERP.ExecuteQueryReturnDT(strSql);
                    // No row for the fiscal year means no flow configuration exists, so the line
                    // is left without a flow entry and no error is raised.
                    if (dtbResults.Rows.Count == 0)
                        return;

                    // se nao tem fluxos ativo esta feature
                    if (!Conv.FBool(dtbResults.Rows[0]["CTBFluxos"]))
                        return;

                    objBeFluxo = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEOlineFlow(), true, false);

                    // The flow is tied to the line through the line ID, so the line must already
                    // have its ID set before this call.
                    objBeFluxo.IDMovimento = objBeLine.ID;
                    objBeFluxo.CambioBase = objBeLine.Cambio;
                    objBeFluxo.CambioOrigem = objBeLine.CambioOrigem;
                    objBeFluxo.CambioMAlternativo = objBeLine.CambioMAlt;
                    objBeFluxo.Natureza = objBeLine.Natureza;
                    // The encoded flow string is stored as received, without parsing or
                    // validation.
                    objBeFluxo.Fluxo = strAccountFlow;
                    objBeFluxo.TipoLancamento = objBeLine.TipoLancamento;
                    objBeFluxo.Moeda = objBeLine.Moeda;
                    // The amounts come in as double but are stored as decimal; a double outside
                    // the decimal range throws OverflowException here, which the catch below wraps
                    // like any other failure.
                    objBeFluxo.ValorOrigem = (decimal)dblValorOriginal;
                    objBeFluxo.ValorBase = (decimal)dblValorBase;
                    objBeFluxo.ValorAlternativo = (decimal)dblValorAlt;
                    objBeFluxo.Descricao = objBeLine.Descricao;
                    objBeLine.LinhasFluxos.Insere(objBeFluxo);
                }
                catch (Exception exn)
                {
                    // Every failure, including a failed query or a missing property on the dynamic
                    // line objects, surfaces as the same add-line error with the original
                    // exception kept as inner.
                    throw ErrorHandling.Exceptions.BuildNewException(UserMsg.RES_ERR_ADDING_LINE_GL_DOC, exn);
                }
                finally
                {
                    objBeFluxo = null;
                }
            } // public void AddLineFluxo
        } // public class CblDocAccounting

    } // public partial class HelpersCBL

} // namespace SLIM.Utils.PRI
