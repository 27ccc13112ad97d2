/*
 * Reads company settings for HelpersContext and converts each value through Conv. Exchange
 * direction and GLN code come from the active ERP context or from a named company's data, while
 * the MAlt rate and rounding values come only from the active context.
 */
using System.IO.Ports;

using SOLRITO.Utils;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Windows.Forms;
namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {

        public int SentidoCambios(string CompanyCode="",string PriEmpre="")
        {
            // The active context is used only when both arguments are empty; if either one is
            // non-empty, the lookup goes to GetCompanyDataSingleField.
            if (CompanyCode.Length == 0 && PriEmpre.Length == 0) { return Conv.FInt(EngineERP.BSO.Contexto.SentidoCambios); }
            return Conv.FInt(GetCompanyDataSingleField("SentidoCambios", CompanyCode, PriEmpre));
        }
        public string CodigoGLN(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 && PriEmpre.Length == 0) { return Conv.FStr(EngineERP.BSO.Contexto.CodigoGLN); }
            return Conv.FStr(GetCompanyDataSingleField("CodigoGLN", CompanyCode, PriEmpre));
        }

        public double MAltCambioCompra()
        {
            return Conv.FDbl(EngineERP.BSO.Contexto.MAltCambioCompra);
        }
        public double MAltCambioVenda()
        {
            return Conv.FDbl(EngineERP.BSO.Contexto.MAltCambioVenda);
        }
        public int MAltDecArredonda()
        {
            return Conv.FInt(EngineERP.BSO.Contexto.MAltDecArredonda);
        }
        public int MAltDecArredondaIVA()
        {
            return Conv.FInt(EngineERP.BSO.Contexto.MAltDecArredondaIVA);
        }

    }
}
