/*
 * Reads per-user preference values, mostly mail and proxy settings, from the PrefUtilStd section
 * of a Config.INI file kept in the user's folder under the installation's config path. Every
 * public getter is static and follows the same path: GetUserPreferencesFile resolves the file
 * through PltRegistryPrimavera.DaPercursoConfigUtilizador, GetPreferedValue reads one key from it,
 * and the getter either returns that string or turns it into a bool by comparing it with "1". The
 * four identifying arguments are passed through unchanged on each call, so nothing is cached
 * between reads.
 */
namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        public class PltPrefUtilStd
        {
            /// <summary>
            /// Engine passed to the constructor; none of the static readers below depend on it.
            /// </summary>
            private PRImotor EngineERP;

            public PltPrefUtilStd(PRImotor Engine)
            {
                this.EngineERP = Engine;
            }

            /// <summary>
            /// Appends Config.INI to the user folder: config path C:\Cfg\ and user "user1" give
            /// C:\Cfg\USER1\Config.INI, with the registry helper upper-casing the folder name.
            /// Errors from the registry lookup, such as an unknown line code, propagate to the
            /// caller.
            /// </summary>
            public static string GetUserPreferencesFile
                (string Versao,
                string Linha,
                string Instancia,
                string Utilizador)
            {
                return
                    PltRegistryPrimavera.DaPercursoConfigUtilizador(Versao, Linha, Instancia, Utilizador)
                    + "Config.INI";
            }

            public static string GetPreferedValue
                 (string Versao,
                string Linha,
                string Instancia,
                string Utilizador,
                string Chave)
            {
                // Every key is looked up in the PrefUtilStd section of that file, and the file
                // path is rebuilt on each call.
                return IniFile.GetFileSectionKeyValue(
                GetUserPreferencesFile(Versao, Linha, Instancia, Utilizador), "PrefUtilStd", Chave);
            }

            public static bool EmailMAPI(string Versao, string Linha, string Instancia, string Utilizador)
            {
                if (GetPreferedValue(Versao, Linha, Instancia, Utilizador, "EmailMAPI") == "1")
                    return false;
                else return true;
            }

            public static string EmailMAPIProfile(string Versao, string Linha, string Instancia, string Utilizador)
            {
                // The string getters return the stored text as read, with no trimming or parsing.
                return GetPreferedValue(Versao, Linha, Instancia, Utilizador, "EmailMAPIProfile");
            }

            /// <summary>
            /// Servidor de correio electrónico utilizado para envio de mail.
            /// </summary>
            public static string EmailServSMTP(string Versao, string Linha, string Instancia, string Utilizador)
            {
                return GetPreferedValue(Versao, Linha, Instancia, Utilizador, "EmailServSMTP");
            }

            public static string LoginSMTP(string Versao, string Linha, string Instancia, string Utilizador)
            {
                return GetPreferedValue(Versao, Linha, Instancia, Utilizador, "SMTPLogin");
            }

            public static string PasswordSMTP(string Versao, string Linha, string Instancia, string Utilizador)
            {
                return GetPreferedValue(Versao, Linha, Instancia, Utilizador, "SMTPPassword");
            }

            public static bool EmailActivarSsl(string Versao, string Linha, string Instancia, string Utilizador)
            {
                if (GetPreferedValue(Versao, Linha, Instancia, Utilizador, "EmailActivarSsl") == "1")
                    return false;
                else return true;
            }

            public static string EmailEndereco(string Versao, string Linha, string Instancia, string Utilizador)
            {
                return GetPreferedValue(Versao, Linha, Instancia, Utilizador, "EmailEndereco");
            }

            public static bool EmailZIP(string Versao, string Linha, string Instancia, string Utilizador)
            {
                if (GetPreferedValue(Versao, Linha, Instancia, Utilizador, "EmailZIP") == "1")
                    return false;
                else return true;
            }

            public static bool UsaProxy(string Versao, string Linha, string Instancia, string Utilizador)
            {
                if (GetPreferedValue(Versao, Linha, Instancia, Utilizador, "UsaProxy") == "1")
                    return false;
                else return true;
            }

            public static string ProxyServer(string Versao, string Linha, string Instancia, string Utilizador)
            {
                return GetPreferedValue(Versao, Linha, Instancia, Utilizador, "ProxyServer");
            }
        }
    }
}
