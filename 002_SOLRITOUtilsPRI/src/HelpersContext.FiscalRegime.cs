/*
 * Reads six fiscal settings of a company, four as text and two as month numbers. Each accessor
 * takes the value from the open ERP context when no company is named. Otherwise it asks
 * GetCompanyDataSingleField for the one field whose name matches the accessor, and converts the
 * result with Conv.
 */
using System;


namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
        public string IFCAE(string CompanyCode = "", string PriEmpre = "")
        {
            // Both codes must be empty to use the open context; with CompanyCode "A" and PriEmpre
            // "", the call goes to the per-company lookup. The & operator reads both lengths, so
            // neither argument may be null.
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.IFCAE);
            else
            {
                // The field name passed here matches the context property name, so the two must be
                // changed together.
                var data = GetCompanyDataSingleField("IFCAE", CompanyCode, PriEmpre);
                return Conv.FStr(data);
            }
        }
        public string IFNIFMinFinancas(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.IFNIFMinFinancas);
            else
            {
                var data = GetCompanyDataSingleField("IFNIFMinFinancas", CompanyCode, PriEmpre);
                return Conv.FStr(data);
            }
        }
        public string IFRegimeIva(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.IFRegimeIva);
            else
            {
                var data = GetCompanyDataSingleField("IFRegimeIva", CompanyCode, PriEmpre);
                return Conv.FStr(data);
            }
        }
        public string IFMotivoIsencao(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.IFMotivoIsencao);
            else
            {
                var data = GetCompanyDataSingleField("IFMotivoIsencao", CompanyCode, PriEmpre);
                return Conv.FStr(data);
            }
        }
        public Int32 IFMesInicio(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                return Conv.FInt(EngineERP.BSO.Contexto.IFMesInicio);
            else
            {
                // Month fields use Conv.FInt in both branches, so callers get an Int32 rather than
                // text.
                var data = GetCompanyDataSingleField("IFMesInicio", CompanyCode, PriEmpre);
                return Conv.FInt(data);
            }
        }
        public Int32 IFMesFim(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                return Conv.FInt(EngineERP.BSO.Contexto.IFMesFim);
            else
            {
                // Same routing as IFMesInicio, reading the end-month field instead.
                var data = GetCompanyDataSingleField("IFMesFim", CompanyCode, PriEmpre);
                return Conv.FInt(data);
            }
             
        }
    }
}
