/*
 * Builds one general-ledger line for a dynamic accounting-document object and appends it to that
 * document's LinhasGeral collection. AddLine reads rounding and currency settings from the engine
 * context, then runs SQL lookups for the account plan, the document type, exchange rates, entity
 * fiscal data, the VAT class, recapitulative prefixes and fiscal-year treasury settings. It fills
 * the late-bound line object field by field. Caller-supplied optional values override the account
 * defaults when they are non-empty, and zero amounts or rates mean the value is derived. Insertion
 * is the last step, so a line is added only when every earlier step succeeds.
 */
using SOLRITO.Utils.ErrorHandling;
using System;
using System.Data;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        #region CblDoc

        public partial class CblDocAccounting
        {
            #region Functions
            // linha GL
            public void AddLine(dynamic objBe, string strAccount, string strNature,
                                 double dblValueOriginal, double dblExchangeOriginal,
                                 double dblValueBase = 0, double dblValueAlt = 0, 
                                 double dblExchangeBase = 0, double dblExchangeAlt = 0,
                                 string strClassVAT = "", string strClassStamp = "", 
                                 string strDescription = "", string strTreasuryItem = "",
                                 string strEntityType = "", string strEntity = "",
                                 string strPayTerms = "", DateTime? datDueDate = default,
                                 string strAccountFlow = "", string strPayMode = "")
            {
                // Declared outside the try so that the finally block can clear the reference on
                // both the success path and the exception path.
                dynamic objGLL = null;

                try
                {
                    // A null document, a line whose three amounts are all exactly zero, or an
                    // account that is empty after Conv.FStr returns quietly, without adding a line
                    // or throwing.
                    if (objBe == null)
                        return;

                    // All three amounts must be zero to skip; an original value of 0 with a base
                    // value of 10 still builds a line.
                    if (dblValueOriginal == 0 && dblValueBase == 0 && dblValueAlt == 0)
                        return;

                    strAccount = Conv.FStr(strAccount);
                    if (strAccount.Length == 0)
                        return;

                    DateTime datDataDoc = Conv.FDate(objBe.DataDoc);
                    string strCurrencyBase = Conv.FStr(EngineERP.BSO.Contexto.MoedaBase);
                    string strCurrencyAlt = Conv.FStr(EngineERP.BSO.Contexto.MoedaAlternativa);
                    int intDecArredondaBase = Conv.FInt(EngineERP.BSO.Contexto.MBaseDecArredonda);
                    int intDecArredondaAlt = Conv.FInt(EngineERP.BSO.Contexto.MAltDecArredonda);
                    string strCurrencyBillingRegion = Conv.FStr(objBe.Moeda);

                    // intAdd is the number of decimals for rounding the original value in the
                    // document currency. It takes the base-currency decimals or the
                    // alternate-currency decimals when the document currency matches one of them,
                    // and otherwise the DecArredonda value from Moedas. With no Moedas row it
                    // stays 0, so 12.34 would be stored as 12.
                    int intAdd = 0;
                    if (strCurrencyBillingRegion == strCurrencyBase)
                        intAdd = intDecArredondaBase;
                    else if (strCurrencyBillingRegion == strCurrencyAlt)
                        intAdd = intDecArredondaAlt;
                    else
                    {
                        var sqlA = "SELECT DecArredonda FROM Moedas WHERE (Moeda=@1@) ";
                        sqlA = Sql.FormatSql(sqlA, true, "@", false, strCurrencyBillingRegion);

                        DataTable rsA = EngineERP.ExecuteQueryReturnDT(sqlA);
                        if (rsA.Rows.Count > 0)
                            intAdd = Conv.FInt(rsA.Rows[0]["DecArredonda"]);
                        else
                            intAdd = 0;
                    }

                    // vai buscar as caracterísiticas do plano
                    var sqlB = "SELECT ClasseIVA, ClasseSelo, ItemTesouraria, TipoEntidade, Entidade, PodeAlterarEntidade"
                                + " FROM PlanoContas"
                                + " WHERE (Ano=@1@) AND (Conta=@2@)";
                    // The account is looked up in the plan for the document's year, Ano.
                    // blnMovement records whether the account exists there and later gates the VAT
                    // and stamp assignment. When no row is found, every default stays empty and
                    // blnCanChangeEntity stays true.
                    sqlB = Sql.FormatSql(sqlB, true, "@", false, objBe.Ano, strAccount);
                    DataTable rstB = EngineERP.ExecuteQueryReturnDT(sqlB);
                    bool blnMovement = rstB.Rows.Count > 0;
                    string strClassIVA = "";
                    string strClassSelo = "";
                    string strItemTesouraria = "";
                    string strTEntity = "";
                    string strEnt = "";
                    var blnCanChangeEntity = true;
                    if (blnMovement)
                    {
                        strClassIVA = Conv.FStr(rstB.Rows[0]["ClasseIVA"]);
                        strClassSelo = Conv.FStr(rstB.Rows[0]["ClasseSelo"]);
                        strItemTesouraria = Conv.FStr(rstB.Rows[0]["ItemTesouraria"]);
                        strTEntity = Conv.FStr(rstB.Rows[0]["TipoEntidade"]);
                        strEnt = Conv.FStr(rstB.Rows[0]["Entidade"]);
                        blnCanChangeEntity = Conv.FBool(rstB.Rows[0]["PodeAlterarEntidade"]);
                    }
                    rstB = null;

                    // Dados do tipo de documento
                    var blnRecap = false;
                    // Only RecolhaTerc values 1, 2 or 3 later enable the third-party fields. If
                    // the document type has no row, both blnRecap and this value keep their false
                    // and 0 defaults.
                    var intRecolhaTercDoc = 0;
                    var sqlC = "SELECT Recapitulativos, RecolhaTerc FROM DocumentosCBL WHERE (Documento=@1@)";
                    sqlC = Sql.FormatSql(sqlC, true, "@", false, Conv.FStr(objBe.Doc));

                    DataTable rstC = EngineERP.ExecuteQueryReturnDT(sqlC);
                    if (rstC.Rows.Count > 0)
                    {
                        blnRecap = Conv.FBool(rstC.Rows[0]["Recapitulativos"]);
                        intRecolhaTercDoc = Conv.FInt(rstC.Rows[0]["RecolhaTerc"]);
                    }
                    rstC = null;

                    // vai buscar o cambio a data do documento
                    if (dblExchangeOriginal == 0)
                        dblExchangeOriginal = EngineERP.EngineTAB.Currency.GetExchangeRate(strCurrencyBillingRegion, datDataDoc, true);

                    // At this point dblExchangeOriginal holds either the caller's rate or, when 0
                    // was passed, the rate of the document currency on the document date. The line
                    // is late-bound, so a wrong member name fails only at run time and ends in the
                    // catch.
                    objGLL = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEOlineGL(), true, false);

                    // Each line gets a fresh GUID. TipoLinha is fixed to "F", so the VAT block
                    // below, which checks for "F", is entered whenever the account exists.
                    objGLL.ID = EngineERP.BSO.DSO.Plat.FuncoesGlobais.CriaGuid(true);
                    objGLL.TipoLancamento = objBe.TipoLancamento;
                    objGLL.TipoLinha = "F";
                    objGLL.ContaOrigem = "";
                    objGLL.Conta = strAccount;
                    objGLL.Natureza = strNature;
                    objGLL.Moeda = objBe.Moeda;
                    // The rounding to intAdd decimals is applied after assignment, to the decimal
                    // already stored on the line. Casting a double outside decimal range throws,
                    // and the catch wraps that exception.
                    objGLL.ValorOrigem = (decimal)dblValueOriginal;
                    objGLL.CambioOrigem = dblExchangeOriginal;
                    objGLL.ValorOrigem = System.Math.Round(objGLL.ValorOrigem, intAdd);

                    // When the caller passes no base rate, the original rate is reused if the
                    // document is already in the base currency; otherwise the base currency's rate
                    // on the document date is fetched.
                    if (dblExchangeBase == 0)
                    {
                        if (strCurrencyBillingRegion == strCurrencyBase)
                            dblExchangeBase = dblExchangeOriginal;
                        else
                            dblExchangeBase = EngineERP.EngineTAB.Currency.GetExchangeRate(strCurrencyBase, datDataDoc, true);
                    }

                    // The alternate-currency rate follows the same rule as the base rate, reusing
                    // the original rate only when the document currency is the alternate currency.
                    if (dblExchangeAlt == 0)
                    {
                        if (strCurrencyBillingRegion == strCurrencyAlt)
                            dblExchangeAlt = dblExchangeOriginal;
                        else
                            dblExchangeAlt = EngineERP.EngineTAB.Currency.GetExchangeRate(strCurrencyAlt, datDataDoc, true);
                    }

                    objGLL.Cambio = dblExchangeBase;
                    objGLL.CambioMAlt = dblExchangeAlt;

                    // A non-zero caller value wins. Otherwise the base value is ValorOrigem /
                    // CambioOrigem * Cambio, rounded to the base decimals; for example, 100 / 2 *
                    // 1 gives 50.00. A CambioOrigem of 0 makes the decimal division throw, and the
                    // catch wraps that exception.
                    if (dblValueBase != 0)
                        objGLL.Valor = (decimal)dblValueBase;
                    else
                        objGLL.Valor = (decimal)(objGLL.ValorOrigem / (decimal)objGLL.CambioOrigem * (decimal)objGLL.Cambio);
                    objGLL.Valor = (decimal)System.Math.Round(objGLL.Valor, intDecArredondaBase);

                    // The alternate value is derived the same way but with CambioMAlt: 100 / 2 * 4
                    // gives 200, rounded to the alternate decimals.
                    if (dblValueAlt != 0)
                        objGLL.ValorAlt = (decimal)dblValueAlt;
                    else
                        objGLL.ValorAlt = (decimal)(objGLL.ValorOrigem / (decimal)objGLL.CambioOrigem * (decimal)objGLL.CambioMAlt);
                    objGLL.ValorAlt = System.Math.Round(objGLL.ValorAlt, intDecArredondaAlt);

                    // The TipoAfectacao code is 0 when both base and alternate values are non-zero
                    // and 1 when only the base value is non-zero. It is 2 whenever the base value
                    // is zero, whatever the alternate value is.
                    if (objGLL.Valor != 0)
                    {
                        if (objGLL.ValorAlt != 0)
                            objGLL.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(0);
                        else
                            objGLL.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(1);
                    }
                    else
                        objGLL.TipoAfectacao = Convert_ENUMTipoAfectacaoLancamentos(2);

                    // The collection period comes from the document date; a month (1–12) always
                    // fits the byte cast.
                    objGLL.AnoRecolha = objBe.DataDoc.Year;
                    objGLL.MesRecolha = (byte)objBe.DataDoc.Month;

                    // coloca campos analiticos
                    if (blnCanChangeEntity == false)
                    {
                        // If the account forbids changing the entity and defines a default type or
                        // entity, the caller's values are replaced by the account's pair.
                        if (strTEntity.Length > 0 || strEnt.Length > 0)
                        {
                            strEntityType = strTEntity;
                            strEntity = strEnt;
                        }
                    }

                    // If the caller left either part empty, both parts are replaced by the
                    // account's pair, so a half-given entity is never kept. For example, type "C"
                    // with an empty entity takes the account defaults, which may themselves be
                    // empty.
                    if (strEntity.Length == 0 || strEntityType.Length == 0)
                    {
                        strEntityType = strTEntity;
                        strEntity = strEnt;
                    }

                    // The type is cut to 1 character and the code to 12 before they are stored and
                    // used as lookup keys.
                    strEntityType = Strs.SubString(strEntityType, 0, 1);
                    strEntity = Strs.SubString(strEntity, 0, 12);

                    objGLL.TipoEntidade = strEntityType;
                    objGLL.Entidade = strEntity;

                    // Nos casos em que a conta se foca numa entidade, devemos indicar que tambem temos o NIF e o Pais da entidade
                    string strKY_FISCALTin = "";
                    // The fiscal fields stay empty unless both entity parts are present and
                    // V_Entidades has a matching row. The country code is also copied into
                    // Prefixo.
                    string strKY_FISCALCountry = "";
                    string strKY_FISCALName = "";

                    // Nem sempre estes valores estão corretos...então, procuramos noutro lado e validamos
                    if (strEntityType.Length > 0 && strEntity.Length > 0)
                    {
                        var sqlD = "SELECT NomeFiscal, Pais, NumContrib FROM V_Entidades WHERE (TipoEntidade=@1@) AND (Entidade=@2@)";
                        sqlD = Sql.FormatSql(sqlD, true, "@", false, strEntityType, strEntity);

                        DataTable rstD = EngineERP.ExecuteQueryReturnDT(sqlD);
                        if (rstD.Rows.Count > 0)
                        {
                            strKY_FISCALCountry = Conv.FStr(rstD.Rows[0]["Pais"]);
                            strKY_FISCALTin = Conv.FStr(rstD.Rows[0]["NumContrib"]);
                            strKY_FISCALName = Conv.FStr(rstD.Rows[0]["NomeFiscal"]);
                        }

                        rstD = null;
                    }

                    objGLL.EntidadeNIF = strKY_FISCALTin;
                    objGLL.EntidadePais = strKY_FISCALCountry;
                    objGLL.EntidadeNomeFiscal = strKY_FISCALName;
                    objGLL.Prefixo = strKY_FISCALCountry;

                    // iva só é preenchido nas linhas de 'movimentos normais'
                    if (Conv.FStr(objGLL.TipoLinha) == "F")
                    {
                        // A non-empty caller VAT class wins over the account's ClasseIVA. The VAT
                        // and stamp fields are only set for accounts found in the plan.
                        if (blnMovement)
                        {
                            if (strClassVAT.Length > 0)
                                objGLL.Iva = strClassVAT;
                            else
                                objGLL.Iva = strClassIVA;

                            // 28.09.2017: não estava a calcular a percentagem n dedutivel
                            //             na criação explicita de linhas (exemplo de aquisições)
                            if (Conv.FStr(objGLL.Iva).Length > 0)
                            {
                                // The VAT class row for the year supplies the non-deductible
                                // percentage, stored as a float, and the reflection class stored
                                // in IvaAutoLiquidacao.
                                var sqlE = "SELECT PercNDedutivel, ReflexaoClasseIva, TipoOperacao, RecolhaTerc FROM PlanoIVA WHERE (Ano=@1@) AND (IVA=@2@)";
                                sqlE = Sql.FormatSql(sqlE, true, "@", false, objBe.Ano, objGLL.Iva);

                                DataTable rstE = EngineERP.ExecuteQueryReturnDT(sqlE);
                                if (rstE.Rows.Count > 0)
                                {
                                    double dblTaxableVAT = Conv.FDbl(rstE.Rows[0]["PercNDedutivel"]);
                                    string strClasseIvaType = Conv.FStr(rstE.Rows[0]["ReflexaoClasseIva"]);
                                    objGLL.PercNDedutivel = (float)dblTaxableVAT;
                                    objGLL.IvaAutoLiquidacao = strClasseIvaType;

                                    // The third-party fields are filled only when the document
                                    // type's RecolhaTerc is 1, 2 or 3 and the VAT class also has
                                    // RecolhaTerc set. They copy the line's own entity and fiscal
                                    // data, and TipoOperacao is stored both as a byte and as its
                                    // string form.
                                    if (intRecolhaTercDoc == 1 || intRecolhaTercDoc == 2 || intRecolhaTercDoc == 3)
                                    {
                                        if (Conv.FBool(rstE.Rows[0]["RecolhaTerc"]) == true)
                                        {
                                            byte bytTipoOperacao = Conv.FByt(rstE.Rows[0]["TipoOperacao"]);
                                            objGLL.TipoOperacao = bytTipoOperacao;
                                            objGLL.TipoOperacaoEx = Convert.ToString(bytTipoOperacao);
                                            objGLL.RecolhaTerc = intRecolhaTercDoc;
                                            objGLL.TipoTerceiro = strEntityType;
                                            objGLL.Terceiro = strEntity;
                                            objGLL.TerceiroNIF = strKY_FISCALTin;
                                            objGLL.TerceiroPais = strKY_FISCALCountry;
                                            objGLL.TerceiroNomeFiscal = strKY_FISCALName;
                                        }
                                    }
                                }
                                rstE = null;
                            }

                            // The stamp class follows the same override rule as the VAT class: the
                            // caller's value is used when it is non-empty.
                            if (strClassStamp.Length > 0)
                                objGLL.Selo = strClassStamp;
                            else
                                objGLL.Selo = strClassSelo;
                        }
                    }

                    // The description is cut to 50 characters. Lote and Linha both become the
                    // current item count plus one, so with 3 existing lines this line gets 4,
                    // matching its position once appended.
                    objGLL.Descricao = Strs.SubString(strDescription, 0, 50);
                    objGLL.Lote = objBe.LinhasGeral.NumItens + 1;
                    objGLL.Linha = objBe.LinhasGeral.NumItens + 1;

                    // A non-empty caller treasury item overrides the account's ItemTesouraria.
                    if (strTreasuryItem.Length > 0)
                        objGLL.ItemTesouraria = strTreasuryItem;
                    else
                        objGLL.ItemTesouraria = strItemTesouraria;

                    // Se acha recapitulativa, vai verificar
                    if (blnRecap == true)
                    {
                        // Verifica se é reacapitulativo pelo prefixo
                        if (strEntityType.Length > 0)
                        {
                            // For the listed entity types, the account counts as recapitulative
                            // when PrefixosRecapitulativos has a prefix for that year and type
                            // that starts the account code. ToUpper is used only for the switch,
                            // and any other type skips the query.
                            var strRecap = "";
                            switch (strEntityType.ToUpper())
                            {
                                case "C":
                                case "F": 
                                case "O":
                                case "I":
                                case "A":
                                case "L":
                                case "T":
                                case "G":
                                case "R":
                                case "D": 
                                    strRecap = "SELECT Prefixo FROM PrefixosRecapitulativos WHERE (Ano=@1@) AND (TipoEntidade=@2@) AND (@3@ LIKE (Prefixo + '%')) ";
                                    strRecap = Sql.FormatSql(strRecap, true, "@", false, objBe.Ano, strEntityType, strAccount);
                                    break;
                                default:
                                    strRecap = ""; 
                                    break;
                            }

                            if (strRecap.Length > 0)
                            {
                                DataTable rstR = EngineERP.ExecuteQueryReturnDT(strRecap);
                                objGLL.Recapitulativo = (rstR.Rows.Count > 0);
                                rstR = null;
                            }
                        }

                        // Verifica se duas contas de clientes/fornecedores no exericio
                        if (Conv.FBool(objGLL.Recapitulativo) == false)
                        {
                            // If the line is not already marked, the fiscal year's five ContaRecap
                            // columns serve as account prefixes, and UNION drops duplicate values.
                            // Empty values are skipped; for example, a prefix "21" marks account
                            // "2111".
                            var sqlF = "SELECT ContaRecap01 FROM ExerciciosCBL WHERE (Ano=@1@) "
                                        + System.Environment.NewLine
                                        + "UNION " + System.Environment.NewLine
                                        + "SELECT ContaRecap02 FROM ExerciciosCBL WHERE (Ano=@1@) "
                                        + System.Environment.NewLine
                                        + "UNION "
                                        + System.Environment.NewLine
                                        + "SELECT ContaRecap03 FROM ExerciciosCBL WHERE (Ano=@1@) "
                                        + System.Environment.NewLine
                                        + "UNION " + System.Environment.NewLine
                                        + "SELECT ContaRecap04 FROM ExerciciosCBL WHERE (Ano=@1@) "
                                        + System.Environment.NewLine
                                        + "UNION " + System.Environment.NewLine
                                        + "SELECT ContaRecap05 FROM ExerciciosCBL WHERE (Ano=@1@) " + System.Environment.NewLine;
                            sqlF = Sql.FormatSql(sqlF, true, "@", false, objBe.Ano);

                            DataTable rstF = EngineERP.ExecuteQueryReturnDT(sqlF);
                            foreach (DataRow rwF in rstF.Rows)
                            {
                                string strPrefRecap = Conv.FStr(rwF[0]);
                                if (strPrefRecap.Length > 0
                                    && Strs.SubString(strAccount, 0, strPrefRecap.Length) == strPrefRecap)
                                {
                                        objGLL.Recapitulativo = true;
                                }
                            }
                            rstF = null;
                        }
                    }

                    // Vê se a conta em questão recolhe fluxos de caixa
                    strAccountFlow = Conv.FStr(strAccountFlow);
                    if (strAccountFlow.Length > 0)
                    {
                        // The cash-flow data is added through AddLineFluxo while the line is still
                        // unsaved, before it is inserted.
                        this.AddLineFluxo(objBe, objGLL, strAccountFlow);
                    }

                    // Verifica se o lancamento tem recolha de caixa
                    strPayMode = Conv.FStr(strPayMode);
                    // The payment mode is stored only when the fiscal year handles treasury and
                    // the account starts with the flow-account prefix. Rows[0] is read without a
                    // count check, so a year with no ExerciciosCBL row throws, and the catch wraps
                    // it.
                    if (strPayMode.Length > 0)
                    {
                        var sqlS = "SELECT TrataTesouraria, PrefixoContasFluxo FROM ExerciciosCBL WHERE (Ano=@1@)";
                        sqlS = Sql.FormatSql(sqlS, true, "@", false, objBe.Ano);

                        DataTable rstS = EngineERP.ExecuteQueryReturnDT(sqlS);
                        bool blnTrataFlu = Conv.FBool(rstS.Rows[0]["TrataTesouraria"]);
                        string strPrefContaFluxo = Conv.FStr(rstS.Rows[0]["PrefixoContasFluxo"]);
                        rstS = null;

                        if (blnTrataFlu && strPrefContaFluxo.Length > 0 && Strs.SubString(strAccount, 0, strPrefContaFluxo.Length) == strPrefContaFluxo)
                            objGLL.ModoPag = strPayMode;
                    }

                    // CondsPagamento
                    strPayTerms = Conv.FStr(strPayTerms);
                    // The due date is either the caller's date or one calculated from the document
                    // date and the payment terms. Without payment terms, neither field is set and
                    // datDueDate is ignored.
                    if (strPayTerms.Length > 0)
                    {
                        objGLL.CondPag = strPayTerms;

                        if (datDueDate.HasValue)
                            objGLL.DataVencCCT = datDueDate.Value;
                        else
                            objGLL.DataVencCCT = EngineERP.BSO.Base.CondsPagamento.CalculaDataVencimento(datDataDoc, strPayTerms);
                    }

                    // The line is inserted only after every lookup and assignment above has
                    // succeeded, so a failure leaves the document's lines unchanged.
                    objBe.LinhasGeral.Insere(objGLL);
                }
                catch (Exception e)
                {
                    // Exceptions are wrapped with the add-line message and the original exception
                    // is passed along. The early returns at the top do not reach this path.
                    throw Exceptions.BuildNewException(UserMsg.RES_ERR_ADDING_LINE_GL_DOC, e);
                }
                finally
                {
                    // Clears the local reference on every exit from the try, whether the line was
                    // inserted or an exception was thrown.
                    objGLL = null;
                }
            }

            #endregion
        }

        #endregion
    }
}
