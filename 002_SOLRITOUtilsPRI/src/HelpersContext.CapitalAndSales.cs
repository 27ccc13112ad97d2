/*
 * Returns complementary company details (capital-share percentages and currency, sales volume and
 * currency, social security number, employer association) as strings converted by Conv.FStr. Most
 * getters read the open company from EngineERP.BSO.Contexto when both arguments are empty, and
 * otherwise fetch one named column through GetCompanyDataSingleField. The two sales-volume getters
 * always use that lookup, whatever the arguments.
 */
using System.Data.SqlClient;
using SOLRITO.Utils.PRI;
using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
        #region Funcoes Auxiliares INFORMACOES COMPLEMENTARES


        /// <summary>
        /// Neither argument may be null, because each getter reads its Length before anything else.
        /// </summary>
        public string ICMoedaCapSocial(string CompanyCode = "", string PriEmpre = "")
        {
            // Only two empty strings select the open company's context; a call such as
            // ICMoedaCapSocial("", "X") still goes to the lookup.
            if (CompanyCode.Length == 0 && PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.ICMoedaCapSocial);
            else
                return Conv.FStr(GetCompanyDataSingleField("ICMoedaCapSocial", CompanyCode, PriEmpre));
        }

        public string ICPerctCapSocialNac(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 && PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.ICPerctCapSocialNac);
            else
                return Conv.FStr(GetCompanyDataSingleField("ICPerctCapSocialNac", CompanyCode, PriEmpre));
        }

        public string ICPerctCapSocialEst(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 && PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.ICPerctCapSocialEst);
            else
                return Conv.FStr(GetCompanyDataSingleField("ICPerctCapSocialEst", CompanyCode, PriEmpre));
        }

        public string ICPerctCapSocialPub(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 && PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.ICPerctCapSocialPub);
            else
                return Conv.FStr(GetCompanyDataSingleField("ICPerctCapSocialPub", CompanyCode, PriEmpre));
        }

        public string ICVolumeVendas(string CompanyCode = "", string PriEmpre = "")
        {
            // There is no context branch here, so even a call with no arguments goes through
            // GetCompanyDataSingleField.
            return Conv.FStr(GetCompanyDataSingleField("ICVolumeVendas", CompanyCode, PriEmpre));
        }

        public string ICMoedaVolVendas(string CompanyCode = "", string PriEmpre = "")
        {
            return Conv.FStr(GetCompanyDataSingleField("ICMoedaVolVendas", CompanyCode, PriEmpre));
        }

        /// <summary>
        /// This follows the same rule as the capital getters: both arguments empty means the
        /// context value, and anything else means the lookup.
        /// </summary>
        public string OINumSegSocial(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 && PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.OINumSegSocial);
            else
                return Conv.FStr(GetCompanyDataSingleField("OINumSegSocial", CompanyCode, PriEmpre));
        }
        public string OIAssociacaoPatronal(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 && PriEmpre.Length == 0)
                return Conv.FStr(EngineERP.BSO.Contexto.OIAssociacaoPatronal);
            else
                return Conv.FStr(GetCompanyDataSingleField("OIAssociacaoPatronal", CompanyCode, PriEmpre));
        }


        #endregion

    }
}
