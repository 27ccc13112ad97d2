/*
 * Builds an accounting document header object through the ERP engine and fills it from the
 * caller's values, replacing an empty ledger type, a zero day or an out-of-range month with
 * defaults. When the year is not positive, the accounting year and month come from the document
 * date, mapped to the fiscal calendar if the fiscal year does not start in January. Module "L"
 * looks up the document type to set TipoDocIMO; other modules take the supplied document number.
 * The diary must exist, and any failure is rethrown through the shared exception builder.
 */
using System;
using System.Data;
using System.Linq;
using SOLRITO.Utils.PRI;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {

            /// <summary>
            /// Creates a document and fills it with header data
            /// </summary>
            /// <param name="strLedgerType"></param>
            /// <param name="intYear"></param>
            /// <param name="strDiary"></param>
            /// <param name="intNumDiario"></param>
            /// <param name="strModule"></param>
            /// <param name="strDocType"></param>
            /// <param name="strSerial"></param>
            /// <param name="lngDocNumber"></param>
            /// <param name="intMonth"></param>
            /// <param name="intDay"></param>
            /// <param name="datDocDate"></param>
            /// <param name="strCurrency"></param>
            /// <param name="strDescription"></param>
            /// <param name="strReferencia"></param>
            /// <param name="strThirdParty"></param>
            /// <returns></returns>
            public object CreateBEO(string strLedgerType, int intYear, string strDiary, int intNumDiario, string strModule, string strDocType, string strSerial, long lngDocNumber, int intMonth, int intDay, DateTime datDocDate, string strCurrency, string strDescription = "", string strReferencia = "", string strThirdParty = "")
            {
                try
                {
                    // The object is dynamic, so a misspelled or missing property only fails at
                    // runtime, inside this try block.
                    dynamic objBEO = EngineERP.CreateObjInstance(DLL_NAME(), CLASS_BEO(), true, false);
                    objBEO.ID = EngineERP.BSO.DSO.Plat.FuncoesGlobais.CriaGuid(true);

                    objBEO.Modulo = strModule;
                    objBEO.Doc = strDocType;
                    objBEO.Diario = strDiary;
                    objBEO.Serie = strSerial;
                    objBEO.DataDoc = datDocDate;
                    if (strLedgerType.Length == 0)
                    {
                        strLedgerType = "000";
                    }


                    objBEO.TipoLancamento = strLedgerType;
                    objBEO.Descricao = Strs.SubString(strDescription, 0, 60);
                    objBEO.Terceiro = Strs.SubString(strThirdParty, 0, 12);
                    objBEO.NumeroDocExterno = Strs.SubString(strReferencia, 0, 60);
                    // A day of 0 becomes 1; other values, including negatives, pass through to the
                    // byte cast below.
                    if (intDay == 0)
                        intDay = 1 ;
                    
                    // Only months below 0 or above 15 are replaced, so 0 and 13 to 15 are kept.
                    // For example, -1 becomes the document date's month.
                    if ((intMonth < 0 || intMonth > 15))
                        intMonth = datDocDate.Month;



                   objBEO.Dia = (byte) intDay;
                    objBEO.Mes = (byte) intMonth;
                    // This is provisional; MesContab is set again below once the accounting month
                    // is known.
                    objBEO.MesContab = (byte) intMonth;
                    objBEO.Ano = intYear;

                    // The first month of the fiscal year; 1 means the fiscal year follows the
                    // calendar year.
                    int intMesInicio = Conv.FInt(EngineERP.BSO.Contexto.IFMesInicio);

                    //Calculate accounting date (It can differ from documen date)
                    int intMesContab;
                    int intAnoContab;

                    intMesContab = intMonth;
                    intAnoContab = intYear;

                    // With a year of 0, the period comes from datDocDate. When the fiscal year
                    // starts in another month, the engine converts both the year and the month to
                    // the fiscal calendar.
                    if ((intYear <= 0 || intMonth < 0))
                    {
                        intAnoContab = datDocDate.Year;
                        intMesContab = datDocDate.Month;
                        if (intMesInicio != 1)
                        {
                            intAnoContab = EngineERP.EngineCBL.DaAnoContabilistico(intMesContab, intAnoContab);
                            intMesContab = Conv.FInt(
                                EngineERP.BSO.DSO.Plat.FuncoesGlobais.MapeiaMesCivilMesContabilistico(intMesContab, intMesInicio));

                        }
                    }

                    objBEO.MesContab = (byte)intMesContab;
                   
                    objBEO.Ano = intAnoContab;
                    // When the fiscal year does not start in January, this discards the month
                    // computed above: Mes becomes the document date's calendar month and MesContab
                    // is set to 0.
                    if (intMesInicio != 1)
                    {
                        objBEO.Mes = (byte)datDocDate.Month;
                        objBEO.MesContab = 0;
                    }

                    // For module "L", NumDoc is -1 and the diary number is used. The document type
                    // must exist in DocumentosCBL, otherwise an ExpectedException is thrown.
                    if (strModule == "L")
                    {
                        objBEO.NumDoc = -1;
                        objBEO.NumDiario = intNumDiario;
                        string strDocPropriedades = "SELECT Recapitulativos, RecolhaTerc, TipoDocIMO FROM DocumentosCBL WHERE (Documento=@1@)";
                        // FormatSql substitutes the document code for the @1@ placeholder.
                        strDocPropriedades = (string)Sql.FormatSql(strDocPropriedades, true, "@", false, Conv.FStr(objBEO.Doc));

                        DataTable objDateTab = EngineERP.ExecuteQueryReturnDT(strDocPropriedades);
                        if (objDateTab.Rows.Count == 0)
                        {
                            throw new ExpectedException(string.Format("O Documento não existe: [{0}]", objBEO.Doc));
                        }
                        // Only TipoDocIMO is read from the first row; the other selected columns
                        // are unused here.
                        int intTipoDocIMO = (Int32)Conv.FInt(objDateTab.Rows[0]["TipoDocIMO"]);
                        objBEO.TipoDocIMO = Convert_ENUMTipoDocIMO((short)intTipoDocIMO);
                    }
                    else
                    {
                        objBEO.NumDoc = (int)lngDocNumber;
                        objBEO.NumDiario = -1;
                    }

                    // This check runs after the module branch, so for module "L" a missing
                    // document is reported before a missing diary.
                    if (!EngineERP.ExecuteQueryReturnExists("Diarios", "Diario", objBEO.Diario))
                    {
                        throw new ExpectedException(string.Format(UserMsg.RES_CHK_DIARY_NOT_EXIST, objBEO.Diario));
                    }

                    objBEO.Moeda = strCurrency;


                    return objBEO;
                }

                catch (Exception IEx)
                {
                    // Every failure, including the ExpectedExceptions above, is passed to
                    // BuildNewException together with RES_ERR_CREATING_GL_DOC.
                    throw SOLRITO.Utils.ErrorHandling.Exceptions.BuildNewException(UserMsg.RES_ERR_CREATING_GL_DOC, IEx);
                }
            }


           


        }












    }

   }
