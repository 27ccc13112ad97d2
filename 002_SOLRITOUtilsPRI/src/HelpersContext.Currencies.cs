/*
 * Each method returns one company setting as a string, chosen by the same rule. When both
 * CompanyCode and PriEmpre are empty, the value comes from the ERP engine's current context.
 * Otherwise the matching field name is passed to GetCompanyDataSingleField. Conv.FStr converts
 * either result to a string.
 */
namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
   
        #region Company Structured Data Fields

        public string OIAssociacaoPatronalCod(string CompanyCode = "", string PriEmpre = "")
        {
            // Supplying just one of the two codes, such as CompanyCode "A" with PriEmpre "",
            // already takes the lookup branch. The non-short-circuit & reads both Length values,
            // so a null argument throws NullReferenceException instead of defaulting to the
            // context; pass "" for "current company".
            return (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                        ? Conv.FStr(EngineERP.BSO.Contexto.OIAssociacaoPatronalCod)
                        : Conv.FStr(GetCompanyDataSingleField("OIAssociacaoPatronalCod", CompanyCode, PriEmpre));
        }

        public string OINumFuncionarios(string CompanyCode = "", string PriEmpre = "")
        {
            return (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                        ? Conv.FStr(EngineERP.BSO.Contexto.OINumFuncionarios)
                        : Conv.FStr(GetCompanyDataSingleField("OINumFuncionarios", CompanyCode, PriEmpre));
        }
        public string MoedaBase(string CompanyCode = "", string PriEmpre = "")
        {
            return (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                        ? Conv.FStr(EngineERP.BSO.Contexto.MoedaBase)
                        : Conv.FStr(GetCompanyDataSingleField("MoedaBase", CompanyCode, PriEmpre));
        }
        public string MoedaAlternativa(string CompanyCode = "", string PriEmpre = "")

        {
            return (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                        ? Conv.FStr(EngineERP.BSO.Contexto.MoedaAlternativa)
                        : Conv.FStr(GetCompanyDataSingleField("MoedaAlternativa", CompanyCode, PriEmpre));
        }
        public string MoedaEuro(string CompanyCode = "", string PriEmpre = "")
        {
            return (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                        ? Conv.FStr(EngineERP.BSO.Contexto.MoedaEuro)
                        : Conv.FStr(GetCompanyDataSingleField("MoedaEuro", CompanyCode, PriEmpre));
        }
        public string MoedaReferencia(string CompanyCode = "", string PriEmpre = "")
        {
            // This method has no field of its own and delegates to MoedaEuro with the same
            // arguments, so the two always return equal values.
            return MoedaEuro(CompanyCode, PriEmpre);
        }

        public string TipoExercicio(string CompanyCode = "", string PriEmpre = "")
        {
            
            // The same empty-versus-lookup rule applies here, using the field name
            // "TipoExercicio".
            return (CompanyCode.Length == 0 & PriEmpre.Length == 0)
                        ? Conv.FStr(EngineERP.BSO.Contexto.TipoExercicio)
                        : Conv.FStr(GetCompanyDataSingleField("TipoExercicio", CompanyCode, PriEmpre));
        }

        #endregion

    }
}
