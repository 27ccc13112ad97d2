/*
 * Adds an analytic accounting line to a general-ledger document, but only when the document's
 * fiscal year has analytics enabled. It copies the account and batch of an existing source line
 * onto the new line, which it marks as an analytic reflection.
 */
using System;
using System.Data;
using SOLRITO.Utils.ErrorHandling;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        #region CblDocAccounting

        public partial class CblDocAccounting
        {
            #region CblDocAccounting Function(s)

            /// <summary>
            /// Allows to add Analytics to a Document to the next accounting line (Linha)
            /// </summary>
            public void AddLineAnalitica(dynamic objBe, string strAccountAnalitica, short intN, string strNature, double dblValueOriginal, double dblExchangeOriginal)
            {
                // Returns silently when there is no document or line collection, or when intN is
                // past the last line; with 3 lines, intN = 4 adds nothing.
                if (objBe == null || objBe.LinhasGeral == null || intN > Conv.FSho(objBe.LinhasGeral.NumItens))
                    return;

                try
                {
                    // Get ContaOrigem and Lote of the source line
                    string strContaOrigem = Conv.FStr(objBe.LinhasGeral.GetEdita(intN).Conta);
                    // Source values are read before any line is added.
                    short shtLote = Conv.FSho(objBe.LinhasGeral.GetEdita(intN).Lote);
                    int intAno = Conv.FInt(objBe.Ano);

                    // Get CTBAnalitica for CblExercicio
                    string strSql = "SELECT CTBAnalitica FROM ExerciciosCBL WHERE (Ano=@1@) ";
                    strSql = Sql.FormatSql(strSql, true, "@", false, new object[] { intAno });
                    DataTable dtExercicios = EngineERP.ExecuteQueryReturnDT(strSql);
                    // A missing fiscal-year row or a false CTBAnalitica flag also ends without
                    // adding a line.
                    if (dtExercicios.Rows.Count == 0)
                        return;

                    if (!Conv.FBool(dtExercicios.Rows[0]["CTBAnalitica"]))
                        return;

                    // Add manually analytics accounting line
                    this.AddLine(objBe, strAccountAnalitica, strNature, dblValueOriginal, dblExchangeOriginal);
                    // Every edit below targets item NumItens, read after AddLine, which this
                    // method treats as the line just added.
                    objBe.LinhasGeral.GetEdita(objBe.LinhasGeral.NumItens).TipoLinha = "A";

                    // Copy Lote
                    objBe.LinhasGeral.GetEdita(objBe.LinhasGeral.NumItens).Lote = shtLote;

                    // Copy ContaOrigem
                    objBe.LinhasGeral.GetEdita(objBe.LinhasGeral.NumItens).ContaOrigem = strContaOrigem;

                    objBe.LinhasGeral.GetEdita(objBe.LinhasGeral.NumItens).ReflexaoAnalitica = true;
                }
                catch (Exception ex)
                {
                    // Any failure, including the fiscal-year query, is rethrown through
                    // BuildNewException with the add-line error message.
                    throw Exceptions.BuildNewException(UserMsg.RES_ERR_ADDING_LINE_GL_DOC, ex);
                }
            }

            #endregion CblDocAccounting Function(s)
        }

        #endregion CblDocAccounting
    }
}
