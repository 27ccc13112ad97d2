/*
 * Adds suggested cash-flow lines for one base line of an accounting document, driven by three
 * database lookups. It runs only when the document's fiscal year has flow accounting enabled, the
 * base line's account starts with that year's flow-account prefix (if one is set), and the
 * document type has a nonzero flow calculation type. The 100% is then split evenly over the
 * document type's configured flows, and each share is passed to AddLineFluxo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SOLRITO.Utils.ErrorHandling;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
            /// <summary>
            /// Apenas nos documentos que estejam configurados dar entrada de linhas para os fluxos
            /// </summary>
            public void AddLinesFluxoSuggested(dynamic objBe, short intBaseLine)
            {
                try
                {
                    // Leaves quietly when the base line index is past the item count, e.g. 3 lines
                    // and intBaseLine 4.
                    if (objBe == null || objBe.LinhasGeral == null || Conv.FSho(objBe.LinhasGeral.NumItens) < intBaseLine)
                        return;
                    bool flag = false;
                    string sql1 = "SELECT PrefixoContasFluxo, CTBFluxos FROM ExerciciosCBL WHERE (Ano=@1@)";
                    string str1 = Sql.FormatSql(sql1, true, "@", false, Conv.FInt(objBe.Ano));
                    DataTable dataTable = EngineERP.ExecuteQueryReturnDT(str1);
                    string str2 = "";
                    // With no configuration row for the year, the flag stays false and nothing is
                    // added.
                    if (dataTable.Rows.Count > 0)
                    {
                        flag = Conv.FBool(dataTable.Rows[0]["CTBFluxos"]);
                        str2 = Conv.FStr(dataTable.Rows[0]["PrefixoContasFluxo"]);
                    }
                    dataTable = (DataTable)null;
                    if (!flag)
                        return;
                    dynamic objLinha = objBe.LinhasGeral.GetEdita(intBaseLine);
                    // An empty prefix lets any account through; otherwise the account must begin
                    // with it.
                    if (str2.Length > 0)
                    {
                        if (Strs.SubString((string)Conv.FStr(objLinha.Conta), 0, str2.Length) != str2)
                            return;
                    }
                    int num1 = 0;
                    string sql2 = "SELECT TipoCalculoFluxo FROM DocumentosCBL WHERE Documento=@1@";
                    string str3 = Sql.FormatSql(sql2, true, "@", false, Conv.FStr(objBe.Doc));
                    dataTable = EngineERP.ExecuteQueryReturnDT(str3);
                    if (dataTable.Rows.Count > 0)
                        num1 = Conv.FInt(dataTable.Rows[0]["TipoCalculoFluxo"]);
                    dataTable = (DataTable)null;
                    // A zero value or a missing document row means no flow lines are added.
                    if (num1 == 0)
                        return;
                    List<string> stringList = new List<string>();
                    // Flows are read in their configured Linha order, so lines are added in that
                    // order.
                    string sql3 = "SELECT Fluxo FROM DocumentosCblFluxos WHERE Documento=@1@ ORDER BY Linha";
                    string str4 = Sql.FormatSql(sql3, true, "@", false, Conv.FStr(objBe.Doc));
                    DataTable dataTable1 = EngineERP.ExecuteQueryReturnDT(str4);
                    foreach (DataRow row in dataTable1.Rows)
                    {
                        string str5 = Conv.FStr(row["Fluxo"]);
                        stringList.Add(str5);
                    }
                    dataTable1 = (DataTable)null;
                    if (stringList.Count == 0)
                        return;
                    // Each flow gets an equal share, e.g. 4 flows give 25 each.
                    double num2 = 100.0 / Conv.FDbl((object)stringList.Count);
                    foreach (string str6 in stringList)
                    {
                        AddLineFluxo(objBe, objLinha, str6, num2);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including one inside AddLineFluxo, is rethrown as a new
                    // exception carrying the add-line message together with ex.
                    throw Exceptions.BuildNewException(UserMsg.RES_ERR_ADDING_LINE_GL_DOC, ex);
                }
            }
        }
    }
}
