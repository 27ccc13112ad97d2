/*
 * Groups accounting helpers around one PRImotor engine. DaAnoContabilistico works out the fiscal
 * year of an accounting month from the company's fiscal start month. The nested helpers reuse that
 * engine. CblApuramentoIVA creates, saves and removes VAT settlement business objects, loaded by
 * name from a versioned library. CblDocAccounting turns small integer codes into enum values built
 * by reflection, and looks up document headers in CabecMovCBL with SQL. The constructor hands its
 * engine to every helper, so they all act on the same company context.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Data.Common;
using Microsoft.Win32;

using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {

        /// <summary>
        /// Engine given to the constructor; DaAnoContabilistico reads the fiscal start month from
        /// its context.
        /// </summary>
        private  PRImotor EngineERP;

        /// <summary>
        /// Passes the same engine to all three helpers, so their queries and objects share one
        /// company session.
        /// </summary>
        public HelpersCBL(PRImotor Engine)
        {
            EngineERP = Engine;

            ApuramentoIVA = new CblApuramentoIVA(Engine);
            DocAccounting = new CblDocAccounting(Engine);
            CriacaoExercicios = new CblCriacaoExercicios(Engine);
        }


        /// <summary>
        /// Get-only, so each helper is assigned once in the constructor and stays fixed for this
        /// instance.
        /// </summary>
        public CblApuramentoIVA ApuramentoIVA { get; }
        public CblDocAccounting DocAccounting { get; }
        public CblCriacaoExercicios CriacaoExercicios { get; }




        /// <summary>
        /// Months outside 0..15 give -1. Months 0, 13, 14 and 15 give intAno unchanged. Any other
        /// month before the fiscal start month belongs to the previous year. For example, with
        /// start month 7 and intAno 5, month 3 gives 4 and month 9 gives 5.
        /// </summary>
        public int DaAnoContabilistico(int intMesCBL, int intAno)
        {

            try
            {

                // Verificar o mês
                if (intMesCBL < 0 || intMesCBL > 15)
                    return -1;

                // Fecho e Apuramento de resultados retornam o ano passado como parâmetro, porque estes lançamentos fica deste modo
                if ((intMesCBL == 0) || (intMesCBL == 13) || (intMesCBL == 14) || (intMesCBL == 15))
                    return intAno;

                // When the start month is 1, no month from 1 to 12 is below it, so ordinary months
                // always keep intAno.
                int intMesInicio = Conv.FInt(EngineERP.BSO.Contexto.IFMesInicio);

                if (intMesCBL < intMesInicio)
                    return (intAno - 1);
                else
                    return intAno;

            }
            catch
            {

                // A bare throw rethrows with the original stack trace; the catch adds no handling.
                throw;
            }

        }



        #region "Preparar as Funções do CBL"



        #region "Apuramentos CBL"

        /// <summary>
        /// Instance members keep an engine and forward to static overloads, so callers can use
        /// either form.
        /// </summary>
        public class CblApuramentoIVA
        {

            private PRImotor EngineERP;


            public CblApuramentoIVA(PRImotor Engine)
            {
                EngineERP = Engine;
            }

            /// <summary>
            /// The library name carries the engine's ERP_VERSION, so objects come from the matching
            /// installed assembly; the class name is fixed.
            /// </summary>
            private static string DLL_NAME(PRImotor EngineERP) { return "CblBE" + EngineERP.ERP_VERSION; }
            private static string CLASS_BEO(PRImotor EngineERP) { return "CblBEApuramentoIVADL186"; }



            /// <summary>
            /// Builds the object through CreateObjInstance, then fills its key fields (year, ledger
            /// type, period) and marks it as not in edit mode. It returns it as object, so callers
            /// work with it late-bound.
            /// </summary>
            public static object CreateBeo(PRImotor EngineERP, Int16 intYear, string strLedgerType, Int16 intMonth)
            {

                dynamic boObjeto = EngineERP.CreateObjInstance(DLL_NAME(EngineERP), CLASS_BEO(EngineERP), true, false);

                boObjeto.Ano = intYear;
                boObjeto.EmModoEdicao = false;
                boObjeto.TipoLancamento = strLedgerType;
                boObjeto.Periodo = intMonth;

                return boObjeto;

            }

            /// <summary>
            /// Same as the static overload, using the engine stored in this instance.
            /// </summary>
            public object CreateBeo(Int16 intYear, string strLedgerType, Int16 intMonth)
            {
                return CreateBeo(EngineERP, intYear, strLedgerType, intMonth);
            }



            /// <summary>
            /// Hands the object to the engine's ApuramentoIVADL186.Actualiza; it is meant to be one
            /// built by CreateBeo with its key fields set.
            /// </summary>
            public static void SaveBeo(PRImotor EngineERP, object objBe)
            {

                try
                {

                    EngineERP.BSO.Contabilidade.ApuramentoIVADL186.Actualiza(objBe);

                }

                catch (Exception)
                {
                    throw;
                }

            }

            public void SaveBeo(object objBe)
            {
                SaveBeo(EngineERP, objBe);
            }


            /// <summary>
            /// Deletes the settlement identified by year, ledger type and period, with strReason
            /// passed through to the engine. Exceptions from the engine reach the caller unchanged.
            /// </summary>
            public static void Remove(PRImotor EngineERP, Int16 intYear, string strLedgerType, Int16 intMonth, string strReason)
            {


                try
                {

                    // The engine takes the ledger type by ref, so a local copy is passed and the
                    // caller's argument is not touched.
                    string strTipoLancamento = strLedgerType;
                    string strisValidacao = "";

                    EngineERP.BSO.Contabilidade.ApuramentoIVADL186.Remove(intYear, ref strTipoLancamento, intMonth, strReason, strisValidacao);

                }

                catch (Exception)
                {
                    throw;
                }
            }

            /// <summary>
            /// Instance form of Remove, using the stored engine.
            /// </summary>
            public void Remove(Int16 intYear, string strLedgerType, Int16 intMonth, string strReason)
            {
                Remove(EngineERP, intYear, strLedgerType, intMonth, strReason);
            }



        }

        #endregion




        #region "Documentos Contabilisticos"

        public partial class CblDocAccounting
        {

            private PRImotor EngineERP;

            public CblDocAccounting(PRImotor Engine)
            {
                EngineERP = Engine;
            }



            /// <summary>
            /// Library and class names used by the reflection calls below; the library name again
            /// follows ERP_VERSION.
            /// </summary>
            private string DLL_NAME() { return "CblBE" + EngineERP.ERP_VERSION; }
            private string CLASS_BEO() { return "CblBEDocumento"; }
            private string CLASS_BEOlineGL() { return "CblBELinhaDocGeral"; }
            private string CLASS_BEOlineCost() { return "CblBELinhaDocCentros"; }
            private string CLASS_BEOlineFunction() { return "CblBELinhaDocFuncoes"; }
            private string CLASS_BEOlineFlow() { return "CblBeLinhaDocContaFluxo"; }
            private string CLASS_BEOlinePayment() { return "BasBELinhaContaCorrente"; }
            private string CLASS_BEOlineWithhold() { return "CblBELinhaRetencao"; }





            /// <summary>
            /// Maps codes 0..8 to members of ENUMTipoOperacaoDocumento, loaded from the CBL library
            /// under PathPrimaveraApl; for example 2 gives toApuramentoIVA. Any other code throws
            /// ExpectedException with a message naming the enum and the code.
            /// </summary>
            public object Convert_ENUMTipoOperacaoDocumento(short intTipoOperacao)
            {

                object objENUM;

                if (intTipoOperacao == 0)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toNormal", false);

                else if (intTipoOperacao == 1)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toAbertura", false);

                else if (intTipoOperacao == 2)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toApuramentoIVA", false);

                else if (intTipoOperacao == 3)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toApuramentoSelo", false);

                else if (intTipoOperacao == 4)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toApuramentoResultados", false);

                else if (intTipoOperacao == 5)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toDiferencasCambiais", false);

                else if (intTipoOperacao == 6)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toRascunhoCancelado", false);

                else if (intTipoOperacao == 7)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toApuramentoIVACaixa", false);

                else if (intTipoOperacao == 8)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoOperacaoDocumento", "toDiferimento", false);

                else
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_INVALID_CODE_WITHIN, "ENUMTipoOperacaoDocumento", intTipoOperacao));

                return objENUM;

            }

            /// <summary>
            /// Maps codes 0..2 to ENUMTipoAfectacaoLancamentos members, for example 1 gives
            /// talMoedaBase. Other codes throw ExpectedException.
            /// </summary>
            public object Convert_ENUMTipoAfectacaoLancamentos(short intTipoAfectacao)
            {

                object objENUM;

                if (intTipoAfectacao == 0)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoAfectacaoLancamentos", "talAmbasMoedas", false);

                else if (intTipoAfectacao == 1)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoAfectacaoLancamentos", "talMoedaBase", false);

                else if (intTipoAfectacao == 2)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "ENUMTipoAfectacaoLancamentos", "talMoedaAlternativa", false);

                else
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_INVALID_CODE_WITHIN, "ENUMTipoAfectacaoLancamentos", intTipoAfectacao));

                return objENUM;

            }

            /// <summary>
            /// Maps codes 0..3 to members of the enum named EnumTipoDocIMO, with 0 as
            /// tdIMOIndefinido. Other codes throw ExpectedException.
            /// </summary>
            public object Convert_ENUMTipoDocIMO(short intTipoDocIMO)
            {

                object objENUM;

                if (intTipoDocIMO == 0)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "EnumTipoDocIMO", "tdIMOIndefinido", false);

                else if (intTipoDocIMO == 1)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "EnumTipoDocIMO", "tdIMOAquisicao", false);

                else if (intTipoDocIMO == 2)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "EnumTipoDocIMO", "tdIMOAlienacao", false);

                else if (intTipoDocIMO == 3)
                    objENUM = Reflection.CreateEnumInstance(DLL_NAME(), EngineERP.PathPrimaveraApl, "EnumTipoDocIMO", "tdIMOAbate", false);

                else
                    throw new ExpectedException(string.Format(UserMsg.RES_CHK_INVALID_CODE_WITHIN, "EnumTipoDocIMO", intTipoDocIMO));

                return objENUM;

            }




            public bool ExistsID(string strID)
            {

                string strSql;
                System.Data.DataTable dt;

                strSql = "SELECT ID FROM CabecMovCBL WHERE (ID=@1@) ";
                strSql = Sql.FormatSql(strSql, true, "@", true, strID);

                dt = EngineERP.ExecuteQueryReturnDT(strSql);

                return (dt.Rows.Count > 0);

            }

            public bool ExistsUQ(string strLedgerType, Int16 intYear, string strDiary, Int64 lngDiaryNumber)
            {

                string strSql;
                System.Data.DataTable dt;

                strSql = "SELECT ID FROM CabecMovCBL WHERE (TipoLancamento=@1@) AND (Ano=@2@) AND (Diario=@3@) AND (NumDiario=@4@) ";
                strSql = Sql.FormatSql(strSql, true, "@", true, strLedgerType, intYear, strDiary, lngDiaryNumber);

                dt = EngineERP.ExecuteQueryReturnDT(strSql);

                return (dt.Rows.Count > 0);

            }






            /// <summary>
            /// Looks up the four-part key for the ID, then reads the document through ReadUQ. If no
            /// row matches, dt.Rows[0] throws instead of returning a value.
            /// </summary>
            public object ReadID(string strID)
            {


                string strSql;
                System.Data.DataTable dt;

                strSql = "SELECT TipoLancamento, Ano, Diario, NumDiario FROM CabecMovCBL WHERE (ID=@1@) ";
                strSql = Sql.FormatSql(strSql, true, "@", true, strID);

                dt = EngineERP.ExecuteQueryReturnDT(strSql);

                var strTipoLancamento = Conv.FStr(dt.Rows[0]["TipoLancamento"]);
                var shoAno = Conv.FSho(dt.Rows[0]["Ano"]);
                var strDiario = Conv.FStr(dt.Rows[0]["Diario"]);
                var intNumDiario = Conv.FInt(dt.Rows[0]["NumDiario"]);

                // The Conv calls give ReadUQ a short year and an int diary number, matching the
                // types it takes.
                return ReadUQ(strTipoLancamento, shoAno, strDiario, intNumDiario);

            }





        }

        #endregion
        #endregion

    }

}
