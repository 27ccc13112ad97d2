/*
 * Locates an ERP installation's settings for a given version, product line and instance by reading
 * string values under LOCAL_MACHINE. The key path is built from a base branch (the Wow6432Node
 * view on 64-bit systems), a line-specific prefix plus the version, the instance name and an
 * application code. The Existe* methods only test whether a value is present, while
 * DaValorStringAPL requires the key to exist and then returns the value. Most Da* getters go
 * through DaValorStringAPL_Common, which prefers the registry and otherwise asks the runtime
 * configuration under an alternative property name. Path getters chain on one another, so the
 * data, attachments, templates and per-user config paths all derive from values under the ADM key.
 */
using System;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Dynamic;

namespace SOLRITO.Utils.PRI
{
    public partial class Plat
    {
        public partial class PltRegistryPrimavera
        {
            /// <summary>
            /// Engine reference kept by the constructor; every lookup below is static and needs no
            /// instance.
            /// </summary>
            private PRImotor EngineERP;

            public PltRegistryPrimavera(PRImotor Engine)
            {
                this.EngineERP = Engine;
            }

            /// <summary>
            /// Builds the instance key path without a trailing separator. Line codes fall into
            /// alias groups that map to the SGE, SGP, SGS or SGV prefix, and AP shares the SGE
            /// prefix. Any other code throws with the invalid-line message, so every caller
            /// inherits that exception. Example: on a 64-bit host, Versao "10", Linha "lp" and
            /// Instancia "DEFAULT" give the Wow6432Node base followed by SGP10\DEFAULT.
            /// </summary>
            private static string GetPrimaveraRegKeyPath(string Versao, string Linha, string Instancia)
            {
                string strKeyPath;
                if (Env.Is64BitOperatingSystem())
                {
                    strKeyPath =
                        @"Software\Wow6432Node\PRIMAVERA\";
                }
                else
                {
                    strKeyPath =
                        @"Software\PRIMAVERA\";
                }
                // ToUpper makes "tpfirst" and "TPFIRST" equivalent; a null Linha fails here with a
                // NullReferenceException.
                switch (Linha.ToUpper())
                {
                    case "LE":
                    case "0":
                    case "E":
                    case "TPEMPRESARIAL":
                        strKeyPath = strKeyPath + "SGE" + Versao + "\\" + Instancia;
                        break;
                    case "LP":
                    case "1":
                    case "P":
                    case "TPPROFISSIONAL":
                        strKeyPath = strKeyPath + "SGP" + Versao + "\\" + Instancia;
                        break;
                    case "LS":
                    case "2":
                    case "S":
                    case "TPFIRST":
                        strKeyPath = strKeyPath + "SGS" + Versao + "\\" + Instancia;
                        break;
                    case "LV":
                    case "3":
                    case "V":
                    case "TPEVOLUTION":
                        strKeyPath = strKeyPath + "SGV" + Versao + "\\" + Instancia;
                        break;
                    case "AP":
                        strKeyPath = strKeyPath + "SGE" + Versao + "\\" + Instancia;
                        break;
                    default:
                        throw new Exception(
                            string.Format(UserMsg.RES_CHK_INVALID_PRI_LINE, Linha.ToString())
                            );
                }
                return strKeyPath;
            }

            /// <summary>
            /// Returns only the base branch, ending in a backslash. Versao takes no part in the
            /// result, and DaVersaoAPL(Versao, AppCode) appends the application code and version
            /// itself.
            /// </summary>
            private static string GetPrimaveraRegKeyPath(string Versao)
            {
                string strKeyPath;
                if (Env.Is64BitOperatingSystem())
                {
                    strKeyPath =
                        @"Software\Wow6432Node\PRIMAVERA\";
                }
                else
                {
                    strKeyPath =
                        @"Software\PRIMAVERA\";
                }

                return strKeyPath;
            }

            public static string DaPercursoAnexos(string Versao, string Linha, string Instancia)
            {
                // ANEXOS\ is concatenated directly onto the data path, so the result contains a
                // separator only if the data path already ends in one.
                return DaPercursoDados(Versao, Linha, Instancia) + @"ANEXOS\";
            }

