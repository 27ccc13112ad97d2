/*
 * Forwards accounting-document operations to the ERP engine's document object: delete by year,
 * diary and number or by ID, reverse a document with EstornaDocumento, and read a document's ID.
 * Nothing is kept between calls.
 */
using System;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
            public void Remove(string strLedgerType, int intYear, string strDiary, int intNumDiary)
            {
                // strLedgerType goes by ref, so the engine may change it, but only this method's
                // copy changes and the caller's string stays the same.
                EngineERP.BSO.Contabilidade.Documentos.Remove(intYear, strDiary, intNumDiary, false, ref strLedgerType);
            }

            public void RemoveID(string strID)
            {
                EngineERP.BSO.Contabilidade.Documentos.RemoveID(strID);
            }

            public object VoidUQ(short intYear, string strDiary, int intNumDiario, string strLedgerType, DateTime dtDocDate, short intYearLaunch, short intMonthLaunch, short intDayLaunch, string strDocument, string strDiaryDoc, string strNumDocExtern, string strDescription, bool blnInverseNature = true, long lngNumDoc = -1, string strOriginalModule = "L", string strIdDocOrigem = "", string strReversalReason = "")
            {
                // The long lngNumDoc, default -1, goes through Conv.FInt because the engine takes
                // it as an int.
                return EngineERP.BSO.Contabilidade.Documentos.EstornaDocumento(intYear, strDiary, intNumDiario, strLedgerType, dtDocDate, intYearLaunch, intMonthLaunch, intDayLaunch, strDocument, strDiaryDoc, strNumDocExtern, strDescription, blnInverseNature, Conv.FInt((object)lngNumDoc), strOriginalModule, strIdDocOrigem, strReversalReason);
            }

            public static string GetDocID(dynamic objBe)
            {
                // objBe is dynamic, so ID is found at run time, and an object with no ID member
                // throws RuntimeBinderException.
                return Conv.FStr(objBe.ID);
            }
		}
    }
}
