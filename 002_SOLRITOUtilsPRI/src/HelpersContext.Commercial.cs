/*
 * Returns six company registration and commercial fields as strings, each resolved the same way:
 * with no company identifiers the value comes from the currently open context, otherwise it is
 * looked up by field name for the given company, and every result passes through Conv.FStr.
 */
using SOLRITO.Utils.PRI;
using System.Windows.Forms;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
        public string ICPerctVolActPrincipal(string CompanyCode = "", string PriEmpre = "")
        {
            // The open context is read only when both arguments are empty; giving either one alone
            // switches to the lookup. The & operator evaluates both Length calls, so a null
            // argument throws.
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.ICPerctVolActPrincipal);
            // The lookup key is the same name as the context property read above, a pairing the
            // other five methods repeat.
            return Conv.FStr(GetCompanyDataSingleField("ICPerctVolActPrincipal", CompanyCode, PriEmpre));
        }
        public string ICNaturezaJuridica(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.ICNaturezaJuridica);
            return Conv.FStr(GetCompanyDataSingleField("ICNaturezaJuridica", CompanyCode, PriEmpre));
        }
        public string ICNaturezaJuridicaCod(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.ICNaturezaJuridicaCod);
            return Conv.FStr(GetCompanyDataSingleField("ICNaturezaJuridicaCod", CompanyCode, PriEmpre));
        }


        public string ICConservatoria(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.ICConservatoria); 
            return Conv.FStr(GetCompanyDataSingleField("ICConservatoria", CompanyCode, PriEmpre));
        }


        public string ICMatricula(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.ICMatricula);
            return Conv.FStr(GetCompanyDataSingleField("ICMatricula", CompanyCode, PriEmpre));
        }



		public string ICCapitalSocial(string CompanyCode = "", string PriEmpre = "")
        {
            // Capital is returned as text like every field here, so callers needing a number must
            // convert it.
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.ICCapitalSocial);
            return Conv.FStr(GetCompanyDataSingleField("ICCapitalSocial", CompanyCode, PriEmpre));
        }

    }
}