            public static bool ExisteRegNomeAplicacao(string Versao, string Linha, string Instancia, string AppCode)
            {
                // The Existe* wrappers check one named value under the given application key or
                // the ADM key; they can still throw for an unknown line code.
                return ExisteStringAPL(Versao, Linha, Instancia, AppCode, @"NOME");
            }

            public static bool ExisteRefPercursoAPL(string Versao, string Linha, string Instancia, string AppCode)
            {
                return ExisteStringAPL(Versao, Linha, Instancia, AppCode, @"PERCURSOAPL");
            }

            public static bool ExisteRegPercursoConfig(string Versao, string Linha, string Instancia)
            {
                return ExisteStringAPL(Versao, Linha, Instancia, @"ADM", @"PERCURSOCONFIG");
            }

            public static bool ExisteRegPercursoDados(string Versao, string Linha, string Instancia)
            {
                return ExisteStringAPL(Versao, Linha, Instancia, @"ADM", @"PERCURSODADOS");
            }

            public static bool ExisteRegPercursoDadosComuns(string Versao, string Linha, string Instancia)
            {
                return ExisteStringAPL(Versao, Linha, Instancia, @"ADM", @"PERCURSODADOSCOMUNS");
            }

            public static bool ExistePercursoDadosDef(string Versao, string Linha, string Instancia)
            {
                return ExisteStringAPL(Versao, Linha, Instancia, @"ADM", @"PERCURSODADOSDEF");
            }

            /// <summary>
            /// The registry comes first: if the value exists under the application key, it is
            /// returned as stored. Otherwise the runtime configuration is asked for
            /// strPropertyFile, or for strPropertyReg when that name is empty, with "" as the
            /// default and blnProprIsChild passed through. Example: DaPercursoDados with no
            /// registry value asks the runtime configuration for "DataPath", whereas
            /// DaURLWebServiceDadosUtilizador passes no file name, so "WSERPUSERS" is used in both
            /// places.
            /// </summary>
            public static string DaValorStringAPL_Common(string Versao, string Linha, string Instancia, string AppCode, string strPropertyReg, string strPropertyFile = "", bool blnProprIsChild = true)
            {
                // Verifica se consta no registry.
                if (ExisteStringAPL(Versao, Linha, Instancia, AppCode, strPropertyReg))
                {
                    // Se existir, retorna-a.
                    return DaValorStringAPL(Versao, Linha, Instancia, AppCode, strPropertyReg);
                }
                else
                {
                    // Caso contrário, obtém o valor da configuração de runtime.
                    strPropertyFile = Conv.FStr(strPropertyFile);
                    if (strPropertyFile.Length == 0) strPropertyFile = strPropertyReg;
                    return Plat.PltRuntimeConfig.ReturnValue<string>(Versao, Linha, Instancia, AppCode, strPropertyFile, false, blnProprIsChild, "");
                }
            }

            public static string DaNomeAplicacao(string Versao, string Linha, string Instancia, string AppCode)
            {
                //AppCode: Código da aplicação para a qual foi instanciada a Engine: ADM, OPT, TOC
                return DaValorStringAPL_Common(Versao, Linha, Instancia, AppCode, @"NOME", "Name", false);
            }

            public static string DaPercursoAPL(string Versao, string Linha, string Instancia, string AppCode)
            {
                //AppCode: Código da aplicação para a qual foi instanciada a Engine: ADM, OPT, TOC
                return DaValorStringAPL_Common(Versao, Linha, Instancia, AppCode, @"PERCURSOAPL", "ApplicationPath");
            }

            public static string DaPercursoConfig(string Versao, string Linha, string Instancia)
            {
                return DaValorStringAPL_Common(Versao, Linha, Instancia, @"ADM", @"PERCURSOCONFIG", "ConfigPath");
            }

            public static string DaPercursoDadosGeral(string Versao, string Linha, string Instancia)
            {
                return DaPercursoDados(Versao, Linha, Instancia);
            }

            public static string DaPercursoDados(string Versao, string Linha, string Instancia)
            {
                return DaValorStringAPL_Common(Versao, Linha, Instancia, @"ADM", @"PERCURSODADOS", "DataPath");
            }

