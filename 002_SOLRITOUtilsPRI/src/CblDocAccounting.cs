using System;
using Interop.StdPlatBS820;
using ErpBS800;
using PRIEngine;
using StdBE800;
using BasBE800;
using BasBS800;
using StdBSTypes;
using ADODB;
using GcpBE800;
using CrmBE800;
using IntBE800;
using ServiceModel;
using StdBECommon;
using GeslogicoBE800;
using GeslogicoBS800;
using MtlBE800;
using SOLRITO.Tools;
using EmpBE800;
using StdBSTypes;
using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    public class HelpersCBL
    {
        public class CblDocAccounting
        {
            PRImotor EngineERP;
            public dynamic ReadUQ(string strLedgerType, Int16 intYear, string strDiary, Int32 intDiaryNumber )
            {
                string strDocDiario = strLedgerType;
                // The ledger type is copied into a local because EditaComum takes it by ref, so
                // the caller's string is not passed there. The year goes through Conv.FInt first.
                return EngineERP.BSO.Contabilidade.Documentos.EditaComum(Conv.FInt(intYear), strDiary, intDiaryNumber, ref strDocDiario);
            }
        }        
        
    }
}
