
/*
 * Six accessors each return one company field as a string. When both codes are empty, the value
 * comes from the current context object EngineERP.BSO.Contexto. Otherwise it comes from
 * GetCompanyDataSingleField, called with the field's name as a string literal. Either way, the
 * result passes through Conv.FStr before it is returned.
 */
namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {

        /// <summary>
        /// Both parameters default to empty and must not be null, since their Length is read. A
        /// non-empty value in either one sends the call to the lookup path: CompanyCode "A" with
        /// PriEmpre "" gives a total length of 1.
        /// </summary>
        public string IFNIFTOC(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length + PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.IFNIFTOC);
            }
            else
            {
                // The literal field name matches the context property read on the other branch, so
                // both paths return the same field.
                return Conv.FStr(GetCompanyDataSingleField("IFNIFTOC", CompanyCode, PriEmpre));
            }
        }

        public string IFNIFRepLegal(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length + PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.IFNIFRepLegal);
            }
            else
            {
                return Conv.FStr(GetCompanyDataSingleField("IFNIFRepLegal", CompanyCode, PriEmpre));
            }
        }

        public string IFDelegacao(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length + PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.IFDelegacao);
            }
            else
            {
                return Conv.FStr(GetCompanyDataSingleField("IFDelegacao", CompanyCode, PriEmpre));
            }
        }





        /// <summary>
        /// The three activity accessors below use the same two-path pattern.
        /// </summary>
        public string ICActividadePrincipal(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length + PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.ICActividadePrincipal);
            }
            else
            {
                return Conv.FStr(GetCompanyDataSingleField("ICActividadePrincipal", CompanyCode, PriEmpre));
            }
        }

        public string ICOutrasActividades(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length + PriEmpre.Length == 0)
            {
                return Conv.FStr(EngineERP.BSO.Contexto.ICOutrasActividades);
            }
            else
            {
                return Conv.FStr(GetCompanyDataSingleField("ICOutrasActividades", CompanyCode, PriEmpre));
            }
        }

        public string ICAnoInicioActividade(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length + PriEmpre.Length == 0)
            {
                // The start year is returned as a string like the other fields, converted by
                // Conv.FStr on either path.
                return Conv.FStr(EngineERP.BSO.Contexto.ICAnoInicioActividade);
            }
            else
            {
                return Conv.FStr(GetCompanyDataSingleField("ICAnoInicioActividade", CompanyCode, PriEmpre));
            }
        }


    }
}