            public static string DaPercursoDadosComuns(string Versao, string Linha, string Instancia)
            {
                return DaValorStringAPL_Common(Versao, Linha, Instancia, @"ADM", @"PERCURSODADOSCOMUNS", "CommonDataPath");
            }

            public static string DaPercursoDadosDef(string Versao, string Linha, string Instancia)
            {
                return DaValorStringAPL_Common(Versao, Linha, Instancia, @"ADM", @"PERCURSODADOSDEF", "DefDataPath");
            }

            public static string DaPercursoMapas(string Versao, string Linha, string Instancia, string AppCode)
            {
                return DaValorStringAPL_Common(Versao, Linha, Instancia, AppCode, @"PERCURSOMAPAS", "ReportsPath");
            }

            public static string DaPercursoMapasNovos(string Versao, string Linha, string Instancia)
            {
                return DaValorStringAPL_Common(Versao, Linha, Instancia, @"ADM", @"PERCURSOMAPASNOVOS", "NewReportsPath");
            }


            public static string DaURLWebServiceSuporte(string Versao, string Linha, string Instancia)
            {
                // Returns the same address as the user-data service; both read WSERPUSERS.
                return DaURLWebServiceDadosUtilizador(Versao, Linha, Instancia);
            }

            public static string DaURLWebServiceDadosUtilizador(string Versao, string Linha, string Instancia)
            {
                return DaValorStringAPL_Common(Versao, Linha, Instancia, @"ADM", @"WSERPUSERS");
            }

            public static string DaVersao_SCAPL(string Versao, string Linha, string Instancia, string AppCode)
            {
                //AppCode: Código da aplicação para a qual foi instanciada a Engine: ADM, OPT, TOC
                return DaValorStringAPL_Common(Versao, Linha, Instancia, AppCode, @"VERSAO_SC", "Version_SC");
            }

            public static string DaURLWebServiceOnlineHelp(string Versao, string Linha, string Instancia)
            {
                return DaValorStringAPL_Common(Versao, Linha, Instancia, @"ADM", @"WSPKB");
            }

            public static string DaVersaoAPL(string Versao, string Linha, string Instancia, string AppCode)
            {
                //AppCode: Código da aplicação para a qual foi instanciada a Engine: ADM, OPT, TOC
                return DaValorStringAPL_Common(Versao, Linha, Instancia, AppCode, @"VERSAO", "Version");
            }

            public static string DaTipoAmbiente(string Versao, string Linha, string Instancia)
            {
                // Bypasses DaValorStringAPL_Common so that the fallback can use an empty
                // application code and "0" as its default value for TypeOfEnvironment.
                if (ExisteStringAPL(Versao, Linha, Instancia, @"ADM", @"TipoAmbiente"))
                {
                    return DaValorStringAPL(Versao, Linha, Instancia, @"ADM", @"TipoAmbiente");
                }
                else
                {
                    return Plat.PltRuntimeConfig.ReturnValue<string>(Versao, Linha, Instancia, "", "TypeOfEnvironment", false, false, "0");
                }
            }

            public static string DaPercursoConfigUtilizador(string Versao, string Linha, string Instancia, string Utilizador)
            {
                // Appends the upper-cased user name and a backslash to the config path; for
                // example, config path C:\Cfg\ and user "user1" give C:\Cfg\USER1\. PltPrefUtilStd
                // builds its preferences file path from this.
                return DaPercursoConfig(Versao, Linha, Instancia) + Utilizador.ToUpper() + "\\";
            }

