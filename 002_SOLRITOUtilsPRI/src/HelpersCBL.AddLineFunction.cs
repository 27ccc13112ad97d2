using System;
using System.Data;
using SOLRITO.Utils.ErrorHandling;
namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
            /// <summary>
            /// Appends one analytical-function line to objBe when its fiscal year has functions
            /// enabled. dblValueOriginal is required; zero exchange rates and zero base or
            /// alternative values are derived below.
            /// </summary>
            public void AddLineFunction(dynamic objBe, string strAccount, string strFunction, string strNature, double dblValueOriginal, double dblExchangeOriginal, double dblValueBase = 0, double dblValueAlt = 0, double dblExchangeBase = 0, double dblExchangeAlt = 0, double dblPercent = 100, string strDescription = "") //mandatory parameters
            {
                dynamic s;

                try
                {
                    //---------------------------------------------------------------------------------------
                    if (objBe == null) return;
                    // Returns silently only when all three amounts are zero, so a call with only a
                    // base or alternative amount still adds a line.
                    if ((dblValueOriginal == 0) && (dblValueBase == 0) && (dblValueAlt == 0)) return;

                    //---------------------------------------------------------------------------------------
                    int intEx = Conv.FInt(objBe.Ano);
                    //don't execute if annual functions not active
                    string strSql = "SELECT CTBFuncoes FROM ExerciciosCBL WHERE (Ano=@1@) ";
                    strSql = Sql.FormatSql(strSql, true, "@", false, intEx);
                    DataTable dt = EngineERP.ExecuteQueryReturnDT(strSql);
                    // A missing fiscal-year row and a false CTBFuncoes flag both return without
                    // error and add nothing.
                    if (dt.Rows.Count == 0) return;
                    if (!Conv.FBool(dt.Rows[0]["CTBFuncoes"])) return;

                    DateTime dtData = Conv.FDate(objBe.DataDoc);
                    string strMB = Conv.FStr(EngineERP.BSO.Contexto.MoedaBase);
                    string strMA = Conv.FStr(EngineERP.BSO.Contexto.MoedaAlternativa);
                    int intDecBase = Conv.FInt(EngineERP.BSO.Contexto.MBaseDecArredonda);
                    int intDecAlt = Conv.FInt(EngineERP.BSO.Contexto.MAltDecArredonda);

                    //set round decimal counter to correct currency decimal counter
                    string strMoeda = Conv.FStr(objBe.Moeda);
                    // For a currency that is neither base nor alternative, decimals come from
                    // Moedas, and an unknown currency rounds to 0 decimals.
                    int intDec = 0;
                    //check if is to convert to base / alternative
                    if (strMoeda == strMB) intDec = intDecBase;
                    else if (strMoeda == strMA) intDec = intDecAlt;
                    else
                    {
                        strSql = "SELECT DecArredonda FROM Moedas WHERE (Moeda=@1@) ";
                        strSql = Sql.FormatSql(strSql, true, "@", false, strMoeda);
                        dt = EngineERP.ExecuteQueryReturnDT(strSql);
                        if (dt.Rows.Count > 0) intDec = Conv.FInt(dt.Rows[0]["DecArredonda"]);
                        else intDec = 0;
                    }

                    // A zero rate means the rate for this currency is read for the document date.
                    if (dblExchangeOriginal == 0) dblExchangeOriginal = EngineERP.EngineTAB.Currency.GetExchangeRate(strMoeda, dtData, true);

                    //add new line
                    s = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEOlineFunction(), true, false);

                    //ID
                    s.ID = EngineERP.BSO.DSO.Plat.FuncoesGlobais.CriaGuid(true);
                    //Type
                    s.TipoLancamento = objBe.TipoLancamento;
                    s.TipoLinha = "C";
                    //Function Name
                    s.Funcao = strFunction;
                    //account
                    s.ContaOrigem = strAccount;
                    //Nature
                    s.Natureza = strNature;
                    //---------------------------
                    //ORIGINAL INFORMATION IN CURRENCY OF DOCUMENT
                    //Currency
                    s.Moeda = objBe.Moeda;
                    //value
                    s.ValorOrigem = (decimal)dblValueOriginal;
                    //exchange
                    s.CambioOrigem = dblExchangeOriginal;
                    //round
                    s.ValorOrigem = Math.Round(s.ValorOrigem, intDec);
                    //---------------------------
                    //Default setting that underpins the cases of false amounts of base or alternative sent as parameter 
                    if (dblExchangeBase == 0)
                    {
                        // When the document is in the base currency, the original rate is reused
                        // so that the base value converts back to the same amount.
                        if (strMoeda == strMB) dblExchangeBase = dblExchangeOriginal; //document is in the BASE Currency
                        else dblExchangeBase = EngineERP.EngineTAB.Currency.GetExchangeRate(strMB, dtData, true); //convert to BASE
                    }
                    if (dblExchangeAlt == 0)
                    {
                        if (strMoeda == strMA) dblExchangeAlt = dblExchangeOriginal; //document is in the ALTERNATIVE Currency
                        else dblExchangeAlt = EngineERP.EngineTAB.Currency.GetExchangeRate(strMA, dtData, true); //convert to ALTERNATIVE
                    }
                    //---------------------------
                    //Exchange of BASE and ALTERNATIVE currencies
                    s.Cambio = dblExchangeBase;
                    // The base and alternative values below are ValorOrigem / CambioOrigem *
                    // target rate. For example, 100 at origin rate 2 with base rate 1 gives a base
                    // value of 50. The rounded ValorOrigem is used here, so origin rounding feeds
                    // both conversions. A value passed in explicitly is kept as given, apart from
                    // rounding.
                    s.CambioMAlt = dblExchangeAlt;
                    //---------------------------
                    //INFORMATION IN BASE CURRENCY
                    if (dblValueBase != 0)
                    {
                        //Value   
                        s.Valor = (decimal)dblValueBase;
                    }
                    else
                    {
                        //Calcule value in currency of document to Base currency
                        s.Valor = (decimal)(Conv.FDec(s.ValorOrigem) / Conv.FDec(s.CambioOrigem) * Conv.FDec(s.Cambio));
                    }
                    //round
                    s.Valor = Math.Round(s.Valor, intDecBase);
                    //---------------------------
                    //INFORMATION IN ALTERNATIVE CURRENCY
                    if (dblValueAlt != 0)
                    {
                        //Value
                        s.ValorAlt = (decimal)dblValueAlt;
                    }
                    else
                    {
                        //Calcule value in currency of document to Alt currency
                        s.ValorAlt = (decimal)(Conv.FDec(s.ValorOrigem) / Conv.FDec(s.CambioOrigem) * Conv.FDec(s.CambioMAlt));
                    }
                    //round
                    s.ValorAlt = Math.Round(s.ValorAlt, intDecAlt);

                    //---------------------------
                    //TipoAfectacao - which currency values the line affects
                    if (Conv.FDbl(s.Valor) != 0)
                    {
                        // 0 means both base and alternative values are nonzero, and 1 means only
                        // the base value is nonzero. 2 is used whenever the base value is zero,
                        // whatever the alternative value is.
                        if (Conv.FDbl(s.ValorAlt) != 0)
                            s.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(0);
                        else
                            s.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(1);
                    }
                    else s.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(2);
                    //percentage
                    s.Percentagem = dblPercent;
                    //description
                    s.Descricao = Strs.SubString(strDescription, 0, 50);
                    //batch 
                    s.Lote = objBe.LinhasGeral.NumItens;

                    //---------------------
                    //Add line to the functions
                    objBe.LinhasFuncoes.Insere(s);
                }
                catch (Exception ex)
                {
                    // Every failure is rethrown wrapped in the add-line message. The insert is the
                    // last step, so when an earlier step fails, no line is appended.
                    throw Exceptions.BuildNewException(UserMsg.RES_ERR_ADDING_LINE_FUNCTION_GL_DOC, ex);
                }
                finally
                {
                    s = null;
                }
            }


        }
    }
}
