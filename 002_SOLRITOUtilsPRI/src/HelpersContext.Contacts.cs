
/*
 * Six getters return one company contact setting each as a string. With both arguments empty they
 * read the value from the current ERP context (EngineERP.BSO.Contexto). Otherwise they look the
 * field up by its column name through GetCompanyDataSingleField. Every result passes through
 * Conv.FStr.
 */
namespace SOLRITO.Utils.PRI {
    public partial class HelpersContext {

        /// <summary>
        /// Both arguments must be non-null, because Length is read on each; the non-short-circuit
        /// &amp; evaluates both sides.
        /// </summary>
        public string IDTipoMorada(string CompanyCode = "", string PriEmpre = "") {
            // The context path is taken only when both arguments are empty.
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.IDTipoMorada);
            // Any non-empty argument sends the call here; for example, IDTipoMorada("X") looks up
            // "IDTipoMorada" with CompanyCode "X" and PriEmpre "".
            return Conv.FStr(GetCompanyDataSingleField("IDTipoMorada", CompanyCode, PriEmpre));
        }
        public string IDIndicativoTelefone(string CompanyCode = "", string PriEmpre = "") {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.IDIndicativoTelefone);
            return Conv.FStr(GetCompanyDataSingleField("IDIndicativoTelefone", CompanyCode, PriEmpre));
        }
        public string IDTelefone(string CompanyCode = "", string PriEmpre = "") {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.IDTelefone);
            return Conv.FStr(GetCompanyDataSingleField("IDTelefone", CompanyCode, PriEmpre));
        }
        public string IDIndicativoFax(string CompanyCode = "", string PriEmpre = "") {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.IDIndicativoFax);
            return Conv.FStr(GetCompanyDataSingleField("IDIndicativoFax", CompanyCode, PriEmpre));
        }
        public string IDFax(string CompanyCode = "", string PriEmpre = "") {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.IDFax);
            return Conv.FStr(GetCompanyDataSingleField("IDFax", CompanyCode, PriEmpre));
        }
        /// <summary>
        /// The field name passed to the lookup matches the method name, as in the other five
        /// getters.
        /// </summary>
        public string IDEmail(string CompanyCode = "", string PriEmpre = "") {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0) return Conv.FStr(EngineERP.BSO.Contexto.IDEmail);
            return Conv.FStr(GetCompanyDataSingleField("IDEmail", CompanyCode, PriEmpre));
        }
    }
}
