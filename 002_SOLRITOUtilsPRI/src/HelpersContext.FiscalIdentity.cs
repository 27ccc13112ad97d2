/*
 * Reads a company's fiscal identity fields as strings, and derives a country code from its
 * headquarters location code. Each getter takes one of two paths: with no company given it reads
 * the open ERP context (EngineERP.BSO.Contexto), otherwise it fetches the named column through
 * GetCompanyDataSingleField. Every value passes through Conv.FStr before it is returned.
 * IFLocalizacaoSede_Country builds on IFLocalizacaoSede with the same arguments.
 */
using SOLRITO.Utils;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
       /// <summary>
       /// The same two-path pattern repeats in each getter below, so a change to how companies are
       /// chosen must be made in all of them.
       /// </summary>
       public  string IDWeb(string CompanyCode = "", string PriEmpre = "")
        {

            // Both codes must be empty to use the open context. If either is set, for example
            // CompanyCode "X" with an empty PriEmpre, the value is looked up for that company
            // instead.
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.IDWeb);

            }
            else { return Conv.FStr(GetCompanyDataSingleField("IDWeb", CompanyCode, PriEmpre)); }


        }

        public string IFNIF(string CompanyCode = "", string PriEmpre = "")
        {

            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.IFNIF);

            }
            else { return Conv.FStr(GetCompanyDataSingleField("IFNIF", CompanyCode, PriEmpre)); }


        }

        public string IFConcelho(string CompanyCode = "", string PriEmpre = "")
        {

            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.IFConcelho);

            }
            else { return Conv.FStr(GetCompanyDataSingleField("IFConcelho", CompanyCode, PriEmpre)); }


        }

        public string IFBairro(string CompanyCode = "", string PriEmpre = "")
        {

            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.IFBairro);

            }
            else { return Conv.FStr(GetCompanyDataSingleField("IFBairro", CompanyCode, PriEmpre)); }


        }

        public string IFCodRepFinancas(string CompanyCode = "", string PriEmpre = "")
        {

            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.IFCodRepFinancas);

            }
            else { return Conv.FStr(GetCompanyDataSingleField("IFCodRepFinancas", CompanyCode, PriEmpre)); }


        }

        public string IFLocalizacaoSede(string CompanyCode = "", string PriEmpre = "")
        {

            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.LocalizacaoSede);

            }
            else { return Conv.FStr(GetCompanyDataSingleField("IFLocalizacaoSede", CompanyCode, PriEmpre)); }


        }

        public string IFLocalizacaoSede_Country(string CompanyCode = "", string PriEmpre = "")
        {
            // Passing the same arguments means the location code comes from the same source, the
            // open context or the named company.
            string LocCodeInt = IFLocalizacaoSede(CompanyCode, PriEmpre);
            if (LocCodeInt.Length == 0) { return ""; } //vazio
            // Cases match exact strings, so a padded value such as "03" falls through to the
            // default and returns "".
            switch (LocCodeInt)
            {
                // Codes 0, 1 and 2 all map to the same country, "PT".
                case "0":
                case "1":
                case "2":
                    return "PT";
                case "3":
                    return "AO";
                case "4":
                    return "MZ";
                case "5":
                    return "CV";
                case "6":
                    return "GW";
                case "7":
                    return "ST";
                // Code 8 and any unlisted code return "", the same result as an empty location, so
                // callers cannot tell these cases apart.
                case "8":
                    return "";//não definida:
                case "9":
                    return "ES";//noutro pais da comunidade europeia e regiao autonoma
                case "10":
                    return "BR";//Brasil
                case "11":
                    return "FR"; //Franca
                case "12":
                    return "KE"; //Quenia
                default:
                    return "";
            }
        }

    }
}
