/*
 * Opens a company session from a dynamic business-services object by storing it, reading its
 * platform type, application name (turned into an ERP version), user language and license user
 * into this motor's state, then passing the instance name and company code to OpenCompanyCommon.
 */
using System;
using SOLRITO.Utils;

namespace SOLRITO.Utils.PRI
{
    public partial class PRImotor
    {
        
        public void OpenCompanyBSO(dynamic pBSO)
        {
            try
            {
                this.Plataforma = null;
                BSO = pBSO;

                int s = (int)pBSO.Contexto.TipoPlataforma;
                string r = Conv.FStr(pBSO.DSO.Plat.RegistryPrimavera.DaNomeAplicacao);
                string rr = Compute_ERP_VERSION(r);

                LanguageID = 0;

                if (pBSO.Contexto.ObjUtilizador != null)
                {
                    LanguageID = (int)pBSO.Contexto.ObjUtilizador.Idioma;

                    // A language of 0 falls back to the user's default language. Without a user
                    // object, LanguageID stays 0.
                    if (LanguageID == 0)
                    {
                        LanguageID = (int)pBSO.Contexto.ObjUtilizador.IdiomaPorDefeito;
                    }
                }

                // Stays empty when the object has no license.
                LicensePRI = "";
                if (pBSO.Licenca != null)
                {
                    LicensePRI = Conv.FStr(pBSO.Licenca.Utilizador);
                }

                _strPlatLine = s.ToString();
                ERP_VERSION = rr;

                string codEmp = Conv.FStr(pBSO.Contexto.CodEmp);
                string nomeBD = Conv.FStr(pBSO.Contexto.Instancia);
                // The instance name is passed as the database name.
                OpenCompanyCommon(nomeBD, codEmp);

            }
            catch (Exception)
            {
                throw;
            }
        }

        

    }
}