            /// <summary>
            /// Devolve o caminho onde devem estar os templates de criação de BD primavera da instância/versão em causa.
            /// Função concebida em versão inicial para ser usada no NetSetup e similares aquando necessário descobrir
            /// percurso dos templates durante processo de instalação
            /// </summary>
            public static string DaPercursoDBTemplates(string Versao, string Linha, string Instancia)
            {
                // The def-data path is read first, so an unsupported code such as "X" already
                // throws inside the key-path builder. Codes accepted there, such as "0" or
                // "TPFIRST", get through that read and are then rejected by the stricter switch
                // below.
                string strTemplatesPath = DaPercursoDadosDef(Versao, Linha, Instancia);

                switch (Linha.ToUpper())
                {
                    case "LE":
                    case "LP":
                    case "LS":
                    case "LV":
                    case "AP":
                        // Adds the upper-cased line code as a subfolder: def-data path D:\Def\
                        // with Linha "le" gives D:\Def\LE\.
                        strTemplatesPath = strTemplatesPath + Linha.ToUpper() + @"\";
                        break;
                    default:
                        throw new Exception(
                            string.Format(UserMsg.RES_CHK_INVALID_PRI_LINE, Linha.ToString())
                            );
                }
                return strTemplatesPath;
            }

            /// <summary>
            /// Verifica se o valor da chave da aplicação existe no registo PRI
            /// </summary>
            public static bool ExisteStringAPL(string Versao, string Linha, string Instancia, string AppCode, string RegKeyValueName)
            {
                //AppCode: Código da aplicação para a qual foi instanciada a Engine: ADM, OPT, TOC
                string strKeyPath = GetPrimaveraRegKeyPath(Versao, Linha, Instancia) + @"\" + AppCode;
                // A value counts as present whenever GetKeyValue returns anything other than null,
                // so an empty string still counts as present.
                return Reg.GetKeyValue(Reg.RegRootKey.LOCAL_MACHINE, strKeyPath, RegKeyValueName) != null;
            }

            public static string DaValorStringAPL(string Versao, string Linha, string Instancia, string AppCode, string RegKeyValueName)
            {
                //AppCode: Código da aplicação para a qual foi instanciada a Engine: ADM, OPT, TOC
                string strKeyPath = GetPrimaveraRegKeyPath(Versao, Linha, Instancia) + @"\" + AppCode;

                // Unlike ExisteStringAPL, a missing application key is an error here, and the
                // exception message carries the full LOCAL_MACHINE path. For the value itself, ""
                // is passed to GetKeyValue as the default.
                if (!Reg.ExistKey(Reg.RegRootKey.LOCAL_MACHINE, strKeyPath))
                    throw new Exception(string.Format(UserMsg.RES_CHK_REGISTRY_KEY_NOT_FOUND, @"LOCAL_MACHINE\" + strKeyPath));

                return Conv.FStr(Reg.GetKeyValue(Reg.RegRootKey.LOCAL_MACHINE, strKeyPath, RegKeyValueName, ""));
            }



            /// <summary>
            /// Reads VERSION from a different layout: the base branch, the application code and the
            /// version joined without a separator, then Default and the code again. Example:
            /// AppCode "ABC" and Versao "10" give the base followed by ABC10\Default\ABC. Throws
            /// when that key is missing.
            /// </summary>
            public static string DaVersaoAPL(string Versao, string AppCode)
            {
                //AppCode: Código da aplicação para a qual foi instanciada a Engine: ADM, OPT, TOC

                //Diferente do primeiro método DaVersao... 
                //Este acede à chave Default no caminho do nome da aplicação
                string strKeyPath = GetPrimaveraRegKeyPath(Versao) + AppCode + Versao + @"\" + @"Default\" + AppCode;

                if (!Reg.ExistKey(Reg.RegRootKey.LOCAL_MACHINE, strKeyPath))
                    throw new Exception(string.Format(UserMsg.RES_CHK_REGISTRY_KEY_NOT_FOUND, @"LOCAL_MACHINE\" + strKeyPath));

                return Conv.FStr(Reg.GetKeyValue(Reg.RegRootKey.LOCAL_MACHINE, strKeyPath, @"VERSION", ""));
            }

            public static bool InstanciaExiste(string Versao, string Linha, string Instancia)
            {
                // The instance exists when its key for the line and version is under LOCAL_MACHINE.
                string strKeyPath = GetPrimaveraRegKeyPath(Versao, Linha, Instancia);

                // An unrecognised line code throws from the path builder instead of returning
                // false.
                return Reg.ExistKey(Reg.RegRootKey.LOCAL_MACHINE, strKeyPath);
            }
        }
    }
}
