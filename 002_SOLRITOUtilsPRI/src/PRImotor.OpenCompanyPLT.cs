/*
 * Binds the engine to a platform object passed in untyped and reads its context through dynamic
 * member access. From it the method sets the culture, license user, platform line and ERP version,
 * then hands the instance and database code it worked out to OpenCompanyCommon.
 */
using System;

namespace SOLRITO.Utils.PRI
{
    public partial class PRImotor
    {
        public void OpenCompanyPLT(object pPLT)
        {
            try
            {
                Plataforma = pPLT;
                BSO = null;

                dynamic plt = pPLT;

                int s = (int)plt.Contexto.TipoPlataforma;
                string applicationName = Conv.FStr(plt.RegistryPrimavera.DaNomeAplicacao);
                var erpVersion = Compute_ERP_VERSION(applicationName);

                // LanguageID starts at zero, so it stays zero when there is no user.
                LanguageID = 0;
                if (plt.Contexto.Utilizador != null)
                {
                    LanguageID = (int)plt.Contexto.Utilizador.Cultura;
                }
                // A zero culture falls back to the user's default culture when there is a user.
                if (LanguageID == 0 && plt.Contexto.Utilizador != null)
                {
                    LanguageID = (int)plt.Contexto.Utilizador.CulturaPorDefeito;
                }

                // Reset to empty so a missing license leaves no value from an earlier call.
                LicensePRI = "";
                if (plt.Contexto.Licenca != null)
                {
                    LicensePRI = Conv.FStr(plt.Contexto.Licenca.Utilizador);
                }

                _strPlatLine = s.ToString();
                ERP_VERSION = erpVersion;

                string database = Conv.FStr(plt.Contexto.Empresa.CodEmp);
                if (database.Length == 0)
                {
                    // With no company code, the database name is fetched and passed through
                    // Strs.SubString starting at 3.
                    database = plt.BaseDados.DaNomeBDdoPRIEMPRE();
                    database = Strs.SubString(database, 3, database.Length);
                }
                string instance = Conv.FStr(plt.Contexto.Instancia);

                OpenCompanyCommon(instance, database);
            }
            catch (System.Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
