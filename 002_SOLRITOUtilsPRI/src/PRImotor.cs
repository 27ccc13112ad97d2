/*
 * Part of a partial class that holds late-bound ERP platform objects and helper engines, and adds
 * members that turn the stored platform line code into short codes or enum values, read the
 * current session context, and create objects or enum values by reflection. PriLine and PriLevel
 * depend on _strPlatLine, which is set outside these members. TipoPlataforma and the instance
 * CreateObjInstance need PathPrimaveraApl to be set first. The context readers need BSO to be
 * assigned first.
 */
using System;

namespace SOLRITO.Utils.PRI {
    public partial class PRImotor {
        const int BASECRYPT = 523;
        const int NDIGSERVIDOR = 50;
        const int NDIGLOGIN = 20;
        const int NDIGPASS = 40;
        const int NDIGTIMEOUT = 5;

        object _pStdTransacao;
        string _strPlatLine;

        public int LanguageID { get; set; }
        public string LicensePRI { get; set; }
        public string ConnStringPRI { get; set; }
        public string ERP_VERSION { get; set; }
        public string PathPrimaveraApl { get; set; }
        public dynamic Plataforma { get; private set; }
        public dynamic BSO { get; private set; }
        public Plat Plat { get; private set; }

        public HelpersContext Context { get; private set; }
        public HelpersLicense License { get; private set; }
        public HelpersTAB EngineTAB { get; private set; }
        public HelpersCBL EngineCBL { get; private set; }
        public HelpersCNO EngineCNO { get; private set; }
        public HelpersEAP EngineEAP { get; private set; }
        public HelpersGCP EngineGCP { get; private set; }
        public HelpersGPR EngineGPR { get; private set; }
        public HelpersRHP EngineRHP { get; private set; }

        public string PriLine() {
            // Codes "0" to "3" map to two-letter codes, and "AP" is returned unchanged. Any other
            // value, null included, throws.
            switch (_strPlatLine) {
                case "0":
                    return "LE";
                case "1":
                    return "LP";
                case "2":
                    return "LS";
                case "3":
                    return "LV";
                case "AP":
                    return "AP";
                default:
                    throw new ArgumentException("PRI Platform Type Unknown: [" + _strPlatLine + "].");
            }
        }

        public object TipoPlataforma(string strVersion, int intLine) {
            object retVal = null;

            // intLine chooses the enum member by name from the assembly "StdBE" plus strVersion
            // under PathPrimaveraApl. For example, intLine 2 resolves tpFirst. Values outside 0 to
            // 3 throw instead of returning null.
            if (intLine == 0) {
                // The ignore-error flag is false, so a lookup that fails is not silently turned
                // into null here.
                retVal = Reflection.CreateEnumInstance("StdBE" + strVersion, PathPrimaveraApl, "EnumTipoPlataforma", "tpEmpresarial", false);
            } else if (intLine == 1) {
                retVal = Reflection.CreateEnumInstance("StdBE" + strVersion, PathPrimaveraApl, "EnumTipoPlataforma", "tpProfissional", false);
            } else if (intLine == 2) {
                retVal = Reflection.CreateEnumInstance("StdBE" + strVersion, PathPrimaveraApl, "EnumTipoPlataforma", "tpFirst", false);
            } else if (intLine == 3) {
                retVal = Reflection.CreateEnumInstance("StdBE" + strVersion, PathPrimaveraApl, "EnumTipoPlataforma", "tpEvolution", false);
            } else {
                throw new ExpectedException(String.Format(UserMsg.RES_CHK_INVALID_PRI_LINE, intLine));
            }

            return retVal;
        }

        public string PriLevel() {
            return _strPlatLine;
        }

        public string PriInstance() {
            // BSO is dynamic, so the member chain is bound at runtime and fails there if BSO is
            // null or lacks Contexto.Instancia.
            return Conv.FStr(((dynamic)BSO).Contexto.Instancia);
        }

        public string PriUsername() {
            return Conv.FStr(((dynamic)BSO).Contexto.UtilizadorActual);
        }

        public string PriPassword() {
            return Conv.FStr(((dynamic)BSO).Contexto.PasswordUtilizadorActual);
        }

        public string PriCompany() {
            return Conv.FStr(((dynamic)BSO).Contexto.CodEmp);
        }

        public object CreateObjInstance(string strDllName, string strClassName, bool blnAddClassPrefix = true, bool blnIgnoreError = false) {
            // Forwards to the static overload, filling in this instance's PathPrimaveraApl.
            return CreateObjInstance(strDllName, strClassName, PathPrimaveraApl, blnAddClassPrefix, blnIgnoreError);
        }

        public static object CreateObjInstance(string strDllName, string strClassName, string strPathPrimaveraApl, bool blnAddClassPrefix = true, bool blnIgnoreError = false) {
            object retVal = Reflection.CreateObjectInstance(strDllName, strClassName, strPathPrimaveraApl, blnAddClassPrefix, blnIgnoreError);
            // The non-short-circuit & evaluates both sides. It throws only when nothing was
            // created and errors are not ignored. With blnIgnoreError true, the caller receives
            // null.
            if (retVal == null & !blnIgnoreError) {
                throw new Exception(String.Format(UserMsg.RES_CHK_COULD_NOT_INSTANTIATE, strClassName));
            }
            return retVal;
        }

        public static object CreateEnumInstance(string strDllName, string strPathPrimaveraApl, string strEnumName, string strEnumValue, bool blnIgnoreError = false) {
            // A direct pass-through that does no null check of its own, unlike CreateObjInstance.
            return Reflection.CreateEnumInstance(strDllName, strPathPrimaveraApl, strEnumName, strEnumValue, blnIgnoreError);
        }
    }
}
