/*
 * Each method returns one address field of a company: from the current ERP context when
 * CompanyCode and PriEmpre are both empty, otherwise through a single-field company lookup keyed
 * by that field's name.
 */
namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
      public string IDConcelho(string CompanyCode = "", string PriEmpre = "")
      {
        // The non-short-circuit & still reads both lengths, so a null argument throws here. One
        // non-empty code is enough to take the lookup path.
        if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
          return Conv.FStr(EngineERP.BSO.Contexto.IDConcelho);
        // Both codes are passed through unchanged.
        return Conv.FStr(GetCompanyDataSingleField("IDConcelho", CompanyCode, PriEmpre));
      }

      public string IDConcelhoCod(string CompanyCode = "", string PriEmpre = "")
      {
        if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
          return Conv.FStr(EngineERP.BSO.Contexto.IDConcelhoCod);
        return Conv.FStr(GetCompanyDataSingleField("IDConcelhoCod", CompanyCode, PriEmpre));
      }

      public string IDDistrito(string CompanyCode = "", string PriEmpre = "")
      {
        if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
          return Conv.FStr(EngineERP.BSO.Contexto.IDDistrito);
        return Conv.FStr(GetCompanyDataSingleField("IDDistrito", CompanyCode, PriEmpre));
      }

      public string IDDistritoCod(string CompanyCode = "", string PriEmpre = "")
      {
        if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
          return Conv.FStr(EngineERP.BSO.Contexto.IDDistritoCod);
        return Conv.FStr(GetCompanyDataSingleField("IDDistritoCod", CompanyCode, PriEmpre));
      }

      public string IDEscada(string CompanyCode = "", string PriEmpre = "")
      {
        if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
          return Conv.FStr(EngineERP.BSO.Contexto.IDEscada);
        return Conv.FStr(GetCompanyDataSingleField("IDEscada", CompanyCode, PriEmpre));
      }

      public string IDPorta(string CompanyCode = "", string PriEmpre = "")
      {
        if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
          return Conv.FStr(EngineERP.BSO.Contexto.IDPorta);
        // As in every method here, the name passed to the lookup matches the context property read
        // on the fallback line.
        return Conv.FStr(GetCompanyDataSingleField("IDPorta", CompanyCode, PriEmpre));
      }
    }
}
