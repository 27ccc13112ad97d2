/*
 * Returns a company's address-related identifiers as strings, and every getter chooses between the
 * engine's current context and a per-company lookup. With both arguments empty, a getter reads the
 * matching property of EngineERP.BSO.Contexto; otherwise it passes its own name as the field name
 * to GetCompanyDataSingleField, and Conv.FStr turns either result into a string.
 */
namespace SOLRITO.Utils.PRI
{
    public partial class HelpersContext
    {
        public string IDLocalidade(string CompanyCode = "", string PriEmpre = "")
        {
            // The single & runs both Length checks, so neither argument may be null; a non-empty
            // value in either one, such as CompanyCode "A" with PriEmpre "", sends the call to the
            // lookup branch.
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(this.EngineERP.BSO.Contexto.IDLocalidade);
            }
            else
            {
                // The literal is the same text as the method name and as the context property read
                // in the other branch, and each getter below keeps that pairing.
                return Conv.FStr(this.GetCompanyDataSingleField("IDLocalidade", CompanyCode, PriEmpre));
            }
        }

        public string IDLocalidadeCod(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(this.EngineERP.BSO.Contexto.IDLocalidadeCod);
            }
            else
            {
                return Conv.FStr(this.GetCompanyDataSingleField("IDLocalidadeCod", CompanyCode, PriEmpre));
            }
        }

        public string IDCodPostal(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(this.EngineERP.BSO.Contexto.IDCodPostal);
            }
            else
            {
                return Conv.FStr(this.GetCompanyDataSingleField("IDCodPostal", CompanyCode, PriEmpre));
            }
        }

        public string IDCodPostalLocal(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(this.EngineERP.BSO.Contexto.IDCodPostalLocal);
            }
            else
            {
                return Conv.FStr(this.GetCompanyDataSingleField("IDCodPostalLocal", CompanyCode, PriEmpre));
            }
        }

        public string IDFreguesia(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(this.EngineERP.BSO.Contexto.IDFreguesia);
            }
            else
            {
                return Conv.FStr(this.GetCompanyDataSingleField("IDFreguesia", CompanyCode, PriEmpre));
            }
        }

        /// <summary>
        /// Follows the same two-branch rule, and both branches read the field named IDFreguesiaCod.
        /// </summary>
        public string IDFreguesiaCod(string CompanyCode = "", string PriEmpre = "")
        {
            if (CompanyCode.Length == 0 & PriEmpre.Length == 0)
            {
                return Conv.FStr(this.EngineERP.BSO.Contexto.IDFreguesiaCod);
            }
            else
            {
                return Conv.FStr(this.GetCompanyDataSingleField("IDFreguesiaCod", CompanyCode, PriEmpre));
            }
        }
    }
}
