/*
 * Fetches an accounting document by ledger type, year, diary and diary number through the ERP
 * engine's EditaComum call, returning its untyped result.
 */
using System;
using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersCBL
    {
        public partial class CblDocAccounting
        {
            public dynamic ReadUQ(string strLedgerType, Int16 intYear, string strDiary, Int32 intDiaryNumber )
            {
                // Copied to a local because EditaComum takes this argument by ref.
                string strDocDiario = strLedgerType;
                return EngineERP.BSO.Contabilidade.Documentos.EditaComum(Conv.FInt(intYear), strDiary, intDiaryNumber, ref strDocDiario);
            }
        }        
        
    }
}
